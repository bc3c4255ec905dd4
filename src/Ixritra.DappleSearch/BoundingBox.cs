/*
 * Holds a rectangle as four float edges and converts it between forms: a WMS coordinate-string
 * extent, plain clamped coordinates, a Layer database row, a binary stream, XML and an Area. The
 * reprojecting constructor and Reproject both hold Utility.GlobalLockObj while they build two
 * coordinate systems, and both dispose them in finally blocks. store and retrieve use one fixed
 * field order, so the two must change together. Canonicalize rewrites a box whose min x exceeds
 * its max x so that both x edges fall within -180..180.
 */
using System;
using System.Xml;
using System.Linq;
using System.Text;
using System.IO;
using Ixritra.Core;
using System.Web;
using Ixritra.DappleSearch.Database;

namespace Ixritra.DappleSearch
{
    public class BoundingBox
    {
        /// <summary>
        /// Only the reprojecting constructor checks that min is at most max; the clamping
        /// constructor and the setters accept either order.
        /// </summary>
        float m_dMinx;
        float m_dMaxx;
        float m_dMiny;
        float m_dMaxy;

        /// <summary>
        /// Projects the extent from the _crs coordinate string into the CreateLL system and keeps
        /// the result. It throws ReprojectException when an x edge falls outside ±360, a y edge
        /// falls outside ±180, or a min edge exceeds its max.
        /// </summary>
        public BoundingBox(string _crs, float _minx, float _miny, float _maxx, float _maxy)
        {
            lock (Utility.GlobalLockObj)
            {
                ICoordinateSystem srcCS = null;
                ICoordinateSystem destCS = null;

                try
                {
                    Area latLongArea = new Area(_minx, _miny, _maxx, _maxy);
                    srcCS = CoordinateSystem.CreateFromWMSCoordinateString(_crs);
                    destCS = CoordinateSystem.CreateLL();
                    // ProjectBoundingArea rewrites latLongArea in place through ref, so the fields
                    // below read the projected values.
                    srcCS.ProjectBoundingArea(ref latLongArea, destCS);

                    m_dMinx = (float)latLongArea.MinX;
                    m_dMiny = (float)latLongArea.MinY;
                    m_dMaxx = (float)latLongArea.MaxX;
                    m_dMaxy = (float)latLongArea.MaxY;

                    // Check for obviously wrong results:
                    if (m_dMinx > 360 || m_dMinx < -360 ||
                        m_dMaxx > 360 || m_dMaxx < -360 ||
                        m_dMiny > 180 || m_dMiny < -180 ||
                        m_dMaxy > 180 || m_dMaxy < -180 ||
                        m_dMinx > m_dMaxx ||
                        m_dMiny > m_dMaxy)
                    {
                        // The throw happens inside try, so the finally block still disposes both
                        // coordinate systems.
                        throw new Ixritra.DappleSearch.DataStore.ReprojectException(string.Format("{0}[{1},{2}]->[{3},{4}] fails projection", _crs, _minx, _miny, _maxx, _maxy));
                    }
                }
                finally
                {
                    // Either Create call may throw before its variable is assigned, so each system
                    // is disposed only if it exists.
                    if (srcCS != null)
                    {
                        srcCS.Dispose();
                    }

                    if (destCS != null)
                    {
                        destCS.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clamps x to [-180,180] and y to [-90,90] without reordering; for example, minx -200
        /// becomes -180, and a minx of 170 with a maxx of -170 keeps that order.
        /// </summary>
        public BoundingBox(float _minx, float _miny, float _maxx, float _maxy)
        {
            _minx = (float)Math.Max(-180, Math.Min(180, _minx));
            _maxx = (float)Math.Max(-180, Math.Min(180, _maxx));
            _miny = (float)Math.Max(-90, Math.Min(90, _miny));
            _maxy = (float)Math.Max(-90, Math.Min(90, _maxy));


            m_dMinx = _minx;
            m_dMaxx = _maxx;
            m_dMiny = _miny;
            m_dMaxy = _maxy;
        }

        // empty constructor
        private BoundingBox()
        {

        }

        public float MinX
        {
            get
            {
                return m_dMinx;
            }
            set
            {
                m_dMinx = value;
            }
        }

        public float MinY
        {
            get
            {
                return m_dMiny;
            }
            set
            {
                m_dMiny = value;
            }
        }

        public float MaxX
        {
            get
            {
                return m_dMaxx;
            }
            set
            {
                m_dMaxx = value;
            }
        }

        public float MaxY
        {
            get
            {
                return m_dMaxy;
            }
            set
            {
                m_dMaxy = value;
            }
        }

        /// <summary>
        /// Returns the width, not a position: minx -10 and maxx 30 give 40. The result is negative
        /// when minx exceeds maxx.
        /// </summary>
        public float Longitude
        {
            get
            {
                return m_dMaxx - m_dMinx;
            }
        }

        /// <summary>
        /// Returns the height, max y minus min y, on the same terms as Longitude.
        /// </summary>
        public float Latitude
        {
            get
            {
                return m_dMaxy - m_dMiny;
            }
        }

        /// <summary>
        /// layerId must name an existing row, because GetLayerWithId returns null when nothing
        /// matches. The float edges are widened into the Layer's double columns before SaveChanges
        /// writes them.
        /// </summary>
        public void storeToDB(int layerId, DappleSearchEntities context)
        {
            Layer layer = context.GetLayerWithId(layerId);
            layer.MinX = m_dMinx;
            layer.MinY = m_dMiny;
            layer.MaxX = m_dMaxx;
            layer.MaxY = m_dMaxy;

            context.SaveChanges();
        }

        public static BoundingBox retrieveFromDB(int layerId, DappleSearchEntities context)
        {
            Layer layer = context.GetLayerWithId(layerId);
            // The stored doubles are narrowed to float and pass through the clamping constructor,
            // so out-of-range rows come back clamped.
            return new BoundingBox((float)layer.MinX, (float)layer.MinY, (float)layer.MaxX, (float)layer.MaxY);
        }

        /// <summary>
        /// Writes 16 bytes as four singles in the order min x, min y, max x, max y, the same order
        /// retrieve reads.
        /// </summary>
        public void store(BinaryWriter output)
        {
            output.Write(m_dMinx);
            output.Write(m_dMiny);
            output.Write(m_dMaxx);
            output.Write(m_dMaxy);
        }

        public static BoundingBox retrieve(BinaryReader input)
        {
            float minx = input.ReadSingle();
            float miny = input.ReadSingle();
            float maxx = input.ReadSingle();
            float maxy = input.ReadSingle();

            // Goes through the clamping constructor, so a box stored out of range is read back
            // clamped.
            return new BoundingBox(minx, miny, maxx, maxy);
        }

        /// <summary>
        /// Produces, for example, "(-10,20)-&gt;(30,40)". Appending a float uses the current
        /// culture, so the decimal separator can vary.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append('(').Append(m_dMinx).Append(',').Append(m_dMiny).Append(')');
            sb.Append("->");
            sb.Append('(').Append(m_dMaxx).Append(',').Append(m_dMaxy).Append(')');

            return sb.ToString();
        }

        /// <summary>
        /// Does the reverse of the reprojecting constructor: it projects from the CreateLL system
        /// into newRefSys and returns doubles through out parameters, with no range check.
        /// </summary>
        public void Reproject(string newRefSys, out double minx, out double miny,
                out double maxx, out double maxy)
        {
            lock (Utility.GlobalLockObj)  // Only one thread at the time is globally allowed to run this function
            {
                ICoordinateSystem srcCS = null;
                ICoordinateSystem destCS = null;

                try
                {
                    Area boundingArea = new Area(m_dMinx, m_dMiny, m_dMaxx, m_dMaxy);
                    
                    srcCS = CoordinateSystem.CreateLL();
                    destCS = CoordinateSystem.CreateFromWMSCoordinateString(newRefSys);
                    srcCS.ProjectBoundingArea(ref boundingArea, destCS);

                    minx = boundingArea.MinX;
                    miny = boundingArea.MinY;
                    maxx = boundingArea.MaxX;
                    maxy = boundingArea.MaxY;
                }
                finally
                {
                    if (srcCS != null)
                    {
                        srcCS.Dispose();
                    }
                    if (destCS != null)
                    {
                        destCS.Dispose();
                    }
                }
            }
        }

        public void XMLSerialize(XmlWriter oOutput)
        {
            oOutput.WriteStartElement("BoundingBox");
            // ToString() without a culture can write a comma as the decimal separator in some
            // locales.
            oOutput.WriteAttributeString("minx", m_dMinx.ToString());
            oOutput.WriteAttributeString("miny", m_dMiny.ToString());
            oOutput.WriteAttributeString("maxx", m_dMaxx.ToString());
            oOutput.WriteAttributeString("maxy", m_dMaxy.ToString());
            oOutput.WriteEndElement();
        }

        // create an Area object
        public Area ToArea()
        {
            return new Area(m_dMinx, m_dMiny, m_dMaxx, m_dMaxy);
        }

        // to address antimeridian problem.
        internal void Canonicalize()
        {
            // adjust pole coordinates
            if (m_dMiny < -90)
            {
                // Clamps y into [-90,90]; x is handled below.
                m_dMiny = -90;
            }
            if (m_dMaxy > 90)
            {
                m_dMaxy = 90;
            }

            // normaize to -180 .. 180
            if (m_dMinx > m_dMaxx)
            {
                // Crossing the anti-meridian
                var dangle = m_dMinx - m_dMaxx;
                // Treats min x greater than max x as a crossing and adds 360 to max x. For
                // example, 170 and -170 give dangle 340, so max x becomes 190.
                m_dMaxx = m_dMinx + (360 - dangle);
            }
            // if the span is more than 360 (after fixing anti-meridian problem)
            // use the max region extent
            if ((m_dMaxx - m_dMinx) > 360)
            {
                // A span wider than 360 covers every longitude, so the box becomes the full range
                // and the shifting below is skipped.
                m_dMinx = -180;
                m_dMaxx = 180;

                return;

            }

            // normalize
            while (m_dMinx < -180)
            {
                // Shifts both edges by whole turns until min x lies in [-180,180]; the width does
                // not change.
                m_dMinx += 360;
                m_dMaxx += 360;
            }
            while (m_dMinx > 180)
            {
                m_dMinx -= 360;
                m_dMaxx -= 360;
            }
            if (m_dMaxx > 180)
            {
                // The box still passes 180, so only the larger side is kept. For 100..190, dleft
                // 80 beats dright 10 and max x becomes 180. For 170..190 the sides tie, so the
                // else branch gives -180..-170.
                var dleft = 180 - m_dMinx;
                var dright = m_dMaxx - 180;

                if (dleft > dright)
                {
                    m_dMaxx = 180;
                }
                else
                {
                    m_dMinx = -180;
                    m_dMaxx = m_dMaxx - 360;
                }

            }


        }
    }
}
