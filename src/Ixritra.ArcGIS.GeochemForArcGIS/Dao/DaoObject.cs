/*
 * Reads the rows of the geodatabase table named by tablename and exports them as XML. It also has
 * helpers that open filtered cursors and custom-sorted cursors. Both cursor methods reopen the
 * table and store it in the shared table field, which the export hooks then use to look up other
 * columns of the same row. ReleaseCursor clears that field, so it must come after all row
 * processing. During export, two hooks that apply only to one table and field each expand stored
 * blob objects into nested XML elements.
 */
using System;
using System.IO;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.Utilities;
using ICursor = ESRI.ArcGIS.Geodatabase.ICursor;
using IRow = ESRI.ArcGIS.Geodatabase.IRow;
using Path = System.IO.Path;
using System.Xml;
using System.Runtime.InteropServices;

namespace Ixritra.Geochemistry.Dao
{
    public class DaoObject
    {
        protected IDataSourceWorkspace fgdbdsWorkspace;
        protected IFeatureWorkspace iworkspace;
        /// <summary>
        /// Set by each cursor method and cleared by ReleaseCursor; the row hooks call FindField on
        /// it while a cursor is open.
        /// </summary>
        protected ITable table;
        public Survey survey;
        public String tablename;


        /// <summary>
        /// Reopens the table and returns a search cursor for the where clause; an empty string
        /// selects every row. With recycling true, the cursor reuses one row object, so a row is
        /// valid only until the next NextRow call.
        /// </summary>
        protected ICursor GetCursor(String queryFilter, bool recycling)
        {
            table = (ITable) iworkspace.OpenTable(tablename);

            IQueryFilter queryFilter1 = new QueryFilterClass();
            queryFilter1.WhereClause = queryFilter;
            ICursor icursor = table.Search(queryFilter1, recycling);
            return icursor;
        }

        /// <summary>
        /// Returns the rows that match the where clause, ordered on sortField through TableSort,
        /// with StringNumericalSort as the comparison callback.
        /// </summary>
        protected ICursor GetCursorWithCustomSort(String queryFilter, String sortField)
        {
            table = (ITable)iworkspace.OpenTable(tablename);

            ITableSort pTblSort = new TableSortClass();

            pTblSort.Compare = new StringNumericalSort() as ITableSortCallBack; 
            pTblSort.Table = table;
            pTblSort.QueryFilter = new QueryFilterClass();
            pTblSort.QueryFilter.WhereClause = queryFilter;
            pTblSort.Fields = sortField;
            pTblSort.Sort(null);
            return pTblSort.Rows;
        }


        /// <summary>
        /// Clears the shared table reference and frees the COM cursor at once rather than at
        /// garbage collection; the cursor must not be used afterwards.
        /// </summary>
        protected void ReleaseCursor(ICursor icursor)
        {
            table = null;
            if (Marshal.IsComObject(icursor)) Marshal.ReleaseComObject(icursor);
        }

        /// <summary>
        /// Writes one element named after the table, with a Record element for each row whose
        /// children hold the row's field values in field order.
        /// </summary>
        protected void OutputTableToXML(XmlWriter writer)
        {
            ICursor cursor = GetCursor("", true);
            IRow row = cursor.NextRow();
            writer.WriteStartElement(tablename);
            while (row != null)
            {
                writer.WriteStartElement("Record");
                for (int i = 0; i < cursor.Fields.FieldCount; i++)
                {
                    IField field = cursor.Fields.Field[i];
                    // Only integer, floating-point, string and ObjectID fields are exported;
                    // continue skips any other type, such as dates, blobs or geometry, so those
                    // fields get no element at all.
                    switch (field.Type)
                    {
                        case esriFieldType.esriFieldTypeSmallInteger:
                        case esriFieldType.esriFieldTypeInteger:
                        case esriFieldType.esriFieldTypeSingle:
                        case esriFieldType.esriFieldTypeDouble:
                        case esriFieldType.esriFieldTypeString:
                        case esriFieldType.esriFieldTypeOID:
                            break;
                        default: continue;
                    }

                    var val = row.Value[i];
                    // A non-null value is written as text and then passed to both hooks, which add
                    // elements only for their own table and field; a null value becomes an empty
                    // element.
                    if (val != DBNull.Value)
                    {
                        writer.WriteElementString(field.Name, val.ToString());
                        AssaySymbolToXML(writer, val, row, field);
                        SystemObjToXML(writer, val, row, field);
                    }
                    else
                    {
                        writer.WriteElementString(field.Name, "");
                    }
                }

                writer.WriteEndElement();
                row = cursor.NextRow();
            }
            writer.WriteEndElement();           
            // Released only after the loop, because the hooks read the table field that
            // ReleaseCursor clears.
            ReleaseCursor(cursor);
         
        }

        /// <summary>
        /// Acts only on the system table's objectflag field. When the flag is anything other than
        /// "0", it reads the row's RefType and SystemObject columns, and if the blob is present it
        /// expands it according to RefType.
        /// </summary>
        private void SystemObjToXML(XmlWriter writer, object val, IRow irow, IField field)
        {
            String systemTableName = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_System";
            if (systemTableName.ToLower().Equals(tablename.ToLower()) && field.Name.ToLower().Equals("objectflag"))
            {
                var objectFlag = val.ToString();
                if (!objectFlag.ToLower().Equals("0"))
                {
                    int refTypeIndex = table.FindField("RefType");
                    String reftype = irow.Value[refTypeIndex].ToString();
                    int systemObjectindex = table.FindField("SystemObject");
                    var val2 = irow.Value[systemObjectindex];
                    if (val2!=DBNull.Value)
                    {
                        // RefType is compared with enum member names exactly, case included; any
                        // other RefType value writes nothing.
                        if (reftype.Equals(SystemInfoType.SurveyCoordinateSystem.ToString()))
                        {
                            SurveyCoordinateSystemToXML(writer, irow, systemObjectindex);
                        }

                        if (reftype.Equals(SystemInfoType.LocalCoordinateTransform.ToString()))
                        {
                            LocalCoordinateTransformToXML(writer, irow, systemObjectindex);
                        } 
                    }
                }
            }

        }

