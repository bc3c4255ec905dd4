/*
 * Stores project records in a geodatabase table and maps between Project objects and that table's
 * rows. The table name is built from two configured prefixes, and CreateTable makes the table that
 * the other methods open or query. Writes go through ObjectToRow and reads through RowToObject.
 * Create, update and delete each report the change to the data-source workspace once the row has
 * been stored or deleted. Project names are kept unique regardless of letter case, and
 * GetProjectByName is the check used before creating or updating.
 */
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Utilities;
using Ixritra.Geochemistry.Objects;
using System.Xml;

namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// sytem level data operation implementation. 
    /// </summary>
    internal class ProjectDao:DaoObject, IProject
    {
        public ProjectDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;
            // The name has the form systemPrefix_gfaPrefix_Project, so every instance built with
            // the same configuration addresses the same table.
            this.tablename = ConfigurationUtil.GetSystemPrefix() + "_"+ ConfigurationUtil.GetGFAPrefix()+ "_Project";
        }

        #region IProject Members

        /// <summary>
        /// create gfa project table.
        /// </summary>
        public void CreateTable()
        {
            // One field variable is reused, and a new FieldClass is assigned before each column is
            // configured and added to the fields collection.
            IFieldEdit iField = null;
            IFields iFields = new FieldsClass();
            IFieldsEdit iFieldsEdit = (IFieldsEdit)iFields;

            // The OID column's value comes from the geodatabase when a row is stored, and
            // CreateProject reads it back after Store.
            iField = new FieldClass();
            iField.AliasName = "ObjectID";
            iField.Name = "ObjectID";
            iField.Type = ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeOID;
            iField.IsNullable = false;
            iField.Required=true;
            iFieldsEdit.AddField((IField)iField);

            iField = new FieldClass();
            iField.AliasName = "Name";
            iField.Name = "Name";
            iField.IsNullable = false;
            // The 100-character limit set here is read back at run time by ObjectToRow, which
            // truncates longer names to fit.
            iField.Length = 100;
            iField.Type = ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeString;
            iField.Required = true;
            iFieldsEdit.AddField((IField)iField);

            iField = new FieldClass();
            iField.AliasName = "Company";
            iField.Name = "Company";
            iField.IsNullable = true;
            iField.Length = 250;
            iField.Type = ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeString;
            iField.Required = true;
            iFieldsEdit.AddField((IField)iField);

            iField = new FieldClass();
            iField.AliasName = "Description";
            iField.Name = "Description";
            iField.IsNullable = true;
            iField.Length = 250;
            iField.Type = ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeString;
            iField.Required = true;
            iFieldsEdit.AddField((IField)iField);

            iField = new FieldClass();
            iField.AliasName = "CreatedBy";
            iField.Name = "CreatedBy";
            iField.IsNullable = true;
            iField.Length = 100;
            iField.Type = ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeString;
            iField.Required = true;
            iFieldsEdit.AddField((IField)iField);

            iField = new FieldClass();
            iField.AliasName = "CreatedDate";
            iField.Name = "CreatedDate";
            iField.IsNullable = true;
            // The date column has no length, and ObjectToRow writes CreateDate into it without
            // trimming.
            iField.Type = ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeDate;
            iField.Required = true;
            iFieldsEdit.AddField((IField)iField);

            // The CLSID passed is the plain esriGeodatabase.Object row class, with no extension
            // class and an empty configuration keyword.
            UID uid = new UIDClass();
            uid.Value = "esriGeodatabase.Object";
            iworkspace.CreateTable(this.tablename, iFields, uid, null, "");
        }

        /// <summary>
        /// create a project.
        /// </summary>
        /// <param name="project">a project to be created.</param>
        public void CreateProject(Project project)
        {
            // A null or empty name is rejected before the table is touched.
            if (project.Name == null || project.Name.Length < 1)
            {
                throw new Exception("empty name error in creating.");
            }            
            // The duplicate check ignores letter case because GetProjectByName compares
            // lower-cased names, so creating "alpha" while "Alpha" exists throws.
            if (GetProjectByName(project.Name) != null)
            {
                throw new Exception("a project with the same name already exists.");
            }

            ITable itable = iworkspace.OpenTable(this.tablename);
            // The ObjectID only exists once Store has run, which is why it is read after Store and
            // not right after CreateRow.
            IRow irow = itable.CreateRow();

            ObjectToRow(project, itable, irow);
            irow.Store();

            //return the objectId
            int index = itable.FindField("objectid");
            // The new ObjectID is written back into the caller's Project, so later updates and
            // deletes can find the row by ID.
            project.ID = (int)irow.get_Value(index);
            // Listeners are told about the new project only after the row has been stored and its
            // ID has been set.
            fgdbdsWorkspace.DataSourceChange("project", "create", project);                    
        }

        /// <summary>
        /// update project.
        /// </summary>
        /// <param name="project">a project to be updated</param>
        public void UpdateProject(Project project)
        {
            if (project.Name == null || project.Name.Length < 1)
            {
                throw new Exception("empty name error in updating.");
            }            
            // A same-named row is allowed only if it is this record: renaming project 5 to a name
            // held by project 7 throws, while saving project 5 under its own name in a different
            // case passes.
            Project oldproject = GetProjectByName(project.Name);
            if (oldproject != null)
            {
                if (oldproject.ID.ToString() != project.ID.ToString())
                {
                    throw new Exception("name duplicate error in updating.");
                }
            }
            
            // The row is located by ObjectID rather than by name, so an update can change the
            // name.
            string queryStr = string.Format("objectid={0}", project.ID);
            ICursor icursor = GetCursor(queryStr, false);
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                // This uses the inherited table field rather than opening the table by name as
                // CreateProject does.
                ObjectToRow(project, this.table, irow);
                irow.Store();

                // The cursor is released on both branches, before notifying listeners or throwing.
                ReleaseCursor(icursor);
                fgdbdsWorkspace.DataSourceChange("project", "update", project);                
            }
            else
            {
                ReleaseCursor(icursor);
                throw new Exception("update exception - project object did not persist yet.");
            }
        }

        /// <summary>
        /// Copies a Project's values into a row without storing it, so callers must call Store
        /// afterwards. Text columns are cut to the length read from the table schema, and the
        /// ObjectID is never written here.
        /// </summary>
        private static void ObjectToRow(Project project, ITable table, IRow irow)
        {
            int fieldIndex = 0;
            int fieldLength = 0;
            string trimmedString = string.Empty;

            fieldIndex = table.FindField("name");
            fieldLength = table.Fields.get_Field(fieldIndex).Length;
            // Text longer than the field's defined length is cut to fit, so a 120-character name
            // keeps its first 100 characters. A null Company or Description is stored as null.
            trimmedString = project.Name.Length > fieldLength ? project.Name.Substring(0, fieldLength) : project.Name;
            irow.set_Value(fieldIndex, trimmedString);
           
            fieldIndex = table.FindField("company");
            fieldLength = table.Fields.get_Field(fieldIndex).Length;
            trimmedString = project.Company != null && project.Company.Length > fieldLength ? project.Company.Substring(0, fieldLength) : project.Company;
            irow.set_Value(fieldIndex, trimmedString);

            fieldIndex = table.FindField("description");
            fieldLength = table.Fields.get_Field(fieldIndex).Length;
            trimmedString = project.Description != null && project.Description.Length > fieldLength ? project.Description.Substring(0, fieldLength) : project.Description;
            irow.set_Value(fieldIndex, trimmedString);            

            fieldIndex = table.FindField("createdby");
            // CreatedBy and CreateDate are written as given, without any trimming.
            irow.set_Value(fieldIndex, project.CreatedBy);            

            fieldIndex = table.FindField("createddate");
            irow.set_Value(fieldIndex, project.CreateDate);            
        }

        /// <summary>
        /// Fills an existing Project from a row. Name is cast directly, while the other text fields
        /// use as, which yields null for any value that is not a string.
        /// </summary>
        private static void RowToObject(Project project, ITable table, IRow irow)
        {
            int fieldIndex = 0;

            fieldIndex = table.FindField("objectid");
            project.ID = (int)irow.get_Value(fieldIndex);          

            fieldIndex = table.FindField("name");
            project.Name=  (string)irow.get_Value(fieldIndex);            

            fieldIndex = table.FindField("company");
            project.Company= irow.get_Value(fieldIndex) as string;            

            fieldIndex = table.FindField("description");
            project.Description= irow.get_Value(fieldIndex) as string;            

            fieldIndex = table.FindField("createdby");
            project.CreatedBy= irow.get_Value(fieldIndex) as string;

            fieldIndex = table.FindField("createddate");
            // A null in the company, description or createdby field reads back as null; a null
            // createddate leaves the date the object was built with.
            if (irow.get_Value(fieldIndex) is DateTime)
                project.CreateDate= (DateTime)irow.get_Value(fieldIndex);
        }

        /// <summary>
        /// delete a project.
        /// </summary>
        /// <param name="project">a project to be deleted</param>
        public void DeleteProject(Project project)
        {         
            string queryStr = string.Format("objectid={0}", project.ID);
            ICursor icursor = GetCursor(queryStr, false);
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                // The project's surveys are deleted before the project row, so if the survey
                // deletion throws, the project row is not deleted.
                fgdbdsWorkspace.DeleteBulkSurvey(fgdbdsWorkspace.GetSurveyOfProject(project)); 
                irow.Delete();
                ReleaseCursor(icursor);
                fgdbdsWorkspace.DataSourceChange("project", "delete", project);
            }
            else
            {
                ReleaseCursor(icursor);
                throw new Exception("delete exception - project object did not persist yet.");
            }
        }

        /// <summary>
        /// get a project by objectId.
        /// </summary>
        /// <param name="id">objecid of project</param>
        /// <returns></returns>
        public Project GetProjectByID(int id)
        {
            // The method returns null when no row has the given ID.
            Project project = null;

            string queryStr = string.Format("objectid={0}", id);
            ICursor icursor = GetCursor(queryStr,true);
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                project = new Project();
                RowToObject(project,this.table,irow);
            }
            ReleaseCursor(icursor);

            return project;
        }

        /// <summary>
        /// get a project by name
        /// </summary>
        /// <param name="name">name of a project</param>
        /// <returns>project</returns>
        public Project GetProjectByName(string name)
        {
            Project project = null;

            // The name is lower-cased and single quotes are doubled for the SQL literal, so
            // "O'Neil" becomes lower(name)='o''neil'.
            string queryStr = string.Format("lower(name)='{0}'", name.ToLower().Replace("'", "''"));
            ICursor icursor = GetCursor(queryStr, true);
            // Only the first matching row is read, which is enough given the uniqueness checks in
            // CreateProject and UpdateProject.
            IRow irow = icursor.NextRow();
            if (irow != null)
            {
                project = new Project();
                RowToObject(project, this.table, irow);
            }
            ReleaseCursor(icursor);

            return project;
        }

        /// <summary>
        /// get all projects
        /// </summary>
        /// <returns></returns>
        public List<Project> GetAllProject()
        {
            List<Project> list = new List<Project>();

            // With an empty filter every row comes back, and an empty table yields an empty list,
            // never null.
            string queryStr = "";//get all : 1=1              
            ICursor icursor = GetCursor(queryStr,true);            
            IRow irow = icursor.NextRow();  
            while (irow != null)
            {
                Project project = new Project();
                RowToObject(project, this.table, irow);
                list.Add(project);
                irow = icursor.NextRow();  
            }
            ReleaseCursor(icursor);                                               
                        
            return list;
        }

        /// <summary>
        /// output project summary information to xml.     
        /// </summary>
        /// <returns></returns>
        public void OutputProjectToXML(XmlWriter writer)
        {
            // Whatever OutputTableToXML writes is wrapped in a single Project element, so the
            // writer must be at a point where an element may start.
            writer.WriteStartElement("Project");
            OutputTableToXML(writer);
            writer.WriteEndElement();            
        }

        #endregion


    }//end class 
}
