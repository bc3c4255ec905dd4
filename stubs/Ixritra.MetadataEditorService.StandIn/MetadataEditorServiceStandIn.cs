// Stands in for the DAP server's metadata-editor service (Ixritra.DAP.API's IMetadataEditorService, reached
// at <DAPServer>/REST/metadataeditor/), on 127.0.0.1 only. Its tables are CSV files in a data
// folder (<table>.csv, first line the column names); every answer is read from them with the
// names the request gives: the privilege rows of a user, a lookup table's columns, one column.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml;
using Ixritra.DAP.API;

namespace Ixritra.MetadataEditorService.StandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class MetadataEditorServiceStandIn : IMetadataEditorService, IDisposable
    {
        private readonly string m_strDataFolder;
        private readonly WebServiceHost m_oHost;

        /// <summary>The address to give the editor as its DAPServer setting.</summary>
        public string BaseUrl { get; private set; }

        public MetadataEditorServiceStandIn(string strDataFolder, int iPort)
        {
            m_strDataFolder = strDataFolder;
            if (iPort == 0)
            {
                var oListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                oListener.Start();
                iPort = ((System.Net.IPEndPoint)oListener.LocalEndpoint).Port;
                oListener.Stop();
            }
            BaseUrl = string.Format("http://127.0.0.1:{0}/", iPort);
            m_oHost = new WebServiceHost(this, new Uri(BaseUrl + "REST/metadataeditor/"));
            m_oHost.AddServiceEndpoint(typeof(IMetadataEditorService), new WebHttpBinding(), "");
            m_oHost.Open();
        }

        public bool CheckConnection()
        {
            return true;
        }

        public List<List<object>> GetPrivilegesForWorkflow(string user, string table, string userNameColumn, string workflowColumn, string roleColumn, string stepColumn)
        {
            var oRows = new List<List<object>>();
            List<string> oHeader;
            foreach (var oRow in ReadTable(table, out oHeader))
            {
                string strUser = Cell(oHeader, oRow, userNameColumn);
                if (!string.Equals(strUser, user, StringComparison.OrdinalIgnoreCase))
                    continue;
                int iStep;
                int.TryParse(Cell(oHeader, oRow, stepColumn), out iStep);
                oRows.Add(new List<object> { Cell(oHeader, oRow, workflowColumn), Cell(oHeader, oRow, roleColumn), iStep });
            }
            return oRows;
        }

        public XmlDocument GetLookupTable(string user, string column, string tableName, string orderBy)
        {
            List<string> oHeader;
            var oRows = ReadTable(tableName, out oHeader);
            if (!string.IsNullOrEmpty(orderBy))
                oRows = oRows.OrderBy(r => Cell(oHeader, r, orderBy), StringComparer.OrdinalIgnoreCase).ToList();
            string[] oColumns = column.Split(',').Select(c => c.Trim()).ToArray();
            var oDoc = new XmlDocument();
            XmlElement oTable = oDoc.CreateElement(tableName);
            oDoc.AppendChild(oTable);
            foreach (var oRow in oRows)
            {
                XmlElement oRowNode = oDoc.CreateElement("row");
                foreach (string strColumn in oColumns)
                    oRowNode.SetAttribute(strColumn, Cell(oHeader, oRow, strColumn));
                oTable.AppendChild(oRowNode);
            }
            return oDoc;
        }

        public List<string> SelectColumn(string strName, string strColumn)
        {
            List<string> oHeader;
            return ReadTable(strName, out oHeader).Select(r => Cell(oHeader, r, strColumn)).ToList();
        }

        private List<string[]> ReadTable(string strTable, out List<string> oHeader)
        {
            string strFile = Path.Combine(m_strDataFolder, Path.GetFileName(strTable) + ".csv");
            if (!File.Exists(strFile))
                throw new ArgumentException("Unknown table " + strTable);
            string[] oLines = File.ReadAllLines(strFile).Where(l => l.Trim().Length > 0).ToArray();
            oHeader = oLines[0].Split(',').Select(c => c.Trim()).ToList();
            return oLines.Skip(1).Select(l => l.Split(',').Select(c => c.Trim()).ToArray()).ToList();
        }

        private static string Cell(List<string> oHeader, string[] oRow, string strColumn)
        {
            int i = oHeader.FindIndex(h => string.Equals(h, strColumn, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new ArgumentException("Unknown column " + strColumn);
            return i < oRow.Length ? oRow[i] : string.Empty;
        }

        public void Dispose()
        {
            m_oHost.Close();
        }
    }
}
