using System;
using System.Collections.Generic;
using System.Linq;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Diagnostics;

namespace Ixritra.GX.Voxi
{
    /// <summary>
    ///  VOXI Saves as a ned file in a new location including it's data folder.
    /// </summary>
    [Translation("core", "GX/Voxi")]
    public class VoxiFile : TranslateCGX_NET, IDisposable
    {
        /// <summary>
        /// XML namespace of the VOXI document elements.
        /// </summary>
        private const string Namespace = "{http://ixritra.com/schema/vid/voxelInversionDocument.xsd}";

        /// <summary>
        /// This holds the copied document, loaded from the destination after the copy, and it is
        /// changed in memory until SaveDocument runs.
        /// </summary>
        private XDocument voxiDocument;
        /// <summary>
        /// Location of the VOXI document's data folder.
        /// </summary>
        private string destDataFolder;

        /// <summary>
        /// Location of current source location of the VOXI file to be copied.
        /// </summary>
        private string sourceFolder;

        /// <summary>
        /// Location of user selected XSLT file to be applied.
        /// </summary>
        private string xsltFilename;

        /// <summary>
        /// User selection to discard previous results(if any), during save as.
        /// </summary>
        private bool isResultsNodeRequired = true;

        /// <summary>
        /// User selection to keep the overwrite flag, during save as.
        /// </summary>
        private bool isFileOverWritten = true;

        /// <summary>
        /// User selection to save as only the XML document leaving the data folder.
        /// </summary>
        private bool isDeepCopyRequired = true;

        /// <summary>
        /// Initialise <see cref="VoxiFile"/> object over an existing unmanaged IXRITRA handle.
        /// </summary>
        /// <param name="i">IXRITRA handle</param>
        public VoxiFile(int i)
            : base(new IntPtr(i))
        {
        }
        
        /// <summary>
        /// Interactively Saves current VOXI document to a new location (and new name).
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void SaveAs()
        {
            CEDOC handle = null;
            string oldFilename = "";
            string newFilename = "";
            string userDirectory = "";
            string directory = "";
            // A zero result means not interactive; Abort stops here before the file dialog would
            // be shown.
            if (CSYS.iInteractive() == 0)
            {
                CSYS.Abort(_("This GX must be run interactively"));
            }

            try
            {
                // The current document may not exist; a null handle would make IGetName throw, and
                // the catch below turns that into an abort.
                handle = CEDOC.CurrentIfExists(2);
                CSYS.IGetDirectory(Constant.SYS_DIR_USER, ref userDirectory);
                // The save dialog opens in the user directory's "voxi" subfolder, for example
                // "<user>\voxi\".
                directory = Path.Combine(userDirectory, string.Format("voxi{0}", Path.DirectorySeparatorChar));
                if (PathUI.bFileSave(null, _("Save VOXI Document As..."), FileFilters.VOXI, directory,ref newFilename, true))
                {
                    handle.IGetName(ref oldFilename);
                    // Both paths are made full so that the same-file check in VoxiDocSaveAs
                    // compares like forms.
                    oldFilename = Path.GetFullPath(oldFilename);
                    newFilename = Path.GetFullPath(newFilename);
                    VoxiDocSaveAs(oldFilename, newFilename);
                }
            }
            catch (Exception e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
            }
            finally
            {
                if (handle != null)
                    handle.Dispose();
            }
        }      

        /// <summary>
        /// Saves as current VOXI document non-interactively based on GX arguments.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void SaveAsNonInteractive()
        {
            string sourceFilename = "";
            string destFilename = "";
            xsltFilename = "";

            CSYS.GtString("VOXI_SAVE_AS","SOURCE_FILENAME",ref sourceFilename);
            CSYS.GtString("VOXI_SAVE_AS","DEST_FILENAME",ref destFilename);
            CSYS.GtString("VOXI_SAVE_AS","XSLT_FILENAME",ref xsltFilename);
            // Any value other than 1 turns the option off, including a missing or zero setting.
            isResultsNodeRequired = CSYS.iGetInt("VOXI_SAVE_AS", "KEEP_RESULTS")==1? true:false;
            isFileOverWritten = CSYS.iGetInt("VOXI_SAVE_AS", "OVERWRITE")==1? true : false;
            isDeepCopyRequired = CSYS.iGetInt("VOXI_SAVE_AS", "DEEP_COPY") == 1 ? true : false;            
            VoxiDocSaveAs(sourceFilename,destFilename);
        }

