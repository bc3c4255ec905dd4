using System;
using System.Windows.Forms;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Default IExceptionMethods; GUI display goes through the native ISys tools and falls back to
    /// standard error.
    /// </summary>
    internal class ExceptionMethodsImplementation : NonGuiTranslateClass, IExceptionMethods
    {
        #region Implementation Methods
        internal string GetSimpleExceptionMessage(string message, Exception e)
        {
            // Uses e.ToString(), so the type, message, inner exceptions and stack trace all
            // appear.
            return string.Format(_n("{0}\r\n{1}"), message, e.ToString());
        }

        public string GetExceptionMessage(Exception e)
        {
            // Native errors show only their top message, with no stack trace.
            if (e is UnmanagedException)
            {
                // the default message window implementation is modified to not pop up errors
                // if there are no unmanaged display.  An exception is raised anyway.
                return (e as UnmanagedException).GetTopErrorMessage();
            }
            else
            {
                return GetSimpleExceptionMessage(_("Unhandled Exception"), e);
            }
        }

        internal void ConsoleSimpleMessageException(string message, string caption, Exception e)
        {
            // Managed exceptions print on a single entry prefixed with "Exception" and the
            // caption.
            Console.Error.WriteLine(string.Format("Exception {0}: {1}", caption, GetSimpleExceptionMessage(message, e)));
        }
        internal void ConsoleUnmanagedMessageException(string message, string caption, UnmanagedException e)
        {
            Console.Error.WriteLine(string.Format("{0}: {1}", caption, message));

            // Each queued native error prints as [module:number] followed by its message.
            // Enumerating this list clears the native queue.
            foreach (var unManagedError in e.UnmanagedErrorList)
            {
                var unMgdErrorMsg = string.Format("[{0}:{1}]\r\n{2}", unManagedError.Module, unManagedError.Number, unManagedError.Message);
                Console.Error.WriteLine(unMgdErrorMsg);
            }
        }
        #endregion

        #region IExceptionMethods Members

        public void DisplayMessageException(IWin32Window window, string message, string caption, Exception e)
        {
            // A null window becomes IntPtr.Zero, so the dialog has no owner.
            IntPtr windowHandle = (window == null) ? IntPtr.Zero : window.Handle;

            // if exception is unmanaged, then the unmanaged API must be altered to ignore these errors
            // the default for GUI errors in the unmanaged API is to display a message window
            // raising these unmanaged errors, by default, causes double-errors
            if (e is UnmanagedException)
            {   // check if we are the case of handling unmanaged errors 
                // For native errors the tool GUI shows the native error stack, not the managed
                // message or caption.
                if (ISys.isErrorToolGUIAvailable())
                {   // only open the error GUI IF there are errors on the stack
                    ISys.DisplayErrorToolGUI(windowHandle);
                }
                else
                {
                    // No GUI tool available, so output goes to standard error.
                    ConsoleMessageException(message, caption, e);
                }
            }
            else
            {   // this doesn't make sense that we'd want to continue to display managed exceptions by a GUI
                if (ISys.isErrorToolGUIAvailable())
                {   // use the combined errors manager GUI
                    // The message and the exception message appear together in the dialog, and the
                    // full ToString text is passed as the detail.
                    ISys.DisplayExceptionalErrorGUI(windowHandle, caption, string.Format("{0}\r\n\r\n{1}", message, e.Message), e.ToString());
                }
                else
                {
                    ConsoleMessageException(message, caption, e);
                }
            }
        }

        /// <summary>
        /// UnmanagedException gets the per-error listing; any other exception gets a single-line
        /// summary.
        /// </summary>
        public void ConsoleMessageException(string message, string caption, Exception e)
        {
            if (e is UnmanagedException)
            {
                ConsoleUnmanagedMessageException(message, caption, e as UnmanagedException);
            }
            else
            {
                ConsoleSimpleMessageException(message, caption, e);
            }
        }
        #endregion
    }
}
