using System;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using Ixritra.Engine.Core.SWIG;
namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    class DelegateWorkToThreadPool
    {
        public static bool QueueWorkItem(WaitCallback callback)
        {
            return QueueWorkItem(callback, null);
        }

        /// <summary>
        /// Returns QueueUserWorkItem's result. The wrapper carries the callback and state together
        /// into ExecuteWorkItem.
        /// </summary>
        public static bool QueueWorkItem(WaitCallback callback, object state)
        {
            if (callback == null)
            {
                throw new ArgumentNullException();
            }

            StateInfo stateInfo = new StateInfo()
            {
                callback = callback,
                state = state
            };

            return ThreadPool.QueueUserWorkItem(ExecuteWorkItem, stateInfo);

        }
        static void ExecuteWorkItem(object i)
        {
            // Pool threads are reused, so the caller's culture is captured here and restored in
            // finally. That keeps the invariant culture from leaking into later work items.
            CultureInfo currentCultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfo currentUICultureInfo = Thread.CurrentThread.CurrentUICulture;

            try
            {
                // we need this to make sure that exceptions thrown out of here get reported from the right culture
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

                // Anything but a StateInfo is ignored.
                StateInfo info = i as StateInfo;
                if (info != null)
                {
                    info.callback(info.state);
                }
            }
            catch (Exception e)
            {
                // we dont have a good way to get this to be reported
                Trace.WriteLine(e.Message);
            }
            finally
            {
                // Runs after every item, including failed ones, so per-thread state is released
                // before the thread returns to the pool.
                Thread.CurrentThread.CurrentCulture = currentCultureInfo;
                Thread.CurrentThread.CurrentUICulture = currentUICultureInfo;

                // probably does not matter, but we do add task from this thread...
                ISys.TerminateTLS();
            }
        }

        class StateInfo
        {
            public WaitCallback callback;
            public object state;
        }
    }
}
