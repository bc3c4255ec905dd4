// One block of survey locations read from the import database, row i across every array
// (IxritraDatabaseImport fills it, SurveyMetaDao writes it).
using System;

namespace Ixritra.Geochemistry.Objects
{
    public class SurveyDetailBlock
    {
        public int NumLocations { get; set; }
        public string[] Sample { get; set; }
        public GeoEngine.Core.GXNet.DoubleVector X { get; set; }
        public GeoEngine.Core.GXNet.DoubleVector Y { get; set; }
        public GeoEngine.Core.GXNet.DoubleVector Z { get; set; }
        public string[] Standard { get; set; }
        public string[] Duplicate { get; set; }
        public string[] Lithology { get; set; }
        public Survey SurveyDetailSurvey { get; set; }
        /// <summary>Attribute column names; AttributeData[j] is a DoubleVector, IntVector or string[] as AttributeTypes[j] says.</summary>
        public string[] AttributeNames { get; set; }
        public object[] AttributeData { get; set; }
        public Type[] AttributeTypes { get; set; }
        public int NumAttributes { get; set; }
        /// <summary>Rows flagged true are left out when the block is written.</summary>
        public bool[] FilterFlag { get; set; }
    }
}
