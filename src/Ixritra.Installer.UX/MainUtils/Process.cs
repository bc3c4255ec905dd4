/*
 * Declares Win32 interop types: token and impersonation enums, and sequential structs for native
 * process and security data.
 */
using System;
using System.Runtime.InteropServices;

namespace MainUtils
{
    internal enum TOKEN_TYPE
    {
        /// <summary>
        /// Starts at 1 to match the native values, making TokenImpersonation 2.
        /// </summary>
        TokenPrimary = 1,
        TokenImpersonation
    }

    internal enum SECURITY_IMPERSONATION_LEVEL
    {
        SecurityAnonymous,
        SecurityIdentification,
        SecurityImpersonation,
        SecurityDelegation
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public UInt32 dwProcessId;
        public UInt32 dwThreadId;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct SECURITY_ATTRIBUTES
    {
        /// <summary>
        /// Win32 expects this set to the struct's byte size.
        /// </summary>
        public uint nLength;
        public IntPtr lpSecurityDescriptor;
        public bool bInheritHandle;
    }
}
