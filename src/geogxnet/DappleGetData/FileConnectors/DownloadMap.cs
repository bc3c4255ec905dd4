/*
 * Draws a dataset's map data into a map: a new map file is created, or a 2D plane is added to a 3D
 * map, then the current map is locked and the server draws into it at the given resolution. After
 * metadata is written, Display hands the map to Oasis montaj, ArcMap or MapInfo while the lock is
 * still held; each display method unlocks it. The two map handle fields are shared between
 * Download and the display methods and are disposed in the finally block. If the stop check
 * returns 1 afterwards, a map file this class created is removed from the project and deleted.
 */
using System;
using System.IO;

using Ixritra.GX.Controls.Helpers;
using Ixritra.Dap.Common;
using SystemConstant = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class DownloadMap : TranslateClass
	{
		private string qualifiedMapFilename;
		private string groupName;
		private readonly DatasetServerLink datasetServerLink;
		private readonly DatasetExtractInformation extractInformation;
		private readonly double resolution;
		private Options.Client.ClientType clientType;

		private SystemConstant.CEMAP currentMapHandle;
		private SystemConstant.CMAP mapHandle;

		public DownloadMap(DatasetServerLink _datasetServerLink,
		                   DatasetExtractInformation _extractInformation,
		                   double _resolution,
		                   string _mapFilename,
		                   string _group,
		                   Options.Client.ClientType _clientType)
		{
			qualifiedMapFilename = _mapFilename;
			groupName = _group;
			// An empty group falls back to the file name, e.g. "C:\maps\geology.map" gives
			// "geology".
			if (string.IsNullOrEmpty(_group))
			{
				groupName = Path.GetFileNameWithoutExtension(qualifiedMapFilename);
			}
			datasetServerLink = _datasetServerLink;
			extractInformation = _extractInformation;
			resolution = _resolution;
			clientType = _clientType;
		}

		public bool Download()
		{
			bool success = true;
			
			SystemConstant.CDSEL downloadArea = null;
			
			try
			{
				SystemConstant.CSYS.AddLineageParameter("FIND_DATA::File", qualifiedMapFilename);
				SystemConstant.CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());
				downloadArea = SystemConstant.CDSEL.Create();
				extractInformation.SetExtractionBoundingBox(downloadArea, true);

			    // The map or plane is made before the current map is fetched and locked.
			    EnsureWeHaveAMap();
				currentMapHandle =  SystemConstant.CEMAP.Current();
				mapHandle = currentMapHandle.Lock();
				
				// The resolution goes into the selection before the request that uses it.
				DownloadHelpers.SetResolutionInSelectionParameters(downloadArea, resolution);
				
				// The server draws into the locked map under groupName.
				datasetServerLink.ServerTASKConnection.RequestMapData(datasetServerLink.DatasetIdentifier, downloadArea, mapHandle, groupName);

				string metadataFilename = qualifiedMapFilename;
				FileUtil.strStripQualifiers(ref metadataFilename);
				DownloadMetadata.Download(datasetServerLink, extractInformation, metadataFilename);
				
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
				// Disposed only here, after Display has unlocked the map.
				if (currentMapHandle != null)
					currentMapHandle.Dispose();
				if (mapHandle != null)
					mapHandle.Dispose();
			}
			
			// Checked again after cleanup so that a stop during the request or display is also
			// handled.
			if (SystemConstant.CSYS.iCheckStop() == 1)
			{
				// Same test as EnsureWeHaveAMap, so only a map file made by this class is deleted;
				// an existing map the user had open is kept.
				if (extractInformation.NewMap || clientType == Options.Client.ClientType.ArcMAP || clientType == Options.Client.ClientType.MapInfo)
				{
					string outputFilename = qualifiedMapFilename;
					FileUtil.strStripQualifiers(ref outputFilename);

					SystemConstant.CPROJ.iRemoveDocument(outputFilename);
					SystemConstant.CSYS.iDeleteFile(outputFilename);
				}
			}
			
			return success;
		}

	    private void EnsureWeHaveAMap()
	    {
	        // ArcMap and MapInfo always get a new map file, whatever NewMap says.
	        if (extractInformation.NewMap || clientType == Options.Client.ClientType.ArcMAP || clientType == Options.Client.ClientType.MapInfo)
	        {
	            if (!DownloadHelpers.CreateNewMap(qualifiedMapFilename, extractInformation.ExtractCoordinateSystem, extractInformation.ExtractExtents))
	                throw new ApplicationException(_("Failed to create map"));
	        }
	        else if (extractInformation.MapIs3D)
	        {
	            DownloadHelpers.Create2DPlane(groupName);
	        }
	    }

	    private void Display()
	    {
			// Any other client type gets no display.
			switch (clientType)
			{
				case Options.Client.ClientType.OasisMontaj:
					DisplayInOasis();
					break;
				case Options.Client.ClientType.ArcMAP:
					DisplayInArcMAP();
					break;
				case Options.Client.ClientType.MapInfo:
					DisplayInMapInfo();
					break;
			}
		}

		private void DisplayInMapInfo()
		{
			var mapName = string.Empty;
			// The map is resized and redrawn before it is unlocked and unloaded, then its name is
			// queued for MapInfo.
			mapHandle.ResizeAll();
			currentMapHandle.Redraw();
			currentMapHandle.IGetName(ref mapName);
			currentMapHandle.UnLock();
			SystemConstant.CEMAP.UnLoad(mapName);
			ListOfFilesToDisplayInMapInfo.Add(mapName);
		}

		private void DisplayInArcMAP()
		{
			var mapName = string.Empty;
			currentMapHandle.IGetName(ref mapName);
			currentMapHandle.UnLock();
			SystemConstant.CEMAP.UnLoad(mapName);
			
			// The shape file takes the map's path with ".shp", e.g. "geology.map" gives
			// "geology.shp".
			string shapeFilename = Path.ChangeExtension(qualifiedMapFilename, ".shp");
			SystemConstant.CLST shapeSuccess = SystemConstant.CLST.Create(SystemConstant.Constant.STR_FILE);
			SystemConstant.CARCMAP.MapViewToShape(mapName, "Data", shapeFilename, shapeSuccess);
			
			// The map file is deleted once converted; only the shape files listed in shapeSuccess
			// are then loaded.
			File.Delete(mapName);
			for (int i = 0; i < shapeSuccess.iSize(); i++)
			{
				shapeSuccess.GtItem(0, i, ref shapeFilename);
				SystemConstant.CARCMAP.LoadShape(shapeFilename, string.Empty, string.Empty);
			}
			if (shapeSuccess != null)
				shapeSuccess.Dispose();
		}

		private void DisplayInOasis()
		{
			// Oasis montaj keeps the map open: it is unlocked and the current map redrawn to show
			// the new group.
			currentMapHandle.UnLock();
			
			DownloadHelpers.RedrawCurrentMap();
		}
	}
}
