// The exception's own form of ExceptionMethods.DisplayMessageException, as DigitizationSettings
// calls it.
using System;

namespace Ixritra.Core.Exceptions
{
    /// <summary>
    /// Shows an exception to the user as ExceptionMethods does, called on the exception itself.
    /// </summary>
    public static class ExceptionExtensions
    {
        public static void DisplayMessageException(this Exception e, IntPtr window, string message, string caption)
        {
            ExceptionMethods.DisplayMessageException(window, message, caption, e);
        }
    }
}
