/*
 * Wraps one native polygon handle (IPLY) from the SWIG engine bindings, and turns every nonzero
 * native status into an UnmanagedException. Constructors create the handle empty, load it from a
 * table file, or fill it from points. Points cross the boundary as a pair of double vectors, one
 * for X and one for Y. The clipping methods get clip codes from the native polygon in a temporary
 * short vector, then use those codes to dummy or remove entries in the caller's vectors. Every
 * member uses the shared handle, which Dispose sets to null.
 */
using System;
using System.Collections.Generic;

using static Ixritra.Core.Data;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    internal class PolygonImplementation : NonGuiTranslateClass, IPolygon, IDisposable
    {
        /// <summary>
        /// Set by Init or the file constructor and cleared by Dispose; internal so that other
        /// classes in the assembly can reach the raw handle.
        /// </summary>
        internal IPLY ply;

        #region Private

        private void Init()
        {
            // A null result throws at once, so a constructed object never holds a null handle.
            this.ply = IPLY.ipCreate();
            if (this.ply == null)
                throw new UnmanagedException(_n("IPLY.ipCreate"));
        }

        /// <summary>
        /// Loads this polygon into a newly created native polygon list, which is returned to the
        /// caller and is not held by this object.
        /// </summary>
        internal IPPLY GetPPLY()
        {
            IPPLY ppPly = IPPLY.ipCreate();
            if (ppPly == null)
                throw new UnmanagedException(_n("GetPPLY : IPPLY.ipCreate"));

            if (ppPly.sLoadPLY(this.ply, false) != 0)
                throw new UnmanagedException(_n("GetPPLY : sLoadPLY"));

            return ppPly;
        }

        #endregion

        #region Constructor

        public PolygonImplementation()
        {
            Init();
        }

        /// <summary>
        /// Creates the handle and fills it from the named table; if either step fails, the handle
        /// is destroyed and the exception is rethrown.
        /// </summary>
        public PolygonImplementation(string fileName)
        {
            Assert.ThatStringIsNonEmpty(fileName);

            try
            {
                this.ply = IPLY.ipCreate();
                if (this.ply == null)
                    throw new UnmanagedException(_n("IPLY.ipCreate"));

                if (this.ply.sLoadTable(fileName) != 0)
                    throw new UnmanagedException(_n("IPLY.sLoadTable"));
            }
            catch (System.Exception)
            {
                if (this.ply != null)
                    this.ply.Destroy();
                throw;
            }
        }

        /// <summary>
        /// Init sits inside the try so that a SetPoints failure still destroys the new handle; if
        /// Init itself throws, ply stays null and the guard skips cleanup.
        /// </summary>
        public PolygonImplementation(IList<Point2D> points)
        {
            try
            {
                Init();
                SetPoints(points);
            }
            catch (System.Exception)
            {
                if (this.ply != null)
                    this.ply.Destroy();
                throw;
            }
        }

        #endregion

        #region Properties

        #region IPolygon Members

        public bool HasCoordinateSystem
        {
            get
            {
                // Each read creates one coordinate system object and disposes it once the flag has
                // been read.
                using (var cs = GetCoordinateSystem())
                {
                    return cs.HasCoordinateSystem;
                }
            }
        }

        #endregion

        #endregion

        #region Methods

        #region IPolygon Members

        public void ChangeCoordinateSystem(ICoordinateSystem coord)
        {
            // A nonzero status from sChangeIPJ throws, and the polygon's coordinate system is left
            // as the native call left it.
            if (this.ply.sChangeIPJ(coord.IPJ) != 0)
                throw new UnmanagedException(_n("IPLY.sChangeiPJ"));
        }

        #endregion

        #endregion

        #region Other

        /// <summary>
        /// IPLY handle for this polygon
        /// </summary>
        public IPLY IPLY { get { return this.ply; } }

        #region IPolygon Members

        public Area Area
        {
            get
            {
                // The native extent is read into a temporary struct, which is disposed after its
                // four bounds are copied into the returned Area.
                using (GS_D2AREA d2Area = new GS_D2AREA())
                {
                    if (this.ply.sExtent(d2Area) != 0)
                        throw new UnmanagedException(_n("IPLY.sExtent"));

                    return new Area(d2Area.dMinX, d2Area.dMinY, d2Area.dMaxX, d2Area.dMaxY);
                }
            }
        }

        public Point2D[] GetPoints()
        {
            // The vectors start empty and are filled by the native unload; FromArrays pairs X[i]
            // with Y[i], and both vectors are disposed after the copy.
            using (IVector vvx = Vector.Create(DataType.DOUBLE))
            {
                using (IVector vvy = Vector.Create(DataType.DOUBLE))
                {
                    // The casts need vectors whose concrete type is VectorImplementation; any
                    // other IVector causes an InvalidCastException.
                    if (this.ply.sUnLoadVV(((VectorImplementation)vvx).GetVV(), ((VectorImplementation)vvy).GetVV()) != 0)
                        throw new UnmanagedException("IPLY.sUnlLoadVV");

                    return Point2D.FromArrays(vvx.GetDoubleArray(), vvy.GetDoubleArray());
                }
            }
        }

        public void SetPoints(IList<Point2D> points)
        {
            double[] x;
            double[] y;

            // Splits the points into parallel X and Y arrays, which are wrapped in temporary
            // vectors for the native load.
            points.ToArrays(out x, out y);

            using (IVector vvx = Vector.Create(x))
            {
                using (IVector vvy = Vector.Create(y))
                {
                    if (this.ply.sLoadVV(((VectorImplementation)vvx).GetVV(), ((VectorImplementation)vvy).GetVV()) != 0)
                        throw new UnmanagedException("IPLY.sLoadVV");
                }
            }
        }

        public Point2D ComputeAveragePoint()
        {
            // Unloads a fresh copy of the vertices on every call, then averages them.
            return GetPoints().ComputeAverage();
        }

        /// <summary>
        /// The caller owns the returned object and must dispose it; if the native read fails, the
        /// object is disposed before the exception is rethrown.
        /// </summary>
        public ICoordinateSystem GetCoordinateSystem()
        {
            CoordinateSystemImplementation iPJ = new CoordinateSystemImplementation();
            try
            {
                if (this.ply.sGetIPJ(iPJ.IPJ) != 0)
                    throw new UnmanagedException(_n("IPLY.sGetIPJ"));
            }
            catch (System.Exception)
            {
                iPJ.Dispose();
                throw;
            }

            return iPJ;
        }

        private void ClipPointVV(IVector x, IVector y, IVector s)
        {
            // The native polygon writes a clip code into s for the points given by x and y.
            if (this.ply.sClipPointVV(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)s).GetVV()) != 0)
                throw new UnmanagedException(_n("IPLY.sClipPointVV"));
        }

        private void DummyClippedVVs(IVector x, IVector y, IVector s, int clipType)
        {
            // A static native call that works only from the codes already in s, so ClipPointVV
            // must run first.
            if (IPLY.sDummyClippedVVs(((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), ((VectorImplementation)s).GetVV(), (short)clipType) != 0)
                throw new UnmanagedException(_n("IPLY.sDummyClippedVVs"));
        }

        public void ClipVectorsOutside(IVector x, IVector y)
        {
            // Codes are computed first and then applied with clip type 1; the temporary code
            // vector is disposed afterwards.
            using (VectorImplementation vvClip = new VectorImplementation(DataType.SHORT))
            {
                ClipPointVV(x, y, vvClip);
                DummyClippedVVs(x, y, vvClip, 1);
            }
        }

        public void RemoveDataOutside(IVector x, IVector y, IVector data)
        {
            using (VectorImplementation vvClip = new VectorImplementation(DataType.SHORT))
            {
                ClipPointVV(x, y, vvClip);
                // Marks as dummy every code between 0.5 and 1.5, which in a short vector means
                // code 1. For example, codes [0,1,2] become [0,dummy,2], so the second element is
                // removed from x, y and data alike.
                vvClip.DummyRangeWithInclusiveBounds(0.5, 1.5);
                vvClip.RemoveValuesFromInputVectorsWhereThisVectorIsDummy(new List<IVector>() { x, y, data });
            }
        }

        public void ClipToArea(Area area, IPolygonList polygonList)
        {
            Assert.ThatReferenceIsValid(polygonList);

            // The bounds are copied field by field into the native area struct; the clipped result
            // is written into polygonList's native handle.
            GS_D2AREA area2d = new GS_D2AREA();
            area2d.dMinX = area.MinX;
            area2d.dMinY = area.MinY;
            area2d.dMaxX = area.MaxX;
            area2d.dMaxY = area.MaxY;

            if (this.ply.sClipArea(true, area2d, polygonList.IPPLY, 0) != 0)
                throw new UnmanagedException(_n("IPLY.sClipArea"));
        }

        public void ClipLine(Point2D p1, Point2D p2, IVector x, IVector y, out bool isFirstPointOfLineInsidePolygon)
        {
            Assert.ThatReferenceIsValid(x);
            Assert.ThatReferenceIsValid(y);

            GS_D2LINE line = new GS_D2LINE();
            line.P1 = new GS_D2POINT();
            line.P1.dX = p1.X;
            line.P1.dY = p1.Y;

            line.P2 = new GS_D2POINT();
            line.P2.dX = p2.X;
            line.P2.dY = p2.Y;

            // A one-element array used to receive the native flag.
            short[] isFirst = new short[1];

            if (this.ply.sClipLineIntXY(line, ((VectorImplementation)x).GetVV(), ((VectorImplementation)y).GetVV(), isFirst) != 0)
                throw new UnmanagedException(_n("IPLY.sClipLineIntXY"));

            int temporary;
            // Inverts the native flag: a nonzero value gives false, and zero gives true. For
            // example, isFirst[0] = 1 sets temporary to 0, so the out value is false.
            if (isFirst[0] != 0)
                temporary = 0;
            else
                temporary = 1;

            isFirstPointOfLineInsidePolygon = temporary != 0;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Destroys the native polygon, then releases its wrapper and nulls the field, so a
            // second call does nothing.
            if (this.ply != null)
            {
                this.ply.Destroy();
                this.ply.Dispose();
                this.ply = null;
            }
        }

        #endregion

        #endregion
    }

}
