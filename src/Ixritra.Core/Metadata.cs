using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  /// <summary>
  /// Metadata file creator functions.
  /// </summary>
  public static class Metadata
  {
    /// <summary>
    /// Get currently active interface for the Metadata class.
    /// Throws an exception if no interface set.
    /// </summary>
    private static IMetadataMethods Interface
    {
      // The message names IProjectMethods although this guards the metadata interface.
      get
      {
        if (myInterface == null)
        {
          throw new System.InvalidOperationException("IProjectMethods interface not implemented");
        }

        return myInterface;
      }
    }
    /// <summary>
    /// Set interface for class
    /// </summary>
    /// <param name="interfaceObject">object that implements the interface to be set</param>
    internal static void SetInterface(IMetadataMethods interfaceObject)
    {
      myInterface = interfaceObject;
    }


    /// <summary>
    /// Write ISO metadata file for a binary 3d file.
    /// </summary>
    /// <param name="fileName">File name - use the binary 3d file name with a .xml extension.</param>
    /// <param name="setMetaCreationInfo">Set true to write the Ixritra account lineage information to the metadata.</param>
    /// <param name="coordinateSystem">The coordinate system of the file.</param>
    /// <param name="extents">File extents.</param>
    public static void WriteIsoMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
    {
      // The ISO and FGDC writers differ only in the format they hand to the shared writer.
      Interface.WriteIsoMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents);
    }

    /// <summary>
    /// Write FGDC metadata file for a binary 3d file.
    /// </summary>
    /// <param name="fileName">File name - use the binary 3d file name with a .xml extension.</param>
    /// <param name="setMetaCreationInfo">Set true to write the Ixritra account lineage information to the metadata.</param>
    /// <param name="coordinateSystem">The coordinate system of the file.</param>
    /// <param name="extents">File extents.</param>
    public static void WriteFgdcMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
    {
      Interface.WriteFgdcMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents);
    }

    /// <summary>
    /// Get the xml description property from the given file.
    /// </summary>
    /// <param name="fileName">Target xml file.</param>
    /// <returns>inner xml text.  Empty if not applicable or not found.</returns>
    /// <remarks>The Ixritra description property is specific to the Ixritra xml metadata and does not refer
    /// to the typical iso ismpledescription path.</remarks>
    public static string GetXmlDescription(string fileName)
    {
      // Returns an empty string, never null, when the description node is absent.
      return Interface.GetXmlDescription(fileName);
    }

    /// <summary>
    /// Set the xml description metadata property for the given file.
    /// </summary>
    /// <param name="fileName">Target xml file.</param>
    /// <param name="description">Description to set in the file.</param>
    /// <param name="isEmptyDescriptionOk">False to do nothing for an empty description, true to add the end description nodes anyway (case 1.0.0368605).</param>
    /// <remarks>The Ixritra description property is specific to the Ixritra xml metadata and does not refer
    /// to the typical iso /sampledescription path.
    /// <para>For iso 19139 or 19115 metadata, if there is no Ixritra description path then this function
    /// will write to &lt;gmd:abstract&gt;.
    /// </para>
    /// <para>Also, allows XML to be injected by supply encoded value within description string..</para>
    /// </remarks>
    public static void SetXmlDescription(string fileName, string description, bool isEmptyDescriptionOk = false)
    {
      // With isEmptyDescriptionOk false, a null or empty description returns without touching the
      // file.
      Interface.SetXmlDescription(fileName, description, isEmptyDescriptionOk);
    }

    /// <summary>
    /// Default implementation; SetInterface can replace it.
    /// </summary>
    private static IMetadataMethods myInterface = new MetadataMethodsImplementation();
  }
}
