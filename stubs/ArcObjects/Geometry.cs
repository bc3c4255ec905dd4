// Stands in for ArcObjects' Geometry library: envelopes, points and spatial references kept as the
// ESRI projection text they were made from. No projection arithmetic is done.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ESRI.ArcGIS.Geometry
{
    public enum esriGeometryType { esriGeometryNull = 0, esriGeometryPoint = 1, esriGeometryMultipoint = 2, esriGeometryPolyline = 3, esriGeometryPolygon = 4, esriGeometryEnvelope = 5 }
    public enum esriSRGeoCSType { esriSRGeoCS_WGS1984 = 4326, esriSRGeoCS_NAD1983 = 4269 }

    public interface IGeometry
    {
        ISpatialReference SpatialReference { get; set; }
        esriGeometryType GeometryType { get; }
        bool IsEmpty { get; }
    }

    public partial interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public partial interface IEnvelope : IGeometry
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        double Width { get; }
        double Height { get; }
    }

    public partial class Envelope : IEnvelope
    {
        public ISpatialReference SpatialReference { get; set; }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryEnvelope; } }
        /// <summary>
        /// A new envelope here has all four bounds at 0, so it is not empty; in ArcObjects a newly
        /// made envelope is empty until its bounds are set.
        /// </summary>
        public bool IsEmpty { get { return XMax < XMin || YMax < YMin; } }
        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }
        public double Width { get { return XMax - XMin; } }
        public double Height { get { return YMax - YMin; } }
    }

    public class EnvelopeClass : Envelope
    {
    }

    public partial class Point : IPoint
    {
        public ISpatialReference SpatialReference { get; set; }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPoint; } }
        /// <summary>
        /// Always false in this stub, even for a new point with X and Y at 0; in ArcObjects a new
        /// point is empty until its coordinates are set.
        /// </summary>
        public bool IsEmpty { get { return false; } }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class PointClass : Point
    {
    }

    public interface ISpatialReference
    {
        string Name { get; }
    }

    public interface IESRISpatialReferenceGEN
    {
        void ExportToESRISpatialReference(out string buffer, out int bytes);
    }

    public partial interface ILinearUnit
    {
        double ConversionFactor { get; }
    }

    public partial interface IGeographicCoordinateSystem : ISpatialReference
    {
    }

    public interface IProjectedCoordinateSystem : ISpatialReference
    {
        ILinearUnit CoordinateUnit { get; }
    }

    /// <summary>A spatial reference held as its ESRI projection text.</summary>
    public partial class SpatialReference : ISpatialReference, IESRISpatialReferenceGEN
    {
        public SpatialReference(string prj)
        {
            Text = prj ?? string.Empty;
        }

        public string Text { get; private set; }

        public string Name
        {
            get
            {
                Match m = Regex.Match(Text, "^\\w+\\[\"([^\"]*)\"");
                return m.Success ? m.Groups[1].Value : "Unknown";
            }
        }

        public void ExportToESRISpatialReference(out string buffer, out int bytes)
        {
            buffer = Text;
            bytes = Text.Length;
        }

        /// <summary>GEOGCS text gives a geographic system, PROJCS a projected one, anything else an unknown one.</summary>
        public static ISpatialReference FromText(string prj)
        {
            string t = (prj ?? string.Empty).Trim();
            if (t.StartsWith("PROJCS", StringComparison.OrdinalIgnoreCase))
                return new ProjectedCoordinateSystem(t);
            if (t.StartsWith("GEOGCS", StringComparison.OrdinalIgnoreCase))
                return new GeographicCoordinateSystem(t);
            return new UnknownCoordinateSystem(t);
        }
    }

    public partial class GeographicCoordinateSystem : SpatialReference, IGeographicCoordinateSystem
    {
        public GeographicCoordinateSystem(string prj) : base(prj) { }
    }

    public class UnknownCoordinateSystem : SpatialReference
    {
        public UnknownCoordinateSystem(string prj) : base(prj) { }
    }

    public partial class LinearUnit : ILinearUnit
    {
        public double ConversionFactor { get; set; }
    }

    public partial class ProjectedCoordinateSystem : SpatialReference, IProjectedCoordinateSystem
    {
        public ProjectedCoordinateSystem(string prj) : base(prj) { }

        /// <summary>The factor of the last UNIT in the text (the projected unit), 1 when none.</summary>
        public ILinearUnit CoordinateUnit
        {
            get
            {
                MatchCollection units = Regex.Matches(Text, "UNIT\\[\"[^\"]*\",\\s*([0-9.eE+-]+)\\]");
                double factor = 1.0;
                if (units.Count > 0)
                    factor = double.Parse(units[units.Count - 1].Groups[1].Value, CultureInfo.InvariantCulture);
                return new LinearUnit { ConversionFactor = factor };
            }
        }
    }

    public partial interface ISpatialReferenceFactory
    {
        void CreateESRISpatialReference(string buffer, out ISpatialReference spatialReference, out int bytesRead);
        IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType);
    }

    public partial class SpatialReferenceEnvironment : ISpatialReferenceFactory
    {
        public void CreateESRISpatialReference(string buffer, out ISpatialReference spatialReference, out int bytesRead)
        {
            if (string.IsNullOrWhiteSpace(buffer))
                throw new System.Runtime.InteropServices.COMException("Invalid projection text");
            spatialReference = SpatialReference.FromText(buffer);
            bytesRead = buffer.Length;
        }

        public IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType)
        {
            if (gcsType == (int)esriSRGeoCSType.esriSRGeoCS_WGS1984)
                return new GeographicCoordinateSystem("GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]");
            // Any code but WGS 1984 gets text holding only a name, so NAD 1983 (4269) has no datum
            // or unit here; ArcObjects builds the full definition for a known code.
            return new GeographicCoordinateSystem("GEOGCS[\"GCS_" + gcsType + "\"]");
        }
    }

    public class SpatialReferenceEnvironmentClass : SpatialReferenceEnvironment
    {
    }

    public interface ITransformation
    {
    }

    public interface IAffineTransformation2D : ITransformation
    {
        ISpatialReference SpatialReference { get; set; }
        void DefineFromEnvelopes(IEnvelope from, IEnvelope to);
    }

    public class AffineTransformation2D : IAffineTransformation2D
    {
        public ISpatialReference SpatialReference { get; set; }
        public IEnvelope From { get; private set; }
        public IEnvelope To { get; private set; }

        /// <summary>
        /// Only stores the two envelopes; ArcObjects computes the affine coefficients that map one
        /// onto the other.
        /// </summary>
        public void DefineFromEnvelopes(IEnvelope from, IEnvelope to)
        {
            From = from;
            To = to;
        }
    }

    public class AffineTransformation2DClass : AffineTransformation2D
    {
    }
}
