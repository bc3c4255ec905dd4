using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Ixritra.PELNELIA.Client.Library.Error;

using FTPUtil;
using System.Threading;

namespace Ixritra.MetaDataEditor
{
	/// <summary>
	/// Reads and writes the whole register file, on disk or over FTP. bAdd and bRemove read it,
	/// change one entry and write it all back, so two writers can overwrite each other's changes.
	/// </summary>
	class DataPackageList
	{
		#region Constants

		private string XML_SCHEMA = Path.Combine(MetadataEditorApplication.SchemaDir, "DataPackageSchema.xsd");
		private string XML_NAMESPACE = "http://ixritra.com/schema/xml/metadataeditor/datapackage";

		#endregion

		#region Public Properties

		public string FileName
		{
			get { return m_strFileName; }
			set { m_strFileName = value; }
		}
		public bool IsFTP
		{
			get { return m_bIsFTP; }
			set { m_bIsFTP = value; }
		}
		#endregion

		#region Private/Protected Properties
		protected string m_strFileName;
		protected bool m_bIsFTP;
		protected string m_strFileTemp;
        protected bool m_bXmlError;
        #endregion

        #region Constructors

        /// <summary>
        /// Construct the object based on the folder name given
        /// </summary>
        /// <param name="strDirectory"></param>
        public DataPackageList(string strDirectory)
        {
			if (FTP.PathIsFTP(strDirectory))
			{
				// FTP paths are joined with a forward slash. Path.Combine would insert a
				// backslash.
				m_strFileName = strDirectory + @"/" + MetadataEditorApplication.DATA_PACKAGE_XML;
				m_bIsFTP = true;
			}
			else
			{
				m_strFileName = Path.Combine(strDirectory, MetadataEditorApplication.DATA_PACKAGE_XML);
				m_bIsFTP = false;
			}
        }
        #endregion

        #region Public read/write functions

