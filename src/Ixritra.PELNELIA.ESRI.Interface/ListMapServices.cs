/*
 * Connects to an ArcGIS server and writes the name of each server object whose type is MapServer,
 * compared case-insensitively, to a text file, one name per line, replacing any earlier content.
 * Program.ResolveURL turns the server string into a pair that supplies the single connection
 * property's name and value.
 */
using System;
using System.IO;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.GISClient;

namespace Ixritra.PELNELIA.ESRI.Interface {
    class ListMapServices {
        private string m_server;
        private string m_outFilename;

        public ListMapServices(string server, string strOutFilename) {
            // A whitespace-only server is rejected, whereas the output name is checked only for
            // null or empty.
            if (string.IsNullOrWhiteSpace(server)) { 
                throw new ArgumentNullException("server");
            }
            if (string.IsNullOrEmpty(strOutFilename)) {
                throw new ArgumentNullException("strOutFilename");
            }

            m_server = server;
            m_outFilename = strOutFilename;
        }

        public void GetServices() {
            var settings = Program.ResolveURL(m_server);            
            var factory = new AGSServerConnectionFactoryClass();
            var props = new PropertySetClass();
            props.SetProperty(settings.Item1, settings.Item2);
            IAGSServerConnection conn = factory.Open(props, 0);
            IAGSEnumServerObjectName serverObjNameEnum = conn.ServerObjectNames;
            var serverObjName = serverObjNameEnum.Next();

            using (StreamWriter str = new StreamWriter(m_outFilename, false)) {
                // With no map services, the file is still created and left empty.
                while (serverObjName != null)
                {
                    if (string.Compare(serverObjName.Type, "MapServer", true) == 0) {
                        str.WriteLine(serverObjName.Name);
                    }

                    serverObjName = serverObjNameEnum.Next();
                }
            }
        }
    }
}
