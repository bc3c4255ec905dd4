/*
 * Declares the Win32 entry points, message constants and TEXTMETRIC layout that are called through
 * platform invoke, plus a helper that packs two 16-bit values into one message parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// The Win32 calls and constants that the controls use.
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int UIS_CLEAR = 2;
        public const int UISF_HIDEFOCUS = 0x1;

        public enum SystemMetric
        {
            SM_CXHSCROLL = 21,
            SM_CXHTHUMB = 10
        }

        /// <summary>
        /// Sequential layout keeps the fields in the native order that GetTextMetrics writes, so
        /// reordering or removing a field misaligns every field after it; CharSet.Auto sets the
        /// width of the char fields to match the GetTextMetrics import, which uses the same
        /// setting.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class TEXTMETRIC
        {
            public int tmHeight;
            public int tmAscent;
            public int tmDescent;
            public int tmInternalLeading;
            public int tmExternalLeading;
            public int tmAveCharWidth;
            public int tmMaxCharWidth;
            public int tmWeight;
            public int tmOverhang;
            public int tmDigitizedAspectX;
            public int tmDigitizedAspectY;
            public char tmFirstChar;
            public char tmLastChar;
            public char tmDefaultChar;
            public char tmBreakChar;
            public byte tmItalic;
            public byte tmUnderlined;
            public byte tmStruckOut;
            public byte tmPitchAndFamily;
            public byte tmCharSet;
        }

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(SystemMetric nIndex);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(HandleRef hdc, HandleRef obj);

        /// <summary>
        /// TEXTMETRIC is a class, so it is passed by reference; [In, Out] makes the marshaler copy
        /// the native results back into the instance that was passed.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetTextMetrics(HandleRef hdc, [In, Out] TEXTMETRIC tm);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(HandleRef hObject);

        [DllImport("user32.dll")]
        public static extern IntPtr GetLastActivePopup(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        /// <summary>
        /// Packs two 16-bit values into one message parameter (low word first).
        /// </summary>
        public static int MakeParam(int loWord, int hiWord)
        {
            // Masking the low word keeps a negative value from setting the high bits:
            // MakeParam(-1, 1) gives 0x1FFFF, and MakeParam(UIS_CLEAR, UISF_HIDEFOCUS) gives
            // 0x10002.
            return (hiWord << 16) | (loWord & 0xffff);
        }
    }
}
