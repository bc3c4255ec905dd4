/*
 * Saves the current document under a new name chosen by the user, copying the main file, its
 * ".xml" property file and its ".data" folder tree. SaveAs gets the current document and the
 * destination path, then hands both to DocSaveAs, which drives the copy and either removes the
 * partial output or passes the new file to ModifyNewDocumentProperties and opens it. DoDeepCopy
 * uses CreateFileListDirectory to build a flat list of folders and files, then copies that list
 * with progress updates and stop checks. The edocType field is set by SaveAs and read later by
 * DocSaveAs, so SaveAs must run first.
 */
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DocUtilities
{
    /// <summary>
    /// One entry of the copy list; a null Source means the entry only asks for the Destination
    /// directory to be created.
    /// </summary>
    public struct CopyFile
    {
        public string Source
        {
            get;
            set;
        }
        public string Destination
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Derived classes supply ModifyNewDocumentProperties, which runs on the copied file before it
    /// is opened.
    /// </summary>
    [Translation("core", "GX/Document")]
    public abstract class DocFile : TranslateCGXNETCore
    {
        /// <summary>
        /// Document type that SaveAs stores and DocSaveAs reads to choose how the copy is opened; 0
        /// adds it to the project instead of loading it.
        /// </summary>
        int edocType;
        /// <summary>
        /// Passed as the overwrite flag to every file copied from the data folder.
        /// </summary>
        bool isFileOverWritten = true;
        /// <summary>
        /// True walks subfolders as well; false lists only the top-level files of the data folder.
        /// </summary>
        bool isDeepCopyRequired = true;
        string destDataFolder;
        /// <summary>
        /// Set by DoDeepCopy to the folder that holds the source document.
        /// </summary>
        string sourceFolder;

        public DocFile(System.IntPtr pGeo)
            : base(pGeo)
        {
        }

        protected void SaveAs(string saveAsDialogCaption, Ixritra.GX.Controls.Helpers.FileFilters filter, int edocType)
        {           
            CEDOC pEDoc = null;
            string sourceFileName = "";
            string destFileName = "";
            string destDir = "";

            // Initialize parameters
            CSYS.SetString(_n("DOCFILE"), _n("NEW_FILE"), null);

            // Check Interactive mode
            if (CSYS.iInteractive() == 0)
            {
                CSYS.Abort(@_("This GX must be run interactively"));
            }                      

            try
            {
                this.edocType = edocType;
                pEDoc = CEDOC.CurrentIfExists(edocType);

                CSYS.IGetDirectory(0, ref destDir);
                if (Ixritra.GX.Controls.Helpers.PathUI.bFileSave(null, saveAsDialogCaption,
                    (FileFilters)filter, destDir, ref destFileName, true))
                {
                    pEDoc.IGetName(ref sourceFileName);
                    // Full paths let the case-insensitive comparison in DocSaveAs match the same
                    // file written as a relative and as an absolute path.
                    sourceFileName = System.IO.Path.GetFullPath(sourceFileName);
                    destFileName = System.IO.Path.GetFullPath(destFileName);

                    DocSaveAs(sourceFileName, destFileName);
                    CSYS.SetString(_n("DOCFILE"), _n("NEW_FILE"), destFileName);
                }
            }
            catch (System.Exception errorMessage)
            {
                // An exception with an empty message is dropped without aborting.
                if (errorMessage.Message.Length > 0)
                {
                    CSYS.Abort(errorMessage.Message);
                }
            }
            finally
            {
                // Runs on success and on failure; pEDoc is null when there was no current
                // document.
                if (pEDoc != null)
                {
                    pEDoc.Dispose();
                }
            }
        }

        private void DocSaveAs(string sourceFilename, string destFilename)
        {
            // The source and destination are the same file (ignoring case), so there is nothing to
            // copy.
            if (string.Compare(sourceFilename, destFilename, true) == 0)
                return;

            CSYS.Progress(1);
            CSYS.ProgName("Saving...", 2);

            // A stopped copy deletes the main file, its ".xml" and the whole ".data" folder, so no
            // partial document remains.
            if (!DoDeepCopy(sourceFilename, destFilename))
            {
                DeleteIfExists(destFilename);
                DeleteIfExists(string.Format("{0}.xml", destFilename));
                DeleteDirIfExists(string.Format("{0}.data", destFilename));
                return;
            }

            // Runs before the copy is opened, so the opened document sees the changed properties.
            ModifyNewDocumentProperties(destFilename);

            CSYS.Progress(0);

            if (edocType == 0)
            {
                CPROJ.iAddDocument(destFilename, @_("GMS3D"), 0);
                return;
            }

            CEDOC.Load(destFilename, edocType);            
        }

        private bool DoDeepCopy(string sourceFileName, string destFileName)
        {
            // For "/maps/a.doc" this gives "/maps/a.doc.data", and sourceFolder becomes "/maps".
            string sourceFolder = string.Format(_n("{0}.data"), sourceFileName);
            System.IO.DirectoryInfo parent = new System.IO.DirectoryInfo(sourceFolder);
            this.sourceFolder = parent.Parent.FullName;


            string destFolder = string.Format(_n("{0}.data"), destFileName);
            // An existing destination data folder is deleted first, so files left from an earlier
            // save are not mixed into the copy.
            if (System.IO.Directory.Exists(destFolder))
            {
                System.IO.Directory.Delete(destFolder, true);
            }

            System.IO.Directory.CreateDirectory(destFolder);
            destDataFolder = destFolder;

            string sourcePropertyFile = string.Format(_n("{0}.xml"), sourceFileName);
            string destPropertyFile = string.Format(_n("{0}.xml"), destFileName);
            // The property file is optional and is copied only if it exists.
            if (System.IO.File.Exists(sourcePropertyFile))
            {
                System.IO.File.Copy(sourcePropertyFile, destPropertyFile, true);
            }

            System.Collections.Generic.List<CopyFile> copyFileList = new System.Collections.Generic.List<CopyFile>();
            CreateFileListDirectory(sourceFolder, destFolder, ref copyFileList);

            int count = copyFileList.Count;
            int nIndex = 0;

            string progName = @_("Copying ");
            CSYS.ProgName(progName, 1);

            // A folder entry is added before its contents, so each destination folder exists
            // before its files are copied. Progress advances only for folders that are actually
            // created.
            foreach (CopyFile copyFile in copyFileList)
            {
                if (copyFile.Source == null)
                {
                    if (!System.IO.Directory.Exists(copyFile.Destination))
                    {
                        System.IO.Directory.CreateDirectory(copyFile.Destination);
                        CSYS.ProgUpdateL(nIndex++, count);
                    }
                }
                else
                {
                    CSYS.ProgName(progName + System.IO.Path.GetFileName(copyFile.Source), 0);
                    CSYS.ProgUpdateL(nIndex++, count);
                    System.IO.File.Copy(copyFile.Source, copyFile.Destination, isFileOverWritten);

                    // The stop check runs after each file; returning false makes DocSaveAs delete
                    // everything copied so far.
                    if (CSYS.iCheckStop() == 1)
                    {
                        return false;
                    }
                }
            }

            CSYS.ProgName(progName + System.IO.Path.GetFileName(sourceFileName), 2);
            
            // The main file is copied last, so it exists only once its data has been copied.
            System.IO.File.Copy(sourceFileName, destFileName, true);           

            return true;
        }

        private void CreateFileListDirectory(string sourceDir, string dstDir, ref System.Collections.Generic.List<CopyFile> files)
        {
            // Adds a trailing separator so names can be appended directly; for example "x.data"
            // becomes "x.data" plus the separator.
            if (dstDir[dstDir.Length - 1] != System.IO.Path.DirectorySeparatorChar)
            {
                dstDir += System.IO.Path.DirectorySeparatorChar;
            }

            files.Add(new CopyFile()
            {
                Source = null,
                Destination = dstDir
            });

            string[] elements;
            if (isDeepCopyRequired == false)
            {
                elements = System.IO.Directory.GetFiles(sourceDir);
            }
            else
            {
                elements = System.IO.Directory.GetFileSystemEntries(sourceDir);
            }

            foreach (string element in elements)
            {
                // Entries named "display" or "temp", in any case, are skipped, and so is
                // everything under them.
                if (IsDisplayOrTempDirectory(element))
                    continue;

                if (System.IO.Directory.Exists(element))
                {
                    // Recursion mirrors the subfolder under the destination with the same name.
                    CreateFileListDirectory(element, dstDir + System.IO.Path.GetFileName(element), ref files);
                }
                else
                {
                    // Avoid ".lock" file as it shouldn't be present when saved in project.
                    if (System.IO.Path.GetExtension(element) != _n(".lock"))
                        files.Add(new CopyFile()
                        {
                            Source = element,
                            Destination = dstDir + System.IO.Path.GetFileName(element)
                        });
                }
            }
        }

        private bool IsDisplayOrTempDirectory(string element)
        {
            // The comparison ignores case, so "Display" and "TEMP" also match.
            if (string.Compare(System.IO.Path.GetFileName(element), _n("display"), true) == 0)
            {
                return true;
            }

            if (string.Compare(System.IO.Path.GetFileName(element), _n("temp"), true) == 0)
            {
                return true;
            }

            return false;
        }

        private void DeleteIfExists(string path)
        {
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
        }

        private void DeleteDirIfExists(string path)
        {
            if (System.IO.Directory.Exists(path))
            {
                System.IO.Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Called with the new document path after a completed copy.
        /// </summary>
        public abstract void ModifyNewDocumentProperties(string filePath);
    }
}
