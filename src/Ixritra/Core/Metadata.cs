using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Class to wrap static methods of Metadata in core
    /// </summary>
    public static class Metadata
    {
        /// <summary>
        /// Static entry point that routes to a replaceable implementation so tests can inject a
        /// mock.
        /// </summary>
        private static IMetadataMethods myInterface = new MetadataMethodsImplementation();

        private static IMetadataMethods Interface
        {
            get
            {
                if (myInterface == null)
                {
                    // Reached only when SetInterface was given null.
                    throw new InvalidOperationException("IProjectMethods interface not implemented");
                }
                return myInterface;
            }
        }

        /// <summary>
        /// Replaces the implementation for all callers in the process; intended for tests.
        /// </summary>
        internal static void SetInterface(IMetadataMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }


        /// <summary>
        /// Write metadata in ISO format for a give grid or image file.
        /// </summary>
        /// <remarks>
        /// Other file types: Any grid format
        /// </remarks>
        /// <param name="fileName">file name</param>
        /// <param name="setMetaCreationInfo">If true, Metadata_cntmdc.dat is updated with name of file (fileName) and the Core_DateTime.  This is the date it was created.</param>
        public static void WriteIsoMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
        {
            // The coordinate system and extents are passed unchanged to the implementation.
            Interface.WriteIsoMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents);
        }


        /// <summary>
        /// Write metadata in FGDC format for a give grid or image file.
        /// </summary>
        /// <remarks>
        /// Other file types: Any grid format
        /// </remarks>
        /// <param name="fileName">file name</param>
        /// <param name="setMetaCreationInfo">If true, Metadata_cntmdc.dat is updated with name of file (fileName) and the Core_DateTime.  This is the date it was created.</param>
        public static void WriteFgdcMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem, Volume extents)
        {
            // The coordinate system and extents are passed unchanged to the implementation.
            Interface.WriteFgdcMetadataFile(fileName, setMetaCreationInfo, coordinateSystem, extents);
        }

        /// <summary>
        /// Gets XML description from MapInfo
        /// </summary>
        /// <param name="fileName">Name of map file (MAP, or Grid etc.)</param>
        /// <returns>Description from file</returns>
        public static string GetXmlDescription(string fileName)
        {
            // All checks and behaviour come from the current implementation.
            return Interface.GetXmlDescription(fileName);
        }

        /// <summary>
        /// Sets XML description in MapInfo
        /// </summary>
        /// <param name="fileName">Name of map file (MAP, or Grid etc.)</param>
        /// <param name="description">Description to place in file</param>
        /// <param name="isEmptyDescriptionOk">Null is allowed as description if true, otherwise ArguementException is thrown</param>
        /// <exception cref="ArgumentException">If file name is null or empty string is not allowed, and description is null or empty string.</exception>
        public static void SetXmlDescription(string fileName, string description, bool isEmptyDescriptionOk = false)
        {
            // Rejecting an empty description is left to the implementation.
            Interface.SetXmlDescription(fileName, description, isEmptyDescriptionOk);
        }

    }
}
