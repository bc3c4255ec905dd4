using System;

namespace Ixritra.GX.Controls.Helpers
{

    /// <summary>
    /// A filtered file dialog for GM-SYS2D Documents.
    /// </summary>
    public class BrowseGmsys2d : FilteredFileDialog
    {
        /// <summary>
                /// Initializes a new instance of the <see cref="BrowseGmsys2d"/> class.
                /// </summary>
        /// <param name="allowCreation">
        ///  Whether to allow the user to create a new document.
        ///  </param>
        /// <param name="isOpenDialog">
        /// If the dialog is file open dialog.
        /// Otherwise it will be create or save a file.
        /// </param>
        public BrowseGmsys2d (bool allowCreation, bool isOpenDialog = false) : base(allowCreation, isOpenDialog) { }

        /// <summary>
        /// Gets the suffixes of files to allow.
        /// </summary>
        protected override string[] SuffixesOfFilesToAllow { get { return new[]{TranslateForm._n(".ixritra_gmsys2d"), TranslateForm._n(".gms")}; } }

        /// <summary>
        /// Gets the mutually exclusive suffixes of files.
        /// </summary>
        protected override string[] MutuallyExclusiveSuffixesOfFiles 
        { 
            // Major version 6 and above covers Vista and later. Below that, the list is empty.
            get 
            {
                //  We currently only provide mutually exclusive types on Vista and later as XP doesn't officially support new file types and its proper
                //  registration etc.  Yes, it will work, but why fight the inevitable...
                if (Environment.OSVersion.Version.Major >= 6)
                    return new[] { TranslateForm._n(".ixritra_gmsys2d"), TranslateForm._n(".gms") };
                else
                    return new string[0];
            } 
        }

        /// <summary>
        /// Gets the suffixes of folders to exclude.
        /// </summary>
        protected override string[] SuffixesOfFoldersToExclude { get { return new[]{TranslateForm._n(".ixritra_gmsys2d.data"), TranslateForm._n(".ixritra_gmsys3d.data")}; } }

        /// <summary>
        /// Gets the title of the documents of this type.
        /// </summary>
        protected override string DocumentTitle { get { return _("GM-SYS 2D Document"); } }
    }
}
