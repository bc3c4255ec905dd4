/*
 * Runs a callback with its state on a ThreadPool thread through ExecuteWorkItem, which catches and
 * discards any exception the callback throws, so an exception from a work item does not reach the
 * pool thread.
 */
using System;
using System.Threading;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
    class DelegateWorkToThreadPool
    {
        class StateInfo
        {
            public WaitCallback callback;
            public object state;
        }

        public static bool QueueWorkItem(WaitCallback callback)
        {
            return QueueWorkItem(callback, null);
        }

        public static bool QueueWorkItem(WaitCallback callback, object state)
        {
            if (callback == null)
            {
                // A null callback is rejected on the caller's thread, before anything is queued.
                throw new ArgumentNullException();
            }

            StateInfo info = new StateInfo() { callback = callback, state = state };

            return ThreadPool.QueueUserWorkItem(new WaitCallback(ExecuteWorkItem), info); 
        }

        private static void ExecuteWorkItem(object i)
        {
            try
            {
                StateInfo info = i as StateInfo;
                if (info != null)
                {
                    info.callback(info.state);
                }
            }
            catch
            {
            }
        }
    }
}
