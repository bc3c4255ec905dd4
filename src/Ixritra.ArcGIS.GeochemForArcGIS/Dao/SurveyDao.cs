/*
 * Stores survey records in a geodatabase table and builds the tables derived from a survey.
 * Create, update and single delete go through ValidateSurvey, ObjectToRow and RowToObject, and
 * each reports the change to the data source workspace through DataSourceChange. Deleting a survey
 * first runs CleanSurvey, which drops the tables registered against the survey's ID as system
 * objects and then removes those records. The merge and levelling methods join or copy rows into
 * new tables and report progress every 50 rows through DataProcessState, which can cancel them.
 * CreateMergeDataOfSurvey and CreateLevelledDatasetFromDataTable record their output table as a
 * system object so that later cleanup can find it.
 */
#region USING DIRECTIVES

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;
using Ixritra.Engine.Core.SWIG;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;

#endregion USING DIRECTIVES

namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// All lookups by ObjectID, name or project run against the one survey table named at
    /// construction. Assays, batches, survey details and system objects are reached through the
    /// data source workspace instead.
    /// </summary>
    internal class SurveyDao : DaoObject, ISurvey
    {
        public SurveyDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;
            // The table name joins two configured prefixes and a fixed suffix with underscores.
            // For example, prefixes "P" and "G" give "P_G_Survey".
            this.tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_Survey";
        }

        /// <summary>
        /// Builds the schema for the survey table and creates it in the feature workspace. The
        /// create, read, update and delete methods below open or query the table by this same name,
        /// so this must have run first.
        /// </summary>
        public void CreateTable()
        {
            //creating fields to add to dataset without any values

            //create OBJECTID (OID) field
            IFieldEdit fldEdit = null;
            IFields flds = new FieldsClass();
            // fldsE is an editable view of the same object as flds. Fields added through fldsE are
            // therefore the ones passed as flds to CreateTable.
            IFieldsEdit fldsE = (IFieldsEdit)flds;
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "ObjectID";
            fldEdit.Name_2 = "ObjectID";
            // This OID is the ObjectID that CreateSurvey reads back after Store and that every
            // "objectid=" query filters on.
            fldEdit.Type_2 = esriFieldType.esriFieldTypeOID;
            fldEdit.IsNullable_2 = false;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);

            //create name field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "Name";
            fldEdit.Name_2 = "Name";
            fldEdit.IsNullable_2 = false;
            // ObjectToRow cuts names longer than this length. It reads the length back from the
            // table schema rather than repeating the number.
            fldEdit.Length_2 = 100;
            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);

            //create description field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "Description";
            fldEdit.Name_2 = "Description";
            fldEdit.IsNullable_2 = true;
            // Descriptions are cut to 250 characters by ObjectToRow in the same way.
            fldEdit.Length_2 = 250;
            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);

            //create createdby field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "CreatedBy";
            fldEdit.Name_2 = "CreatedBy";
            fldEdit.IsNullable_2 = true;
            fldEdit.Length_2 = 100;
            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);

            //create createddate field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "CreatedDate";
            fldEdit.Name_2 = "CreatedDate";
            fldEdit.IsNullable_2 = true;
            fldEdit.Type_2 = esriFieldType.esriFieldTypeDate;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);

            //create projectID field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "ProjectID";
            fldEdit.Name_2 = "ProjectID";
            // ProjectID holds the ID of the survey's project. GetSurveyOfProject filters on it,
            // and GetProjectOfSurvey reads it back.
            fldEdit.Type_2 = esriFieldType.esriFieldTypeInteger;
            fldEdit.IsNullable_2 = true;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);

            UID uid = new UIDClass();
            // This ProgID names the plain geodatabase object class, so the survey table is created
            // without geometry. The merged and levelled tables below use the same UID.
            uid.Value = "esriGeodatabase.Object";

            iworkspace.CreateTable(tablename, flds, uid, null, "");
        }

        /// <summary>
        /// Validation runs before any row exists, so a blank or duplicate name throws without
        /// touching the table. The survey passed in is updated in place with its new ObjectID. For
        /// example, creating a survey named "north" throws when "North" is already stored.
        /// </summary>
        public void CreateSurvey(Survey survey)
        {
            this.ValidateSurvey(survey);

            // The table is opened directly because both a new row and the OID field index are
            // needed from it.
            ITable table = iworkspace.OpenTable(this.tablename);
            IRow irow = table.CreateRow();
            ObjectToRow(survey, table, irow);
            irow.Store();

            //set value to Project object
            int iObjectIdIndex = table.FindField("objectid");
            // The geodatabase assigns the ObjectID when the row is stored, so it can only be read
            // after Store. The cast assumes the OID comes back as an int.
            survey.ID = (int)irow.get_Value(iObjectIdIndex);

            // The notification is sent after the ID is set, so the survey it carries already has
            // its database ID.
            fgdbdsWorkspace.DataSourceChange("survey", "create", survey);
        }

        /// <summary>
        /// Rejects a null or empty name, and any name that matches another stored survey while
        /// ignoring case. A match that has the same ID is the survey itself, so an update may keep
        /// or re-case its own name. Example: with "North" stored as ID 4, updating ID 4 to "NORTH"
        /// passes, but a new survey (ID 0) named "north" throws. Only Length is checked, so a name
        /// made only of spaces passes.
        /// </summary>
        private void ValidateSurvey(Survey survey)
        {
            if ((survey.Name == null) || (survey.Name.Length < 1))
            {
                throw new Exception("empty name error .");
            }
            Survey tmpSurvey = this.GetSurveyByName(survey.Name);
            if (tmpSurvey != null)
            {
                int tmpId = tmpSurvey.ID;
                // Comparing the string forms of the two IDs gives the same result as comparing the
                // integers.
                if (tmpId.ToString() != survey.ID.ToString())
                {
                    throw new Exception("a survey with the same name already exists.");
                }
            }
        }

        /// <summary>
        /// Finds the stored row by ObjectID, overwrites its name, description, creator, date and
        /// project from the object, and stores it. A survey whose ID has no row, such as one never
        /// passed through CreateSurvey, causes a throw after the cursor is released.
        /// </summary>
        public void UpdateSurvey(Survey survey)
        {
            this.ValidateSurvey(survey);
            string queryFilter = string.Format("objectid={0}", survey.ID);
            ICursor cursor = GetCursor(queryFilter, false);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                // ObjectToRow is given the inherited table member, from which it looks up field
                // indexes and column lengths.
                ObjectToRow(survey, table, irow);
                irow.Store();
                ReleaseCursor(cursor);
                fgdbdsWorkspace.DataSourceChange("survey", "update", survey);
            }
            else
            {
                ReleaseCursor(cursor);
                throw new Exception("update exception - survey object did not persist yet.");
            }
        }

        /// <summary>
        /// Copies the survey into the row and cuts each string to the column length from the table
        /// schema. For example, a 300-character description is stored as its first 250 characters.
        /// Name, Description, CreatedBy and SurveyProject must be non-null, because Length and ID
        /// are read from them directly. The ObjectID is never written, because the geodatabase owns
        /// it.
        /// </summary>
        private static void ObjectToRow(Survey survey, ITable table, IRow irow)
        {
            int columnIndex = 0;
            int fieldLength = 0;
            string valueStr = string.Empty;
            columnIndex = table.FindField("name");
            fieldLength = table.Fields.get_Field(columnIndex).Length;
            // Substring is called only when the value is too long. Shorter values are stored
            // unchanged, and an empty name never reaches this point because of ValidateSurvey.
            valueStr = survey.Name.Length > fieldLength ? survey.Name.Substring(0, fieldLength) : survey.Name;
            irow.set_Value(columnIndex, valueStr);

            columnIndex = table.FindField("description");
            fieldLength = table.Fields.get_Field(columnIndex).Length;
            valueStr = (survey.Description.Length > fieldLength) ? survey.Description.Substring(0, fieldLength) : survey.Description;
            irow.set_Value(columnIndex, valueStr);

            columnIndex = table.FindField("createdby");
            fieldLength = table.Fields.get_Field(columnIndex).Length;
            valueStr = (survey.CreatedBy.Length > fieldLength) ? survey.CreatedBy.Substring(0, fieldLength) : survey.CreatedBy;
            irow.set_Value(columnIndex, valueStr);

            columnIndex = table.FindField("createddate");
            // The CreateDate property goes into the createddate column. A DateTime is a value
            // type, so a date is always written.
            irow.set_Value(columnIndex, survey.CreateDate);

            columnIndex = table.FindField("projectid");
            // Only the project's ID is stored here, not the project object.
            irow.set_Value(columnIndex, survey.SurveyProject.ID);
        }

        /// <summary>
        /// Reads the fields back into the survey object. ProjectID is not read here, so callers
        /// that need the project use GetProjectOfSurvey. Each cast fails if the stored value is
        /// DBNull; the description, which may be empty, is read as null instead.
        /// </summary>
        private static void RowToObject(Survey survey, ITable table, IRow irow)
        {
            int columnIndex = 0;

            columnIndex = table.FindField("objectid");
            survey.ID = (int)irow.get_Value(columnIndex);

            columnIndex = table.FindField("name");
            survey.Name = (string)irow.get_Value(columnIndex);

            columnIndex = table.FindField("description");
            survey.Description = irow.get_Value(columnIndex) as string;

            columnIndex = table.FindField("createdby");
            survey.CreatedBy = (string)irow.get_Value(columnIndex);

            columnIndex = table.FindField("createddate");
            survey.CreateDate = (DateTime)irow.get_Value(columnIndex);
        }

        /// <summary>
        /// Deletes in this order: dependent data through CleanSurvey, the survey row, the "delete"
        /// notification, then the survey's attribute table and merged attribute table if they
        /// exist. Because cleanup runs first, an exception from it leaves the survey row in place.
        /// A survey that has no stored row causes a throw after the cursor is released.
        /// </summary>
        public void DeleteSurvey(Survey survey)
        {
            string queryFilter = string.Format("objectid={0}", survey.ID);
            ICursor cursor = GetCursor(queryFilter, false);
            IRow irow = cursor.NextRow();

            if (irow != null)
            {
                //clear up linked treeview nodes
                this.CleanSurvey(survey);
                irow.Delete();
                ReleaseCursor(cursor);
                fgdbdsWorkspace.DataSourceChange("survey", "delete", survey);

                // These two tables are found by names that the factory's workspace derives from
                // the survey, not through system object records.
                IDataSourceWorkspace datasourceWorkspace = DataSourceFactory.GetDataSourceWorkspace();
                string attrTableName = datasourceWorkspace.GetAttributeTableName(survey);
                if (datasourceWorkspace.HasTable(attrTableName))
                {
                    datasourceWorkspace.DropTable(attrTableName);
                }

                string augAttrTableName = datasourceWorkspace.GetMergedAttributeTableName(survey);
                if (datasourceWorkspace.HasTable(augAttrTableName))
                {
                    datasourceWorkspace.DropTable(augAttrTableName);
                }
            }
            else
            {
                ReleaseCursor(cursor);
                throw new Exception("delete exception - survey object did not persist yet.");
            }
        }

        /// <summary>
        /// For each survey that has a stored row, runs CleanSurvey and deletes the row. IDs with no
        /// row are skipped without error. Outside testing mode a cleanup failure is swallowed, so
        /// the row is still deleted and the loop goes on. Unlike DeleteSurvey, this raises no
        /// DataSourceChange and does not drop the attribute or merged attribute tables.
        /// </summary>
        public void DeleteBulkSurvey(List<Survey> surveylist)
        { 
            //clear up linked treeview nodes
            foreach (var item in surveylist)
            {
                string queryFilter = string.Format("objectid={0}", item.ID);
                ICursor cursor = GetCursor(queryFilter, false);
                IRow irow = cursor.NextRow();

                if (irow != null)
                {
                    try
                    {
                        this.CleanSurvey(item);
                    }
                    catch (Exception ex)
                    {
                        // In testing mode the exception is thrown again. That stops the whole
                        // batch, leaving this survey and all later ones in the table.
                        if (ISys.bTestingSystemMode())
                            throw ex;
                    }
                    irow.Delete();
                    ReleaseCursor(cursor);
                }
            }
        }

        /// <summary>
        /// Removes what is linked to a survey, in this order: assay records, assay result tables,
        /// survey detail records, merged data tables, standard and duplicate tables, batches,
        /// feature classes, and finally the system object records that reference the survey ID. The
        /// tables are found through those records, so the records are deleted last. A batch that
        /// fails to delete throws with the workspace's message, and the steps after it are not run.
        /// </summary>
        private void CleanSurvey(Survey survey)
        {
            // bDeleteBatch fills msg through its ref parameter when it reports a failure.
            string msg = string.Empty;
            //delete corresponding records of assay table
            List<Assay> assayList = fgdbdsWorkspace.GetAssayOfSurvey(survey);
            // The bulk assay delete is called only when the survey has at least one assay.
            if (assayList.Count > 0)
            {
                fgdbdsWorkspace.DeleteBulkAssay(assayList);
            }

            //delete assay result table
            List<SystemObj> sysObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), survey.ID);
            foreach (SystemObj item in sysObjList)
            {
                // For assay result records, the table to drop is named by the record's Name.
                string itemTableName = item.Name;
                if (fgdbdsWorkspace.HasTable(itemTableName))
                {
                    fgdbdsWorkspace.DropTable(itemTableName);
                }
            }

            //delete corresponding records of surveydetail table
            List<SurveyDetail> sdList = fgdbdsWorkspace.GetSurveyDetailOfSurvey(survey);
            fgdbdsWorkspace.DeleteBulkSurveyDetail(sdList);

            //delete merged data
            sysObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
            foreach (SystemObj item in sysObjList)
            {
                string tablename = item.Name;
                if (fgdbdsWorkspace.HasTable(tablename))
                {
                    fgdbdsWorkspace.DropTable(tablename);
                }
            }

            //delete standard
            sysObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.SurveyStandard.ToString(), survey.ID);
            foreach (SystemObj item in sysObjList)
            {
                // For standard and duplicate records, the table name is held in Value rather than
                // Name, unlike the other types handled here.
                string tablename = item.Value;
                if (fgdbdsWorkspace.HasTable(tablename))
                {
                    fgdbdsWorkspace.DropTable(tablename);
                }
            }

            //delete fields duplicate
            sysObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.SurveyDuplicate.ToString(), survey.ID);
            foreach (SystemObj item in sysObjList)
            {
                string tablename = item.Value;
                if (fgdbdsWorkspace.HasTable(tablename))
                {
                    fgdbdsWorkspace.DropTable(tablename);
                }
            }

            //delete batch
            List<BatchObj> batchList = fgdbdsWorkspace.GetBatchOfSurvey(survey);
            foreach (BatchObj batchItem in batchList)
            {
                // bDeleteBatch reports failure through its return value, and that failure becomes
                // an exception here. Batches earlier in the list have already been deleted by
                // then.
                if (!fgdbdsWorkspace.bDeleteBatch(batchItem, ref msg))
                {
                    throw new Exception(msg);
                }
            }

            //delete feature class
            sysObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.SurveyFeature.ToString(), survey.ID);
            foreach (SystemObj sysObjItem in sysObjList)
            {
                // Feature classes are checked and dropped with the same HasTable and DropTable
                // calls as plain tables.
                string FeatureClassName = sysObjItem.Name;
                if (fgdbdsWorkspace.HasTable(FeatureClassName))
                {
                    fgdbdsWorkspace.DropTable(FeatureClassName);
                }
            }

            //delete all system objects
            sysObjList = fgdbdsWorkspace.GetSystemObjByRefID(survey.ID);
            foreach (SystemObj sysObjItem in sysObjList)
            {
                fgdbdsWorkspace.DeleteSystemObj(sysObjItem);
            }
        }

        /// <summary>
        /// Returns null when no row has this ObjectID. Otherwise it returns a new Survey filled by
        /// RowToObject from the inherited table member.
        /// </summary>
        public Survey GetSurveyByID(int id)
        {
            Survey survey = null;

            string queryFilter = string.Format("objectid={0}", id);
            ICursor cursor = GetCursor(queryFilter, true);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                survey = new Survey();
                RowToObject(survey, table, irow);
            }

            ReleaseCursor(cursor);

            return survey;
        }

        /// <summary>
        /// Reads every survey and returns the first one whose name matches while ignoring case, or
        /// null if none does. For example, "north" finds "North". A null name throws when it is
        /// lowered. The whole table is read on each call, and ValidateSurvey calls this on every
        /// create and update.
        /// </summary>
        public Survey GetSurveyByName(string name)
        {
            List<Survey> surveys = this.GetAllSurvey();
            foreach (Survey item in surveys)
            {
                if (item.Name.ToLower().Equals(name.ToLower()))
                {
                    return item;
                }
            }
            return null;
        }

        public List<Survey> GetAllSurvey()
        {
            List<Survey> surveys = new List<Survey>();

            // GetCursor is called with no filter text, and the loop reads until NextRow returns
            // null. An empty table yields an empty list, not null.
            ICursor cursor = this.GetCursor("", true);
            IRow irow = cursor.NextRow();
            while (irow != null)
            {
                Survey survey = new Survey();
                RowToObject(survey, table, irow);
                surveys.Add(survey);
                irow = cursor.NextRow();
            }

            ReleaseCursor(cursor);

            return surveys;
        }

        /// <summary>
        /// Returns the surveys whose stored ProjectID equals the project's ID; for example, a
        /// project with ID 7 gives the filter "projectid=7". The project must be non-null, and an
        /// unknown ID yields an empty list.
        /// </summary>
        public List<Survey> GetSurveyOfProject(Project project)
        {
            List<Survey> surveys = new List<Survey>();

            //execute sql
            string em = string.Format("projectid={0}", project.ID);
            ICursor cursor = this.GetCursor(em, true);
            IRow irow = cursor.NextRow();
            while (irow != null)
            {
                Survey survey = new Survey();
                RowToObject(survey, table, irow);
                surveys.Add(survey);
                irow = cursor.NextRow();
            }

            ReleaseCursor(cursor);

            return surveys;
        }

        /// <summary>
        /// Reads ProjectID from the stored row rather than from survey.SurveyProject, and resolves
        /// it through the workspace. Returns null when the survey has no row. ProjectID is a
        /// nullable column, and the int cast throws if the row holds no project ID.
        /// </summary>
        public Project GetProjectOfSurvey(Survey survey)
        {
            Project projectObj = null;

            //prepare query filter
            string queryFilter = string.Format("objectid={0}", survey.ID);
            ICursor cursor = GetCursor(queryFilter, true);
            IRow irow = cursor.NextRow();
            if (irow != null)
            {
                int projectIdIndex = 0;
                projectIdIndex = table.FindField("projectid");
                int projectID = (int)irow.get_Value(projectIdIndex);
                projectObj = fgdbdsWorkspace.GetProjectByID(projectID);
            }

            ReleaseCursor(cursor);

            return projectObj;
        }

        /// <summary>
        /// Keys are ObjectIDs. A repeated key would simply overwrite the earlier entry.
        /// </summary>
        public Dictionary<int, Survey> GetSurveyDictionaryByID()
        {
            Dictionary<int, Survey> surveyDic = new Dictionary<int, Survey>();
            List<Survey> surveys = this.GetAllSurvey();
            foreach (Survey survey in surveys)
            {
                surveyDic[survey.ID] = survey;
            }
            return surveyDic;
        }

        /// <summary>
        /// Keys keep the stored case and are compared with case, so lookups must use the exact
        /// stored spelling. A later survey with exactly the same name replaces the earlier one.
        /// </summary>
        public Dictionary<string, Survey> GetSurveyDictionaryByName()
        {
            Dictionary<string, Survey> surveyDic = new Dictionary<string, Survey>();
            List<Survey> surveys = this.GetAllSurvey();
            foreach (Survey survey in surveys)
            {
                surveyDic[survey.Name] = survey;
            }
            return surveyDic;
        }

        /// <summary>
        /// For every survey in table order, and for each requested info type in array order, adds
        /// one combo box entry per system object that references the survey. The entry text is
        /// "Description-SurveyName"; for example, description "Assay results" on survey "North"
        /// shows as "Assay results-North". The returned dictionary maps that text back to its
        /// record so that a selection can be resolved. Items are added after whatever the box
        /// already holds. Two records that produce the same text add two items, but only the later
        /// record stays in the dictionary.
        /// </summary>
        public Dictionary<string, SystemObj> LoadDatasetComboBox(BetterComboBox cbDataset, SystemInfoType[] infoTypes)
        {
            List<Survey> surveys = this.GetAllSurvey();

            Dictionary<string, SystemObj> datasetDict = new Dictionary<string, SystemObj>();

            foreach (Survey survey in surveys)
            {
                foreach (var systype in infoTypes)
                {
                    List<SystemObj> listDataset = fgdbdsWorkspace.GetSystemObjByRef(systype.ToString(), survey.ID);

                    foreach (SystemObj sysObj in listDataset)
                    {
                        string str = sysObj.Description + "-" + survey.Name;
                        datasetDict[str] = sysObj;
                        cbDataset.Items.Add(str);
                    }
                }
            }

            return datasetDict;
        }

        /// <summary>
        /// Works the same as the BetterComboBox overload, but adds items through AddItem on a
        /// ComboBoxControl.
        /// </summary>
        public Dictionary<string, SystemObj> LoadDatasetComboBox(ComboBoxControl cbDataset, SystemInfoType[] infoTypes)
        {
            List<Survey> surveys = this.GetAllSurvey();

            Dictionary<string, SystemObj> datasetDict = new Dictionary<string, SystemObj>();

            foreach (Survey survey in surveys)
            {
                foreach (var systype in infoTypes)
                {
                    List<SystemObj> listDataset = fgdbdsWorkspace.GetSystemObjByRef(systype.ToString(), survey.ID);

                    foreach (SystemObj sysObj in listDataset)
                    {
                        string str = sysObj.Description + "-" + survey.Name;
                        datasetDict[str] = sysObj;
                        cbDataset.AddItem(str);
                    }
                }
            }

            return datasetDict;
        }

        /// <summary>
        /// compute merged custom survey
        /// </summary>
        public DataTable CreateMergedSurvey(Survey survey, string mergedatatable)
        {
            // Joins the survey's sample details with its attribute table on the sample value. The
            // joined rows are written into a new table named mergedatatable, which replaces any
            // table of that name. The output holds ObjectID, Sample and SurveyID, then each joined
            // column with its table prefix removed. The survey detail temp table is built first
            // through a cast, so fgdbdsWorkspace must be a FileGDBDataSourceWorkspace. No columns
            // or rows are added to the returned DataTable, and no system object is recorded.
            DataTable dtMergeData = new DataTable();
            ((FileGDBDataSourceWorkspace)fgdbdsWorkspace).CreateSurveyDetailTempTable(survey);

            //create merge data

            string metatablename = ConfigurationUtil.SurveyMetaTempTable;
            // The query runs in the feature workspace, which must hold both the temp table and the
            // attribute table.
            IQueryDef queryDef = iworkspace.CreateQueryDef();

            IDataSourceWorkspace datasourceWorkspace = DataSourceFactory.GetDataSourceWorkspace();
            string atablename = datasourceWorkspace.GetAttributeTableName(survey);
            bool bhasAttrtable = fgdbdsWorkspace.HasTable(atablename);

            ITable atable = iworkspace.OpenTable(atablename);

            // Listing both tables and putting the equality in WhereClause gives an inner join.
            // Example: temp samples A, B, C and attribute samples B, C, D give joined rows for B
            // and C only.
            queryDef.Tables = string.Format("{0}, {1}", metatablename, atablename);
            // Selects eight fixed temp-table columns plus every attribute column except ObjectID
            // and Sample, which the temp table already supplies. Names are table-qualified so that
            // same-named columns stay apart in the query.
            string strSubFields = string.Format("{0}.objectid, {0}.sample,  {0}.x, {0}.y, {0}.z, {0}.standard, {0}.duplicate,  {0}.lithology", metatablename);
            IFields fields = atable.Fields;
            for (int i = 0; i < fields.FieldCount; i++)
            {
                IField ifield = fields.get_Field(i);
                if ((ifield.Name.Equals("ObjectID", StringComparison.InvariantCultureIgnoreCase)) || (ifield.Name.Equals("Sample", StringComparison.InvariantCultureIgnoreCase)))
                {
                    continue;
                }
                else
                {
                    strSubFields = strSubFields + ", " + atablename + "." + ifield.Name;
                }

            }
            queryDef.SubFields = strSubFields;

            queryDef.WhereClause = string.Format("{0}.sample = {1}.sample", metatablename, atablename);
            ICursor icursor = queryDef.Evaluate();

            //generate table layer
            //STEP 1. create output table
            IFieldEdit fldEdit = null;
            IFields flds = new FieldsClass();
            IFieldsEdit fldsE = (IFieldsEdit)flds;

            // Holds the lower-cased names added so far. The first column that claims a name sets
            // its type, and later columns that strip to the same name get no field of their own.
            // For example, an attribute "standard" adds no field because the temp table's standard
            // came first.
            List<string> alreadyAddFieldName = new List<string>();
            //create OBJECTID (OID) field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "ObjectID";
            fldEdit.Name_2 = "ObjectID";
            fldEdit.Type_2 = esriFieldType.esriFieldTypeOID;
            fldEdit.IsNullable_2 = false;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);
            alreadyAddFieldName.Add("ObjectID".ToLower());

            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "Sample";
            fldEdit.Name_2 = "Sample";
            fldEdit.IsNullable_2 = false;
            // Sample is fixed at 50 characters whatever the source column length is.
            fldEdit.Length_2 = 50;
            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            fldsE.AddField(fldEdit);
            alreadyAddFieldName.Add("Sample".ToLower());

            //create surveyID field
            fldEdit = new FieldClass();
            // SurveyID is filled only if some joined column strips to that name, because the copy
            // loop writes by name.
            fldEdit.AliasName_2 = "SurveyID";
            fldEdit.Name_2 = "SurveyID";
            fldEdit.Type_2 = esriFieldType.esriFieldTypeInteger;
            fldEdit.IsNullable_2 = true;
            fldsE.AddField(fldEdit);
            alreadyAddFieldName.Add("SurveyID".ToLower());

            IFields ifields = icursor.Fields;
            for (int i = 0; i < ifields.FieldCount; i++)
            {
                IField ifield = ifields.get_Field(i);
                // Query cursor fields carry table-qualified names; removing both prefixes turns
                // "meta.x" into "x", matching the output field created here. The alias is stripped
                // the same way.
                string tmpFieldName = ifield.Name.Replace(metatablename + ".", string.Empty).Replace(atablename + ".", string.Empty);
                string str = ifield.AliasName;
                if (str.Contains(metatablename + "."))
                {
                    str = ifield.AliasName.Replace(metatablename + ".", string.Empty);
                }
                str = str.Replace(atablename + ".", string.Empty);
                if (!alreadyAddFieldName.Contains(tmpFieldName.ToLower()))
                {
                    alreadyAddFieldName.Add(tmpFieldName.ToLower());
                    // Only these six types are mapped, and a joined column of any other type gets
                    // no output field.
                    switch (ifield.Type)
                    {
                        case esriFieldType.esriFieldTypeSmallInteger:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = str;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeSmallInteger;
                            fldEdit.IsNullable_2 = true;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeInteger:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = str;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeInteger;
                            fldEdit.IsNullable_2 = true;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeSingle:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = str;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeSingle;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeDouble:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = str;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeString:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = str;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Length_2 = ifield.Length;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeDate:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = str;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeDate;
                            fldsE.AddField(fldEdit);
                            break;
                        default:
                            //do nothing
                            break;
                    }
                }
            }


            UID uid = new UIDClass();
            uid.Value = "esriGeodatabase.Object";

            //delete same-name table class
            List<SystemObj> tableSystemObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
            // Any existing table of this name is dropped, so each call replaces the earlier
            // output.
            if (fgdbdsWorkspace.HasTable(mergedatatable))
            {
                fgdbdsWorkspace.DropTable(mergedatatable);
            }

            ITable table = iworkspace.CreateTable(mergedatatable, flds, uid, null, "");
            Dictionary<string, int> unqualifiedData = new Dictionary<string, int>();

            IRowBuffer irowbuffer = table.CreateRowBuffer();

            // A buffering insert cursor may hold rows until Flush, which is why Flush is called
            // after the loop.
            ICursor tablecursor = table.Insert(true);
            int iRow = 0;
            IRow ifilerow = icursor.NextRow();
            while (ifilerow != null)
            {
                // Only the first column whose stripped name is "sample" records the row's sample
                // in unqualifiedData. This marks the samples that made it through the join.
                bool bfident = false;
                for (int i = 0; i < ifields.FieldCount; i++)
                {
                    IField ifield = ifields.get_Field(i);

                    string tmpFieldName = ifield.Name.Replace(metatablename + ".", string.Empty).Replace(atablename + ".", string.Empty);
                    // Source ObjectIDs are skipped, because the geodatabase assigns the output
                    // OID.
                    if (tmpFieldName.ToLower().Equals("objectid"))
                        continue;
                    // The value goes to the output field that has the same stripped name. When two
                    // cursor columns share a stripped name, both write into that one field, and
                    // the later column's value is the one stored.
                    Int32 iEditIndex = table.FindField(tmpFieldName);
                    irowbuffer.set_Value(iEditIndex, ifilerow.get_Value(i));
                    if ((tmpFieldName.ToLower().Equals("sample")) && (!bfident))
                    {
                        unqualifiedData[ifilerow.get_Value(i).ToString()] = 0;
                        bfident = true;
                    }

                }
                // Outside testing mode, a COMException on one row is swallowed, so that row is
                // left out and copying goes on. iRow counts only the rows inserted.
                try
                {
                    tablecursor.InsertRow(irowbuffer);
                    iRow++;
                    if ((iRow % 50) == 0)
                    {
                        // Progress is inserted rows × 100 / rows in the temp table; for example,
                        // 150 of 600 gives 25. When DataProcessState returns false the method
                        // returns at once, skipping the Flush below.
                        if (!(fgdbdsWorkspace.DataProcessState(this, iRow * 100d / fgdbdsWorkspace.GetCountOfTable(metatablename), "merging")))
                        {
                            return dtMergeData;
                        }
                    }

                }
                catch (COMException ex)
                {
                    if (ISys.bTestingSystemMode())
                        throw ex;
                }

                ifilerow = icursor.NextRow();
            }
            try
            {
                // Flush writes the buffered rows. The finally block releases both COM cursors
                // whether or not Flush threw.
                tablecursor.Flush();
            }
            catch (COMException ex)
            {
                if (ISys.bTestingSystemMode())
                    throw ex;
            }
            finally
            {
                if (Marshal.IsComObject(tablecursor)) Marshal.ReleaseComObject(tablecursor);
                if (Marshal.IsComObject(icursor)) Marshal.ReleaseComObject(icursor);
            }

            return dtMergeData;
        }

        public DataTable CreateMergeDataOfSurvey(Survey survey, string tablename, string datasetname)
        {
            // Joins the survey's sample details, its attribute table when one exists, and the
            // table named by the tablename parameter, all on the sample value. The result goes to
            // a new table with a free name, and the method returns a report of samples left out of
            // the join. The new table is then recorded as a MergeData system object for the
            // survey, which is how CleanSurvey later finds and drops it. An early return on cancel
            // skips both the recording and the notification.
            DataTable dtMergeData = new DataTable();

            #region merge survey/attribute/custom-survey

            ((FileGDBDataSourceWorkspace)fgdbdsWorkspace).CreateSurveyDetailTempTable(survey);

            //create merge data
            string ctablename = tablename;
            // Within this method the tablename parameter, the table being merged in, hides the
            // class field of the same name.
            string stablename = ConfigurationUtil.SurveyMetaTempTable;
            IQueryDef queryDef = iworkspace.CreateQueryDef();
            IDataSourceWorkspace datasourceWorkspace = DataSourceFactory.GetDataSourceWorkspace();
            string atablename = datasourceWorkspace.GetAttributeTableName(survey);
            bool bhasAttrtable = fgdbdsWorkspace.HasTable(atablename);

            // With no attribute table, this is a two-way join. It selects the fixed temp-table
            // columns plus every column of the other table through ".*".
            if (!bhasAttrtable)
            {
                queryDef.Tables = string.Format("{0}, {1}", stablename, ctablename);
                queryDef.SubFields = string.Format("{0}.objectid, {0}.sample,  {0}.x, {0}.y, {0}.z, {0}.standard, {0}.duplicate,  {0}.lithology, {1}.*", stablename, ctablename);
                queryDef.WhereClause = string.Format("{0}.sample = {1}.sample", stablename, ctablename);
            }
            else
            {
                // With an attribute table, this is a three-way join. Standard and duplicate are
                // each chosen once: the temp table's column if the attribute table has one of that
                // name, otherwise the other table's column if it has one, otherwise the temp
                // table's. All remaining attribute columns except ObjectID and Sample are
                // appended, and so is every remaining column of the other table, including its
                // ObjectID and Sample.
                ITable atable = iworkspace.OpenTable(atablename);
                queryDef.Tables = string.Format("{0}, {1}, {2}", stablename, atablename, ctablename);
                string strSubFields = string.Format("{0}.objectid, {0}.sample, {0}.x, {0}.y, {0}.z", stablename);
                IFields fields = atable.Fields;
                string standarddup = string.Empty;
                string duplicatedup = string.Empty;
                string atableAddFields = string.Empty;
                for (int i = 0; i < fields.FieldCount; i++)
                {
                    IField ifield = fields.get_Field(i);
                    if ((ifield.Name.Equals("ObjectID", StringComparison.InvariantCultureIgnoreCase)) || (ifield.Name.Equals("Sample", StringComparison.InvariantCultureIgnoreCase)))
                        continue;
                    else
                    {
                        if (ifield.Name.Equals("standard", StringComparison.InvariantCultureIgnoreCase))
                        {
                            standarddup = string.Format("{0}.standard", stablename);
                            continue;
                        }
                        else if (ifield.Name.Equals("duplicate", StringComparison.InvariantCultureIgnoreCase))
                        {
                            duplicatedup = string.Format("{0}.duplicate", stablename);
                            continue;
                        }
                        else
                            atableAddFields = atableAddFields + ", " + atablename + "." + ifield.Name;
                    }

                }
                ITable ctable = iworkspace.OpenTable(ctablename);
                fields = ctable.Fields;
                for (int i = 0; i < fields.FieldCount; i++)
                {
                    IField ifield = fields.get_Field(i);
                    // The other table's standard or duplicate is selected in place of the temp
                    // table's only when the attribute table lacked that column. Otherwise it is
                    // appended like any other column, and in the copy loop its value lands in the
                    // same "standard" or "duplicate" output field.
                    if ((string.IsNullOrEmpty(standarddup)) && (ifield.Name.Equals("standard", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        standarddup = string.Format("{0}.standard", ctablename);
                        continue;
                    }
                    else if ((string.IsNullOrEmpty(duplicatedup)) && (ifield.Name.Equals("duplicate", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        duplicatedup = string.Format("{0}.duplicate", ctablename);
                        continue;
                    }
                    else
                        atableAddFields = atableAddFields + ", " + ctablename + "." + ifield.Name;
                }
                if (string.IsNullOrEmpty(standarddup))
                    standarddup = string.Format("{0}.standard", stablename);

                if (string.IsNullOrEmpty(duplicatedup))
                    duplicatedup = string.Format("{0}.duplicate", stablename);

                // The select list order is temp objectid, sample, x, y, z, the chosen standard,
                // the chosen duplicate, temp lithology, then the appended columns.
                strSubFields = string.Format("{0}, {1}, {2}, {3}.lithology{4}", strSubFields, standarddup, duplicatedup, stablename, atableAddFields);
                queryDef.SubFields = strSubFields;

                // Both conditions must hold, so a sample has to appear in all three tables to be
                // merged.
                queryDef.WhereClause = string.Format("{0}.sample = {1}.sample AND {0}.sample = {2}.sample", stablename, atablename, ctablename);
            }
            ICursor icursor = queryDef.Evaluate();

            //generate table layer
            //STEP 1. create output table
            IFieldEdit fldEdit = null;
            IFields flds = new FieldsClass();
            IFieldsEdit fldsE = (IFieldsEdit)flds;

            List<string> alreadyAddFieldName = new List<string>();
            //create OBJECTID (OID) field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "ObjectID";
            fldEdit.Name_2 = "ObjectID";
            fldEdit.Type_2 = esriFieldType.esriFieldTypeOID;
            fldEdit.IsNullable_2 = false;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);
            alreadyAddFieldName.Add("ObjectID".ToLower());

            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "Sample";
            fldEdit.Name_2 = "Sample";
            fldEdit.IsNullable_2 = false;
            fldEdit.Length_2 = 50;
            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            fldsE.AddField(fldEdit);
            alreadyAddFieldName.Add("Sample".ToLower());

            //create surveyID field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "SurveyID";
            fldEdit.Name_2 = "SurveyID";
            fldEdit.Type_2 = esriFieldType.esriFieldTypeInteger;
            fldEdit.IsNullable_2 = true;
            fldsE.AddField(fldEdit);
            alreadyAddFieldName.Add("SurveyID".ToLower());

            IFields ifields = icursor.Fields;
            for (int i = 0; i < ifields.FieldCount; i++)
            {
                IField ifield = ifields.get_Field(i);
                // The attribute prefix is stripped only when that table is part of the query. Here
                // the alias is set to the stripped name, not to the source alias.
                string tmpFieldName = ifield.Name.Replace(stablename + ".", string.Empty).Replace(ctablename + ".", string.Empty);
                if (bhasAttrtable)
                {
                    tmpFieldName = tmpFieldName.Replace(atablename + ".", string.Empty);
                }

                if (!alreadyAddFieldName.Contains(tmpFieldName.ToLower()))
                {
                    alreadyAddFieldName.Add(tmpFieldName.ToLower());
                    switch (ifield.Type)
                    {
                        case esriFieldType.esriFieldTypeSmallInteger:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = tmpFieldName;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeSmallInteger;
                            fldEdit.IsNullable_2 = true;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeInteger:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = tmpFieldName;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeInteger;
                            fldEdit.IsNullable_2 = true;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeSingle:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = tmpFieldName;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeSingle;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeDouble:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = tmpFieldName;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeString:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = tmpFieldName;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Length_2 = ifield.Length;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
                            fldsE.AddField(fldEdit);
                            break;
                        case esriFieldType.esriFieldTypeDate:
                            fldEdit = new FieldClass();
                            fldEdit.AliasName_2 = tmpFieldName;
                            fldEdit.Name_2 = tmpFieldName;
                            fldEdit.Type_2 = esriFieldType.esriFieldTypeDate;
                            fldsE.AddField(fldEdit);
                            break;
                        default:
                            //do nothing
                            break;
                    }
                }
            }


            UID uid = new UIDClass();
            uid.Value = "esriGeodatabase.Object";

            //delete same-name table class
            List<SystemObj> tableSystemObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.MergeData.ToString(), survey.ID);
            int n = 0;
            bool bhas = false;
            // The first candidate name V is the validated merge prefix plus the survey name. Only
            // names held in this survey's MergeData records count as taken; a table that exists
            // without a record is dropped and replaced below.
            string validatedTablename = fgdbdsWorkspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["merge"] + survey.Name);
            foreach (SystemObj item in tableSystemObjList)
            {
                if (item.Name.Equals(validatedTablename))
                {
                    bhas = true;
                    break;
                }
            }

            // If V is not recorded, the candidate becomes the validated prefix plus the survey
            // name, "_" and datasetname. That name is used as it is unless it too is recorded.
            if (!bhas)
            {
                validatedTablename = fgdbdsWorkspace.GetValidateTableName(ConfigurationUtil.GetTablePrefix()["merge"] + survey.Name + "_" + datasetname);
                foreach (SystemObj item in tableSystemObjList)
                {
                    if (item.Name.Equals(validatedTablename))
                    {
                        bhas = true;
                        break;
                    }
                }
            }

            // When the candidate is recorded, the first n from 0 whose "candidate_n" is unrecorded
            // is appended. Example: records V and V_0 give V_1. Records with no V give the
            // datasetname form, unchanged.
            if (bhas)
            {
                while (true)
                {
                    foreach (SystemObj item in tableSystemObjList)
                    {
                        if (item.Name.Equals(string.Concat(validatedTablename, "_", n.ToString())))
                        {
                            bhas = true;
                            break;
                        }
                    }
                    if (!bhas)
                    {
                        validatedTablename = string.Concat(validatedTablename, "_", n.ToString());
                        break;
                    }
                    else
                    {
                        bhas = false;
                        n = n + 1;
                    }
                }
            }

            //delete exsiting tablename
            if (fgdbdsWorkspace.HasTable(validatedTablename))
            {
                // Whatever table already holds the chosen name is dropped before the new one is
                // created.
                fgdbdsWorkspace.DropTable(validatedTablename);
            }

            ITable table = iworkspace.CreateTable(validatedTablename, flds, uid, null, "");
            Dictionary<string, int> unqualifiedData = new Dictionary<string, int>();
            IRowBuffer irowbuffer = table.CreateRowBuffer();

            ICursor tablecursor = table.Insert(true);
            int iRow = 0;
            IRow ifilerow = icursor.NextRow();
            while (ifilerow != null)
            {
                bool bfident = false;
                for (int i = 0; i < ifields.FieldCount; i++)
                {
                    IField ifield = ifields.get_Field(i);

                    // The copy loop below matches the schema step: prefixes are stripped,
                    // ObjectIDs are skipped, and values go to same-named fields, with the later
                    // duplicate winning. As in CreateMergedSurvey, a row whose insert fails is
                    // left out outside testing mode.
                    string tmpFieldName = ifield.Name.Replace(stablename + ".", string.Empty).Replace(ctablename + ".", string.Empty);
                    if (bhasAttrtable)
                    {
                        tmpFieldName = tmpFieldName.Replace(atablename + ".", string.Empty);
                    }
                    if (tmpFieldName.ToLower().Equals("objectid"))
                        continue;
                    Int32 iEditIndex = table.FindField(tmpFieldName);
                    irowbuffer.set_Value(iEditIndex, ifilerow.get_Value(i));
                    if ((tmpFieldName.ToLower().Equals("sample")) && (!bfident))
                    {
                        unqualifiedData[ifilerow.get_Value(i).ToString()] = 0;
                        bfident = true;
                    }

                }
                try
                {
                    tablecursor.InsertRow(irowbuffer);
                    iRow++;
                    if ((iRow % 50) == 0)
                    {
                        // Progress uses the temp table's row count; for example, 300 inserted of
                        // 1200 gives 25.
                        if (!(fgdbdsWorkspace.DataProcessState(this, iRow * 100d / fgdbdsWorkspace.GetCountOfTable(stablename), "merging")))
                        {
                            return dtMergeData;
                        }
                    }

                }
                catch (COMException ex)
                {
                    if (ISys.bTestingSystemMode())
                        throw ex;
                }

                ifilerow = icursor.NextRow();
            }
            try
            {
                tablecursor.Flush();
            }
            catch (COMException ex)
            {
                if (ISys.bTestingSystemMode())
                    throw ex;
            }
            finally
            {
                if (Marshal.IsComObject(tablecursor)) Marshal.ReleaseComObject(tablecursor);
                if (Marshal.IsComObject(icursor)) Marshal.ReleaseComObject(icursor);
            }


            // The report has four columns. Survey-side rows fill survey_id and survey_sample, and
            // other-table rows fill assay_id and assay_sample.
            DataColumn dc;
            dc = new DataColumn("survey_id");
            dtMergeData.Columns.Add(dc);

            dc = new DataColumn("survey_sample");
            dtMergeData.Columns.Add(dc);

            dc = new DataColumn("assay_id");
            dtMergeData.Columns.Add(dc);

            dc = new DataColumn("assay_sample");
            dtMergeData.Columns.Add(dc);
            iRow = 0;
            ITable tablex = iworkspace.OpenTable(stablename);
            IQueryFilter tableFilter = new QueryFilterClass();
            tableFilter.WhereClause = "";
            // rowNum is the count for progress during this loop only.
            int rowNum = tablex.RowCount(tableFilter);
            ICursor cursor = tablex.Search(tableFilter, true);
            IRow row = cursor.NextRow();

            bool writeEmptyRow = false;
            while (row != null)
            {
                int idx = tablex.FindField("sample");
                // A temp-table sample that the copy did not record is reported with its ObjectID.
                // Example: temp samples A, B, C with B and C merged report A.
                if (!unqualifiedData.ContainsKey(row.get_Value(idx).ToString()))
                {
                    DataRow dr = dtMergeData.NewRow();
                    dr["survey_sample"] = row.get_Value(idx).ToString();
                    idx = tablex.FindField("objectid");
                    dr["survey_id"] = row.get_Value(idx).ToString();
                    dtMergeData.Rows.Add(dr);
                    writeEmptyRow = true;
                    iRow++;
                    if ((iRow % 50) == 0)
                    {
                        // On cancel, the partly filled report is returned, without the system
                        // object record or the notification.
                        if (!(fgdbdsWorkspace.DataProcessState(this, iRow * 100d / rowNum, "unqualified data")))
                        {
                            return dtMergeData;
                        }
                    }
                }
                row = cursor.NextRow();
            }
            // A blank row separates survey-side entries from the other table's entries. It is
            // added only when at least one survey-side row was written.
            if (writeEmptyRow)
            {
                DataRow dr1 = dtMergeData.NewRow();
                dtMergeData.Rows.Add(dr1);
            }

            if (Marshal.IsComObject(cursor)) Marshal.ReleaseComObject(cursor);

            //add unqualified assay data
            ITable tabley = iworkspace.OpenTable(ctablename);
            tableFilter = new QueryFilterClass();
            tableFilter.WhereClause = "";
            rowNum = tabley.RowCount(tableFilter);
            cursor = tabley.Search(tableFilter, true);
            row = cursor.NextRow();
            while (row != null)
            {
                int idx = tabley.FindField("sample");
                if (!unqualifiedData.ContainsKey(row.get_Value(idx).ToString()))
                {
                    DataRow dr = dtMergeData.NewRow();
                    dr["assay_sample"] = row.get_Value(idx).ToString();

                    idx = tabley.FindField("objectid");
                    dr["assay_id"] = row.get_Value(idx).ToString();
                    dtMergeData.Rows.Add(dr);
                    iRow++;
                    if ((iRow % 50) == 0)
                    {
                        if (!(fgdbdsWorkspace.DataProcessState(this, iRow * 100d / rowNum, "unqualified data")))
                        {
                            return dtMergeData;
                        }
                    }
                }
                row = cursor.NextRow();
            }

            if (Marshal.IsComObject(cursor)) Marshal.ReleaseComObject(cursor);

            // Records the chosen table name with datasetname, the MergeData type, the survey ID,
            // and the merged-in table name given with "reftable".
            SystemObj sysObj = new SystemObj(0, validatedTablename, datasetname, null, false, string.Empty, SystemInfoType.MergeData.ToString(), survey.ID, "reftable", tablename, DateTime.Now);
            fgdbdsWorkspace.CreateSystemObj(sysObj);

            fgdbdsWorkspace.DataSourceChange("survey", "createmergedataofsurvey", survey);

            #endregion merge survey/attribute/custom-survey

            return dtMergeData;
        }

        /// <summary>
        /// Writes the rows of an in-memory DataTable into a new geodatabase table and records it as
        /// an AssayResultLeveling system object for the survey. The schema is ObjectID, Sample,
        /// SurveyID when dt has that column, then every other column mapped from its .NET type. An
        /// unsupported type throws before any table is created or dropped. A cancel through
        /// DataProcessState returns before Flush, the recording and the notification.
        /// </summary>
        public void CreateLevelledDatasetFromDataTable(Survey survey, DataTable dt, string newTableName, string newDatasetName)
        {
            //STEP 1. create output table
            IFieldEdit fldEdit = null;
            IFields flds = new FieldsClass();
            IFieldsEdit fldsE = (IFieldsEdit)flds;

            //create OBJECTID (OID) field
            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "ObjectID";
            fldEdit.Name_2 = "ObjectID";
            fldEdit.Type_2 = esriFieldType.esriFieldTypeOID;
            fldEdit.IsNullable_2 = false;
            fldEdit.Required_2 = true;
            fldsE.AddField(fldEdit);

            fldEdit = new FieldClass();
            fldEdit.AliasName_2 = "Sample";
            fldEdit.Name_2 = "Sample";
            fldEdit.IsNullable_2 = false;
            fldEdit.Length_2 = 50;
            fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            fldsE.AddField(fldEdit);

            //create surveyID field
            if (dt.Columns.Contains("surveyid"))
            {
                fldEdit = new FieldClass();
                fldEdit.AliasName_2 = "SurveyID";
                fldEdit.Name_2 = "SurveyID";
                fldEdit.Type_2 = esriFieldType.esriFieldTypeInteger;
                fldEdit.IsNullable_2 = true;
                fldsE.AddField(fldEdit);
            }
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn dc = dt.Columns[i];
                string dcName = dc.ColumnName;
                if ((!dcName.ToLower().Equals("sample")) && (!dcName.ToLower().Equals("objectid")) && (!dcName.ToLower().Equals("surveyid")))
                {
                    fldEdit = new FieldClass();

                    fldEdit.AliasName_2 = dcName;
                    fldEdit.Name_2 = dcName;
                    Type dcType = dc.DataType;
                    // Int16, Int32, Single, Double, string and DateTime columns map to the
                    // matching geodatabase types; a decimal column, for example, throws. Among
                    // string columns, only "duplicate" and "standard" are marked nullable, and no
                    // string length is set here.
                    if (dcType == typeof(Int16))
                    {
                        fldEdit.Type_2 = esriFieldType.esriFieldTypeSmallInteger;
                        fldEdit.IsNullable_2 = true;
                    }
                    else if (dcType == typeof(Int32))
                    {
                        fldEdit.Type_2 = esriFieldType.esriFieldTypeInteger;
                        fldEdit.IsNullable_2 = true;
                    }
                    else if (dcType == typeof(Single))
                    {
                        fldEdit.Type_2 = esriFieldType.esriFieldTypeSingle;
                        fldEdit.IsNullable_2 = true;
                    }
                    else if (dcType == typeof(System.Double))
                    {
                        fldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
                        fldEdit.IsNullable_2 = true;
                    }
                    else if (dcType == typeof(string))
                    {
                        fldEdit.Type_2 = esriFieldType.esriFieldTypeString;
                        if ((dcName.ToLower().Equals("duplicate")) || (dcName.ToLower().Equals("standard")))
                        {
                            fldEdit.IsNullable_2 = true;
                        }
                    }
                    else if (dcType == typeof(DateTime))
                    {
                        fldEdit.Type_2 = esriFieldType.esriFieldTypeDate;
                    }
                    else
                    {
                        throw new Exception("Unrecognized data type writing DataTable to geodatabase table");
                    }

                    fldsE.AddField(fldEdit);
                }

            }


            UID uid = new UIDClass();
            uid.Value = "esriGeodatabase.Object";

            //delete same-name table class
            List<SystemObj> tableSystemObjList = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.AssayResultLeveling.ToString(), survey.ID);
            int n = 0;
            bool bhas = false;
            foreach (SystemObj item in tableSystemObjList)
            {
                if (item.Name.Equals(newTableName))
                {
                    bhas = true;
                    break;
                }
            }

            if (bhas)
            {
                while (true)
                {
                    foreach (SystemObj item in tableSystemObjList)
                    {
                        if (item.Name.Equals(string.Concat(newTableName, "_", n.ToString())))
                        {
                            bhas = true;
                            break;
                        }
                    }
                    if (!bhas)
                    {
                        newTableName = string.Concat(newTableName, "_", n.ToString());
                        break;
                    }
                    else
                    {
                        bhas = false;
                        n = n + 1;
                    }
                }
            }

            //delete exsiting tablename
            if (fgdbdsWorkspace.HasTable(newTableName))
            {
                fgdbdsWorkspace.DropTable(newTableName);
            }
            ITable table = iworkspace.CreateTable(newTableName, flds, uid, null, "");
            Dictionary<string, int> unqualifiedData = new Dictionary<string, int>();
            IRowBuffer irowbuffer = table.CreateRowBuffer();

            ICursor tablecursor = table.Insert(true);
            int iRow = 0;
            // Select with no filter returns every row. The copy walks the output fields and reads
            // the DataRow column of the same name. Every output field, Sample included, must
            // therefore exist as a column of dt, or the indexer throws.
            DataRow[] dataRows = dt.Select();
            foreach (var ifilerow in dataRows)
            {
                for (int i = 0; i < flds.FieldCount; i++)
                {
                    IField ifield = flds.get_Field(i);
                    string fname = ifield.Name;

                    if (!fname.ToLower().Equals("objectid"))
                    {
                        Int32 iEditIndex = table.FindField(fname);
                        if (iEditIndex != -1)
                        {
                            object objFld = ifilerow[fname];
                            // A double exactly equal to -1e32 is stored as DBNull. Every other
                            // value, DBNull included, is passed through unchanged.
                            if (objFld.GetType() == typeof(double))
                            {
                                if ((double)objFld == -1e32)
                                {
                                    irowbuffer.set_Value(iEditIndex, DBNull.Value);
                                }
                                else
                                {
                                    irowbuffer.set_Value(iEditIndex, objFld);
                                }
                            }
                            else
                            {
                                irowbuffer.set_Value(iEditIndex, objFld);
                            }
                        }
                    }
                }

                try
                {
                    // Outside testing mode, a COMException on one row is swallowed and that row is
                    // left out.
                    tablecursor.InsertRow(irowbuffer);
                    iRow++;
                    if ((iRow % 50) == 0)
                    {
                        // Here progress is the raw count of inserted rows with an empty message,
                        // not a percentage. A false return stops before Flush and before the table
                        // is recorded.
                        if (!(fgdbdsWorkspace.DataProcessState(this, iRow, string.Empty)))
                        {
                            return;
                        }
                    }
                }
                catch (COMException ex)
                {
                    if (ISys.bTestingSystemMode())
                        throw ex;
                }
            }
            try
            {
                tablecursor.Flush();
            }
            catch (COMException ex)
            {
                if (ISys.bTestingSystemMode())
                    throw ex;
            }
            finally
            {
                if (Marshal.IsComObject(tablecursor)) Marshal.ReleaseComObject(tablecursor);
            }

            // Here tablename is the class field, the survey table's name, because this method has
            // no parameter of that name. The output is recorded under newDatasetName.
            SystemObj sysObj = new SystemObj(0, newTableName, newDatasetName, null, false, string.Empty, SystemInfoType.AssayResultLeveling.ToString(), survey.ID, "reftable", tablename, DateTime.Now);
            fgdbdsWorkspace.CreateSystemObj(sysObj);

            // This uses the same action string as CreateMergeDataOfSurvey, so both outputs are
            // announced alike.
            fgdbdsWorkspace.DataSourceChange("survey", "createmergedataofsurvey", survey);
        }

        /// <summary>
        /// Wraps the inherited OutputTableToXML output in a Survey element. Both the start and the
        /// matching end element are written here.
        /// </summary>
        public void OutputSurveyToXML(XmlWriter writer)
        {
            writer.WriteStartElement("Survey");
            OutputTableToXML(writer);
            writer.WriteEndElement();
        }
    }
}
