using System.ComponentModel;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A FileEditControl for a folder: browsing picks a directory, and Value is the folder path.
    /// </summary>
    [Translation("core", "GX/Controls")]
    [ToolboxItem(true)]
    public class FolderEditControl : FileEditControl
    {
        public FolderEditControl()
        {
            FileMustExist = FileMustExistEnum.No;
        }

        /// <summary>
        /// The folder path.
        /// </summary>
        [Browsable(false)]
        public string Value
        {
            get { return CurrentValue(); }
            set { SetCurrentValue(value); }
        }

        protected override bool OnBrowseForFile(ref string strReturnPath)
        {
            string strFolder = CurrentValue();
            if (!bDirectoryOpen(ParentForm, BrowseQuery, strFolder, ref strFolder))
                return false;
            strReturnPath = strFolder;
            return true;
        }
    }
}
