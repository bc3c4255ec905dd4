/*
 * Sorts table values as integers rather than text, so "9" comes before "10"; any value that fails
 * to parse counts as 0.
 */
using ESRI.ArcGIS.Geodatabase;

namespace Ixritra.Geochemistry.Dao
{
    public class StringNumericalSort : ITableSortCallBack
    {
        public int Compare(object value1, object value2, int fieldIndex, int fieldSortIndex)
        {
            int i = -1;
            int j = -1;

            int.TryParse(value1.ToString(), out i);
            int.TryParse(value2.ToString(), out j);

            return i.CompareTo(j);
        }
    }
}
