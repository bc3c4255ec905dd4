/*
 * Stores geochemical sample batches as rows of a geodatabase table and converts between those rows
 * and BatchObj instances. The table name comes from two configured prefixes, and the table is
 * built by CreateTable before any row operation can succeed. Create, update and delete each finish
 * by reporting the change to the data source workspace, so listeners there see every successful
 * write. Reads and updates go through the inherited GetCursor/ReleaseCursor pair, and every method
 * releases its cursor on each exit path. Deleting is refused while any assay data in the batch's
 * survey still refers to the batch.
 */
using System;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Carto;
using System.Collections.Generic;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Objects;
using System.Xml;
using Ixritra.Geochemistry.Dao.Workspace;


namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// Data access object for batches; it relies on the inherited table, GetCursor, ReleaseCursor
    /// and OutputTableToXML members of DaoObject.
    /// </summary>
    class BatchDao : DaoObject, IBatch
    {
        /// <summary>
        /// Keeps both workspaces for later calls; the feature workspace creates and opens the
        /// table, the other receives change notifications and resolves surveys and assays.
        /// </summary>
        public BatchDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
            : base()
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;

            // For example, prefixes "SYS" and "GFA" give the table name "SYS_GFA_Batch".
            tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_Batch";

        }

        /// <summary>
        /// Defines the schema: an object ID, five text fields, a double Weight and an integer
        /// SurveyID that links each batch to its survey.
        /// </summary>
        public void CreateTable()
        {
            IFieldEdit ifieldEdit = null;

            IFields iFields = new FieldsClass();
            IFieldsEdit iFieldsEdit = (IFieldsEdit)iFields;

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "ObjectID";
            ifieldEdit.Name = "ObjectID";
            ifieldEdit.Type = esriFieldType.esriFieldTypeOID;
            ifieldEdit.IsNullable = false;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "Name";
            ifieldEdit.Name = "Name";
            ifieldEdit.IsNullable = true;
            // Text lengths set here are read back by ObjectToRow, which truncates values to fit.
            ifieldEdit.Length = 100;
            ifieldEdit.Type = esriFieldType.esriFieldTypeString;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "Lab";
            ifieldEdit.Name = "Lab";
            ifieldEdit.IsNullable = true;
            ifieldEdit.Length = 100;
            ifieldEdit.Type = esriFieldType.esriFieldTypeString;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);    

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "Weight";
            ifieldEdit.Name = "Weight";
            ifieldEdit.IsNullable = true;
            ifieldEdit.Type = esriFieldType.esriFieldTypeDouble;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "AnalyticalMethod";
            ifieldEdit.Name = "AnalyticalMethod";
            ifieldEdit.IsNullable = true;
            ifieldEdit.Length = 100;
            ifieldEdit.Type = esriFieldType.esriFieldTypeString;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "SamplePreparation";
            ifieldEdit.Name = "SamplePreparation";
            ifieldEdit.IsNullable = true;
            ifieldEdit.Length = 100;
            ifieldEdit.Type = esriFieldType.esriFieldTypeString;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "Description";
            ifieldEdit.Name = "Description";
            ifieldEdit.IsNullable = true;
            // Description allows 250 characters, more than the 100 given to the other text fields.
            ifieldEdit.Length = 250;
            ifieldEdit.Type = esriFieldType.esriFieldTypeString;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);      

            ifieldEdit = new FieldClass();
            ifieldEdit.AliasName = "SurveyID";
            ifieldEdit.Name = "SurveyID";
            ifieldEdit.Type = esriFieldType.esriFieldTypeInteger;
            ifieldEdit.IsNullable = true;
            ifieldEdit.Required = true;
            iFieldsEdit.AddField(ifieldEdit);  

            // The table is registered with the plain geodatabase object class, with no class
            // extension and an empty configuration keyword.
            UID classId = new UIDClass();
            classId.Value = "esriGeodatabase.Object";
            iworkspace.CreateTable(tablename, iFields, classId, null,"");
        }

        /// <summary>
        /// Inserts a new row and writes the generated object ID back into batchobj, so callers can
        /// use the ID right after this returns.
        /// </summary>
        public void CreateBatch(BatchObj batchobj)
        {
            ITable itable = iworkspace.OpenTable(tablename);
            IRow irow = itable.CreateRow();
            ObjectToRow(batchobj, itable, irow);
            // The object ID exists only after Store, so it must be read after this call, not
            // before.
            irow.Store();
            int iobjectidindex = itable.FindField("objectid");
            batchobj.ID = (int)irow.get_Value(iobjectidindex);
            fgdbdsWorkspace.DataSourceChange("Batch", "create", batchobj);
        }

        /// <summary>
        /// Rewrites the stored row whose object ID matches batchobj.ID; the object must already
        /// have been created, or an exception is thrown.
        /// </summary>
        public void UpdateBatch(BatchObj batchobj)
        {
            string strFilter = string.Format("objectid={0}", batchobj.ID);
            // Only one row can match, because the filter is on the unique object ID.
            ICursor icursor = GetCursor(strFilter, false);
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                ObjectToRow(batchobj, table, irow);
                irow.Store();
                ReleaseCursor(icursor);
                fgdbdsWorkspace.DataSourceChange("Batch", "update", batchobj);
                return;
            }
            else
            {
                ReleaseCursor(icursor);
                throw new Exception("update exception - batchobj object did not persist yet.");
            }
        }

        /// <summary>
        /// Copies batch fields into a row, truncating each text value to its field's length; for
        /// example, a 120-character name is stored as its first 100 characters. Every string
        /// property and SampleSurvey must be non-null, since their members are read directly.
        /// </summary>
        static void ObjectToRow(BatchObj batchObj, ITable table, IRow irow)
        {
            int iindex = 0;
            int iallowablelength = 0;
            string valuestr = string.Empty;

            iindex = table.FindField("name");
            iallowablelength = table.Fields.get_Field(iindex).Length;
            valuestr = batchObj.Name.Length > iallowablelength ? batchObj.Name.Substring(0, iallowablelength) : batchObj.Name;
            irow.set_Value(iindex, valuestr);

            iindex = table.FindField("description");
            iallowablelength = table.Fields.get_Field(iindex).Length;
            valuestr = batchObj.Description.Length > iallowablelength ? batchObj.Description.Substring(0, iallowablelength) : batchObj.Description;
            irow.set_Value(iindex, valuestr);

            iindex = table.FindField("lab");
            iallowablelength = table.Fields.get_Field(iindex).Length;
            valuestr = batchObj.Lab.Length > iallowablelength ? batchObj.Lab.Substring(0, iallowablelength) : batchObj.Lab;
            irow.set_Value(iindex, valuestr);

            iindex = table.FindField("weight");
            // Weight is numeric, so it has no length check.
            irow.set_Value(iindex, batchObj.Weight);

            iindex = table.FindField("analyticalmethod");
            iallowablelength = table.Fields.get_Field(iindex).Length;
            valuestr = batchObj.AnalyticalMethod.Length > iallowablelength ? batchObj.AnalyticalMethod.Substring(0, iallowablelength) : batchObj.AnalyticalMethod;
            irow.set_Value(iindex, valuestr);

            iindex = table.FindField("samplepreparation");
            iallowablelength = table.Fields.get_Field(iindex).Length;
            valuestr = batchObj.SamplePreparation.Length > iallowablelength ? batchObj.SamplePreparation.Substring(0, iallowablelength) : batchObj.SamplePreparation;
            irow.set_Value(iindex, valuestr);

            iindex = table.FindField("surveyid");
            // Stores only the survey's ID; the survey itself is resolved again through
            // GetSurveyOfBatch.
            irow.set_Value(iindex, batchObj.SampleSurvey.ID);
        }

        /// <summary>
        /// Fills a batch from a row. SurveyID is not copied here, so the returned object's
        /// SampleSurvey is left as BatchObj sets it; GetSurveyOfBatch gives the linked survey.
        /// </summary>
        static private void RowToObject(BatchObj batchObj, ITable table, IRow irow)
        {
            int iindex = 0;

            iindex = table.FindField("objectid");
            batchObj.ID = (int)irow.get_Value(iindex);

            iindex = table.FindField("name");
            batchObj.Name = (string)irow.get_Value(iindex);

            iindex = table.FindField("description");
            // Description is read with as, so a value that is not a string yields null; the other
            // fields use direct casts, which throw if the stored value is not of the expected
            // type.
            batchObj.Description = irow.get_Value(iindex) as string;

            iindex = table.FindField("lab");
            batchObj.Lab = (string)irow.get_Value(iindex);

            iindex = table.FindField("weight");
            batchObj.Weight = (double)irow.get_Value(iindex);

            iindex = table.FindField("analyticalmethod");
            batchObj.AnalyticalMethod = (string)irow.get_Value(iindex);

            iindex = table.FindField("samplepreparation");
            batchObj.SamplePreparation = (string)irow.get_Value(iindex);       
        }

        /// <summary>
        /// Returns true after deleting the batch row, or false with a message in strError when the
        /// row is missing or assay data still refers to the batch.
        /// </summary>
        public bool bDeleteBatch(BatchObj batchobj, ref string strError)
        {
            string strFilter = string.Format("objectid={0}", batchobj.ID);
            ICursor icursor = GetCursor(strFilter, false);
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                // confirm that we don't have any assay data of this batch, which means for each element, there is no assay with its batchid set to the batchobj.ies
                Survey survey = GetSurveyOfBatch(batchobj);

                // Each system object of the AssayResult type for the survey names one element;
                // every element is checked for assays of this batch.
                List<SystemObj> listsystemobj = fgdbdsWorkspace.GetSystemObjByRef(SystemInfoType.AssayResult.ToString(), survey.ID);

                foreach (SystemObj systemobj in listsystemobj)
                {
                    string strelement = systemobj.Name;
                    if (fgdbdsWorkspace.HasAssayElementOfBatch(strelement, batchobj))
                    {
                        // The cursor is released before the early return, because the row is left
                        // in place.
                        ReleaseCursor(icursor);
                        strError = "Unable to delete the existing batch because it has assay data tied to it. Delete it first and re-try.";
                        return false;
                    }
                }
                
                // delete batch
                irow.Delete();

                ReleaseCursor(icursor);
                // The change is reported only after the row is removed and the cursor freed.
                fgdbdsWorkspace.DataSourceChange("Batch", "delete", batchobj);
            }
            else
            {
                ReleaseCursor(icursor);
                strError = "Unable to delete batch " + batchobj.SampleSurvey.Name + ". It was not found in the workspace.";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public BatchObj GetBatchByID(int id)
        {
            BatchObj batchobj = null;
            string strFilter = string.Format("objectid={0}", id);
            ICursor icursor = GetCursor(strFilter, true);
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                batchobj = new BatchObj();
                RowToObject(batchobj, table, irow);
            }
            ReleaseCursor(icursor);
            return batchobj;
        }

        /// <summary>
        /// Returns every batch whose SurveyID equals the survey's ID, or an empty list when none
        /// do.
        /// </summary>
        public List<BatchObj> GetBatchOfSurvey(Survey survey)
        {
            List<BatchObj> listbatchobj = new List<BatchObj>();

            string strFilter = string.Format("surveyid={0}", survey.ID);
            ICursor icursor = GetCursor(strFilter, true);
            IRow irow = icursor.NextRow();
            while (irow != null)
            {
                BatchObj batchobj = new BatchObj();
                RowToObject(batchobj, table, irow);
                listbatchobj.Add(batchobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);
            return listbatchobj;
        }

        public List<BatchObj> GetAllBatch()
        {
            List<BatchObj> listbatchobj = new List<BatchObj>();

            // An empty filter selects every row of the table.
            ICursor icursor = GetCursor("", true);
            IRow irow = icursor.NextRow();
            while (irow != null)
            {
                BatchObj batchobj = new BatchObj();
                RowToObject(batchobj, table, irow);
                listbatchobj.Add(batchobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);
            return listbatchobj;
        }

        /// <summary>
        /// Reads the stored SurveyID and asks the workspace for that survey; returns null when no
        /// batch row has this ID.
        /// </summary>
        public Survey GetSurveyOfBatch(BatchObj batchobj)
        {
            Survey survey = null;

            string strFilter = string.Format("objectid={0}", batchobj.ID);
            ICursor icursor = GetCursor(strFilter, true);
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                int iindex = 0;
                iindex = table.FindField("surveyid");
                int isurveyid = (int)irow.get_Value(iindex);
                survey = fgdbdsWorkspace.GetSurveyByID(isurveyid);
            }
            ReleaseCursor(icursor);
            return survey;
        }

        /// <summary>
        /// Wraps the table's XML output in a Batch element; the writer must be at a position where
        /// an element may start.
        /// </summary>
        public void OutputBatchToXML(XmlWriter writer)
        {
            writer.WriteStartElement("Batch");
            OutputTableToXML(writer);
            writer.WriteEndElement();
        }
    }
}
