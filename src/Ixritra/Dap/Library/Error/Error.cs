using System;
using System.Collections.Generic;
using System.Threading;


#pragma warning disable 1570, 1572, 1573, 1574, 1584, 1587, 0108, 1591

namespace Ixritra.Dap.Library.Error
{
    /// <summary>
    /// Error handler
    /// </summary>
    public class Error : IDisposable
    {
        /// <summary>
        /// Each structure contains an error message and stack trace
        /// </summary>
        public struct ErrorEntry
        {
            /// <summary>
            /// Error message
            /// </summary>
            public string strMessage;
            /// <summary>
            /// Stack trace
            /// </summary>
            public string strStack;
        }

        /// <summary>
        /// One process-wide instance holds a separate stack per managed thread id.
        /// </summary>
        private static Error m_oInstance = new Error();
        private int m_iGlobalThreadId;

        /// <summary>
        /// Structure wrapper for <see cref="System.Collections.Generic.List`T"/>
        /// with a managed thread id as the key
        /// <list type="bullet">
        /// <item>
        /// <description>When a message is pushed with a null stack trace it is considered a private Err message</description>
        /// </item>
        /// </list>
        /// </summary>
        private SortedList<int, IList<ErrorEntry>> m_oErrorStack;

        /// <summary>
        /// Get the error instance
        /// </summary>
        public static Error Instance
        {
            get { return m_oInstance; }
        }

