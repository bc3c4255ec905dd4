/*
 * Builds and loads the XML metadata documents the editor works on. CreateMetadataRootNode starts
 * an empty document with either an ISO 19139 gmd root or a plain root, chosen by configuration.
 * Both loaders fall back to it when there is no file or no root element. LoadMetadataWithClear
 * reads a local file and then strips the nodes named in MetadataMapping. LoadMetadata reads from
 * FTP or disk and reports whether the document should be treated as new. MakeMetadataFileName
 * picks where a package's metadata lives from its status and workflow folders.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using Ixritra.XML.Metadata;
using Ixritra.PELNELIA.Client.Library;
using Ixritra.MetaDataEditor.Mapping;
using Ixritra.MetaDataEditor.Resources;
using FTPUtil;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Fixup functionality common to metadata tools
    /// </summary>
    class MetaDataTasks
    {
        protected string m_strUserName = string.Empty;

        public static void CreateMetadataRootNode(XmlDocument oDoc)
        {
            bool bUseIso = true;
            string strSetting = string.Empty;
            strSetting = ConfigurationManager.AppSettings["ISO19139"];
            // A missing or unparsable ISO19139 setting falls back to ISO output. Only text that
            // bool.TryParse accepts as false, such as "False", selects the plain root.
            if (!bool.TryParse(strSetting, out bUseIso))
                bUseIso = true;
            if (bUseIso)
                oDoc.AppendChild(oDoc.CreateElement(MetadataEditorApplication.ISO_GMD_PREFIX, MetadataEditorApplication.ISO_METADATA_XML_TAG, MetadataEditorApplication.ISO_GMD_NAMESPACES));
            else
                oDoc.AppendChild(oDoc.CreateElement(MetadataEditorApplication.METADATA_XML_TAG));
        }

        public static void LoadMetadataWithClear(XmlDocument oDoc, string strMetadataFile)
        {
            if (!File.Exists(strMetadataFile))
            {
                CreateMetadataRootNode(oDoc);
                return;
            }

            oDoc.Load(strMetadataFile);

            if (oDoc.DocumentElement == null)
            {
                CreateMetadataRootNode(oDoc);
                return;
            }

            // Only reached for a loaded document that has a root. A fresh root from the branches
            // above has nothing to clear.
            MetaXml.ClearKnownNodes(oDoc, MetadataMapping.Instance.Mappings);
        }

        public static string MakeMetadataFileName(DataPackage oPackage)
        {
            string strUser = string.Empty;
            if (oPackage.Status == DataPackage.PackageStatus.Submitted ||
                oPackage.Status == DataPackage.PackageStatus.Rejected)
            {
                strUser = oPackage.User;
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    strUser = strUser.Replace(c, '_');
                }
            }

            string strFile = string.Empty;
            if (oPackage.WorkflowPath != null && oPackage.Status == DataPackage.PackageStatus.Submitted)
            {
                strFile = Path.Combine(Path.Combine(Path.Combine(oPackage.WorkflowPath.Current.SrcFolder, strUser), oPackage.Name), oPackage.Filename);
            }
            else if (oPackage.WorkflowPath != null && oPackage.Status == DataPackage.PackageStatus.Rejected)
            {
                strFile = Path.Combine(Path.Combine(Path.Combine(oPackage.WorkflowPath.Workflow.RejectQueue, strUser), oPackage.Name), oPackage.Filename);
            }
            else
            {
                // Any other status, or a missing workflow path, uses the client-side file name as
                // is.
                strFile = oPackage.ClientFilename;
            }

            return strFile;
        }


        public static XmlDocument LoadMetadata(string strMetadata)
        {
            bool bNewFile;
            return LoadMetadata(strMetadata, out bNewFile);
        }


        public static XmlDocument LoadMetadata(string strMetadata, out bool bNew)
        {
            var oDoc = new XmlDocument();
            bNew = false;

            try
            {
                if (FTP.PathIsFTP(strMetadata))
                {
                    var memStream = new MemoryStream();
                    var ftp = new FTP(strMetadata, FTPLogin.Username, FTPLogin.Password);
                    ftp.Download(strMetadata, ref memStream);
                    if (memStream.Length == 0)
                    {
                        CreateMetadataRootNode(oDoc);
                        bNew = true;
                    }
                    else
                    {
                        // Rewinds so Load reads from the first byte rather than from wherever the
                        // download left the stream position.
                        memStream.Seek(0, SeekOrigin.Begin);
                        oDoc.Load(memStream);
                    }
                }
                else if (File.Exists(strMetadata))
                {
                    oDoc.Load(strMetadata);
                    if (oDoc.DocumentElement == null)
                    {
                        // A file with no root gets a fresh one, but bNew stays false here; the
                        // title check below then marks it new.
                        CreateMetadataRootNode(oDoc);
                    }
                }
                else
                {
                    CreateMetadataRootNode(oDoc);
                    bNew = true;
                }

                if (!bNew)
                {
                    // Matches elements by the qualified name geo:title. A loaded document without
                    // one is reported as new as well.
                    var oTitles = oDoc.GetElementsByTagName("geo:title");
                    if (oTitles == null || oTitles.Count == 0)
                    {
                        bNew = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. The caller gets the document as far as it
                // was built, possibly with no root, and bNew as it was last set.
                Ixritra.PELNELIA.Client.Library.Error.Error.Write(errorMessages.INVALID_METADATA, strMetadata, ex.Message);
            }

            return oDoc;
        }
    }
}
