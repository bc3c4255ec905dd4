using System;
using System.Linq;
using System.Xml;

using Ixritra.GX.Controls.Helpers;
using Ionic.Zip;

using SystemConstant = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	static class DownloadMetadata
	{
		private static string _(string stringToBeTranslated)
		{
			return LanguageUtil.Translate(stringToBeTranslated, typeof(DownloadMetadata));
		}

		/// <summary>
		/// Returns the text unchanged, so XPath, processing-instruction names and log formats
		/// passed through it stay literal.
		/// </summary>
		private static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}

		/// <summary>
		/// Download the metadata for the specified dataset, write it to file and update the project
		/// or map with custom properties contained in the metadata.
		/// </summary>
		/// <param name="datasetServerLink">The server Link containing all of the connection details to the server.</param>
		/// <param name="datasetExtractInformation">The Dataset Extract Information contains details of the area of interest and the dataset identifier.</param>
		/// <param name="extractedFilename">name of the file with the extracted dataset.</param>
		public static void Download(DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation, string extractedFilename)
		{
			Download(datasetServerLink, datasetExtractInformation, extractedFilename, null);
		}

			/// <summary>
			/// Download the metadata for the specified dataset, write it to file and update the project
			/// or map with custom properties contained in the metadata.
			/// </summary>
			/// <param name="datasetServerLink">The server Link containing all of the connection details to the server.</param>
			/// <param name="datasetExtractInformation">The Dataset Extract Information contains details of the area of interest and the dataset identifier.</param>
			/// <param name="extractedFilename">name of the file with the extracted dataset.</param>
			/// <param name="fileFormat">Format of the dataset being downloaded, overrides what is already in the metadata of the dataset being downloaded.</param>
		public static void Download(DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation, string extractedFilename, String fileFormat)
		{
			// Example: "C:\data\grid.grd" gives "C:\data\grid.grd.xml".
			string metaFilename = string.Format("{0}.xml", extractedFilename);
			XmlDocument metaResponse = DownloadMetadataDocument(datasetServerLink, datasetExtractInformation);
			// Missing metadata or a failed download leaves no .xml file. The failure has already
			// been reported or deliberately ignored.
			if (metaResponse == null)
				return;
			// The stylesheet is linked in memory before Save, because every later step edits the
			// saved file rather than the document.
			AddStylesheetToMetadataDocument(metaResponse, datasetServerLink, datasetExtractInformation);
			metaResponse.Save(metaFilename);
			SystemConstant.CSYS.RemoveLineageOutput(metaFilename);
			// Extents are rewritten only when the extract has a coordinate system. Otherwise the
			// server's extents stay.
			if (datasetExtractInformation.ExtractCoordinateSystem != null)
			{
				SystemConstant.CUSERMETA.UpdateExtents2D(metaFilename,
				                                datasetExtractInformation.ExtractCoordinateSystem,
				                                datasetExtractInformation.ExtractExtents.MinX,
				                                datasetExtractInformation.ExtractExtents.MinY,
				                                datasetExtractInformation.ExtractExtents.MaxX,
				                                datasetExtractInformation.ExtractExtents.MaxY);
			}
			//if the file format was sent in, add it to the meta data.
			if (fileFormat != null)
			{
				SystemConstant.CUSERMETA.UpdateFileType(metaFilename, fileFormat);
			}
		}

		private static void AddStylesheetToMetadataDocument(XmlDocument metaResponse, DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation)
		{
			// With no stylesheet requested, the document is saved without a stylesheet
			// instruction.
			if (string.IsNullOrEmpty(datasetExtractInformation.MetadataStylesheet))
				return;
						
			// Stylesheet failures are reported but never stop the metadata from being saved.
			try
			{
				System.Collections.Generic.SortedList<string, string> listOfStylesheets;
				datasetServerLink.ServerXMLConnection.ListStylesheets(out listOfStylesheets);
				// A stylesheet the server does not list is skipped without any report.
				if (!listOfStylesheets.Keys.Contains(datasetExtractInformation.MetadataStylesheet))
					return;
				
				string stylesheetFilename = GenerateStylesheetFilename(listOfStylesheets, datasetExtractInformation);
				SaveStylesheetToUserStylesheetDirectory(stylesheetFilename, datasetServerLink, datasetExtractInformation);
				AddStylesheetToProcessingInstructions(metaResponse, stylesheetFilename);
			}
			catch (Dap.DapException e)
			{
				ErrorHandling.ReportError(e, string.Format(_n("downloading XML stylesheet for layer \"{0}\""), datasetExtractInformation.DatasetTitle));
			}
			catch (System.Net.WebException e)
			{
				ErrorHandling.ReportError(e, string.Format(_n("downloading XML stylesheet for layer \"{0}\""), datasetExtractInformation.DatasetTitle));
			}
		}

		private static void AddStylesheetToProcessingInstructions(XmlDocument metaResponse, string stylesheetFilename)
		{
			// Walks backwards so RemoveChild does not shift the indexes still to be visited. Every
			// existing xml-stylesheet instruction is dropped, so exactly one remains.
			for (int i = metaResponse.ChildNodes.Count - 1; i >= 0; i--)
				if ((metaResponse.ChildNodes[i].NodeType == XmlNodeType.ProcessingInstruction) && metaResponse.ChildNodes[i].Name.Equals(_n("xml-stylesheet")))
					metaResponse.RemoveChild(metaResponse.ChildNodes[i]);
			
			// The instruction goes before the root element, where prolog items must sit.
			metaResponse.InsertBefore(metaResponse.CreateProcessingInstruction(_n("xml-stylesheet"), string.Format(_n("type='text/xsl' href='{0}'"), stylesheetFilename)), metaResponse.DocumentElement);
		}

		private static string GenerateStylesheetFilename(System.Collections.Generic.IDictionary<string, string> listofStylesheets, DatasetExtractInformation datasetExtractInformation)
		{
		    var currentDirectory = string.Empty;
			SystemConstant.CSYS.IGetPath(2, ref currentDirectory); // 2: user: Obtain the user directory path.

			currentDirectory = System.IO.Path.Combine(currentDirectory, _n("stylesheets"));
			
			// The listed value is added in brackets. Example: stylesheet "basic" with value "3"
			// gives "<user dir>\stylesheets\basic[3].xslt".
			return System.IO.Path.Combine(currentDirectory, string.Format(System.Globalization.CultureInfo.InvariantCulture, _n("{0}[{1}].xslt"), datasetExtractInformation.MetadataStylesheet, listofStylesheets[datasetExtractInformation.MetadataStylesheet]) );
		}

		private static void SaveStylesheetToUserStylesheetDirectory(string stylesheetFilename, DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation)
		{
			// A file already cached under that name is reused and not downloaded again.
			if (System.IO.File.Exists(stylesheetFilename))
				return;
						
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(stylesheetFilename));
			XmlDocument metaResponse = datasetServerLink.ServerXMLConnection.GetStylesheet(datasetExtractInformation.MetadataStylesheet);
			metaResponse.Save(stylesheetFilename);
		}

		private static XmlDocument DownloadMetadataDocument(DatasetServerLink datasetServerLink, DatasetExtractInformation datasetExtractInformation)
		{
			XmlDocument metaResponse;
			try
			{
				metaResponse = datasetServerLink.ServerXMLConnection.GetXMLMetaData(datasetServerLink.DatasetIdentifier);
				CheckResponseForError(metaResponse);
			}
			catch (Dap.DapException e)
			{
				// These two server messages mean there is nothing to fetch, so null is returned
				// without a report. The match is against the translated text, ignoring case.
				if (!e.Message.Equals(_("There is no metadata for this dataset"), StringComparison.OrdinalIgnoreCase) && !e.Message.Equals(_("Unknown request."), StringComparison.OrdinalIgnoreCase))
					ErrorHandling.ReportError(e, string.Format(_n("downloading XML metadata for layer \"{0}\""), datasetExtractInformation.DatasetTitle));
				metaResponse = null;
			}
			catch (System.Net.WebException e)
			{
				ErrorHandling.ReportError(e, string.Format(_n("downloading XML metadata for layer \"{0}\""), datasetExtractInformation.DatasetTitle));
				metaResponse = null;
			}
			return metaResponse;
		}

		private static void CheckResponseForError(XmlNode xmlResponse)
		{
			// The server can report failure inside a normal response. Throwing DapException routes
			// it through the same handling as other server errors.
			var errorNode = xmlResponse.SelectSingleNode(_n("/ixritra_xml/error")) as XmlElement;
			if (errorNode != null)
				throw new Dap.DapException(errorNode.InnerText);
		}
		
	}
	
}
