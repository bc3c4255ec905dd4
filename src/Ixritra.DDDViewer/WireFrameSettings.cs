/*
 * Gathers wireframing settings into one mutable object: a top-level Mode plus nested option
 * objects for wireframe, ends, tie-line and render, each created with defaults on construction.
 * All members are public fields with no validation, so callers read and write them directly.
 */
using System.Drawing;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Global settings describing how wire framing should work.
    /// </summary>
    /// <remarks>
    /// Use with caution and understanding.
    /// </remarks>
    public class WireFrameSettings
    {
        public enum WireFrameMode
        {
            Disabled = 0,
            WireFrame,
            Ends,
            TieLine,
            Select,
        }
        /// <summary>
        /// Defaults to Disabled, the zero value, since the field has no initializer.
        /// </summary>
        public WireFrameMode Mode;

        public enum PolygonEdgeSplittingMethod
        {
            AverageLengthBased = 0,
            OpposingPolygonBased = 1,
            /// <summary>
            /// AverageLength and OpposingInterpretation are aliases sharing the values 0 and 1, so
            /// both names map to the same member.
            /// </summary>
            AverageLength = AverageLengthBased,
            OpposingInterpretation = OpposingPolygonBased,
        }

        public class WireFrameOptions
        {
            public bool Automatic = true;
            public int Divisions = 3;
            public bool SafeSectionsWithSnapppedVertices;
            public WireFrameSettings.PolygonEdgeSplittingMethod PolygonEdgeSplittingMethod;
        }
        public WireFrameOptions WireFrame = new WireFrameOptions();

        public enum EndsMode
        {
            Flat = 0,
            Conical = 1,
            Rounded = 2,
        }
        public class EndsOptions
        {
            /// <summary>
            /// Defaults to Flat, the zero value.
            /// </summary>
            public EndsMode Mode;
            public double FallOffDistance = 20;
            public int Divisions = 4;
        }
        public EndsOptions Ends = new EndsOptions();

        public class TieLineOptions
        {
        }
        public TieLineOptions TieLine = new TieLineOptions();

        public enum RenderMode
        {
            Smooth = 0,
            Fill = 1,
            Edges = 2,
        }
        public class WireFrameRenderOptions
        {
            public RenderMode Mode = RenderMode.Fill;
            /// <summary>
            /// Zero by default; Colour defaults to an empty Color.
            /// </summary>
            public double Transparency = 0;
            public Color Colour;
        }
        public WireFrameRenderOptions Render = new WireFrameRenderOptions();
    }
}