        /// <summary>
        /// Read all data packages in the associated file or FTP site
        /// </summary>
        /// <param name="oPackages"></param>
        /// <returns></returns>
        public bool bRead(out SortedList<string, DataPackage> oPackages)
        {
 			FileStream oStreamIn = null;
			oPackages = new SortedList<string, DataPackage>(NaturalSort.NaturalStringComparer);
			int iTryCount = 0;
			bool bRetVal = true;
            bool bParseError = false;
            m_bXmlError = false;

			if (m_bIsFTP)
			{
				string strServerName = "";
				string strFileName = "";
				FTP.GetFTPAndLastDirectory(m_strFileName, ref strServerName, ref strFileName);
				FTP oFTP = new FTP(strServerName, FTPLogin.Username, FTPLogin.Password);
                string strMessage = string.Empty;
                // A missing register is treated as an empty list, and the read succeeds.
                if (!oFTP.FileExists(strFileName, ref strMessage))
                {
                    // file doesn't yet exist, nothing to read.
                    return true;
                }

				string strTempServer = strServerName.Replace('/', '_').Replace('\\', '_').Replace(':', '_');
				m_strFileTemp = Path.Combine(Path.GetTempPath(), strTempServer + strFileName);
				oFTP.Download(strFileName, m_strFileTemp);
			}
			else
			{
                if (!File.Exists(m_strFileName))
                {
                    // file doesn't yet exist, nothing to read.
                    return true;
                }
				m_strFileTemp = m_strFileName;
			}

			// get the file locking writers might be working
			while (oStreamIn == null && iTryCount < 10)
			{
				try
				{
					oStreamIn = File.Open(m_strFileTemp, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
				catch
				{
					oStreamIn = null;
				}

				if (oStreamIn == null)
				{
					iTryCount++;
					System.Threading.Thread.Sleep(500);
				}
			}
			if (oStreamIn == null)
			{
				Error.Write(Resources.errorMessages.FILE_READ_LOCKED, m_strFileTemp);
				return false;
			}

			try
			{
				// create the reader that will read and validate the xml file
				// and read the file using it
                XmlReaderSettings oSchemaSettings = new XmlReaderSettings();
                // The schema is loaded from the application's schema folder. Validation errors are
                // collected by the handler, not thrown.
                oSchemaSettings.Schemas.Add(XML_NAMESPACE, XML_SCHEMA);
                oSchemaSettings.ValidationType = ValidationType.Schema;
                oSchemaSettings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

                XmlReader oXmlReader = XmlReader.Create(oStreamIn, oSchemaSettings);
				XmlDocument oXmlDoc = new XmlDocument();
				oXmlDoc.Load(oXmlReader);

                // Any validation error fails the whole read, and no packages are returned, even if
                // they would parse.
                bRetVal = !m_bXmlError;
                if (bRetVal)
                {
                    XmlNode oRoot = oXmlDoc.DocumentElement;
                    DataPackage oPackage;
                    foreach (XmlNode oNode in oRoot.ChildNodes)
                    {
                        oPackage = DataPackage.Parse(oNode);
                        if (oPackage != null)
                            oPackages.Add(oPackage.Key, oPackage);
                        else
                            bParseError = true;
                    }

                    if (bParseError) Error.Write(Resources.errorMessages.DATA_PACKAGE_READ_ERROR, m_strFileTemp);
                }
			}
			catch (Exception ex)
			{
				Error.Write(Resources.errorMessages.FILE_READ_EXCEPTION, m_strFileTemp, ex.Message);
				bRetVal = false;
			}
			finally
			{
				if (oStreamIn != null) oStreamIn.Close();
			}
			return bRetVal;
        }

        /// <summary>
        /// Write data packages to the associated file or FTP site
        /// </summary>
        /// <param name="oPackages"></param>
        /// <returns></returns>
        public bool bWrite(SortedList<string, DataPackage> oPackages)
        {
            if (oPackages == null) throw new ArgumentNullException("Missing list of datapackages");

            bool bRetVal = true;
			if (FTP.PathIsFTP(m_strFileName) == false)
			{
				FileStream oStreamOut = null;
				int iTryCount = 0;

				// open the file to write to
				while (oStreamOut == null && iTryCount < 10)
				{
					try
					{
						// FileMode.Create empties the existing register as soon as the file opens.
						// If saving fails after that, the file is left truncated. FileShare.None
						// keeps readers out while the write runs.
						oStreamOut = File.Open(m_strFileName, FileMode.Create, FileAccess.Write, FileShare.None);
					}
					catch
					{
						oStreamOut = null;
					}
					if (oStreamOut == null)
					{
						iTryCount++;
						System.Threading.Thread.Sleep(500);
					}
				}
				if (oStreamOut == null)
				{
					Error.Write(Resources.errorMessages.FILE_WRITE_LOCKED, m_strFileName);
					return false;
				}

                try
                {
                    // create the xml file
                    XmlDocument oXmlDoc = new XmlDocument();
                    XmlElement oNodeParent = oXmlDoc.CreateElement("ixritra_xml");
                    oXmlDoc.AppendChild(oNodeParent);

                    // write packages to the file
                    foreach (DataPackage oPackage in oPackages.Values)
                    {
                        oPackage.Save(oNodeParent);
                    }
                    oXmlDoc.Save(oStreamOut);
                    oStreamOut.Close();
                }
                catch (Exception ex)
                {
                    Error.Write(Resources.errorMessages.FILE_READ_EXCEPTION, m_strFileName, ex.Message);
                    bRetVal = false;
                }
                finally
                {
                    if (oStreamOut != null) oStreamOut.Close();
                }
            }
			else
			{
				MemoryStream oMemoryStream = new MemoryStream();
				try
				{
					// create the xml file
					XmlDocument oXmlDoc = new XmlDocument();
					XmlElement oNodeParent = oXmlDoc.CreateElement("ixritra_xml");
					oXmlDoc.AppendChild(oNodeParent);

					// write packages to the file
					foreach (DataPackage oPackage in oPackages.Values)
					{
						oPackage.Save(oNodeParent);
					}
					oXmlDoc.Save(oMemoryStream);

					// write the file to FTP site
					string strFileName = Path.GetFileName(m_strFileName);
					// The server part is everything before the file name, with slashes trimmed
					// from both ends.
					string strServerName = m_strFileName.Substring(0, m_strFileName.Length - strFileName.Length).Trim(new char[] { '/', '\\' });
					FTP oFTP = new FTP(strServerName, FTPLogin.Username, FTPLogin.Password);
					// The stream is passed on at the position Save left it, which is the end of
					// the data.
					oFTP.Upload(strFileName, oMemoryStream);
				}
				catch (Exception ex)
				{
					Error.Write(Resources.errorMessages.FILE_READ_EXCEPTION, m_strFileName, ex.Message);
					bRetVal = false;
				}
			}
			return bRetVal;
        }

        /// <summary>
        /// Read all data packages, add the given package, write all data packages
        /// </summary>
        /// <param name="oPackage"></param>
        /// <returns></returns>
        public bool bAdd(DataPackage oPackage)
        {
            // read all packages
            SortedList<string, DataPackage> oPackages;
            if (!bRead(out oPackages))
                return false;

            // update/add the package to the dictionary        
            if (oPackages.ContainsKey(oPackage.Key))
                oPackages[oPackage.Key] = oPackage;
            else
                oPackages.Add(oPackage.Key, oPackage);

            return bWrite(oPackages);
        }

        /// <summary>
        /// Read all data packages, remove the given package, write all data packages
        /// </summary>
        /// <param name="oPackage"></param>
        /// <returns></returns>
        public bool bRemove(DataPackage oPackage)
        {
            // read all packages
            SortedList<string, DataPackage> oPackages;
            if (!bRead(out oPackages))
                return false;

            // can't remove what is not there
            if (!oPackages.ContainsKey(oPackage.RemoveKey))
                return true;

            // remove the package
            oPackages.Remove(oPackage.RemoveKey);

            return bWrite(oPackages);
        }
        #endregion

        #region Validation event handling
        /// <summary>
        /// Receives console output for xml validation
        /// </summary>
        /// <param name="sender">The error notification event source.</param>
        /// <param name="e">The error event notification.</param>
        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            m_bXmlError = true;

            // e.Exception can be null for warnings, and this line reads it without a check.
            Error.Write(Resources.errorMessages.INVALID_XML, m_strFileName, e.Message, e.Exception.LineNumber, e.Exception.LinePosition);
        }
        #endregion
    }
}