        /// <summary>
        /// Saves the blob to a temporary file, deserializes it as a CoordinateTransformObj, and
        /// writes its X, Y and Azimuth inside a LocalCoordinateTransform element.
        /// </summary>
        private static void LocalCoordinateTransformToXML(XmlWriter writer, IRow irow, int fieldindex)
        {
            writer.WriteStartElement("LocalCoordinateTransform");
            var systemObjVal = (MemoryBlobStream) irow.Value[fieldindex];
            string tempFilename = Path.GetTempFileName();
            systemObjVal.SaveToFile(tempFilename);
            CoordinateTransformObj systemobj = (CoordinateTransformObj) ConfigurationUtil.DeserializeObject(tempFilename);
            writer.WriteElementString("X", systemobj.X.ToString());
            writer.WriteElementString("Y", systemobj.Y.ToString());
            writer.WriteElementString("Azimuth", systemobj.Azimuth.ToString());
            File.Delete(tempFilename);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Treats the blob as projection file contents and describes the resulting spatial
        /// reference inside a SurveyCoordinateSystem element.
        /// </summary>
        private static void SurveyCoordinateSystemToXML(XmlWriter writer, IRow irow, int fieldindex)
        {
            writer.WriteStartElement("SurveyCoordinateSystem");
            var systemObjVal = (MemoryBlobStream) irow.Value[fieldindex];
            string tempFilename = Path.GetTempFileName();
            systemObjVal.SaveToFile(tempFilename);

            ISpatialReferenceFactory spatialReferenceFactory = new  SpatialReferenceEnvironmentClass();
            ISpatialReference spatialReference = spatialReferenceFactory.CreateESRISpatialReferenceFromPRJFile(tempFilename);
            if (spatialReference is IGeographicCoordinateSystem)
            {
                IGeographicCoordinateSystem geographicCoordinateSystem = spatialReference as IGeographicCoordinateSystem;
                writer.WriteElementString("GeographicCoordinateSystem", geographicCoordinateSystem.Name);
                writer.WriteElementString("Datum", geographicCoordinateSystem.Datum.Name);
            }

            // A geographic system also reaches the else branch below, so its element gets an
            // Unknown child after its name and datum.
            if (spatialReference is IProjectedCoordinateSystem)
            {
                // Sixteen slots are passed for GetParameters to fill; unfilled slots stay null and
                // are skipped in the loop, and each parameter becomes an element named after it.
                IParameter[] parameters = new IParameter[16];
                IProjectedCoordinateSystem4GEN projectedCoordinateSystem4Gen = spatialReference as IProjectedCoordinateSystem4GEN;
                projectedCoordinateSystem4Gen.GetParameters(ref parameters);

                writer.WriteElementString("ProjectedCoordinateSystem", projectedCoordinateSystem4Gen.Name);
                writer.WriteElementString("Projection", projectedCoordinateSystem4Gen.Projection.Name);

                foreach (var param in parameters)
                {
                    if (param != null)
                    {
                        writer.WriteElementString(param.Name, param.Value.ToString());
                    }
                }
                writer.WriteElementString("Linear_Unit", projectedCoordinateSystem4Gen.CoordinateUnit.Name);
                writer.WriteElementString("Datum", projectedCoordinateSystem4Gen.GeographicCoordinateSystem.Datum.Name);
            }
            else
            {
                writer.WriteElementString("Unknown","Unknown");
            }
            File.Delete(tempFilename);
            writer.WriteEndElement();
        }
       
        /// <summary>
        /// Acts only on the assay metadata table's assaysymbollink field; a link value starting
        /// with n or N is skipped. Otherwise it deserializes the row's AssaySymbol blob through a
        /// temporary file, and the symbol writes its own XML.
        /// </summary>
        private void AssaySymbolToXML(XmlWriter writer, object val, IRow irow, IField field)
        {
            string gfaAssaySymTableName = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() +
                                          "_AssayMeta";
            if (gfaAssaySymTableName.ToLower().Equals(tablename.ToLower()) &&
                field.Name.ToLower().Equals("assaysymbollink"))
            {


                var linkVal = val.ToString();
                if (!linkVal.ToLower().StartsWith("n"))
                {
                    MemoryBlobStream systemObjVal = new MemoryBlobStreamClass();
                    int systemObjectindex = table.FindField("AssaySymbol");
                    var val2 = irow.Value[systemObjectindex];
                    if (val2 != DBNull.Value)
                    {
                        systemObjVal = (MemoryBlobStream)irow.Value[systemObjectindex];
                        string tempFilename = Path.GetTempFileName();
                         systemObjVal.SaveToFile(tempFilename); 
                        object asObj = ConfigurationUtil.DeserializeObject(tempFilename);
                        AssaySymbol assaySymbol = (AssaySymbol) asObj;
                        assaySymbol.ToXMLString(writer);
                        File.Delete(tempFilename);
                    }
                }
            }

        }

    }
}
