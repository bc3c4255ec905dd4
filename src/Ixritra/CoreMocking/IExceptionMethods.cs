/*
 * Declares reporting an exception in a window-owned dialog or on the console, and getting an
 * exception's message text.
 */
using System;
using System.Windows.Forms;

namespace Ixritra.CoreMocking
{
    public interface IExceptionMethods
    {
        void DisplayMessageException(IWin32Window window, string message, string caption, Exception e);
        void ConsoleMessageException(string message, string caption, Exception e);
        string GetExceptionMessage(Exception e);
    }
}
