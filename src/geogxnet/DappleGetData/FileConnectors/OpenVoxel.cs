/*
 * Opens a voxel file and shows it in a 3D view of a new map whose name comes from the voxel file.
 * Display reads the voxel's extent and coordinate system, creates a map over that box, loads and
 * locks it, creates a voxel display object, places it in a 3D view, and then adds the voxel to the
 * project for Oasis montaj or hands the map to ArcMap. Any failure throws to the caller, while the
 * finally block disposes each handle that was created and unlocks the map where needed.
 */
using System;
using System.IO;
using System.Globalization;

using Ixritra.Dap.Common;
using Ixritra.GX.Controls.Helpers;
using SystemConstant = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	class OpenVoxel : TranslateClass
	{
		private Options.Client.ClientType clientType;
		private readonly string voxelFilename;
		private readonly string mapFilename;

		private SystemConstant.CMAP mapHandle;
		private SystemConstant.CEMAP loadedMapHandle;

		public OpenVoxel(string _voxelFilename,
		                 Options.Client.ClientType _clientType)
		{
			voxelFilename = _voxelFilename;
			clientType = _clientType;
			// The map name is derived once, so every Display call uses the same map file.
			mapFilename = DownloadHelpers.MakeMapName(voxelFilename);
		}

		public void Display()
		{
			SystemConstant.CVOX voxel = null;
			SystemConstant.CVOXD voxelDisplayHandle = null;
			SystemConstant.CMVIEW map3DView = null;
			SystemConstant.CIPJ voxelCoordinateSystem = null;

			double dMinX = -180.0;
			double dMinY = -90.0;
			double dMinZ = 0.0;
			double dMaxX = 180.0;
			double dMaxY = 90.0;
			double dMaxZ = 0.0;
			// These map display values are only replaced for Oasis montaj, so other clients build
			// the 3D view at 0, 10 with width and height 110.
			double dMapMinX = 0.0;
			double dMapMinY = 10.0;
			double dMapWidth = 110.0;
			double dMapHeight = 110.0;

			try
			{
				voxel = SystemConstant.CVOX.Create(voxelFilename);
				if (voxel == null)
				{
					throw new ApplicationException(string.Format(
						CultureInfo.InvariantCulture, _("Failed to open voxel file \"{0}\""), voxelFilename));
				}

				voxelCoordinateSystem = SystemConstant.CIPJ.Create();
				if (voxelCoordinateSystem == null)
				{
					throw new ApplicationException(_("Failed to create project object for voxel"));
				}

				voxel.GetArea(ref dMinX, ref dMinY, ref dMinZ, ref dMaxX, ref dMaxY, ref dMaxZ);
				voxel.GetIPJ(voxelCoordinateSystem);
				
				// BoundingBox takes the maximum X, Y and Z first, then the minimums.
				DownloadHelpers.CreateNewMap(mapFilename,
				                             voxelCoordinateSystem,
				                             new BoundingBox(dMaxX, dMaxY, dMaxZ, dMinX, dMinY, dMinZ));
				
				loadedMapHandle = SystemConstant.CEMAP.Load(mapFilename);
				if (clientType == Options.Client.ClientType.OasisMontaj)
					loadedMapHandle.GetDisplayAreaRaw(ref dMapMinX, ref dMapMinY, ref dMapWidth, ref dMapHeight);
				// The lock is taken after the display area is read, and it is released in the
				// finally block.
				mapHandle = loadedMapHandle.Lock();

				voxelDisplayHandle = SystemConstant.CVOXD.Create(voxel, "", 0, SystemConstant.Constant.GS_R8DM);
				if (voxelDisplayHandle == null)
				{
					throw new ApplicationException(string.Format(
						CultureInfo.InvariantCulture, _("Failed to open display object for voxel file \"{0}\""), voxelFilename));
				}

				string voxelDisplayName = Path.GetFileNameWithoutExtension(voxelFilename);
				map3DView = DownloadHelpers.Get3DView(mapHandle, voxelDisplayName, dMapMinX, dMapMinY, dMapWidth, dMapHeight);
				if (map3DView == null)
				{
					throw new ApplicationException(string.Format(
						CultureInfo.InvariantCulture, _("Failed to open 3D map view to display voxel file \"{0}\""), voxelFilename));
				}
				map3DView.VOXD(voxelDisplayHandle, voxelDisplayName);

				// Oasis montaj adds the voxel to the project with a "Voxel" label; ArcMap gets the
				// map to load; MapInfo gets no further step.
				if (clientType == Options.Client.ClientType.OasisMontaj)
					SystemConstant.CPROJ.iAddDocument(voxelFilename, _("Voxel"));
				else if (clientType == Options.Client.ClientType.ArcMAP)
					DownloadHelpers.LoadMapInArcMAP(loadedMapHandle, mapHandle, mapFilename);
			}
			finally
			{
				// Each handle is disposed only if it was created, so a failure partway through
				// frees just what exists.
				if (voxelCoordinateSystem != null)
					voxelCoordinateSystem.Dispose();
				if (map3DView != null)
					map3DView.Dispose();
				if (voxelDisplayHandle != null)
					voxelDisplayHandle.Dispose();
				if (voxel != null)
					voxel.Dispose();
				if (mapHandle != null)
				{
					mapHandle.Dispose();
					// LoadMapInArcMAP has already unlocked and unloaded the map for ArcMap.
					if (clientType != Options.Client.ClientType.ArcMAP)
						loadedMapHandle.UnLock();
				}
				// The loaded map is disposed even when locking never happened.
				if (loadedMapHandle != null)
					loadedMapHandle.Dispose();
			}
		}
	}
}
