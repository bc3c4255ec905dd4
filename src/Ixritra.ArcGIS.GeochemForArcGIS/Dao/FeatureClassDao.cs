/*
 * Builds and reads geodatabase point feature classes and tables through the ArcObjects feature
 * workspace given to the constructor. CreateSurveyFeatureClassWithData sets tablename and has
 * CreateTable build a fixed point schema under that name. It then adds the source table's other
 * fields and streams source rows in with an insert cursor, holding an exclusive schema lock in
 * load-only mode. CopyFeatureClass and CopyITable clone a source schema and copy rows by field
 * position, filtered by a set of object IDs. GetSubSetOfTable, GetAssayChannel and
 * GetAssayChannels read rows into a DataTable or list, putting fixed marker values where a field
 * is null. Several methods set the shared tablename member, and CreateTable acts on whichever name
 * was set last.
 */
using ESRI.ArcGIS.Geodatabase;
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Ixritra.Geochemistry.GUI;
using System.Collections.Generic;
using ESRI.ArcGIS.Geometry;
using System.Runtime.InteropServices;

using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// Tables are opened by name through iworkspace on each call, and no table or cursor is kept
    /// between calls. Apart from the constructor, the only member these methods write is tablename.
    /// </summary>
    public class FeatureClassDao : DaoObject, IGFAFeatureClass
    {
        /// <summary>
        /// Lowercase names of the columns CreateTable builds or the loader treats as built in.
        /// Matching against them is case-insensitive. A source field called "X" or "ObjectID" is
        /// not added as an extra field, and a fieldmap entry whose target is one of these names is
        /// dropped.
        /// </summary>
        string[] defaultFields = new string[]{
                            "objectid",
                            "sample",
                            "surveyid",
                            "x",
                            "y",
                            "z",
                            "lithology"
        };
        /// <summary>
        /// Keeps both workspaces; all opening, creating and querying of tables below goes through
        /// iworkspace.
        /// </summary>
        public FeatureClassDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;
        }

        /// <summary>
        /// Builds the fixed schema of a survey point class: ObjectID, SurveyID, Sample, X, Y, Z,
        /// Lithology and a point Shape. The class is created under the current tablename, so a
        /// caller must set tablename first. The spatial reference may be null.
        /// </summary>
        void CreateTable(ISpatialReference spatialReference)
        {
            IFieldEdit field = null;
            IFields fields = new FieldsClass();

            IFieldsEdit fieldsEdit = (IFieldsEdit)fields;
            field = new FieldClass();
            field.AliasName_2 = "ObjectID";
            field.Name_2 = "ObjectID";
            // The OID field is filled by the geodatabase on insert, which is why the copy loops
            // never write OID-typed values into it.
            field.Type_2 = esriFieldType.esriFieldTypeOID;
            field.IsNullable_2 = false;
            field.Required_2 = true;
            fieldsEdit.AddField((IField)field);

            field = new FieldClass();
            field.AliasName_2 = "SurveyID";
            field.Name_2 = "SurveyID";
            field.Type_2 = esriFieldType.esriFieldTypeInteger;
            field.IsNullable_2 = false;
            field.Required_2 = true;
            fieldsEdit.AddField((IField)field);

            // Sample is a non-nullable string of at most 100 characters. The loader reads it back
            // from the buffer as a string to label rows that fail.
            field = new FieldClass();
            field.AliasName_2 = "Sample";
            field.Name_2 = "Sample";
            field.IsNullable_2 = false;
            field.Length_2 = 100;
            field.Type_2 = esriFieldType.esriFieldTypeString;
            field.Required_2 = true;
            fieldsEdit.AddField((IField)field);

            // X, Y and Z keep the coordinates as attributes as well. The loader reads them back
            // from the buffer to build the point, and treats a null in X or Y as a missing
            // coordinate.
            field = new FieldClass();
            field.AliasName_2 = "X";
            field.Name_2 = "X";
            field.Type_2 = esriFieldType.esriFieldTypeDouble;
            field.Required_2 = true;
            fieldsEdit.AddField((IField)field);

            field = new FieldClass();
            field.AliasName_2 = "Y";
            field.Name_2 = "Y";
            field.Type_2 = esriFieldType.esriFieldTypeDouble;
            field.Required_2 = true;
            fieldsEdit.AddField((IField)field);

            field = new FieldClass();
            field.AliasName_2 = "Z";
            field.Name_2 = "Z";
            field.Type_2 = esriFieldType.esriFieldTypeDouble;
            field.Required_2 = true;
            fieldsEdit.AddField((IField)field);
            
            field = new FieldClass();
            field.AliasName_2 = "Lithology";
            field.Name_2 = "Lithology";
            field.IsNullable_2 = true;
            field.Length_2 = 100;
            field.Type_2 = esriFieldType.esriFieldTypeString;
            field.Required_2 = true;
            fieldsEdit.AddField((IField)field);
           

            // The shape is a single point without M or Z values. The Z given to each point is
            // therefore not kept in the geometry and survives only in the Z attribute.
            IGeometryDef geometryDef = new GeometryDefClass();
            IGeometryDefEdit geometryDefEdit = (IGeometryDefEdit)geometryDef;
            geometryDefEdit.GeometryType_2 = esriGeometryType.esriGeometryPoint;
            geometryDefEdit.GridCount_2 = 1;
            geometryDefEdit.set_GridSize(0, 0);
            geometryDefEdit.AvgNumPoints_2 = 1;
            geometryDefEdit.HasM_2 = false;
            geometryDefEdit.HasZ_2 = false;
            // No .prj, or one that failed to load, leaves a null reference. An unknown coordinate
            // system is used instead, so the precision and resolution steps below have an object
            // to work on.
            if (spatialReference == null)
                spatialReference = new UnknownCoordinateSystemClass();

            // These casts use as, so a reference lacking one of the interfaces yields null and the
            // call on the next line throws.
            IControlPrecision2 controlPrecision2 = spatialReference as IControlPrecision2;
            controlPrecision2.IsHighPrecision = true;

            ISpatialReferenceResolution spatialReferenceResolution = spatialReference as ISpatialReferenceResolution;
            // The order matters here. The XY domain is built from the horizon first, then the
            // default resolution and tolerance are set within that domain, before the reference is
            // attached to the geometry definition.
            spatialReferenceResolution.ConstructFromHorizon();
            spatialReferenceResolution.SetDefaultXYResolution();

            ISpatialReferenceTolerance spatialReferenceTolerance = spatialReference as ISpatialReferenceTolerance;
            spatialReferenceTolerance.SetDefaultXYTolerance();

            geometryDefEdit.SpatialReference_2 = spatialReference;

            // The name "Shape" must equal the shape field name passed to CreateFeatureClass below.
            IField geofield = new FieldClass();
            IFieldEdit geofieldEdit = (IFieldEdit)geofield;
            geofieldEdit.Name_2 = "Shape";
            geofieldEdit.AliasName_2 = "Shape";
            geofieldEdit.Type_2 = esriFieldType.esriFieldTypeGeometry;
            geofieldEdit.GeometryDef_2 = geometryDef;
            geofieldEdit.IsNullable_2 = true;
            geofieldEdit.Editable_2 = true;

            fieldsEdit.AddField((IField)geofieldEdit);

            // The same class UID string is used when CopyFeatureClass creates its target, so both
            // kinds of class are created alike.
            ESRI.ArcGIS.esriSystem.UID classUID = new ESRI.ArcGIS.esriSystem.UIDClass();
            classUID.Value = "{52353152-891A-11D0-BEC6-00805F7C4268}";
            iworkspace.CreateFeatureClass(tablename, fields, classUID, null,esriFeatureType.esriFTSimple,
            "Shape", "");
        }

        /// <summary>
        /// Creates the survey point class and loads it from the source table. Source fields are
        /// copied across, renamed through fieldmap. Returns a table of samples whose row threw
        /// while being loaded, with sample, x, y and z as strings. Samples skipped for a missing X
        /// or Y, or rejected on insert, are not listed. A failed schema lock, cursor setup or Flush
        /// is thrown to the caller.
        /// </summary>
        public DataTable CreateSurveyFeatureClassWithData(string classname, Dictionary<String, String> fieldmap, string spatialReferenceFilename, CoordinateTransformObj coordinatetransformobj, string sourcetablename, string idfield, HashSet<int> idset)
        {
            // CreateTable names the new class from tablename, so tablename is set before anything
            // else.
            this.tablename = classname;

            ISpatialReference spatialReference = null;
            // The .prj file is read and then deleted. If either step throws, the reference is
            // reset to null. A file that loaded but could not be deleted therefore still leaves
            // the class without its projection.
            if (!string.IsNullOrEmpty(spatialReferenceFilename))
            {
                try
                {
                    ISpatialReferenceFactory pSRefFact = new SpatialReferenceEnvironmentClass();
                    spatialReference = pSRefFact.CreateESRISpatialReferenceFromPRJFile(spatialReferenceFilename);
                    System.IO.File.Delete(spatialReferenceFilename);
                }
                catch
                {
                    spatialReference = null;
                }
            }


            DataTable geoTable = new DataTable();
            // Copy of the default names, used only for the case-insensitive check of fieldmap
            // targets below.
            List<string> lowerCaseDefaultFieldList = new List<string>(defaultFields);
            
            // The class must exist before OpenTable can return it for adding the extra fields.
            CreateTable(spatialReference);

            ITable itable = iworkspace.OpenTable(this.tablename);

            IFieldEdit iFieldEdit = null;
            IFields ifields = new FieldsClass();
            // Enumerates a copy because entries are removed from fieldmap inside the loop, and
            // removing from the dictionary being enumerated would throw. No field map gives an
            // empty copy.
            IDictionaryEnumerator etr = new Dictionary<String, String>(fieldmap ?? new Dictionary<String, String>()).GetEnumerator();
            String srcName, destName;
            while (etr.MoveNext())
            {
                srcName = (string)etr.Key;
                destName = (string)etr.Value;
                // The target name is lowered before the comparison with the lowercase defaults, so
                // a source field mapped to "x" or to "X" is dropped from the map.
                if (lowerCaseDefaultFieldList.Contains(destName.ToLower()))
                {
                    fieldmap.Remove(srcName);
                }
            }

            // RowCount with an empty where clause counts every source row and gives the progress
            // total. The search cursor is recycling: each NextRow reuses the same row object, so
            // its values must be copied into the buffer before the cursor advances.
            ITable ifeatureclass2 = iworkspace.OpenTable(sourcetablename);
            IField ifield;
            IQueryFilter iqueryfilter = new QueryFilterClass();
            iqueryfilter.WhereClause = "";
            int totalCount = ifeatureclass2.RowCount(iqueryfilter);
            ICursor icursor = ifeatureclass2.Search(iqueryfilter, true);
            // This field list drives both the schema step and the load loop. Position i in it is
            // also the value position in each source row.
            IFields iGeofields = icursor.Fields;

            for (int i = 0; i < iGeofields.FieldCount; i++)
            {
                ifield = iGeofields.get_Field(i);
                bool isDefault = false;
                foreach (String str in defaultFields)
                {
                    if (ifield.Name.ToLower().Equals(str.ToLower()))
                    {
                        isDefault = true;
                        break;
                    }
                }
                // Each source field not among the defaults is copied by CreateNewField and added
                // to the new class, renamed first if it is a key of fieldmap.
                if (!isDefault)
                {
                    iFieldEdit = CreateNewField(ifield);
                    // Keys are matched with the dictionary's own comparer, which is case-sensitive
                    // unless the caller supplied another. So an entry "Au_ppm" renames a source
                    // field "Au_ppm" but not one called "AU_PPM".
                    if (fieldmap != null && fieldmap.Count > 0 && fieldmap.ContainsKey(iFieldEdit.Name))
                    {
                        String destname = fieldmap[iFieldEdit.Name];
                        iFieldEdit.Name_2 = destname;
                        iFieldEdit.AliasName_2 = destname;
                    }

                    itable.AddField((IField)iFieldEdit);
                }
            }
            // The table reference is dropped once the extra fields are in place.
            itable = null;
           

            // The failure table's columns keep the default string type, matching the ToString
            // values written into them.
            DataColumn column = new DataColumn("sample");
            geoTable.Columns.Add(column);

            column = new DataColumn("x");
            geoTable.Columns.Add(column);

            column = new DataColumn("y");
            geoTable.Columns.Add(column);

            column = new DataColumn("z");
            geoTable.Columns.Add(column);




            
            ESRI.ArcGIS.Geometry.IPoint point;
            // Reopened as a feature class after the fields were added, so FindField sees the new
            // fields.
            IFeatureClass ifeatureclass = iworkspace.OpenFeatureClass(this.tablename);
            IRow bfrow = icursor.NextRow();
            

            // Names the progress display; it is updated every 100 counted rows.
            GeoEngine.Core.GXNet.CSYS.ProgName("Processing Point Feature", 1);
            int iF = 0;
            // idFieldIndex is a scratch field index, reused for every FindField lookup in the
            // loop.
            int idFieldIndex = -1;

            double x, y, z;
            string strSampleID = string.Empty;

            // Load-only mode and an exclusive schema lock are held for the whole bulk insert. The
            // finally block turns both back even when the loop, the Flush or the lock change
            // itself throws.
            IFeatureClassLoad load = (IFeatureClassLoad)ifeatureclass;
            ISchemaLock schemaLock = (ISchemaLock)ifeatureclass;
            try
            {
                    schemaLock.ChangeSchemaLock(esriSchemaLock.esriExclusiveSchemaLock);
                    load.LoadOnlyMode = true;
                    // One feature buffer serves all rows. Each row overwrites only the fields it
                    // maps into, and Shape is set only for rows with both X and Y.
                    IFeatureBuffer ifeaturebuffer = ifeatureclass.CreateFeatureBuffer();
                    // The insert cursor buffers its writes, so features reach the class only
                    // through the Flush after the loop.
                    IFeatureCursor ifeaturecursor = ifeatureclass.Insert(true);

                    
                    while (bfrow != null)
                    {
                        // Reset for each row, so a row that throws early is reported with an empty
                        // sample and zero coordinates.
                        x = y = z = 0;
                        strSampleID = string.Empty;
                       
                        try
                        {


                            // With an id field set, rows whose value is not in idset are skipped
                            // without a progress update. The value must be a boxed int. Another
                            // type, a null, a missing field or a null idset throws into the catch
                            // below, and the row is listed with an empty sample. The cursor is
                            // advanced here because continue jumps past the NextRow at the end of
                            // the loop.
                            if (!string.IsNullOrEmpty(idfield))
                            {
                                idFieldIndex = icursor.FindField(idfield);
                                if (!idset.Contains((int)bfrow.get_Value(idFieldIndex)))
                                {
                                    bfrow = icursor.NextRow();
                                    continue;
                                }

                            }


                            // Every non-OID source value goes to the mapped target field if that
                            // field exists, else to the field of the same name. A source field
                            // matching neither is dropped.
                            for (int i = 0; i < iGeofields.FieldCount; i++)
                            {
                                ifield = iGeofields.get_Field(i);
                                if (ifield.Type!=esriFieldType.esriFieldTypeOID)//Skip this field
                                {
                                    // Map entries whose target was a default name were removed
                                    // earlier. So a source field "Easting" mapped to "X" is added
                                    // as its own Easting field and copied there, and X is not
                                    // filled from it.
                                    if (fieldmap != null && fieldmap.Count > 0 && fieldmap.ContainsKey(ifield.Name))
                                    {
                                        idFieldIndex = ifeatureclass.FindField(fieldmap[ifield.Name]);
                                        if (idFieldIndex >= 0)
                                        {
                                            ifeaturebuffer.set_Value(idFieldIndex, bfrow.get_Value(i));
                                            continue;
                                        }
                                    }
                                    // This is how the coordinates arrive. Source fields named X,
                                    // Y, Z or Sample are not added as new fields, but here they
                                    // match the built-in fields by name.
                                    idFieldIndex = ifeatureclass.FindField(ifield.Name);
                                    if (idFieldIndex >= 0)
                                    {
                                        ifeaturebuffer.set_Value(idFieldIndex, bfrow.get_Value(i));
                                    }

                                }
                            }

                            string xname, yname, zname, sampleidname;
                            xname = "x";
                            yname = "y";
                            zname = "z";
                            sampleidname = "sample";


                            // Values are read back from the buffer, not the source row, so they
                            // reflect the mapping. A null sample cannot be cast to string and
                            // sends the row to the catch.
                            idFieldIndex = ifeatureclass.FindField(sampleidname);
                            strSampleID = (string)ifeaturebuffer.get_Value(idFieldIndex);
                            idFieldIndex = ifeatureclass.FindField(xname);
                            object fieldValue = ifeaturebuffer.get_Value(idFieldIndex);
                            // A null X, Y or Z becomes -1e+32, the value the check below treats as
                            // absent.
                            if (fieldValue == DBNull.Value)
                            {
                                x = -1e+32;

                            }
                            else
                            {
                                x = (double)fieldValue;
                            }
                            idFieldIndex = ifeatureclass.FindField(yname);
                            fieldValue = ifeaturebuffer.get_Value(idFieldIndex);
                            if (fieldValue == DBNull.Value)
                            {
                                y = -1e+32;

                            }
                            else
                            {
                                y = (double)fieldValue;
                            }


                            idFieldIndex = ifeatureclass.FindField(zname);
                            fieldValue = ifeaturebuffer.get_Value(idFieldIndex);
                            if (fieldValue == DBNull.Value)
                            {
                                z = -1e+32;

                            }
                            else
                            {
                                z = (double)fieldValue;
                            }


                            // A feature is inserted only when both X and Y are present. Z may
                            // still be -1e+32 at this point; that value goes only into the point,
                            // whose Z is not stored.
                            if (x != -1e+32 && y != -1e+32)
                            {
                                bool xyzChanged = false;
                                if (coordinatetransformobj != null)
                                {
                                    // Transform writes the new x and y back through ref; Z is not
                                    // transformed. The new values then overwrite the X and Y
                                    // fields, so the attributes match the shape.
                                    coordinatetransformobj.Transform(x, y, ref x, ref y);
                                    xyzChanged = true;
                                }

                                point = new PointClass();
                                point.X = x;
                                point.Y = y;
                                point.Z = z;
                                ifeaturebuffer.Shape = point;

                                if (xyzChanged)
                                {
                                    idFieldIndex = ifeatureclass.FindField(xname);
                                    ifeaturebuffer.set_Value(idFieldIndex, x);
                                    idFieldIndex = ifeatureclass.FindField(yname);
                                    ifeaturebuffer.set_Value(idFieldIndex, y);
                                }
                                // A COMException on insert is swallowed, and the row is neither
                                // inserted nor listed, unless testing mode is on. In testing mode
                                // it is rethrown, caught by the row-level catch and listed in the
                                // failure table. Other exceptions go straight to that catch.
                                try
                                {
                                    ifeaturecursor.InsertFeature(ifeaturebuffer);
                                }
                                catch (COMException cex)
                                {
                                    if (Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                                    {
                                        throw cex;
                                    }

                                }
                            }

                            // iF is compared before it is incremented. Updates therefore happen on
                            // the 1st, 101st and 201st counted rows and report 1, 101 and 201.
                            // Rows skipped by the id filter, or ended by an exception, are not
                            // counted; rows without X or Y are.
                            if ((iF++ % 100) == 0)
                                GeoEngine.Core.GXNet.CSYS.ProgUpdateL(iF, totalCount);
                        }
                        catch
                        {
                            // Depending on where the row failed, x, y and z hold zeros, the -1e+32
                            // marker, the source values or the transformed values.
                            DataRow row = geoTable.NewRow();
                            row["sample"] = strSampleID;
                            row["x"] = x.ToString();
                            row["y"] = y.ToString();
                            row["z"] = z.ToString();
                            geoTable.Rows.Add(row);
                        }
                        // Advances after every row, including rows that failed.
                        bfrow = icursor.NextRow();
                    }
                    // Flush writes the buffered features. The insert cursor is released even if
                    // Flush throws, and that exception then leaves the method through the outer
                    // finally.
                    try
                    {
                        ifeaturecursor.Flush();
                    }
                    finally
                    {
                        if (System.Runtime.InteropServices.Marshal.IsComObject(ifeaturecursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ifeaturecursor);
                    }
            }
            finally
            {
                // Runs whether or not loading succeeded: it restores normal mode and a shared
                // lock, and releases the source cursor.
                load.LoadOnlyMode = false;
                schemaLock.ChangeSchemaLock(esriSchemaLock.esriSharedSchemaLock);
                if (System.Runtime.InteropServices.Marshal.IsComObject(icursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(icursor);
            }

            return geoTable;
        }

        /// <summary>
        /// Copies name, alias and type for small integer, integer, single, double, string and date
        /// fields. The integer types are made nullable and the string length is kept. Any other
        /// type, such as OID, geometry or blob, matches no case, and the returned field has none of
        /// these set.
        /// </summary>
        private static IFieldEdit CreateNewField(IField sourceField)
        {
            IFieldEdit newField = new FieldClass();
            switch (sourceField.Type)
            {
                case esriFieldType.esriFieldTypeSmallInteger:
                    newField.AliasName_2 = sourceField.AliasName;
                    newField.Name_2 = sourceField.Name;
                    newField.Type_2 = esriFieldType.esriFieldTypeSmallInteger;
                    newField.IsNullable_2 = true;
                    break;
                case esriFieldType.esriFieldTypeInteger:
                    newField.AliasName_2 = sourceField.AliasName;
                    newField.Name_2 = sourceField.Name;
                    newField.Type_2 = esriFieldType.esriFieldTypeInteger;
                    newField.IsNullable_2 = true;
                    break;
                case esriFieldType.esriFieldTypeSingle:
                    newField.AliasName_2 = sourceField.AliasName;
                    newField.Name_2 = sourceField.Name;
                    newField.Type_2 = esriFieldType.esriFieldTypeSingle;
                    break;
                case esriFieldType.esriFieldTypeDouble:
                    newField.AliasName_2 = sourceField.AliasName;
                    newField.Name_2 = sourceField.Name;
                    newField.Type_2 = esriFieldType.esriFieldTypeDouble;
                    break;
                case esriFieldType.esriFieldTypeString:
                    newField.AliasName_2 = sourceField.AliasName;
                    newField.Name_2 = sourceField.Name;
                    newField.Length_2 = sourceField.Length;
                    newField.Type_2 = esriFieldType.esriFieldTypeString;
                    break;
                case esriFieldType.esriFieldTypeDate:
                    newField.AliasName_2 = sourceField.AliasName;
                    newField.Name_2 = sourceField.Name;
                    newField.Type_2 = esriFieldType.esriFieldTypeDate;
                    break;
            }
            return newField;
        }



        /// <summary>
        /// Opens the named feature class; CopyFeatureClass uses it to get its source.
        /// </summary>
        public IFeatureClass GetSurveyFeatureClass(string classname)
        {
            IFeatureClass ifeatureclass = iworkspace.OpenFeatureClass(classname);
            return ifeatureclass;
        }

        /// <summary>
        /// Creates classname with the source's fields and copies features into it. An empty idset
        /// copies every feature; otherwise only those whose OID is in the set. Values are copied by
        /// field position, relying on the target having the source's exact field order. A failed
        /// schema lock, cursor setup, read or Flush is thrown to the caller.
        /// </summary>
        public void CopyFeatureClass(string classname, string sourcename, HashSet<int> idset)
        {
            IFeatureClass sourcefeatureclass = GetSurveyFeatureClass(sourcename);


            ESRI.ArcGIS.esriSystem.UID classUID = new ESRI.ArcGIS.esriSystem.UIDClass();
            classUID.Value = "{52353152-891A-11D0-BEC6-00805F7C4268}";
            // The target is created from the source's own Fields object. It uses the same class
            // UID and Shape field name as CreateTable.
            IFeatureClass targetFeatureClass = iworkspace.CreateFeatureClass(classname, sourcefeatureclass.Fields, classUID, null, esriFeatureType.esriFTSimple,
            "Shape", "");
            
            IQueryFilter iqueryfilter = new QueryFilterClass();
            iqueryfilter.WhereClause = "";
            // Recycling cursor: the feature object is reused, so its values are copied into the
            // buffer before NextFeature is called.
            IFeatureCursor icursor = sourcefeatureclass.Search(iqueryfilter, true);

            
            IFeature ifeature = icursor.NextFeature();

            // Same pattern as the survey loader: an exclusive lock and load-only mode for the
            // inserts, both undone in the finally block.
            IFeatureClassLoad load = (IFeatureClassLoad)targetFeatureClass;
            ISchemaLock schemaLock = (ISchemaLock)targetFeatureClass;

            try
            {
                    schemaLock.ChangeSchemaLock(esriSchemaLock.esriExclusiveSchemaLock);
                    load.LoadOnlyMode = true;

                    IFeatureBuffer ifeaturebuffer = targetFeatureClass.CreateFeatureBuffer();
                    IFeatureCursor ifeaturecursor = targetFeatureClass.Insert(true);

                    int id = 0;
                    // Each feature is copied into the buffer before the id check. A feature not in
                    // a non-empty idset is read in full and then skipped without an insert. For
                    // idset {3, 5}, only the features with OIDs 3 and 5 are inserted.
                    while (ifeature != null)
                    {
                        for (int i = 0; i < ifeature.Fields.FieldCount; i++)
                        {
                            // The source OID is only recorded for the filter. The target assigns
                            // its own OIDs on insert, so copied features need not keep their
                            // source numbers.
                            if (ifeature.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID)
                            {
                                id = System.Convert.ToInt32(ifeature.get_Value(i));
                            }
                            else
                            {
                                // The shape is copied this way too, as the geometry value at the
                                // Shape field's position.
                                ifeaturebuffer.set_Value(i, ifeature.get_Value(i));
                            }
                        }
                        try
                        {
                            // A null idset throws a NullReferenceException here. The COMException
                            // handler does not catch it, so it leaves the method.
                            if (idset.Count > 0 && !idset.Contains(id))
                            {
                                ifeature = icursor.NextFeature();
                                continue;
                            }
                            ifeaturecursor.InsertFeature(ifeaturebuffer);

                        }
                        catch (COMException cex)
                        {
                            if (Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                            {
                                throw cex;
                            }

                        }

                        ifeature = icursor.NextFeature();
                    }
                    // Flush sends the buffered features to the target; the cursor is released even
                    // if Flush throws.
                    try
                    {
                        ifeaturecursor.Flush();
                    }
                    finally
                    {
                        if (System.Runtime.InteropServices.Marshal.IsComObject(ifeaturecursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ifeaturecursor);
                    }
            }
            finally
            {
                load.LoadOnlyMode = false;
                schemaLock.ChangeSchemaLock(esriSchemaLock.esriSharedSchemaLock);


                if (System.Runtime.InteropServices.Marshal.IsComObject(icursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(icursor);
            }        
        }

        /// <summary>
        /// Opens any table or feature class by name as a plain table.
        /// </summary>
        public ITable GetSurveyITable(string tablename)
        {
            return iworkspace.OpenTable(tablename);
        }

        /// <summary>
        /// Creates a plain table with the source's fields and copies rows by position, one Store
        /// per row, without load-only mode or a schema lock. An empty idset copies every row;
        /// otherwise only rows whose OID is in the set are copied.
        /// </summary>
        public void CopyITable(string tablename, string sourcename, HashSet<int> idset)
        {
            ITable sourcefeatureclass = GetSurveyITable(sourcename);


            ESRI.ArcGIS.esriSystem.UID classUID = new ESRI.ArcGIS.esriSystem.UIDClass();
            // The UID value is given as a ProgID string rather than a GUID.
            classUID.Value = "esriGeodatabase.Object";
            ITable targetFeatureClass = iworkspace.CreateTable(tablename, sourcefeatureclass.Fields, classUID, null, "");

            IQueryFilter iqueryfilter = new QueryFilterClass();
            iqueryfilter.WhereClause = "";
            ICursor icursor = sourcefeatureclass.Search(iqueryfilter, true);


            IRow row = icursor.NextRow();
            int id = 0;
            while (row != null)
            {
                // The target row is created before the id check; for a row not in idset, only the
                // Store is left out.
                IRow targetrow = targetFeatureClass.CreateRow();
                for (int i = 0; i < row.Fields.FieldCount; i++)
                {
                    if (row.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID)
                    {
                        id = System.Convert.ToInt32(row.get_Value(i));
                    }
                    else
                    {
                        // The positional copy relies on the target having the source's field
                        // order, which holds because both were created from the same Fields.
                        targetrow.set_Value(i, row.get_Value(i));
                    }
                }
                if (idset.Count > 0 && !idset.Contains(id))
                {
                    row = icursor.NextRow();
                    continue;
                }
                targetrow.Store();
                row = icursor.NextRow();
            }
        }

        /// <summary>
        /// Counts all rows, since the where clause is empty. A feature class works too, since it is
        /// opened as a table.
        /// </summary>
        public int GetCountOfTable(string classname)
        {

            IQueryFilter iqueryfilter = new QueryFilterClass();
            iqueryfilter.WhereClause = "";
            ITable table = iworkspace.OpenTable(classname);
            return table.RowCount(iqueryfilter);
        }

        /// <summary>
        /// These overloads pass IntPtr.Zero to turn progress reporting off and iStack -1. Where no
        /// query is given, they pass an empty where clause to read every row.
        /// </summary>
        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist, string strDefQuery)
        {
            return GetSubSetOfTable(classname, fieldlist, System.IntPtr.Zero, -1, strDefQuery);
        }

        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist)
        {
            return GetSubSetOfTable(classname, fieldlist, System.IntPtr.Zero, -1, "");
        }
        
        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist, IntPtr pAP, int iStack)
        {
            return GetSubSetOfTable(classname, fieldlist, pAP, iStack, "");
        }

        /// <summary>
        /// Reads the requested fields of classname into a DataTable, one row per row matching
        /// strDefQuery, with columns in request order. Example: asking for "Au", "AU", "Zn" and
        /// "Foo" on a table with fields Au and Zn gives columns Au and Zn, named with the table's
        /// own casing. Foo is dropped without error.
        /// </summary>
        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist, IntPtr pAP, int iStack,string strDefQuery)
        {
            this.tablename = classname;

            DataTable result = new DataTable();

            ITable table = iworkspace.OpenTable(this.tablename);
            IFields fields = table.Fields;
            Dictionary<string, string> columnmap = new Dictionary<string, string>();
            IField currentfield;
            List<string> lowerfieldlist = new List<string>();
            // Names are lowered and de-duplicated, so two spellings of one field do not add the
            // same column twice.
            foreach (string fn in fieldlist)
            {
                if (!lowerfieldlist.Contains(fn.ToLower()))
                    lowerfieldlist.Add(fn.ToLower());
            }

            List<string> validfield = new List<string>();
            int i;
            // validfield holds the lowered field names at the same positions as fields, so IndexOf
            // gives the field index.
            for (i = 0; i < fields.FieldCount; i++)
            {
                currentfield = fields.get_Field(i);
                string dataname = currentfield.Name;
                validfield.Add(dataname.ToLower());
            }

            // index[k] is the table position of the k-th requested name, or -1 when the table has
            // no such field. Both later loops walk lowerfieldlist in the same order, to stay in
            // step with this array.
            int[] index = new int[lowerfieldlist.Count];
            int k = 0;
            foreach (string fn in lowerfieldlist)
            {
                index[k++] = validfield.IndexOf(fn);
            }
            k = 0;
            

            DataColumn column;
            foreach (string fn in lowerfieldlist)
            {
                int idx = index[k++];
                if (idx != -1)
                {
                    currentfield = fields.get_Field(idx);
                    string outputdataname = currentfield.Name;
                    
                    column = null;
                    // Only these seven types get a column. A geometry, blob or other field is
                    // found but gets no column, and the fill loop skips it through its default
                    // case.
                    switch (currentfield.Type)
                    {
                        case esriFieldType.esriFieldTypeSmallInteger:
                            column = new DataColumn();
                            column.ColumnName = currentfield.Name;
                            column.DataType = System.Type.GetType("System.Int32");
                            result.Columns.Add(column);
                            break;
                        case esriFieldType.esriFieldTypeInteger:
                            column = new DataColumn();
                            column.ColumnName = currentfield.Name;
                            column.DataType = System.Type.GetType("System.Int32");
                            result.Columns.Add(column);
                            break;
                        case esriFieldType.esriFieldTypeSingle:
                            column = new DataColumn();
                            column.ColumnName = currentfield.Name;
                            column.DataType = System.Type.GetType("System.Single");
                            result.Columns.Add(column);
                            break;
                        case esriFieldType.esriFieldTypeDouble:
                            column = new DataColumn();
                            column.ColumnName = currentfield.Name;
                            column.DataType = System.Type.GetType("System.Double");
                            result.Columns.Add(column);
                            break;
                        case esriFieldType.esriFieldTypeString:
                            column = new DataColumn();
                            column.ColumnName = currentfield.Name;
                            column.DataType = System.Type.GetType("System.String");
                            result.Columns.Add(column);
                            break;
                        case esriFieldType.esriFieldTypeDate:
                            column = new DataColumn();
                            column.ColumnName = currentfield.Name;
                            column.DataType = System.Type.GetType("System.DateTime");
                            result.Columns.Add(column);
                            break;
                        case esriFieldType.esriFieldTypeOID:
                            column = new DataColumn();
                            column.ColumnName = currentfield.Name;
                            column.DataType = System.Type.GetType("System.Int32");
                            result.Columns.Add(column);
                            break;
                    }
                }
            }

            // The same filter drives both the count and the search, so the progress total matches
            // the rows read. An empty clause reads all rows.
            IQueryFilter ifilter = new QueryFilterClass();
            ifilter.WhereClause = strDefQuery;

            int totalCount = table.RowCount(ifilter);
            // Progress is sent about 150 times. 3,000 rows give an increment of 20. Under 150 rows
            // the division gives 0, which is raised to 1, so every row updates.
            int increment = System.Math.Max(1, totalCount / 150);

            if (pAP != System.IntPtr.Zero)
            {

                // Progress runs only when a progress handle is passed; iStack is passed along with
                // it unchanged.
                Ixritra.Engine.Core.SWIG.ISys.ProgName(pAP, iStack, "Caching data", Ixritra.Engine.Core.SWIG.ISys.SYS_PROG.meshSYS_PROG_METRIC);
            }
            ICursor icursor = table.Search(ifilter, true);

            IRow row = icursor.NextRow();

            
            int iF = 0;
            int iLoc;

            while (row != null)
            {
                if (pAP != System.IntPtr.Zero)
                {

                    // The update comes before the increment, so the first call reports 0 of
                    // totalCount.
                    if ((iF % increment) == 0)
                        Ixritra.Engine.Core.SWIG.ISys.ProgUpdateL(pAP, iStack, iF, totalCount);
                    iF++;
                }

                DataRow resultrow = result.NewRow();
                k = 0;
                foreach (string inputdatatype in lowerfieldlist)
                {
                    iLoc = index[k++];
                    if (iLoc != -1)
                    {
                        currentfield = fields.get_Field(iLoc);
                        string outputdataname = currentfield.Name;
                        object value = row.get_Value(iLoc);
                        switch (currentfield.Type)
                        {
                            case esriFieldType.esriFieldTypeSmallInteger:
                                // Nulls become fixed values: -2147483647 for integer and OID
                                // fields, -1e+32 for single and double, an empty string for text
                                // and DateTime.MinValue for dates.
                                if (value != DBNull.Value)
                                {
                                    resultrow[outputdataname] = Convert.ToInt32(row.get_Value(iLoc));                                    
                                }
                                else
                                    resultrow[outputdataname] = -2147483647;
                                break;
                            case esriFieldType.esriFieldTypeInteger:
                                if (value != DBNull.Value)
                                    resultrow[outputdataname] = Convert.ToInt32(row.get_Value(iLoc));
                                else
                                    resultrow[outputdataname] = -2147483647;
                                break;
                            case esriFieldType.esriFieldTypeOID:
                                if (value != DBNull.Value)
                                    resultrow[outputdataname] = Convert.ToInt32(row.get_Value(iLoc));
                                else
                                    resultrow[outputdataname] = -2147483647;
                                break;
                            case esriFieldType.esriFieldTypeSingle:
                                if (value != DBNull.Value)
                                    resultrow[outputdataname] = Convert.ToDouble(value);
                                else
                                    resultrow[outputdataname] = -1e+32;
                                break;
                            case esriFieldType.esriFieldTypeDouble:
                                // The direct cast needs the value boxed as a double; another
                                // numeric type would throw InvalidCastException.
                                if (value != DBNull.Value)
                                    resultrow[outputdataname] = (double)value;
                                else
                                    resultrow[outputdataname] = -1e+32;
                                break;
                            case esriFieldType.esriFieldTypeString:
                                if (value != DBNull.Value)
                                    resultrow[outputdataname] = (string)row.get_Value(iLoc);
                                else
                                    resultrow[outputdataname] = string.Empty;
                                break;
                            case esriFieldType.esriFieldTypeDate:
                                if (value != DBNull.Value)
                                    resultrow[outputdataname] = (System.DateTime)row.get_Value(iLoc);
                                else
                                    resultrow[outputdataname] = System.DateTime.MinValue;
                                break;
                            default:
                                break;
                        }
                    }
                }


                // The row is added even when none of the requested fields matched, giving a row
                // with no columns.
                result.Rows.Add(resultrow);


                row = icursor.NextRow();
            }

            if (System.Runtime.InteropServices.Marshal.IsComObject(icursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(icursor);

            return result;
        }

        /// <summary>
        /// Returns every field name in table order with the table's casing, the OID and Shape
        /// included.
        /// </summary>
        public List<string> GetTableFields(string classname)
        {
            List<string> resultlist = new List<string>();
            ITable table = GetSurveyITable(classname);
            IFields fields = table.Fields;
            IField currentfield;
            for (int i = 0; i < fields.FieldCount; i++)
            {
                currentfield = fields.get_Field(i);
                resultlist.Add(currentfield.Name);

            }
            return resultlist;
        }

        /// <summary>
        /// Asks for every field, so the copy holds all fields of the seven supported types.
        /// GetSubSetOfTable leaves out Shape and any other unsupported field.
        /// </summary>
        public DataTable GetCopyOfTable(string classname)
        {
            List<string> fieldlist = GetTableFields(classname);

            return GetSubSetOfTable(classname, fieldlist);
        }

        /// <summary>
        /// Reads the channel for all rows.
        /// </summary>
        public List<double> GetAssayChannel(string classname, string assayfield)
        {
            return GetAssayChannel(classname, assayfield, "");
        }

        /// <summary>
        /// Returns one double per row matching strDefQuery, in cursor order, with -1e+32 for a
        /// null. The field is looked up inside the loop, so a missing field throws
        /// ArgumentException only once a row has been read. A query that matches nothing returns an
        /// empty list without any check.
        /// </summary>
        public List<double> GetAssayChannel(string classname, string assayfield, string strDefQuery)
        {
            this.tablename = classname;

            List<double> result = new List<double>();
            ITable table = iworkspace.OpenTable(this.tablename);

            IQueryFilter ifilter = new QueryFilterClass();
            ifilter.WhereClause = strDefQuery;

            ICursor icursor = table.Search(ifilter, true);

            IRow row = icursor.NextRow();

            int iLoc = 0;
            while (row != null)
            {
                iLoc = table.FindField(assayfield);
                // Fallback for a "Y" channel written in any case: if no field has that name, Y_ is
                // tried and then _Y. Asking for "y" on a table that has only "_Y" reads _Y.
                if (iLoc == -1 && assayfield.Equals("Y",System.StringComparison.InvariantCultureIgnoreCase))
                {
                    iLoc = table.FindField("Y_");
                    if (iLoc == -1)
                        iLoc = table.FindField("_Y");
                }
                if (iLoc == -1)
                    throw new System.ArgumentException(string.Format("Table '{0}' does not contain a field named '{1}'", tablename, assayfield));
                object value=row.get_Value(iLoc);
                if (value != DBNull.Value)
                {
                    result.Add(Convert.ToDouble(value));
                }
                else
                {
                    result.Add(-1e+32);
                }
                row = icursor.NextRow();
               
            }

            if (Marshal.IsComObject(icursor)) Marshal.ReleaseComObject(icursor);

            return result;
        }

        public DataTable GetAssayChannels(string classname, List<string> assayfieldlist)
        {
            return GetAssayChannels(classname, assayfieldlist, "");
        }

        /// <summary>
        /// Returns a DataTable with an Int32 ObjectID column and a Double column per requested
        /// name, one row per row matching strDefQuery. A repeated name in assayfieldlist throws
        /// when its column is added.
        /// </summary>
        public DataTable GetAssayChannels(string classname, List<string> assayfieldlist, string strDefQuery)
        {
            this.tablename = classname;

            DataTable result = new DataTable();

            DataColumn column = new DataColumn();

            column.ColumnName = "ObjectID";
            column.DataType = System.Type.GetType("System.Int32");
            result.Columns.Add(column);
            

            foreach (string fieldname in assayfieldlist)
            {
                column = new DataColumn();
                column.ColumnName = fieldname;
                column.DataType = System.Type.GetType("System.Double");
                result.Columns.Add(column);
            }


            ITable table = iworkspace.OpenTable(this.tablename);

            IQueryFilter ifilter = new QueryFilterClass();
            ifilter.WhereClause = strDefQuery;

            ICursor icursor = table.Search(ifilter, true);


            IRow row = icursor.NextRow();

            DataRow resultrow = null;

            int iLoc = 0;
            while (row != null)
            {
                resultrow = result.NewRow();
                iLoc = table.FindField("ObjectID");
                // The value comes from a field named ObjectID and must be boxed as an int. The
                // column was added as "ObjectID", and the lookup by "objectid" still finds it
                // because DataRow name lookup ignores case when no other column differs only by
                // case.
                resultrow["objectid"] = (int)row.get_Value(iLoc);
                foreach (string assayfield in assayfieldlist)
                {
                    iLoc = table.FindField(assayfield);
                    // Unlike GetAssayChannel, only an exact "Y" gets a fallback, and only to Y_.
                    // As there, a missing field throws ArgumentException only once a row has been
                    // read.
                    if (iLoc == -1 && assayfield.Equals("Y"))
                    {
                        iLoc = table.FindField("Y_");
                    }
                    if (iLoc == -1)
                        throw new System.ArgumentException(string.Format("Table '{0}' does not contain a field named '{1}'", tablename, assayfield));
                    object value = row.get_Value(iLoc);
                    if (value != DBNull.Value)
                    {
                        resultrow[assayfield] = Convert.ToDouble(value);
                    }
                    else
                    {
                        // A null becomes -1e+32, the same marker GetAssayChannel uses.
                        resultrow[assayfield] = -1e+32;
                    }
                }
                result.Rows.Add(resultrow);
                row = icursor.NextRow();

            }

            if (Marshal.IsComObject(icursor)) Marshal.ReleaseComObject(icursor);

            return result;
        }

        /// <summary>
        /// Sets tablename, then writes OutputTableToXML's output inside a FeatureClass element;
        /// survey is not read here.
        /// </summary>
        public void OutputFeatureClassToXML(Survey survey, string tablename, XmlWriter writer)
        {
            this.tablename = tablename;
            writer.WriteStartElement("FeatureClass");
            OutputTableToXML(writer);
            writer.WriteEndElement();
        }
    }
}
