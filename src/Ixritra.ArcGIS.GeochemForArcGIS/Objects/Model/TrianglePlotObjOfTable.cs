using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.Objects.Model
{
    /// <summary>
    /// This class is used to populate triangle plot data from the fields of a data table.
    /// </summary>
    internal class TrianglePlotObjOfTable
    {
        private DataTable dt;
        private bool filterstate;
        private Dictionary<int, TriangleObj> triangledict = new Dictionary<int, TriangleObj>();
        private string x = string.Empty;
        private string y = string.Empty;
        private string z = string.Empty;
        private string id = "objectid";
        private string colorField = string.Empty;
        private Dictionary<int, double> colorvaluewithid = new Dictionary<int, double>();
        private string categoryField = string.Empty;
        private List<string> categoryList = new List<string>();
        private Dictionary<int, string> categoryvaluewithid = new Dictionary<int, string>();
        public TrianglePlotObjOfTable(DataTable datatable)
        {
            // Fewer than three rows, or a null table, is rejected at construction, so every later
            // Select runs on a table with at least three rows.
            if (datatable == null || datatable.Rows.Count < 3)
            {
                throw new Exception("each input data should not be less than 2 elements and both have the same elements.");
            }
            dt = datatable;
            filterstate = false;
        }
        /// <summary>
        /// Field names used by the last Populate; ID starts as "objectid" and X, Y and Z start
        /// empty.
        /// </summary>
        public string ID
        {
            get { return id; }
        }
        public string X
        {
            get { return x; }
        }
        public string Y
        {
            get { return y; }
        }
        public string Z
        {
            get { return z; }
        }
        #region methods to obtain information from the object
        /// <summary>
        /// Only valid after Populate has finished; before that, or after a Populate that threw part
        /// way, this throws. Returns a new list, so the caller may change it without touching the
        /// stored points.
        /// </summary>
        public List<TriangleObj> GetTriangleDataSet()
        {
            if (!filterstate)
            {
                throw new Exception(" data is not populated");
            }
            List<TriangleObj> projectedtrianglelist = new List<TriangleObj>();
            projectedtrianglelist.AddRange(triangledict.Values);
            return projectedtrianglelist;
        }
        /// <summary>
        /// Same guard as GetTriangleDataSet, but this hands back the stored dictionary itself, so
        /// changes made by the caller change this object.
        /// </summary>
        public Dictionary<int,TriangleObj> GetTriangleDataSetWithID()
        { 
            if(!filterstate)
            {
                throw new Exception(" data is not populated");
            }
            return triangledict;
        }
        /// <summary>
        /// No populate guard here: before Populate, or when no colour field was given, this returns
        /// an empty dictionary.
        /// </summary>
        public Dictionary<int, double> GetColorFieldValueWithID()
        {
            return colorvaluewithid;
        }
        /// <summary>
        /// Filled only when no colour field is set and a category field is; otherwise empty.
        /// </summary>
        public Dictionary<int, string> GetCategoryValueWithID()
        {
            return categoryvaluewithid;
        }
        /// <summary>
        /// Categories appear in the order they are first met in the selected rows, with no repeats.
        /// </summary>
        public List<string> GetCategories()
        {
            return categoryList;
        }
        public int Count()
        {
            return triangledict.Count;
        }
        #endregion methods
        #region methods for populating data from the triangle plot data dom
        /// <summary>
        /// Populate the data from certain table and fields.
        /// </summary>
        /// <param name="id">Field in table as object ID.</param>
        /// <param name="x">Field in table as X-axis value.</param>
        /// <param name="y">Field in table as Y-axis value.</param>
        /// <param name="z">Z-axis value in table.</param>
        /// <param name="colorfield">field in table for the continuous color values.</param>
        /// <param name="categoryfield">field in table for the categories.</param>
        public void Populate(string id, string x, string y, string z, string colorfield, string categoryfield)
        {
            // The colour and category fields are optional and may be null or empty; id, x, y and z
            // are required.
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(x) || string.IsNullOrEmpty(y) || string.IsNullOrEmpty(z))
            {
                throw new Exception(" the operation aborted because wrong parameters. id, x, y, and z are required.");
            }
            // A repeat call with the same fields does not rebuild the data. Null and empty colour
            // fields count as equal here, so switching between them does not force a rebuild.
            if (triangledict.Count > 0 && this.id.Equals(id) && this.x.Equals(x) && this.y.Equals(y) && this.z.Equals(z) && string.Equals(this.categoryField, categoryfield))
            {
                if (string.IsNullOrEmpty(this.colorField) && string.IsNullOrEmpty(colorfield)) return;
                else if (string.Equals(colorfield, this.colorField)) return;
            }
            // This stays false until the private Populate returns, so a conversion or duplicate-id
            // error leaves the getters refusing rather than exposing half-built data.
            filterstate = false;
            this.id = id;
            this.x = x;
            this.y = y;
            this.z = z;
            colorField = colorfield;
            categoryField = categoryfield;
            // All results are cleared before the rebuild so that values from the previous field
            // choice never mix with the new ones.
            triangledict.Clear();
            colorvaluewithid.Clear();
            colorvaluewithid.Clear();
            categoryList.Clear();
            categoryvaluewithid.Clear();
            Populate(id, x, y, z);
            filterstate = true;

        }
        /// <summary>
        /// Populate the data from the rows of the table whose x, y and z values are not negative.
        /// </summary>
        private void Populate(string id, string x, string y, string z)
        {
            // Field names go straight into a DataTable.Select expression, so a row is kept only
            // when all three values are zero or more. For example, with x "Ca", y "Na" and z "K"
            // the filter is "[Ca] >= 0 and [Na] >= 0 and [K] >= 0".
            string strFilter = string.Format("{0} >= 0 and {1} >= 0 and {2} >= 0", QuoteField(x), QuoteField(y), QuoteField(z));
            DataRow[] datarows = dt.Select(strFilter);
            bool iscontinues = !string.IsNullOrEmpty(colorField);///if it is null, it is not be the continuous color ramp
            bool iscategory = !string.IsNullOrEmpty(categoryField);//not null, it is category
            foreach (DataRow dr in datarows)
            {
                // Each id must be convertible to int and must be unique among the kept rows,
                // because Dictionary.Add throws on a repeated key.
                int objid = Convert.ToInt32(dr[id]);
                double xvalue = Convert.ToDouble(dr[x]);
                double yvalue = Convert.ToDouble(dr[y]);
                double zvalue = Convert.ToDouble(dr[z]);
                // The values are normalised to fractions that sum to 1. For example, x=2, y=3 and
                // z=5 give sum 10 and TriangleObj(0.5, 0.2, 0.3); note the constructor takes z
                // first, then x, then y.
                double sum = xvalue + yvalue + zvalue;
                // All three values are non-negative here, so a zero sum means all are zero. Such a
                // row is skipped to avoid dividing by zero and gets no colour or category either.
                if(sum==0)continue;
                TriangleObj obj = new TriangleObj(zvalue/sum,xvalue/sum,yvalue/sum);
                triangledict.Add(objid, obj);
                // A colour field takes precedence: when one is set, the category field is ignored
                // for every row.
                if (iscontinues)
                {
                    if (!dr.IsNull(colorField))
                    {
                        double colorvalue = Convert.ToDouble(dr[colorField]);
                        colorvaluewithid.Add(objid, colorvalue);
                    }
                }
                else if (iscategory)
                {
                    string category = dr[categoryField].ToString();
                    // Rows whose category text is empty get no category entry but still keep their
                    // triangle point.
                    if (!string.IsNullOrEmpty(category))
                    {
                        categoryvaluewithid[objid] = category;
                        if (!categoryList.Contains(category))
                        {
                            categoryList.Add(category);
                        }
                    }
                }
            }

        }

        private static string QuoteField(string name)
        {
            return "[" + name.Replace("\\", "\\\\").Replace("]", "\\]") + "]";
        }

        #endregion methods
    }
}
