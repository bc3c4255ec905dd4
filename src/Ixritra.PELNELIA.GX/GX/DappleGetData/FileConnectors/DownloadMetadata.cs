using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Xml;
using Ixritra.DAP.Xml.Client.Exception;
using Ixritra.Engine.Core.SWIG;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal static class DownloadMetadata
    {
        /// <summary>
        /// _ returns the text translated for this class through LanguageUtil.
        /// </summary>
        private static string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(DownloadMetadata));
        }

        /// <summary>
        /// _n returns its argument unchanged, so XML names and error contexts wrapped in it stay
        /// literal.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary>
        /// Passes a null file format, so the metadata file type is not updated.
        /// </summary>
        public static void Download(DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation, string extractedFilename)
        {
            Download(datasetServerLink, datasetExtractInformation, extractedFilename, null);
        }

        /// <summary>
        /// Downloads XML metadata for <paramref name="datasetServerLink"/>
        /// and saves it to <paramref name="extractedFilename"/> file name.
        /// </summary>
        /// <param name="datasetServerLink"></param>
        /// <param name="datasetExtractInformation"></param>
        /// <param name="extractedFilename"></param>
        /// <param name="fileFormat">Ixritra GX file format of the extracted data (i.e. GRD, GDB, ERS, etc)</param>
        public static void Download(DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation, string extractedFilename, string fileFormat)
        {
            // For example, extractedFilename "C:\out\mag.grd" saves metadata to
            // "C:\out\mag.grd.xml".
            string xmlFilename = string.Format("{0}.xml", extractedFilename);
            XmlDocument metaResponse = DownloadMetadataDocument(datasetServerLink, datasetExtractInformation);
            // A null document means the failure was already handled in DownloadMetadataDocument;
            // no XML file is written.
            if (metaResponse == null)
                return;

            AddStylesheetToMetadataDocument(metaResponse, datasetServerLink, datasetExtractInformation);
            metaResponse.Save(xmlFilename);
            CSYS.RemoveLineageOutput(xmlFilename);
            // Extents are updated only when a coordinate system was set. The box is read from the
            // same instance, so it must have been stored alongside the coordinate system.
            if (datasetExtractInformation.ExtractCoordinateSystem != null)
            {
                CIPJ coordinateSystem = datasetExtractInformation.Create_ExtractCoordinateSystem_CIPJ();
                // The CIPJ is disposed in finally, so it is released even if UpdateExtents2D
                // throws.
                try
                {
                    CUSERMETA.UpdateExtents2D(xmlFilename, coordinateSystem, datasetExtractInformation.ExtractExtents.MinX, datasetExtractInformation.ExtractExtents.MinY, datasetExtractInformation.ExtractExtents.MaxX, datasetExtractInformation.ExtractExtents.MaxY);
                }
                finally
                {
                    coordinateSystem.Dispose();
                }
            }
            if (fileFormat != null) CUSERMETA.UpdateFileType(xmlFilename, fileFormat);

        }

        private static void AddStylesheetToMetadataDocument(XmlDocument metaResponse, DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation)
        {
            // With no stylesheet name, no processing instruction is added and any already in the
            // document stays.
            if (string.IsNullOrEmpty(datasetExtractInformation.MetadataStylesheet))
                return;

            try
            {
                SortedList<string, string> stylesheets = datasetServerLink.ServerConnection.ListStylesheets();
                // A name the server does not list is skipped without a report.
                if (!stylesheets.Keys.Contains(datasetExtractInformation.MetadataStylesheet))
                    return;
                string stylesheetFilename = GenerateStylesheetFilename(stylesheets, datasetExtractInformation);
                SaveStylesheetToUserStylesheetDirectory(stylesheetFilename, datasetServerLink, datasetExtractInformation);
                AddStylesheetToProcessingInstructions(metaResponse, stylesheetFilename);
            }
            catch (Exception ex)
            {
                // With the current design of the PELNELIA API, we don't want to abort the download 
                // because we can't retreive a style sheet
                if (ex is DapException || ex is WebException)
                    ErrorHandling.ReportError(ex, string.Format(_n("downloading XML stylesheet for layer \"{0}\""), datasetExtractInformation.DatasetTitle));
                else
                    throw;
            }
        }

        private static void AddStylesheetToProcessingInstructions(XmlDocument metaResponse, string stylesheetFilename)
        {
            // Walks backwards so that removing a node doesn't shift indexes still to be visited;
            // every existing xml-stylesheet instruction is removed before exactly one new one is
            // inserted.
            for (int i = metaResponse.ChildNodes.Count - 1; i >= 0; i--)
            {
                if (metaResponse.ChildNodes[i].NodeType == XmlNodeType.ProcessingInstruction && metaResponse.ChildNodes[i].Name.Equals(_n("xml-stylesheet")))
                    metaResponse.RemoveChild(metaResponse.ChildNodes[i]);
            }
            // The instruction goes before the root element. The path is escaped with
            // SecurityElement.Escape, so quotes or ampersands in it can't break the href value.
            metaResponse.InsertBefore(metaResponse.CreateProcessingInstruction(_n("xml-stylesheet"), string.Format(_n("type='text/xsl' href='{0}'"), SecurityElement.Escape(stylesheetFilename))), metaResponse.DocumentElement);
        }

        private static string GenerateStylesheetFilename(IDictionary<string, string> listofStylesheets, DatasetExtractInformation datasetExtractInformation)
        {
            string userDataFilePath = String.Empty;
            // The directory comes from CSYS.IGetPath. The name joins the stylesheet name and its
            // listed value with invariant formatting: name "Basic" with value "3" gives
            // "Basic[3].xslt".
            CSYS.IGetPath(212, ref userDataFilePath);
            return Path.Combine(userDataFilePath, string.Format(CultureInfo.InvariantCulture, "{0}[{1}].xslt", datasetExtractInformation.MetadataStylesheet,
                                                                         listofStylesheets[datasetExtractInformation.MetadataStylesheet]));
        }

        private static void SaveStylesheetToUserStylesheetDirectory(string stylesheetFilename, DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation)
        {
            // A cached file is reused without contacting the server, so a fresh copy is fetched
            // only when the name or listed value differs.
            if (File.Exists(stylesheetFilename))
                return;
            // CreateDirectory does nothing if the directory already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(stylesheetFilename));
            XmlDocument style = datasetServerLink.ServerConnection.GetStylesheet(datasetExtractInformation.MetadataStylesheet);
            style.Save(stylesheetFilename);
        }

        /// <summary>
        /// Downloads xml metadata document on the dataset of <paramref name="datasetServerLink"/>
        /// from its server connection
        /// </summary>
        /// <returns>Document with xml metadata</returns>
        private static XmlDocument DownloadMetadataDocument(DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation)
        {
            XmlDocument metaResponse = null;
            try
            {
                // A server error can arrive as a thrown DapException or as an error element in a
                // normal response; CheckResponseForError turns the second into the first.
                metaResponse = datasetServerLink.ServerConnection.GetMetadata(datasetServerLink.DatasetIdentifier);
                CheckResponseForError(metaResponse);
            }
            catch (DapException exception)
            {
                // The two known messages mean no metadata is available and are not reported. They
                // are compared after translation and ignoring case, and null is returned either
                // way.
                if (!exception.Message.Equals(_("There is no metadata for this dataset"), StringComparison.OrdinalIgnoreCase) &&
                    !exception.Message.Equals(_("Unknown request."), StringComparison.OrdinalIgnoreCase))
                {
                    ErrorHandling.ReportError(exception, string.Format(_n("downloading XML metadata for layer \"{0}\""), datasetExtractInformation.DatasetTitle));
                }
                metaResponse = null;
            }
            catch (Exception ex)
            {
                // Any other failure is reported under the dataset title and also yields null, so
                // no exception from fetching reaches the caller.
                ErrorHandling.ReportError(ex, string.Format(_n("downloading XML metadata for layer \"{0}\""), datasetExtractInformation.DatasetTitle));
                metaResponse = null;
            }
            return metaResponse;
        }

        /// <summary>
        /// Checks the XML response from the server for an &lt;error&gt; tag and throw an exception if present
        /// </summary>
        /// <param name="xmlResponse">XML Response from server</param>
        private static void CheckResponseForError(XmlNode xmlResponse)
        {
            // A null response is passed through without a check.
            if (xmlResponse == null) return;

            // A server error arrives as a normal document with /ixritra_xml/error. Throwing it as
            // a DapException sends it through the message checks in DownloadMetadataDocument.
            System.Xml.XmlElement xmlErrorNode = xmlResponse.SelectSingleNode(_n("/ixritra_xml/error")) as System.Xml.XmlElement;

            if (xmlErrorNode != null)
            {
                // The element's inner text becomes the exception message, which is what the
                // message checks in DownloadMetadataDocument compare against.
                throw new DapException(xmlErrorNode.InnerText);
            }
        }
    }
}
