using System;
using System.Runtime.InteropServices;

namespace MainUtils
{
    /// <summary>
    /// Sets the process error mode (inherited by child processes) until disposed, then puts the
    /// earlier mode back.
    /// </summary>
    public struct ChangeErrorMode : IDisposable
    {
        [Flags]
        public enum ErrorModes : uint
        {
            FailCriticalErrors = 0x0001,
            NoGpFaultErrorBox = 0x0002,
        }

        private readonly ErrorModes oldMode;

        public ChangeErrorMode(ErrorModes mode)
        {
            oldMode = SetErrorMode(mode);
        }

        public void Dispose()
        {
            SetErrorMode(oldMode);
        }

        [DllImport("kernel32.dll")]
        private static extern ErrorModes SetErrorMode(ErrorModes newMode);
    }
}