        /// <summary>
        /// VOXI SaveAs common operation.
        /// <param name="sourceFilename">Source file path.</param>
        /// <param name="destFilename">Destinatioin file path.</param>
        /// </summary>
        private void VoxiDocSaveAs(string sourceFilename, string destFilename)
        {
            // The comparison ignores case, so saving onto the source file itself does nothing;
            // this avoids deleting the source data folder during the copy.
            if (string.Compare(Path.GetFullPath(sourceFilename), Path.GetFullPath(destFilename), true) == 0)
                return;
            
            CSYS.Progress(1);
            CSYS.ProgName("Saving...", 2);

            // If the user stops the copy, the partial output is removed: the document, its .xml
            // companion and the .data folder.
            if (!DoDeepCopy(sourceFilename, destFilename))
            {
                DeleteIfExists(destFilename);
                DeleteIfExists(string.Format("{0}.xml", destFilename));
                DeleteDirIfExists(string.Format("{0}.data", destFilename));
                return;
            }
            // The document is reloaded from the copied destination, so the source file is never
            // changed.
            LoadVoxiDocument(destFilename);
            // The copy gets a new identity so it is not mistaken for the source document.
            UpdateDocumentGuid();

            if (!isResultsNodeRequired)
            {
                RemoveResultsNode();
            }

            if (!string.IsNullOrEmpty(xsltFilename))
            {
                AddStyleSheetNode();
            }

            SaveDocument(destFilename);
            CSYS.Progress(0);
            //Loads the VOXI saves as document.
            CEDOC.Load(destFilename, 2);
        }

