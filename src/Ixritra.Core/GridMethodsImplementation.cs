/*
 * Implements the grid operations behind the Grid facade by calling the native SWIG grid layer.
 * Open and Create wrap the returned native handle in GridImplementation and turn a null handle
 * into UnmanagedException. The file-to-file operations run inside AP.UsingAP and treat any
 * non-zero native status as failure. Copy and Delete treat a grid as a main file plus optional
 * sidecar files with the .gi and .xml suffixes, and Copy calls Delete first.
 */
using System;
using Ixritra.CoreMocking;
using SWIG = Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
	internal class GridMethodsImplementation : NonGuiTranslateClass, IGridMethods
	{
		/// <summary>
		/// Shared by the three public open methods, which differ only in the file mode they pass
		/// through.
		/// </summary>
		private IGrid Open(string fileName, SWIG.IMG_FILE_MODE mode)
		{
			Assert.ThatStringIsNonEmpty(fileName);
			SWIG.IGrid ipGrid = SWIG.IGrid.ipCreateFile((short)5, fileName, mode);

			// A null native handle means the open failed; no GridImplementation is built for it.
			if (ipGrid == null)
				throw new UnmanagedException(_n("IGRID.ipCreateFile"));

			return new GridImplementation(ipGrid);
		}

		public IGrid OpenReadOnly(string fileName)
		{
			return Open(fileName, SWIG.IMG_FILE_MODE.READONLY);
		}

		public IGrid OpenReadWrite(string fileName)
		{
			return Open(fileName, SWIG.IMG_FILE_MODE.READWRITE);
		}

		public IGrid OpenReadOrWrite(string fileName)
		{
			return Open(fileName, SWIG.IMG_FILE_MODE.READWRITE_OR_NEW);
		}

		public IGrid Create(string fileName, Data.DataType dataType, int sizeX, int sizeY)
		{
			Assert.ThatStringIsNonEmpty(fileName);
			// The data type enum is passed to native code as its underlying numeric value.
			SWIG.IGrid ipGrid = SWIG.IGrid.ipCreateNewFile((short)dataType, (short)1, sizeX, sizeY, fileName);

			if (ipGrid == null)
				throw new UnmanagedException(_n("IGRID.ipCreateNewFile"));

			return new GridImplementation(ipGrid);
		}

		public void ReprojectAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea)
		{
            // UsingAP supplies the native handle for the call, and a non-zero native status is
            // turned into UnmanagedException inside the lambda.
            AP.UsingAP((ap) =>
			{
				// The cast requires a CoordinateSystemImplementation, so any other
				// ICoordinateSystem throws InvalidCastException. The area is passed in the order
				// min X, max X, min Y, max Y.
				if (SWIG.IGrid.sReprojectAndWindow(ap, inputFileName, outputFileName, ((CoordinateSystemImplementation)newCoordinateSystem).ipj, newArea.MinX, newArea.MaxX, newArea.MinY, newArea.MaxY) != 0)
					throw new UnmanagedException(@_("IGrid.sReprojectAndWindow"));
			});
		}

		public void ReprojectReInterpolateAndWindow(string inputFileName, string outputFileName, ICoordinateSystem newCoordinateSystem, Area newArea, double cellSizeX, double cellSizeY)
		{
            AP.UsingAP((ap) =>
			{
                if (SWIG.IGrid.sReprojectReInterpolateAndWindow(ap, inputFileName, outputFileName, ((CoordinateSystemImplementation)newCoordinateSystem).ipj, newArea.MinX, newArea.MaxX, newArea.MinY, newArea.MaxY, cellSizeX, cellSizeY) != 0)
					throw new UnmanagedException(@_("IGrid.sReprojectReInterpolateAndWindow"));
			});
		}

		public void Resample(string inputFileName, string outputFileName, double originX, double originY, double dX, double dY, int nX, int nY)
		{
            AP.UsingAP((ap) =>
			{
				// The output lattice is given by its origin, the cell spacing dX and dY, and the
				// cell counts nX and nY, all passed to native code unchanged.
				if (SWIG.IGrid.sResample(ap, inputFileName, outputFileName, originX, originY, dX, dY, nX, nY) != 0)
					throw new UnmanagedException(@_("IGrid.Resample"));
			});
		}

		public void Math(string expression, System.Collections.Generic.IDictionary<string, IGrid> inputs)
		{
			// Names and grids go into two parallel vectors, so the name at each index binds the
			// grid at the same index. The order follows dictionary enumeration.
			SWIG.VectorOfStrings variables = new SWIG.VectorOfStrings(inputs.Count);
			SWIG.VectorOfIGrids grids = new SWIG.VectorOfIGrids(inputs.Count);
			foreach (System.Collections.Generic.KeyValuePair<string, IGrid> input in inputs)
			{
				Assert.ThatStringIsNonEmpty(input.Key);
				Assert.ThatReferenceIsValid(input.Value);

				variables.Add(input.Key);
				// Each value must be a GridImplementation, because its native grid handle is read
				// directly.
				grids.Add((input.Value as GridImplementation).grid);
			}

            AP.UsingAP((ap) =>
			{
				if (SWIG.IGrid.sMath(ap, expression, variables, grids) != 0)
					throw new UnmanagedException(@_("IGrid.sMath"));
			});
		}

		public void ClipToPolygon(string inputFileName, string outputFileName, IPolygonList polygon, bool resizeToData)
		{
			AP.UsingAP((ap) =>
            {
                if (SWIG.IGrid.sClipToPolygon(ap, inputFileName, polygon.IPPLY, resizeToData, outputFileName) != 0)
                    throw new UnmanagedException(@_("IGrid.sClipToPolygon"));
            });
		}

		public IStatistics GetPolygonStatistics(string gridFileName, string polygonFileName)
		{
			Assert.ThatStringIsNonEmpty(gridFileName);
			Assert.ThatStringIsNonEmpty(polygonFileName);

			// Both the polygon and the opened grid are disposed when the block exits, after the
			// statistics have been computed.
			using (PolygonImplementation polygon = new PolygonImplementation(polygonFileName))
			using (IGrid grid = OpenReadOnly(gridFileName))
			{
				return grid.GetPolygonStatistics(polygon);
			}
		}

		public void Copy(string inputFileName, string outputFileName)
		{
			// A grid copied onto itself is already in place; deleting the target would delete it.
			if (System.IO.Path.GetFullPath(inputFileName) == System.IO.Path.GetFullPath(outputFileName))
				return;

			// File.Copy without overwrite throws if the target exists. Stale target files are
			// therefore removed first, including sidecars that the source may not have.
			Delete(outputFileName);

            CopyFileIfExists(inputFileName, outputFileName);
			// Sidecar names are the full file name plus a suffix. For example, copying a.grd also
			// copies a.grd.gi and a.grd.xml, and any of these that is missing is skipped.
			CopyFileIfExists(inputFileName + GI_EXT, outputFileName + GI_EXT);
			CopyFileIfExists(inputFileName + XML_EXT, outputFileName + XML_EXT);		
		}

		public void Delete(string fileName)
		{
			// Missing files are ignored, so deleting a grid that does not exist does nothing.
			DeleteFileIfExists(fileName);
			DeleteFileIfExists(fileName + GI_EXT);
			DeleteFileIfExists(fileName + XML_EXT);
		}

        private void DeleteFileIfExists(string fileName)
        {
            if (System.IO.File.Exists(fileName))
                System.IO.File.Delete(fileName);
        }

        private void CopyFileIfExists(string fileName, string outputFileName)
        {
            if (System.IO.File.Exists(fileName))
                System.IO.File.Copy(fileName, outputFileName);
        }

        private static readonly string XML_EXT = _n(".xml");
        private static readonly string GI_EXT = _n(".gi");
	}
}
