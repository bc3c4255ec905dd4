/*
 * Reads an encrypted XML connector file that names an ODBC source, a table, its columns, the X/Y/Z
 * columns and a coordinate system, and caches that table locally as an HXYZ dataset that the rest
 * of the library renders. The static Save and bLoad pair write and read that connector file with
 * the same Rijndael key and IV. The constructor calls bLoad first, then connects over ODBC, writes
 * a temporary import template from the loaded columns and hands it to IHXYZ.ipCreate, which builds
 * the cache in a ".cache" directory beside the connector file. Once the cache exists, rendering
 * and file name queries go through the wrapped HyperXYZ connector. Name, description, keywords and
 * render settings round-trip through a plain XML sidecar named after the connector file, read by
 * LoadMetadata and written by SaveMetadata.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using static Ixritra.PELNELIA.Client.Library.FileMapping.Extension;
using Ixritra.PELNELIA.Client.Library.MetaData;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.Engine.Core.SWIG;
using Ixritra.SQL.Database;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// Dataset connector for a relational table, exposed through a locally built HXYZ cache that it
	/// owns and disposes.
	/// </summary>
	public class RDBMS : DatasetConnector
	{
		#region Private Members

		// placeholder key and IV: supply the real values
		private static byte[] m_bKey = new byte[32];
		/// <summary>
		/// Save encrypts and bLoad decrypts with these same two arrays, so a connector file can be
		/// read back only while both hold the values it was written with.
		/// </summary>
		private static byte[] m_bIV = new byte[16];
		/// <summary>
		/// Wraps the cached HXYZ dataset; RenderToBitmap delegates to it, and Dispose releases it.
		/// </summary>
		private HyperXYZ m_oHXYZConnector;
		private string m_strConnectString;
		private string m_strTable;
		/// <summary>
		/// Column descriptions from the connector file; CreateImportTemplate turns each known type
		/// into one IMPORT line.
		/// </summary>
		private IList<Column> m_oColumns = new List<Column>();
		private string m_strXColumn;
		private string m_strYColumn;
		private string m_strZColumn;
		/// <summary>
		/// Starts empty, then holds the cache path, first without an extension and, once the cache
		/// exists, with ".hxyz"; FileName returns it for every key.
		/// </summary>
		private string m_strHXYZFile = string.Empty;
		/// <summary>
		/// Projection created by bLoad from the stored ESRI string; this object owns it and
		/// destroys it in Dispose.
		/// </summary>
		private IIPJ m_ipIPJ;
		/// <summary>
		/// Element and attribute names shared by Save and bLoad, which must agree for a written
		/// file to load again.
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
		private static string XML_ATTR_ESRI_CS = "esri_cs";

		#endregion Private Members
		#region Constructors

		/// <summary>
		/// Steps run in a fixed order: load the connector file, check the database connection,
		/// build the template, create the cache, then load metadata and call bInit. Any failure
		/// disposes what was built so far and rethrows.
		/// </summary>
		public RDBMS(string strFileName)
			: base(strFileName, DatasetType.RDBMS, IDapConnector.DatasetType.GenericExtension, string.Empty)
		{
			IHXYZ ipHXYZ = null;
			string strTempTemplate = null;
			// Debug stack depth taken on entry and restored in the finally block, whichever way
			// the constructor leaves.
			int iCStackCount = Context.iDebugStack(); 
            
			try
			{
				// load information about this rdbms file
				if (!bLoad(strFileName, out m_strConnectString, out m_strTable, out m_oColumns, out m_strXColumn, out m_strYColumn, out m_strZColumn, out m_ipIPJ))
				{
					// bLoad returns false when any expected attribute is missing or fails to
					// parse, even if the file decrypted and parsed as XML.
					throw new ApplicationException("Failed to read connector file.");
				}

				// extract the options from the connect string which are separated by semi-colons ';'
				string[] strOptions = m_strConnectString.Split(new char[] { ';' });
				// The first segment's text after '=' is the DSN, so the connect string must start
				// with a "name=value" pair or this index throws and the catch block disposes the
				// object.
				string strDSN = strOptions[0].Split(new char[] { '=' })[1].Trim();
				string strUser = string.Empty;
				string strPassword = string.Empty;
				// User and password are taken by position and read only when there are exactly
				// three segments; "DSN=a;UID=u;PWD=p" gives DSN "a", user "u" and password "p",
				// while "DSN=a" leaves both empty.
				if (strOptions.Length == 3)
				{
					strUser = strOptions[1].Split(new char[] { '=' })[1].Trim();
					strPassword = strOptions[2].Split(new char[] { '=' })[1].Trim();
				}

				// attempt to connect to the ODBC source
				ODBC oOdbc = new Ixritra.SQL.Database.ODBC(strDSN, strUser, strPassword);
				// The connection is only checked here; the import itself uses the connect string
				// written into the template.
				if (!oOdbc.HasConnection)
				{
					throw new ApplicationException(string.Format("Failed to connect to the database. ({0})", oOdbc.Error));
				}

			    // save a copy of the template on disk
				strTempTemplate = Path.GetTempFileName();
                // GetTempFileName creates an empty file; it is removed and only its unique name is
                // kept, with an ".i4" extension for the template.
                File.Delete(strTempTemplate);
				strTempTemplate = Path.ChangeExtension(strTempTemplate, ".i4");
				CreateImportTemplate(strTempTemplate);

				// create a temporary directory for the new file format
				m_strHXYZFile = strFileName + ".cache\\" + Path.GetFileNameWithoutExtension(strFileName);
				try
				{
					// For "C:\data\wells.rdb" the cache base is "C:\data\wells.rdb.cache\wells",
					// so this creates "C:\data\wells.rdb.cache"; CreateDirectory does nothing if
					// it already exists.
					Directory.CreateDirectory(Path.GetDirectoryName(m_strHXYZFile));
				}
				catch (UnauthorizedAccessException)
				{
					// Only a permission failure is reworded; other IO errors reach the outer catch
					// unchanged.
					throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the RDBMS dataset.",
						Context.GetProcessOwner(),
						Path.GetDirectoryName(m_strHXYZFile)));
				}

				// create our HXYZ in this temporary directory 
				ipHXYZ = IHXYZ.ipCreate(m_strHXYZFile, strTempTemplate, m_strXColumn, m_strYColumn, m_strZColumn, m_ipIPJ);

				// A null result means native creation failed, and its details are read from the
				// native error list.
				if (ipHXYZ == null)
				{
					// collect the errors that occured
					string strErrors = string.Empty;
					// Each pass reads one entry from the native error list into 1024-character
					// buffers.
					short sNumErrors = ISys.sNumErrors(Context.AP);
					for (int i = 0; i < sNumErrors; i++)
					{
						UTF8RefString strError = new UTF8RefString(string.Empty, 1024);
						UTF8RefString strFile = new UTF8RefString(string.Empty, 1024);
						short sLineNumber = 0;
						ISys.sGetErrString(Context.AP, ref strError, strError.Capacity, ref sLineNumber, ref strFile, strFile.Capacity);
						strErrors += strFile.ToString();
					}

					throw new ApplicationException(string.Format("Failed to create HXYZ cache in '{0}'. Errors: {1}", m_strHXYZFile, strErrors));
				}

				// all of the hxyz files on disk are hxyz extensions, but while creating them they have 
				// an extension of .hxy - change the extension to .hxyz here
				m_strHXYZFile = Path.ChangeExtension(m_strHXYZFile, ".hxyz");

				// create hxyz connector around the native hxyz object
				m_oHXYZConnector = new HyperXYZ(ipHXYZ, m_strHXYZFile, string.Empty);

				// copy the metadata
				m_oMeta = IMETA.ipCreate();
				// m_oMeta starts as a copy of the cache's own metadata, so sidecar values loaded
				// next override only the fields they contain.
				m_oMeta.sCopy(m_oHXYZConnector.oMeta(string.Empty));

				// Sidecar metadata lives beside the connector file, not in the cache directory;
				// bSaveMeta writes to the same path.
				string strMetaFile = m_strFileName + ".xml";
				
				XmlDocument metaDocument = new XmlDocument();
				// Without a sidecar, the cache keeps the metadata it was created with.
				if (File.Exists(strMetaFile))
				{
					// read the metadata
					metaDocument.Load(strMetaFile);
					XmlNode metaElement = metaDocument.DocumentElement;
					LoadMetadata(metaElement);

					// save attributes to native file
					m_oHXYZConnector.oMeta(string.Empty).sCopy(m_oMeta);
					// Pushes the merged metadata back into the cache and saves it, so the cached
					// dataset reflects the sidecar values.
					m_oHXYZConnector.bSaveMeta(string.Empty);

					// move the xml to the cache directory
					File.Copy(strMetaFile, m_strHXYZFile + ".xml", true);
				}
       			
				//initialize connector (creates create tables, set style, etc)
				if (!bInit())
				{
					// bInit runs last because it needs the cache connector and metadata that the
					// steps above set up.
					throw new ApplicationException("Failed to initialize RDBMS connector");
				}
			}
			catch
			{
				// clean up this object if we fail in constructor
				Dispose();
				// rethrow error
				throw;
			}
			finally
			{
				// remove the temporary template file
				if (File.Exists(strTempTemplate))
				{
					// Runs on success and failure alike; File.Exists returns false for a null
					// path, so an early failure before the template name is set does not throw
					// here.
					File.Delete(strTempTemplate);
				}

				// Restores the debug stack to the depth recorded on entry.
				Context.DebugUnstack(iCStackCount);
			}
		}

		/// <summary>
		/// Finalizer path for objects never disposed explicitly; it runs the same release as
		/// Dispose.
		/// </summary>
		~RDBMS()
		{
			Dispose();
		}

		#endregion Constructors
		#region Public Methods

		/// <summary>
		/// Safe to reach from a failing constructor because each field is checked for null before
		/// release.
		/// </summary>
		public override void Dispose()
		{
			// The projection is nulled after Destroy so a second Dispose call does not destroy it
			// again.
			if (m_ipIPJ != null)
			{
				m_ipIPJ.Destroy();
				m_ipIPJ = null;
			}

			if (m_oHXYZConnector != null)
			{
				m_oHXYZConnector.Dispose();
			}
			
			// Base resources are released after this class's own, then finalization is suppressed
			// because nothing remains for the finalizer.
			base.Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Writes the connector file that bLoad reads: an "ixritra_xml" root holding one "rdbms"
		/// element with connect, table, x, y, z and esri_cs attributes and a "columns" child with
		/// one "column" per entry. ipIPJ must be non-null because its ESRI string is read.
		/// </summary>
		public static void Save(string strFileName, string strConnectString, string strTable, IList<Column> oColumns, string strXColumn, string strYColumn, string strZColumn, IIPJ ipIPJ)
		{
			ICryptoTransform cryptoTransform = null;
			FileStream fileStream = null;
			CryptoStream cryptoStream = null;

			// The file is written through a CryptoStream, so the XML on disk is encrypted with the
			// static key and IV.
			RijndaelManaged managed = new RijndaelManaged();
			try
			{
				cryptoTransform = managed.CreateEncryptor(m_bKey, m_bIV);

				// FileMode.Create overwrites an existing connector file.
				fileStream = File.Open(strFileName, System.IO.FileMode.Create);
				cryptoStream = new CryptoStream(fileStream, cryptoTransform, CryptoStreamMode.Write);

				XmlDocument doc = new XmlDocument();

				// outer element
				XmlElement xmlOuterElement = doc.CreateElement(XML_TAG_IXRITRA_XML);

				// element
				XmlElement xmlElement = doc.CreateElement(XML_TAG_RDBMS);

				// columns element
				XmlElement xmlColumnsElement = doc.CreateElement(XML_TAG_COLUMNS);

				// attributes
				XmlAttribute xmlAttr;

				// connect string
				xmlAttr = doc.CreateAttribute(XML_ATTR_CONNECT);
				xmlAttr.Value = strConnectString;
				xmlElement.Attributes.Append(xmlAttr);

				// table
				xmlAttr = doc.CreateAttribute(XML_ATTR_TABLE);
				xmlAttr.Value = strTable;
				xmlElement.Attributes.Append(xmlAttr);

				// x 
				xmlAttr = doc.CreateAttribute(XML_ATTR_X);
				xmlAttr.Value = strXColumn;
				xmlElement.Attributes.Append(xmlAttr);

				// y
				xmlAttr = doc.CreateAttribute(XML_ATTR_Y);
				xmlAttr.Value = strYColumn;
				xmlElement.Attributes.Append(xmlAttr);

				// z
				xmlAttr = doc.CreateAttribute(XML_ATTR_Z);
				xmlAttr.Value = strZColumn;
				xmlElement.Attributes.Append(xmlAttr);

				// esri cs
				UTF8RefString strESRICS = new UTF8RefString(string.Empty, Constant.MAX_PATH);
				// The ESRI description is read into a MAX_PATH-sized buffer, and bLoad rebuilds
				// the projection from this text.
				ipIPJ.sGetESRI(ref strESRICS, strESRICS.Capacity);
				xmlAttr = doc.CreateAttribute(XML_ATTR_ESRI_CS);
				xmlAttr.Value = strESRICS.ToString();
				xmlElement.Attributes.Append(xmlAttr);

				// write the columns
				foreach (Column column in oColumns)
				{
					// element
					XmlElement xmlColumnElement = doc.CreateElement(XML_TAG_COLUMN);

					// name
					xmlAttr = doc.CreateAttribute(XML_ATTR_NAME);
					xmlAttr.Value = column.Name;
					xmlColumnElement.Attributes.Append(xmlAttr);

					// type
					xmlAttr = doc.CreateAttribute(XML_ATTR_TYPE);
					// Stored as the type's full name, for example "System.Int32", which bLoad
					// turns back into a Type with Type.GetType.
					xmlAttr.Value = column.DBType.ToString();
					xmlColumnElement.Attributes.Append(xmlAttr);

					// format
					xmlAttr = doc.CreateAttribute(XML_ATTR_FORMAT);
					xmlAttr.Value = column.Format;
					xmlColumnElement.Attributes.Append(xmlAttr);

					// size
					xmlAttr = doc.CreateAttribute(XML_ATTR_SIZE);
					// Size is written as text and parsed back with Int32.TryParse on load.
					xmlAttr.Value = column.Size.ToString();
					xmlColumnElement.Attributes.Append(xmlAttr);

					// append to columns
					xmlColumnsElement.AppendChild(xmlColumnElement);
				}

				// now build the document
				doc.AppendChild(xmlOuterElement);
				// The tree is attached only after all attributes and columns are built; the saved
				// result is the same either way.
				xmlOuterElement.AppendChild(xmlElement);
				xmlElement.AppendChild(xmlColumnsElement);

				// Serialises the document through the encryptor onto the file stream.
				doc.Save(cryptoStream);
			}
			finally
			{
				// The crypto stream is closed before the file stream so its final padded block is
				// flushed to the file before the file closes.
				if (cryptoStream != null) cryptoStream.Close();
				if (fileStream != null) fileStream.Close();
				if (cryptoTransform != null) cryptoTransform.Dispose();
			}
		}

		/// <summary>
		/// Parses a connector file written by Save. Missing or unparseable values set the result to
		/// false but do not stop reading, so the out values hold whatever was found; open, decrypt
		/// or XML errors are not caught and reach the caller as exceptions.
		/// </summary>
		public static bool bLoad(string strFileName, out string strConnectString, out string strTable, out IList<Column> oColumns, out string strXColumn, out string strYColumn, out string strZColumn, out IIPJ ipIPJ)
        {
            bool bResult = true;
            XmlNode node;

            ICryptoTransform cryptoTransform = null;
			FileStream fileStream = null;
			CryptoStream cryptoStream = null;

			RijndaelManaged managed = new RijndaelManaged();
			try
			{
				cryptoTransform = managed.CreateDecryptor(m_bKey, m_bIV);
				
				fileStream = File.Open(strFileName, System.IO.FileMode.Open, FileAccess.Read);
				cryptoStream = new CryptoStream(fileStream, cryptoTransform, CryptoStreamMode.Read);

				// Outputs default to empty values so that each one is set even when its attribute
				// is absent.
				strConnectString = string.Empty;
				strTable = string.Empty;
				oColumns = new List<Column>();
				strXColumn = string.Empty;
				strYColumn = string.Empty;
				strZColumn = string.Empty;

				ipIPJ = null;

                XmlDocument doc = new XmlDocument();
                // Loading from the crypto stream decrypts while parsing, so a file written with
                // other key bytes fails here rather than returning false.
                doc.Load(cryptoStream);

                // Elements with other names are skipped; reading stops after the first
                // "ixritra_xml" element.
                foreach (XmlNode outerNode in doc.ChildNodes)
                {
                    if (outerNode.Name == XML_TAG_IXRITRA_XML)
                    {
                        foreach (XmlNode childNode in outerNode.ChildNodes)
                        {
                            // Within the root, only the first "rdbms" element is read.
                            if (childNode.Name == XML_TAG_RDBMS)
                            {
                                // connect string
                                node = childNode.Attributes.GetNamedItem(XML_ATTR_CONNECT);
                                // Each attribute is checked on its own, so one missing value does
                                // not prevent the others from being read.
                                if (node == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strConnectString = node.Value;
                                }

                                // table 
                                node = childNode.Attributes.GetNamedItem(XML_ATTR_TABLE);
                                if (node == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strTable = node.Value;
                                }

                                // x
                                node = childNode.Attributes.GetNamedItem(XML_ATTR_X);
                                if (node == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strXColumn = node.Value;
                                }

                                // y
                                node = childNode.Attributes.GetNamedItem(XML_ATTR_Y);
                                if (node == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strYColumn = node.Value;
                                }

                                // z
                                node = childNode.Attributes.GetNamedItem(XML_ATTR_Z);
                                if (node == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    strZColumn = node.Value;
                                }

                                node = childNode.Attributes.GetNamedItem(XML_ATTR_ESRI_CS);
                                if (node == null)
                                {
                                    bResult = false;
                                }
                                else
                                {
                                    // A projection is created whenever the attribute exists, even
                                    // if the ESRI text fails to scan; a nonzero scan result only
                                    // marks failure, and the caller still owns the returned
                                    // object.
                                    ipIPJ = IIPJ.ipCreate();
                                    if (ipIPJ.sScanESRI(node.Value) != 0)
                                    {
                                        bResult = false;
                                    }
                                }

                                // loop over the children of the rdbms element
                                foreach (XmlNode rdbmsChildNode in childNode.ChildNodes)
                                {
                                    if (rdbmsChildNode.Name == XML_TAG_COLUMNS)
                                    {
                                        // loop over all of the columns child nodes
                                        foreach (XmlNode columnNode in rdbmsChildNode.ChildNodes)
                                        {
                                            // A Column is built for every child, but only those
                                            // named "column" are added to the list.
                                            Column column = new Column();

                                            if (columnNode.Name == XML_TAG_COLUMN)
                                            {
                                                // column name
                                                node = columnNode.Attributes.GetNamedItem(XML_ATTR_NAME);
                                                if (node == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
                                                    column.Name = node.Value;
                                                }

                                                // column type
                                                node = columnNode.Attributes.GetNamedItem(XML_ATTR_TYPE);
                                                if (node == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
													// Type.GetType returns null for a name it cannot
													// resolve; such a column then gets no import type in
													// the template and is skipped.
													column.DBType = Type.GetType(node.Value);
                                                }

                                                // column format
                                                node = columnNode.Attributes.GetNamedItem(XML_ATTR_FORMAT);
                                                if (node == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
                                                    column.Format = node.Value;
                                                }
                                                
                                                // column size
                                                node = columnNode.Attributes.GetNamedItem(XML_ATTR_SIZE);
                                                if (node == null)
                                                {
                                                    bResult = false;
                                                }
                                                else
                                                {
													int iSize = 0;
													// TryParse leaves iSize at 0 on failure, so an
													// unreadable size is stored as 0 while the result is
													// marked false.
													if (!Int32.TryParse(node.Value, out iSize))
                                                    {
                                                        bResult = false;
                                                    }

													column.Size = iSize;
                                                }

                                                // add this column
                                                oColumns.Add(column);
                                            }
                                        }
                                    }
                                }

                                // only the first rdbms element is read
                                break;
                            }
                        }

                        // only the first outer element is read
                        break;
                    }
                }
            }
			finally
			{
				if (cryptoStream != null) cryptoStream.Close();
				if (fileStream != null) fileStream.Close();
				if (cryptoTransform != null) cryptoTransform.Dispose();
			}

            // True only when every expected attribute was present and parsed.
            return bResult;
        }

		/// <summary>
		/// The key is ignored; every key maps to the single cached HXYZ file.
		/// </summary>
		public override string FileName(string strKey)
		{
			return m_strHXYZFile;
		}

		/// <summary>
		/// Always reports 0 for any key.
		/// </summary>
		public override int iCRC(string strKey)
		{
			return 0;
		}

        /// <summary>
        /// Rendering is delegated to the cached HXYZ connector.
        /// </summary>
        public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            m_oHXYZConnector.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
        }

        /// <summary>
        /// Updates the sidecar next to the connector file, keeping any unrelated content already in
        /// it; any exception gives false instead of propagating.
        /// </summary>
        public override bool bSaveMeta(string strKey)
        {
            bool bResult = true;
            string strMetaFile = m_strFileName + ".xml";

            XmlDocument doc = new XmlDocument();
            try
            {
                // load the document (if it exists)
                XmlNode node;
                // An existing sidecar is edited in place so elements SaveMetadata does not touch
                // survive the rewrite.
                if (File.Exists(strMetaFile))
                {
                    doc.Load(strMetaFile);
                    node = doc.DocumentElement;
                }
                else
                {   // create the new document..
                    // A new sidecar gets a "metadata" root, matching the document element that
                    // LoadMetadata starts from.
                    node = doc.CreateElement("metadata");
                    doc.AppendChild(node);
                }

                // stuff in the metadata
                bResult = SaveMetadata(node);

                // save the file
                if (bResult)
                {
                    // SaveMetadata always returns true, so the file is written unless an exception
                    // occurred first.
                    doc.Save(strMetaFile);
                }
            }
            catch
            {
                // Load, parse and write errors all land here.
                bResult = false;
            }

            return bResult;
        }

		#endregion Public Methods
		#region Helper Functions

		/// <summary>
		/// Writes an "[IMPORT ADO]" template from the loaded connect string, table and columns, so
		/// it must run after bLoad has filled those fields. A string column of 8193 or more
		/// characters throws, and the caller's finally deletes the partial file.
		/// </summary>
		private void CreateImportTemplate(string strTemplate)
		{
			StreamWriter sw = null;
			try
			{
				// The StreamWriter creates or overwrites the template file, and the finally block
				// closes it on every path.
				sw = new StreamWriter(strTemplate);

				//write our import file template out (this is a standard import file)
				sw.WriteLine("/ Generated Template for {0}", m_strFileName);
				// Fixed header lines: the import section, the ODBC connect string and the table
				// name, which also serves as the LINE value.
				sw.WriteLine("[IMPORT ADO]");
				sw.WriteLine("CONNECT  {0}", m_strConnectString);
				sw.WriteLine("TABLE  {0}", m_strTable);
				sw.WriteLine("LINE  {0}", m_strTable);

				string strType;
				foreach (Column column in m_oColumns)
				{
					// String columns are limited to 8192 characters; longer ones stop template
					// creation with an error instead of being skipped.
					if (column.DBType == typeof(string) && column.Size > 8192)
					{
						throw new ApplicationException(string.Format("The size of the column \"{0}\" is too large.", column.Name));
					}

					// get the ixritra type.
					strType = GetIxritraType(column.DBType, column.Size);

					// if we don't know this type we can just ignore it..
					if (!string.IsNullOrEmpty(strType))
					{
						// For a double column "DEPTH" this writes IMPORT "DEPTH",DEPTH,DOUBLE; a
						// 40-character string column gives type USER40.
						sw.WriteLine("IMPORT \"{0}\",{0},{1}", column.Name, strType);
					}
				}
			}
			finally
			{
				// The writer is closed even when the size check throws, so the constructor can
				// delete the file afterwards.
				if (sw != null)
				{
					sw.Close();
				}
			}
		}

		/// <summary>
		/// Maps a CLR type to an import type name, or returns null for a type with no mapping,
		/// including a null type.
		/// </summary>
		private string GetIxritraType(Type oType, int iSize)
		{
			string strType = null;

			// bool shares the one-byte type with byte.
			if (oType == typeof(byte) || oType == typeof(bool))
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
			else if (oType == typeof(int) || oType == typeof(uint) || oType == typeof(long) || oType == typeof(ulong))
			{
				// All four of int, uint, long and ulong map to LONG.
				strType = "LONG";
			}
			else if (oType == typeof(float))
			{
				strType = "FLOAT";
			}
			else if (oType == typeof(double) || oType == typeof(decimal) || oType == typeof(DateTime))
			{
				// decimal and DateTime are both imported as DOUBLE.
				strType = "DOUBLE";
			}
			else if (oType == typeof(string))
			{
				// Strings take their width from the column size, so a size of 0 gives "USER0".
				strType = string.Format("USER{0}", iSize);
			}

			// Null means the caller leaves the column out of the template.
			return strType;
		}

        /// <summary>
        /// Ensures an ixritra/rdbms path exists under the given element and writes name,
        /// description, keywords and render_info attributes from m_oMeta. A value is written only
        /// when its Util getter reports it, so an earlier stored value stays when the getter
        /// returns false. Always returns true.
        /// </summary>
        private bool SaveMetadata(XmlNode oMetadataElement)
        {
            // we need and ixritra element
            XmlNode geoNode = oMetadataElement.SelectSingleNode("child::ixritra");
            // Existing child elements are reused so that saving again updates attributes rather
            // than adding duplicate elements.
            if (geoNode == null)
            {
                geoNode = oMetadataElement.OwnerDocument.CreateElement("ixritra");
                oMetadataElement.AppendChild(geoNode);
            }

            // we need an rdbms node..
            XmlNode rdbmsNode = geoNode.SelectSingleNode("child::rdbms");
            if (rdbmsNode == null)
            {
                rdbmsNode = oMetadataElement.OwnerDocument.CreateElement("rdbms");
                geoNode.AppendChild(rdbmsNode);
            }

            // update the name...
            string strValue;
            XmlAttribute attr;
            // Each attribute is looked up before being created, so repeated saves overwrite one
            // attribute instead of appending another.
            if (Util.bGetName(m_oMeta, out strValue))
            {
                attr = rdbmsNode.Attributes.GetNamedItem("name") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("name");
                    rdbmsNode.Attributes.Append(attr);
                }

                attr.Value = strValue;
            }

            // update the description...
            if (Util.bGetDescription(m_oMeta, out strValue))
            {
                attr = rdbmsNode.Attributes.GetNamedItem("description") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("description");
                    rdbmsNode.Attributes.Append(attr);
                }

                attr.Value = strValue;
            }

            // update the keywords...
            if (Util.bGetKeywords(m_oMeta, out strValue))
            {
                attr = rdbmsNode.Attributes.GetNamedItem("keywords") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("keywords");
                    rdbmsNode.Attributes.Append(attr);
                }

                attr.Value = strValue;
            }

            // update hxyz information
            string strFont;
            float fSize;
            ushort uiSymbol;
            byte aAlpha, aRed, aGreen, aBlue;
            // All seven render values are written together, and only when the metadata reports
            // render information.
            if (Util.bGetHXYZRenderInformation(m_oMeta, out strFont, out fSize, out uiSymbol, out aAlpha, out aRed, out aGreen, out aBlue))
            {
                XmlNode childNode = rdbmsNode.SelectSingleNode("child::render_info");
                if (childNode == null)
                {
                    childNode = oMetadataElement.OwnerDocument.CreateElement("render_info");
                    rdbmsNode.AppendChild(childNode);
                }

                // font information
                attr = childNode.Attributes.GetNamedItem("font") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("font");
                    childNode.Attributes.Append(attr);
                }
                attr.Value = strFont;

                // font size
                attr = childNode.Attributes.GetNamedItem("size") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("size");
                    childNode.Attributes.Append(attr);
                }
                // float.ToString and float.TryParse in LoadMetadata both use the current culture,
                // so the value reads back as written while that culture stays the same.
                attr.Value = fSize.ToString();

                // symbol
                attr = childNode.Attributes.GetNamedItem("symbol") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("symbol");
                    childNode.Attributes.Append(attr);
                }
                attr.Value = uiSymbol.ToString();

                // alpha
                attr = childNode.Attributes.GetNamedItem("alpha") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("alpha");
                    childNode.Attributes.Append(attr);
                }
                attr.Value = aAlpha.ToString();

                // red
                attr = childNode.Attributes.GetNamedItem("red") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("red");
                    childNode.Attributes.Append(attr);
                }
                attr.Value = aRed.ToString();

                // blue
                attr = childNode.Attributes.GetNamedItem("blue") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("blue");
                    childNode.Attributes.Append(attr);
                }
                attr.Value = aBlue.ToString();

                // green
                attr = childNode.Attributes.GetNamedItem("green") as XmlAttribute;
                if (attr == null)
                {
                    attr = oMetadataElement.OwnerDocument.CreateAttribute("green");
                    childNode.Attributes.Append(attr);
                }
                attr.Value = aGreen.ToString();
            }

            // No branch reports failure, so bSaveMeta always saves after this call.
            return true;
        }

        /// <summary>
        /// Copies sidecar values into m_oMeta. Name, description and keywords are applied one by
        /// one, while render information is applied only if all seven render_info attributes are
        /// present and parse; otherwise none of them is applied.
        /// </summary>
        private void LoadMetadata(XmlNode oMetadataElement)
        {
            // we need and ixritra element
            XmlNode geoNode = oMetadataElement.SelectSingleNode("child::ixritra");
            // A sidecar without the ixritra/rdbms path leaves m_oMeta as copied from the cache.
            if (geoNode == null)
            {
                return;
            }

            // we need an rdbms node..
            XmlNode rdbmsNode = geoNode.SelectSingleNode("child::rdbms");
            if (rdbmsNode == null)
            {
                return;
            }

            XmlAttribute attr;
            attr = rdbmsNode.Attributes.GetNamedItem("name") as XmlAttribute;
            // The Util setters' results are not checked, and a failed setter does not stop the
            // remaining fields.
            if (attr != null)
            {
                Util.bSetName(m_oMeta, attr.Value);
            }

            attr = rdbmsNode.Attributes.GetNamedItem("description") as XmlAttribute;
            if (attr != null)
            {
                Util.bSetDescription(m_oMeta, attr.Value);
            }

            attr = rdbmsNode.Attributes.GetNamedItem("keywords") as XmlAttribute;
            if (attr != null)
            {
                Util.bSetKeywords(m_oMeta, attr.Value);
            }

            // hxyz information
            string strFont;
            float fSize;
            ushort uiSymbol;
            byte aAlpha, aRed, aGreen, aBlue;
            // Holds the result of the most recent TryParse; each parse is checked before the next
            // attribute is read.
            bool bSuccess = true;

            // Without render_info, only the name, description and keywords set above take effect.
            XmlNode childNode = rdbmsNode.SelectSingleNode("child::render_info");
            if (childNode == null)
            {
                return;
            }

            // font information
            attr = childNode.Attributes.GetNamedItem("font") as XmlAttribute;
            // Every render attribute follows the same pattern: if it is missing, return before any
            // render setting is applied.
            if (attr != null)
            {
                strFont = attr.Value;
            }
            else
            {
                return;
            }

            // font size
            attr = childNode.Attributes.GetNamedItem("size") as XmlAttribute;
            if (attr != null)
            {
				// The size must parse as a float, or all render settings are dropped.
				bSuccess = float.TryParse(attr.Value, out fSize);
            }
            else
            {
                return;
            }
            // A parse failure exits without partial updates, so the render settings already in
            // m_oMeta stay untouched.
            if (!bSuccess)
            {
                return;
            }

            // symbol
            attr = childNode.Attributes.GetNamedItem("symbol") as XmlAttribute;
            if (attr != null)
            {
                bSuccess = ushort.TryParse(attr.Value, out uiSymbol);
            }
            else
            {
                return;
            }
            if (!bSuccess)
            {
                return;
            }

            // alpha
            attr = childNode.Attributes.GetNamedItem("alpha") as XmlAttribute;
            if (attr != null)
            {
                // Colour components must fit in a byte; "256" or "-1" fails the parse and discards
                // the whole render block.
                bSuccess = byte.TryParse(attr.Value, out aAlpha);
            }
            else
            {
                return;
            }
            if (!bSuccess)
            {
                return;
            }

            // red
            attr = childNode.Attributes.GetNamedItem("red") as XmlAttribute;
            if (attr != null)
            {
                bSuccess = byte.TryParse(attr.Value, out aRed);
            }
            else
            {
                return;
            }
            if (!bSuccess)
            {
                return;
            }

            // blue
            attr = childNode.Attributes.GetNamedItem("blue") as XmlAttribute;
            if (attr != null)
            {
                bSuccess = byte.TryParse(attr.Value, out aBlue);
            }
            else
            {
                return;
            }
            if (!bSuccess)
            {
                return;
            }

            // green
            attr = childNode.Attributes.GetNamedItem("green") as XmlAttribute;
            if (attr != null)
            {
                bSuccess = byte.TryParse(attr.Value, out aGreen);
            }
            else
            {
                return;
            }
            if (!bSuccess)
            {
                return;
            }

            // Reached only when the font and all six numeric values were read, so the render
            // settings are replaced as one set.
            Util.bSetHXYZRenderInformation(m_oMeta, strFont, fSize, uiSymbol, aAlpha, aRed, aGreen, aBlue);
        }

		#endregion Helper Functions
	}
}
