/*
 * Declares the contracts through which controls reach host services. IAPIAdapter covers file,
 * folder, colour and pattern dialogs, pattern drawing, global parameters, document and font lists,
 * file filters and path lookup. IAdapterProperties lets a container hand its parameter storage and
 * adapter to the controls on it. IColorControl gets and sets a colour. Dialog methods return
 * whether the user made a choice and pass the result back through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// The host's dialog and parameter services that controls call; SWIGAdapter routes them to
    /// the native GUI object and BaseControl to the adapter it finds above it.
    /// </summary>
    public interface IAPIAdapter
    {
        /// <summary>
        /// FolderEditControl passes its current value both as the default and as the ref result, so
        /// the result is only replaced on success.
        /// </summary>
        bool bDirectoryOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn);
        bool bImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn);
        bool bGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn);
        bool bDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn);
        /// <summary>
        /// The overloads differ only in taking one filter or an array of filters.
        /// </summary>
        bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn);
        bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn);
        bool bImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn, bool bPromptOverwrite);
        /// <summary>
        /// The Multi variants also return their selection in a single ref string.
        /// </summary>
        bool bMultiImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn);
        bool bMultiGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn);
        bool bMultiDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn);
        bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn);
        bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn);
        bool bMultiImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bMultiGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bMultiDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn, bool bPromptOverwrite);
        bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn, bool bPromptOverwrite);
        /// <summary>
        /// iColor is both the starting colour and the result.
        /// </summary>
        bool bColorGui(ref int iColor, bool bAskTransparent);
        /// <summary>
        /// Every pattern attribute is read as the start value and written back with the user's
        /// choice.
        /// </summary>
        bool bPatternGui(ref int iPatNum, ref double dPatSize, ref int iPatThickness, ref double dPatDensity, ref int iPatColor, ref int iPatBackColor);
        /// <summary>
        /// Draws into the given device context handle; the rectangle comes as left, bottom, right,
        /// top, and the last three flags give the control's state.
        /// </summary>
        void RenderPattern(IntPtr dc, int iLeft, int iBottom, int iRight, int iTop, int iPatNum, double dPatSize, int iThick, double dDensity, int iForeCol, int iBackCol, bool bControlEnabled, bool bButton, bool bSelected);
        string strGetGlobal(string strParam);
        bool bInteractive();
        void Abort(string strMessage);
        List<string> GetDocumentsList(string strType);
        Dictionary<string, string> GetFontList(int fontType);
        /// <summary>
        /// The extension and qualifier are both returned through ref parameters.
        /// </summary>
        void GetDATDefaults(int iType, bool bOpen, ref string strExt, ref string strQual);
        /// <summary>
        /// The filter, mask, extension and directory setting are returned through ref parameters.
        /// </summary>
        void GetFileFilter(int iFilter, ref string strFilter, ref string strMask, ref string strExt, ref int iDirectory);
        /// <summary>
        /// On success the found path is returned in strFoundPath.
        /// </summary>
        bool bGeoFindPath(string strFile, int iSearchPath, int iGeoDir, ref string strFoundPath);
        void GeoGetDirectory(int iGeoDir, ref string strFolder);
    }

    /// <summary>
    /// A container that hands its parameter storage and API adapter down to the controls on it.
    /// </summary>
    public interface IAdapterProperties
    {
        IParamStorage ParamStorage { get; }
        IAPIAdapter APIAdapter { get; }
    }

    /// <summary>
    /// Marks a control that edits a colour.
    /// </summary>
    public interface IColorControl
    {
        System.Drawing.Color CurrentValue();
        void SetCurrentValue(System.Drawing.Color newColor);
    }
}
