/*
 * Declares two groups of coordinate-system operations. One group returns lists of names for
 * datums, local datums, projection methods, units and coordinate systems. The other builds
 * ICoordinateSystem instances from nothing, from an IPJ handle or raw pointer, from XML text or an
 * XML file, or from a WMS string.
 */
using System.Collections.Generic;
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.CoreMocking
{
    public interface ICoordinateSystemTableMethods
    {
        System.Collections.Generic.IList<string> ListDatums();
        System.Collections.Generic.IList<string> ListLocalDatums(string datumFilter);
        System.Collections.Generic.IList<string> ListProjectMethods(string datumFilter);
        System.Collections.Generic.IList<string> ListUnits();

        /// <summary>
        /// Returns key/value string pairs instead of the plain names that ListUnits gives.
        /// </summary>
        System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<string, string>>
            ListUnitsWithDescription();

        IList<string> ListCoordinateSystems();
        IList<string> ListLocalDatumsByName(string datumFilter);
    }

    public interface ICoordinateSystemMethods
    {
        Ixritra.Core.ICoordinateSystem Create();
        Ixritra.Core.ICoordinateSystem Create(Ixritra.Engine.Core.SWIG.IIPJ ipj);
        Ixritra.Core.ICoordinateSystem CreateLL();
        Ixritra.Core.ICoordinateSystem CreateFromXML(string xml);
        Ixritra.Core.ICoordinateSystem CreateFromXMLFile(string xmlFileName);
        Ixritra.Core.ICoordinateSystem CreateFromWMSCoordinateString(string wmsString);

        ICoordinateSystem Create(System.IntPtr ipj, bool destroy);
    }
}