        /// <summary>
        /// Number of errors on stack
        /// </summary>
        public static int Count
        {
            get
            {
                //Use same object to lock / monitor enter/exit
                lock (m_oInstance.m_oErrorStack)
                {
                    IList<ErrorEntry> threadStack;
                    int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

                    if (m_oInstance.m_oErrorStack.TryGetValue(threadId, out threadStack))
                    {
                        return threadStack.Count;
                    }

                    return 0;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private Error()
        {
            m_oErrorStack = new SortedList<int, IList<ErrorEntry>>();
            // The creating thread's id becomes the "global" thread, and it gets an empty stack up
            // front.
            m_iGlobalThreadId = Thread.CurrentThread.ManagedThreadId;
            m_oErrorStack.Add(m_iGlobalThreadId, new List<ErrorEntry>());
        }

        /// <summary>
        /// Removes all messages from the error handle error stack
        /// </summary>
        public static void Clear()
        {
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

            //Use same object to lock / monitor enter/exit
            lock (m_oInstance.m_oErrorStack)
            {
                IList<ErrorEntry> threadStack;

                if (m_oInstance.m_oErrorStack.TryGetValue(threadId, out threadStack))
                {
                    if (threadStack != null)
                    {
                        lock (threadStack)
                        {
                            threadStack.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes specified amount of messages from the error handle error stack, starting
        /// from the top most message
        /// </summary>
        /// <param name="iCount">The number of messages to clear</param>
        public static void Clear(int iCount)
        {
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

            //Use same object to lock / monitor enter/exit
            lock (m_oInstance.m_oErrorStack)
            {
                IList<ErrorEntry> threadStack;

                if (m_oInstance.m_oErrorStack.TryGetValue(threadId, out threadStack))
                {
                    if (threadStack != null)
                    {
                        lock (threadStack)
                        {
                            // Removes the newest iCount entries; an iCount at or above the current
                            // count removes all of them.
                            for (int i = 0; i < iCount && threadStack.Count > 0; i++)
                                threadStack.RemoveAt(threadStack.Count - 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Kill all errors associated with the error handler, even if they are not current.
        /// Use only when no sub-threads are running and / or used on the main thread, so
        /// that ALL errors are cleared. Primarily, Err can be interited by sub- and anon
        /// threads from the main thread.
        /// </summary>
        public static void ClearAll()
        {
            //Use same object to lock / monitor enter/exit
            lock (m_oInstance.m_oErrorStack)
            {
                // This also drops the global thread's stack; a later Write recreates stacks on
                // demand.
                m_oInstance.m_oErrorStack.Clear();
            }
        }

        /// <summary>
        /// Kill all errors associated with the error handler main thread.
        /// </summary>
        public static void ClearGlobalErrors()
        {
            //Use same object to lock / monitor enter/exit
            lock (m_oInstance.m_oErrorStack)
            {
                IList<ErrorEntry> threadStack;

                if (m_oInstance.m_oErrorStack.TryGetValue(m_oInstance.m_iGlobalThreadId, out threadStack))
                {
                    if (threadStack != null)
                    {
                        lock (threadStack)
                        {
                            threadStack.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public method when pushing an error with no stack trace information onto the thread
        /// </summary>
        /// <param name="strMessage">The error message to push onto the stack</param>
        public static void Write(string strMessage)
        {
            m_oInstance.WriteInternal(null, strMessage, null);
        }

        /// <summary>
        /// Public method when pushing an error with no stack trace information onto the thread
        /// with associated parameters
        /// </summary>
        /// <param name="strMessage">The error message to push onto the stack</param>
        /// <param name="oParams">The params to use when pushing the error</param>
        public static void Write(string strMessage, params object[] oParams)
        {
            m_oInstance.WriteInternal(null, strMessage, oParams);
        }

        /// <summary>
        /// Public method to push an error with stack trace information onto the thread
        /// </summary>
        /// <param name="strStack">The stack trace to include</param>
        /// <param name="strMessage">The error message to push onto the stack</param>
        /// <param name="oParams">The params to use when pushing the error</param>
        public static void Write(string strStack, string strMessage, object[] oParams)
        {
            m_oInstance.WriteInternal(strStack, strMessage, oParams);
        }

        /// <summary>
        /// Private method for pushing an error onto the thread error stack
        /// </summary>
        /// <param name="strStack">The stack trace to include</param>
        /// <param name="strMsg">The error message to push onto the stack</param>
        /// <param name="oParams">The params to use when pushing the error</param>
        private void WriteInternal(string strStack, string strMsg, params object[] oParams)
        {
            ErrorEntry oEntry = new ErrorEntry();

            oEntry.strStack = strStack;

            // With no parameters the message is stored verbatim, so braces in it are never treated
            // as format items.
            if (oParams == null)
                oEntry.strMessage = strMsg;
            else
            {
                try
                {
                    oEntry.strMessage = string.Format(strMsg, oParams);
                }
                catch
                {
                    // A message that does not match its parameters is kept unformatted rather than
                    // throwing from the error handler.
                    oEntry.strMessage = strMsg;
                }
            }

            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            IList<ErrorEntry> threadStack;

            //Use same object to lock / monitor enter/exit
            lock (m_oErrorStack)
            {
                if (m_oErrorStack.ContainsKey(threadId))
                {
                    threadStack = m_oErrorStack[threadId];
                }
                else
                {
                    threadStack = new List<ErrorEntry>();
                    m_oErrorStack.Add(threadId, threadStack);
                }
            }
            lock (threadStack)
            {
                threadStack.Add(oEntry);
            }
        }

        /// <summary>
        /// Returns a copy of the thread error stack
        /// </summary>
        public static IList<ErrorEntry> GetErrors()
        {
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

            //Use same object to lock / monitor enter/exit
            lock (m_oInstance.m_oErrorStack)
            {
                IList<ErrorEntry> threadStack;

                if (m_oInstance.m_oErrorStack.TryGetValue(threadId, out threadStack))
                {
                    if (threadStack == null)
                        return new List<ErrorEntry>();

                    lock (threadStack)
                    {
                        List<ErrorEntry> oListTemp = new List<ErrorEntry>(threadStack);
                        threadStack.Clear();
                        return oListTemp;
                    }
                }
            }
            // A thread that never wrote gets an empty list, never null.
            return new List<ErrorEntry>();
        }

        #region IDisposable implementation

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
            // Disposing drops every thread's stack, including the global one.
            lock (m_oErrorStack)
            {
                m_oErrorStack.Clear();
            }
        }
    }
    #endregion
}
