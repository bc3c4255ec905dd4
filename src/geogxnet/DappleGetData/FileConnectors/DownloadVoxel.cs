/*
 * Downloads a voxel dataset from a dataset server into a map, records lineage, fetches its
 * metadata and then shows the result in the host client. Download drives the work: it builds a
 * data selection, makes or reuses a map through CreateNewMap, locks the current map with redraw
 * off, and asks the server connection to write into that locked map. MapIsAlreadyPresent decides
 * both whether a map file is created and whether it is removed after a stop. The locked handles
 * live in fields so Display and its helpers can unlock them or pass them on.
 */
using System;
using System.IO;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData.Options.Client;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	internal class DownloadVoxel : TranslateClass
	{
		readonly string voxelFileName;
		readonly DatasetServerLink datasetServerLink;
		readonly DatasetExtractInformation extractInformation;
		readonly double resolution;
		readonly string groupName;

		ClientType clientType;
		CEMAP currentMapHandle;
		CMAP mapHandle;

		string mapFilename;

		public DownloadVoxel(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation,
			double _resolution, string _groupName, string _voxelFilename, ClientType _clientType)
		{
			voxelFileName = _voxelFilename;
			datasetServerLink = _datasetServerLink;
			extractInformation = _extractInformation;
			resolution = _resolution;
			groupName = _groupName;
			clientType = _clientType;
		}

		/// <summary>
		/// Returns false only when a CERROR is caught during extraction; a user stop still returns
		/// true, but then a map file this call created is removed from the project and deleted.
		/// </summary>
		public bool Download()
		{
			bool retVal = true;

			CDSEL dataSelection = null;

			try
			{
				CSYS.AddLineageParameter("FIND_DATA::File", voxelFileName);
				CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());

				dataSelection = CDSEL.Create();
				// The selection is clipped to the extract bounding box and carries the requested
				// resolution, the same value logged as lineage above.
				extractInformation.SetExtractionBoundingBox(dataSelection, true);
				DownloadHelpers.SetResolutionInSelectionParameters(dataSelection, resolution);
				CreateNewMap();

				currentMapHandle = CEMAP.Current();
				mapHandle = currentMapHandle.Lock();
				// Redraw stays off while the server writes into the locked map; DisplayInOasis
				// unlocks it and redraws once the data is in.
				currentMapHandle.SetRedrawFlag(Constant.EMAP_REDRAW_NO);
		
				int dsID = 0;
				string temp = String.Empty;
				datasetServerLink.ServerTASKConnection.RequestSPFData(datasetServerLink.DatasetIdentifier, dataSelection, mapHandle, groupName, ref dsID, ref temp);

				string checkFilename = voxelFileName;
				// Qualifiers are stripped so the metadata download gets a plain file name.
				FileUtil.strStripQualifiers(ref checkFilename);
				DownloadMetadata.Download(datasetServerLink, extractInformation, checkFilename);

				// Display is skipped when a stop was requested, so a stopped extract is not shown.
				if (CSYS.iCheckStop() != (1))
				{
					Display();
				}
			}
			catch (CERROR eErr)
			{
				ErrorHandling.ReportExtractError(eErr, extractInformation.DatasetTitle);
				retVal = false;
			}
			finally
			{
				if (dataSelection != null)
				{
					dataSelection.Dispose();
				}
				if (currentMapHandle != null)
				{
                    currentMapHandle.Dispose();
				}
				if (mapHandle != null)
				{
					mapHandle.Dispose();
				}
			}

			if (CSYS.iCheckStop() == (1))
			{
				if (MapIsAlreadyPresent() == false)
				{
					// mapFilename is set here because CreateNewMap assigns it whenever
					// MapIsAlreadyPresent is false.
					CPROJ.iRemoveDocument(mapFilename);
					CSYS.iDeleteFile(mapFilename);
				}
			}
			
			return retVal;
		}

		void CreateNewMap()
		{
			if (MapIsAlreadyPresent())
			{
				return;
			}

			// The map is named after the voxel file, e.g. "C:\data\block.ixritra_voxel" gives
			// "C:\data\block.map".
			mapFilename = Path.ChangeExtension(voxelFileName, ".map");

			if (DownloadHelpers.CreateNewMap(mapFilename, extractInformation.ExtractCoordinateSystem, extractInformation.ExtractExtents) == false)
			{
				CSYS.Cancel();
			}
		}

		/// <summary>
		/// True only for an existing 3D map that the extract is not told to replace, and never for
		/// ArcMAP, which always goes through map creation.
		/// </summary>
		bool MapIsAlreadyPresent()
		{
			if ((extractInformation.NewMap == false) &&
				(clientType != ClientType.ArcMAP) &&
				(extractInformation.MapIs3D))
			{
				return true;
			}

			return false;
		}

		void Display()
		{
			switch (clientType)
			{
				case ClientType.OasisMontaj:
					DisplayInOasis();
					break;
				case ClientType.ArcMAP:
					DisplayInArcMAP();
					break;
				default:
					break;
			}
		}

        void DisplayInOasis()
        {
            // The data view is deleted only from a map made by this download; an existing 3D map
            // keeps its views.
            if (MapIsAlreadyPresent() == false)
            {
                DownloadHelpers.DeleteDataView(mapHandle);
            }

            currentMapHandle.UnLock();
            DownloadHelpers.RedrawCurrentMap();
        }

		void DisplayInArcMAP()
		{
			// ArcMAP receives both handles and the new map file name to load.
			DownloadHelpers.LoadMapInArcMAP(currentMapHandle, mapHandle, mapFilename);
		}
	}
}
