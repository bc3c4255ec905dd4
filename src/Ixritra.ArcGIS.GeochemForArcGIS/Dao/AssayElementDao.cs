/*
 * Converts between Element objects and rows of an ArcObjects geodatabase table. An Element holds a
 * sample name, a dictionary of assay doubles, a dictionary of typed sample attributes, and a
 * survey and batch. Writes take one of three routes: ObjectToRow for single rows, cached field
 * indices for bulk lists, and a buffered insert cursor for column-oriented ElementBlocks. Reads go
 * through RowToObject, which needs assaynamelist filled first by Initiate. Public methods set the
 * inherited tablename before using the inherited cursor helpers, so the last table name set
 * decides which table later calls touch. The extract methods copy standard or duplicate rows into
 * a rebuilt QAQC table and then delete them from the survey table, and most writes end with a
 * DataSourceChange notice.
 */
using Ixritra.Geochemistry;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

using GeoEngine.Core.GXNet;

namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// Data access for assay rows, built on the inherited workspace fields, table name and cursor
    /// helpers, plus the assay field names of the current survey and table.
    /// </summary>
    class AssayElementDao : DaoObject, IAssayElement
    {
        /// <summary>
        /// Assay field names for the current survey and table, filled by Initiate. RowToObject
        /// tests exact-name membership here to decide whether a field goes to AssayElement or to
        /// SampleAttributes. It keeps its previous contents when Initiate gets a null survey or an
        /// empty table name.
        /// </summary>
        private List<string> assaynamelist = new List<string>();

        private List<esriFeatureType> assayfieldtypelist = new List<esriFeatureType>();

        /// <summary>
        /// iworkspace creates and opens tables. fgdbdsWorkspace answers survey, batch and table
        /// queries and receives the change notices sent after writes.
        /// </summary>
        public AssayElementDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;
        }

        /// <summary>
        /// Stores the survey and table name even when they are null or empty. Only when both are
        /// usable does it replace assaynamelist with the keys of the dictionary the workspace
        /// returns for that pair; the int values of that dictionary are dropped. Every read that
        /// ends in RowToObject calls it first.
        /// </summary>
        public void Initiate(Survey survey, string tablename)
        {
            this.survey = survey;
            this.tablename = tablename;
            if ((null != survey) && (!string.IsNullOrEmpty(tablename)))
            {
                Dictionary<string, int> assayfieldnameset = this.fgdbdsWorkspace.GetSubAssayFieldSetOfSurvey(survey, tablename);
                // Cleared before refilling, so names from a previously initiated survey or table
                // do not stay in the list.
                this.assaynamelist.Clear();
                foreach (string fieldname in assayfieldnameset.Keys)
                {
                    this.assaynamelist.Add(fieldname);
                }
            }
        }

        /// <summary>
        /// Builds the fixed base schema of an assay table: an object ID, a 50-character Sample
        /// string, and SurveyID and BatchID integers. It then creates the table under the current
        /// tablename. Assay and attribute columns are added afterwards by the public overload.
        /// </summary>
        private void CreateTable()
        {
            IFieldEdit fedit = null;
            IFields ifields = new FieldsClass();
            IFieldsEdit ifieldsEdit = (IFieldsEdit)ifields;

            fedit = new FieldClass();
            fedit.AliasName = "ObjectID";
            fedit.Name = "ObjectID";
            fedit.Type = esriFieldType.esriFieldTypeOID;
            fedit.IsNullable = false;
            fedit.Required = true;
            ifieldsEdit.AddField(fedit);

            fedit = new FieldClass();
            fedit.AliasName = "Sample";
            fedit.Name = "Sample";
            fedit.IsNullable = false;
            fedit.Length = 50;
            fedit.Type = esriFieldType.esriFieldTypeString;
            fedit.Required = true;
            ifieldsEdit.AddField(fedit);

            fedit = new FieldClass();
            fedit.AliasName = "SurveyID";
            fedit.Name = "SurveyID";
            fedit.Type = esriFieldType.esriFieldTypeInteger;
            fedit.IsNullable = true;
            fedit.Required = true;
            ifieldsEdit.AddField(fedit);

            fedit = new FieldClass();
            fedit.AliasName = "BatchID";
            fedit.Name = "BatchID";
            fedit.Type = esriFieldType.esriFieldTypeInteger;
            fedit.IsNullable = true;
            fedit.Required = true;
            ifieldsEdit.AddField(fedit);

            // The class ID names the plain geodatabase object class, so the table holds ordinary
            // rows with no geometry.
            UID uid = new UIDClass();
            uid.Value = "esriGeodatabase.Object";
            iworkspace.CreateTable(tablename, ifields, uid, null, "");
        }

        /// <summary>
        /// Creates the base table through the private overload, then reopens it and adds one
        /// nullable field per fieldinfo entry. int and long both map to integer fields, string maps
        /// to a 100-character string and double maps to double. For example, {"Cu": double, "Rock":
        /// string} adds a double field Cu and a 100-long string field Rock. Only these four types
        /// get a field type assigned.
        /// </summary>
        public void CreateTable(string tablename, Dictionary<string, Type> fieldinfo)
        {
            this.tablename = tablename;
            CreateTable();
            ITable itable = iworkspace.OpenTable(tablename);
            IFieldEdit fedit = null;
            IFields ifields = new FieldsClass();

            // The non-generic enumerator hands Key and Value over as object, so both are cast back
            // to string and Type.
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)fieldinfo.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                string key = (string)myEnumerator.Key;
                Type type = (Type)myEnumerator.Value;

                fedit = new FieldClass();
                fedit.AliasName = key;
                fedit.Name = key;
                fedit.IsNullable = true;
                if (type == typeof(int))
                {
                    fedit.Type = esriFieldType.esriFieldTypeInteger;
                }
                // A long maps to the same integer field type as int, so the column holds no wider
                // range than an int column.
                if (type == typeof(long))
                {
                    fedit.Type = esriFieldType.esriFieldTypeInteger;
                }
                if (type == typeof(string))
                {
                    fedit.Length = 100;
                    fedit.Type = esriFieldType.esriFieldTypeString;
                }
                if (type == typeof(double))
                {
                    fedit.Type = esriFieldType.esriFieldTypeDouble;
                }
                itable.AddField(fedit);
            }
        }

        /// <summary>
        /// Inserts one element as a new row of tablename, then copies the object ID the table gave
        /// that row into element.ID. Afterwards the caller's object identifies the stored row.
        /// </summary>
        public void CreateAssayElement(string tablename, Element element)
        {
            this.tablename = tablename;
            // The sample check runs before any table is opened, so a rejected element writes
            // nothing.
            if (null == element.Sample || element.Sample.Length < 1)
            {
                throw new Exception("of undefined Sample ID(s).");
            }

            ITable saytable = this.iworkspace.OpenTable(tablename);
            IRow irow = saytable.CreateRow();
            // ObjectToRow looks up every field by name for this one row; the bulk path caches
            // those lookups instead.
            ObjectToRow(element, saytable, irow);
            irow.Store();

            int ID_field_index = saytable.FindField("objectid");
            // The stored row's object ID replaces whatever ID the element carried before,
            // including an ID it had in another table.
            element.ID = (int)irow.get_Value(ID_field_index);

            // The notice carries the element itself, unlike the bulk and block notices, which pass
            // null.
            fgdbdsWorkspace.DataSourceChange("assayelement", "create", element);
        }

        /// <summary>
        /// Inserts each element as its own row, looking up field indices once from the first
        /// element and reusing them for all others. Indices are matched by position, so every
        /// element must have the same assay and attribute keys in the same dictionary order as the
        /// first. Each new object ID is copied back into its element, and a single notice with no
        /// payload follows the loop.
        /// </summary>
        public void CreateBulkAssayElement(string tablename, List<Element> assayelementlist)
        {
            this.tablename = tablename;
            // Starts false and turns true once the first element has filled the index arrays, so
            // the lookup runs only once.
            bool shouldGetFieldIndices = false;

            ITable saytable = this.iworkspace.OpenTable(tablename);

            int iSampleIndex = 0, iSurveyIDIndex = 0, iBatchIDIndex = 0;
            int[] iElementIndex = null, iAttributeIndex = null;

            // Found once before the loop and used to read back each new row's ID.
            int IDIndex = saytable.FindField("objectid");

            IRow irow;
            foreach (Element element in assayelementlist)
            {
                // By the time an empty sample throws here, earlier elements are already stored and
                // the closing notice is skipped.
                if (null == element.Sample || element.Sample.Length < 1)
                {
                    throw new Exception("empty sample error in creating.");
                }

                if (!shouldGetFieldIndices)
                {
                    // Arrays are sized from the first element's counts; with no assays or no
                    // attributes, that array stays null.
                    if (element.AssayElement.Count > 0)
                    {
                        iElementIndex = new int[element.AssayElement.Count];
                    }
                    if (element.SampleAttributes.Count > 0)
                    {
                        iAttributeIndex = new int[element.SampleAttributes.Count];
                    }
                    GetRowFieldIndices(element, saytable, ref iSampleIndex, ref iElementIndex, ref iAttributeIndex,
                        ref iSurveyIDIndex, ref iBatchIDIndex);
                    shouldGetFieldIndices = true;
                }
                irow = saytable.CreateRow();
                // Uses the cached indices, so no FindField call is made per row after the first
                // element.
                ObjectToRowFast(element, saytable, irow, iSampleIndex, iElementIndex, iAttributeIndex,
                    iSurveyIDIndex, iBatchIDIndex);
                irow.Store();

                element.ID = (int)irow.get_Value(IDIndex);
            }

            fgdbdsWorkspace.DataSourceChange("assayelement", "createbulkassayelement", null);
        }

        /// <summary>
        /// Writes an ElementBlock, whose data is stored per column, through a buffered insert
        /// cursor. One row buffer is reused for every row, and field indices are resolved once from
        /// the block's assay and attribute names. Every row gets the block's single survey ID and
        /// batch ID. Rows whose sample is null or empty are skipped without error.
        /// </summary>
        public void AddAssayElementBlock(string tablename, ElementBlock elementblock)
        {
            this.tablename = tablename;
            ITable saytable = this.iworkspace.OpenTable(tablename);

            // Each kept row sets the sample, every assay column and every attribute column of
            // double, int or string type, so none of those values carry over from the previous row
            // in the shared buffer.
            IRowBuffer irowbuffer = saytable.CreateRowBuffer();
            
            // Insert(true) asks for a buffered cursor, so rows may not reach the table until Flush
            // runs.
            ICursor icursor = saytable.Insert(true);
            int[] iElementIndex = null, iAttributeIndex = null;
            int i;
            // These counts size the index arrays and bound the inner loops, so they must match the
            // lengths of Assays, AssayData, Attributes, AttributeData and AttributeTypes.
            int iAssayNum = elementblock.NumAssays;
            int iAttributeNum = elementblock.NumAttributes;
            int iSampleIndex = saytable.FindField("sample");
            int iSurveyIndex = saytable.FindField("surveyid");
            int iBatchIndex = saytable.FindField("batchid");
            if (iAssayNum > 0)
            {
                iElementIndex = new int[iAssayNum];
            }
            if (iAttributeNum > 0)
            {
                iAttributeIndex = new int[iAttributeNum];
            }
            // Index i pairs Assays[i] with AssayData[i], and Attributes[i] with AttributeData[i]
            // and AttributeTypes[i].
            for (i = 0; i < iAssayNum; i++)
            {
                iElementIndex[i] = saytable.FindField(elementblock.Assays[i]);
            }
            for (i = 0; i < iAttributeNum; i++)
            {
                iAttributeIndex[i] = saytable.FindField(elementblock.Attributes[i]);
            }

            for (int numrows = 0; numrows < elementblock.NumRows; numrows++)
            {
                // All columns share one row order: position numrows selects the same sample in
                // every vector and array.
                if (elementblock.Sample[numrows] != null && elementblock.Sample[numrows].Length >= 1)
                {
                    irowbuffer.set_Value(iSampleIndex, elementblock.Sample[numrows]);
                    for (i = 0; i < iAssayNum; i++)
                    {
                        // Each assay column is a DoubleVector. The value -1e+32 is written as a
                        // database null and any other value is written unchanged.
                        double value = ((DoubleVector)elementblock.AssayData[i])[numrows];
                        if (value == -1e+32)
                        {
                            irowbuffer.set_Value(iElementIndex[i], DBNull.Value);
                        }
                        else
                        {
                            irowbuffer.set_Value(iElementIndex[i], value);
                        }
                    }
                    for (i = 0; i < iAttributeNum; i++)
                    {
                        // The attribute's declared type decides which vector class its column is
                        // cast to. Attributes of any other type are not written.
                        if (elementblock.AttributeTypes[i] == typeof(double))
                        {
                            double value = ((DoubleVector)elementblock.AttributeData[i])[numrows];
                            if (value == -1e+32)
                            {
                                irowbuffer.set_Value(iAttributeIndex[i], DBNull.Value);
                            }
                            else
                            {
                                irowbuffer.set_Value(iAttributeIndex[i], value);
                            }
                        }
                        else if (elementblock.AttributeTypes[i] == typeof(int))
                        {
                            int value = ((IntVector)elementblock.AttributeData[i])[numrows];
                            // In int columns, -2147483647 becomes a null, the same value
                            // RowToObject produces when it reads a null integer.
                            if (value == -2147483647)
                            {
                                irowbuffer.set_Value(iAttributeIndex[i], DBNull.Value);
                            }
                            else
                            {
                                irowbuffer.set_Value(iAttributeIndex[i], value);
                            }
                        }
                        else if (elementblock.AttributeTypes[i] == typeof(string))
                        {
                            // String columns are plain string arrays, and null or empty text is
                            // stored as a database null.
                            string value = ((string[])elementblock.AttributeData[i])[numrows];
                            if (string.IsNullOrEmpty(value))
                            {
                                irowbuffer.set_Value(iAttributeIndex[i], DBNull.Value);
                            }
                            else
                            {
                                irowbuffer.set_Value(iAttributeIndex[i], value);
                            }
                        }
                    }

                    irowbuffer.set_Value(iSurveyIndex, elementblock.ElementSurvey.ID);
                    irowbuffer.set_Value(iBatchIndex, elementblock.ElementBatchInfo.ID);

                    // A failed insert is rethrown only in testing mode. Otherwise that row is
                    // dropped and the loop moves on to the next.
                    try
                    {
                        icursor.InsertRow(irowbuffer);
                    }
                    catch (COMException comex)
                    {
                        if (true == Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                        {
                            throw (comex);
                        }
                    }
                }
            }
            // Flush pushes the buffered rows to the table and follows the same testing-mode rule
            // on failure. The finally block releases the cursor's COM reference whether or not
            // Flush succeeded.
            try
            {
                icursor.Flush();
            }
            catch (COMException comex)
            {
                if (true == Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                {
                    throw (comex);
                }
            }
            finally
            {
                if (Marshal.IsComObject(icursor)) Marshal.ReleaseComObject(icursor);
            }

            // The notice is sent even when rows were skipped or dropped without an error.
            fgdbdsWorkspace.DataSourceChange("elementblock", "addassayelementblock", null);
        }

        /// <summary>
        /// Finds the row whose object ID equals element.ID, overwrites it from the element and
        /// stores it. Field positions come from the inherited table field, so that table and
        /// tablename must refer to the same table.
        /// </summary>
        public void UpdateAssayElement(string tablename, Element element)
        {
            this.tablename = tablename;
            if (null == element.Sample || element.Sample.Length < 1)
            {
                throw new Exception("empty sample error in creating.");
            }

            string Filter;
            // The ID is formatted straight into the where clause; for an element with ID 42, the
            // filter is objectid=42.
            Filter = string.Format("objectid={0}", element.ID);

            ICursor icursor = GetCursor(Filter, false);
            IRow irow = icursor.NextRow();
            if (null != irow)
            {
                ObjectToRow(element, table, irow);
                irow.Store();
                // The cursor is released on both branches, before the notice or the throw.
                ReleaseCursor(icursor);
                fgdbdsWorkspace.DataSourceChange("assayelement", "update", element);
            }
            else
            {
                ReleaseCursor(icursor);
                // A missing row throws, so an element that was never stored cannot be updated.
                throw new Exception("update exception - assayelement object did not persist yet.");
            }
        }

        /// <summary>
        /// Writes the sample, then the assay doubles, then the typed attributes, looking up each
        /// field index by name on the row's table. Survey and batch IDs are written only when the
        /// table has fields of those names.
        /// </summary>
        private static void ObjectToRow(Element element, ITable table, IRow irow)
        {
            int index = 0;

            index = table.FindField("sample");
            irow.set_Value(index, element.Sample);

            SetAssayElement(element, table, irow);

            SetSampleAttributes(element, table, irow);


            index = table.FindField("surveyid");
            if (-1 != index)
            {
                irow.set_Value(index, element.ElementSurvey.ID);
            }

            index = table.FindField("batchid");
            if (-1 != index)
            {
                irow.set_Value(index, element.ElementBatchInfo.ID);
            }            
        }

        /// <summary>
        /// Writes each attribute by passing its value's text through the TryParse that matches its
        /// declared DataType. Text that does not parse becomes a database null rather than an
        /// exception. For example, an int attribute holding "12" stores 12, one holding "abc"
        /// stores null, and one holding -2147483647 stores null.
        /// </summary>
        private static void SetSampleAttributes(Element element, ITable table, IRow irow)
        {
            int index = 0;

            Dictionary<string, SampleAttributeObj> sampleattributes = element.SampleAttributes;
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)sampleattributes.GetEnumerator();
            IFields ifields = table.Fields;

            while (myEnumerator.MoveNext())
            {
                index = table.FindField(myEnumerator.Key.ToString());
                // The field object is fetched for its name and type, which the string branch needs
                // to handle the duplicate column.
                IField myField = ifields.get_Field(index);
                SampleAttributeObj sampleattribute = (SampleAttributeObj)myEnumerator.Value;

                if (sampleattribute.DataType == typeof(int))
                {
                    int num;
                    bool success = int.TryParse(sampleattribute.Obj.ToString(), out num);
                    if (success)
                    {
                        if (num == -2147483647)
                        {
                            irow.set_Value(index, DBNull.Value);
                        }
                        else
                        {
                            irow.set_Value(index, num);
                        }
                    }
                    else
                    {
                        irow.set_Value(index, DBNull.Value);
                    }
                }
                else if (sampleattribute.DataType == typeof(long))
                {
                    // A long attribute is parsed as a long, and only -2147483647 maps to null.
                    long num;
                    bool success = long.TryParse(sampleattribute.Obj.ToString(), out num);
                    if (success)
                    {
                        if (num == -2147483647L)
                        {
                            irow.set_Value(index, DBNull.Value);
                        }
                        else
                        {
                            irow.set_Value(index, num);
                        }
                    }
                    else
                    {
                        irow.set_Value(index, DBNull.Value);
                    }
                }
                else if (sampleattribute.DataType == typeof(string))
                {
                    // A string attribute named duplicate, in any letter case, that targets a
                    // non-string field is parsed into that field's numeric type: single, double or
                    // integer. For example, "7" stored into an integer duplicate field becomes 7,
                    // and empty text becomes null. Field types other than those three set nothing
                    // here.
                    if (myField.Name.ToLower().Equals("duplicate") && (myField.Type != esriFieldType.esriFieldTypeString))
                    {
                        if (string.IsNullOrEmpty(sampleattribute.Obj.ToString()))
                        {
                            irow.set_Value(index, DBNull.Value);
                        }
                        else if (myField.Type == esriFieldType.esriFieldTypeSingle)
                        {
                            float num;
                            bool success = float.TryParse(sampleattribute.Obj.ToString(), out num);
                            if (success)
                            {
                                irow.set_Value(index, num);
                            }
                            else
                            {
                                irow.set_Value(index, DBNull.Value);
                            }
                        }
                        else if (myField.Type == esriFieldType.esriFieldTypeDouble)
                        {
                            double num;
                            bool success = double.TryParse(sampleattribute.Obj.ToString(), out num);
                            if (success)
                            {
                                irow.set_Value(index, num);
                            }
                            else
                            {
                                irow.set_Value(index, DBNull.Value);
                            }
                        }
                        else if (myField.Type == esriFieldType.esriFieldTypeInteger)
                        {
                            int num;
                            bool success = int.TryParse(sampleattribute.Obj.ToString(), out num);
                            if (success)
                            {
                                irow.set_Value(index, num);
                            }
                            else
                            {
                                irow.set_Value(index, DBNull.Value);
                            }
                        }
                    }
                    else
                    {
                        // Any other string attribute is stored as text. Null-or-empty text is
                        // written as an empty string, whereas SetSampleAttributesFast writes a
                        // database null for the same input.
                        if (string.IsNullOrEmpty(sampleattribute.Obj.ToString()))
                        {
                            irow.set_Value(index, string.Empty);
                        }
                        else
                        {
                            irow.set_Value(index, sampleattribute.Obj.ToString());
                        }
                    }
                }
                else if (sampleattribute.DataType == typeof(double))
                {
                    double num;
                    bool success = double.TryParse(sampleattribute.Obj.ToString(), out num);
                    if (success)
                    {
                        if (num == -1e+32)
                        {
                            irow.set_Value(index, DBNull.Value);
                        }
                        else
                        {
                            irow.set_Value(index, num);
                        }
                    }
                    else
                    {
                        irow.set_Value(index, DBNull.Value);
                    }
                }
                else if (sampleattribute.DataType == typeof(float))
                {
                    float num;
                    bool success = float.TryParse(sampleattribute.Obj.ToString(), out num);
                    // The float literal is used so that a value parsed to single precision
                    // compares equal to -1e+32. RowToObject gives a null single field the double
                    // -1e+32, whose text "-1E+32" parses back to that same float.
                    if (success && num != -1e+32f)
                    {
                        irow.set_Value(index, num);
                    }
                    else
                    {
                        irow.set_Value(index, DBNull.Value);
                    }
                }
                else if (sampleattribute.DataType == typeof(DateTime))
                {
                    // Date values are passed through without parsing, so a null date read by
                    // RowToObject is written back as DBNull.
                    irow.set_Value(index, sampleattribute.Obj);
                }
            }
        }

        private static void SetAssayElement(Element element, ITable table, IRow irow)
        {
            int index = 0;

            Dictionary<string, Double> assayelement = element.AssayElement;
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)assayelement.GetEnumerator();

            while (myEnumerator.MoveNext())
            {
                index = table.FindField(myEnumerator.Key.ToString());

                double value = System.Convert.ToDouble(myEnumerator.Value.ToString());

                if (value == -1e+32)
                {
                    irow.set_Value(index, DBNull.Value);
                }
                else
                {
                    irow.set_Value(index, value);
                }
            }
        }

        /// <summary>
        /// Fills the index arrays in the enumeration order of the element's two dictionaries. The
        /// fast setters walk those dictionaries in the same order and use a running position to
        /// pick each index. The caller must size both arrays to the dictionary counts beforehand.
        /// </summary>
        private static void GetRowFieldIndices(Element element, ITable table, ref int iSampleIndex,
            ref int[] iElementIndex, ref int[] iAttributeIndex, 
            ref int iSurveyIDIndex, ref int iBatchIDIndex)
        {
            iSampleIndex = table.FindField("sample");

            Dictionary<string, Double> assayelement = element.AssayElement;
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)assayelement.GetEnumerator();
            int count = 0;
            while (myEnumerator.MoveNext())
            {
                iElementIndex[count++] = table.FindField(myEnumerator.Key.ToString());
            }

            Dictionary<string, SampleAttributeObj> sampleattributes = element.SampleAttributes;
            IDictionaryEnumerator myEnumerator2 = (IDictionaryEnumerator)sampleattributes.GetEnumerator();
            count = 0;
            while (myEnumerator2.MoveNext())
            {
                iAttributeIndex[count++] = table.FindField(myEnumerator2.Key.ToString());
            }

            iSurveyIDIndex = table.FindField("surveyid");
            iBatchIDIndex = table.FindField("batchid");
        }

        /// <summary>
        /// Performs the same writes as ObjectToRow but uses precomputed indices. Survey and batch
        /// IDs are written at the given indices with no field-existence check.
        /// </summary>
        private static void ObjectToRowFast(Element element, ITable table, IRow irow, int iSampleIndex,
            int[] iElementIndex, int[] iAttributeIndex, int iSurveyIDIndex, int iBatchIDIndex)
        {
            irow.set_Value(iSampleIndex, element.Sample);

            SetAssayElementFast(element, irow, iElementIndex);

            SetSampleAttributesFast(element, irow, iAttributeIndex);

            irow.set_Value(iSurveyIDIndex, element.ElementSurvey.ID);
            irow.set_Value(iBatchIDIndex, element.ElementBatchInfo.ID);
        }

        private static void SetSampleAttributesFast(Element element, IRow irow, int[] iAttributeIndex)
        {
            Dictionary<string, SampleAttributeObj> sampleattributes = element.SampleAttributes;
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)sampleattributes.GetEnumerator();
            int count = 0;
            while (myEnumerator.MoveNext())
            {
                SampleAttributeObj sampleattribute = (SampleAttributeObj)myEnumerator.Value;
                if (sampleattribute.DataType == typeof(double))
                {
                    double dblvalue = System.Convert.ToDouble(sampleattribute.Obj.ToString());
                    if (dblvalue == -1e+32)
                    {
                        irow.set_Value(iAttributeIndex[count], DBNull.Value);
                    }
                    else
                    {
                        irow.set_Value(iAttributeIndex[count], dblvalue);
                    }
                }
                else if (sampleattribute.DataType == typeof(int))
                {
                    int ivalue = System.Convert.ToInt32(sampleattribute.Obj.ToString());
                    if (ivalue == -2147483647)
                    {
                        irow.set_Value(iAttributeIndex[count], DBNull.Value);
                    }
                    else
                    {
                        irow.set_Value(iAttributeIndex[count], ivalue);
                    }
                }
                else if (sampleattribute.DataType == typeof(string))
                {
                    if (string.IsNullOrEmpty(sampleattribute.Obj.ToString()))
                    {
                        irow.set_Value(iAttributeIndex[count], DBNull.Value);
                    }
                    else
                    {
                        irow.set_Value(iAttributeIndex[count], sampleattribute.Obj.ToString());
                    }
                }
                else if (sampleattribute.DataType == typeof(long))
                {
                    int lvalue = System.Convert.ToInt32(sampleattribute.Obj.ToString());
                    if (lvalue == -2147483647)
                    {
                        irow.set_Value(iAttributeIndex[count], DBNull.Value);
                    }
                    else
                    {
                        irow.set_Value(iAttributeIndex[count], lvalue);
                    }
                }
                else if (sampleattribute.DataType == typeof(DateTime))
                {
                    irow.set_Value(iAttributeIndex[count], sampleattribute.Obj);
                }
                // Advanced outside the type branches, so an attribute of an unhandled type still
                // uses up its slot and later attributes stay aligned with GetRowFieldIndices.
                count++;
            }
        }

        /// <summary>
        /// Counterpart of SetAssayElement that takes field positions from iElementIndex by running
        /// count instead of by name.
        /// </summary>
        private static void SetAssayElementFast(Element element, IRow irow, int[] iElementIndex)
        {
            Dictionary<string, Double> assayelement = element.AssayElement;
            IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)assayelement.GetEnumerator();

            int count = 0;
            while (myEnumerator.MoveNext())
            {
                double value = System.Convert.ToDouble(myEnumerator.Value.ToString());

                if (value == -1e+32)
                {
                    irow.set_Value(iElementIndex[count], DBNull.Value);
                }
                else
                {
                    irow.set_Value(iElementIndex[count], value);
                }
                count++;
            }
        }

        /// <summary>
        /// Fills the element from every field of the row. Assay fields are matched by exact name
        /// against assaynamelist, which Initiate must fill first. A null assay becomes -1e+32, and
        /// a null integer becomes -2147483647, the same values the write paths turn back into
        /// nulls; a null date stays null. The target dictionaries must not already hold these keys,
        /// because Add throws on duplicates.
        /// </summary>
        private void RowToObject(Element element, ITable table, IRow irow)
        {
            Dictionary<string, Double> assayelement = element.AssayElement;
            Dictionary<string, SampleAttributeObj> sampleattributes = element.SampleAttributes;
            IFields ifields = table.Fields;

            for (int i = 0; i < ifields.FieldCount; i++)
            {
                IField myfield = ifields.get_Field(i);
                string fieldname = myfield.Name;
                // The fixed columns are matched by lower-case name, but the assay test further
                // down matches the exact field name.
                if (myfield.Name.ToLower().Equals("objectid"))
                {
                    element.ID = (int)irow.get_Value(i);
                }
                else if (myfield.Name.ToLower().Equals("sample"))
                {
                    element.Sample = irow.get_Value(i).ToString();
                }
                else if (myfield.Name.ToLower().Equals("surveyid"))
                {
                }
                else if (myfield.Name.ToLower().Equals("batchid"))
                {
                    // Each row read resolves its batch ID to a batch object through the workspace,
                    // one lookup per row.
                    int id = (int)irow.get_Value(i);
                    element.ElementBatchInfo = this.fgdbdsWorkspace.GetBatchByID(id);
                }
                else if (assaynamelist.Contains(myfield.Name))
                {
                    // Assay values go into AssayElement, keyed by their exact field name.
                    object value = irow.get_Value(i);
                    if (value == DBNull.Value)
                    {
                        assayelement.Add(myfield.Name, -1e+32);
                    }
                    else
                    {
                        assayelement.Add(myfield.Name, (double)value);
                    }
                }
                else
                {
                    object obj;
                    SampleAttributeObj sampleattrobj;
                    // The duplicate field is always read as a string attribute whatever its stored
                    // type, with a null read as empty text. This matches the write side, which
                    // parses that text back into a numeric duplicate field.
                    if (myfield.Name.ToLower().Equals("duplicate"))
                    {
                        obj = irow.get_Value(i);
                        if (obj == DBNull.Value)
                        {
                            sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(string), string.Empty, "data");
                        }
                        else
                        {
                            sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(string), obj.ToString(), "data");
                        }
                        sampleattributes.Add(myfield.Name, sampleattrobj);
                    }
                    else
                    {
                        // Other fields become typed attributes according to their field type;
                        // field types with no case here add nothing to the element.
                        switch (myfield.Type)
                        {
                            case esriFieldType.esriFieldTypeInteger:
                                obj = irow.get_Value(i);
                                if (obj == DBNull.Value)
                                {
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(int), -2147483647, "data");
                                }
                                else
                                {
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(int), (int)obj, "data");
                                }
                                sampleattributes.Add(myfield.Name, sampleattrobj);
                                break;
                            case esriFieldType.esriFieldTypeString:
                                obj = irow.get_Value(i);
                                if (obj == DBNull.Value)
                                {
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(string), string.Empty, "data");
                                }
                                else
                                {
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(string), (string)obj, "data");
                                }
                                sampleattributes.Add(myfield.Name, sampleattrobj);
                                break;
                            case esriFieldType.esriFieldTypeSingle:
                                obj = irow.get_Value(i);
                                if (obj == DBNull.Value)
                                {
                                    // A null single is stored as the double -1e+32 inside a float
                                    // attribute.
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(float), -1e+32, "data");
                                }
                                else
                                {
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(float), (float)obj, "data");
                                }
                                sampleattributes.Add(myfield.Name, sampleattrobj);
                                break;
                            // Double fields that did not match an assay name above are kept as
                            // double attributes, with -1e+32 standing in for null.
                            case esriFieldType.esriFieldTypeDouble:
                                obj = irow.get_Value(i);
                                if (assaynamelist.Contains(ifields.get_Field(i).Name))
                                {
                                    if (obj == DBNull.Value)
                                    {
                                        sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(double), -1e+32, "assay");
                                    }
                                    else
                                    {
                                        sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(double), (double)obj, "assay");
                                    }
                                }
                                else
                                {
                                    if (obj == DBNull.Value)
                                    {
                                        sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(double), -1e+32, "data");
                                    }
                                    else
                                    {
                                        sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(double), (double)obj, "data");
                                    }
                                }
                                sampleattributes.Add(myfield.Name, sampleattrobj);
                                break;
                            case esriFieldType.esriFieldTypeDate:
                                obj = irow.get_Value(i);
                                if (obj == DBNull.Value)
                                {
                                    // A null date stays null, and the write paths store it so.
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(DateTime), DBNull.Value, "data");
                                }
                                else
                                {
                                    sampleattrobj = new SampleAttributeObj(myfield.Name, typeof(DateTime), (DateTime)obj, "data");
                                }
                                sampleattributes.Add(myfield.Name, sampleattrobj);
                                break;
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Deletes the row whose object ID is element.ID and sends a notice, or throws when no such
        /// row exists. Of the element's values, only ID is used for the lookup.
        /// </summary>
        public void DeleteAssayElement(string tablename, Element element)
        {
            this.tablename = tablename;
            string Filter = string.Format("objectid={0}", element.ID);

            ICursor icursor = GetCursor(Filter, false);
            IRow irow = icursor.NextRow();
            if (null != irow)
            {
                irow.Delete();
                ReleaseCursor(icursor);
                fgdbdsWorkspace.DataSourceChange("assayelement", "delete", element);
            }
            else
            {
                ReleaseCursor(icursor);
                throw new Exception("delete exception - assayelement object did not persist yet.");
            }
        }

        /// <summary>
        /// Deletes each element in turn through DeleteAssayElement, so each sends its own delete
        /// notice before the one bulk notice. The first missing row throws and stops the remaining
        /// deletions.
        /// </summary>
        public void DeleteBulkAssayElement(string tablename, List<Element> assayelementlist)
        {
            foreach (Element element in assayelementlist)
            {
                DeleteAssayElement(tablename, element);
            }
            fgdbdsWorkspace.DataSourceChange("assayelement", "deletebulkassayelement", null);
        }

        /// <summary>
        /// Runs Initiate first so the assay names match this survey and table, then reads the first
        /// row with that object ID. Returns null when no row matches.
        /// </summary>
        public Element GetAssayElementByID(Survey survey, string tablename, int id)
        {
            Initiate(survey, tablename);
            Element element = null;
            string filter;

            filter = string.Format("objectid={0}", id);

            ICursor icursor = GetCursor(filter,true);
            IRow irow = icursor.NextRow();
            if (null != irow)
            {
                element = new Element();
                RowToObject(element, table, irow);
            }
            ReleaseCursor(icursor);

            return element;
        }

        /// <summary>
        /// Looks up a row by sample name and returns only the first match, or null. A name that
        /// parses as an integer is compared as a number. Any other name is compared in lower case,
        /// with single quotes doubled for the SQL literal.
        /// </summary>
        public Element GetAssayElementBySample(Survey survey, string tablename, string sample)
        {
            Initiate(survey, tablename);
            Element element = null;
            int num;
            string filter = string.Empty;

            // handle situations where dups are the reference sample and they end with a "D".
            // example: 2490001D
            if (sample.EndsWith("D"))
            {
                sample = sample.Remove(sample.Length - 1);
            }
            // Traced: "2490001D" loses its D and gives filter sample=2490001, while "Ab'c" gives
            // lower(sample)='ab''c'.
            if (int.TryParse(sample, out num))
            {
                filter = string.Format("sample={0}", num);
            }
            else
            {
                filter = string.Format("lower(sample)='{0}'", sample.ToLower().Replace("'", "''"));
            }

            ICursor icursor = GetCursor(filter, true);
            IRow irow = icursor.NextRow();
            if (null != irow)
            {
                element = new Element();
                RowToObject(element, table, irow);
            }
            ReleaseCursor(icursor);

            return element;
        }

        /// <summary>
        /// Reads every row of the table into a list, in cursor order, with an empty filter. The
        /// survey is used only by Initiate, not in the filter.
        /// </summary>
        public List<Element> GetAssayElementOfSurvey(Survey survey, string tablename)
        {
            Initiate(survey,tablename);
            List<Element> elementlist = new List<Element>();
            ICursor icursor = GetCursor("",true);

            IRow irow = icursor.NextRow();
            while (null != irow)
            {
                Element element = new Element();
                RowToObject(element, table, irow);
                elementlist.Add(element);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            return elementlist;
        }

        /// <summary>
        /// Answers whether any row carries both the batch's survey ID and the batch's own ID. The
        /// survey is found from the batch through the workspace.
        /// </summary>
        public bool HasAssayElementOfBatch(string tablename, BatchObj batchobj)
        {
            // avoid error if called with missing table
            if (!fgdbdsWorkspace.HasTable(tablename))
            {
                return false;
            }

            this.tablename = tablename;
            Survey survey = fgdbdsWorkspace.GetSurveyOfBatch(batchobj);
            string filter = string.Format("surveyid={0} and batchid={1}", survey.ID, batchobj.ID);
            ICursor icursor = GetCursor(filter, true);
            IRow irow = icursor.NextRow();
            // The cursor is released before irow is tested; after that point only the null check
            // of the fetched row is used.
            ReleaseCursor(icursor);

            if (null != irow)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first row the unfiltered cursor yields, or null for an empty table. The loop
        /// runs at most once, because its body returns.
        /// </summary>
        public Element GetFirstAssayElementOfSurvey(Survey survey, string tablename)
        {
            Initiate(survey, tablename);

            ICursor icursor = GetCursor("", true);

            IRow irow = icursor.NextRow();
            while (null != irow)
            {
                Element element = new Element();
                RowToObject(element, table, irow);
                ReleaseCursor(icursor);
                return element;
            }
            ReleaseCursor(icursor);
            
            return null;
        }
        
        /// <summary>
        /// Opens an unfiltered cursor on the current table only to ask whether a field of that name
        /// exists; FindField gives an index of 0 or more when it does.
        /// </summary>
        private bool IsValidField(string field)
        {
            ICursor icursor = GetCursor("", true);
            int result = icursor.FindField(field);
            ReleaseCursor(icursor);
            return (result >= 0);
        }

        /// <summary>
        /// Returns the rows whose standard field is non-empty. A table without that field gives an
        /// empty list instead of a failing query.
        /// </summary>
        public List<Element> GetStandardOfSurvey(Survey survey, string tablename)
        {
            Initiate(survey, tablename);
            List<Element> elementlist = new List<Element>();
            if (!IsValidField("standard"))
            {
                return elementlist;
            }
            string filter = "CHAR_LENGTH(standard) > 0";
            ICursor icursor = GetCursor(filter, true);

            IRow irow = icursor.NextRow();
            while (null != irow)
            {
                Element element = new Element();
                RowToObject(element, table, irow);
                elementlist.Add(element);

                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            return elementlist;
        }

        /// <summary>
        /// Moves standard rows out of the survey table. It rebuilds qaqctable with the survey
        /// table's schema, copies each standard row into it, then reads the standards again and
        /// deletes them from the survey table. The second read is needed because CreateAssayElement
        /// replaced each copied element's ID with its new qaqctable ID, so the first list no longer
        /// names survey rows.
        /// </summary>
        public bool ExtractStandard(Survey survey, string tablename, string qaqctable)
        {
            Initiate(survey, tablename);

            if (CreateQAQCTable(qaqctable))
            {
                List<Element> qaqcelementlist = GetStandardOfSurvey(survey, tablename);
                this.tablename = qaqctable;
                foreach (Element element in qaqcelementlist)
                {
                    element.ElementSurvey = survey;
                    CreateAssayElement(this.tablename, element);
                }

                this.tablename = tablename;
                qaqcelementlist = GetStandardOfSurvey(survey, tablename);
                
                foreach (Element element in qaqcelementlist)
                {
                    element.ElementSurvey = survey;
                    DeleteAssayElement(this.tablename, element);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the field definitions of the current table, except geometry fields, into a new
        /// object table named qaqctable. Any existing table of that name is dropped first, so
        /// earlier QAQC rows are lost.
        /// </summary>
        private bool CreateQAQCTable(string qaqctable)
        {
            IFieldEdit fedit = null;
            IFields ifields = new FieldsClass();
            IFieldsEdit ifieldsEdit = (IFieldsEdit)ifields;

            ICursor icursor = GetCursor("",true);
            IFields myifields = icursor.Fields;
            IField myfield;
            for (int i = 0; i < myifields.FieldCount; i++)
            {
                myfield = myifields.get_Field(i);

                fedit = new FieldClass();
                fedit.AliasName = myfield.AliasName;
                fedit.DefaultValue = myfield.DefaultValue;
                fedit.Domain = myfield.Domain;
                fedit.DomainFixed = myfield.DomainFixed;
                fedit.Editable = myfield.Editable;
                fedit.IsNullable = myfield.IsNullable;
                fedit.Length = myfield.Length;
                fedit.Name = myfield.Name;
                fedit.Precision = myfield.Precision;
                fedit.Required = myfield.Required;
                fedit.Scale = myfield.Scale;
                // The source field's type is assigned afterwards, so duplicate and sample keep
                // their source types but get a length of 50.
                if (myfield.Name.ToLower().Equals("duplicate"))
                {
                    fedit.Type = esriFieldType.esriFieldTypeString;
                    fedit.Length = 50;
                }
                if (myfield.Name.ToLower().Equals("sample"))
                {
                    fedit.Type = esriFieldType.esriFieldTypeString;
                    fedit.Length = 50;
                }
                // Geometry fields are left out because the new table is created as a plain object
                // class.
                if (myfield.Type != esriFieldType.esriFieldTypeGeometry)
                {
                    fedit.Type = myfield.Type;
                    ifieldsEdit.AddField(fedit);
                }
            }
            UID uid = new UIDClass();
            uid.Value = "esriGeodatabase.Object";
            // The source cursor is released before the drop and the create.
            ReleaseCursor(icursor);

            if (fgdbdsWorkspace.HasTable(qaqctable))
            {
                fgdbdsWorkspace.DropTable(qaqctable);
            }
            iworkspace.CreateTable(qaqctable, ifields, uid, null, "");

            return true;
        }

        /// <summary>
        /// Returns the rows with a non-empty duplicate value, or an empty list when the table has
        /// no duplicate field.
        /// </summary>
        public List<Element> GetListOfDuplicatesRowsInSurvey(Survey survey, string tablename)
        {
            Initiate(survey, tablename);
            List<Element> elementlist = new List<Element>();
            if (!IsValidField("duplicate"))
            {
                return elementlist;
            }
            string filter = "CHAR_LENGTH(duplicate) > 0";
            ICursor icursor;

            try
            {
                // If a cursor with the text-length filter throws, the numeric filter duplicate >=
                // 0 is tried instead; a failure there propagates to the caller.
                icursor = GetCursor(filter, true);
            }
            catch
            {
                filter = "duplicate >= 0";
                icursor = GetCursor(filter, true);
            }

            IRow irow = icursor.NextRow();
            while (null != irow)
            {
                Element element = new Element();
                RowToObject(element, table, irow);
                elementlist.Add(element);

                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            return elementlist;
        }

        /// <summary>
        /// Uses the same two-filter fallback, asking GetCursorWithCustomSort for duplicate order,
        /// and swallows every failure. Returns null when both attempts fail, which both callers
        /// check.
        /// </summary>
        private ICursor GetCursorForDuplicates()
        {
            ICursor icursor = null;
            string filter = "CHAR_LENGTH(duplicate) > 0";
            try
            {
                icursor = GetCursorWithCustomSort(filter, "duplicate");
            }
            catch
            {
            }
            if (icursor == null)
            {
                try
                {
                    filter = "duplicate >= 0";
                    icursor = GetCursorWithCustomSort(filter, "duplicate");
                }
                catch
                {
                }
            }
            return icursor;
        }
        
        /// <summary>
        /// Decides whether duplicates are numbered in pairs. Every duplicate value must parse as an
        /// int, and after sorting, each consecutive pair must be n and n+1. While walking the rows,
        /// each odd number followed by an even one records a cross-reference. For example, rows
        /// (S1, 3) then (S2, 4) add 4→S1 and 3→S2. Returns false when the duplicate field is
        /// missing or no cursor can be opened.
        /// </summary>
        public bool isOldStyleDuplicateTable(Survey survey, string tablename, Dictionary<int, string> sampleOfDuplicateDict)
        {
            bool isOldStyle = true;
            Initiate(survey, tablename);
            if (!IsValidField("duplicate"))
            {
                return false;
            }
            ICursor icursor = GetCursorForDuplicates();
            
            if (icursor != null)
            {
                List<int> lOfDuplicates = new List<int>();
                IRow irow = icursor.NextRow();
                // An empty cursor leaves both indices at -1 and takes the early return below.
                int duplicateIndex = (irow != null) ? irow.Fields.FindField("duplicate") : -1;
                int sampleIndex = (irow != null) ? irow.Fields.FindField("sample") : -1;
                string previousSample = string.Empty;
                int previousDuplicate = int.MaxValue;

                if (duplicateIndex == -1)
                {
                    // the old style duplicate testing below can't be done.  return true
                    // for new-style duplicates.  failure to do so can cause duplicate samples
                    // to be displayed in survey samples instead of in QAQComparison.
                    ReleaseCursor(icursor);
                    return true;
                }

                while (null != irow)
                {
                    string duplicate = irow.get_Value(duplicateIndex).ToString();
                    string sample = irow.get_Value(sampleIndex).ToString();
                    int duplicateNumber;
                    // Any non-integer duplicate marks the table as not old style and stops the
                    // scan. New-style values are sample names, as ExtractDuplicate uses them.
                    bool success = int.TryParse(duplicate, out duplicateNumber);
                    if (success)
                    {
                        lOfDuplicates.Add(duplicateNumber);
                    }
                    else
                    {
                        isOldStyle = false;
                        break;
                    }

                    // An odd number opens a pair. An even number closes the most recent open pair
                    // and resets it, so an even number with no open pair adds nothing.
                    if (duplicateNumber % 2 == 1)
                    {
                        previousDuplicate = duplicateNumber;
                        previousSample = sample;
                    }
                    else
                    {
                        if (previousDuplicate != int.MaxValue)
                        {
                            // Add throws on a number already present, so the caller must pass a
                            // dictionary that is empty and stays unique across pairs.
                            sampleOfDuplicateDict.Add(duplicateNumber, previousSample);
                            sampleOfDuplicateDict.Add(previousDuplicate, sample);
                            previousDuplicate = int.MaxValue;
                        }
                    }

                    irow = icursor.NextRow();
                }

                // The pairing check runs only for an even count. Sorted 1,2,3,4 passes, since
                // 2=1+1 and 4=3+1, while sorted 1,3,4,6 fails at its second value.
                if (isOldStyle && (lOfDuplicates.Count % 2 == 0))
                {
                    lOfDuplicates.Sort();
                    int previous = int.MinValue;
                    int i = 1;
                    foreach (int x in lOfDuplicates)
                    {
                        if (i % 2 == 0)
                        {
                            if (x != previous + 1)
                            {
                                isOldStyle = false;
                                break;
                            }
                        }
                        previous = x;
                        i++;
                    }
                }
                ReleaseCursor(icursor);
            }
            else
            {
                isOldStyle = false;
            }
            return isOldStyle;
        }

        /// <summary>
        /// For new-style tables, returns every duplicate row. For old-style tables, returns only
        /// rows whose duplicate number is even, the numbers that close a pair in
        /// isOldStyleDuplicateTable.
        /// </summary>
        public List<Element> GetDuplicatesToRemoveOfSurvey(Survey survey, string tablename, bool isOldStyleDuplicateTable)
        {
            List<Element> elementlist = new List<Element>();
            if (!IsValidField("duplicate"))
            {
                return elementlist;
            }
            if (!isOldStyleDuplicateTable)
            {
                return GetListOfDuplicatesRowsInSurvey(survey, tablename);
            }

            Initiate(survey, tablename);
            string filter = "CHAR_LENGTH(duplicate) > 0";
            
            ICursor icursor = GetCursor(filter, true);
            IRow irow = icursor.NextRow();
            int duplicateIndex = (irow != null) ? irow.Fields.FindField("duplicate") : -1;
            while (null != irow)
            {
                string duplicate = irow.get_Value(duplicateIndex).ToString();
                // The value is parsed as a double and then truncated, so a stored 4.0 counts as 4,
                // which is even.
                double dblduplicate = double.Parse(duplicate);
                if ((int)dblduplicate % 2 == 0)
                {
                    Element element = new Element();
                    RowToObject(element, table, irow);
                    elementlist.Add(element);
                }

                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            return elementlist;
        }

        /// <summary>
        /// Rewrites an old-style duplicate set, reading rows in duplicate order. Odd-numbered rows
        /// are references, and their duplicate value becomes the partner sample from
        /// sampleOfDuplicateDict. Even-numbered rows have their survey-table IDs noted and their
        /// duplicate value cleared. Every element is then written over a qaqctable row, the even
        /// rows are deleted from the survey table, and the duplicate values of the reference rows
        /// in the survey table are cleared.
        /// </summary>
        private void ExtractOldStyleDuplicates(Survey survey, string tablename, string qaqctable, Dictionary<int, string> sampleOfDuplicateDict)
        {
            List<string> oldDuplicateSamples = new List<string>();
            List<int> oldDuplicateIDs = new List<int>();
            List<string> referenceSamples = new List<string>();
            List<Element> assayelementlist = new List<Element>();

            ICursor icursor = GetCursorForDuplicates();
            if (icursor != null)
            {
                IRow irow = icursor.NextRow();

                while (null != irow)
                {
                    Element element = new Element();
                    RowToObject(element, table, irow);

                    Dictionary<string, SampleAttributeObj> sampleattributes = element.SampleAttributes;
                    IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)sampleattributes.GetEnumerator();

                    while (myEnumerator.MoveNext())
                    {
                        string newkey = (string)myEnumerator.Key;
                        if (newkey.ToLower().Equals("duplicate"))
                        {
                            SampleAttributeObj attr = (SampleAttributeObj)myEnumerator.Value;
                            string duplicate = attr.Obj.ToString();
                            // Convert.ToInt32 would throw on text that is not an integer. This
                            // method runs only after isOldStyleDuplicateTable has found every
                            // value to be an integer.
                            int iDuplicate = System.Convert.ToInt32(duplicate);
                            if (iDuplicate % 2 == 1)
                            {
                                referenceSamples.Add(element.Sample);
                                // An odd number with no recorded partner keeps its original
                                // duplicate value.
                                if (!sampleOfDuplicateDict.ContainsKey(iDuplicate))
                                {
                                    break;
                                }
                                attr.Obj = sampleOfDuplicateDict[iDuplicate];
                                break;
                            }
                            // Reached only for even numbers, because the odd branch always breaks
                            // out first.
                            oldDuplicateSamples.Add(element.Sample);
                            oldDuplicateIDs.Add(element.ID);
                            attr.Obj = string.Empty;
                            break;
                        }
                    }
                    assayelementlist.Add(element);
                    irow = icursor.NextRow();
                }
                ReleaseCursor(icursor);

                this.tablename = qaqctable;
                // Every rewritten row is given the survey's first batch; indexing [0] requires the
                // survey to have at least one batch.
                BatchObj batchobj = fgdbdsWorkspace.GetBatchOfSurvey(survey)[0];
                int increment = 1;
                foreach (Element element in assayelementlist)
                {
                    element.ElementSurvey = survey;
                    element.ElementBatchInfo = batchobj;
                    // element0 is the same object as element. Each element gets object ID 1, 2, 3
                    // and so on in cursor order and updates the qaqctable row with that ID.
                    Element element0 = element;
                    element0.ID = increment++;
                    UpdateAssayElement(this.tablename, element0);
                }

                List<Element> elementlist = new List<Element>();
                this.tablename = tablename;

                // These IDs were captured before the loop above reassigned element IDs, so they
                // still name rows of the survey table.
                foreach (int id in oldDuplicateIDs)
                {
                    // Duplicate rows are deleted from the survey table by looking up their
                    // original object IDs.
                    Element element0 = GetAssayElementByID(survey, this.tablename, id);
                    if (element0 != null)
                    {
                        element0.ElementSurvey = survey;
                        element0.ElementBatchInfo = batchobj;
                        DeleteAssayElement(this.tablename, element0);
                        elementlist.Add(element0);
                    }
                }

                this.tablename = tablename;
                // Reference rows are found again by sample name because their elements' IDs were
                // reassigned; only the first row matching each name is updated.
                foreach (string sample in referenceSamples)
                {
                    Element element0 = GetAssayElementBySample(survey, this.tablename, sample);
                    if (element0 != null)
                    {
                        element0.ElementSurvey = survey;
                        element0.ElementBatchInfo = batchobj;
                        Dictionary<string, SampleAttributeObj> sampleattributes = element0.SampleAttributes;
                        IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)sampleattributes.GetEnumerator();

                        while (myEnumerator.MoveNext())
                        {
                            string newkey = (string)myEnumerator.Key;
                            if (newkey.ToLower().Equals("duplicate"))
                            {
                                SampleAttributeObj attr = (SampleAttributeObj)myEnumerator.Value;
                                attr.Obj = string.Empty;
                                break;
                            }
                        }
                        // Stores the reference row with its duplicate value cleared in the survey
                        // table.
                        UpdateAssayElement(this.tablename, element0);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds qaqctable from the survey table's schema and copies every duplicate row into
        /// it. Old-style tables then go through ExtractOldStyleDuplicates and return. Otherwise,
        /// each duplicate's value is used as the sample name of its reference row, those reference
        /// rows are also copied, and the duplicate rows are deleted from the survey table while the
        /// reference rows stay.
        /// </summary>
        public bool ExtractDuplicate(Survey survey, string tablename, string qaqctable)
        {
            Initiate(survey, tablename);
        
            if (!CreateQAQCTable(qaqctable))
            {
                return false;
            }
            List<Element> assayelementlist = new List<Element>();
            List<Element> elementlist = GetListOfDuplicatesRowsInSurvey(survey, tablename);
            this.tablename = qaqctable;
            // Indexing [0] requires the survey to have at least one batch.
            BatchObj batchobj = fgdbdsWorkspace.GetBatchOfSurvey(survey)[0];

            foreach (Element element in elementlist)
            {
                element.ElementSurvey = survey;
                element.ElementBatchInfo = batchobj;
                // CreateAssayElement replaces each element's ID with its qaqctable ID, which is
                // why the rows to delete are read again from the survey table at the end.
                CreateAssayElement(this.tablename, element);
            }

            Dictionary<int, string> sampleOfDuplicateDict = new Dictionary<int, string>();
            if (isOldStyleDuplicateTable(survey, tablename, sampleOfDuplicateDict))
            {
                ExtractOldStyleDuplicates(survey, tablename, qaqctable, sampleOfDuplicateDict);
                return true;
            }

            this.tablename = tablename;
            foreach (Element element in elementlist)
            {
                Dictionary<string, SampleAttributeObj> sampleattributes = element.SampleAttributes;
                IDictionaryEnumerator myEnumerator = (IDictionaryEnumerator)sampleattributes.GetEnumerator();

                while (myEnumerator.MoveNext())
                {
                    string newkey = (string)myEnumerator.Key;
                    if (newkey.ToLower().Equals("duplicate"))
                    {
                        SampleAttributeObj attr = (SampleAttributeObj)myEnumerator.Value;
                        // The cast relies on RowToObject always giving the duplicate attribute a
                        // string value.
                        string duplicate = (string)attr.Obj;
                        Element referenceelement = GetAssayElementBySample(survey, this.tablename, duplicate);
                        if (null == referenceelement)
                        {
                            break;
                        }
                        assayelementlist.Add(referenceelement);
                        break;
                    }
                }
            }

            this.tablename = qaqctable;
            // Keyed by survey-table ID, so a reference row shared by several duplicates is copied
            // only once.
            Dictionary<int, Element> elementdictionary = new Dictionary<int, Element>();

            foreach (Element element in assayelementlist)
            {
                elementdictionary[element.ID] = element;
            }
            foreach (Element element in elementdictionary.Values)
            {
                element.ElementSurvey = survey;
                CreateAssayElement(this.tablename, element);
            }

            this.tablename = tablename;
            // Passing false returns every duplicate row, all of which were copied into qaqctable
            // above.
            elementlist = GetDuplicatesToRemoveOfSurvey(survey, tablename, false);
            foreach (Element element in elementlist)
            {
                element.ElementSurvey = survey;
                DeleteAssayElement(this.tablename, element);
            }

            return true;
        }

        /// <summary>
        /// Sets the table name, then wraps the inherited table XML output in an AssayElement
        /// element on the writer.
        /// </summary>
        public void OutputAssayElementToXML(Survey survey, string tablename, XmlWriter writer)
        {
            this.tablename = tablename;

            writer.WriteStartElement("AssayElement");
            OutputTableToXML(writer);
            writer.WriteEndElement();
        }
    }
}
