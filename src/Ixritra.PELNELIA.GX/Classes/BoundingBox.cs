/*
 * Holds a 3-D axis-aligned extent and its coordinate system as an XML string, and converts to and
 * from three external bounding-box types. Every constructor first zeroes the extents; all except
 * the copy, the DataContracts and the explicit-string constructors also set the coordinate system
 * to WGS84 XML. Five GXF strings (projection, datum, method, units, local datum) are cached in
 * private fields. The Xml.Client constructor fills them directly; otherwise the getters fill them
 * on first use by parsing CoordinateSystem through SetCoordValues. Equality and hashing use only
 * the extents and the XML text.
 */
using System;

namespace Ixritra.PELNELIA.GX.Classes
{
    [Serializable]
    public class BoundingBox
    {
        /// <summary>
        /// Shared by all instances, so only one Xml.Client-based construction at a time runs its
        /// coordinate-system conversion.
        /// </summary>
        public static object LockObj = new object();

        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MinZ { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double MaxZ { get; set; }
        public string CoordinateSystem { get; set; }

        /// <summary>
        /// Cached GXF strings stay empty until the Xml.Client constructor or SetCoordValues fills
        /// them.
        /// </summary>
        private string projection = string.Empty;
        private string datum = string.Empty;
        private string method = string.Empty;
        private string units = string.Empty;
        private string localDatum = string.Empty;

        public BoundingBox()
        {
            SetDefaultExtents();
            SetDefaultCoordinates();
        }

        /// <summary>
        /// The cached GXF strings are not copied, so the new box rebuilds them from
        /// CoordinateSystem the first time a getter is called.
        /// </summary>
        public BoundingBox(BoundingBox bbox)
        {
            SetDefaultExtents();
            MinX = bbox.MinX;
            MinY = bbox.MinY;
            MinZ = bbox.MinZ;
            MaxX = bbox.MaxX;
            MaxY = bbox.MaxY;
            MaxZ = bbox.MaxZ;
            CoordinateSystem = bbox.CoordinateSystem;
        }

        public BoundingBox(Ixritra.DAP.API.DataContracts.BoundingBox bbox)
        {
            SetDefaultExtents();
            MinX = bbox.MinX;
            MinY = bbox.MinY;
            MinZ = bbox.MinZ;
            MaxX = bbox.MaxX;
            MaxY = bbox.MaxY;
            MaxZ = bbox.MaxZ;
            CoordinateSystem = bbox.CoordinateSystem;
        }

        /// <summary>
        /// Max values come before min values: new BoundingBox(10, 20, 0, 5) gives MinX=0, MinY=5,
        /// MaxX=10, MaxY=20, with Z left at 0.
        /// </summary>
        public BoundingBox(double maxX, double maxY, double minX, double minY)
        {
            SetDefaultExtents();
            SetDefaultCoordinates();
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
        }

        public BoundingBox(double maxX, double maxY, double maxZ, double minX, double minY, double minZ)
        {
            SetDefaultExtents();
            SetDefaultCoordinates();
            MinX = minX;
            MinY = minY;
            MinZ = minZ;
            MaxX = maxX;
            MaxY = maxY;
            MaxZ = maxZ;
        }

        /// <summary>
        /// No WGS84 default is applied, so CoordinateSystem is exactly the argument, even when that
        /// is null.
        /// </summary>
        public BoundingBox(double maxX, double maxY, double minX, double minY, string coordinateSystem)
        {
            SetDefaultExtents();
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
            CoordinateSystem = coordinateSystem;
        }

        public BoundingBox(Ixritra.DAP.Xml.Client.BoundingBox bbox)
        {
            SetDefaultExtents();
            SetDefaultCoordinates();
            MinX = bbox.MinX;
            MinY = bbox.MinY;
            MinZ = bbox.MinZ;
            MaxX = bbox.MaxX;
            MaxY = bbox.MaxY;
            MaxZ = bbox.MaxZ;
            // When the source has no coordinate system, the WGS84 default set above remains.
            if (bbox.CoordinateSystem != null)
            {
                Ixritra.Core.ICoordinateSystem cs = null;
                try
                {
                    lock (LockObj)
                    {
                        projection = bbox.CoordinateSystem.Projection;
                        datum = bbox.CoordinateSystem.Datum;
                        method = bbox.CoordinateSystem.Method;
                        units = bbox.CoordinateSystem.Units;
                        localDatum = bbox.CoordinateSystem.LocalDatum;
                        cs = Ixritra.Core.CoordinateSystem.Create();
                        cs.SetGXFStrings(bbox.CoordinateSystem.Projection, bbox.CoordinateSystem.Datum, bbox.CoordinateSystem.Method, bbox.CoordinateSystem.Units, bbox.CoordinateSystem.LocalDatum);
                        CoordinateSystem = cs.ToXml();
                    }
                }
                finally
                {
                    // Disposes the native coordinate system even if SetGXFStrings or ToXml throws.
                    if (cs != null)
                        cs.Dispose();
                }
            }
        }

        public override bool Equals(object obj)
        {
            var bbox = obj as BoundingBox;
            if (bbox == null)
                return false;

            // The doubles are compared exactly and the XML is compared as ordinal text, so the
            // same system serialized differently counts as unequal.
            return (CoordinateSystem == bbox.CoordinateSystem && MinX == bbox.MinX && MinY == bbox.MinY && MinZ == bbox.MinZ && MaxX == bbox.MaxX && MaxY == bbox.MaxY && MaxZ == bbox.MaxZ);
        }

        public override int GetHashCode()
        {
            // Uses the same fields as Equals. Because XOR cancels equal values, a box with MinX =
            // MaxX = 1 gets nothing from those two fields.
            return ((CoordinateSystem == null ? 0 : CoordinateSystem.GetHashCode()) ^ MinX.GetHashCode() ^ MinY.GetHashCode() ^ MinZ.GetHashCode() ^ MaxX.GetHashCode() ^ MaxY.GetHashCode() ^ MaxZ.GetHashCode());
        }

        private void SetDefaultExtents()
        {
            MinX = 0;
            MinY = 0;
            MinZ = 0;
            MaxX = 0;
            MaxY = 0;
            MaxZ = 0;
        }

        private void SetDefaultCoordinates()
        {
            using (Ixritra.Core.ICoordinateSystem c = Ixritra.Core.CoordinateSystem.Create())
            {
                c.IPJ.MakeWGS84();
                CoordinateSystem = c.ToXml();
            }
        }

        public string GetProjection()
        {
            // return if already got it
            if (!String.IsNullOrEmpty(projection))
                return projection;

            // Fills all five cached strings at once, so the getters called later can return the
            // cache.
            SetCoordValues();

            return projection;
        }

        public string GetDatum()
        {
            // return if already got it
            if (!String.IsNullOrEmpty(datum))
                return datum;

            SetCoordValues();

            return datum;
        }

        public string GetMethod()
        {
            // return if already got it
            if (!String.IsNullOrEmpty(method))
                return method;

            SetCoordValues();

            return method;
        }

        public string GetUnits()
        {
            // return if already got it
            if (!String.IsNullOrEmpty(units))
                return units;

            SetCoordValues();

            return units;
        }

        public string GetLocalDatum()
        {
            // return if already got it
            if (!String.IsNullOrEmpty(units))
                return localDatum;

            SetCoordValues();

            return localDatum;
        }

        private void SetCoordValues()
        {

            // With a null or empty CoordinateSystem nothing is filled, and each getter call tries
            // the parse again.
            if (!String.IsNullOrEmpty(CoordinateSystem))
            {
                using (Ixritra.Core.ICoordinateSystem cs = Ixritra.Core.CoordinateSystem.CreateFromXML(CoordinateSystem))
                {
                    cs.GetGXFStrings(ref projection, ref datum, ref method, ref units, ref localDatum);
                }
            }
        }

        public Ixritra.DAP.Xml.Client.BoundingBox ToXmlBoundingBox()
        {
            // The client type takes max before min. Z and the coordinate system are not carried
            // over.
            return new Ixritra.DAP.Xml.Client.BoundingBox(MaxX, MaxY, MinX, MinY);
        }

        public Ixritra.DAP.API.DataContracts.BoundingBox ToWCFBoundingBox()
        {
            // Carries the coordinate system XML but not the Z extents.
            return new Ixritra.DAP.API.DataContracts.BoundingBox
            {
                MaxX = MaxX,
                MaxY = MaxY,
                MinX = MinX,
                MinY = MinY,
                CoordinateSystem = CoordinateSystem
            };
        }

        public Ixritra.DappleSearch.API.DataContracts.BoundingBox ToDappleSearchBoundingBox()
        {
            // Only the X/Y extents are carried over.
            return new Ixritra.DappleSearch.API.DataContracts.BoundingBox
            {
                MinX = MinX,
                MinY = MinY,
                MaxX = MaxX,
                MaxY = MaxY
            };
        }
    }
}
