using System;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Database.Helpers
{
    #region helper classes

    /// <summary>
    /// Holds one channel's values and print settings ready for export; ArraySize and VA together
    /// describe array channels, with VA expected only when ArraySize is nonzero.
    /// </summary>
    class ExportChannelData
    {
        public CVV Data;             // CVV of values
        public int Type;             // RA_nnnnn type
        public int Width;             // print field width
        public int Format;           // -1 for automatic
        public String PrintFormat;   // print format
        public int ArraySize;        // 0 means no VA
        public CVA VA;               // VA if exists
    }

    /// <summary>
    /// One cell read from a channel, with its value boxed as object so DataType tells how to
    /// interpret it.
    /// </summary>
    class CellData
    {
        public String Name;        // Channel name
        public int Channel;        // Channel number
        public object Value;       // data value
        public int DataType;       // data type
    }

    #endregion
}
