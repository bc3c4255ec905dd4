/*
 * Stores the sample records of geochemical surveys in a geodatabase table and moves them between
 * SurveyDetail objects, SurveyDetailBlock arrays and ArcObjects rows. The base table name is built
 * from two configuration prefixes and held in the shared tablename field, and each per-survey
 * attribute table name is derived from it. Single-record writes validate the sample, open the
 * table and store one row. Bulk writes stream through a buffered insert cursor instead. Most
 * writes then report the change through fgdbdsWorkspace.DataSourceChange. Coordinates equal to
 * -1e+32 are written as database nulls, and nulls are read back as -1e+32, so that value
 * round-trips.
 */
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.DataSourcesGDB;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Objects;
using System.Xml;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// Data access for the SurveyMeta table and its per-survey attribute tables. Reads go through
    /// GetCursor and the table member, neither of which is declared here, while writes open the
    /// table by name through iworkspace.
    /// </summary>
    public class SurveyMetaDao : DaoObject, ISurveyMeta
    {
        /// <summary>
        /// Keeps both workspaces: iworkspace for opening, creating and writing tables, and
        /// fgdbdsWorkspace for HasTable checks and change notifications.
        /// </summary>
        public SurveyMetaDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;
            // This default name is restored by CreateTempTable after it swaps tablename, so it
            // must stay identical to the expression used there.
            tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_SurveyMeta";
        }

        /// <summary>
        /// Creates the table named by the current tablename, which is why CreateTempTable can reuse
        /// this method by setting tablename first. It fails if a table with that name already
        /// exists.
        /// </summary>
        public void CreateTable()
        {
            IFieldEdit edit = null;
            IFields objFields = new FieldsClass();
            IFieldsEdit fieldsEdit = (IFieldsEdit)objFields;

            // The ObjectID field is the OID. Later, CreateSurveyDetail reads the store-assigned
            // value from it, and updates, deletes and lookups query it with "objectid={0}".
            edit = new FieldClass();
            edit.AliasName = "ObjectID";
            edit.Name = "ObjectID";
            edit.Type = esriFieldType.esriFieldTypeOID;
            edit.IsNullable = false;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            // Sample is the only field here that is declared non-nullable. Its 50-character length
            // limits the sample names that can be stored.
            edit = new FieldClass();
            edit.AliasName = "Sample";
            edit.Name = "Sample";
            edit.IsNullable = false;
            edit.Length = 50;
            edit.Type = esriFieldType.esriFieldTypeString;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            edit = new FieldClass();
            edit.AliasName = "X";
            edit.Name = "X";
            edit.IsNullable = true;
            edit.Type = esriFieldType.esriFieldTypeDouble;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            edit = new FieldClass();
            edit.AliasName = "Y";
            edit.Name = "Y";
            edit.IsNullable = true;
            edit.Type = esriFieldType.esriFieldTypeDouble;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            edit = new FieldClass();
            edit.AliasName = "Z";
            edit.Name = "Z";
            edit.IsNullable = true;
            edit.Type = esriFieldType.esriFieldTypeDouble;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            edit = new FieldClass();
            edit.AliasName = "Lithology";
            edit.Name = "Lithology";
            edit.IsNullable = true;
            edit.Length = 50;
            edit.Type = esriFieldType.esriFieldTypeString;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            edit = new FieldClass();
            edit.AliasName = "Standard";
            edit.Name = "Standard";
            edit.IsNullable = true;
            edit.Length = 50;
            edit.Type = esriFieldType.esriFieldTypeString;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            edit = new FieldClass();
            edit.AliasName = "Duplicate";
            edit.Name = "Duplicate";
            edit.IsNullable = true;
            edit.Length = 50;
            edit.Type = esriFieldType.esriFieldTypeString;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            // SurveyID ties each row to a Survey. GetSurveyDetailOfSurvey,
            // DeleteSurveyDetailOfSurvey and the sample lookup all filter on it.
            edit = new FieldClass();
            edit.AliasName = "SurveyID";
            edit.Name = "SurveyID";
            edit.Type = esriFieldType.esriFieldTypeInteger;
            edit.IsNullable = true;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            // The class ID makes this a plain object table without geometry. The null extension
            // CLSID and the empty configuration keyword take the workspace defaults.
            UID classID = new UIDClass();
            classID.Value = "esriGeodatabase.Object";

            iworkspace.CreateTable(tablename, objFields, classID, null, "");
        }

        /// <summary>
        /// Appends the survey ID to the base name. For example, a survey with ID 7 gets tablename +
        /// "_7".
        /// </summary>
        public string GetAttributeTableName(Survey survey)
        {
            return tablename + "_" + survey.ID;
        }

        /// <summary>
        /// For example, a survey with ID 7 gets tablename + "_7_Merged".
        /// </summary>
        public string GetMergedAttributeTableName(Survey survey)
        {
            return GetAttributeTableName(survey) + "_Merged";
        }
        /// <summary>
        /// Create a additional attribute table for the specific survey. Base table needs to be merged with this one to get attributes
        /// </summary>
        public void CreateAttributeTable(Survey survey, String[] attributeNames, String[] attributeAliases, System.Type[] attributeTypes, int[] attStringSize)
        {
            // The attribute table has the same ObjectID and Sample fields as the base table. The
            // Sample field is what joins the two tables.
            string mytable = GetAttributeTableName(survey);
            IFieldEdit edit = null;
            IFields objFields = new FieldsClass();
            IFieldsEdit fieldsEdit = (IFieldsEdit)objFields;

            edit = new FieldClass();
            edit.AliasName = "ObjectID";
            edit.Name = "ObjectID";
            edit.Type = esriFieldType.esriFieldTypeOID;
            edit.IsNullable = false;
            edit.Required = true;
            fieldsEdit.AddField(edit);

            edit = new FieldClass();
            edit.AliasName = "Sample";
            edit.Name = "Sample";
            edit.IsNullable = false;
            edit.Length = 50;
            edit.Type = esriFieldType.esriFieldTypeString;
            edit.Required = true;
            fieldsEdit.AddField(edit);
            System.Type type;
            String name;
            String alias;
            // The four arrays are parallel and indexed by i. attributeAliases, attributeTypes and
            // attStringSize must be at least as long as attributeNames, or indexing throws.
            // attStringSize[i] is read only for string columns.
            for (int i = 0, size = attributeNames.Length; i < size; i++)
            {
                name = attributeNames[i];
                alias = attributeAliases[i];
                type = attributeTypes[i];
                edit = new FieldClass();
                edit.AliasName = alias;
                edit.Name = name;
                edit.IsNullable = true;
                // Only Int32, String and Double map to field types. Any other type hits continue,
                // so that column is left out of the table and the FieldClass just built is
                // dropped.
                if (type == typeof(System.Int32))
                    edit.Type = esriFieldType.esriFieldTypeInteger;
                else if (type == typeof(System.String))
                {
                    edit.Length = attStringSize[i];
                    edit.Type = esriFieldType.esriFieldTypeString;
                }
                else if (type == typeof(System.Double))
                    edit.Type = esriFieldType.esriFieldTypeDouble;
                else
                    continue;
                fieldsEdit.AddField(edit);
            }

            UID classID = new UIDClass();
            classID.Value = "esriGeodatabase.Object";

            // The table is created with the same object class ID as the base table.
            iworkspace.CreateTable(mytable, objFields, classID, null, "");
        }
        //A new temp SurveyMeta is created with a different name, so that it can be used to do verification of samples for new surveys uploading
        //and it won't interfer with current contextual survey SURVEYMETA table.
        public void CreateTempTable(Survey survey)
        {
            // The temporary table has a fixed name. It does not follow the configured prefixes
            // used by the base table.
            string temp_table_name = "GS_GFA_SurveyMetaTemp";
            try
            {
                //clear data first
                if (fgdbdsWorkspace.HasTable(temp_table_name))
                {   //table is there, clear the data
                    IWorkspace esriWorkspace = iworkspace as IWorkspace;
                    esriWorkspace.ExecuteSQL(String.Format("delete from {0}", temp_table_name));
                }
                else
                {   // create the table
                    // CreateTable reads tablename, so the field is pointed at the temporary name
                    // just for this call. It is set back immediately afterwards, and set back
                    // again in finally in case CreateTable throws.
                    tablename = temp_table_name; //will create new SurveyMeta table with the new table name
                    CreateTable();
                    tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_SurveyMeta";
                }

                //load data
                List<SurveyDetail> list = GetSurveyDetailOfSurvey(survey);
                // RowToObject does not fill SurveyDetailSurvey, but LoadBulkSurveyDetail reads
                // SurveyDetailSurvey.ID for each row. Without this loop, the bulk load would
                // dereference a null survey.
                foreach (SurveyDetail detail in list)
                {
                    detail.SurveyDetailSurvey = survey;
                }
                LoadBulkSurveyDetail(temp_table_name, list);

            }
            finally
            {
                // Restores the default name even if clearing, creating or loading fails. Without
                // this, later calls on this object would read and write the temporary table.
                tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_SurveyMeta";
            }

        }

        /// <summary>
        /// Bulk insert through a buffered insert cursor: rows are written on Flush, a failed Flush
        /// is thrown to the caller, and the cursor is released in finally even then. A row that
        /// fails to insert is skipped silently unless the system runs in testing mode, when the
        /// COM error is rethrown. No sample validation or duplicate check is done here, unlike
        /// CreateSurveyDetail.
        /// </summary>
        private void LoadBulkSurveyDetail(string mytable, List<SurveyDetail> sdlist)
        {
            // The target table is passed in rather than read from tablename. This lets
            // CreateTempTable and CreateBulkSurveyDetail share one loader.
            ITable mytablegdb = iworkspace.OpenTable(mytable);
            // One row buffer is reused for every row. Every field is overwritten on each pass, so
            // no value from a previous record carries over.
            IRowBuffer mybuff = mytablegdb.CreateRowBuffer();
            ICursor mycursor = mytablegdb.Insert(true);
            int mytablerowc = 0;
            foreach (SurveyDetail surveydetail in sdlist)
            {
                // Field indexes are looked up again for each record. The lowercase names work
                // because FindField matches the mixed-case names created in CreateTable.
                mytablerowc = mytablegdb.FindField("sample");
                mybuff.set_Value(mytablerowc, (object)surveydetail.Sample);
                mytablerowc = mytablegdb.FindField("x");
                // Exact comparison with -1e+32 turns that value into a database null. Any other
                // double, including NaN, is written as is.
                if (surveydetail.X == -1e+32)
                    mybuff.set_Value(mytablerowc, (object)System.DBNull.Value);
                else
                    mybuff.set_Value(mytablerowc, (object)surveydetail.X);
                mytablerowc = mytablegdb.FindField("y");
                if (surveydetail.Y == -1e+32)
                    mybuff.set_Value(mytablerowc, (object)System.DBNull.Value);
                else
                    mybuff.set_Value(mytablerowc, (object)surveydetail.Y);
                mytablerowc = mytablegdb.FindField("z");
                if (surveydetail.Z == -1e+32)
                    mybuff.set_Value(mytablerowc, (object)System.DBNull.Value);
                else
                    mybuff.set_Value(mytablerowc, (object)surveydetail.Z);
                mytablerowc = mytablegdb.FindField("lithology");
                mybuff.set_Value(mytablerowc, (object)surveydetail.Lithology);
                mytablerowc = mytablegdb.FindField("standard");
                mybuff.set_Value(mytablerowc, (object)surveydetail.Standard);
                mytablerowc = mytablegdb.FindField("duplicate");
                mybuff.set_Value(mytablerowc, (object)surveydetail.Duplicate);
                mytablerowc = mytablegdb.FindField("surveyid");
                // This needs SurveyDetailSurvey to be set on every element, or the row throws a
                // NullReferenceException outside the COMException handler and stops the whole
                // load.
                mybuff.set_Value(mytablerowc, (object)surveydetail.SurveyDetailSurvey.ID);
                try 
                {
                    mycursor.InsertRow(mybuff); 
                }
                catch(System.Runtime.InteropServices.COMException e)
                {
                    if (ISys.bTestingSystemMode())
                        throw e;
                }
            }
            try
            {
                // Buffered rows reach the table only here. If this throws, earlier inserts may not
                // be stored, but the cursor is still released.
                mycursor.Flush();
            }
            finally
            {
                if (Marshal.IsComObject(mycursor)) Marshal.ReleaseComObject(mycursor);
            }
        }

        /// <summary>
        /// Validation runs before any row is created. An empty sample or a clashing sample name
        /// therefore throws without touching the table.
        /// </summary>
        public void CreateSurveyDetail(SurveyDetail surveydetail)
        {
            ValidateSurveyDetail(surveydetail);

            ITable table = iworkspace.OpenTable(tablename);
            IRow irow = table.CreateRow();
            ObjectToRow(surveydetail, table, irow);
            // Store writes the new row. Only after that does the objectid field hold the assigned
            // value, which is then copied back into surveydetail.ID so the caller can update or
            // delete it later.
            irow.Store();
            int jj = table.FindField("objectid");
            surveydetail.ID = (int)irow.get_Value(jj);

            // The notification carries the created object itself, unlike the bulk operations,
            // which pass null.
            fgdbdsWorkspace.DataSourceChange("surveydetail",
                                             "create",
                                             surveydetail);
        }

        /// <summary>
        /// Rows are written to the current tablename without validation. A single notification with
        /// a null payload follows, even if some rows were skipped on insert errors.
        /// </summary>
        public void CreateBulkSurveyDetail(List<SurveyDetail> surveydetaillist)
        {

            LoadBulkSurveyDetail(tablename, surveydetaillist);
            fgdbdsWorkspace.DataSourceChange("surveydetail",
                                             "createbulksurveydetail",
                                             null);
        }

        /// <summary>
        /// Writes one row per accepted location of the block. Each row gets the block's single
        /// SurveyDetailSurvey.ID, so every location in a block belongs to one survey.
        /// </summary>
        public void AddSurveyDetailBlock(SurveyDetailBlock sdBlock)
        {

            ITable table = iworkspace.OpenTable(tablename);
            IRowBuffer buffer = table.CreateRowBuffer();
            ICursor cursor = table.Insert(true);
            // The objectid index is looked up but never written, because the store assigns OIDs on
            // insert.
            int objid = table.FindField("objectid");
            int sample = table.FindField("sample");
            int x = table.FindField("X");
            int y = table.FindField("Y");
            int z = table.FindField("Z");
            int lithology = table.FindField("lithology");
            int standard = table.FindField("standard");
            int duplicate = table.FindField("duplicate");
            int surveyid = table.FindField("surveyid");

            // The X, Y, Z, Sample, Lithology, Standard, Duplicate and FilterFlag arrays are all
            // indexed by location, so each must hold at least NumLocations entries.
            for (int i = 0; i < sdBlock.NumLocations; i++)
            {
                // A location is skipped when its filter flag is set or its sample is null or
                // empty. For example, with NumLocations 3, FilterFlag {false,true,false} and
                // Sample {"A","B",""}, only "A" is written.
                if (!sdBlock.FilterFlag[i] && sdBlock.Sample[i] != null && sdBlock.Sample[i].Length >= 1)
                {
                    buffer.set_Value(sample, (object)sdBlock.Sample[i]);
                    // Same sentinel rule as the single-record path: -1e+32 becomes a null
                    // coordinate.
                    if (sdBlock.X[i] == -1e+32)
                        buffer.set_Value(x, (object)System.DBNull.Value);
                    else
                        buffer.set_Value(x, (object)sdBlock.X[i]);
                    if (sdBlock.Y[i] == -1e+32)
                        buffer.set_Value(y, (object)System.DBNull.Value);
                    else
                        buffer.set_Value(y, (object)sdBlock.Y[i]);
                    if (sdBlock.Z[i] == -1e+32)
                        buffer.set_Value(z, (object)System.DBNull.Value);
                    else
                        buffer.set_Value(z, (object)sdBlock.Z[i]);
                    buffer.set_Value(lithology, (object)sdBlock.Lithology[i]);
                    buffer.set_Value(standard, (object)sdBlock.Standard[i]);
                    buffer.set_Value(duplicate, (object)sdBlock.Duplicate[i]);
                    buffer.set_Value(surveyid, (object)sdBlock.SurveyDetailSurvey.ID);

                    try
                    {
                        // In normal mode a failed insert only drops that location and the loop
                        // moves on. In testing mode the COM error stops the block.
                        cursor.InsertRow(buffer);
                    }
                    catch (System.Runtime.InteropServices.COMException e)
                    {
                        if (ISys.bTestingSystemMode())
                            throw e;
                    }
                }

            }

            try
            {
                // Rows inserted before a failed Flush may be lost, but the cursor is released
                // either way.
                cursor.Flush();
            }
            finally
            {
                if (Marshal.IsComObject(cursor)) Marshal.ReleaseComObject(cursor);
            }

            // Sends the same notification topic and action as AddSurveyAttributesDetailBlock, so a
            // listener cannot tell the two apart by these arguments.
            fgdbdsWorkspace.DataSourceChange("surveydetailblock",
                                             "addsurveyblock",
                                             null);
        }

        /// <summary>
        /// Fills the survey's attribute table created by CreateAttributeTable. It uses the same
        /// location filter as AddSurveyDetailBlock, so both tables receive the same samples.
        /// </summary>
        public void AddSurveyAttributesDetailBlock(Survey survey, SurveyDetailBlock sdBlock)
        {
            string mytable = GetAttributeTableName(survey);
            ITable table = iworkspace.OpenTable(mytable);
            IRowBuffer buffer = table.CreateRowBuffer();
            ICursor cursor = table.Insert(true);
            // fieldmap[j] holds the table column index for block attribute j. It stays null when
            // the block has no attributes, and then neither loop indexes it.
            int[] fieldmap = null;
            int sample = table.FindField("sample");
            int num_att = sdBlock.NumAttributes;
            if (num_att > 0)
                fieldmap = new int[num_att];
            for (int i = 0; i < num_att; i++)
            {
                // FindField returns -1 for a name that is not in the table, for example a column
                // that CreateAttributeTable dropped for an unsupported type. Such attributes are
                // skipped below.
                fieldmap[i] = table.FindField(sdBlock.AttributeNames[i]);
            }
            for (int i = 0; i < sdBlock.NumLocations; i++)
            {
                if (!sdBlock.FilterFlag[i] && sdBlock.Sample[i] != null && sdBlock.Sample[i].Length >= 1)
                {
                    buffer.set_Value(sample, (object)sdBlock.Sample[i]);
                    for (int j = 0; j < num_att; j++)
                    {
                        if (fieldmap[j] != -1)
                        {
                            // The type decides how AttributeData[j] is cast: a DoubleVector for
                            // Double, an IntVector for Int32 and a string array for String. Each
                            // is then indexed by location i.
                            if (sdBlock.AttributeTypes[j] == typeof(System.Double))
                            {
                                Double val = ((GeoEngine.Core.GXNet.DoubleVector)sdBlock.AttributeData[j])[i];
                                // Doubles equal to -1e+32 are stored as null, matching the
                                // coordinate rule.
                                if (val == -1e+32)
                                    buffer.set_Value(fieldmap[j], (object)System.DBNull.Value);
                                else
                                    buffer.set_Value(fieldmap[j], (object)val);
                            }
                            else if (sdBlock.AttributeTypes[j] == typeof(System.Int32))
                            {
                                int val = ((GeoEngine.Core.GXNet.IntVector)sdBlock.AttributeData[j])[i];
                                // Integers equal to -2147483647 are stored as null. Every other
                                // integer, including int.MinValue, is written as is.
                                if (val == -2147483647)
                                    buffer.set_Value(fieldmap[j], (object)System.DBNull.Value);
                                else
                                    buffer.set_Value(fieldmap[j], (object)val);
                            }
                            else if (sdBlock.AttributeTypes[j] == typeof(System.String))
                            {
                                String val = ((String[])sdBlock.AttributeData[j])[i];
                                // Both null and empty strings become database nulls, so an empty
                                // string does not round-trip as empty.
                                if (String.IsNullOrEmpty(val))
                                    buffer.set_Value(fieldmap[j], (object)System.DBNull.Value);
                                else
                                    buffer.set_Value(fieldmap[j], (object)val);
                            }
                        }
                    }
                    try
                    {
                        cursor.InsertRow(buffer);
                    }
                    catch (System.Runtime.InteropServices.COMException e)
                    {
                        if (ISys.bTestingSystemMode())
                            throw e;
                    }
                }
            }
            try
            {
                cursor.Flush();
            }
            finally
            {
                if (Marshal.IsComObject(cursor)) Marshal.ReleaseComObject(cursor);
            }
            fgdbdsWorkspace.DataSourceChange("surveydetailblock",
                                             "addsurveyblock",
                                             null);
        }

        /// <summary>
        /// Validation runs first, so the sample must still be non-empty and unique within the
        /// survey. Keeping the record's own sample passes, because the duplicate check ignores a
        /// match with the same ID.
        /// </summary>
        public void UpdateSurveyDetail(SurveyDetail surveydetail)
        {
            ValidateSurveyDetail(surveydetail);
            string query = string.Format("objectid={0}", surveydetail.ID);
            ICursor cursor = GetCursor(query, false);//false==need to do updates
            IRow irow = cursor.NextRow();
            if (irow != null)
            {//something was found
                // Field indexes come from the table member while the row comes from the cursor, so
                // both must refer to the same table.
                ObjectToRow(surveydetail, table, irow);
                irow.Store();
                // The cursor is released before the notification in the found branch and before
                // the exception in the other branch, so it is released on both paths.
                ReleaseCursor(cursor);
                fgdbdsWorkspace.DataSourceChange("surveydetail",
                                                 "update",
                                                 surveydetail);
            }
            else
            {//nothing was found
                ReleaseCursor(cursor);
                throw new Exception("update exception - surveydetail object did not persist yet.");
            }
        }

        /// <summary>
        /// Checks that the sample is not empty and that no other record of the same survey has that
        /// sample, comparing names without regard to case. For example, "abc" clashes with a stored
        /// "ABC" whose ID differs.
        /// </summary>
        private void ValidateSurveyDetail(SurveyDetail surveydetail)
        {
            if (surveydetail.Sample == null || surveydetail.Sample.Length < 1)
            {
                throw new Exception("empty sample error .");
            }
            // surveydetail.SurveyDetailSurvey must be set here, because its ID is read for the
            // lookup.
            SurveyDetail found = GetSurveyDetailBySample(surveydetail.Sample, surveydetail.SurveyDetailSurvey);
            if (found != null && found.ID != surveydetail.ID)
            {
                throw new Exception("sample duplicate error .");
            }
        }

        /// <summary>
        /// Writes every field except ObjectID, so it serves both new rows and existing rows. It
        /// also reads SurveyDetailSurvey.ID and throws if that survey is null.
        /// </summary>
        private static void ObjectToRow(SurveyDetail surveydetail, ITable table, IRow irow)
        {
            int i = 0;

            i = table.FindField("sample");
            irow.set_Value(i, (object)surveydetail.Sample);

            i = table.FindField("x");
            // A coordinate of -1e+32 becomes a null, and RowToObject maps that null back to
            // -1e+32.
            if (surveydetail.X == -1e+32)
                irow.set_Value(i, (object)System.DBNull.Value);
            else
                irow.set_Value(i, (object)surveydetail.X);

            i = table.FindField("y");
            if (surveydetail.Y == -1e+32)
                irow.set_Value(i, (object)System.DBNull.Value);
            else
                irow.set_Value(i, (object)surveydetail.Y);

            i = table.FindField("z");
            if (surveydetail.Z == -1e+32)
                irow.set_Value(i, (object)System.DBNull.Value);
            else
                irow.set_Value(i, (object)surveydetail.Z);

            i = table.FindField("lithology");
            irow.set_Value(i, (object)surveydetail.Lithology);

            i = table.FindField("standard");
            irow.set_Value(i, (object)surveydetail.Standard);

            i = table.FindField("duplicate");
            irow.set_Value(i, (object)surveydetail.Duplicate);

            i = table.FindField("surveyid");
            irow.set_Value(i, (object)surveydetail.SurveyDetailSurvey.ID);


        }

        /// <summary>
        /// Fills everything but the survey link. Callers that pass results on to methods reading
        /// SurveyDetailSurvey must set it themselves, as CreateTempTable does.
        /// </summary>
        private void RowToObject(SurveyDetail surveydetail, ITable table, IRow irow)
        {
            int i = 0;

            i = table.FindField("objectid");
            surveydetail.ID = (int)irow.get_Value(i);

            i = table.FindField("sample");
            // The direct cast assumes Sample is never null, which CreateTable enforces with
            // IsNullable false.
            surveydetail.Sample = (string)irow.get_Value(i);

            i = table.FindField("x");
            object val = irow.get_Value(i);
            if (val == System.DBNull.Value)
                surveydetail.X = -1e+32;
            else
                surveydetail.X = (double)val;

            i = table.FindField("y");
            val = irow.get_Value(i);
            if (val == System.DBNull.Value)
                surveydetail.Y = -1e+32;
            else
                surveydetail.Y = (double)val;

            i = table.FindField("z");
            val = irow.get_Value(i);
            if (val == System.DBNull.Value)
                surveydetail.Z = -1e+32;
            else
                surveydetail.Z = (double)val;

            i = table.FindField("lithology");
            // Using "as" turns a null or DBNull value into a null string instead of throwing.
            surveydetail.Lithology = irow.get_Value(i) as string;

            i = table.FindField("standard");
            surveydetail.Standard = irow.get_Value(i) as string;

            i = table.FindField("duplicate");
            surveydetail.Duplicate = irow.get_Value(i) as string;
        }

        /// <summary>
        /// Deletes by ObjectID only, so surveydetail.ID must be one read from or assigned by the
        /// table. A missing row throws after the cursor is released.
        /// </summary>
        public void DeleteSurveyDetail(SurveyDetail surveydetail)
        {
            string query = string.Format("objectid={0}", surveydetail.ID);
            ICursor cursor = GetCursor(query, false);//false==need to do updates
            IRow irow = cursor.NextRow();
            if (irow != null)
            {//something was found
                irow.Delete();
                ReleaseCursor(cursor);
                fgdbdsWorkspace.DataSourceChange("surveydetail",
                                                 "delete",
                                                 surveydetail);
            }
            else
            {//nothing was found
                ReleaseCursor(cursor);
                throw new Exception("delete exception - surveydetail object did not persist yet.");
            }
        }

        /// <summary>
        /// Each element calls DeleteSurveyDetail, which sends its own "delete" notification before
        /// the final bulk one. The first element not found throws, which leaves earlier deletions
        /// done and skips the bulk notification.
        /// </summary>
        public void DeleteBulkSurveyDetail(List<SurveyDetail> surveydetaillist)
        {
            foreach (SurveyDetail surveydetail in surveydetaillist)
            {
                DeleteSurveyDetail(surveydetail);
            }
            fgdbdsWorkspace.DataSourceChange("surveydetail",
                                             "deletebulksurveydetail",
                                             null);
        }

        /// <summary>
        /// Removes every row of the survey from the base table. If no rows match, it completes
        /// without error and still sends the notification.
        /// </summary>
        public void DeleteSurveyDetailOfSurvey(Survey survey)
        {
            string query = string.Format("surveyid={0}", survey.ID);
            ICursor cursor = GetCursor(query, false);//false==need to do updates
            IRow irow = cursor.NextRow();
            while (irow != null)
            {//something was found
                irow.Delete();
                irow = cursor.NextRow();
            }
            ReleaseCursor(cursor);
            fgdbdsWorkspace.DataSourceChange("surveydetail",
                                             "deletesurveydetailofsurvey",
                                             null);
        }

        /// <summary>
        /// Returns null when no row has that ObjectID.
        /// </summary>
        public SurveyDetail GetSurveyDetailByID(int id)
        {
            SurveyDetail surveydetail = null;
            string query = string.Format("objectid={0}", id);
            ICursor cursor = GetCursor(query, true);//true==read only
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                surveydetail = new SurveyDetail();
                RowToObject(surveydetail, table, irow);
            }
            ReleaseCursor(cursor);
            return surveydetail;
        }

        public SurveyDetail GetSurveyDetailBySample(string sample, Survey survey)
        {
            SurveyDetail surveydetail = null;
            // The comparison is case-insensitive because both sides are lowercased. Single quotes
            // are doubled for the SQL literal, so "A'1" becomes 'a''1'. Only the first matching
            // row is returned, or null if none.
            string query = string.Format("lower(sample)='{0}' and surveyid={1}", sample.ToLower().Replace("'", "''"), survey.ID);
            ICursor cursor = GetCursor(query, true);//true==read only
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                surveydetail = new SurveyDetail();
                RowToObject(surveydetail, table, irow);
            }
            ReleaseCursor(cursor);
            return surveydetail;
        }

        public List<SurveyDetail> GetAllSurveyDetail()
        {
            List<SurveyDetail> surveydetaillist = new List<SurveyDetail>();
            // An empty where clause matches every row, across all surveys.
            ICursor cursor = GetCursor("", true);//true==read only
            IRow irow = cursor.NextRow();
            while (irow != null)
            {
                SurveyDetail surveydetail = new SurveyDetail();
                RowToObject(surveydetail, table, irow);
                surveydetaillist.Add(surveydetail);
                irow = cursor.NextRow();
            }
            ReleaseCursor(cursor);
            return surveydetaillist;
        }

        /// <summary>
        /// Returned objects have SurveyDetailSurvey left unset, because RowToObject does not fill
        /// it.
        /// </summary>
        public List<SurveyDetail> GetSurveyDetailOfSurvey(Survey survey)
        {
            List<SurveyDetail> surveydetaillist = new List<SurveyDetail>();
            string query = string.Format("surveyid={0}", survey.ID);
            ICursor cursor = GetCursor(query, true);//true==read only
            IRow irow = cursor.NextRow();
            while (irow != null)
            {
                SurveyDetail surveydetail = new SurveyDetail();
                RowToObject(surveydetail, table, irow);
                surveydetaillist.Add(surveydetail);
                irow = cursor.NextRow();
            }
            ReleaseCursor(cursor);
            return surveydetaillist;
        }

        /// <summary>
        /// Wraps the table output in a SurveyDetail element. The writer must be positioned where an
        /// element is allowed.
        /// </summary>
        public void OutputSurveyDetailToXML(XmlWriter writer)
        {
            writer.WriteStartElement("SurveyDetail");
            OutputTableToXML(writer);
            writer.WriteEndElement();
        }

    }
}
