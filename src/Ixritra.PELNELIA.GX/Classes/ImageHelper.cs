/*
 * Converts a DAPImageFormat into a new XML Format whose Type is set to the matching MIME string;
 * only png, jpg and bmp are mapped, and any other value leaves Type unset.
 */
using Ixritra.DAP.Xml.Client;
using Ixritra.DappleSearch.API.DataContracts;

namespace Ixritra.PELNELIA.GX.Classes
{
    public static class ImageHelper
    {
        public static Format ToXmlType(this DAPImageFormat format)
        {
            Format newFormat = new Format();
            if (format == DAPImageFormat.png)
                newFormat.Type = "image/png";
            else if (format == DAPImageFormat.jpg)
                newFormat.Type = "image/jpg";
            else if (format == DAPImageFormat.bmp)
                newFormat.Type = "image/bmp";

            return newFormat;
        }
    }
}
