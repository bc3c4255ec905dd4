/*
 * Opens, creates, reprojects, clips, copies and deletes grid files on disk, returning
 * GridImplementation wrappers for grids it opens or creates. All three open modes share one
 * helper, which creates the native grid with a fixed file type and throws UnmanagedException on a
 * null handle. Whole-file operations call the native static routines inside AP.UsingAP. Copy and
 * Delete treat a grid as its data file plus two companion files named by appending GI_EXT and
 * XML_EXT.
 */
using System;
using System.IO;
using Ixritra.Core.GridImageTransforms;
using Ixritra.CoreMocking;
using Ixritra.Data;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    class GridMethodsImplementation : NonGuiTranslateClass, IGridMethods
    {
        #region Members

        static readonly string XML_EXT = _n(".xml");
        static readonly string GI_EXT = _n(".gi");

        /// <summary>
        /// Fixed native arguments, passed unchanged to ipCreateFile and ipCreateNewFile.
        /// </summary>
        const short GRID_FILE_TYPE = 5;
        const short DEFAULT_DISPLAY_SUBTYPE = 1;

        #endregion

        #region Private Functions
        private IGrid Open(string fileName, IMG_FILE_MODE mode)
        {
            Assert.ThatStringIsNonEmpty(fileName);
            // The mode selects read-only, read-write, or read-write with a fallback to read-only,
            // matching the three public Open methods.
            Ixritra.SWIG.Geolib.IGrid grid = Ixritra.SWIG.Geolib.IGrid.ipCreateFile(
                GRID_FILE_TYPE,
                fileName,
                mode);
            if (grid == null)
                throw new UnmanagedException(_n("IGRID.ipCreateFile"));
            return new GridImplementation(grid);

        }

        private void DeleteFileIfExists(string fileName)
        {
            if (File.Exists(fileName))
                File.Delete(fileName);
        }

        private void CopyFileIfExists(string fileName, string outputFileName)
        {
            if (File.Exists(fileName))
                File.Copy(fileName, outputFileName);
        }

        #endregion

        #region Public Functions

        public IGrid OpenReadOnly(string fileName)
        {
            return Open(fileName, IMG_FILE_MODE.READONLY);
        }

        public IGrid OpenReadWrite(string fileName)
        {
            return Open(fileName, IMG_FILE_MODE.READWRITE);
        }

        public IGrid OpenReadOrWrite(string fileName)
        {
            return Open(fileName, IMG_FILE_MODE.READWRITE_OR_READONLY);
        }

        public IGrid Create(string fileName, DataType dataType, int sizeX, int sizeY)
        {
            Assert.ThatStringIsNonEmpty(fileName);
            // The DataType value is cast to short; the sizes and file name go straight to the
            // native creator, and a null result becomes an UnmanagedException.
            Ixritra.SWIG.Geolib.IGrid grid = Ixritra.SWIG.Geolib.IGrid.ipCreateNewFile((short)dataType, DEFAULT_DISPLAY_SUBTYPE, sizeX, sizeY, fileName);
            if (grid == null)
                throw new UnmanagedException(_n("IGRID.ipCreateNewFile"));
            return new GridImplementation(grid);
        }

        public void ReprojectAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea)
        {
            AP.UsingAP(delegate(IntPtr ap)
            {
                // Area bounds are passed in MinX, MaxX, MinY, MaxY order, unlike the x, y, x, y
                // order the Area constructor takes.
                if (Ixritra.SWIG.Geolib.IGrid.sReprojectAndWindow(ap, inputFileName, outputFileName,
                                              ((CoordinateSystemImplementation)newCoordinateSystem).ipj,
                                              newArea.MinX, newArea.MaxX, newArea.MinY, newArea.MaxY) != 0)
                    throw new UnmanagedException(_("IGrid.sReprojectAndWindow"));
            }
                       );
        }

        public void ClipToPolygon(string inputFileName, string outputFileName, IPolygonList polygon)
        {
            AP.UsingAP(delegate(IntPtr ap)
            {
                // The polygon list's native handle is read through its IPPLY property and passed
                // directly.
                if (Ixritra.SWIG.Geolib.IGrid.sClipToPolygon(ap, inputFileName, polygon.IPPLY, outputFileName) != 0)
                    throw new UnmanagedException(_("IGrid.sClipToPolygon"));
            }
            );
        }

        public IStatistics GetPolygonStatistics(string gridFileName, string polygonFileName)
        {
            Assert.ThatStringIsNonEmpty(gridFileName);
            Assert.ThatStringIsNonEmpty(polygonFileName);
            // The polygon and the opened grid are both disposed on leaving the using blocks, after
            // the statistics have been computed; the statistics object itself is returned to the
            // caller.
            using (PolygonImplementation polygon = new PolygonImplementation(polygonFileName))
            {
                using (IGrid grid = OpenReadOnly(gridFileName))
                {
                    return grid.GetPolygonStatistics(polygon);
                }
            }
        }

        public void Copy(string inputFileName, string outputFileName)
        {
            // A grid copied onto itself is already in place; deleting the target would delete it.
            if (System.IO.Path.GetFullPath(inputFileName) == System.IO.Path.GetFullPath(outputFileName))
                return;
            // The target set is deleted first because File.Copy without an overwrite flag throws
            // when the destination exists; a missing source part is skipped, so the copy holds
            // only the parts the source had.
            Delete(outputFileName);
            //now copy old to new
            CopyFileIfExists(inputFileName, outputFileName);
            CopyFileIfExists(inputFileName + GI_EXT, outputFileName + GI_EXT);
            CopyFileIfExists(inputFileName + XML_EXT, outputFileName + XML_EXT);
        }

        public void Delete(string fileName)
        {
            // Each of the three parts is removed only if present, so deleting a grid that does not
            // exist does nothing.
            DeleteFileIfExists(fileName);
            DeleteFileIfExists(fileName + GI_EXT);
            DeleteFileIfExists(fileName + XML_EXT);
        }

        #endregion
    }
}
