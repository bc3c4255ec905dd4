/*
 * Shows a downloaded voxel file. ArcMAP receives it in its own 3D view, and a new-window request
 * just adds it to the project. Otherwise the voxel is opened and its extent and projection are
 * read. The current map is then locked, and a voxel display is placed in a 3D view sized from the
 * map's display area before the voxel is added to the project. Engine objects are released in
 * finally on every path.
 */
using System;
using System.Globalization;
using System.IO;
using Ixritra.Desktop.GXNet;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal class OpenVoxel : TranslateClass, IOpenOperation
    {
        private ClientType clientType;
        private readonly string voxelFilename;
        private readonly bool newWindow;

        public OpenVoxel(string _voxelFilename, ClientType _clientType, bool newWindow)
        {
            voxelFilename = _voxelFilename;
            clientType = _clientType;
            this.newWindow = newWindow;
        }

        public void Display()
        {
            CVOX voxel = null;
            CVOXD voxd = null;
            CMVIEW map3D = null;
            Ixritra.Engine.Core.SWIG.IIPJ ipjWgs = null;
            CIPJ ipj = null;
            CEMAP mapActive = null;
            CMAP fromThis = null;

            // Fallback extent and display area; GetArea and GetDisplayAreaRaw overwrite them
            // through ref parameters.
            double minx = -180;
            double miny = -90;
            double minz = 0;
            double maxx = 180;
            double maxy = 90;
            double maxz = 0;
            double base_meters = 10;
            double base_progress = 10;
            double width = 110;
            double height = 110;

            try
            {
                if (clientType == ClientType.ArcMAP)
                {
                    CARCMAP.DisplayIn3DView(voxelFilename);
                    return;
                }
                else if (newWindow)
                {
                    // Adds the voxel as a project document with 1 as the third argument, where the
                    // full path below passes 0.
                    CPROJ.iAddDocument(voxelFilename, "Voxel", 1);
                    return;
                }

                voxel = CVOX.Create(voxelFilename);

                if (voxel == null)
                    throw new System.ApplicationException(String.Format(CultureInfo.InvariantCulture, _("Failed to open voxel file \"{0}\""), voxelFilename));


                // A WGS84 projection is built first and converted into the CIPJ that GetIPJ then
                // fills from the voxel.
                ipjWgs = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();

                ipjWgs.MakeWGS84();

                if (ipjWgs == null)
                    throw new System.ApplicationException(_("Failed to create project object for voxel"));

                voxel.GetArea(ref minx, ref miny, ref minz, ref maxx, ref maxy, ref maxz);

                ipj = DownloadHelpers.CreateCIPJFromIIPJ(ipjWgs);
                voxel.GetIPJ(ipj);

                mapActive = CEMAP.Current();
                // The display area is read before locking, and the 3D view is sized from it.
                mapActive.GetDisplayAreaRaw(ref base_meters, ref base_progress, ref width, ref height);

                fromThis = mapActive.Lock();

                voxd = CVOXD.Create(voxel, String.Empty, 0, -1.0e32);

                if (voxd == null)
                    throw new System.ApplicationException(String.Format(CultureInfo.InvariantCulture, _("Failed to open display object for voxel file \"{0}\""), voxelFilename));

                var fileNameWithOutPath = Path.GetFileNameWithoutExtension(voxelFilename);

                // The 3D view is named after the file without folder or extension, and so is the
                // voxel layer added to it.
                map3D = DownloadHelpers.Get3DView(fromThis, fileNameWithOutPath, base_meters, base_progress, width, height);

                if (map3D == null)
                    throw new System.ApplicationException(String.Format(CultureInfo.InvariantCulture, _("Failed to open 3D map view to display voxel file \"{0}\""), voxelFilename));

                map3D.VOXD(voxd, fileNameWithOutPath);

                CPROJ.iAddDocument(voxelFilename, "Voxel", 0);
            }
            finally
            {
                // Cleanup order is projections, view, voxel display, voxel, then the locked map
                // handle, which is disposed before the current map is unlocked and disposed. On
                // the early returns every local is still null and nothing is released.
                if (ipjWgs != null)
                    ipjWgs.Destroy();
                if (ipj != null)
                    ipj.Dispose();
                if (map3D != null)
                    map3D.Dispose();
                if (voxd != null)
                    voxd.Dispose();
                if (voxel != null)
                    voxel.Dispose();
                if (fromThis != null)
                {
                    fromThis.Dispose();
                    // UnLock runs only when a lock was taken, keeping it paired with Lock.
                    mapActive.UnLock();
                }
                if (mapActive != null)
                    mapActive.Dispose();

            }
        }
    }
}
