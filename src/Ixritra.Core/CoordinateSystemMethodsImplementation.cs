using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Coordinate System methods interface.
    /// </summary>
    internal class CoordinateSystemMethodsImplementation : NonGuiTranslateClass, ICoordinateSystemMethods
    {
        /// <summary>
        /// Creates a default CoordinateSystem.
        /// </summary>
        /// <returns>The CoordinateSystem.</returns>
        public ICoordinateSystem Create()
        {
            return new CoordinateSystemImplementation();
        }

        /// <summary>
        /// Create a CoordinateSystem from a pointer to an IIPJ.
        /// </summary>
        /// <param name="ipj">The pointer.</param>
        /// <returns>The CoordinateSystem.</returns>
        public ICoordinateSystem Create(IIPJ ipj)
        {
            // The constructor duplicates the handle, so the caller keeps ownership of the IIPJ
            // passed in.
            return new CoordinateSystemImplementation(ipj);
        }

        /// <summary>
        /// Create a CoordinateSystem from a pointer to an IIPJ.
        /// </summary>
        /// <param name="ipj">The pointer.</param>
        /// <param name="destroy">True to destroy on dispose.</param>
        /// <returns>The CoordinateSystem.</returns>
        public ICoordinateSystem Create(System.IntPtr ipj, bool destroy)
        {
            CoordinateSystemImplementation cs = null;
            IIPJ iipj = null;
            try
            {
                // Wraps the raw pointer in a temporary IIPJ; the destroy flag decides whether
                // releasing the wrapper also frees what the pointer refers to.
                iipj = IIPJ.ipCreate(ipj, destroy);
                if (iipj == null)
                {
                    throw new UnmanagedException(_n("IIPJ.ipCreate"));
                }

                // The new instance holds its own duplicate, so the temporary wrapper can be
                // released in the finally block.
                cs = new CoordinateSystemImplementation(iipj);
            }
            finally
            {
                if (iipj != null)
                {
                    // Always releases the temporary wrapper, on success and on failure; the
                    // returned instance does not depend on it.
                    iipj.Destroy();
                    iipj.Dispose();
                }
            }

            return cs;
        }

        /// <summary>
        /// Creates a CoordinateSystem object for latitude/longitude (WGS84) coordinate systems.
        /// </summary>
        /// <returns>The CoordinateSystem.</returns>
        public ICoordinateSystem CreateLL()
        {
            CoordinateSystemImplementation cs = null;

            try
            {
                cs = new CoordinateSystemImplementation();
                // MakeWGS84 reports no status, so only exceptions lead to the catch block.
                cs.ipj.MakeWGS84();
            }
            catch (System.Exception)
            {
                // If the constructor itself throws, cs is still null here and this line throws a
                // NullReferenceException that replaces the original exception.
                cs.Dispose();
                throw;
            }

            return cs;
        }

        /// <summary>
        /// Create a CoordinateSystem from a GeoXML string.
        /// </summary>
        /// <param name="xml">GeoXml file string.</param>
        /// <returns>The CoordinateSystem.</returns>
        public ICoordinateSystem CreateFromXML(string xml)
        {
            CoordinateSystemImplementation cs = null;

            try
            {
                cs = new CoordinateSystemImplementation();
                // A nonzero status from the import means failure; the partly built instance is
                // disposed before rethrowing.
                if (cs.ipj.sImportGeoXMLStr(xml) != 0)
                {
                    throw new UnmanagedException(_n("IIPJ.sImportGeoXMLStr"));
                }
            }
            catch (System.Exception)
            {
                // If construction failed, cs is still null, so this line throws instead of
                // rethrowing.
                cs.Dispose();
                throw;
            }

            return cs;
        }

        /// <summary>
        /// Create a CoordinateSystem from a GeoXML file.
        /// </summary>
        /// <param name="xmlFileName">GeoXml file name.</param>
        /// <returns>The CoordinateSystem.</returns>
        public ICoordinateSystem CreateFromXMLFile(string xmlFileName)
        {
            CoordinateSystemImplementation cs = null;

            try
            {
                cs = new CoordinateSystemImplementation();
                // The file is read by the native library from the given path; a nonzero status
                // means failure.
                if (cs.ipj.sImportGeoXML(xmlFileName) != 0)
                {
                    throw new UnmanagedException(_n("IIPJ.sImportGeoXML"));
                }
            }
            catch (System.Exception)
            {
                cs.Dispose();
                throw;
            }

            return cs;
        }

        /// <summary>
        /// Create a CoordinateSystem from a wms string.
        /// </summary>
        /// <param name="wmsString">WMS coordinate string.</param>
        /// <returns>The CoordinateSystem.</returns>
        public ICoordinateSystem CreateFromWMSCoordinateString(string wmsString)
        {
            CoordinateSystemImplementation cs = null;

            try
            {
                cs = new CoordinateSystemImplementation();

                // The extent is parsed from the string but disposed straight away; only the
                // coordinate system is kept.
                using (GS_D2AREA extent = new GS_D2AREA())
                {
                    if (cs.ipj.sScanWMSCoordString(wmsString, extent) != 0)
                    {
                        throw new UnmanagedException(_n("IIPJ.sImportGeoXML"));
                    }
                }
            }
            catch (System.Exception)
            {
                // The partly built instance is disposed before rethrowing so its native handle is
                // released.
                cs.Dispose();
                throw;
            }

            return cs;
        }
    }
}
