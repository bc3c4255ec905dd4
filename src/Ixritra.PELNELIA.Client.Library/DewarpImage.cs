using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library.MetaData;
using System;
using System.IO;

using Ixritra.PELNELIA.Client.Library;

namespace Ixritra.PELNELIA.Client.Library
{
    /// <summary>
    /// Writes an unwarped copy of a warped grid into "&lt;source&gt;.cache" and reports its extents
    /// and coordinate system.
    /// </summary>
    internal class DewarpImage
    {
        private IGrid gridImageHandle;
        private IIPJ gridImageCoordinateSystem;
        private string filename;
        private IGrid dewarpedGridImageHandle;
        private IIPJ dewarpedGridImageCoordinateSystem;
        private string dewarpedFilename;
        private string dewarpedQualifier;

        /// <summary>
        /// False when the grid's coordinate system cannot be read, as well as when it has no warp.
        /// </summary>
        public bool HasWarp
        {
            get 
            {
                bool hasWarp = false;
                IIPJ ipjCoordinateSystem = null;

                try
                {
                    ipjCoordinateSystem = IIPJ.ipCreate();
                    if (gridImageHandle.sGetIPJ(ipjCoordinateSystem) == 0)
                    {
                        hasWarp = ipjCoordinateSystem.fWarp();
                    }
                }
                finally
                {
                    if (ipjCoordinateSystem != null)
                        ipjCoordinateSystem.Destroy();
                }

                return hasWarp;
            }
        }

        public string DewarpedFilename
        {
            get { return dewarpedFilename; }
        }

        public string DewarpedQualifier
        {
            get { return dewarpedQualifier; }
        }

        public DewarpImage(IGrid _gridImageHandle, string _filename)
        {
            if (_gridImageHandle == null)
                throw new ArgumentNullException("gridImageHandle");

            if (string.IsNullOrEmpty(_filename))
                throw new ArgumentNullException("filename");

            gridImageHandle = _gridImageHandle;
            filename = _filename;
        }

        public void CreateDewarpedImage()
        {
            int ipDebugProgress0 = Context.iDebugStack();
            try
            {
                SetupFilename();

                if (MustRegenerateCacheAsFileHasChanged())
                {
                    SetupCoordinateSystem();
                    SetupDewarpedCoordinateSystem();

                    // The output inherits the coordinate system without warp before the copy, so
                    // it is resampled into that space.
                    gridImageHandle.sInherit(dewarpedGridImageCoordinateSystem, Constant.GS_R8DM, Constant.GS_R8DM);
                    ISys.ForceProgress(Context.AP, ipDebugProgress0);
                    Context.Progress(true);
                    Context.ProgName("Creating dewarped image...", ipDebugProgress0, ISys.SYS_PROG.TOP);

                    short elementType = Constant.GS_DOUBLE;
                    // Only images keep their element type; other grids are written as doubles.
                    if (gridImageHandle.sQueryRender() == 2) // 2 = image
                    {
                        // Get the type from gridImageHandle so we don't have to cast our returned
                        // pixel values.  We want to treat this like a true image, in our internal
                        // RGB if we open a color image, etc.  Steal the underlying data type.
                        elementType = gridImageHandle.sElementType();
                    }

                    // The output name carries the qualifier in brackets, for example a.tif(TIF).
                    dewarpedGridImageHandle = IGrid.ipCreateOutFile(elementType, string.Format("{0}({1})", dewarpedFilename, dewarpedQualifier), gridImageHandle);
                    dewarpedGridImageHandle.sCopy(gridImageHandle);
                    dewarpedGridImageHandle.sSetIPJ(dewarpedGridImageCoordinateSystem);

                    // ITR and xml are copied only after the grid data, into the newly created
                    // file.
                    CopyITR();
                    CopyXML();
                }
            }
            finally
            {
                Context.Progress(false);
                Context.DebugUnstack(ipDebugProgress0);

                // Native objects are destroyed here on success and failure alike, as they are not
                // otherwise released.
                if (dewarpedGridImageHandle != null)
                    dewarpedGridImageHandle.Destroy();
                dewarpedGridImageHandle = null;

                if (dewarpedGridImageCoordinateSystem != null)
                    dewarpedGridImageCoordinateSystem.Destroy();
                dewarpedGridImageCoordinateSystem = null;

                if (gridImageCoordinateSystem != null)
                    gridImageCoordinateSystem.Destroy();
                gridImageCoordinateSystem = null;
            }
        }

