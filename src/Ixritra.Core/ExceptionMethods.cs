using System;
using System.Windows.Forms;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    ///   Implements utility methods for exception handling
    /// </summary>
    /// <example>
    ///   If an exception is encountered that will not impact program flow (for example a Console or MessageBox is going to catch
    ///   it), the ExceptionMethods.DisplayMessageException or ExceptionMethods.ConsoleMessageException methods can be called to
    ///   display (or output) the exception.  When designing classes, users should prefer to rethrow exceptions rather than
    ///   display them.
    /// </example>
    ///
    public static class ExceptionMethods
    {
        #region Implementation 
        /// <summary>
        /// Every public routine goes through this property, so a null interface fails with a clear
        /// message instead of a NullReferenceException.
        /// </summary>
        private static IExceptionMethods Interface
        {
            get
            {
                // Only null reaches here after SetInterface(null); the field starts with the
                // default implementation.
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IExceptionMethods interface not implemented");
                }

                return myInterface;
            }
        }

        /// <summary>
        /// The default is created when the class is first used, so callers need no setup unless
        /// they replace it.
        /// </summary>
        private static IExceptionMethods
            myInterface = new ExceptionMethodsImplementation();

        /// <summary>
        /// Internal hook for swapping in another IExceptionMethods implementation. The static field
        /// affects every caller in the process.
        /// </summary>
        internal static void SetInterface(IExceptionMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }
        #endregion

        #region Exception Routines
        /// <summary>
        ///   Builds a message for the error/exception and displays it with control returned to the user when the user selects OK
        /// </summary>
        /// <param name="window">
        ///   Window that this is referenced to.  This window will be disabled until the user has closed the message window.  A value of null can be specified.
        /// </param>
        /// <param name="message">Message to display to the user.  A value of null can be specified.</param>
        /// <param name="caption">Caption of the window that the message will be displayed in.  A value of null can be specified.</param>
        /// <param name="e">System.Exception for the program</param>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.ExceptionMethods.cs" region="DisplayMessageException" lang="CS" />
        /// </example>
		public static void DisplayMessageException(IWin32Window window, string message, string caption, Exception e)
		{
            // The window only owns the dialog; a null window is turned into a zero handle by the
            // implementation.
            Interface.DisplayMessageException(window, message, caption, e);
		}

        /// <summary>
        ///   Prints a console message to the standard error for this session
        /// </summary>
        /// <param name="message">Message to display.  A value of null can be specified.</param>
        /// <param name="caption">Message to display as the caption.  A value of null can be specified.</param>
        /// <param name="e">System.Exception for the program</param>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.ExceptionMethods.cs" region="ConsoleMessageException" lang="CS" />
        /// </example>
        public static void ConsoleMessageException(string message, string caption, Exception e)
        {
            // Writes to standard error and shows no GUI, so it can be used without a message loop.
            Interface.ConsoleMessageException(message, caption, e);
        }

        /// <summary>
        ///   Builds a message for the exception and displays it with control returned to the user when the user selects OK
        /// </summary>
        /// <param name="window">
        ///   Window handle for the window that this is referenced to.  This window will be disabled until the user has closed the message window.  A value of null can be specified.
        /// </param>
        /// <param name="message">Message to display to the user.  A value of null can be specified.</param>
        /// <param name="caption">Caption of the window that the message will be displayed in.  A value of null can be specified.</param>
        /// <param name="e">System.Exception for the program</param>
        [Obsolete("Use window type System.Windows.Forms.IWin32Window instead.")]
        public static void DisplayMessageException(IntPtr window, string message, string caption, Exception e)
		{
		    // The IntPtr is wrapped so this obsolete overload shares the IWin32Window path. A zero
		    // handle is passed through unchanged.
		    WindowWrapper wrapper = null;
		    wrapper = new WindowWrapper(window);
		    Interface.DisplayMessageException(wrapper, message, caption, e);
		}

        /// <summary>
        ///   Gets the message for the most recent exception
        /// </summary>
        /// <param name="e">.NET exception</param>
        /// <returns>
        ///   Returns the message for the most recent exception.  The most recent exception is only set when exceptions are
        ///   raised inside of Ixritra components.  If the most recent exception was not set, then the message for the given
        ///   exception is returned.
        /// </returns>
        /// <example>
        ///   <code source="Examples\CS\Ixritra.Core.ExceptionMethods.cs" region="GetMostRecentExceptionMessage" lang="CS" />
        /// </example>
        public static string GetExceptionMessage(Exception e)
        {
            // For an UnmanagedException this returns the top native error message; otherwise the
            // message plus the full exception text.
            return Interface.GetExceptionMessage(e);
        }
        #endregion

    }
}
