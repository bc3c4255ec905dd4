/*
 * Launches a program under a primary token duplicated from the process that owns the shell window,
 * so the child gets that desktop user's token rather than the caller's. Launch finds the shell
 * window's process, opens it, opens and duplicates its token, and starts the program with
 * CreateProcessWithTokenW. Any failed step throws a Win32Exception built from the last Win32
 * error, and the finally block closes each handle that was actually opened.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace MainUtils
{
    /// <summary>
    /// Starts a program with the desktop user's own (unelevated) token, taken from the shell's
    /// process, so that it does not inherit the installer's elevation.
    /// </summary>
    public static class ProcessAsUser
    {
        public static void Launch(string fileName, string workingDirectory)
        {
            // All three start at zero so that finally closes only the handles obtained before a
            // failure.
            IntPtr shellProcess = IntPtr.Zero, shellToken = IntPtr.Zero, userToken = IntPtr.Zero;
            try
            {
                uint shellProcessId;
                GetWindowThreadProcessId(GetShellWindow(), out shellProcessId);
                shellProcess = OpenProcess(PROCESS_QUERY_INFORMATION, false, shellProcessId);
                // The short-circuit order matters: the token is opened only if the process handle
                // is valid, and it is duplicated only if it was opened, so the last error belongs
                // to the step that failed.
                if (shellProcess == IntPtr.Zero || !OpenProcessToken(shellProcess, TOKEN_DUPLICATE, out shellToken)
                    || !DuplicateTokenEx(shellToken, TOKEN_ALL_ACCESS, IntPtr.Zero, SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation, TOKEN_TYPE.TokenPrimary, out userToken))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                var startupInfo = new STARTUPINFO();
                // cb must hold the structure's size before the call; the API reads it to recognize
                // the layout.
                startupInfo.cb = Marshal.SizeOf(startupInfo);
                PROCESS_INFORMATION processInfo;
                // With commandLine null, fileName runs with no arguments; logon and creation flags
                // are zero and environment is null.
                if (!CreateProcessWithTokenW(userToken, 0, fileName, null, 0, IntPtr.Zero, workingDirectory, ref startupInfo, out processInfo))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                // The child's process and thread handles are not needed here, so they are closed
                // at once; closing them does not stop the child.
                CloseHandle(processInfo.hThread);
                CloseHandle(processInfo.hProcess);
            }
            finally
            {
                if (userToken != IntPtr.Zero) CloseHandle(userToken);
                if (shellToken != IntPtr.Zero) CloseHandle(shellToken);
                if (shellProcess != IntPtr.Zero) CloseHandle(shellProcess);
            }
        }

        private const uint PROCESS_QUERY_INFORMATION = 0x0400;
        private const uint TOKEN_DUPLICATE = 0x0002;
        private const uint TOKEN_ALL_ACCESS = 0xF01FF;

        /// <summary>
        /// Sequential Unicode layout so it matches the native STARTUPINFOW that
        /// CreateProcessWithTokenW expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct STARTUPINFO
        {
            public int cb;
            public string lpReserved, lpDesktop, lpTitle;
            public int dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
            public short wShowWindow, cbReserved2;
            public IntPtr lpReserved2, hStdInput, hStdOutput, hStdError;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetShellWindow();

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenProcess(uint access, bool inherit, uint processId);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr process, uint access, out IntPtr token);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DuplicateTokenEx(IntPtr token, uint access, IntPtr attributes, SECURITY_IMPERSONATION_LEVEL impersonationLevel, TOKEN_TYPE tokenType, out IntPtr newToken);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool CreateProcessWithTokenW(IntPtr token, int logonFlags, string applicationName, string commandLine, int creationFlags, IntPtr environment, string currentDirectory, ref STARTUPINFO startupInfo, out PROCESS_INFORMATION processInformation);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);
    }
}
