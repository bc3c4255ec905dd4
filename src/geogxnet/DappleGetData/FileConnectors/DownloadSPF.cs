/*
 * Base class for downloading spatial data from a server task connection into a local file for one
 * client. It holds the server link, the extract information and a data selection object. A
 * subclass must create that selection object before it calls any of the three download helpers.
 * The shape helper writes one or more shape files and a list of their names. The TAB helper writes
 * straight to the derived .tab name. The native TAB helper fetches a zip into a fresh temp
 * directory and moves its contents next to the .tab name. Each helper also downloads metadata for
 * the files it writes.
 */
using System;
using System.IO;

using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	abstract class DownloadSPF : TranslateClass
	{
		protected readonly string qualifiedFilename;
		protected readonly DatasetServerLink datasetServerLink;
		protected readonly DatasetExtractInformation extractInformation;

		/// <summary>
		/// Filled by reference in DownloadShapeFile together with listOfShapeFiles, whose names are
		/// separated by '|'.
		/// </summary>
		protected int numberOfShapeFiles;
		protected readonly string tabFilename;
		/// <summary>
		/// Must be set by the subclass before any Download* helper runs; the subclass also owns its
		/// disposal.
		/// </summary>
		protected CDSEL dataSelectionParameters;
		protected readonly SPFType type;

		abstract public bool Download();

		protected string listOfShapeFiles = string.Empty;

		protected DownloadSPF(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _filename, SPFType _type)
		{
			datasetServerLink = _datasetServerLink;
			extractInformation = _extractInformation;
			qualifiedFilename = _filename;
			type = _type;

			// Derived from the target name, so C:\data\roads.shp gives C:\data\roads.tab.
			tabFilename = Path.ChangeExtension(qualifiedFilename, ".tab");
		}

		protected void DownloadShapeFile()
		{
			string baseFilename = Path.GetFileNameWithoutExtension(qualifiedFilename);
			string directory = Path.GetDirectoryName(qualifiedFilename);

			// The server gets the bare base name and the directory separately and reports back how
			// many files it wrote and their names.
			datasetServerLink.ServerTASKConnection.RequestSPFDataAsSHPEx2(datasetServerLink.DatasetIdentifier, dataSelectionParameters, baseFilename, directory, ref numberOfShapeFiles, ref listOfShapeFiles, Constant.GS_TRUE);

			// Metadata is fetched once for each name in the '|' list, and only when at least one
			// file was produced.
			if (numberOfShapeFiles > 0)
			{
				string[] filenames = listOfShapeFiles.Split('|');
				foreach (string filename in filenames)
				{
					DownloadMetadata.Download(datasetServerLink, extractInformation, filename);
				}
			}
		}

		protected void DownloadTABFile()
		{
			datasetServerLink.ServerTASKConnection.RequestSPFDataAsTAB(datasetServerLink.DatasetIdentifier, dataSelectionParameters, tabFilename);
			DownloadMetadata.Download(datasetServerLink, extractInformation, tabFilename);
		}

		protected void DownloadNativeTABFile()
		{
			
			string tempDirectory = SafeGetTempDirectory();
			Directory.CreateDirectory(tempDirectory);
            string zipTempFilename = Path.Combine(tempDirectory, "__extract.zip");
			try
			{
				// The zip path is passed by reference, so the call may replace it with the path it
				// actually used.
				datasetServerLink.ServerTASKConnection.RequestDocumentData(datasetServerLink.DatasetIdentifier, dataSelectionParameters, ref zipTempFilename);
				DownloadHelpers.UnzipFile(zipTempFilename, tempDirectory);
				// Runs after unzipping so the extracted files are renamed to the .tab base name
				// before metadata is fetched.
				MoveZipToDestination(tempDirectory, tabFilename);
				DownloadMetadata.Download(datasetServerLink, extractInformation, tabFilename);
			}
			finally
			{
				// Runs even when the request or the unzip throws, so the temp directory does not
				// stay behind.
				SafeDeleteTempDirectory(tempDirectory);			
			}
		}

        /// <summary>
        /// Picks random names under the system temp path until it finds one that does not exist
        /// yet.
        /// </summary>
        private static string SafeGetTempDirectory()
        {
            string tempDirectory;
            do
            {
                tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            }while(Directory.Exists(tempDirectory));
            return tempDirectory;
        }

		private static void SafeDeleteTempDirectory(string extractedZipDirectory)
		{
			if (Directory.Exists(extractedZipDirectory)) 
            {
                try
                {
                    // Errors while deleting are swallowed so cleanup cannot hide the original
                    // outcome.
                    Directory.Delete(extractedZipDirectory, true);
                }
                catch
                {
                }
            }
		}

		private void MoveZipToDestination(string extractedZipDirectory, string tabFilename)
		{
			string[] files = Directory.GetFiles(extractedZipDirectory);
			foreach(string extractedFile in files)
			{
				// Only top-level files are moved, each keeping its own extension: an extracted
				// x.dat becomes roads.dat. If two files share an extension, the one moved last is
				// the one that remains.
				string destination = Path.ChangeExtension(tabFilename, Path.GetExtension(extractedFile));
                if (File.Exists(destination))
                {
                    File.Delete(destination);
                }
				File.Move(extractedFile, destination);

			}
		}
	}
}
