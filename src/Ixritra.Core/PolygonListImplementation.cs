/*
 * Wraps a native polygon list handle (IPPLY) and turns nonzero native statuses into
 * UnmanagedException. Constructors create the list empty, load it from a table file, or build a
 * single polygon from points or from an Area's corner points; if construction fails, the handle is
 * destroyed and released. Polygons are read back by index, and the list's coordinate system can be
 * read, set or changed. The clipping helpers follow the same two-step code-vector pattern as
 * PolygonImplementation, and Save writes the list back to a table file.
 */
using System;
using System.Collections.Generic;

using static Ixritra.Core.Data;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    internal class PolygonListImplementation : NonGuiTranslateClass, IPolygonList, IDisposable
    {
        /// <summary>
        /// Shared by every member; Dispose destroys it and sets it to null.
        /// </summary>
        internal IPPLY pply;

        private void Init()
        {
            pply = IPPLY.ipCreate();
            if (pply == null)
                throw new UnmanagedException(_n("IPPLY.ipCreate"));
        }

        #region Constructor

        public PolygonListImplementation()
        {
            Init();
        }

        public PolygonListImplementation(string fileName)
        {
            // An empty name fails here, before any native handle is created.
            Assert.ThatStringIsNonEmpty(fileName);

            try
            {
                pply = IPPLY.ipCreate();
                if (pply == null)
                    throw new UnmanagedException(_n("IPPLY.ipCreate"));

                if (pply.sLoadTable(fileName) != 0)
                    throw new UnmanagedException(_n("IPPLY.sLoadTable"));
            }
            catch (System.Exception)
            {
                if (pply != null)
                {
                    pply.Destroy();
                    pply.Dispose();
                }
                throw;
            }

        }

        public PolygonListImplementation(IList<Point2D> points)
        {
            // Init is outside the try, so if creation fails there is no handle to clean up; a
            // later failure destroys and releases the handle.
            Init();

            try
            {
                // The temporary polygon is disposed as soon as Add returns.
                using (var poly = Polygon.Create(points))
                {
                    Add(poly);
                }
            }
            catch (System.Exception)
            {
                if (this.pply != null)
                {
                    pply.Destroy();
                    pply.Dispose();

                }
                throw;
            }
        }

        /// <summary>
        /// Delegates to the point-list constructor with the area's PolygonPoints, so the result is
        /// a list holding one polygon.
        /// </summary>
        public PolygonListImplementation(Area area)
            : this(area.PolygonPoints)
        {

        }

        #endregion

        #region Properties

        #region IPolygonList Members

        public bool HasCoordinateSystem
        {
            get
            {
                // Each read creates one coordinate system object and disposes it after the flag
                // has been read.
                using (var cs = GetCoordinateSystem())
                {
                    return cs.HasCoordinateSystem;
                }
            }
        }

        #endregion

        #endregion

        #region Other

        public Area Area
        {
            get
            {
                // Same pattern as the single-polygon extent: the temporary struct is disposed once
                // its bounds have been copied.
                using (GS_D2AREA d2Area = new GS_D2AREA())
                {
                    if (this.pply.sExtent(d2Area) != 0)
                        throw new UnmanagedException(_n("IPPLY.sExtent"));

                    return new Area(d2Area.dMinX, d2Area.dMinY, d2Area.dMaxX, d2Area.dMaxY);
                }
            }
        }

        /// <summary>
        /// Gets the polygon count in list.
        /// </summary>
        public int Count { get { return pply.lGetNum(); } }

        /// <summary>
        /// Exposes the raw handle; PolygonImplementation.ClipToArea writes its clipped output
        /// through this handle.
        /// </summary>
        public IPPLY IPPLY { get { return pply; } }

        /// <summary>
        /// Averages the per-polygon averages, so each polygon counts once whatever its vertex
        /// count. For example, polygon averages (0,0) and (4,2) give (2,1). With a Count of 0, the
        /// double divisions give NaN.
        /// </summary>
        public Point2D ComputeAveragePoint()
        {
            double x = 0, y = 0;
            for (int i = 0; i < this.Count; i++)
            {
                Point2D av = this.GetPoints(i).ComputeAverage();
                x += av.X;
                y += av.Y;
            }
            return new Point2D(x / Count, y / Count);
        }

        /// <summary>
        /// polygonId is passed straight to the native unload; an unknown index shows up as a
        /// nonzero status and an exception.
        /// </summary>
        public Point2D[] GetPoints(int polygonId)
        {
            using (IVector vvx = Vector.Create(DataType.DOUBLE))
            {
                using (IVector vvy = Vector.Create(DataType.DOUBLE))
                {
                    if (this.pply.sUnLoadVV(((VectorImplementation)vvx).GetVV(), ((VectorImplementation)vvy).GetVV(), polygonId) != 0)
                        throw new UnmanagedException("IPLY.sUnlLoadVV");
                    return Point2D.FromArrays(vvx.GetDoubleArray(), vvy.GetDoubleArray());
                }
            }
        }

        /// <summary>
        /// Insert a polygon into a polygon list
        /// </summary>
        /// <param name="polygon"></param>
        public void Add(IPolygon polygon)
        {
            // Requires a PolygonImplementation, because the cast is needed to reach its native
            // handle; any other IPolygon causes an InvalidCastException.
            if (this.pply.sLoadPLY(((PolygonImplementation)polygon).IPLY, false) != 0)
                throw new UnmanagedException("IPLY.sLoadPLY");
        }

        /// <summary>
        /// The caller owns and must dispose the result; if the native read fails, the object is
        /// disposed before the exception is rethrown.
        /// </summary>
        public ICoordinateSystem GetCoordinateSystem()
        {
            CoordinateSystemImplementation iPJ = new CoordinateSystemImplementation();
            try
            {
                if (this.pply.sGetIPJ(iPJ.IPJ) != 0)
                    throw new UnmanagedException(_n("IPPLY.sGetIPJ"));
            }
            catch (System.Exception)
            {
                iPJ.Dispose();
                throw;
            }

            return iPJ;
        }

        public void SetCoordinateSystem(ICoordinateSystem cs)
        {
            // Uses the native sSetIPJ, while Reproject calls sChangeIPJ.
            if (this.pply.sSetIPJ(cs.IPJ) != 0)
                throw new UnmanagedException(_n("IPPLY.sSetIPJ"));
        }

        public void Reproject(ICoordinateSystem newCoordinateSystem)
        {
            if (this.pply.sChangeIPJ(newCoordinateSystem.IPJ) != 0)
                throw new UnmanagedException(_n("IPPLY.sChangeIPJ"));
        }

        private void ClipPointVV(IVector x, IVector y, IVector s)
        {
            // The native list writes clip codes into s for the points in x and y.
            if (this.pply.sClipPointVV(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)s).GetVV()) != 0)
                throw new UnmanagedException(_n("IPLY.sClipPointVV"));
        }

        private void DummyClippedVVs(IVector x, IVector y, IVector s, int clipType)
        {
            // Uses the static single-polygon routine on the codes in s; it needs ClipPointVV to
            // have filled s first.
            if (IPLY.sDummyClippedVVs(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)s).GetVV(), (short)clipType) != 0)
                throw new UnmanagedException(_n("IPLY.sDummyClippedVVs"));
        }

        /// <summary>
        /// Clips the vectors to outside a polygon based on their coordinates form this polygon object
        /// </summary>
        /// <param name="x">The vector of X coordinates</param>
        /// <param name="y">The vector of Y coordinates</param>
        public void ClipVectorsOutside(IVector x, IVector y)
        {
            using (VectorImplementation vvClip = new VectorImplementation(DataType.SHORT))
            {
                ClipPointVV(x, y, vvClip);
                DummyClippedVVs(x, y, vvClip, 1);

            }
        }

        /// <summary>
        /// This method will remove values which are outside the polygon.
        /// </summary>
        /// <param name="x">This filter vector identifies which elements will be considered for removal.</param>
        /// <param name="y">This filter vector identifies which elements will be considered for removal.</param>
        /// <param name="data">This is the vector from which all dummy values will be removed</param>
        public void RemoveDataOutside(IVector x, IVector y, IVector data)
        {
            using (VectorImplementation vvClip = new VectorImplementation(DataType.SHORT))
            {
                ClipPointVV(x, y, vvClip);
                // In the short code vector only code 1 falls in [0.5, 1.5]; those positions become
                // dummy and are dropped together from x, y and data.
                vvClip.DummyRangeWithInclusiveBounds(0.5, 1.5);
                vvClip.RemoveValuesFromInputVectorsWhereThisVectorIsDummy(new List<IVector>() { x, y, data });
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (this.pply != null)
            {
                // Destroys the native list, then releases the wrapper and nulls the field, so a
                // repeated Dispose does nothing.
                this.pply.Destroy();
                this.pply.Dispose();
                this.pply = null;
            }
        }

        #endregion

        #region Methods

        #region Methods - file

        public void Save(string fileName)
        {
            // A nonzero status from the native save throws; the file name is not checked here,
            // unlike in the file constructor.
            if (this.pply.sSaveTable(fileName) != 0)
                throw new UnmanagedException(_n("IPPLY.sSaveTable"));
        }

        #endregion

        #endregion

    }

}
