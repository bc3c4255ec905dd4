/*
 * Declares writing ISO or FGDC metadata files from a coordinate system and extents, and reading or
 * setting a file's XML description.
 */
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
    public interface IMetadataMethods
    {
        void WriteIsoMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem,
                                  Volume extents);

        void WriteFgdcMetadataFile(string fileName, bool setMetaCreationInfo, ICoordinateSystem coordinateSystem,
                                   Volume extents);

        string GetXmlDescription(string fileName);
        /// <summary>
        /// Callers that leave out the last argument pass false.
        /// </summary>
        void SetXmlDescription(string fileName, string description, bool isEmptyDescriptionOk = false);
    }
}
