/*
 * Downloads a drillhole project from a dataset server as a zip file, unpacks it into a new folder
 * and finds the collar database among the extracted .gdb files. Download records lineage
 * parameters, fetches the archive through a file connection and unzips it. It then calls
 * ComplyWithDrillholeProjectNamingConvention, which renames the project's .gdb files and their
 * .xml sidecars so that the name prefix before "_collar.gdb" no longer holds dots or underscores.
 * The resulting collar path is exposed through Filename. If no collar database is found, the user
 * sees an error box and the result is Fail. Otherwise, .gdb.xml files with no matching .gdb are
 * deleted and metadata is downloaded for the collar database.
 */
using System;
using System.Windows.Forms;
using System.IO;

using GeoEngine.Core.GXNet;

using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadDrillhole : TranslateClass, IDownloadOperation
    {
        /// <summary>
        /// Matched against lower-cased file names, so the match ignores case. It both identifies
        /// the collar database and marks where the project prefix ends in its name.
        /// </summary>
        const string COLLAR_DATABASE_MARK = "_collar.gdb";

        /// <summary>
        /// Not readonly because Download replaces it with the folder actually created for
        /// unzipping. cleanUpOrphanXmlFiles reads that updated value.
        /// </summary>
        string extractFolder;
        readonly string newFilename;
        /// <summary>
        /// Stays null until Download reaches the naming step, and becomes an empty string when no
        /// collar database is found.
        /// </summary>
        string filename;
        readonly DatasetServerLink datasetServerLink;
        readonly DatasetExtractInformation extractInformation;
        readonly DownloadOptions downloadOptions;
        ClientType clientType;

        public string Filename
        {
            get { return filename; }
        }

        public DownloadDrillhole(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, DownloadOptions _downloadOptions, string _extractFolder, ClientType _clientType)
        {
            extractFolder = _extractFolder;
            newFilename = Path.GetFileName(extractFolder);
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            downloadOptions = _downloadOptions;
            clientType = _clientType;
        }

        /// <summary>
        /// Returns Denied for ExtractionPermissionException without reporting it. Any other
        /// exception is reported against the dataset title and returns Fail.
        /// </summary>
        public DownloadResult Download()
        {
            DownloadResult result = DownloadResult.Success;

            try
            {
                CSYS.AddLineageParameter("FIND_DATA::Folder", extractFolder);
                extractInformation.SetLineageParameter();

                // The archive is a sibling of the folder, for example "C:\x\proj" gives
                // "C:\x\proj.zip".
                string extractFile = extractFolder + ".zip";
                IFileConnection fileConnector = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                fileConnector.DownloadDocument(datasetServerLink.DatasetIdentifier, extractFile, extractInformation.ExtractExtents, false);

                // If no archive appears, the later steps search the original folder path.
                // Directory.GetFiles throws if that folder doesn't exist, which ends in Fail.
                if (File.Exists(extractFile))
                {
                    // unzip the extract folder
                    extractFolder = DownloadHelpers.CreateNewFolder(extractFolder, "_");
                    DownloadHelpers.UnzipFile(extractFile, extractFolder);
                }

                filename = ComplyWithDrillholeProjectNamingConvention(extractFolder);
                if (string.IsNullOrEmpty(filename))
                {
                    MessageBox.Show(_(@"Failed to download drillhole project dataset because the collar database could not be determined."),
                        _n("Seeker"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    result = DownloadResult.Fail;
                }
                else
                {
                    // Runs only after renaming, so .xml files that were moved together with their
                    // .gdb are not treated as orphans.
                    cleanUpOrphanXmlFiles();

                    // Metadata is tied to the renamed collar database path.
                    DownloadMetadata.Download(datasetServerLink, extractInformation, filename);
                }
            }
            catch (ExtractionPermissionException)
            {
                result = DownloadResult.Denied;
            }
            catch (Exception exception)
            {
                ErrorHandling.ReportExtractError(exception, extractInformation.DatasetTitle);
                result = DownloadResult.Fail;
            }

            return result;
        }

        /// <summary>
        /// Returns the collar database path, renamed when its prefix holds an underscore, or an
        /// empty string when no "*_collar.gdb" file exists. The parameter shadows the field of the
        /// same name.
        /// </summary>
        private string ComplyWithDrillholeProjectNamingConvention(string extractFolder)
        {
            string collarDatabasePath = string.Empty;

            // [LIMITATION] returns the first entry that contains the 'id' string above... we assume there is just one per drillhole project
            // ultimately, can check drillhole project header to verify the project identifier reference, but going to wait till it comes up
            // as a problem (an easier less inefficient method would probably be to read in the header although it's about the same thing)
            string[] gdbFilenames = Directory.GetFiles(extractFolder, @"*.gdb");
            // The first match in the order Directory.GetFiles returns wins, so with several collar
            // databases only one is used.
            foreach (string gdbFilename in gdbFilenames)
            {
                if (gdbFilename.ToLower().EndsWith(COLLAR_DATABASE_MARK))
                {
                    collarDatabasePath = gdbFilename;
                    break;
                }
            }

            {
                // get item which should be Guid only
                string projectGuid = string.Empty;
                if (!string.IsNullOrEmpty(collarDatabasePath))
                {
                    projectGuid = Path.GetFileName(collarDatabasePath);
                    // Cuts the mark off the file name, for example "ab_12.cd_collar.gdb" gives
                    // "ab_12.cd".
                    projectGuid = projectGuid.Substring(0, projectGuid.ToLower().LastIndexOf(COLLAR_DATABASE_MARK));

                    // difference between guids is they have underscores rather than dashes ... use as identifier
                    if (projectGuid.IndexOfAny(new char[] { '_' }) >= 0)
                    {
                        // comply with the naming conventions...
                        projectGuid = projectGuid.Replace(".", string.Empty).Replace("_", string.Empty);
                    }
                    else
                    {
                        // reset, not a project guid
                        projectGuid = string.Empty;
                    }
                }

                {
                    if (!string.IsNullOrEmpty(projectGuid))
                    {
                        // The original prefix is computed again here because projectGuid now holds
                        // the cleaned form used as the replacement.
                        string collarFilenameGuid = Path.GetFileName(collarDatabasePath);
                        collarFilenameGuid = collarFilenameGuid.Substring(0, collarFilenameGuid.ToLower().LastIndexOf(COLLAR_DATABASE_MARK));

                        projectGuid = Path.GetFileNameWithoutExtension(projectGuid);

                        // rename all the files that contain 'collarFilenameGuid' with '.gdb' files
                        DirectoryInfo diTarget = new DirectoryInfo(extractFolder);

                        foreach (FileInfo renameFileInfo in diTarget.GetFiles("*.gdb"))
                        {
                            string renameFullFileName = renameFileInfo.FullName;
                            // Replace changes every occurrence of the prefix, so
                            // "ab_12.cd_survey.gdb" becomes "ab12cd_survey.gdb". Files without the
                            // prefix map to themselves and are skipped.
                            string renameTargetFullFilename = Path.Combine(renameFileInfo.DirectoryName, renameFileInfo.Name.Replace(collarFilenameGuid, projectGuid));
                            if (renameTargetFullFilename == renameFullFileName)
                            {
                                continue;
                            }

                            // File.Move throws if the target already exists. That exception
                            // reaches Download's catch and gives Fail.
                            File.Move(renameFullFileName, renameTargetFullFilename);

                            // A "name.gdb.xml" sidecar follows its .gdb. Any existing target .xml
                            // is deleted first because File.Move does not overwrite.
                            if (File.Exists(renameFullFileName + ".xml"))
                            {
                                // handle if already exists
                                if (File.Exists(renameTargetFullFilename + ".xml"))
                                {
                                    File.Delete(renameTargetFullFilename + ".xml");
                                }

                                File.Move(renameFullFileName + ".xml", renameTargetFullFilename + ".xml");
                            }
                        }

                        // Applies the same replacement so the returned path points at the renamed
                        // collar file.
                        collarDatabasePath = Path.Combine(Path.GetDirectoryName(collarDatabasePath), Path.GetFileName(collarDatabasePath).Replace(collarFilenameGuid, projectGuid));
                    }
                }
            }

            return collarDatabasePath;
        }

        /// <summary>
        /// For each "x.gdb.xml", GetFileNameWithoutExtension gives "x.gdb". When that file is
        /// missing, the .xml is deleted. Delete failures are swallowed, so one locked file neither
        /// stops the loop nor fails the download.
        /// </summary>
        private void cleanUpOrphanXmlFiles()
        {
            string[] gdbXmlFilenames = Directory.GetFiles(extractFolder, @"*.gdb.xml");

            foreach (string gdbXmlFilename in gdbXmlFilenames)
            {
                // if there is no .gdb file, makes the metadata unnecessary and kicks geoengine
                string datasetFilename = Path.Combine(extractFolder, Path.GetFileNameWithoutExtension(gdbXmlFilename));
                if (!File.Exists(datasetFilename))
                {
                    try
                    {
                        File.Delete(gdbXmlFilename);
                    }
                    catch { }
                }
            }
        }
    }
}
