/*
 * Formats and reports exceptions either as ErrorTool dialogs or as console text, choosing a path
 * by whether the exception is an UnmanagedException. The public entry points test the type and
 * route to a simple path, which uses the exception's own message, one level of inner message and
 * its stack trace. The other path is the unmanaged one, which walks the UnmanagedErrorList
 * gathered when that exception was constructed.
 */
using System;
using Ixritra.GX.Controls.Helpers;
using System.Windows.Forms;

namespace Ixritra.Core
{
    class ExceptionMethodsImplementation : NonGuiTranslateClass, Ixritra.CoreMocking.IExceptionMethods
    {
        /// <summary>
        /// Builds message, a blank line and e.Message, then adds the inner exception's message and
        /// the stack trace when present; deeper inner exceptions are not included.
        /// </summary>
        internal string GetSimpleExceptionMessage(string message, Exception e)
        {
            string msg = string.Format(_n("{0}\n\n{1}"), message, e.Message);
            if (e.InnerException != null)
                msg += _n("\n\n") + e.InnerException.Message;

            if (!string.IsNullOrEmpty(e.StackTrace))
                msg += _n("\n\n") + e.StackTrace;

            return msg;
        }

        #region Public Methods
        public string GetExceptionMessage(Exception e)
        {
            // For unmanaged failures only the first recorded error message is returned, or the
            // fixed fallback text when none was recorded.
            if (e is UnmanagedException)
                return ((UnmanagedException)e).GetTopErrorMessage();
            else
                return GetSimpleExceptionMessage(_("Unhandled Exception"), e);
        }

        internal void DisplaySimpleMessageException(IWin32Window window, string message, string caption,
            Exception e)
        {
            string details = e.Message;
            if (e.InnerException != null)
                details += _n("\n\n") + e.InnerException.Message;
                
            string errorStack = string.Empty;
            if (!string.IsNullOrEmpty(e.StackTrace))
                errorStack = e.StackTrace;

            // Details hold the exception message plus one inner message; the stack trace goes in
            // its own section and is empty when absent.
            ErrorTool.Show(caption, message, details, errorStack, ErrorTool.MessageType.Exception);
        }

        internal void ConsoleSimpleMessageException(string message, string caption, Exception e)
        {
            Console.WriteLine(string.Format("Exception {0}: {1}", caption, GetSimpleExceptionMessage(message, e)));
        }

        internal void DisplayUnmanagedMessageException(IWin32Window window, string message, string caption,
            UnmanagedException e)
        {
            // Shows one dialog per recorded unmanaged error, each labelled with its module and
            // number plus the managed stack trace; an empty list shows no dialog.
            foreach (UnManagedError ue in e.UnmanagedErrorList)
            {
                string errorStack = string.Format(_("{0} : [{1}] : {2}"), ue.Module, ue.Number, e.StackTrace);
                ErrorTool.Show(caption, message, ue.Message, errorStack, ErrorTool.MessageType.Exception);
            }
        }

        internal void ConsoleUnmanagedMessageException(string message, string caption, UnmanagedException e)
        {
            Console.WriteLine(string.Format("{0}: {1}", caption, message));
            foreach (UnManagedError ue in e.UnmanagedErrorList)
            {
                string errorStack = string.Format("[{0}:{1}]\n{2}", ue.Module, ue.Number, ue.Message);
                Console.WriteLine(errorStack);
            }
        }

        public void DisplayMessageException(IWin32Window window, string message, string caption,
            System.Exception e)
        {
            if (e is UnmanagedException)
                DisplayUnmanagedMessageException(window, message, caption, e as UnmanagedException);
            else
                DisplaySimpleMessageException(window, message, caption, e);
        }

        public void ConsoleMessageException(string message, string caption, System.Exception e)
        {
            if (e is UnmanagedException)
                ConsoleUnmanagedMessageException(message, caption, e as UnmanagedException);
            else
                ConsoleSimpleMessageException(message, caption, e);
        }
        #endregion
    }
}
