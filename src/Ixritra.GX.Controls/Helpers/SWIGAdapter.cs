/*
 * Implements IAPIAdapter by forwarding each request to the IAPGUI object passed to the
 * constructor, which is the only state the class holds. Each browse method turns an optional owner
 * window into a native handle, or IntPtr.Zero when none is given, then calls bBrowseDir,
 * bBrowseDat or bBrowseFile. In the Dat and File calls, methods named Open pass true and methods
 * named Save pass false in the first flag after the type or filter list, and the Multi methods
 * pass true in the second flag. The File variants first pack FileFilters values into an
 * int_vector, replacing NONE with ALL. When asked, the Save variants check the chosen path or
 * paths on disk, show a Yes/No overwrite box, and return false if the user answers No. The
 * remaining methods forward color, pattern, font, document, default and directory queries, and
 * bGeoFindPath translates numeric codes into the GS_ enumerations before calling ISys.
 */
using System;
using System.Collections.Generic;
using Ixritra.GUI.SWIG;
using Ixritra.Engine.Core.SWIG;
using System.Windows.Forms;
using IWin32Window = System.Windows.Forms.IWin32Window;
using System.IO;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.Controls.Helpers {
    [Translation("core", "GX/Controls")]
    public class SWIGAdapter : TranslateClass, IAPIAdapter    {

        /// <summary>
        /// Native GUI object behind every browse, color, pattern, font, document and setting call
        /// in this class. It is stored without a null check, so callers must supply a live
        /// instance. bGeoFindPath and GeoGetDirectory do not use it.
        /// </summary>
        IAPGUI m_pAPGUI;

        /// <summary>
        /// Takes the IAPGUI that all later calls go to. No other state is set up, so the adapter is
        /// ready for use as soon as this returns.
        /// </summary>
        public SWIGAdapter(IAPGUI pAPGUI) {
            m_pAPGUI = pAPGUI;
        }

        /// <summary>
        /// Folder picker: strDefault and strReturn pass to bBrowseDir unchanged, and the chosen
        /// folder comes back through strReturn when the bool result is true.
        /// </summary>
        public bool bDirectoryOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn) {
            // A null owner becomes IntPtr.Zero; every browse method below repeats this same
            // conversion before calling the native dialog.
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            return m_pAPGUI.bBrowseDir(handle, strTitle, strDefault, ref strReturn);
        }

        /// <summary>
        /// Single image open: calls bBrowseDat with DAT_TYPE.IMAGE, then true and false in the two
        /// flags after the type. bGridOpen and bDatOpen differ only in passing GRID or DATA.
        /// </summary>
        public bool bImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            return m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.IMAGE, true, false, ref strReturn);
        }

        public bool bGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            return m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.GRID, true, false, ref strReturn);
        }
        public bool bDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            return m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.DATA, true, false, ref strReturn);
        }

        /// <summary>
        /// Single-filter open: builds a one-element filter vector and calls bBrowseFile with true
        /// then false, the same flag pair the Dat open methods use.
        /// </summary>
        public bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            // The SWIG vector is disposed when the using block ends, which also covers the return
            // from inside it, so the native list lives only for the bBrowseFile call.
            using (int_vector filters = new int_vector()) {
                // Filled by bBrowseFile through ref and then dropped; the caller never sees it.
                int nFilterWithDatExt = 0;

                // NONE is never sent: it is replaced with ALL, so FileFilters.NONE yields a vector
                // holding one element equal to (int)FileFilters.ALL.
                if (eFileFilter == FileFilters.NONE)  /* can't have none! */
                    filters.Add((int)FileFilters.ALL);
                else
                    filters.Add((int)eFileFilter);

                return m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, filters, true, false, ref nFilterWithDatExt, ref strReturn);
            }
        }

        /// <summary>
        /// Multi-filter overload of bFileOpen; filters are passed in the order given.
        /// </summary>
        public bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            using (int_vector filters = new int_vector()) {
                int nFilterWithDatExt = 0;

                // Each entry gets the same NONE-to-ALL replacement and duplicates are kept, e.g.
                // {NONE, ALL} becomes {ALL, ALL}. An empty array gives an empty vector, and a null
                // array throws on Length.
                for (int i = 0; i < eaFileFilters.Length; i++) {
                    if (eaFileFilters[i] == FileFilters.NONE)  /* can't have none! */
                        filters.Add((int)FileFilters.ALL);
                    else
                        filters.Add((int)eaFileFilters[i]);
                }
                return m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, filters, true, false, ref nFilterWithDatExt, ref strReturn);
            }
        }

        /// <summary>
        /// Image save dialog with an optional overwrite check; bGridSave and bDatSave follow the
        /// same steps with GRID and DATA.
        /// </summary>
        public bool bImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            // Save variants pass false then false in the two flags after the type, where the
            // single open variants pass true then false.
            bool bRetVal = m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.IMAGE, false, false, ref strReturn);

            if (bRetVal) {
                // The check runs only after the dialog reported success, only when
                // bPromptOverwrite is set, and only if FileUtil finds the chosen file on disk.
                if (bPromptOverwrite && FileUtil.FileExists(strReturn)) {
                    // The question shows just the part FileUtil returns for NAME_EXTENSION, not
                    // the full path that bFileSave quotes.
                    string strName = FileUtil.FileNamePart(strReturn, FileUtil.FILE_PART.NAME_EXTENSION);

                    // Answering No returns false, but strReturn already holds the chosen path by
                    // then, so callers must test the return value rather than the string.
                    if (DialogResult.No == MessageBox.Show(String.Format(@_("Overwrite the \"{0}\" file?"), strName), @_("File Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                        return false;
                    }
                }
            }
            // Reached when the dialog failed, no check was asked for, the file is absent, or the
            // user answered Yes; the dialog result is returned as is.
            return bRetVal;
        }

        /// <summary>
        /// Same flow as bImageSave, with DAT_TYPE.GRID.
        /// </summary>
        public bool bGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            bool bRetVal = m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.GRID, false, false, ref strReturn);

            if (bRetVal) {
                if (bPromptOverwrite && FileUtil.FileExists(strReturn)) {
                    string strName = FileUtil.FileNamePart(strReturn, FileUtil.FILE_PART.NAME_EXTENSION);

                    if (DialogResult.No == MessageBox.Show(String.Format(@_("Overwrite the \"{0}\" file?"), strName), @_("File Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                        return false;
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Same flow as bImageSave, with DAT_TYPE.DATA.
        /// </summary>
        public bool bDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            bool bRetVal = m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.DATA, false, false, ref strReturn);

            if (bRetVal) {
                if (bPromptOverwrite && FileUtil.FileExists(strReturn)) {
                    string strName = FileUtil.FileNamePart(strReturn, FileUtil.FILE_PART.NAME_EXTENSION);

                    if (DialogResult.No == MessageBox.Show(String.Format(@_("Overwrite the \"{0}\" file?"), strName), @_("File Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                        return false;
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Single-filter file save: the filter vector is built as in bFileOpen, then the overwrite
        /// check runs on the single returned path.
        /// </summary>
        public bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            using (int_vector inFilters = new int_vector()) {
                int nFilterWithDatExt = 0;

                if (eFileFilter == FileFilters.NONE)  /* can't have none! */
                    inFilters.Add((int)FileFilters.ALL);
                else
                    inFilters.Add((int)eFileFilter);

                // Passing false then false after the filter list matches the flag pair of the Dat
                // save methods; nFilterWithDatExt is filled and discarded.
                bool bRetVal = m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, inFilters, false, false, ref nFilterWithDatExt, ref strReturn);

                if (bRetVal) {
                    // Existence here is tested with System.IO.File.Exists rather than FileUtil,
                    // and the message quotes the full strReturn path instead of just the name.
                    if (bPromptOverwrite && File.Exists(strReturn)) {
                        if (DialogResult.No == MessageBox.Show(String.Format(@_("Overwrite the \"{0}\" file?"), strReturn), @_("File Exists"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                            return false;
                        }
                    }
                }
                return bRetVal;
            }
        }

        /// <summary>
        /// Multi-filter save: filters are mapped as in the array form of bFileOpen, then the same
        /// single-path overwrite check as the other bFileSave runs.
        /// </summary>
        public bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            using (int_vector inFilters = new int_vector()) {
                int nFilterWithDatExt = 0;
                int i;

                for (i = 0; i < eaFileFilters.Length; i++) {
                    if (eaFileFilters[i] == FileFilters.NONE)  /* can't have none! */
                        inFilters.Add((int)FileFilters.ALL);
                    else
                        inFilters.Add((int)eaFileFilters[i]);
                }

                bool bRetVal = m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, inFilters, false, false, ref nFilterWithDatExt, ref strReturn);

                if (bRetVal) {
                    if (bPromptOverwrite && File.Exists(strReturn)) {
                        if (DialogResult.No == MessageBox.Show(String.Format(@_("Overwrite the \"{0}\" file?"), strReturn), @_("File Exists"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                            return false;
                        }
                    }
                }
                return bRetVal;
            }
        }

        /// <summary>
        /// Multi-select opens pass true in the second flag after the type, where the single opens
        /// pass false. bMultiGridOpen and bMultiDatOpen change only the DAT_TYPE.
        /// </summary>
        public bool bMultiImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            return m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.IMAGE, true, true, ref strReturn);
        }

        public bool bMultiGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            return m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.GRID, true, true, ref strReturn);
        }

        public bool bMultiDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            return m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.DATA, true, true, ref strReturn);
        }

        /// <summary>
        /// Single-filter multi-select open, identical to bFileOpen except for true in the second
        /// flag.
        /// </summary>
        public bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            int nFilterWithDatExt = 0;

            using (int_vector filters = new int_vector()) {
                if (eFileFilter == FileFilters.NONE)  /* can't have none! */
                    filters.Add((int)FileFilters.ALL);
                else
                    filters.Add((int)eFileFilter);

                return m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, filters, true, true, ref nFilterWithDatExt, ref strReturn);
            }
        }

        /// <summary>
        /// Array form of bMultiFileOpen; the loop applies the NONE-to-ALL replacement to every
        /// element.
        /// </summary>
        public bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            using (int_vector filters = new int_vector()) {
                int nFilterWithDatExt = 0;

                for (int i = 0; i < eaFileFilters.Length; i++) {
                    if (eaFileFilters[i] == FileFilters.NONE)  /* can't have none! */
                        filters.Add((int)FileFilters.ALL);
                    else
                        filters.Add((int)eaFileFilters[i]);
                }

                return m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, filters, true, true, ref nFilterWithDatExt, ref strReturn);
            }
        }

        /// <summary>
        /// Multi-select image save: the dialog is called with false then true, and the overwrite
        /// check treats strReturn as a list of names.
        /// </summary>
        public bool bMultiImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            bool bRetVal = m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.IMAGE, false, true, ref strReturn);

            if (bRetVal) {
                if (bPromptOverwrite) {
                    int i;
                    bool bExists = false, bFirst = false;

                    // strReturn is read as a folder followed by ';'-separated names after the last
                    // separator. For example, C:\data\a.img;b.img gives nLast 7, dir C:\data and
                    // lFiles {a.img, b.img}.
                    int nLast = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    string dir;
                    // With no separator, dir stays empty and Path.Combine returns each name
                    // unchanged, so the names are checked as relative paths.
                    if (nLast < 0) {
                        nLast = -1;   /* to make zero length string after +1 */
                        dir = "";
                    } else
                        dir = strReturn.Substring(0, nLast);

                    // Split keeps empty entries, so a string ending in ';' adds an empty name to
                    // the loop below.
                    string[] lFiles = strReturn.Substring(nLast + 1).Split(new char[] { ';' });

                    // Only existing names are added to the message, in the order returned. bFirst
                    // turns true after the first match, so a comma goes before each later name;
                    // e.g. if a.img and c.img exist, the text ends "a.img, c.img" ?.
                    string msg = @_("Overwrite the following file(s) : \"");
                    for (i = 0; i < lFiles.Length; i++) {
                        if (FileUtil.FileExists(System.IO.Path.Combine(dir, lFiles[i]))) {
                            bExists = true;
                            if (bFirst)
                                msg += ", ";
                            bFirst = true;
                            msg += lFiles[i];
                        }
                    }

                    // No box is shown when none of the names exists; answering No returns false
                    // while strReturn keeps the whole list.
                    if (bExists) {
                        msg += "\" ?";
                        if (DialogResult.No == MessageBox.Show(msg, @_("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            return false;
                    }
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// Same steps as bMultiImageSave, with DAT_TYPE.GRID.
        /// </summary>
        public bool bMultiGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            bool bRetVal = m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.GRID, false, true, ref strReturn);

            if (bRetVal) {
                if (bPromptOverwrite) {
                    int i;
                    bool bExists = false, bFirst = false;

                    int nLast = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    string dir;
                    if (nLast < 0) {
                        nLast = -1;   /* to make zero length string after +1 */
                        dir = "";
                    } else
                        dir = strReturn.Substring(0, nLast);

                    string[] lFiles = strReturn.Substring(nLast + 1).Split(new char[] { ';' });

                    string msg = @_("Overwrite the following file(s) : \"");
                    for (i = 0; i < lFiles.Length; i++) {
                        if (FileUtil.FileExists(System.IO.Path.Combine(dir, lFiles[i]))) {
                            bExists = true;
                            if (bFirst)
                                msg += ", ";
                            bFirst = true;
                            msg += lFiles[i];
                        }
                    }

                    if (bExists) {
                        msg += "\" ?";
                        if (DialogResult.No == MessageBox.Show(msg, @_("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            return false;
                    }
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// Same steps as bMultiImageSave, with DAT_TYPE.DATA.
        /// </summary>
        public bool bMultiDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            bool bRetVal = m_pAPGUI.bBrowseDat(handle, strTitle, strDefault, IAPGUI.DAT_TYPE.DATA, false, true, ref strReturn);

            if (bRetVal) {
                if (bPromptOverwrite) {
                    int i;
                    bool bExists = false, bFirst = false;

                    int nLast = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    string dir;
                    if (nLast < 0) {
                        nLast = -1;   /* to make zero length string after +1 */
                        dir = "";
                    } else
                        dir = strReturn.Substring(0, nLast);

                    string[] lFiles = strReturn.Substring(nLast + 1).Split(new char[] { ';' });

                    string msg = @_("Overwrite the following file(s) : \"");
                    for (i = 0; i < lFiles.Length; i++) {
                        if (FileUtil.FileExists(System.IO.Path.Combine(dir, lFiles[i]))) {
                            bExists = true;
                            if (bFirst)
                                msg += ", ";
                            bFirst = true;
                            msg += lFiles[i];
                        }
                    }

                    if (bExists) {
                        msg += "\" ?";
                        if (DialogResult.No == MessageBox.Show(msg, @_("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            return false;
                    }
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// Single-filter multi-select file save: one filter as in bFileSave, then the list-based
        /// overwrite check of bMultiImageSave.
        /// </summary>
        public bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            using (int_vector inFilters = new int_vector()) {
                int nFilterWithDatExt = 0;
                int i;

                if (eFileFilter == FileFilters.NONE)  /* can't have none! */
                    inFilters.Add((int)FileFilters.ALL);
                else
                    inFilters.Add((int)eFileFilter);

                bool bRetVal = m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, inFilters, false, true, ref nFilterWithDatExt, ref strReturn);

                if (bRetVal) {
                    if (bPromptOverwrite) {
                        bool bExists = false, bFirst = false;

                        int nLast = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        string dir;
                        if (nLast < 0) {
                            nLast = -1;   /* to make zero length string after +1 */
                            dir = "";
                        } else
                            dir = strReturn.Substring(0, nLast);

                        string[] lFiles = strReturn.Substring(nLast + 1).Split(new char[] { ';' });

                        string msg = @_("Overwrite the following file(s) : \"");
                        for (i = 0; i < lFiles.Length; i++) {
                            // Names are tested with System.IO.File.Exists here instead of
                            // FileUtil.FileExists.
                            if (File.Exists(System.IO.Path.Combine(dir, lFiles[i]))) {
                                bExists = true;
                                if (bFirst)
                                    msg += ", ";
                                bFirst = true;
                                msg += lFiles[i];
                            }
                        }

                        if (bExists) {
                            msg += "\" ?";
                            if (DialogResult.No == MessageBox.Show(msg, @_("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                return false;
                        }
                    }

                }
                return bRetVal;
            }
        }

        /// <summary>
        /// Array-filter form of bMultiFileSave; the filter loop and the list-based overwrite check
        /// match the methods above.
        /// </summary>
        public bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn, bool bPromptOverwrite) {
            IntPtr handle = ipWin != null ? ipWin.Handle : IntPtr.Zero;
            using (int_vector inFilters = new int_vector()) {
                int nFilterWithDatExt = 0;
                int i;

                for (i = 0; i < eaFileFilters.Length; i++) {
                    if (eaFileFilters[i] == FileFilters.NONE)  /* can't have none! */
                        inFilters.Add((int)FileFilters.ALL);
                    else
                        inFilters.Add((int)eaFileFilters[i]);
                }

                bool bRetVal = m_pAPGUI.bBrowseFile(handle, strTitle, strDefault, inFilters, false, true, ref nFilterWithDatExt, ref strReturn);

                if (bRetVal) {
                    if (bPromptOverwrite) {
                        bool bExists = false, bFirst = false;

                        int nLast = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        string dir;
                        if (nLast < 0) {
                            nLast = -1;   /* to make zero length string after +1 */
                            dir = "";
                        } else
                            dir = strReturn.Substring(0, nLast);

                        string[] lFiles = strReturn.Substring(nLast + 1).Split(new char[] { ';' });

                        string msg = @_("Overwrite the following file(s) : \"");
                        for (i = 0; i < lFiles.Length; i++) {
                            if (File.Exists(System.IO.Path.Combine(dir, lFiles[i]))) {
                                bExists = true;
                                if (bFirst)
                                    msg += ", ";
                                bFirst = true;
                                msg += lFiles[i];
                            }
                        }

                        if (bExists) {
                            msg += "\" ?";
                            if (DialogResult.No == MessageBox.Show(msg, @_("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                return false;
                        }
                    }

                }
                return bRetVal;
            }
        }

        /// <summary>
        /// iColor is passed by ref to bColorGui, which may change it; the bool from bColorGui is
        /// returned unchanged.
        /// </summary>
        public bool bColorGui(ref int iColor, bool bAskTransparent) {
            return m_pAPGUI.bColorGui(ref iColor, bAskTransparent);

        }

        /// <summary>
        /// All six pattern settings are ref, so whatever bPatternGui writes back reaches the caller
        /// along with its bool result.
        /// </summary>
        public bool bPatternGui(ref int iPatNum, ref double dPatSize, ref int iPatThickness, ref double dPatDensity, ref int iPatColor, ref int iPatBackColor) {
            return m_pAPGUI.bPatternGui(ref iPatNum, ref dPatSize, ref iPatThickness, ref dPatDensity, ref iPatColor, ref iPatBackColor);
        }

        /// <summary>
        /// Forwards drawing to the native renderer, with the rectangle in left, bottom, right, top
        /// order exactly as received.
        /// </summary>
        public void RenderPattern(IntPtr dc, int iLeft, int iBottom, int iRight, int iTop,
            int iPatNum, double dPatSize, int iThick, double dDensity,
            int iForeCol, int iBackCol, bool bControlEnabled, bool bButton, bool bSelected) {
            m_pAPGUI.RenderPattern(dc, iLeft, iBottom, iRight, iTop, iPatNum, dPatSize, iThick, dDensity,
                iForeCol, iBackCol, bControlEnabled, bButton, bSelected);
        }

        /// <summary>
        /// strReturn starts as string.Empty, so unless GetGlobal assigns it, the caller gets an
        /// empty string for the parameter.
        /// </summary>
        public string strGetGlobal(string strParam) {
            string strReturn = string.Empty;

            m_pAPGUI.GetGlobal(strParam, ref strReturn);

            return strReturn;
        }

        /// <summary>
        /// Constant true: this adapter always answers as interactive.
        /// </summary>
        public bool bInteractive() {
            return true;
        }

        /// <summary>
        /// Never returns normally: it throws ApplicationException carrying strMessage, so code
        /// after a call to Abort runs only if the exception is caught.
        /// </summary>
        public void Abort(string strMessage) {
            throw new System.ApplicationException(strMessage);
        }

        /// <summary>
        /// Copies each document Name into a managed list in vector order, so the result stays valid
        /// after the SWIG vector is disposed; an empty vector gives an empty list.
        /// </summary>
        public List<string> GetDocumentsList(string strType) {

            List<string> list = new List<string>();

            using (GPDocumentVector docList = m_pAPGUI.GetDocumentsList(strType)) {
                for (int i = 0; i < docList.Count; i++) {
                    list.Add(docList[i].Name);
                }
            }

            return list;
        }

        /// <summary>
        /// Maps each font's Value to its Name; Dictionary.Add throws ArgumentException if two
        /// entries share a Value.
        /// </summary>
        public Dictionary<string, string> GetFontList(int fontType) {

            Dictionary<string, string> dic = new Dictionary<string, string>();

            using (GeoFontVector fontList = m_pAPGUI.GetGeoFontList(fontType)) {
                for (int i = 0; i < fontList.Count; i++) {
                    dic.Add(fontList[i].Value, fontList[i].Name);
                }
            }

            return dic;
        }

        /// <summary>
        /// Forwards to GetDATDefaults; strExt and strQual come back through ref.
        /// </summary>
        public void GetDATDefaults(int iType, bool bOpen, ref string strExt, ref string strQual) {
            m_pAPGUI.GetDATDefaults(iType, bOpen, ref strExt, ref strQual);
        }

        /// <summary>
        /// Forwards to GetFileFilter, which fills the four ref outputs for filter code iFilter.
        /// </summary>
        public void GetFileFilter(int iFilter, ref string strFilter, ref string strMask, ref string strExt, ref int iDirectory) {

            m_pAPGUI.GetFileFilter(iFilter, ref strFilter, ref strMask, ref strExt, ref iDirectory);
        }

        public bool bGeoFindPath(string strFile, int iSearchPath, int iGeoDir, ref string strFoundPath) {

            GS_FIND gSFind;
            GS_NAME gSName;
            GS_DIRECTORY gSDirectory;

            // The two low bits of iSearchPath pick the scope: 0 is INSTALLATION, 1 is ALL, and 2
            // or 3 is USER; e.g. 1025 & 3 = 1 gives ALL.
            int iRet = iSearchPath & 3;

            switch (iRet) {
                case 0:
                    gSFind = GS_FIND.INSTALLATION;
                    break;
                case 1:
                    gSFind = GS_FIND.ALL;
                    break;
                default:
                    gSFind = GS_FIND.USER;
                    break;
            }

            // Codes 0 to 14 and 16 to 18 are cast directly; 19, 20, 22 and 23 map to 52, 53, 54
            // and 19; 15, 21 and any other value fall back to GS_DIRECTORY 0.
            switch (iGeoDir) {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 16:
                case 17:
                case 18:
                    gSDirectory = (GS_DIRECTORY)iGeoDir;
                    break;
                case 19:
                    gSDirectory = (GS_DIRECTORY)52;
                    break;
                case 20:
                    gSDirectory = (GS_DIRECTORY)53;
                    break;
                case 22:
                    gSDirectory = (GS_DIRECTORY)54;
                    break;
                case 23:
                    gSDirectory = (GS_DIRECTORY)19;
                    break;
                default:
                    gSDirectory = (GS_DIRECTORY)0;
                    break;
            }


            // Bit 1024 is read separately from the low bits: set means REQD_FILE and clear means
            // OPTIONAL_FILE, so 1025 asks for a required file in scope ALL.
            iRet = iSearchPath & 1024;

            if (iRet == 1024)
                gSName = GS_NAME.REQD_FILE;
            else
                gSName = GS_NAME.OPTIONAL_FILE;



            // The lookup goes to the static ISys.bFindPath, not m_pAPGUI; strFoundPath receives
            // the result through ref.
            return ISys.bFindPath(strFile, gSFind, gSDirectory, gSName, ref strFoundPath);


        }

        // Returns an ixritra directory.
        public void GeoGetDirectory(int iGeoDir, ref string strFolder) {
            // iGeoDir passes through unchanged, without the code remapping that bGeoFindPath
            // applies, and strFolder receives the directory through ref.
            ISys.IGetDirectory(iGeoDir, ref strFolder);

        }
    }
}
