using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml;
using System.IO;
using Ixritra.SWIG.Geolib;
using Ixritra.SQL.Database;
using Ixritra.Dap.Library.MetaData;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Connector that exposes an RDBMS table as a data source
    /// </summary>
    public class RDBMS : DatasetConnector
    {
        /// <summary>
        /// The HyperXYZ wrapper over the built cache. RenderToBitmap forwards to it, and Dispose
        /// releases it; it stays null until the constructor has created the cache.
        /// </summary>
        private HyperXYZ m_oHXYZConnector;
        /// <summary>
        /// Element and attribute names shared by Save and bLoad. Renaming one changes the connector
        /// file format, so existing connector files using the old name would no longer be read.
        /// </summary>
        private static string XML_TAG_IXRITRA_XML = "ixritra_xml";
        private static string XML_TAG_RDBMS = "rdbms";
        private static string XML_TAG_COLUMNS = "columns";
        private static string XML_TAG_COLUMN = "column";
        private static string XML_ATTR_CONNECT = "connect";
        private static string XML_ATTR_TABLE = "table";
        private static string XML_ATTR_NAME = "name";
        private static string XML_ATTR_TYPE = "type";
        private static string XML_ATTR_FORMAT = "format";
        private static string XML_ATTR_SIZE = "size";
        private static string XML_ATTR_X = "x";
        private static string XML_ATTR_Y = "y";
        private static string XML_ATTR_Z = "z";
        /// <summary>
        /// Holds the coordinate system as the ESRI text produced by IIPJ.sGetESRI in Save and
        /// scanned back by sScanESRI in bLoad.
        /// </summary>
        private static string XML_ATTR_ESRI_CS = "esri_cs";
        // Connection string to RDBMS
        private string m_strConnectString;
        // Table that represents the result set
        private string m_strTable;
        // Table columns
        private IList<Column> m_oColumns = new List<Column>();
        // XYZ columns
        private string m_strXColumn;
        private string m_strYColumn;
        private string m_strZColumn;
        // Coordinate system
        private IIPJ m_ipIPJ;
        private string m_strHXYZFile = string.Empty;
        // Encryption key (placeholder)
        private static byte[] m_bKey = new byte[32];
        // Encryption IV (placeholder)
        private static byte[] m_bIV = new byte[16];

        /// <summary>
        /// Runs in a fixed order: read the connector file, check the database, write the temporary
        /// template, create the cache, wrap it, merge sidecar metadata, then bInit. Any exception
        /// disposes the partly built object and is rethrown, and the temporary template is removed
        /// on every exit.
        /// </summary>
        public RDBMS(string strFileName) : base(strFileName, Extension.DatasetType.RDBMS, Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.DATASET_XYZ, string.Empty)
        {
            IHXYZ ipHXYZ = null;
            string strTempTemplate = null;

            // The debug stack id pushed here is popped in the finally block, so every path out of
            // the constructor unstacks it, including exceptions.
            int iStackId = Ixritra.SWIG.Geolib.Context.iDebugStack();
            try
            {
                // Try to load the XML 
                if (!bLoad(strFileName, out m_strConnectString,
                    out m_strTable, out m_oColumns, out m_strXColumn,
                    out m_strYColumn, out m_strZColumn, out m_ipIPJ))
                {
                    // bLoad returns false when an expected attribute is missing or the coordinate
                    // system fails to scan. It throws instead when the file cannot be opened,
                    // decrypted or parsed, and the catch below handles that too.
                    throw new ApplicationException("Failed to read connector file.");
                }

                // The HXYZ will be a cached file store in {Data.dat}/{FileName}
                string[] oParts = m_strConnectString.Split(';');
                // The connect string is split on ';' and each part on '='. The parts are taken by
                // position, never by key name. For "DSN=Wells;UID=geo;PWD=x", the first part gives
                // data source "Wells".
                string strDataSource = oParts[0].Split('=')[1].Trim();
                string strUserId = string.Empty;
                string strPassword = string.Empty;
                // User and password are read only when there are exactly three parts, giving "geo"
                // and "x" in the example above. A string with a trailing ';' has four parts, so it
                // connects with empty credentials.
                if (oParts.Length == 3)
                {
                    strUserId = oParts[1].Split('=')[1].Trim();
                    strPassword = oParts[2].Split('=')[1].Trim();
                }

                ODBC oODBC = new ODBC(strDataSource, strUserId, strPassword);
                // The connection is opened only to check that it succeeds. A failure aborts
                // construction and puts the driver's error text in the message.
                if (!oODBC.HasConnection)
                {
                    throw new ApplicationException(string.Format("Failed to connect to the database. ({0})", oODBC.Error));
                }

                // Create the xyz import template
                strTempTemplate = Path.GetTempFileName();
                // GetTempFileName creates an empty .tmp file. That file is deleted and only its
                // name is reused with an .i4 extension, giving a fresh template path that the
                // finally block deletes.
                File.Delete(strTempTemplate);
                strTempTemplate = Path.ChangeExtension(strTempTemplate, ".i4");
                // CreateImportTemplate reads m_strConnectString, m_strTable and m_oColumns, so it
                // must run after bLoad has filled them.
                CreateImportTemplate(strTempTemplate);

                // The base file, the actual hxyz is .hxyz
                m_strHXYZFile = strFileName + @".cache\" + Path.GetFileNameWithoutExtension(strFileName);

                // CreateDirectory succeeds if the folder already exists. Only a permission failure
                // is reworded, naming the process owner and the folder; other IO errors propagate
                // unchanged.
                try
                {
                    // Make sure the directory exist
                    Directory.CreateDirectory(Path.GetDirectoryName(m_strHXYZFile));
                }
                catch (UnauthorizedAccessException)
                {
                    throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the RDBMS dataset.", Ixritra.SWIG.Geolib.Context.GetProcessOwner(), Path.GetDirectoryName(m_strHXYZFile)));
                }

                // Now we create the cache file
                ipHXYZ = IHXYZ.ipCreate(m_strHXYZFile, strTempTemplate, m_strXColumn, m_strYColumn, m_strZColumn, m_ipIPJ);
                // A null cache means Geolib recorded errors. Each pending error string is read in
                // turn and appended, with no separator, to the exception message.
                if (ipHXYZ == null)
                {
                    string error = string.Empty;
                    short errorCount = ISys.sNumErrors(Ixritra.SWIG.Geolib.Context.AP);
                    for (int index = 0; index < errorCount; index++)
                    {
                        // Each call fills 1024-character buffers; only the second buffer's text
                        // goes into the message.
                        Ixritra.SWIG.Geolib.UTF8RefString str = new UTF8RefString(string.Empty, 1024);
                        Ixritra.SWIG.Geolib.UTF8RefString error_string = new UTF8RefString(string.Empty, 1024);
                        short code = 0;

                        ISys.sGetErrString(Ixritra.SWIG.Geolib.Context.AP, ref str, str.Capacity, ref code, ref error_string, error_string.Capacity);
                        error += error_string.ToString();
                    }

                    throw new ApplicationException(string.Format("Failed to create HXYZ cache in '{0}'. Errors: {1}", m_strHXYZFile, error));
                }

                // The cache is created from the extension-less base path, but the file opened and
                // reported afterwards has the .hxyz extension. This change must therefore follow
                // ipCreate.
                m_strHXYZFile = Path.ChangeExtension(m_strHXYZFile, "hxyz");
                // Not save it as m_strFileName since the version and metadata are different
                m_oHXYZConnector = new HyperXYZ(ipHXYZ, m_strHXYZFile, string.Empty);

                // m_oMeta starts as a copy of the cache's own metadata. The sidecar XML, if
                // present, then overrides parts of it.
                m_oMeta = IMETA.ipCreate();
                m_oMeta.sCopy(m_oHXYZConnector.oMeta(string.Empty));

                // Load the metadata 
                string strMeta = m_strFileName + ".xml";
                XmlDocument doc = new XmlDocument();
                if (File.Exists(strMeta))
                {
                    doc.Load(strMeta);
                    XmlNode oXmlNode = doc.DocumentElement;

                    // LoadMetadata sets only the fields it finds. It returns quietly when a node
                    // is missing or a render value does not parse.
                    LoadMetadata(oXmlNode);

                    // Save the metadata 
                    m_oHXYZConnector.oMeta(string.Empty).sCopy(m_oMeta);
                    // The merged metadata is copied into the cache connector and saved there, so
                    // the cache carries the sidecar's values.
                    m_oHXYZConnector.bSaveMeta(string.Empty);

                    // Copy it at the same time, just in case we need to reconstruct the cache
                    System.IO.File.Copy(strMeta, m_strHXYZFile + ".xml", true);
                }

                // bInit runs last, after the cache connector, the cache path and the metadata are
                // all in place.
                if (!bInit())
                {
                    throw new ApplicationException("Failed to initialize RDBMS connector");
                }
            }
            catch
            {
                // Dispose releases the coordinate system and any cache connector created so far,
                // then suppresses the finalizer, before the exception is rethrown.
                Dispose();

                throw;
            }
            finally
            {
                // strTempTemplate is still null if bLoad or the connection check failed.
                // File.Exists returns false for null, so nothing is deleted in that case.
                if (File.Exists(strTempTemplate))
                {
                    System.IO.File.Delete(strTempTemplate);
                }

                Ixritra.SWIG.Geolib.Context.DebugUnstack(iStackId);
            }
        }

        /// <summary>
        /// Runs the same cleanup as Dispose when Dispose was never called; Dispose suppresses this
        /// finalizer once it has run.
        /// </summary>
        ~RDBMS()
        {
            Dispose();
        }

        public override void Dispose()
        {
            // The coordinate system is set to null after Destroy, so a second Dispose call skips
            // it.
            if (m_ipIPJ != null)
            {
                m_ipIPJ.Destroy();
                m_ipIPJ = null;
            }

            if (m_oHXYZConnector != null)
            {
                m_oHXYZConnector.Dispose();
            }

            base.Dispose();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Save the connector
        /// </summary>
        public static void Save(string strFileName, string strConnectString,
            string strTable,
            IList<Column> oColumns, 
            string strXColumn, string strYColumn, string strZColumn,
            IIPJ ipIPJ)
        {
            // Writes the connector file as XML encrypted with Rijndael, using the static key and
            // IV that bLoad decrypts with. Both methods must keep the same key, IV and element and
            // attribute names. ipIPJ must be non-null, because its ESRI string is always written.
            ICryptoTransform oTransform = null;
            Stream oStream = null;
            CryptoStream oCryptoStream = null;
            RijndaelManaged oAlgo = new RijndaelManaged();

            try
            {
                // The key and IV are passed explicitly, so the algorithm's own random values are
                // not used. A file written here can be read only with the same pair.
                oTransform = oAlgo.CreateEncryptor(m_bKey, m_bIV);

                // FileMode.Create overwrites an existing connector file.
                oStream = File.Open(strFileName, FileMode.Create);

                oCryptoStream = new CryptoStream(oStream, oTransform, CryptoStreamMode.Write);

                // Write out the file
                XmlDocument doc = new XmlDocument();
                XmlElement oIxritraElement = doc.CreateElement(XML_TAG_IXRITRA_XML);
                XmlElement oRDBMSElement = doc.CreateElement(XML_TAG_RDBMS);
                XmlElement oColumnsElement = doc.CreateElement(XML_TAG_COLUMNS);

                XmlAttribute oAttribute;

                // Attributes for connect and table
                oAttribute = doc.CreateAttribute(XML_ATTR_CONNECT);
                oAttribute.Value = strConnectString;
                oRDBMSElement.Attributes.Append(oAttribute);
                oAttribute = doc.CreateAttribute(XML_ATTR_TABLE);
                oAttribute.Value = strTable;
                oRDBMSElement.Attributes.Append(oAttribute);

                // XYZ columns
                oAttribute = doc.CreateAttribute(XML_ATTR_X);
                oAttribute.Value = strXColumn;
                oRDBMSElement.Attributes.Append(oAttribute);
                oAttribute = doc.CreateAttribute(XML_ATTR_Y);
                oAttribute.Value = strYColumn;
                oRDBMSElement.Attributes.Append(oAttribute);
                oAttribute = doc.CreateAttribute(XML_ATTR_Z);
                oAttribute.Value = strZColumn;
                oRDBMSElement.Attributes.Append(oAttribute);

                // Coordinate system
                UTF8RefString oESRI = new UTF8RefString(string.Empty, Constant.MAX_PATH);
                // The ESRI text is read into a buffer of MAX_PATH characters.
                ipIPJ.sGetESRI(ref oESRI, oESRI.Capacity);
                oAttribute = doc.CreateAttribute(XML_ATTR_ESRI_CS);
                oAttribute.Value = oESRI.ToString();
                oRDBMSElement.Attributes.Append(oAttribute);

                // Process all the columns
                foreach (Column oCol in oColumns)
                {
                    XmlElement oElement = doc.CreateElement(XML_TAG_COLUMN);

                    // Attributes
                    oAttribute = doc.CreateAttribute(XML_ATTR_NAME);
                    oAttribute.Value = oCol.Name;
                    oElement.Attributes.Append(oAttribute);
                    oAttribute = doc.CreateAttribute(XML_ATTR_TYPE);
                    // Type.ToString gives the full name, such as "System.Double", which bLoad
                    // turns back into a Type with Type.GetType.
                    oAttribute.Value = oCol.DBType.ToString();
                    oElement.Attributes.Append(oAttribute);
                    oAttribute = doc.CreateAttribute(XML_ATTR_FORMAT);
                    oAttribute.Value = oCol.Format;
                    oElement.Attributes.Append(oAttribute);
                    oAttribute = doc.CreateAttribute(XML_ATTR_SIZE);
                    // Size is written as a decimal integer and parsed back with int.TryParse in
                    // bLoad.
                    oAttribute.Value = oCol.Size.ToString();
                    oElement.Attributes.Append(oAttribute);

                    oColumnsElement.AppendChild(oElement);
                }

                // Builds the tree: an ixritra_xml root holding one rdbms element with every
                // attribute, and a columns child with one column element per entry in oColumns, in
                // list order.
                doc.AppendChild(oIxritraElement);
                oIxritraElement.AppendChild(oRDBMSElement);
                oRDBMSElement.AppendChild(oColumnsElement);

                // The document is saved through the CryptoStream, so only encrypted bytes reach
                // the file.
                doc.Save(oCryptoStream);

            }
            finally
            {
                // The CryptoStream is closed first so that it writes its final padded block before
                // the file stream closes.
                if (oCryptoStream != null)
                {
                    oCryptoStream.Close();
                }

                if (oStream != null)
                {
                    oStream.Close();
                }

                if (oTransform != null)
                {
                    oTransform.Dispose();
                }

            }
        }

        /// <summary>
        /// Reads a file written by Save, using the first ixritra_xml root and its first rdbms
        /// element. The result is false if an expected attribute is missing, a size is not an
        /// integer or the ESRI text fails to scan. Reading still continues, so every value that is
        /// present is returned.
        /// </summary>
        public static bool bLoad(string strFileName,
            out string strConnectString,
            out string strTable,
            out IList<Column> oColumns,
            out string strXColumn, out string strYColumn, out string strZColumn,
            out IIPJ ipIPJ)
        {
            bool bResult = true;

            XmlNode oNodeTemp;

            ICryptoTransform oTransform = null;
            Stream oStream = null;
            CryptoStream oCryptoStream = null;
            RijndaelManaged oAlgo = new RijndaelManaged();

            try
            {
                oTransform = oAlgo.CreateDecryptor(m_bKey, m_bIV);

                oStream = File.Open(strFileName, FileMode.Open, FileAccess.Read);

                oCryptoStream = new CryptoStream(oStream, oTransform, CryptoStreamMode.Read);

                // The defaults are set before parsing. If the document has no ixritra_xml root or
                // no rdbms element, these defaults come back with a true result.
                strConnectString = string.Empty;
                strTable = string.Empty;
                oColumns = new List<Column>();
                strXColumn = string.Empty;
                strYColumn = string.Empty;
                strZColumn = string.Empty;
                ipIPJ = null;

                XmlDocument doc = new XmlDocument();
                doc.Load(oCryptoStream);

                // Get the root node Ixritra
                foreach (XmlNode oIxritraNode in doc.ChildNodes)
                {
                    // Root-level children include non-element nodes such as the XML declaration;
                    // matching by name skips them.
                    if (oIxritraNode.Name == XML_TAG_IXRITRA_XML)
                    {
                        foreach (XmlNode oRDBMSNode in oIxritraNode.ChildNodes)
                        {
                            if (oRDBMSNode.Name == XML_TAG_RDBMS)
                            {
                                // Look for the connect string
                                oNodeTemp = oRDBMSNode.Attributes.GetNamedItem(XML_ATTR_CONNECT);
                                if (oNodeTemp == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strConnectString = oNodeTemp.Value;
                                }

                                // Look for the table
                                oNodeTemp = oRDBMSNode.Attributes.GetNamedItem(XML_ATTR_TABLE);
                                if (oNodeTemp == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strTable = oNodeTemp.Value;
                                }

                                // XYZ columns
                                oNodeTemp = oRDBMSNode.Attributes.GetNamedItem(XML_ATTR_X);
                                if (oNodeTemp == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strXColumn = oNodeTemp.Value;
                                }

                                oNodeTemp = oRDBMSNode.Attributes.GetNamedItem(XML_ATTR_Y);
                                if (oNodeTemp == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strYColumn = oNodeTemp.Value;
                                }

                                oNodeTemp = oRDBMSNode.Attributes.GetNamedItem(XML_ATTR_Z);
                                if (oNodeTemp == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strZColumn = oNodeTemp.Value;
                                }

                                // Coordinate System
                                oNodeTemp = oRDBMSNode.Attributes.GetNamedItem(XML_ATTR_ESRI_CS);
                                if (oNodeTemp == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    // The IIPJ is created as soon as the attribute exists and is
                                    // returned even when sScanESRI reports a failure, so the
                                    // caller owns it in both cases. The constructor stores it in
                                    // m_ipIPJ, which Dispose destroys.
                                    ipIPJ = IIPJ.ipCreate();
                                    if (ipIPJ.sScanESRI(oNodeTemp.Value) != 0)
                                    {
                                        bResult = false;
                                    }
                                }

                                foreach (XmlNode oMemberNode in oRDBMSNode.ChildNodes)
                                {
                                    if (oMemberNode.Name == XML_TAG_COLUMNS)
                                    {
                                        foreach (XmlNode oColumnNode in oMemberNode.ChildNodes)
                                        {
                                            // A Column is built for every child node but added
                                            // only for column elements. It is added even when some
                                            // of its attributes are missing, and those fields keep
                                            // Column's defaults.
                                            Column oColumn = new Column();

                                            if (oColumnNode.Name == XML_TAG_COLUMN)
                                            {
                                                // Look for the name for this column
                                                oNodeTemp = oColumnNode.Attributes.GetNamedItem(XML_ATTR_NAME);
                                                if (oNodeTemp == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
                                                    oColumn.Name = oNodeTemp.Value;
                                                }

                                                // Look for the type for this column
                                                oNodeTemp = oColumnNode.Attributes.GetNamedItem(XML_ATTR_TYPE);
                                                if (oNodeTemp == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
                                                    // Type.GetType resolves names such as
                                                    // "System.String" or "System.Int32" from the core
                                                    // library. A name it cannot resolve gives null;
                                                    // GetIxritraType then returns null, so
                                                    // CreateImportTemplate leaves that column out.
                                                    oColumn.DBType = Type.GetType(oNodeTemp.Value);
                                                }

                                                oNodeTemp = oColumnNode.Attributes.GetNamedItem(XML_ATTR_FORMAT);
                                                if (oNodeTemp == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
                                                    oColumn.Format = oNodeTemp.Value;
                                                }

                                                oNodeTemp = oColumnNode.Attributes.GetNamedItem(XML_ATTR_SIZE);
                                                if (oNodeTemp == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
                                                    int size = 0;

                                                    // A size that is not an integer marks the load as
                                                    // failed, but the column is still added with size 0.
                                                    if (!int.TryParse(oNodeTemp.Value, out size))
                                                    {
                                                        bResult = false;
                                                    }

                                                    oColumn.Size = size;
                                                }

                                                oColumns.Add(oColumn);
                                            }
                                        }
                                    }
                                }

                                // Stops after the first rdbms element; the break below likewise
                                // stops after the first ixritra_xml root.
                                break;
                            }
                        }

                        break;
                    }
                }
            }
            finally
            {
                if (oCryptoStream != null)
                {
                    oCryptoStream.Close();
                }

                if (oStream != null)
                {
                    oStream.Close();
                }

                if (oTransform != null)
                {
                    oTransform.Dispose();
                }

            }

            return bResult;
        }

        /// <summary>
        /// Returns the .hxyz cache path for any key, so callers are pointed at the cache rather
        /// than the connector file.
        /// </summary>
        public override string FileName(string strKey)
        {
            return m_strHXYZFile;
        }
        /// <summary>
        /// Always 0, whatever the key.
        /// </summary>
        public override int iCRC(string strKey)
        {
            return 0;
        }
        /// <summary>
        /// Forwarded unchanged to the cache connector with the same key and bitmap size.
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            m_oHXYZConnector.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
        }
        public override bool bSaveMeta(string strKey)
        {
            bool bResult = true;

            // The XML File - FileName.xml
            string strMeta = m_strFileName + ".xml";
            XmlDocument oXmlDoc = new XmlDocument();

            try
            {
                XmlNode oXmlNode = null;

                // If the file doesn't exist, then create it.
                if (File.Exists(strMeta))
                {
                    oXmlDoc.Load(strMeta);
                    oXmlNode = oXmlDoc.DocumentElement;
                }
                else
                {
                    oXmlNode = oXmlDoc.CreateElement("metadata");
                    oXmlDoc.AppendChild(oXmlNode);
                }

                // SaveMetadata always returns true, so the document is saved whenever no exception
                // was thrown.
                bResult = SaveMetadata(oXmlNode);
                if (bResult)
                {
                    oXmlDoc.Save(strMeta);
                }
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Create a template and save it in a location we can access
        /// </summary>
        private void CreateImportTemplate(string strTemplate)
        {
            // Writes an [IMPORT ADO] template: a comment line, then CONNECT, TABLE and LINE, then
            // one IMPORT line per column with a mapped type. A double column "Depth" gives IMPORT
            // "Depth",Depth,DOUBLE, and a 40-character string column "Name" gives IMPORT
            // "Name",Name,USER40.
            StreamWriter oSW = null;

            try
            {
                oSW = new StreamWriter(strTemplate);

                oSW.WriteLine("/ Generated Template for {0}", m_strFileName);
                oSW.WriteLine("[IMPORT ADO]");
                oSW.WriteLine("CONNECT  {0}", m_strConnectString);
                oSW.WriteLine("TABLE  {0}", m_strTable);

                // Embed all the information
                oSW.WriteLine("LINE  {0}", m_strTable);
                foreach (Column oCol in m_oColumns)
                {
                    if (oCol.DBType == typeof(string))
                    {
                        // A string column of size 8193 or more throws and aborts construction;
                        // size 8192 is still accepted. The check runs before the type mapping, so
                        // an oversized column is never written.
                        if (oCol.Size > 8192)
                        {
                            throw new ApplicationException(string.Format("The size of the column \"{0}\" is too large.", oCol.Name));
                        }
                    }

                    string strType = GetIxritraType(oCol.DBType, oCol.Size);
                    // Columns whose type has no mapping, such as Guid or a byte array, are skipped
                    // rather than rejected.
                    if (!string.IsNullOrEmpty(strType))
                    {
                        oSW.WriteLine("IMPORT \"{0}\",{0},{1}", oCol.Name, strType);
                    }
                }

            }
            finally
            {
                if (oSW != null)
                {
                    // Closing flushes the template so that IHXYZ.ipCreate reads the whole file.
                    // The writer is also closed when an oversized column throws, and the
                    // constructor then deletes the partial file.
                    oSW.Close();
                }
            }
        }

        /// <summary>
        /// Convert the SQL type to a string ixritra can understand
        /// Note - the RDBMS does not support date time, so this will default to DOUBLE
        /// </summary>
        private string GetIxritraType(Type oType, int iSize)
        {
            // Maps a .NET type to a template type name by exact match and returns null for
            // anything else. Several types share a name: 32- and 64-bit integers, signed or
            // unsigned, become LONG; bool becomes BYTE; decimal and DateTime become DOUBLE.
            string strType = null;

            if ((oType == typeof(byte)) || (oType == typeof(bool)))
            {
                strType = "BYTE";
            }
            else if (oType == typeof(ushort))
            {
                strType = "USHORT";
            }
            else if (oType == typeof(short))
            {
                strType = "SHORT";
            }
            else if ((oType == typeof(Int32)) || (oType == typeof(UInt32)) || (oType == typeof(Int64)) || (oType == typeof(UInt64)))
            {
                strType = "LONG";
            }
            else if (oType == typeof(float))
            {
                strType = "FLOAT";
            }
            else if ((oType == typeof(double)) || (oType == typeof(decimal)) || (oType == typeof(System.DateTime)))
            {
                strType = "DOUBLE";
            }
            else if (oType == typeof(string))
            {
                // Only strings use iSize, producing a fixed-width type name; size 40 gives USER40
                // and size 0 gives USER0.
                strType = string.Format("USER{0}", iSize);
            }

            return strType;
        }

        /// <summary>
        /// Finds or creates ixritra and rdbms under the given element and updates them from
        /// m_oMeta. Name, description and keywords are written only when m_oMeta has them;
        /// otherwise an attribute from an earlier save is kept. Render information goes into a
        /// render_info child only when the Util call supplies all of it. Always returns true.
        /// </summary>
        private bool SaveMetadata(XmlNode oMetadataElement)
        {
            // Look for the ixritra node
            XmlNode oMetadataIxritraElement = oMetadataElement.SelectSingleNode("child::ixritra");
            // "child::" searches direct children only, so an ixritra element nested deeper is not
            // found and a new one is appended.
            if (oMetadataIxritraElement == null)
            {
                // <ixritra>
                oMetadataIxritraElement = oMetadataElement.OwnerDocument.CreateElement("ixritra");
                oMetadataElement.AppendChild(oMetadataIxritraElement);
            }


            // Look for the dataset node
            XmlNode oDatasetElement = oMetadataIxritraElement.SelectSingleNode("child::rdbms");
            if (oDatasetElement == null)
            {
                // <rdbms>
                oDatasetElement = oMetadataElement.OwnerDocument.CreateElement("rdbms");
                oMetadataIxritraElement.AppendChild(oDatasetElement);
            }

            // Update the name, description, and keywords
            XmlAttribute oAttrib;
            string strValue;

            if (Util.bGetName(m_oMeta, out strValue))
            {
                // Look for the name
                oAttrib = oDatasetElement.Attributes.GetNamedItem("name") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("name");
                    oDatasetElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = strValue;
            }
            if (Util.bGetDescription(m_oMeta, out strValue))
            {
                // Look for the description
                oAttrib = oDatasetElement.Attributes.GetNamedItem("description") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("description");
                    oDatasetElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = strValue;
            }
            if (Util.bGetKeywords(m_oMeta, out strValue))
            {
                // Look for the keywords
                oAttrib = oDatasetElement.Attributes.GetNamedItem("keywords") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("keywords");
                    oDatasetElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = strValue;
            }

            // Now let's deal with the parameters that we are using to render the dataset
            string strFont;
            float fSize;
            ushort usSymbol;
            byte ucAlpha, ucRed, ucGreen, ucBlue;
            if (Util.bGetHXYZRenderInformation(m_oMeta, out strFont, out fSize, out usSymbol, out ucAlpha, out ucRed, out ucGreen, out ucBlue))
            {
                XmlNode oRenderElement = oDatasetElement.SelectSingleNode("child::render_info");

                if (oRenderElement == null)
                {
                    oRenderElement = oMetadataElement.OwnerDocument.CreateElement("render_info");
                    oDatasetElement.AppendChild(oRenderElement);
                }

                // Look for the font
                oAttrib = oRenderElement.Attributes.GetNamedItem("font") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("font");
                    oRenderElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = strFont;

                // Look for the size
                oAttrib = oRenderElement.Attributes.GetNamedItem("size") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("size");
                    oRenderElement.Attributes.Append(oAttrib);
                }
                // fSize.ToString here and float.TryParse in LoadMetadata both use the current
                // culture, so the round trip relies on that culture being the same.
                oAttrib.Value = fSize.ToString();

                // Look for the symbol
                oAttrib = oRenderElement.Attributes.GetNamedItem("symbol") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("symbol");
                    oRenderElement.Attributes.Append(oAttrib);
                }
                // The symbol and the color bytes are written as decimal integers (for example
                // alpha 255), matching the ushort and byte parsing in LoadMetadata.
                oAttrib.Value = usSymbol.ToString();

                // Look for the alpha
                oAttrib = oRenderElement.Attributes.GetNamedItem("alpha") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("alpha");
                    oRenderElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = ucAlpha.ToString();

                // Look for the RED element
                oAttrib = oRenderElement.Attributes.GetNamedItem("red") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("red");
                    oRenderElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = ucRed.ToString();

                // Look for the BLUE element
                oAttrib = oRenderElement.Attributes.GetNamedItem("blue") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("blue");
                    oRenderElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = ucBlue.ToString();

                // Look for the GREEN element
                oAttrib = oRenderElement.Attributes.GetNamedItem("green") as XmlAttribute;
                if (oAttrib == null)
                {
                    oAttrib = oMetadataElement.OwnerDocument.CreateAttribute("green");
                    oRenderElement.Attributes.Append(oAttrib);
                }
                oAttrib.Value = ucGreen.ToString();
            }
            return true;
        }
        /// <summary>
        /// Reads ixritra/rdbms from the sidecar into m_oMeta. Name, description and keywords are
        /// applied independently whenever present. Render information is all or nothing: if font,
        /// size, symbol, alpha, red, blue or green is missing or fails to parse, the method returns
        /// and m_oMeta keeps the render settings copied from the cache.
        /// </summary>
        private void LoadMetadata(XmlNode oMetadataElement)
        {
            // Look for the ixritra node
            XmlNode oMetadataIxritraElement = oMetadataElement.SelectSingleNode("child::ixritra");
            if (oMetadataIxritraElement == null)
            {
                // A sidecar without this node leaves m_oMeta as copied from the cache.
                return;
            }

            XmlNode oRdbmsElement = oMetadataIxritraElement.SelectSingleNode("child::rdbms");
            if (oRdbmsElement == null)
            {
                return;
            }

            // Update the name, description, and keywords
            XmlAttribute oAttrib;

            // Look for the name
            oAttrib = oRdbmsElement.Attributes.GetNamedItem("name") as XmlAttribute;
            if (oAttrib != null)
            {
                Util.bSetName(m_oMeta, oAttrib.Value);
            }

            // Look for the description
            oAttrib = oRdbmsElement.Attributes.GetNamedItem("description") as XmlAttribute;
            if (oAttrib != null)
            {
                Util.bSetDescription(m_oMeta, oAttrib.Value);
            }

            // Look for the keywords
            oAttrib = oRdbmsElement.Attributes.GetNamedItem("keywords") as XmlAttribute;
            if (oAttrib != null)
            {
                Util.bSetKeywords(m_oMeta, oAttrib.Value);
            }

            // Now let's deal with the parameters that we are using to render the dataset
            string strFont;
            float fSize;
            ushort usSymbol;
            byte ucAlpha, ucRed, ucGreen, ucBlue;
            bool bResult = true;

            XmlNode oRenderElement = oRdbmsElement.SelectSingleNode("child::render_info");
            if (oRenderElement == null)
            {
                return;
            }

            // Look for the font
            oAttrib = oRenderElement.Attributes.GetNamedItem("font") as XmlAttribute;
            if (oAttrib != null)
            {
                strFont = oAttrib.Value;
            }
            else
            {
                return;
            }

            // Look for the size
            oAttrib = oRenderElement.Attributes.GetNamedItem("size") as XmlAttribute;
            if (oAttrib != null)
            {
                bResult = float.TryParse(oAttrib.Value, out fSize);
            }
            else
            {
                return;
            }

            // Returning here, or at any later check, happens after name, description and keywords
            // have already been applied.
            if (!bResult)
            {
                return;
            }

            // Look for the symbol
            oAttrib = oRenderElement.Attributes.GetNamedItem("symbol") as XmlAttribute;
            if (oAttrib != null)
            {
                bResult = ushort.TryParse(oAttrib.Value, out usSymbol);
            }
            else
            {
                return;
            }

            if (!bResult)
            {
                return;
            }

            // Look for the Alpha
            oAttrib = oRenderElement.Attributes.GetNamedItem("alpha") as XmlAttribute;
            if (oAttrib != null)
            {
                // byte.TryParse rejects values outside 0 to 255, so an alpha of 256 stops the
                // render information from loading.
                bResult = byte.TryParse(oAttrib.Value, out ucAlpha);
            }
            else
            {
                return;
            }

            if (!bResult)
            {
                return;
            }

            // Look for the RED element
            oAttrib = oRenderElement.Attributes.GetNamedItem("red") as XmlAttribute;
            if (oAttrib != null)
            {
                bResult = byte.TryParse(oAttrib.Value, out ucRed);
            }
            else
            {
                return;
            }

            if (!bResult)
            {
                return;
            }

            // Look for the BLUE element
            oAttrib = oRenderElement.Attributes.GetNamedItem("blue") as XmlAttribute;
            if (oAttrib != null)
            {
                bResult = byte.TryParse(oAttrib.Value, out ucBlue);
            }
            else
            {
                return;
            }

            if (!bResult)
            {
                return;
            }

            // Look for the GREEN element
            oAttrib = oRenderElement.Attributes.GetNamedItem("green") as XmlAttribute;
            if (oAttrib != null)
            {
                bResult = byte.TryParse(oAttrib.Value, out ucGreen);
            }
            else
            {
                return;
            }

            if (!bResult)
            {
                return;
            }

            // The arguments go in the order font, size, symbol, alpha, red, green, blue, even
            // though the XML is read in the order red, blue, green.
            Util.bSetHXYZRenderInformation(m_oMeta, strFont, fSize, usSymbol, ucAlpha, ucRed, ucGreen, ucBlue);
        }
    }
}
