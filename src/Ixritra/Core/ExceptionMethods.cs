using System;
using Ixritra.CoreMocking;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixritra.Core
{
    /// <summary>
    /// Exception helper methods
    /// </summary>
    public static class ExceptionMethods
    {
        /// <summary>
        /// The implementation is chosen when the type is first used. SetInterface can swap it,
        /// which lets tests or other hosts supply their own.
        /// </summary>
        static IExceptionMethods myInterface = new ExceptionMethodsImplementation();

        /// <summary>
        /// Every public method goes through this property, so clearing the implementation makes
        /// each call fail with InvalidOperationException instead of a NullReferenceException.
        /// </summary>
        static IExceptionMethods Interface
        {
            get
            {
                if (myInterface == null)
                    throw new System.InvalidOperationException("IExceptionMethods interface not implemented");
                return myInterface;
            }
        }

        /// <summary>
        /// This replaces the implementation for every caller in the process, because the field is
        /// static. Passing null makes later calls throw.
        /// </summary>
        internal static void SetInterface(IExceptionMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// Compose a message from the supplied elements.
        /// </summary>
        /// <param name="window">Parent for the window.</param>
        /// <param name="message">Message to display.</param>
        /// <param name="caption">Caption for the dialog.</param>
        /// <param name="e">The <see cref="Exception"/> that was thrown.</param>
        public static void DisplayMessageException(IWin32Window window, string message, string caption,
            System.Exception e)
        {
            Interface.DisplayMessageException(window, message, caption, e);
        }

        /// <summary>
        /// Compose a message from the supplied elements and display it in the console
        /// </summary>
        /// <param name="message">Message to display.</param>
        /// <param name="caption">Caption for the dialog.</param>
        /// <param name="e">The <see cref="Exception"/> that was thrown.</param>
        public static void ConsoleMessageException(string message, string caption, System.Exception e)
        {
            Interface.ConsoleMessageException(message, caption, e);
        }

        /// <summary>
        /// Compose a message from the supplied elements.
        /// </summary>
        /// <param name="window">Parent handle for the window.</param>
        /// <param name="message">Message to display.</param>
        /// <param name="caption">Caption for the dialog.</param>
        /// <param name="e">The <see cref="Exception"/> that was thrown.</param>
        public static void DisplayMessageException(IntPtr window, string message, string caption,
            System.Exception e)
        {
            // A raw window handle is wrapped so that it can go through the IWin32Window overload
            // of the implementation.
            WindowWrapper windowWrapper = null;

            windowWrapper = new WindowWrapper(window);
            Interface.DisplayMessageException(windowWrapper, message, caption, e);
        }

        /// <summary>
        /// Compose a string with the highest point in the call stack from the supplied exception.
        /// </summary>
        /// <param name="e">The <see cref="Exception"/> that was thrown.</param>
        /// <returns>The string with the highest point from the supplied exception.</returns>
        public static string GetExceptionMessage(System.Exception e)
        {
            return Interface.GetExceptionMessage(e);
        }
    }

    /// <summary>
    /// Exceptions class for Unmanaged errors
    /// </summary>
    public class UnmanagedException : Exception
    {
        /// <summary>
        /// Constructor for UnManagedException
        /// </summary>
        /// <param name="methodName">UnManaged method name</param>
        public UnmanagedException(string methodName) : base(string.Format("{0} method failed.", methodName))
        {
            // The native error state is read once, here, and cleared, so the exception keeps its
            // own copy. Later native failures do not change it.
            if (AP.HasError())
            {
                UnmanagedErrorStack = AP.GetErrorStack();
                // This is the same call that empties the native error list, so constructing a
                // second exception for the same failure finds no errors left.
                UnmanagedErrorList = AP.GetAndClearUnmanagedErrors();
            }
            else
            {
                // With no native error recorded, the list and the stack are still set to non-null
                // values. Code that reads them never has to check for null.
                UnmanagedErrorStack = string.Empty;
                UnmanagedErrorList = new List<UnManagedError>();
            }
        }

        /// <summary>
        /// List of Unmanaged errors returned from API.
        /// </summary>
        public List<UnManagedError> UnmanagedErrorList { get; private set; }

        /// <summary>
        /// String of Unmanaged error stack returned from API.
        /// </summary>
        public string UnmanagedErrorStack { get; private set; }

        /// <summary>
        /// Get the top/first Unmanaged error message stored in the Unmanaged error list.
        /// </summary>
        /// <returns>
        /// Returns the top error message or "No error has been registered for this exception." if the list is empty.
        /// </returns>
        public string GetTopErrorMessage()
        {
            // An empty list gives a fixed message, never an index exception.
            if (UnmanagedErrorList.Count == 0)
                return "No error has been registered for this exception.";

            return UnmanagedErrorList[0].Message;
        }
    }

    /// <summary>
    /// Exceptions class for switch statement with enumeration that has not been implemented in all switches
    /// </summary>
    public class SwitchOnEnumerationNotImplemented : NotImplementedException
    {
        /// <summary>
        /// Constructor for SwitchOnEnumerationNotImplemented.
        /// </summary>
        /// <param name="item">The selected switch item that is not implemented in all switch statements.</param>
        public SwitchOnEnumerationNotImplemented(object item) :
            base(string.Format("The value {1} of type {0} not implemented.", item.GetType().ToString(),
                                                                              item.ToString()))
        {
        }
    }

    /// <summary>
    /// This exposes a handle as an IWin32Window. It does not own the handle and never releases it.
    /// </summary>
    internal class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }

        private IntPtr _hwnd;
    }

}
