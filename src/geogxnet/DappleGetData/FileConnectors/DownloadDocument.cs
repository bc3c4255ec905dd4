/*
 * Downloads one dataset as a document file from the server for the extraction area, writes its
 * metadata file beside it, and can then open it in the host client. Download builds the area
 * selection, fixes the file extension from metadata, asks the server for the file, writes the
 * metadata, and opens the file only if the stop check does not return 1. Open picks a map,
 * database or default viewer from the upper-cased extension and the client type. Engine errors are
 * reported through ErrorHandling and turn the result into false.
 */
using System;
using System.IO;

using Ixritra.GX.Controls.Helpers;
using SystemConstant = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class DownloadDocument : TranslateClass
	{
		/// <summary>
		/// Not readonly because SetExtension and the server request both rewrite it; Open and the
		/// display methods use the final value.
		/// </summary>
		private string documentFileName;
        private readonly DatasetServerLink datasetServerLink;
		private readonly DatasetExtractInformation extractInformation;
		private Options.Client.ClientType clientType;
		private Options.Document.DownloadOptions downloadOptions;
        /// <summary>
        /// Source of the Extension attribute of the Document class that SetExtension reads.
        /// </summary>
        private SystemConstant.CMETA meta;

		public DownloadDocument(DatasetServerLink _datasetServerLink,
		                        DatasetExtractInformation _extractInformation,
		                        SystemConstant.CMETA _meta,
		                        Options.Document.DownloadOptions _downloadOptions,
		                        string _documentFileName,
		                        Options.Client.ClientType _clientType)
		{
			this.documentFileName = _documentFileName;
			this.datasetServerLink = _datasetServerLink;
			this.extractInformation = _extractInformation;
			this.meta = _meta;
			this.clientType = _clientType;
			this.downloadOptions = _downloadOptions;
		}
		
		public bool Download()
		{
			bool success = true;
			
			SystemConstant.CDSEL downloadArea = null;
			
			try
			{
				SystemConstant.CSYS.AddLineageParameter("FIND_DATA::File", documentFileName);
				SystemConstant.CSYS.AddLineageParameter("FIND_DATA::Options", downloadOptions.ToString());
				downloadArea = SystemConstant.CDSEL.Create();
				extractInformation.SetExtractionBoundingBox(downloadArea, true);

				// Must run before the request so that the file asked for already carries the
				// extension from metadata.
				SetExtension();
				
				// Passed by ref, so the server call may replace the name; every later step uses
				// the returned value.
				datasetServerLink.ServerTASKConnection.RequestDocumentData(datasetServerLink.DatasetIdentifier, downloadArea, ref documentFileName);

				string outputFilename = documentFileName;
				// Qualifiers are stripped so the metadata file is the plain path with ".xml"
				// appended.
				FileUtil.strStripQualifiers(ref outputFilename);
				DownloadMetadata.Download(datasetServerLink, extractInformation, outputFilename);
				
				if (SystemConstant.CSYS.iCheckStop() != 1)
					Open();
			}
			catch (SystemConstant.CERROR ex)
			{
				// Only CERROR is caught here; any other exception propagates, though the finally
				// block still disposes the selection.
				ErrorHandling.ReportExtractError(ex, extractInformation.DatasetTitle);
				success = false;
			}
			finally
			{
				// downloadArea is still null if a lineage call or Create threw, hence the check.
				if (downloadArea != null)
					downloadArea.Dispose();
			}

			return success;
		}

		private void Open()
		{
			// GetExtension keeps the dot and ToUpperInvariant makes "x.gdb" and "x.GDB" both give
			// ".GDB", matching the upper-case tests in IsMap and IsDatabase.
			string extension = Path.GetExtension(documentFileName).ToUpperInvariant();

			if (downloadOptions == Options.Document.DownloadOptions.OpenFile)
			{
				if (IsMap(extension))
					DisplayAsMap();
				else if (IsDatabase(extension))
					DisplayAsDatabase();
				else DisplayDefault();
			}
		}

		private void DisplayDefault()
		{
			SystemConstant.CDOCU documentHandle = SystemConstant.CDOCU.Create();
			documentHandle.SetFile(string.Empty, string.Empty, documentFileName);
			documentHandle.Open(SystemConstant.Constant.DOCU_OPEN_VIEW);
			documentHandle.Dispose();
		}

		private void DisplayAsDatabase()
		{
			if (clientType == Options.Client.ClientType.OasisMontaj)
				SystemConstant.CEDB.Load(documentFileName);
			else if (clientType == Options.Client.ClientType.ArcMAP)
			{
				// The four EXPSHP values are set before expshp is run, so the order must stay.
				SystemConstant.CSYS.SetString("EXPSHP", "FILE", documentFileName);
				SystemConstant.CSYS.SetString("EXPSHP", "CHAN", "A");
				SystemConstant.CSYS.SetString("EXPSHP", "LINE", "A");
				SystemConstant.CSYS.SetString("EXPSHP", "SINGLE", "S");
				SystemConstant.CSYS.iRunGX(null, "expshp");
			}
			else if (clientType == Options.Client.ClientType.MapInfo)
			{
				// MapInfo falls back to the default document viewer; client types not listed here
				// do nothing.
				DisplayDefault();
			}
		}

		private void DisplayAsMap()
		{
			if (clientType == Options.Client.ClientType.OasisMontaj)
				SystemConstant.CEMAP.Load(documentFileName);
			else if (clientType == Options.Client.ClientType.ArcMAP)
			{
                try
                {
                    SystemConstant.CARCMAP.LoadMap(documentFileName, string.Empty, string.Empty, string.Empty, SystemConstant.Constant.GS_FALSE, SystemConstant.Constant.GS_FALSE);
                }
				catch (SystemConstant.CERROR ex)
				{
					// An ArcMap load error with an empty message is ignored; any other is rethrown
					// to Download's catch.
					if (string.IsNullOrEmpty(ex.Message))
						return;
					throw;
				}
				
			}
			else if (clientType == Options.Client.ClientType.MapInfo)
			{
				// MapInfo files are queued in a shared list rather than opened here.
				ListOfFilesToDisplayInMapInfo.Add(documentFileName);
			}
		}

		private bool IsDatabase(string strExtension)
		{
			return (strExtension == ".GDB");
		}

		private bool IsMap(string strExtension)
		{
			return (strExtension == ".MAP");
		}

		private void SetExtension()
		{
			string extension = string.Empty;
			int node = meta.ResolveUMN("CLASS:/Ixritra/Data/Document");
			int att_Extension = meta.ResolveUMN("ATTRIB:/Ixritra/Data/Document/Extension");

			meta.IGetAttribString(node, att_Extension, ref extension);
			// ChangeExtension adds the dot if needed, so "report.tmp" with "pdf" or ".pdf" both
			// give "report.pdf".
			documentFileName = Path.ChangeExtension(documentFileName, extension);
		}
	}
}
