/*
 * Downloads a layer dataset as a zip, unpacks it into the extraction folder, renames the first
 * .lyr file to the folder's name, writes metadata for it, and displays it through OpenLayerFactory
 * when OpenLayerFile is chosen. CreateExtractionFolder may replace extractFolder before the unzip,
 * and RenameLayerFile sets filename, which stays unset when no .lyr file is found. Engine errors
 * are reported and make Download return false.
 */
using System.IO;

using Ixritra.GX.Controls.Helpers;
using SystemConstant = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class DownloadLayer : TranslateClass
	{
		private string extractFolder;
		private readonly string newFilename;
		private string filename;
		private readonly DatasetServerLink datasetServerLink;
		private readonly DatasetExtractInformation extractInformation;
		private readonly Options.ArcGIS.DownloadOptions downloadOptions;
		private Options.Client.ClientType clientType;

		public DownloadLayer(DatasetServerLink _datasetServerLink,
		                     DatasetExtractInformation _extractInformation,
		                     Options.ArcGIS.DownloadOptions _downloadOptions,
		                     string _extractFolder,
		                     Options.Client.ClientType _clientType)
		{
			this.extractFolder = _extractFolder;
			// Last path segment, e.g. "C:\data\roads" gives "roads"; it is fixed here, so the
			// layer stays "roads.lyr" even if the folder later becomes "roads_1".
			this.newFilename = Path.GetFileName(_extractFolder);
			this.datasetServerLink = _datasetServerLink;
			this.extractInformation = _extractInformation;
			this.downloadOptions = _downloadOptions;
			this.clientType = _clientType;
		}


		public bool Download()
		{
			bool success = true;
			
			SystemConstant.CDSEL downloadArea = null;
			
			try
			{
				SystemConstant.CSYS.AddLineageParameter("FIND_DATA::Folder", extractFolder);
				downloadArea = SystemConstant.CDSEL.Create();
				extractInformation.SetExtractionBoundingBox(downloadArea, true);

				// Only a bare name such as "roads.zip" is passed; the server call may return a
				// different path through the ref argument.
				string outputZipFile = string.Format("{0}.zip", Path.GetFileName(extractFolder));
				datasetServerLink.ServerTASKConnection.RequestDocumentData(datasetServerLink.DatasetIdentifier, downloadArea, ref outputZipFile);
				
				// The old folder is cleared or a new name chosen before unzipping into
				// extractFolder.
				CreateExtractionFolder();
				DownloadHelpers.UnzipFile(outputZipFile, extractFolder);
				RenameLayerFile();
				
				DownloadMetadata.Download(datasetServerLink, extractInformation, filename);
				
				if (SystemConstant.CSYS.iCheckStop() != 1)
					Display();
			}
			catch (SystemConstant.CERROR ex)
			{
				ErrorHandling.ReportExtractError(ex, extractInformation.DatasetTitle);
				success = false;
			}
			finally
			{
				if (downloadArea != null)
					downloadArea.Dispose();
			}

			return success;
		}

		private void Display()
		{
			if (string.IsNullOrEmpty(filename))
				return;

			if (downloadOptions == Options.ArcGIS.DownloadOptions.OpenLayerFile)
			{
				OpenLayer layer = OpenLayerFactory.Create(clientType, filename, extractInformation.NewMap);
				layer.Display();
			}
		}

		private void RenameLayerFile()
		{
			// GetFiles searches only the top level of the folder, and only the first match is
			// renamed.
			string[] lyrFiles = Directory.GetFiles(extractFolder, "*.lyr");
			if (lyrFiles.Length > 0)
			{
				filename = Path.Combine(Path.GetDirectoryName(lyrFiles[0]), string.Format("{0}.lyr", newFilename));
				File.Move(lyrFiles[0], filename);
			}
		}

		private void CreateExtractionFolder()
		{
			// A folder that does not exist is left for the unzip step.
			if (!Directory.Exists(extractFolder))
				return;
			
			try
			{
				// Rename directory and delete
				string backupDirectory = Path.Combine(Path.GetDirectoryName(extractFolder), ".bak");
				// The folder is moved to a sibling named ".bak" and then deleted with its
				// contents; a failing move or delete raises IOException and takes the fallback.
				Directory.Move(extractFolder, backupDirectory);
				Directory.Delete(backupDirectory, true);
			}
			catch (IOException)
			{
				// Folder could not be removed: pick a new folder name beside it.
				int layerCount = 0;
				string tempExtractFolder = string.Empty;
				do
				{
					layerCount++;
					// For "roads" this tries "roads_1", "roads_2" and so on until a name is
					// unused.
					tempExtractFolder = Path.Combine(Path.GetDirectoryName(extractFolder), Path.GetFileName(extractFolder) + string.Format(System.Globalization.CultureInfo.InvariantCulture, "_{0}", layerCount));
				} while (Directory.Exists(tempExtractFolder));
				
				// Unzip, rename and display then all use the new folder.
				extractFolder = tempExtractFolder;
			}
		}
	}
}
