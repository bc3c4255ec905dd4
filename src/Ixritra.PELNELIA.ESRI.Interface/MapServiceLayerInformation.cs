/*
 * Connects to a map service and writes the same three-line summary as for a layer file: coordinate
 * system string, extent, then the service's default map name. The server name goes through
 * Program.ResolveURL to find a connection property that works before the MapServer object is
 * opened by name. Coordinate-system problems raise an ApplicationException after the output file
 * has been created.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.GISClient;
using System;
using System.Globalization;
using System.IO;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    class MapServiceLayerInformation
    {
        private string m_server;
        private string m_service;
        private string m_outFilename;

        /// <summary>
        /// Server and service must contain non-whitespace text; the output path only needs to be
        /// non-empty.
        /// </summary>
        public MapServiceLayerInformation(string server, string service, string strOutFilename)
        {
            if (string.IsNullOrWhiteSpace(server))
            {
                throw new ArgumentNullException("server");
            }
            if (string.IsNullOrWhiteSpace(service))
            {
                throw new ArgumentNullException("service");
            }
            if (string.IsNullOrEmpty(strOutFilename))
            {
                throw new ArgumentNullException("strOutFilename");
            }
            m_server = server;
            m_service = service;
            m_outFilename = strOutFilename;
        }

        public void GetInformation()
        {
            IESRISpatialReferenceGEN generator;
            string pProjection = null;
            int zone = 0;

            // ResolveURL returns the property name and value that just opened a test connection,
            // such as ("machine", server), and they become the single connection property here.
            Tuple<string, string> info = Program.ResolveURL(m_server);
            AGSServerConnectionNameClass agsServerConnectionName = new AGSServerConnectionNameClass();
            PropertySetClass agsServerConnectionProperties = new PropertySetClass();
            agsServerConnectionProperties.SetProperty(info.Item1, info.Item2);
            agsServerConnectionName.ConnectionProperties = agsServerConnectionProperties;

            AGSServerObjectNameClass agsServerObjectName = new AGSServerObjectNameClass();
            agsServerObjectName.Name = m_service;
            agsServerObjectName.Type = "MapServer";
            agsServerObjectName.AGSServerConnectionName = agsServerConnectionName;
            IName name = agsServerObjectName as IName;

            IMapServer2 mapServ = name.Open() as IMapServer2;

            using (StreamWriter sw = new StreamWriter(m_outFilename, false))
            {
                // Server info is read for the default map only.
                IMapServerInfo mapServInfo = mapServ.GetServerInfo(mapServ.DefaultMapName);

                if (mapServInfo.FullExtent.SpatialReference == null)
                {
                    throw new ApplicationException("Missing coordinate system");
                }
                else
                {
                    generator = mapServInfo.FullExtent.SpatialReference as IESRISpatialReferenceGEN;
                    if (generator == null)
                    {
                        throw new ApplicationException("Missing coordinate system");
                    }
                    else
                    {
                        generator.ExportToESRISpatialReference(out pProjection, out zone);

                        // Same fixed GUID comparison as for layer files; a match is rejected as an
                        // unknown coordinate system.
                        if (string.Compare(pProjection, "{b286c06b-0879-11d2-aaca-00c04fa33c20}", true) == 0)
                        {
                            throw new ApplicationException("Unknown coordinate system");
                        }
                        sw.WriteLine(pProjection);
                        // The coordinate system comes from the full extent, while the extent
                        // written is the map's current Extent from the same server info.
                        IEnvelope aEnv = mapServInfo.Extent;
                        sw.WriteLine("{0},{1},{2},{3}", aEnv.XMin.ToString(CultureInfo.InvariantCulture),
                                                                 aEnv.YMin.ToString(CultureInfo.InvariantCulture),
                                                                 aEnv.XMax.ToString(CultureInfo.InvariantCulture),
                                                                 aEnv.YMax.ToString(CultureInfo.InvariantCulture));
                    }
                }
                // The third line is the default map name, not the service name.
                sw.WriteLine(mapServ.DefaultMapName);
            }
        }
    }
}
