using System;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  internal class MetadataMethodsImplementation
    : IMetadataMethods
  {
    /// <summary>
    /// Write ISO metadata file for a binary 3d file.
    /// </summary>
    /// <param name="fileName">File name - use the binary 3d file name with a .xml extension.</param>
    /// <param name="setMetaCreationInfo">Set true to write the Ixritra account lineage information to the metadata.</param>
    /// <param name="coordinateSystem">The coordinate system of the file.</param>
    /// <param name="extents">File extents.</param>
    public void WriteIsoMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
    {
      WriteMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents, IUserMeta.USERMETA_FORMAT.USERMETA_FORMAT_ISO19139);
    }

    /// <summary>
    /// Write FGDC metadata file for a binary 3d file.
    /// </summary>
    /// <param name="fileName">File name - use the binary 3d file name with a .xml extension.</param>
    /// <param name="setMetaCreationInfo">Set true to write the Ixritra account lineage information to the metadata.</param>
    /// <param name="coordinateSystem">The coordinate system of the file.</param>
    /// <param name="extents">File extents.</param>
    public void WriteFgdcMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
    {
      WriteMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents, IUserMeta.USERMETA_FORMAT.USERMETA_FORMAT_FGDC_CONTENT);
    }

    /// <summary>
    /// The IUserMeta object is destroyed and disposed in finally, even when SaveFile fails.
    /// </summary>
    private void WriteMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, 
                                   Volume extents, IUserMeta.USERMETA_FORMAT metaFormat)
    {
      IUserMeta metaData = null;

      try
      {
        metaData = IUserMeta.Create(metaFormat);
        metaData.Initialize(fileName, setMetaCreationInfo, true);
        metaData.SetIPJ(coordinateSystem.IPJ);
        // Copies the Volume bounds field by field into the engine's 3D volume struct.
        var ixritraBinaryVolume = new GS_D3VOLUME { dMinX = extents.MinX, dMinY = extents.MinY, dMinZ = extents.MinZ, dMaxX = extents.MaxX, dMaxY = extents.MaxY, dMaxZ = extents.MaxZ };
        metaData.SetExtents3D(ixritraBinaryVolume);

        if (metaData.SaveFile(fileName, true) != 0)
        {
          throw new ApplicationException("IUserMeta.SaveFile");
        }
      }
      finally
      {
        if (metaData != null)
        {
          metaData.Destroy();
          metaData.Dispose();
        }
      }
    }

    /// <summary>
    /// Get the xml description property from the given file.
    /// </summary>
    /// <param name="fileName">Target xml file.</param>
    /// <returns>inner xml text.  Empty if not applicable or not found.</returns>
    /// <remarks>The Ixritra description property is specific to the Ixritra xml metadata and does not refer
    /// to the typical iso sampledescription path.</remarks>
    public string GetXmlDescription(string fileName)
    {
      // A null XmlResolver stops external entities and DTDs from being fetched while the file is
      // parsed.
      System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileName);
      reader.XmlResolver = null;

      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(reader);
      // The reader is closed before returning so the file is not held open; an exception in Load
      // skips this Close.
      reader.Close();

      System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(doc.NameTable);
      ns.AddNamespace("gmd", "http://www.isotc211.org/2005/gmd");
      ns.AddNamespace("def", "http://www.ixritra.com/schema/geo");
      ns.AddNamespace("gco", "http://www.isotc211.org/2005/gco");

      System.Xml.XmlElement rootElement = doc.DocumentElement;

      // The absolute path matches only an MD_Metadata root. The prefixes resolve through ns, not
      // through the prefixes used in the file.
      System.Xml.XmlNode description = rootElement.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset/def:description", ns);

      return (description != null) ? description.InnerText : string.Empty;
    }

    /// <summary>
    /// Set the xml description metadata property for the given file.
    /// </summary>
    /// <param name="fileName">Target xml file.</param>
    /// <param name="description">Description to set in the file.</param>  
    /// <param name="isEmptyDescriptionOk">False to do nothing for an empty description, true to add the end description nodes anyway (case 1.0.0368605).</param>
    /// <remarks>The Ixritra description property is specific to the Ixritra xml metadata and does not refer
    /// to the typical iso sampledescription path.
    /// <para>For iso 19139 or 19115 metadata, if there is no Ixritra description path then this function
    /// will write to &lt;gmd:abstract&gt;.
    /// </para>
    /// <para>Also, allows XML to be injected by supply encoded value within description string..</para>
    /// </remarks>
    public void SetXmlDescription(string fileName, string description, bool isEmptyDescriptionOk = false)
    {
      if (string.IsNullOrEmpty(description) && !isEmptyDescriptionOk)
      {
        return;
      }

      // The escaped text is for the InnerXml path below only; InnerText takes the description as
      // it is and escapes it itself when the document is saved.
      string escapedDescription = System.Security.SecurityElement.Escape(description);

      System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileName);
      reader.XmlResolver = null;

      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(reader);
      reader.Close();

      System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(doc.NameTable);
      ns.AddNamespace("gmd", "http://www.isotc211.org/2005/gmd");
      ns.AddNamespace("def", "http://www.ixritra.com/schema/geo");
      ns.AddNamespace("gco", "http://www.isotc211.org/2005/gco");

      System.Xml.XmlElement rootElement = doc.DocumentElement;

      System.Xml.XmlNode ixritraDescription = rootElement.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset/def:description", ns);
      
      // When the Ixritra node exists, only an existing abstract is overwritten; a missing abstract
      // is not created on this path.
      if (ixritraDescription != null)
      {
        ixritraDescription.InnerText = description;
        
        System.Xml.XmlNode abstractNode = rootElement.SelectSingleNode("/gmd:MD_Metadata/gmd:identificationInfo/gmd:MD_DataIdentification/gmd:abstract", ns);
        if (abstractNode != null)
        { //if exists, should be of the form <gmd:abstract><gco:CharacterString>something</gco:CharacterString></gmd:abstract>. Set and override it explicitly.
          // InnerXml needs markup, so the escaping is what keeps the description from being parsed
          // as XML.
          abstractNode.InnerXml = @"<gco:CharacterString>" + escapedDescription + @"</gco:CharacterString>";
        }
      }
      else
      {
        //write to ixritra metadata
        System.Xml.XmlNode ixritraDataset = rootElement.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset", ns);
        // When there is no dataset node, the Ixritra description is skipped silently.
        if (ixritraDataset != null)
        {
          ixritraDescription = doc.CreateElement("description", "http://www.ixritra.com/schema/geo");
          ixritraDescription.InnerText = description;

          ixritraDataset.AppendChild(ixritraDescription);
        }

        //write to iso19139 or iso19115 metadata to sa
        System.Xml.XmlNode nativeExtentsNode = rootElement.SelectSingleNode("/gmd:MD_Metadata/gmd:identificationInfo/gmd:MD_DataIdentification", ns);
        if (nativeExtentsNode != null)
        {
          System.Xml.XmlElement abstractNode = doc.CreateElement("gmd", "abstract", "http://www.isotc211.org/2005/gmd");
          System.Xml.XmlElement charStrNode = doc.CreateElement("gco", "CharacterString", "http://www.isotc211.org/2005/gco");

          charStrNode.InnerText = description;
          abstractNode.AppendChild(charStrNode);
          // An existing abstract is replaced, so repeated calls keep a single abstract element.
          System.Xml.XmlNode existingAbstractNode = nativeExtentsNode.SelectSingleNode("gmd:abstract", ns);
          if (existingAbstractNode != null)
            nativeExtentsNode.ReplaceChild(abstractNode, existingAbstractNode);
          else
            nativeExtentsNode.AppendChild(abstractNode);
        }
      }
      // The document is rewritten in place even when neither target path matched.
      doc.Save(fileName);
    }
  }
}
