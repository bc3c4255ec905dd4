using System;
using System.Xml;
using Ixritra.CoreMocking;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// Writes ISO or FGDC metadata files through the native user-metadata object, and reads or
    /// updates the dataset description held in metadata XML.
    /// </summary>
    internal class MetadataMethodsImplementation : IMetadataMethods
    {
        #region Public methods and vars
        public void WriteIsoMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
        {
            WriteMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents, IUserMeta.USERMETA_FORMAT.UM_FORMAT_ISO);
        }
        public void WriteFgdcMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
        {
            WriteMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents, IUserMeta.USERMETA_FORMAT.UM_FORMAT_FGDC);
        }

        /// <summary>
        /// Shared writer for both formats. The native object is always destroyed and disposed, even
        /// when a step throws.
        /// </summary>
        void WriteMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents, IUserMeta.USERMETA_FORMAT metaFormat)
        {
            IUserMeta m = null;

            try
            {
                // If Create throws, m stays null, so the finally block has nothing to release.
                m = IUserMeta.Create(metaFormat);

                // User metadata object in the requested format.
                m.Initialize(fileName, setMetaCreationInfo, true);

                // Coordinate System
                m.SetIPJ(coordinateSystem.IPJ);

                // Extents
                GS_D3VOLUME volume = new GS_D3VOLUME();
                // Copies the extents field by field into the native volume struct. Min and max are
                // passed as given, with no ordering check.
                volume.dMinX = extents.MinX;
                volume.dMinY = extents.MinY;
                volume.dMinZ = extents.MinZ;
                volume.dMaxX = extents.MaxX;
                volume.dMaxY = extents.MaxY;
                volume.dMaxZ = extents.MaxZ;
                m.SetExtents3D(volume);

                // SaveFile reports failure as a non-zero status, so it is turned into an exception
                // here rather than being silently ignored.
                if (m.SaveFile(fileName, true) != 0)
                    throw new ApplicationException("IUserMeta.SaveFile");
            }
            finally
            {
                // Destroy releases the native object before Dispose drops the wrapper. The order
                // follows the same pattern as the other native wrappers here.
                if (m != null)
                {
                    m.Destroy();
                    m.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the description text, or an empty string when the element is absent. A missing
        /// or malformed file throws from Load.
        /// </summary>
        public string GetXmlDescription(string fileName)
        {
            XmlTextReader reader = new XmlTextReader(fileName);
            // With no resolver, the reader does not fetch external DTDs or entities while loading
            // the file.
            reader.XmlResolver = null;
            
            XmlDocument xmlMeta = new XmlDocument();
            xmlMeta.Load(reader);

            // The reader is closed before querying, so the file is not held open afterwards. It
            // stays open if Load throws.
            reader.Close();

            // The prefixes must be registered here for the XPath below to resolve. The XPath
            // matches by namespace URI, so the file may use any prefix.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlMeta.NameTable);
            nsmgr.AddNamespace("gmd", "http://www.isotc211.org/2005/gmd");
            nsmgr.AddNamespace("def", "http://www.ixritra.com/schema/geo");
            nsmgr.AddNamespace("gco", "http://www.isotc211.org/2005/gco");

            XmlElement xmlRoot = xmlMeta.DocumentElement;

            // GX dataset version
            XmlNode xmlDescription = xmlRoot.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset/def:description", nsmgr);
            if (xmlDescription != null)
                return xmlDescription.InnerText;

            return String.Empty;
        }

        /// <summary>
        /// Overwrites or creates the description in both the old dataset element and the ISO
        /// abstract, then saves over the same file.
        /// </summary>
        public void SetXmlDescription(string fileName, string description, bool isEmptyDescriptionOk = false)
        {
            // There may be extenuating circumstances where the user might occasionally (not at all??) want an empty description.
            // If an empty description is completely disallowed, then the serializer will return "element not found" (when they are deserializing the data).
            // For now, that seems a better approach than overwriting a chosen description with an empty string.
            if (string.IsNullOrEmpty(description) && !isEmptyDescriptionOk)
                return;
            
            // Escaping turns markup characters into entities. The InnerXml assignment below needs
            // this, since it parses its text as XML. The InnerText assignments use the original
            // text, since InnerText escapes it itself when the document is saved.
            string description2 = System.Security.SecurityElement.Escape(description);
            
            // This overwrites (sets) description text in the metadata file.
            XmlTextReader reader = new XmlTextReader(fileName);
            // Same loading steps as GetXmlDescription, repeated so the document can be changed and
            // saved.
            reader.XmlResolver = null;
            
            XmlDocument xmlMeta = new XmlDocument();
            xmlMeta.Load(reader);

            reader.Close();

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlMeta.NameTable);
            nsmgr.AddNamespace("gmd", "http://www.isotc211.org/2005/gmd");
            nsmgr.AddNamespace("def", "http://www.ixritra.com/schema/geo");
            nsmgr.AddNamespace("gco", "http://www.isotc211.org/2005/gco");

            XmlElement xmlRoot = xmlMeta.DocumentElement;
            
            // GX old-school description (pre-GE2.30)
            XmlNode xmlDescription = xmlRoot.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset/def:description", nsmgr);
            // When the old element exists, the abstract is only updated if it is already present.
            // It is never created in this branch.
            if (xmlDescription != null)
            {
                // Update old-format description
                xmlDescription.InnerText = description;

                // Also update GE2.30+ abstract item (in ISO format - whichever is lower in the xml structure, Description or Abstract)
                XmlNode xmlAbstract = xmlRoot.SelectSingleNode("/gmd:MD_Metadata/gmd:identificationInfo/gmd:MD_DataIdentification/gmd:abstract", nsmgr);
                // InnerXml replaces every child of abstract with a single CharacterString. The gco
                // prefix must be declared somewhere in the document for this parse to succeed.
                if (xmlAbstract != null)
                    xmlAbstract.InnerXml = String.Format("<gco:CharacterString>{0}</gco:CharacterString>", description2);
            }
            else
            {
                // GX dataset version
                XmlNode xmlDataset = xmlRoot.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset", nsmgr);
                // If the dataset element is missing, no old-format description is created. The
                // abstract below is still added.
                if (xmlDataset != null)
                {
                    // Create and set new (old-format) description
                    xmlDescription = xmlMeta.CreateElement("description", "http://www.ixritra.com/schema/geo");
                    xmlDescription.InnerText = description;
                    xmlDataset.AppendChild(xmlDescription);
                }

                // GE2.30+ abstract item (in ISO format - whichever is lower in the xml structure, Description or Abstract)
                XmlNode xmlIdentificationInfo = xmlRoot.SelectSingleNode("/gmd:MD_Metadata/gmd:identificationInfo/gmd:MD_DataIdentification", nsmgr);
                if (xmlIdentificationInfo != null)
                {
                    // An existing abstract is updated; otherwise a new abstract is appended as the
                    // last child.
                    XmlNode xmlExistingAbstract = xmlIdentificationInfo.SelectSingleNode("gmd:abstract", nsmgr);
                    if (xmlExistingAbstract != null)
                        xmlExistingAbstract.InnerXml = String.Format("<gco:CharacterString>{0}</gco:CharacterString>", description2);
                    else
                    {
                    XmlElement xmlAbstract = xmlMeta.CreateElement("gmd:abstract", "http://www.isotc211.org/2005/gmd");
                    XmlElement xmlCharString = xmlMeta.CreateElement("gco:CharacterString", "http://www.isotc211.org/2005/gco");
                    xmlCharString.InnerText = description;
                    xmlAbstract.AppendChild(xmlCharString);

                    xmlIdentificationInfo.AppendChild(xmlAbstract);
                    }
                }
            }

            // Saves only when the description was non-empty or isEmptyDescriptionOk was set.
            // Otherwise the method has already returned and the file is left untouched.
            xmlMeta.Save(fileName);
        }
        #endregion
    }   
}
