/*
 * Provides handlers for thread and AppDomain unhandled-exception events that append each
 * exception's XML form to a shared static string and then rethrow it.
 */
using System.Threading;
using System;

namespace Ixritra.Exceptions
{
    public static class UnhandledException
    {
        /// <summary>
        /// Accumulated log text; it starts null and grows with each LogException call.
        /// </summary>
        public static volatile string UnhandledExceptionInfo;

        public static void ThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            Exception exception = e.Exception;
            LogException(exception);
            throw exception;
        }

        public static void AppDomainHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception;
            // Thread aborts and unloaded-domain exceptions return early without logging or
            // rethrowing.
            if (exception is ThreadAbortException || exception is AppDomainUnloadedException)
                return;
            LogException(exception);
            throw exception;
        }

        public static void LogException(Exception ex)
        {
            if (string.IsNullOrEmpty(UnhandledExceptionInfo))
                UnhandledExceptionInfo = string.Empty;
            ExceptionXElement exception = new ExceptionXElement(ex);
            // Line feeds become CRLF, and a blank line separates successive entries.
            UnhandledExceptionInfo = UnhandledExceptionInfo + exception.ToString().Replace("\n", "\r\n") + "\r\n\r\n";
        }
    }
}
