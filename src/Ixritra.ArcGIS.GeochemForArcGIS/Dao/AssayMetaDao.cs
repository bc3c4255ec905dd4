/*
 * Keeps geochemical assay definitions in one geodatabase table and converts between its rows and
 * Assay objects. The constructor fixes the table name, CreateTable builds the schema once, and the
 * CRUD methods move data through ObjectToRow on the way in and RowToObject on the way out. Create
 * and update pass ValidateAssay first, which queries the same table for name and field-name
 * clashes within one survey and source table. Each CRUD write ends by reporting the change to the
 * data-source workspace, and cursors from the inherited GetCursor are handed back through
 * ReleaseCursor on the normal paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// Implements IAssayMeta on top of DaoObject; the inherited iworkspace, fgdbdsWorkspace,
    /// tablename and table members hold the state that all methods below share.
    /// </summary>
    internal class AssayMetaDao : DaoObject, IAssayMeta
    {
        public AssayMetaDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;
            // The table name is built from two configured prefixes, so with prefixes A and B it
            // becomes A_B_AssayMeta; every query here runs against that one name.
            tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_" + "AssayMeta";
        }

        /// <summary>
        /// Builds the 18-column schema and creates the table in the feature workspace; column names
        /// here must match the FindField lookups in ObjectToRow and RowToObject.
        /// </summary>
        public void CreateTable()
        {
            IFieldEdit ifield = null;
            IFields ifields = new ESRI.ArcGIS.Geodatabase.Fields();
            IFieldsEdit ifieldsEdit = (IFieldsEdit)ifields;

            // The OID column is filled by the geodatabase on Store, which is how CreateAssay later
            // learns the new assay's ID.
            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "ObjectID";
            ifield.Name = "ObjectID";
            ifield.Type = esriFieldType.esriFieldTypeOID;
            ifield.IsNullable = false;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            // Name is one of only four non-nullable columns, with ObjectID, FieldName and
            // TableName; ValidateAssay rejects an empty name before a row is written.
            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "Name";
            ifield.Name = "Name";
            ifield.IsNullable = false;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "Label";
            ifield.Name = "Label";
            ifield.IsNullable = true;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "Unit";
            ifield.Name = "Unit";
            ifield.IsNullable = true;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "DetectionLimit";
            ifield.Name = "DetectionLimit";
            ifield.IsNullable = true;
            ifield.Type = esriFieldType.esriFieldTypeDouble;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "OutlierLimit";
            ifield.Name = "OutlierLimit";
            ifield.IsNullable = true;
            ifield.Type = esriFieldType.esriFieldTypeDouble;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "StandardMin";
            ifield.Name = "StandardMin";
            ifield.IsNullable = true;
            ifield.Type = esriFieldType.esriFieldTypeDouble;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "StandardMax";
            ifield.Name = "StandardMax";
            ifield.IsNullable = true;
            ifield.Type = esriFieldType.esriFieldTypeDouble;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "LogarithmicDist";
            ifield.Name = "LogarithmicDist";
            ifield.IsNullable = true;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "SymbolScaling";
            ifield.Name = "SymbolScaling";
            ifield.IsNullable = true;
            ifield.Type = esriFieldType.esriFieldTypeDouble;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "AssayMethod";
            ifield.Name = "AssayMethod";
            ifield.IsNullable = true;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "ClassName";
            ifield.Name = "ClassName";
            ifield.IsNullable = true;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "Description";
            ifield.Name = "Description";
            ifield.IsNullable = true;
            ifield.Length = 250;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            // SurveyID stores the owning survey's ID, and most queries below filter on it.
            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "SurveyID";
            ifield.Name = "SurveyID";
            ifield.Type = esriFieldType.esriFieldTypeInteger;
            ifield.IsNullable = true;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            // FieldName and TableName, together with SurveyID, form the scope inside which names
            // and field names must be unique.
            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "FieldName";
            ifield.Name = "FieldName";
            ifield.IsNullable = false;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "TableName";
            ifield.Name = "TableName";
            ifield.IsNullable = false;
            ifield.Length = 100;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            // AssaySymbol holds the serialized symbol as a blob, while AssaySymbolLink holds a Y
            // or N flag that RowToObject checks before reading the blob.
            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "AssaySymbol";
            ifield.Name = "AssaySymbol";
            ifield.Type = esriFieldType.esriFieldTypeBlob;
            ifield.IsNullable = true;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            ifield = new ESRI.ArcGIS.Geodatabase.FieldClass();
            ifield.AliasName = "AssaySymbolLink";
            ifield.Name = "AssaySymbolLink";
            ifield.IsNullable = true;
            ifield.Length = 250;
            ifield.Type = esriFieldType.esriFieldTypeString;
            ifield.Required = true;
            ifieldsEdit.AddField((IField)ifield);

            // The class ID marks the table as a plain object class with no geometry.
            ESRI.ArcGIS.esriSystem.UID objclassid = new ESRI.ArcGIS.esriSystem.UID();
            objclassid.Value = "esriGeodatabase.Object";

            iworkspace.CreateTable(this.tablename, ifields, objclassid, null, "");
        }

        #region CRUD
        /// <summary>
        /// Validates, inserts a new row, copies the generated object ID back onto the assay, then
        /// reports a create.
        /// </summary>
        public void CreateAssay(Assay assay)
        {
            ValidateAssay(assay);

            ITable table = iworkspace.OpenTable(this.tablename);
            IRow irow = table.CreateRow();

            ObjectToRow(assay, table, irow);

            // Store commits the row; the object ID is only read after this, because the
            // geodatabase assigns it on Store.
            irow.Store();

            int fieldindex = table.FindField("objectid");
            assay.ID = (int)irow.get_Value(fieldindex);

            // The notification carries the assay, which by now has its new ID.
            fgdbdsWorkspace.DataSourceChange("assay", "create", assay);
        }

        /// <summary>
        /// Throws on an empty name or field name, or when another row in the same survey and source
        /// table already uses the name or field name. Matching ignores case, so for an assay with
        /// ID 0, an existing row named cu makes Cu fail; on update, a match whose ID equals the
        /// assay's own is the row itself and passes.
        /// </summary>
        private void ValidateAssay(Assay assay)
        {
            if (assay.Name == null || assay.Name.Length < 1)
            {
                throw new Exception("empty name error .");
            }

            // assay.AssaySurvey must be set, since the lookup reads its ID for the query.
            Assay assayanother = GetAssayByName(assay.Name, assay.AssaySurvey,assay.TableName);
            if (assayanother != null && assayanother.ID != assay.ID)
            {
                throw new Exception("name duplicate error .");
            }

            if (string.IsNullOrEmpty(assay.FieldName))
            {
                throw new Exception("empty fieldname error .");
            }

            assayanother = GetAssayByFieldName(assay.FieldName, assay.AssaySurvey, assay.TableName);
            if (assayanother != null && assayanother.ID != assay.ID)
            {
                throw new Exception("fieldname duplicate error .");
            }

        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; a'b becomes
        /// a''b, and null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each CreateAssay sends its own create notification, then one extra bulk notification
        /// with no payload follows. If an item fails validation, the assays before it stay stored
        /// and the bulk notification is not sent.
        /// </summary>
        public void CreateBulkAssay(List<Assay> assaylist)
        {
            foreach (Assay Assay in assaylist)
            {
                CreateAssay(Assay);
            }
            fgdbdsWorkspace.DataSourceChange("assay", "createbulkassay", null);
        }

        /// <summary>
        /// Validates, finds the row by object ID and overwrites every mapped column; an assay that
        /// was never stored makes it throw.
        /// </summary>
        public void UpdateAssay(Assay assay)
        {
            ValidateAssay(assay);

            string wof = string.Format("objectid={0}", assay.ID);
            ICursor cursor = GetCursor(wof,false);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                // Field indexes come from the inherited table field, which has to be the table the
                // cursor reads, or the indexes would point at the wrong columns.
                ObjectToRow(assay, table, irow);

                irow.Store();

                ReleaseCursor(cursor);

                fgdbdsWorkspace.DataSourceChange("assay", "update", assay);
                return;
            }
            // The cursor is released before the throw so the not-found path does not hold it open.
            ReleaseCursor(cursor);
            throw new Exception("update exception - assay object did not persist yet.");
        }

        /// <summary>
        /// Copies every persisted property of the assay into the row without storing it; the caller
        /// calls Store. The lookups use lower-case names while CreateTable declares mixed-case
        /// ones, so they depend on FindField ignoring case.
        /// </summary>
        private static void ObjectToRow(Assay assay, ITable table, IRow irow)
        {
            int fieldindex = 0;
            fieldindex = table.FindField("name");
            irow.set_Value(fieldindex, assay.Name);

            fieldindex = table.FindField("label");
            irow.set_Value(fieldindex, assay.Label);

            fieldindex = table.FindField("unit");
            irow.set_Value(fieldindex, assay.Unit);

            fieldindex = table.FindField("detectionlimit");
            irow.set_Value(fieldindex, assay.DetectionLimit);

            fieldindex = table.FindField("outlierlimit");
            irow.set_Value(fieldindex, assay.OutlierLimit);

            fieldindex = table.FindField("standardmin");
            irow.set_Value(fieldindex, assay.StandardMin);

            fieldindex = table.FindField("standardmax");
            irow.set_Value(fieldindex, assay.StandardMax);

            fieldindex = table.FindField("logarithmicdist");
            irow.set_Value(fieldindex, assay.LogArithmicDist);

            fieldindex = table.FindField("symbolscaling");
            irow.set_Value(fieldindex, assay.SymbolScaling);

            fieldindex = table.FindField("assaymethod");
            irow.set_Value(fieldindex, assay.AssayMethod);

            fieldindex = table.FindField("classname");
            irow.set_Value(fieldindex, assay.ClassName);

            fieldindex = table.FindField("description");
            irow.set_Value(fieldindex, assay.Description);

            // surveyid comes from assay.AssaySurvey.ID, so the assay must carry its survey.
            fieldindex = table.FindField("surveyid");
            irow.set_Value(fieldindex, assay.AssaySurvey.ID);

            fieldindex = table.FindField("FieldName");
            irow.set_Value(fieldindex, assay.FieldName);

            fieldindex = table.FindField("TableName");
            irow.set_Value(fieldindex, assay.TableName);

            // The symbol is persisted only when present, and the link flag records which branch
            // was taken so reading back knows whether to look at the blob.
            if (assay.AssaySymbol != null)
            {
                IMemoryBlobStream memoryBlobStream = new MemoryBlobStream();
                // SerializeObject returns a file path, and the blob stream is loaded from that
                // file.
                string serobj = ConfigurationUtil.SerializeObject(assay.AssaySymbol);
                memoryBlobStream.LoadFromFile(serobj);

                // The temporary file is deleted once its bytes are in the blob stream; a failed
                // delete is ignored so the row can still be written.
                try
                {
                    if (!string.IsNullOrEmpty(serobj) && File.Exists(serobj))
                    {
                        File.Delete(serobj);
                    }
                }
                catch
                {
                }

                fieldindex = table.FindField("AssaySymbol");
                irow.set_Value(fieldindex, memoryBlobStream);
                fieldindex = table.FindField("AssaySymbolLink");
                irow.set_Value(fieldindex, "Y");
            }
            else
            {
                fieldindex = table.FindField("AssaySymbolLink");
                irow.set_Value(fieldindex, "N");
            }

        }

        /// <summary>
        /// Fills an existing Assay from a row by reading the same columns ObjectToRow writes, plus
        /// the object ID.
        /// </summary>
        private static void RowToObject(Assay assay, ITable table, IRow irow)
        {
            int fieldindex = 0;

            fieldindex = table.FindField("objectid");
            assay.ID = (int)irow.get_Value(fieldindex);

            fieldindex = table.FindField("name");
            assay.Name = irow.get_Value(fieldindex) as string;

            fieldindex = table.FindField("label");
            assay.Label = irow.get_Value(fieldindex) as string;

            fieldindex = table.FindField("unit");
            assay.Unit = irow.get_Value(fieldindex) as string;

            fieldindex = table.FindField("detectionlimit");
            assay.DetectionLimit = (double)irow.get_Value(fieldindex);

            fieldindex = table.FindField("outlierlimit");
            assay.OutlierLimit = (double)irow.get_Value(fieldindex);

            fieldindex = table.FindField("standardmin");
            assay.StandardMin = (double)irow.get_Value(fieldindex);

            fieldindex = table.FindField("standardmax");
            assay.StandardMax = (double)irow.get_Value(fieldindex);

            fieldindex = table.FindField("logarithmicdist");
            assay.LogArithmicDist = irow.get_Value(fieldindex) as string;

            fieldindex = table.FindField("symbolscaling");
            assay.SymbolScaling = (double)irow.get_Value(fieldindex);

            fieldindex = table.FindField("assaymethod");
            assay.AssayMethod = irow.get_Value(fieldindex) as string;

            fieldindex = table.FindField("classname");
            assay.ClassName = irow.get_Value(fieldindex) as string;

            fieldindex = table.FindField("description");
            assay.Description = irow.get_Value(fieldindex) as string;

            fieldindex = table.FindField("FieldName");
            // FieldName and TableName use direct string casts, unlike the other text columns,
            // because CreateTable declares both as non-nullable.
            assay.FieldName = (string)irow.get_Value(fieldindex);

            fieldindex = table.FindField("TableName");
            assay.TableName = (string)irow.get_Value(fieldindex);

            // Any flag not starting with n, in any case, counts as a stored symbol: Y loads it,
            // while N or no leave AssaySymbol null.
            fieldindex = table.FindField("AssaySymbolLink");
            if (!((string)irow.get_Value(fieldindex)).ToLower().StartsWith("n"))
            {
                IMemoryBlobStream memoryBlobStream = new MemoryBlobStream();
                fieldindex = table.FindField("AssaySymbol");

                object objm = irow.get_Value(fieldindex);
                // A null blob also yields a null symbol even when the flag says one exists.
                if (objm != DBNull.Value)
                {
                    memoryBlobStream = (IMemoryBlobStream)irow.get_Value(fieldindex);

                    // The blob is written to a fresh temp file and deserialized from there,
                    // mirroring the file-based path ObjectToRow uses.
                    string serobj = ConfigurationUtil.GetTempFile("ser");
                    try
                    {
                        memoryBlobStream.SaveToFile(serobj);
                        assay.AssaySymbol = (AssaySymbol)ConfigurationUtil.DeserializeObject(serobj);
                    }
                    finally
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(serobj) && File.Exists(serobj))
                            {
                                File.Delete(serobj);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    assay.AssaySymbol = null;
                }
            }
            else
            {
                assay.AssaySymbol = null;
            }

        }

        /// <summary>
        /// Deletes the row with the assay's object ID and reports the delete; when no row matches,
        /// it releases the cursor and throws.
        /// </summary>
        public void DeleteAssay(Assay assay)
        {
            string wof = string.Format("objectid={0}", assay.ID);
            ICursor cursor = GetCursor(wof,false);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                irow.Delete();

                ReleaseCursor(cursor);

                fgdbdsWorkspace.DataSourceChange("assay", "delete", assay);
                return;
            }
            ReleaseCursor(cursor);
            throw new Exception("delete exception - assay object did not persist yet.");
        }

        /// <summary>
        /// Each DeleteAssay reports its own delete before one bulk notification with no payload; an
        /// assay with no row throws and stops the loop, so no bulk notification is sent.
        /// </summary>
        public void DeleteBulkAssay(List<Assay> assaylist)
        {
            foreach (Assay Assay in assaylist)
            {
                DeleteAssay(Assay);
            }
            fgdbdsWorkspace.DataSourceChange("assay", "deletebulkassay", null);
        }

        /// <summary>
        /// Removes every row for the survey and source table. The notification is sent even when no
        /// row matched, since the loop simply ends at once.
        /// </summary>
        public void DeleteSubAssayOfSurvey(Survey survey, string sometable)
        {
            string wof = string.Format("surveyid={0} and tablename='{1}'", survey.ID, EscapeSql(sometable));
            ICursor cursor = GetCursor(wof, false);
            IRow irow = cursor.NextRow();
            while (irow != null)
            {
                irow.Delete();
                irow = cursor.NextRow();
            }
            ReleaseCursor(cursor);

            fgdbdsWorkspace.DataSourceChange("assay", "deletesubassayofsurvey", null);
        }

        /// <summary>
        /// Returns null when no row has the ID; otherwise a new Assay filled from the first match.
        /// </summary>
        public Assay GetAssayByID(int id)
        {
            Assay assay = null;

            string wof = string.Format("objectid={0}", id);
            ICursor cursor = GetCursor(wof,true);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                assay = new Assay();
                RowToObject(assay, table, irow);
            }
            ReleaseCursor(cursor);
            return assay;
        }

        /// <summary>
        /// Returns only the first match, or null; the label is lower-cased on both sides of the
        /// comparison, so lookup ignores case.
        /// </summary>
        public Assay GetAssayByLabel(string label, Survey survey, string sometable)
        {
            Assay assay = null;

            // label must not be null, because ToLower is called on it before escaping.
            string wof = string.Format("lower(label)='{0}' and surveyid={1} and tablename='{2}' ", EscapeSql(label.ToLower()), survey.ID, EscapeSql(sometable));
            ICursor cursor = GetCursor(wof, true);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                assay = new Assay();
                RowToObject(assay, table, irow);
            }
            ReleaseCursor(cursor);
            return assay;
        }

        /// <summary>
        /// Same case-insensitive first-match pattern as GetAssayByLabel, scoped by survey and
        /// source table; ValidateAssay uses it to find field-name clashes.
        /// </summary>
        public Assay GetAssayByFieldName(string fieldname, Survey survey, string sometable)
        {
            Assay assay = null;

            string wof = string.Format("lower(fieldname)='{0}' and surveyid={1} and tablename='{2}'", EscapeSql(fieldname.ToLower()), survey.ID, EscapeSql(sometable));
            ICursor cursor = GetCursor(wof,true);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                assay = new Assay();
                RowToObject(assay, table, irow);
            }
            ReleaseCursor(cursor);
            return assay;
        }

        /// <summary>
        /// Same pattern again on the name column; ValidateAssay uses it for the name-clash check.
        /// </summary>
        public Assay GetAssayByName(string name, Survey survey, string sometable)
        {
            Assay assay = null;

            string wof = string.Format("lower(name)='{0}' and surveyid={1} and tablename='{2}'", EscapeSql(name.ToLower()), survey.ID, EscapeSql(sometable));
            ICursor cursor = GetCursor(wof,true);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                assay = new Assay();
                RowToObject(assay, table, irow);
            }
            ReleaseCursor(cursor);
            return assay;
        }

        /// <summary>
        /// Returns the assays of a survey across all source tables, or an empty list when none
        /// match.
        /// </summary>
        public List<Assay> GetAssayOfSurvey(Survey survey)
        {
            List<Assay> assayList = new List<Assay>();

            string wof = string.Format("surveyid={0}", survey.ID);
            ICursor cursor = GetCursor(wof,true);
            IRow irow = cursor.NextRow();
            while (irow != null)
            {
                Assay assay = new Assay();
                RowToObject(assay, table, irow);
                assayList.Add(assay);
                irow = cursor.NextRow();
            }
            ReleaseCursor(cursor);
            return assayList;
        }

        /// <summary>
        /// Like GetAssayOfSurvey but narrowed to one source table; an empty list means no match.
        /// </summary>
        public List<Assay> GetSubAssayOfSurvey(Survey survey, string sometable)
        {
            List<Assay> assayList = new List<Assay>();

            string wof = string.Format("surveyid={0} and tablename='{1}'", survey.ID , EscapeSql(sometable));
            ICursor cursor = GetCursor(wof,true);
            IRow irow = cursor.NextRow();
            while (irow != null)
            {
                Assay assay = new Assay();
                RowToObject(assay, table, irow);
                assayList.Add(assay);
                irow = cursor.NextRow();
            }
            ReleaseCursor(cursor);
            return assayList;
        }

        /// <summary>
        /// Maps each field name to its assay ID, e.g. an assay with FieldName CU_PPM and ID 3 gives
        /// the entry CU_PPM → 3.
        /// </summary>
        public Dictionary<string, int> GetSubAssayFieldSetOfSurvey(Survey survey, string sometable)
        {
            Dictionary<string, int> assayFieldSet = new Dictionary<string, int>();

            List<Assay> assaylist = GetSubAssayOfSurvey(survey, sometable);
            foreach(Assay assay in assaylist)
            {
                // The indexer overwrites rather than throws, so if two rows shared a field name
                // with the same casing, the later row's ID would be kept.
                assayFieldSet[assay.FieldName] = assay.ID;
            }
            return assayFieldSet;
        }

        /// <summary>
        /// Wraps the inherited table export in an Assay element, so the writer must be at a point
        /// where an element may start.
        /// </summary>
        public void OutputAssayToXML(XmlWriter writer)
        {
            writer.WriteStartElement("Assay");
            OutputTableToXML(writer);
            writer.WriteEndElement();
        }
        #endregion
    }
}
