using System.Runtime.Serialization;

namespace Ixritra.DappleSearch.API.DataContracts
{
    /// <summary>
    /// A bounding box.
    /// </summary>
    [DataContract]
    public class BoundingBox
    {
        /// <summary>
        /// Left side of the bounding box.
        /// </summary>
        [DataMember]
        public double MinX { get; set; }

        /// <summary>
        /// Top of the bounding box.
        /// </summary>
        [DataMember]
        public double MinY { get; set; }

        /// <summary>
        /// Right side of the bounding box.
        /// </summary>
        [DataMember]
        public double MaxX { get; set; }

        /// <summary>
        /// Bottom of the bounding box.
        /// </summary>
        [DataMember]
        public double MaxY { get; set; }

        /// <summary>
        /// Default constructor for serialization.
        /// </summary>
        public BoundingBox() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="minx">Left x corner</param>
        /// <param name="miny">Low corner</param>
        /// <param name="maxx">Right x corner</param>
        /// <param name="maxy">High corner</param>
        public BoundingBox(double minx, double miny, double maxx, double maxy)
        {
            // Values are stored exactly as passed; nothing checks that minx is below maxx or miny
            // below maxy, so callers must keep that order themselves.
            this.MinX = minx;
            this.MinY = miny;
            this.MaxX = maxx;
            this.MaxY = maxy;
        }
    }
}
