namespace Ixritra.Core
{
    using Ixritra.Engine.Core.SWIG;

    /// <summary>Functions that change formats of classes.</summary>
    public class SWIGConvert
    {
        /// <summary>Convert <see cref="Volume"/>to a SWIG version, GS_D3VOLUME</summary>
        /// <param name="volume">The <see cref="Volume"/> to convert.</param>
        /// <returns>The SWIG equivalent of the <see cref="Volume"/>.</returns>
        public static GS_D3VOLUME Convert(Core.Volume volume)
        {
            // The six bounds are copied field by field with no reordering, so a volume whose
            // minimum exceeds its maximum is passed through unchanged.
            GS_D3VOLUME d3V = new GS_D3VOLUME
            {
                dMinX = volume.MinX,
                dMinY = volume.MinY,
                dMinZ = volume.MinZ,
                dMaxX = volume.MaxX,
                dMaxY = volume.MaxY,
                dMaxZ = volume.MaxZ
            };

            return d3V;
        }
        
        /// <summary>Convert <see cref="Area"/>to a SWIG version, GS_D2AREA</summary>
        /// <param name="area">The <see cref="Area"/> to convert.</param>
        /// <returns>The SWIG equivalent of the <see cref="Area"/>.</returns>
        public static GS_D2AREA Convert(Core.Area area)
        {
            // The same field-by-field copy as the volume overload, but only for X and Y, since
            // GS_D2AREA carries no Z.
            GS_D2AREA d3V = new GS_D2AREA
            {
                dMinX = area.MinX,
                dMinY = area.MinY,
                dMaxX = area.MaxX,
                dMaxY = area.MaxY
            };

            return d3V;
        }

        /// <summary>Convert <see cref="Point3D"/>to a SWIG version, GS_D3POINT</summary>
        /// <param name="point">The <see cref="Point3D"/> to convert.</param>
        /// <returns>The SWIG equivalent of the <see cref="Point3D"/>.</returns>
        public static GS_D3POINT Convert(Core.Point3D point)
        {
            // The coordinates are copied as they are; no unit or axis conversion is applied.
            GS_D3POINT result = new GS_D3POINT { dX = point.X, dY = point.Y, dZ = point.Z };
            return result;
        }


        /// <summary>Convert <see cref="GS_D3VOLUME"/> to a <see cref="Volume"/>.</summary>
        /// <param name="volume">The GS_D3VOLUME to convert.</param>
        /// <returns>The converted GS_D3VOLUME.</returns>
        public static Volume Convert(GS_D3VOLUME volume)
        {
            // Constructor argument order is all three minima and then all three maxima, matching
            // the field order used in the opposite conversion.
            return new Volume(volume.dMinX, volume.dMinY, volume.dMinZ, volume.dMaxX, volume.dMaxY, volume.dMaxZ);
        }


        /// <summary>Convert <see cref="GS_D2AREA"/> to a <see cref="Area"/>.</summary>
        /// <param name="area">The GS_D2AREA to convert.</param>
        /// <returns>The converted GS_D2AREA</returns>
        public static Area Convert(GS_D2AREA area)
        {
            // Argument order is minX, minY, maxX, maxY.
            return new Area(area.dMinX, area.dMinY, area.dMaxX, area.dMaxY);
        }


        /// <summary>Convert <see cref="COL_ANY"/> to <see cref="System.Drawing.Color"/></summary>
        /// <param name="color"><see cref="COL_ANY"/> to convert.</param>
        /// <returns>The converted <see cref="System.Drawing.Color"/></returns>
        public static System.Drawing.Color Convert(COL_ANY color)
        {
            // A NULL colour type maps to Transparent rather than throwing, so empty colours can be
            // drawn as nothing.
            if (color.bType == (byte)COL_TYPE.NULL)
                return System.Drawing.Color.Transparent;

            if (color.bType == (byte)COL_TYPE.RGB)
            {
                // Only the three channel bytes are used, so the result is always fully opaque.
                return System.Drawing.Color.FromArgb(color.bRHC, color.bGSM, color.bBVY);
            }

            // Any colour type other than NULL or RGB throws, so callers must not pass other colour
            // models here.
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Builds a fiducial from a start and an increment. For example, start 10.0 with increment
        /// 0.5 places the third sample at 11.0.
        /// </summary>
        public static DB_FID CreateFid(double fidStart, double fidIncrement) 
        {
            return new DB_FID() { dFidStart = fidStart, dFidIncr = fidIncrement };
        }
    }
}
