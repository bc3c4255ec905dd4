using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;

using System.Windows.Forms; //DialogResult

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>path user interface methods.</summary>
    [Ixritra.GX.Controls.Helpers.Translation("core","GX/Controls")]
    public static class PathUI
    {
        #region private methods

        /// <summary>
        /// Looks up the translation of the text for this class. Every message box caption and
        /// prompt below goes through it, so the user sees those in their own language.
        /// </summary>
        private static string _(string stringToBeTranslated)
        {
            return Ixritra.GX.Controls.Helpers.LanguageUtil.Translate(stringToBeTranslated,typeof(PathUI));
        }


        /// <summary>
        /// Returns the text unchanged and untranslated. It is used where the text is only a format
        /// pattern such as "{0}\" ?".
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        #endregion

        #region Public methods

        /// <summary>Brings up a directory Open browse dialog.</summary>
        /// <param name="ipWin">Parent window</param>
        /// <param name="strTitle">Command prompt "title".</param>
        /// <param name="strDefault">Initial directory</param>
        /// <param name="strReturn">Return directory</param>
        public static bool bDirectoryOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
        {
            // A plain Windows Forms folder picker. strReturn changes only when the user presses
            // OK, so on cancel the caller keeps its previous value.
            FolderBrowserDialog B = new FolderBrowserDialog();
            B.SelectedPath = strDefault;
            B.Description = strTitle;
            if( B.ShowDialog(ipWin) == DialogResult.OK ) 
            {
                strReturn = B.SelectedPath;
                return true;
            }
            else return false;
        }


        /// <summary>Brings up an image file Open browse dialog.</summary>
        /// <param name="ipWin">Parent window</param>
        /// <param name="strTitle">Command prompt "title".</param>
        /// <param name="strDefault">default "start-up" string</param>
        /// <param name="strReturn">Return string</param>
        public static bool bImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
        {
            // Kept outside the try so the finally block can tell whether creation got far enough
            // to need Destroy.
            Ixritra.GUI.SWIG.IAPGUI ipGUI = null;
            bool b;
            
            try
            {
                // Every instance created here is released in the finally block, even when the
                // browse call throws.
                ipGUI = Ixritra.GUI.SWIG.IAPGUI.ipCreate();
                //turn the parent into a window handle
                IntPtr hWindow = ipWin == null? IntPtr.Zero :ipWin.Handle;

                // Shows the image browser. strReturn is passed by ref, so the caller's string
                // holds whatever the browser wrote into it.
                b = ipGUI.bBrowseDat(hWindow, strTitle, strDefault, Ixritra.GUI.SWIG.IAPGUI.DAT_TYPE.DAT_IMAGE, true, false, ref strReturn);
            }
            finally
            {
                // Null when ipCreate itself failed. Destroy is then skipped and the exception
                // still propagates.
                if(null != ipGUI)
                    ipGUI.Destroy();
            }

            // Reached only when the try block completed, so b was assigned by the browse call.
            return b;
        }

        /// <summary>
        /// Brings up a grid file browser to open a grid.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
        {
            // The last three arguments are used consistently across this class. The first is the
            // kind: 0 for grids, 1 for images, 2 for databases. The second is 0 for open and 1 for
            // save. The third is 0 for a single file and 1 for several. Success is a zero return.
            return Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 0, 0, 0) == 0;
        }

        /// <summary>
        /// Brings up a database browser to open a ixritra data.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
        {
            // Kind 2 is the database variant, opened as a single file.
            return Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 2, 0, 0) == 0;
        }

        /// <summary>
        /// Brings up a file browser to open a file with a given filter type as listed in 
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eFileFilter">Filter type for the file</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, 
            string strDefault, ref string strReturn)
        { 
            // Same create/Destroy pattern as bImageOpen: the instance is released in finally
            // whatever happens.
            Ixritra.GUI.SWIG.IAPGUI ipGUI = null;
            bool b;

            try
            {
                ipGUI = Ixritra.GUI.SWIG.IAPGUI.ipCreate();

                //turn the parent into a window handle
                IntPtr hWindow = ipWin == null? IntPtr.Zero: ipWin.Handle;

                //create file filter array
                Ixritra.GUI.SWIG.int_vector FileFilters = new Ixritra.GUI.SWIG.int_vector(1);
                // Receives the index of the filter the user picked. It is not returned to the
                // caller.
                int iFilter = 0;
                // A filter value of 0 is never passed on; it is replaced by 1, the same
                // substitution every overload here makes.
                if (eFileFilter == 0) 
                    FileFilters.Add(1);
                else                
                    FileFilters.Add((int)eFileFilter);
                // The two booleans match those passed by bImageOpen for its open dialog.
                b = ipGUI.bBrowseFile(hWindow, strTitle, strDefault, FileFilters, true, false, ref iFilter, ref strReturn);
            }
            finally
            {
                if(null != ipGUI) 
                    ipGUI.Destroy();
            }

            // Only reached after the try completed, so b holds the browser's result.
            return b;
        }


        /// <summary>
        /// Brings up a file browser to open a file with an array of a given filter type as listed in 
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eaFileFilters">Array of FileFilters</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters,
            string strDefault, ref string strReturn)
        {
            // One slot per requested filter, filled in the same order as the array. An empty array
            // gives an empty list. A null array throws here, before any dialog is shown.
            GeoEngine.Core.GXNet.CVV vvFilters = GeoEngine.Core.GXNet.CVV.Create(0, eaFileFilters.Length);

            for (int i = 0; i < eaFileFilters.Length; i++)
            {
                // The same 0-to-1 substitution as the single-filter overloads, applied to each
                // entry.
                if (eaFileFilters[i] == 0)
                    vvFilters.SetInt(i, 1);
                else
                    vvFilters.SetInt(i, (int)eaFileFilters[i]);
            }

            // The fourth argument is 0 here because the filters come from the list. The
            // single-filter overloads pass null for the list and put the filter in this argument
            // instead.
            return Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, vvFilters, 0, strDefault, ref strReturn, 0, 0) == 0;
        }

        /// <summary>Brings up an image file Save browse dialog.</summary>
        /// <param name="ipWin">Parent window</param>
        /// <param name="strTitle">Command prompt "title".</param>
        /// <param name="strDefault">default "start-up" string</param>
        /// <param name="strReturn">Return string</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        public static bool bImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Kind 1, save, single file. The overwrite check below only runs after the dialog
            // succeeds.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 1, 1, 0) == 0;

            // The order matters: existence is checked only when the dialog succeeded and the
            // caller asked for a prompt. A cancelled dialog never reaches the message box.
            if (bSaved && bPromptOverwrite && FileUtil.FileExists(strReturn))
            {
                string strFile = "";
                // Takes part of the full path to show in the prompt, using the same part code 5 as
                // the grid and database versions.
                GeoEngine.Core.GXNet.CSTR.IFileNamePart(strReturn, ref strFile, 5);
                // Answering No turns a successful pick into false, so the caller must not write
                // the file. strReturn still holds the chosen path.
                if (System.Windows.Forms.DialogResult.No ==
                    MessageBox.Show(string.Format(_("Overwrite the \"{0}\" file?"), strFile), 
                        _("File Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
            }
            // True only when the dialog succeeded and the user did not decline overwriting.
            return bSaved;
        }


        /// <summary>
        /// Brings up a grid Save file browser to create a new grid.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Kind 0 (grid), save, single file.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 0, 1, 0) == 0;

            // Same gating as bImageSave: no prompt after a cancelled dialog or when
            // bPromptOverwrite is false.
            if (bSaved && bPromptOverwrite && FileUtil.FileExists(strReturn))
            {
                string strFile = "";
                // Shows the same name part, code 5, as the other single-save prompts.
                GeoEngine.Core.GXNet.CSTR.IFileNamePart(strReturn, ref strFile, 5);
                // No from the user makes the method return false although a path was chosen.
                if (System.Windows.Forms.DialogResult.No ==
                    MessageBox.Show(string.Format(_("Overwrite the \"{0}\" file?"), strFile), 
                        _("File Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
            }

            // The dialog result, unless overwriting was declined above.
            return bSaved;
        }

        /// <summary>
        /// Brings up a database browser to create a new ixritra data.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Kind 2 (database), save, single file.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 2, 1, 0) == 0;

            // The prompt appears only for a successful pick of an existing file with prompting
            // requested.
            if (bSaved && bPromptOverwrite && FileUtil.FileExists(strReturn))
            {
                string strFile = "";
                // Shows the same name part, code 5, as the other single-save prompts.
                GeoEngine.Core.GXNet.CSTR.IFileNamePart(strReturn, ref strFile, 5);

                // Declining overwrite makes the method return false.
                if (System.Windows.Forms.DialogResult.No ==
                    MessageBox.Show(string.Format(_("Overwrite the \"{0}\" file?"), strFile),
                        _("File Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return false;
            }
            // The dialog's success, unless overwriting was declined.
            return bSaved;
        }

        /// <summary>
        /// Brings up a file browser to create a file with a given filter as listed in
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eFileFilter">Filter type of the file</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter,
            string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Assigned on both branches below before use.
            bool bSaved;

            // A filter of 0 is sent as 1, as in the open overloads. The filter list is null
            // because the filter is passed directly.
            if (eFileFilter == 0)
                bSaved = Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, null, 1, strDefault, ref strReturn, 1, 0) == 0;
            else
                bSaved = Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, null, (int)eFileFilter, strDefault, ref strReturn, 1, 0) == 0;

            // Unlike the image, grid and database variants, this uses File.Exists and shows the
            // full returned path in the prompt rather than a part of it.
            if (bSaved && bPromptOverwrite && File.Exists(strReturn))
            {
                // No from the user makes the method return false although the dialog succeeded.
                if (System.Windows.Forms.DialogResult.No ==
                    MessageBox.Show(string.Format(_("Overwrite the \"{0}\" file?"), strReturn), 
                        _("File Exists"),MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
            }

            // Saved result, unless overwriting was declined above.
            return bSaved;
        }

        /// <summary>
        /// Brings up a file browser to create a file with an array of a given filter as listed in
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eaFileFilters">Array of filters</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters,
                string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Filter list built the same way as in the open overloads, with 0 entries sent as 1. A
            // null array throws before the dialog.
            GeoEngine.Core.GXNet.CVV vvFilters = GeoEngine.Core.GXNet.CVV.Create(0, eaFileFilters.Length);
            // Entries keep the array's order.
            for (int i = 0; i < eaFileFilters.Length; i++)
            {
                if (eaFileFilters[i] == 0)
                    vvFilters.SetInt(i, 1);
                else
                    vvFilters.SetInt(i, (int)eaFileFilters[i]);
            }

            // Save flag 1 and multi flag 0: a single-file save with several filters on offer.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, vvFilters, 0, strDefault, ref strReturn, 1, 0) == 0;

            // Checks the whole returned string as one path and shows it in full in the prompt.
            if (bSaved && bPromptOverwrite && File.Exists(strReturn))
            {
                // Declining overwrite makes the method return false.
                if (System.Windows.Forms.DialogResult.No ==
                    MessageBox.Show(string.Format(_("Overwrite the \"{0}\" file?"), strReturn),
                        _("File Exists"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return false;
            }

            // Dialog success, unless overwriting was declined.
            return bSaved;
        }                            

        /// <summary>
        /// Brings up an Images file browser to open multiple images.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bMultiImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
        {
            // Kind 1, open, multi flag 1. strReturn holds everything the browser returns for the
            // selection.
            return Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 1, 0, 1) == 0;
        }

        /// <summary>
        /// Brings up a grid file browser to open multiple grids.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bMultiGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
        {
            // Kind 0, open, multi flag 1.
            return Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 0, 0, 1) == 0;
        }

        /// <summary>
        /// Brings up a database browser to open multiple ixritra data.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bMultiDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
        {
            // Kind 2, open, multi flag 1.
            return Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 2, 0, 1) == 0;
        }

        /// <summary>
        /// Brings up a file browser to open multiple files with a given filter type as listed in 
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eFileFilter">Filter type for the file</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault,
            ref string strReturn)
        {
            // Filter 0 is sent as 1, with a null filter list. The final 1 requests multiple
            // selection.
            if (eFileFilter == 0)
                return Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, null, 1, strDefault, ref strReturn, 0, 1) == 0;
            else
                return Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, null, (int)eFileFilter, strDefault, ref strReturn, 0, 1) == 0;

        }

        /// <summary>
        /// Brings up a file browser to open multiple files with an array of a given filter type as listed in 
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eaFileFilters">Array of filters</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file selected by the user</param>
        /// <returns></returns>
        public static bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault,                                          
            ref string strReturn)
        {
            // The filter list is built as in the other array overloads, so a null array throws
            // before any dialog.
            GeoEngine.Core.GXNet.CVV vvFilters = GeoEngine.Core.GXNet.CVV.Create(0, eaFileFilters.Length);
            // 0 entries are sent as 1. Order is preserved.
            for (int i = 0; i < eaFileFilters.Length; i++)
            {
                if (eaFileFilters[i] == 0)
                    vvFilters.SetInt(i, 1);
                else
                    vvFilters.SetInt(i, (int)eaFileFilters[i]);
            }

            // Open flag 0, multi flag 1, filters from the list.
            return Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, vvFilters, 0, strDefault, ref strReturn, 0, 1) == 0;

        }


        /// <summary>
        /// Brings up a Images file browser to create multiple new Images.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file(s) selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bMultiImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Kind 1, save, multi flag 1. The result is parsed below as a directory followed by
            // ';'-separated names.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 1, 1, 1) == 0;

            // The selection is parsed only when the dialog succeeded and prompting was requested.
            if (bSaved && bPromptOverwrite)
            {            
                // Shared loop index for the name scan below.
                int i;
                // bFlagFileExist records that at least one name exists. bFlagIsFirst becomes true
                // after the first listed name, so later names get a ", " separator.
                bool bFlagFileExist = false, bFlagIsFirst = false;

                //Find the last directory separator
                int iFileSepPos = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                //Get just Directory with no File name
                string strDir = "";
                // With no separator, strDir stays "" and the Substring below starts at 0, so the
                // whole string is split as names.
                if (iFileSepPos >= 0)
                    strDir = strReturn.Substring(0, iFileSepPos);
                //Get just File names with no Directory
                string[] strReturnFiles = strReturn.Substring(iFileSepPos + 1).Split(';');
                // Example: "C:\data\a.tif;b.tif" gives strDir "C:\data" and the names "a.tif" and
                // "b.tif". If both exist, the message becomes Overwrite the following file(s) :
                // "a.tif, b.tif" ?
                string strMessage = _("Overwrite the following file(s) : \"");
                // Only existing files are added to the message. Missing ones are skipped silently.
                for (i = 0; i < strReturnFiles.Length; i++)
                {
                    // Each name is resolved against the shared directory before the check.
                    if (FileUtil.FileExists(System.IO.Path.Combine(strDir, strReturnFiles[i])))
                    {
                        bFlagFileExist = true;
                        // Adds ", " before every name after the first.
                        if (bFlagIsFirst)
                            strMessage = string.Format("{0}, ", strMessage);
                        // Set after the separator test, so the first name gets no leading comma.
                        bFlagIsFirst = true;
                        strMessage += strReturnFiles[i];
                    }
                }

                // With no existing files, no prompt is shown and the save result stands.
                if (bFlagFileExist)
                {
                    // Closes the quote opened in the translated prefix.
                    strMessage = string.Format("{0}\" ?", strMessage);
                    // A single No cancels the whole selection: the method returns false for all
                    // files.
                    if (System.Windows.Forms.DialogResult.No ==
                        MessageBox.Show(strMessage, _("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
                }
            }
            // Dialog success, unless the user declined overwriting.
            return bSaved;
        }



        /// <summary>
        /// Brings up a Grid file browser to create new multiple Grids.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file(s) selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bMultiGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Kind 0 (grid), save, multi flag 1. Parsed below as a directory plus ';'-separated
            // names.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 0, 1, 1) == 0;

            // Parsing happens only after a successful dialog with prompting requested.
            if (bSaved && bPromptOverwrite)
            {
                // Shared loop index for the name scan below.
                int i;
                // Marks whether any file exists and whether a separator is needed before the next
                // name.
                bool bFlagFileExist = false, bFlagIsFirst = false;

                //Find the last directory separator
                int iFileSepPos = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                //Get just Directory with no File name
                string strDir = "";
                // With no separator, the directory stays "" and every name is checked relative to
                // the working directory.
                if (iFileSepPos >= 0)
                    strDir = strReturn.Substring(0, iFileSepPos);
                //Get just File names with no Directory
                string[] strReturnFiles = strReturn.Substring(iFileSepPos + 1).Split(';');
                // The prefix opens a quote that is closed after the loop.
                string strMessage = _("Overwrite the following file(s) : \"");
                // Names of files that do not exist are left out of the message.
                for (i = 0; i < strReturnFiles.Length; i++)
                {
                    // Each name is resolved against the directory before the check.
                    if (FileUtil.FileExists(System.IO.Path.Combine(strDir, strReturnFiles[i])))
                    {
                        bFlagFileExist = true;
                        // A comma goes before every name after the first.
                        if (bFlagIsFirst)
                            strMessage = string.Format("{0}, ", strMessage);
                        // Set after the test so the first name has no leading comma.
                        bFlagIsFirst = true;
                        strMessage += strReturnFiles[i];
                    }
                }

                // No prompt is shown when none of the names exist.
                if (bFlagFileExist)
                {
                    // Closes the quote around the name list.
                    strMessage = string.Format(_n("{0}\" ?"), strMessage);
                    // No cancels the whole multi-file save.
                    if (System.Windows.Forms.DialogResult.No ==
                        MessageBox.Show(strMessage, _("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
                }
            }
            // True only when the dialog succeeded and overwriting was not declined.
            return bSaved;
        }

        /// <summary>
        /// Brings up a Ixritra.data database browser to create multiple new database files.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file(s) selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bMultiDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
        {
            // Kind 2 (database), save, multi flag 1.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiDatFileForm(ipWin, strTitle, strDefault, ref strReturn, 2, 1, 1) == 0;

            // Parsing happens only after a successful dialog with prompting requested.
            if (bSaved && bPromptOverwrite)
            {
                // Shared loop index for the name scan below.
                int i;
                // Marks whether any file exists and whether a separator is needed before the next
                // name.
                bool bFlagFileExist = false, bFlagIsFirst = false;

                //Find the last directory separator
                int iFileSepPos = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                //Get just Directory with no File name
                string strDir = "";
                // With no separator, the directory stays "" and every name is checked relative to
                // the working directory.
                if (iFileSepPos >= 0)
                    strDir = strReturn.Substring(0, iFileSepPos);
                //Get just File names with no Directory
                string[] strReturnFiles = strReturn.Substring(iFileSepPos + 1).Split(';');
                // The prefix opens a quote that is closed after the loop.
                string strMessage = _("Overwrite the following file(s) : \"");
                // Only names that exist on disk are listed.
                for (i = 0; i < strReturnFiles.Length; i++)
                {
                    // Each name is resolved against the directory before the check.
                    if (FileUtil.FileExists(System.IO.Path.Combine(strDir, strReturnFiles[i])))
                    {
                        bFlagFileExist = true;
                        // A comma goes before every name after the first.
                        if (bFlagIsFirst)
                            strMessage = string.Format("{0}, ", strMessage);
                        // Set after the test so the first name has no leading comma.
                        bFlagIsFirst = true;
                        strMessage += strReturnFiles[i];
                    }
                }

                // No prompt is shown when none of the names exist.
                if (bFlagFileExist)
                {
                    // Closes the quote around the name list.
                    strMessage = string.Format(_n("{0}\" ?"), strMessage);
                    // No cancels the whole multi-file save.
                    if (System.Windows.Forms.DialogResult.No ==
                        MessageBox.Show(strMessage, _("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
                }
            }
            // Dialog success, unless the user declined overwriting.
            return bSaved;
        }

        /// <summary>
        /// Brings up a file browser to create multiple files with a given filter as listed in
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eFileFilter">Filter type of the file</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file(s) selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, 
            ref string strReturn, bool bPromptOverwrite)
        {
            // Assigned on both branches below before use.
            bool bSaved;

            // Filter 0 is sent as 1, with a null filter list. Save flag 1 and multi flag 1.
            if (eFileFilter == 0)
                bSaved = Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, null, 1, strDefault, ref strReturn, 1, 1) == 0;
            else
                bSaved = Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, null, (int)eFileFilter, strDefault, ref strReturn, 1, 1) == 0;

            // Same directory-plus-';'-names parsing as the multi dialogs above.
            if (bSaved && bPromptOverwrite)
            {
                // Shared loop index for the name scan below.
                int i;
                // Marks whether any file exists and whether a separator is needed before the next
                // name.
                bool bFlagFileExist = false, bFlagIsFirst = false;

                //Find the last directory separator
                int iFileSepPos = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                //Get just Directory with no File name
                string strDir = "";
                // With no separator, the directory stays "" and the whole string is split as
                // names.
                if (iFileSepPos >= 0)
                    strDir = strReturn.Substring(0, iFileSepPos);
                //Get just File names with no Directory
                string[] strReturnFiles = strReturn.Substring(iFileSepPos + 1).Split(';');
                // The prefix opens a quote that is closed after the loop.
                string strMessage = _("Overwrite the following file(s) : \"");
                // Only existing files are listed in the prompt.
                for (i = 0; i < strReturnFiles.Length; i++)
                {
                    // This and the array overload check with File.Exists. The image, grid and
                    // database variants use FileUtil.FileExists.
                    if (File.Exists(System.IO.Path.Combine(strDir, strReturnFiles[i])))
                    {
                        bFlagFileExist = true;
                        // A comma goes before every name after the first.
                        if (bFlagIsFirst)
                            strMessage = string.Format(_n("{0}, "), strMessage);
                        // Set after the test so the first name has no leading comma.
                        bFlagIsFirst = true;
                        strMessage += strReturnFiles[i];
                    }
                }

                // No prompt is shown when none of the names exist.
                if (bFlagFileExist)
                {
                    // Closes the quote around the name list.
                    strMessage = string.Format(_n("{0}\" ?"), strMessage);
                    // No rejects every selected file at once.
                    if (System.Windows.Forms.DialogResult.No ==
                        MessageBox.Show(strMessage, _("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
                }
            }
            // Dialog success, unless overwriting was declined.
            return bSaved;
        }

        /// <summary>
        /// Brings up a file browser to create multiple files with an array of a given filter as listed in
        /// <see cref="Ixritra.GX.Controls.Helpers.FileFilters "/>.
        /// </summary>
        /// <param name="ipWin">IWin32Window, parent window or null</param>
        /// <param name="strTitle">The title displayed on the file browser</param>
        /// <param name="eaFileFilters">Array of Filters</param>
        /// <param name="strDefault">Default custom field.</param>
        /// <param name="strReturn">The file(s) selected by the user</param>
        /// <param name="bPromptOverwrite">Prompt filename overwrite when file exist ?</param>
        /// <returns></returns>
        public static bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault,
            ref string strReturn, bool bPromptOverwrite)
        {
            // Filter list built as in the other array overloads. A null array throws before the
            // dialog.
            GeoEngine.Core.GXNet.CVV vvFilters = GeoEngine.Core.GXNet.CVV.Create(0, eaFileFilters.Length);
            // 0 entries are sent as 1. Order is preserved.
            for (int i = 0; i < eaFileFilters.Length; i++)
            {
                if (eaFileFilters[i] == 0)
                    vvFilters.SetInt(i, 1);
                else
                    vvFilters.SetInt(i, (int)eaFileFilters[i]);
            }

            // Filters from the list, save flag 1, multi flag 1.
            bool bSaved = Ixritra.Desktop.GXNet.CGUI.IiGenFileForm(ipWin, strTitle, vvFilters, 0, strDefault, ref strReturn, 1, 1) == 0;

            // The selection is parsed only after a successful dialog with prompting requested.
            if (bSaved && bPromptOverwrite)
            {
                // Shared loop index for the name scan below.
                int i;
                // Marks whether any file exists and whether a separator is needed before the next
                // name.
                bool bFlagFileExist = false, bFlagIsFirst = false;

                //Find the last directory separator
                int iFileSepPos = strReturn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                //Get just Directory with no File name
                string strDir = "";
                // With no separator, the directory stays "" and the whole string is split as
                // names.
                if (iFileSepPos >= 0)
                    strDir = strReturn.Substring(0, iFileSepPos);
                //Get just File names with no Directory
                string[] strReturnFiles = strReturn.Substring(iFileSepPos + 1).Split(';');
                // The prefix opens a quote that is closed after the loop.
                string strMessage = _("Overwrite the following file(s) : \"");
                // Only existing files are listed in the prompt.
                for (i = 0; i < strReturnFiles.Length; i++)
                {
                    // Each name is resolved against the directory before the check.
                    if (File.Exists(System.IO.Path.Combine(strDir, strReturnFiles[i])))
                    {
                        bFlagFileExist = true;
                        // A comma goes before every name after the first.
                        if (bFlagIsFirst)
                            strMessage = string.Format(_n("{0}, "), strMessage);
                        // Set after the test so the first name has no leading comma.
                        bFlagIsFirst = true;
                        strMessage += strReturnFiles[i];
                    }
                }

                // No prompt is shown when none of the names exist.
                if (bFlagFileExist)
                {
                    // Closes the quote around the name list.
                    strMessage = string.Format(_n("{0}\" ?"), strMessage);
                    // No rejects every selected file at once.
                    if (System.Windows.Forms.DialogResult.No ==
                        MessageBox.Show(strMessage, _("File(s) Exist"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return false;
                }
            }
            // Dialog success, unless overwriting was declined.
            return bSaved;
        }


        
        /// <summary>Brings up geodatabse Open browse dialog.</summary>
        /// <param name="ipWin">Parent window</param>
        /// <param name="strTitle">Command prompt "title".</param>
        /// <param name="strDefault">default "start-up" string</param>
        /// <param name="strReturn">Return string</param>        
        /// <param name="bAllowGeodatabaseCreation">Allow user to create new geodatabase</param>    
        public static bool bBrowseGeodatabase(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bAllowGeodatabaseCreation)
        {
            // The flag is fixed at construction and decides whether the dialog lets the user
            // create a new geodatabase.
            BrowseGeoDatabase G = new BrowseGeoDatabase(bAllowGeodatabaseCreation);         
            G.GeodatabaseLocation = strDefault;
            G.Text = strTitle;
            // strReturn changes only on OK. Cancel leaves the caller's value unchanged.
            if (G.ShowDialog(ipWin) == DialogResult.OK)
            {
                strReturn = G.GeodatabaseLocation;
                return true;
            }
            else
                return false;
        }



        /// <summary>
        /// Let user to brows DH Colar Project table
        /// </summary>
        /// <param name="parentWnd">Parent Window</param>
        /// <param name="strTitle">Dialog Title</param>
        /// <param name="strPath">Returned path to DH Project</param>
        /// <param name="bAllowCreation">Allow user to create New Project</param>        
        public static bool bBrowseForDHProject(IWin32Window parentWnd, string strTitle, ref string strPath, bool bAllowCreation)
        {
            // The creation flag is given at construction, as in bBrowseGeodatabase.
            BrowseDHProject B = new BrowseDHProject(bAllowCreation);
            // strPath is both the starting location and, on OK, the result, so a cancel keeps the
            // original value.
            B.DHCollarLocation = strPath;
            B.Text = strTitle;
            DialogResult R = B.ShowDialog(parentWnd);
            // Every result other than OK counts as a cancel.
            if (R == DialogResult.OK )
            {
                strPath = B.DHCollarLocation;
                return true;
            }
            return false;
        }



        #endregion
      
    }
}