        public void SetExtentsAndCoordinateSystem(IMETA ipMeta)
        {
            double x0 = Constant.GS_R8DM;
            double y0 = Constant.GS_R8DM;
            double gx0 = Constant.GS_R8DM;
            double gy0 = Constant.GS_R8DM;
            double rot = Constant.GS_R8DM;

            double xr;
            double yr;

            IPJ_ ipTransform = null;

            try
            {
                SetupCoordinateSystem();
                SetupDewarpedCoordinateSystem();

                if (gridImageHandle.sGetInfo(ref x0, ref y0, ref gx0, ref gy0, ref rot) != 0)
                    throw new ApplicationException("Failed to get grid information");

                ipTransform = IPJ_.ipCreate(gridImageCoordinateSystem, dewarpedGridImageCoordinateSystem);
                if (ipTransform == null)
                    throw new ApplicationException("Failed to create projection object");

                // these are two diagonally opposite corners of the raw dewarped grid
                xr = gx0 + (gridImageHandle.lNX() * x0);
                yr = gy0 + (gridImageHandle.lNY() * y0);


                // 0, NX for Lower Left X position
                // calculate the left-bottom position (after dewarp) as lower-left
                if (ipTransform.sProjBoundingRect2(ref gx0, ref gy0, ref xr, ref yr, Constant.GS_R8DM) != 0)
                    throw new ApplicationException("Failed to reproject bounding box extents");

                GS_D2AREA area = new GS_D2AREA();
                area.dMinX = gx0;
                area.dMaxX = xr;
                area.dMinY = gy0;
                area.dMaxY = yr;

                if (!Util.bSetCoordinateSystem(ipMeta, dewarpedGridImageCoordinateSystem))
                    throw new ApplicationException("Failed to set coordinate system");

                if (!Util.bSetExtents(ipMeta, area))
                    throw new ApplicationException("Failed to set extents");
            }
            finally
            {
                if (ipTransform != null)
                {
                    ipTransform.Destroy();
                }
                if (dewarpedGridImageCoordinateSystem != null)
                {
                    dewarpedGridImageCoordinateSystem.Destroy();
                }
                dewarpedGridImageCoordinateSystem = null;
                if (gridImageCoordinateSystem != null)
                {
                    gridImageCoordinateSystem.Destroy();
                }
                gridImageCoordinateSystem = null;
            }
        }

        // This function was specifically created to fix the issue with gridded images (like adf's) being cached and subsequently not having their extents updated to match
        // the new dataset.  The workaround is to test these cases for files that have been updated.  Ideally, we want a better test for this, but the grid files thus far
        // exist singular in a grid directory, regardless of whether or not the dataset was sorted and carries that extension anyway.  This is a big undertaking to validate
        // everything via GPF_TIMESTAMP field, which must be persisted to the cache directory as well I think...  Use last write time for now as a sort of "sanity" check.
        // If we add the cached file thats in content to the description and the config file's timestamp (with `configFile.LastWriteTime == cachedFile.LastWriteTime')
        // to measure against each other, it is very unlikely that all three of these items would be corrupted if they belong in the cachce, and fixes the issue.
        private bool MustRegenerateCacheAsFileHasChanged()
        {
            // cheap test for whether or not the cached version is not there or if the original file has changed at all
            if (!File.Exists(dewarpedFilename) || !File.Exists(dewarpedFilename + ".gi"))
                return true;

            if (File.Exists(filename + ".xml") && !File.Exists(dewarpedFilename + ".xml"))
                return true;

            // cheap test to determine if the original file has changed at all
            if (File.GetLastWriteTime(filename) >= File.GetLastWriteTime(dewarpedFilename))
                return true;

            if (File.GetLastWriteTime(filename + ".gi") >= File.GetLastWriteTime(dewarpedFilename + ".gi"))
                return true;

            if (File.Exists(filename + ".xml") && File.GetLastWriteTime(filename + ".xml") > File.GetLastWriteTime(dewarpedFilename + ".xml"))
                return true;

            return false;
        }

        private void CopyXML()
        {
            if (File.Exists(filename + ".xml"))
            {
                File.Copy(filename + ".xml", dewarpedFilename + ".xml", true);
                File.SetAttributes(dewarpedFilename + ".xml", FileAttributes.Normal);
            }
        }

        private void CopyITR()
        {
            IITR ipitrTemp = null;

            try
            {
                ipitrTemp = IITR.ipCreate();
                if (gridImageHandle.sGetDefITR(ipitrTemp) == 0)
                {
                    dewarpedGridImageHandle.sSetDefITR(ipitrTemp);
                }
            }
            finally
            {
                if (ipitrTemp != null)
                    ipitrTemp.Destroy();
            }
        }

        private void SetupDewarpedCoordinateSystem()
        {
            dewarpedGridImageCoordinateSystem = IIPJ.ipCreate(gridImageCoordinateSystem);
            // The copy keeps the projection but has its warp removed; that is the target space.
            dewarpedGridImageCoordinateSystem.sClearWarp();
        }

        private void SetupCoordinateSystem()
        {
            gridImageCoordinateSystem = IIPJ.ipCreate();
            gridImageHandle.sGetIPJ(gridImageCoordinateSystem);
        }

        private void SetupFilename()
        {
            string ext = ".grd";
            dewarpedQualifier = "GRD";
            // Rasters are written as TIF, everything else as GRD.
            if (2 == gridImageHandle.sQueryRender()) // 2 means this is a raster
            {
                // Kluge for high bits.
                ext = ".tif";
                dewarpedQualifier = "TIF";
            }

            string dir = filename + ".cache";
            string name = Path.GetFileNameWithoutExtension(filename) + ext;
            
            dewarpedFilename = Path.Combine(dir, name);

            // Unlike the other caches, the directory is created here and never cleared, so a
            // rebuild overwrites the files in place.
            if (!Directory.Exists(dir))
            {
                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch (UnauthorizedAccessException)
                {
                    throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the dewarped dataset.", Context.GetProcessOwner(), Path.GetDirectoryName(dir)));
                }
            }
        }
    }
}
