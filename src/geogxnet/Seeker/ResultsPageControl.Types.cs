namespace Ixritra.GX.Seeker
{
    public partial class ResultsPageControl : Ixritra.GX.Controls.Helpers.TranslateUserControl
    {
        /// <summary>
        /// Shared across all instances; the value passes through the _n helper before use.
        /// </summary>
        public static string nameForTempNodeInCleanFolder = _n("temp");

        public enum DisplayedServerType
        {
            DAP,
            Web,
            Desktop,
            Image,
            ArcImage,
        }
        private delegate void PageControlToFront();

        #region TVITEM

        /// <summary>
        /// Field order and sizes must match the native tree view item layout, since the struct is
        /// passed to Win32 by value layout.
        /// </summary>
        public struct TVITEM
        {
            public int mask;          // Flags indicating valid fields. 
            public System.IntPtr hItem; // Win32 tree view item handle 
            public int state;         // Current state 
            public int stateMask;     // Flags indicating valid 'state' values. 
            /// <summary>
            /// Marshalled as a platform-dependent string pointer, so the text width follows the
            /// character set used for the call.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] 
            public string lpszText;   // Item label text. This member is ignored 
            public int cchTextMax;    // Size of pszText buffer. 
            public int iImage;        // Index of the item's icon. 
            public int iSelectedImage; // Index of the icon when selected. 
            public int cChildren;     // Specifies whether there are child items.
            public System.IntPtr lParam; // 32-bit value to associate with item. 
        } 
        #endregion
    }
}
