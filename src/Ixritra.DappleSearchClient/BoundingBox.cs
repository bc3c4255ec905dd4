/*
 * Holds a longitude/latitude rectangle. The public constructor checks that X lies within -180..180
 * and Y within -90..90, with min not above max on each axis. The property setters are public and
 * do not repeat these checks. Equals and GetHashCode compare the four coordinates by value. The
 * attached converter renders the box as a labelled string.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Ixritra.DappleSearchClient
{
    [TypeConverter(typeof(BoundingBoxConverter))]
    public class BoundingBox
    {
        public double MinX
        {
            get;
            set;
        }

        public double MinY
        {
            get;
            set;
        }

        public double MaxX
        {
            get;
            set;
        }

        public double MaxY
        {
            get;
            set;
        }

        public BoundingBox(double minX, double minY, double maxX, double maxY)
        {
            CheckValues(minX, maxX, minY, maxY);

            this.MinX = minX;
            this.MinY = minY;
            this.MaxX = maxX;
            this.MaxY = maxY;
        }

        BoundingBox()
        {
        }

        /// <summary>
        /// Only the outer edges are range-checked, but together with the ordering checks every
        /// coordinate ends up in range. For example, (-190, 0, 10, 10) fails on MinX and (10, 0, 5,
        /// 5) fails on X order. Equal min and max values pass and give a zero-width box.
        /// </summary>
        static void CheckValues(double minX, double maxX, double minY, double maxY)
        {
            if (minX < -180)
            {
                throw new ArgumentException("MinX value cannot be less than -180");
            }

            if (maxX > 180)
            {
                throw new ArgumentException("MaxX value cannot be greater than 180");
            }

            if (minY < -90)
            {
                throw new ArgumentException("MinY value cannot be less than -90");
            }

            if (maxY > 90)
            {
                throw new ArgumentException("MaxY value cannot be greater than 90");
            }

            if (minX > maxX)
            {
                throw new ArgumentException("MaxX value must be greater than MinX value");
            }

            if (minY > maxY)
            {
                throw new ArgumentException("MaxY value must be greater than MinY value");
            }
        }

        /// <summary>
        /// Any non-BoundingBox argument, null included, gives false. Otherwise the boxes are equal
        /// only when all four doubles compare exactly equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            BoundingBox other = obj as BoundingBox;

            if (other == null)
            {
                return false;
            }

            return this.MinX == other.MinX && this.MinY == other.MinY &&
                   this.MaxX == other.MaxX && this.MaxY == other.MaxY;
        }

        /// <summary>
        /// XOR of the four coordinate hashes, so boxes that are equal under Equals always hash
        /// alike. Boxes with different coordinates may still collide.
        /// </summary>
        public override int GetHashCode()
        {
            return MinX.GetHashCode() ^ MinY.GetHashCode() ^
                   MaxX.GetHashCode() ^ MaxY.GetHashCode();
        }
    }

    public class BoundingBoxConverter : TypeConverter
    {
        /// <summary>
        /// Only string conversion is handled here. Every other destination type goes to the base
        /// TypeConverter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                BoundingBox boundingBox = value as BoundingBox;

                // F4 rounds each coordinate to four decimals, and the passed culture picks the
                // separator. For example, MinX -75.5 becomes "MinLon:-75.5000".
                return String.Format(culture, "MinLon:{0:F4} MinLat:{1:F4} MaxLon:{2:F4} MaxLat:{3:F4}",
                                     boundingBox.MinX, boundingBox.MinY, boundingBox.MaxX, boundingBox.MaxY);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