        /// <summary>
        /// Deletes the specified file, if exists.
        /// </summary>
        /// <param name="path">Path of the file to be deleted.</param>
        private void DeleteIfExists(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Deletes the specified directory, if exists.
        /// </summary>
        /// <param name="path">Path of the file to be deleted.</param>
        private void DeleteDirIfExists(string path)
        {
            if (Directory.Exists(path))
            {
                // Deletes recursively, including the folder's contents.
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Load VOXI document located at <paramref name="srcFilePath"/>, WITHOUT using VOXI API DLL.
        /// </summary>
        /// <param name="srcFilePath">VOXI document(.xml) file path</param>
        private void LoadVoxiDocument(string srcFilePath)
        {
            voxiDocument = XDocument.Load(srcFilePath);
        }

        /// <summary>
        /// Saves the current VOXI document at <paramref name="destFile"/>.
        /// </summary>
        /// <param name="destFile">Destination file path</param>
        private void SaveDocument(String destFile)
        {
            voxiDocument.Save(destFile);
        }

        /// <summary>
        /// Adds user selected stylesheet to the document, if already not exists.
        /// </summary>
        private void AddStyleSheetNode()
        {
            string data = string.Format(_n("type='text/xsl' href='{0}'"), xsltFilename.ToString());
            // The instruction is placed first, ahead of the root, where XSLT processors look for
            // it; repeated saves with a stylesheet add another instruction each time.
            voxiDocument.AddFirst(new XProcessingInstruction(_n("xml-stylesheet"), data));
        }

        /// <summary>
        /// Updates the Voxi 'guid' (Id) in the document for, voxiSaveAs as well as voxiDuplicate GXs.
        /// </summary>
        private void UpdateDocumentGuid()
        {
            // Only the first "voxi" element is given a new id; if the element or its id attribute
            // is missing, the document is left unchanged.
            XElement voxiNode = (from el in voxiDocument.Descendants(Namespace + "voxi")
                                select el).FirstOrDefault();
            if (voxiNode != null)
            {
                XAttribute attribute = voxiNode.Attribute(XName.Get(_n("id")));
                if (attribute != null)
                {
                    attribute.Value = Guid.NewGuid().ToString();
                }
            }
        }       

        private void UpdateAllPaths()
        {

            UpdateConstraintVoxelPath();

        }

        /// <summary>
        /// Removes the execution(results) node from VOXI document.
        /// </summary>
        private void RemoveResultsNode()
        {
            var executionNode = from el in voxiDocument.Descendants(Namespace + "executions")
                                select el;

            // Removes every "executions" element, which drops all previous results.
            executionNode.Remove();
        }

        private void UpdateConstraintVoxelPath()
        {

            var aggregationVoxelNodes = from el in this.voxiDocument.Descendants(Namespace + "voxel")
                                   select el;

    
            foreach(var subNode in aggregationVoxelNodes)
            {
                var attribute = subNode.Attribute(XName.Get("storage_name"));
                if(attribute != null)
                {
                    var srcPath = attribute.Value;
                    var srcName = Path.GetFileName(srcPath);

                    // Example: a storage_name of "C:\a\x.data\m.vox" becomes destDataFolder
                    // followed by "\m.vox"; only the file name is kept.
                    var newPath = destDataFolder + Path.DirectorySeparatorChar + srcName;
                    attribute.Value = newPath;
                }
                
            }
        }

        /// <summary>
        /// Deep copies VOXI XML and data folder at <paramref name="destFileName"/> using files in
        ///  <paramref name="sourceFileName"/>. Ignores missing files (not a copy).
        /// </summary>
        /// <param name="sourceFileName">Source location</param>
        /// <param name="destFileName">Destination location</param>
        /// <returns>false if the user stopped the copy, otherwise true.</returns>
        public bool DoDeepCopy(String sourceFileName, String destFileName)
        {
            // create source (.VOXI.data folder) location name

            String sourceDataFolder = string.Format("{0}.data", sourceFileName);
            var di = new DirectoryInfo(sourceDataFolder);
            // The parent of "<source>.data" is the folder that holds the source document.
            sourceFolder = di.Parent.FullName;

            // create destination (.VOXI.data folder) locations
            String destDataFolder = String.Format("{0}.data", destFileName);
            // Any existing destination data folder is wiped first, so no leftover files mix with
            // the copy.
            if (Directory.Exists(destDataFolder))
                Directory.Delete(destDataFolder, true);
            Directory.CreateDirectory(destDataFolder);
            this.destDataFolder = destDataFolder;

            // attempt to copy the .xml (might be there)
            String sourceXML = String.Format(_n("{0}.xml"), sourceFileName);
            String destXml = String.Format(_n("{0}.xml"), destFileName);
            if (File.Exists(sourceXML))
                File.Copy(sourceXML, destXml, true);

            // Copy files
            List<CopyFile> files = new List<CopyFile>();
            // The list starts with the root folder entry, then adds files and subfolders in the
            // order they are listed.
            CreateFileListDirectory(sourceDataFolder, destDataFolder, ref files);
            Int32 steps = files.Count;
            Int32 step = 0;
            String header = _("Copying ");
            CSYS.ProgName(header, 1);
            foreach (var file in files)
            {
                // A null Source marks a folder entry that must be created, not copied.
                if (file.Source == null)
                {
                    if (!Directory.Exists(file.Destination))
                    {
                        try
                        {
                            Directory.CreateDirectory(file.Destination);
                            CSYS.ProgUpdateL(step++, steps);
                        }
                        catch (Exception e)
                        {
                            // Copy errors are only traced, so the save continues and missing files
                            // are skipped.
                            Trace.TraceInformation(_n("VOXI save as error: {0}"), e.Message);
                        }
                    }
                }
                else
                {
                    try
                    {
                        CSYS.ProgName(header + Path.GetFileName(file.Source), 0);
                        CSYS.ProgUpdateL(step++, steps);
                        File.Copy(file.Source, file.Destination, isFileOverWritten);
                        // The stop request is checked after each file, so the file being copied
                        // finishes before the method returns false.
                        if (CSYS.iCheckStop() == 1)
                            return false;
                    }
                    catch (Exception e)
                    {
                        Trace.TraceInformation(_n("VOXI save as error: {0}"), e.Message);
                    }
                }
            }
            CSYS.ProgName(header + Path.GetFileName(sourceFileName), 2);
            // The main document is copied last, only after all data files have been copied without
            // a stop.
            File.Copy(sourceFileName, destFileName, true);
            return true;
        }

        /// <summary>
        /// Creates the dir.
        /// </summary>
        /// <param name="sourceDir">The source dir.</param>
        /// <param name="dstDir">The DST dir.</param>
        /// <param name="files">The files.</param>
        private void CreateFileListDirectory(String sourceDir, String dstDir, ref List<CopyFile> files)
        {
            //ensures that dstDir should always end with directory separator char
            if (dstDir[dstDir.Length - 1] != Path.DirectorySeparatorChar)
                dstDir += Path.DirectorySeparatorChar;
            // The folder entry is added before its files so that the folder exists by the time
            // each file is copied.
            files.Add(new CopyFile { Source = null, Destination = dstDir });

            String[] fileList;
            // In a shallow copy, GetFiles returns no subfolders, so only the top-level files are
            // copied.
            if (!isDeepCopyRequired)
            {
                fileList = Directory.GetFiles(sourceDir);
            }
            else
            {
                fileList = Directory.GetFileSystemEntries(sourceDir);
            }

            foreach (var file in fileList)
            {
                if (Directory.Exists(file))
                {
                    CreateFileListDirectory(file, dstDir + Path.GetFileName(file), ref files);
                    Trace.TraceInformation(_n("Recursive Dir"));
                }
                else
                {
                    files.Add(new CopyFile { Source = file, Destination = dstDir + Path.GetFileName(file) });
                    Trace.TraceInformation("{0}->{1} ", file, dstDir + Path.GetFileName(file));
                }
            }
        }

        /// <summary>
        /// VOXI deep copy file(s) item.
        /// </summary>
        private struct CopyFile
        {
            /// <summary>
            /// Source location.
            /// </summary>
            public String Source
            {
                get;
                set;
            }

            /// <summary>
            /// Destination location.
            /// </summary>
            public String Destination
            {
                get;
                set;
            }
        }
    }
}
