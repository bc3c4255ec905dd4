/*
 * Downloads a document or archive for a dataset and writes its metadata next to the result.
 * Download first asks a catalog connection for the document's properties to set the target
 * extension. A separate file connection then fetches the document and returns the path actually
 * written, which may be a file or, when unpacked, a directory. A file gets its metadata directly.
 * For a directory, the contents are renamed after the directory using the extension found in an
 * XML file inside, and metadata is written for the file name that results. Permission refusals
 * give Denied; other errors are reported and give Fail.
 */
using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Desktop = Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadDocument : TranslateClass, IDownloadOperation
    {
        public string Filename => documentFileName;
        private string documentFileName;

        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;

        private ClientType clientType;
        private DownloadOptions downloadOptions;
        /// <summary>
        /// Defaults to true, so the five-argument constructor always requests unpacking; only the
        /// six-argument constructor can turn it off.
        /// </summary>
        private readonly bool unzip = true;

        /// <summary>
        /// Download a document/archive
        /// </summary>
        /// <param name="_datasetServerLink">The Dataset link</param>
        /// <param name="_extractInformation">Extract Information</param>
        /// <param name="_downloadOptions">Download Options - ignored for document download</param>
        /// <param name="_documentFileName">Document File name</param>
        /// <param name="_clientType">Client type</param>
        public DownloadDocument(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation,
            DownloadOptions _downloadOptions, string _documentFileName, ClientType _clientType)
        {
            documentFileName = _documentFileName;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            clientType = _clientType;
            downloadOptions = _downloadOptions;
        }

        /// <summary>
        /// Download a document/archive
        /// </summary>
        /// <param name="_datasetServerLink">The Dataset link</param>
        /// <param name="_extractInformation">Extract Information</param>
        /// <param name="_downloadOptions">Download Options - ignored for document download</param>
        /// <param name="_documentFileName">Document File name</param>
        /// <param name="_clientType">Client type</param>
        /// <param name="unzip">Flag for unzip or not</param>
        public DownloadDocument(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation,
            DownloadOptions _downloadOptions, string _documentFileName, ClientType _clientType, bool unzip)
        {
            documentFileName = _documentFileName;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            clientType = _clientType;
            downloadOptions = _downloadOptions;
            this.unzip = unzip;
        }

        public DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                CSYS.AddLineageParameter("FIND_DATA::File", documentFileName);
                // The options go into lineage only; neither connection call below receives them.
                CSYS.AddLineageParameter("FIND_DATA::Options", downloadOptions.ToString());
                extractInformation.SetLineageParameter();

                // Properties come from a connection built with both Token and IxritraIdToken,
                // while the transfer uses a FileConnector connection built with Token alone.
                var fileConnection =
                    CatalogConnection.CreateConnectionWithAuthenticationToken(datasetServerLink.Url,
                        datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.IxritraIdToken, datasetServerLink.ServerConnection.Type);
                var documentprop = fileConnection.GetDocumentProperties(datasetServerLink.DatasetIdentifier);

                // Rewrites the field itself. For example, "C:\data\report.tmp" with extension
                // "pdf" becomes "C:\data\report.pdf"; a blank extension keeps the name.
                SetExtension(ref documentFileName, documentprop);

                IFileConnection fileConnection2 = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);

                // The returned path replaces the field and selects the branch below: an existing
                // file, a directory, or neither. With neither, no metadata is written and the
                // result stays Success.
                documentFileName = fileConnection2.DownloadDocument(datasetServerLink.DatasetIdentifier, documentFileName, extractInformation.ExtractExtents,unzip);
                if (File.Exists(documentFileName))
                {
                    OpenFile(documentFileName);
                }
                else
                {
                    if (Directory.Exists(documentFileName))
                    {
                        // An empty return means no usable XML file was found in the directory, and
                        // metadata is skipped.
                        var filename = RenameDirectoryContentsBasedOnXMLReturnFileName();
                        if (!String.IsNullOrEmpty(filename))
                        {
                            OpenFile(filename);
                        }
                    }
                }
            }
            catch (ExtractionPermissionException)
            {
                result = DownloadResult.Denied;
            }
            catch (Exception ex)
            {
                ErrorHandling.ReportExtractError(ex, extractInformation.DatasetTitle);
                result = DownloadResult.Fail;
            }

            return result;
        }

        /// <summary>
        /// The parameter hides the field, so the metadata name comes from the path passed in, with
        /// its qualifiers stripped.
        /// </summary>
        private void OpenFile(string documentFileName)
        {
            string fileName = documentFileName;
            FileUtil.strStripQualifiers(ref fileName);
            DownloadMetadata.Download(datasetServerLink, extractInformation, fileName);         
        }


        /// <summary>
        /// Renames the contents of a folder so the inner files/folders are based upon the same name as the parent folder and the file extension from the XML. Then returns the new name of the file as defined by the XML.
        /// </summary>
        /// <returns></returns>
        private string RenameDirectoryContentsBasedOnXMLReturnFileName()
        {
            // documentFileName is the downloaded directory here; its last segment becomes the base
            // name for everything renamed inside it.
            var filename = Path.GetFileName(documentFileName);
            var extension = string.Empty;
            var files = Directory.GetFiles(documentFileName);

            //if we don't have an xml file then bug out!
            //there may be more than one file in there.
            extension = String.Empty;
            // Takes the first file ending in ".xml" (a case-sensitive check) and keeps the
            // extension left once ".xml" is dropped: "data.tif.xml" gives ".tif".
            foreach (var file in files)
            {
                if (file.EndsWith(".xml"))
                {
                    extension = Path.GetExtension(Path.GetFileNameWithoutExtension(file));
                    break;
                }
            }

            // An XML file with a single extension, such as "meta.xml", also yields an empty
            // extension and takes this early exit.
            if (string.IsNullOrEmpty(extension)) return String.Empty;

            var dirs = Directory.GetDirectories(documentFileName);
            // Each subdirectory whose full path contains the extension becomes base + extension +
            // its own extension. In directory "survey", the folder "a.tif.files" becomes
            // "survey.tif.files".
            foreach (var dir in dirs)
            {
                if (dir.Contains(extension))
                {
                    var newname = Path.Combine(documentFileName, filename + extension + Path.GetExtension(dir));
                    if (!String.Equals(dir, newname, StringComparison.InvariantCultureIgnoreCase))
                        Directory.Move(dir, newname);
                }
            }

            // Uses the file list read before the folder moves. In directory "survey", "a.tif" has
            // its own extension equal to ".tif" and becomes "survey.tif", while "a.tif.xml"
            // becomes "survey.tif.xml".
            foreach (var file in files)
            {
                if (file.Contains(extension))
                {
                    var newName = Path.Combine(documentFileName, filename + extension + Path.GetExtension(file));
                    if ((extension.Equals(Path.GetExtension(file),StringComparison.InvariantCultureIgnoreCase)))
                    {
                        newName = Path.Combine(documentFileName, filename + extension);
                    }
                    // The comparison ignores case, so a file that already has the target name is
                    // not moved onto itself.
                    if (!String.Equals(file, newName, StringComparison.InvariantCultureIgnoreCase))
                        File.Move(file, newName);
                }
            }

            // The path is built whether or not any file was actually renamed to it.
            var fileReturn = Path.Combine(documentFileName, filename + extension);
            return fileReturn;
        }

        private void SetExtension(ref string filename, DocumentProperties properties)
        {
            if (!string.IsNullOrWhiteSpace(properties.Extension))
            {
                filename = Path.ChangeExtension(filename, properties.Extension);
            }

        }
    }
}
