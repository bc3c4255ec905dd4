/*
 * Renders a map service to a PNG file at a requested pixel size and map extent. Render resolves
 * the server through Program.ResolveURL and opens the MapServer service. It takes the default map
 * description, overrides its spatial reference and map area with the caller's extent in the
 * caller's coordinate system, and writes the exported image bytes. The output file is only created
 * after the export returns, so a failed request leaves no new file.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.GISClient;
using System;
using System.IO;

namespace Ixritra.PELNELIA.ESRI.Interface
{
    class RenderMapServiceLayer
    {
        private string m_server;
        private string m_service;
        private string m_outFilename;

        private int width;
        private int height;

        private double minX;
        private double minY;
        private double maxX;
        private double maxY;

        private string coordinateSystem;

        /// <summary>
        /// Only server, service and output path are validated; width, height, extent and coordinate
        /// system are stored as given.
        /// </summary>
        public RenderMapServiceLayer(string server, string service, string strOutFilename,
            int width, int height, double minX, double minY, double maxX, double maxY, string coordinateSystem)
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

            this.width = width;
            this.height = height;

            this.minX = minX;
            this.minY = minY;
            this.maxX = maxX;
            this.maxY = maxY;

            this.coordinateSystem = coordinateSystem;
        }

        public void Render()
        {
            // Connection setup matches MapServiceLayerInformation: one property from ResolveURL,
            // then a MapServer object named by the service.
            Tuple<string, string> info = Program.ResolveURL(m_server);
            AGSServerConnectionNameClass agsServerConnectionName = new AGSServerConnectionNameClass();
            PropertySet agsServerConnectionProperties = new PropertySetClass();
            agsServerConnectionProperties.SetProperty(info.Item1, info.Item2);
            agsServerConnectionName.ConnectionProperties = agsServerConnectionProperties;

            AGSServerObjectNameClass agsServerObjectName = new AGSServerObjectNameClass();
            agsServerObjectName.Name = m_service;
            agsServerObjectName.Type = "MapServer";
            agsServerObjectName.AGSServerConnectionName = agsServerConnectionName;
            IName name = agsServerObjectName as IName;

            IMapServer2 mapServ = name.Open() as IMapServer2;
            IMapServerInfo mapServInfo = mapServ.GetServerInfo(mapServ.DefaultMapName);

            ImageTypeClass imgType = new ImageTypeClass();
            imgType.Format = esriImageFormat.esriImagePNG32;
            // MIME data return places the encoded PNG bytes in mapImage.MimeData, which is written
            // out at the end.
            imgType.ReturnType = esriImageReturnType.esriImageReturnMimeData;

            
            ImageDisplayClass imgDisp = new ImageDisplayClass();
            // The output pixel size comes straight from the command-line arguments.
            imgDisp.Height = height;
            imgDisp.Width = width;
            imgDisp.DeviceResolution = 96;

            ImageDescriptionClass imgDesc = new ImageDescriptionClass();
            imgDesc.Display = imgDisp;
            imgDesc.Type = imgType;
 
            SpatialReferenceEnvironmentClass srEnv = new SpatialReferenceEnvironmentClass();
            ISpatialReference spatialReferenceFactory;
            int code;
            // The coordinate system string from the command line becomes a spatial reference. Both
            // the extent envelope and the map description use it, so minX to maxY are read in that
            // system.
            srEnv.CreateESRISpatialReference(coordinateSystem, out spatialReferenceFactory, out code);

            MapExtentClass mapExtent = new MapExtentClass();
            EnvelopeClass extentEnvelope = new EnvelopeClass();
            extentEnvelope.XMax = maxX;
            extentEnvelope.XMin = minX;
            extentEnvelope.YMax = maxY;
            extentEnvelope.YMin = minY;
            extentEnvelope.SpatialReference = spatialReferenceFactory;
            mapExtent.Extent = extentEnvelope;

            // Only the spatial reference and map area of the default description change; the
            // service's other default settings are kept.
            IMapDescription mapDesc = mapServInfo.DefaultMapDescription;
            mapDesc.SpatialReference = spatialReferenceFactory;
            mapDesc.MapArea = mapExtent;

            // Now export the map
            IMapImage mapImage = mapServ.ExportMapImage(mapDesc, imgDesc);

            // FileMode.Create overwrites any existing file at the output path.
            using (FileStream stream = new FileStream(m_outFilename, FileMode.Create))
            {
                stream.Write(mapImage.MimeData, 0, mapImage.MimeData.Length);
            }
        }
    }
}
