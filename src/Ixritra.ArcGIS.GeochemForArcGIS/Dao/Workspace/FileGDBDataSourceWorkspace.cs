// The file geodatabase data source (of DataSourceFactory, the Dao classes, ProjectGUI and the
// extension's commands), one per connection string. It opens (or creates) the *.gdb folder through
// the ArcObjects file-geodatabase workspace factory and hands every data-access call to the Dao
// object of its part.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    /// <summary>
    /// Only one connected data source exists at a time, held in the static field; GetInstance
    /// replaces it when another path is asked for, and DisconnectFileGeodatabase clears it. The
    /// constructor opens the workspace first and then builds the Dao objects over it. Each public
    /// data call goes to one of those Dao objects unchanged. The two events let the Dao objects and
    /// the user interface report progress and data changes through this object.
    /// </summary>
    public class FileGDBDataSourceWorkspace : IDataSourceWorkspace
    {
        /// <summary>
        /// Shared by every caller of GetInstance, so code holding an older reference keeps the old
        /// workspace after a different path replaces this field.
        /// </summary>
        private static FileGDBDataSourceWorkspace instance;

        private readonly IFeatureWorkspace iworkspace;
        private readonly string connectionString;
        /// <summary>
        /// Gates DataSourceChange only; progress reports through DataProcessState are not affected
        /// by it.
        /// </summary>
        private bool eventsOn = true;
        private readonly ProjectDao projectDao;
        private readonly SurveyDao surveyDao;
        private readonly SurveyMetaDao surveyMetaDao;
        private readonly AssayMetaDao assayMetaDao;
        private readonly AssayElementDao assayElementDao;
        private readonly SystemDao systemDao;
        private readonly BatchDao batchDao;
        private readonly FeatureClassDao featureClassDao;

        /// <summary>
        /// Private so that callers go through GetInstance and share the cached object.
        /// </summary>
        private FileGDBDataSourceWorkspace(string connectionString)
        {
            this.connectionString = connectionString;
            IWorkspaceFactory factory = new FileGDBWorkspaceFactoryClass();
            // OpenFromFile throws when the folder is not a file geodatabase, and then no object is
            // built.
            iworkspace = (IFeatureWorkspace)factory.OpenFromFile(connectionString, 0);
            // Every Dao is handed the same open workspace and this data source, so all of them
            // read and write one geodatabase and can reach this object's events and settings. They
            // need iworkspace, so they must be built after it is opened.
            projectDao = new ProjectDao(iworkspace, this);
            surveyDao = new SurveyDao(iworkspace, this);
            surveyMetaDao = new SurveyMetaDao(iworkspace, this);
            assayMetaDao = new AssayMetaDao(iworkspace, this);
            assayElementDao = new AssayElementDao(iworkspace, this);
            systemDao = new SystemDao(iworkspace, this);
            batchDao = new BatchDao(iworkspace, this);
            featureClassDao = new FeatureClassDao(iworkspace, this);
        }

        /// <summary>The data source of the file geodatabase at connectionString (the same object while it stays connected).</summary>
        public static FileGDBDataSourceWorkspace GetInstance(string connectionString)
        {
            // Paths are compared without regard to case but are not normalised, so "C:\Data\a.gdb"
            // and "c:\data\A.GDB" give back the cached object, while "C:\Data\a.gdb\" opens a
            // second connection. The field is set only after the constructor returns, so a failed
            // open leaves the previous instance in place.
            if (instance == null || !string.Equals(instance.connectionString, connectionString, StringComparison.OrdinalIgnoreCase))
                instance = new FileGDBDataSourceWorkspace(connectionString);
            return instance;
        }

        /// <summary>Creates the file geodatabase name (".gdb" added when missing) in the folder.</summary>
        public static void CreateFileGeodatabase(string directory, string name)
        {
            IWorkspaceFactory factory = new FileGDBWorkspaceFactoryClass();
            // Null connection properties and a window handle of 0 are passed; the new geodatabase
            // is only created here, not connected, and GetInstance must still be called to open
            // it.
            factory.Create(directory, name, null, 0);
        }

        /// <summary>Lets go of the connected geodatabase; the next GetInstance opens it again.</summary>
        public static void DisconnectFileGeodatabase()
        {
            // Subscribers are told before the field is cleared and get the departing object as
            // sender, so they can still read its ConnectionString. Handlers attached to an object
            // that GetInstance has already replaced are not called from here.
            if (instance != null && instance.DataSourceDisconnecting != null)
                instance.DataSourceDisconnecting(instance, EventArgs.Empty);
            // This only drops the cached reference; the workspace and Dao objects are not released
            // here.
            instance = null;
        }

        /// <summary>Fills the survey-meta temp table (ConfigurationUtil.SurveyMetaTempTable) with the survey's locations.</summary>
        public void CreateSurveyDetailTempTable(Survey survey)
        {
            // Work is done by surveyMetaDao, which owns the survey location tables.
            surveyMetaDao.CreateTempTable(survey);
        }

        public event ProcessState OnProcessState;
        public event ModifyDataSourceEventHandler OnModifyDataSourceEventHandler;
        public event EventHandler DataSourceDisconnecting;

        /// <summary>
        /// With no subscriber this returns true. With several subscribers the multicast delegate
        /// returns only the last handler's value, so the callers of this method see one
        /// subscriber's answer.
        /// </summary>
        public bool DataProcessState(object sender, double percent, string description)
        {
            ProcessState handler = OnProcessState;
            // The delegate is copied to a local first so that a subscriber removed on another
            // thread between the null test and the call cannot cause a NullReferenceException.
            return handler == null || handler(sender, percent, description);
        }

        /// <summary>
        /// Builds a DataChangeEventArgs from name, cmd and obj and raises it with this data source
        /// as sender, so subscribers can tell which geodatabase changed.
        /// </summary>
        public void DataSourceChange(string name, string cmd, object obj)
        {
            ModifyDataSourceEventHandler handler = OnModifyDataSourceEventHandler;
            // Nothing is raised while eventsOn is false, and such changes are not queued, so
            // subscribers miss them for good.
            if (eventsOn && handler != null)
                handler(this, new DataChangeEventArgs(name, cmd, obj));
        }

        /// <summary>
        /// Held here, not in the geodatabase; CreateGFAGeodatabase sets it from its argument.
        /// </summary>
        public GeochemSettings GeochemSystemSettings { get; set; }
        /// <summary>
        /// Passing false turns DataSourceChange notifications off and true turns them back on; wrap
        /// bulk work in false then true so the tree is not rebuilt for each row.
        /// </summary>
        public void ChangeEventState(bool eventlock) { eventsOn = eventlock; }
        /// <summary>
        /// The same workspace the Dao objects use, for ArcObjects work outside them.
        /// </summary>
        public IFeatureWorkspace FeatureWorkspace { get { return iworkspace; } }
        public string ConnectionString { get { return connectionString; } }

        /// <summary>Creates the tables of the geochemistry schema.</summary>
        public void CreateGFAGeodatabase(GeochemSettings gs)
        {
            // The settings are stored before any table is made, so they are already set while each
            // Dao creates its table.
            GeochemSystemSettings = gs;
            // Six fixed tables are made in this order. The assay element and feature class Dao
            // objects get none here; their tables are named per survey and made through
            // CreateAssayElementTable and CreateSurveyFeatureClassWithData.
            projectDao.CreateTable();
            surveyDao.CreateTable();
            surveyMetaDao.CreateTable();
            assayMetaDao.CreateTable();
            systemDao.CreateTable();
            batchDao.CreateTable();
        }

        private IEnumerable<string> SchemaTables()
        {
            // Both prefixes come from configuration, so with prefixes "A" and "B" the project
            // table is "A_B_Project". IsGFAGeodatabase and CleanGFAGeodatabase read the schema
            // through these names, so they must match what the Dao CreateTable methods make.
            string p = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_";
            return new[] { p + "Project", p + "Survey", p + "SurveyMeta", p + "AssayMeta", p + "SystemObj", p + "Batch" };
        }

        /// <summary>
        /// Tables are checked one by one, so a schema left half-made can be cleared and a second
        /// call does nothing. Per-survey assay and feature-class tables are not in the list and
        /// stay.
        /// </summary>
        public void CleanGFAGeodatabase()
        {
            foreach (string t in SchemaTables())
                if (HasTable(t))
                    DropTable(t);
        }

        /// <summary>
        /// True only when all six names exist as tables; their fields are not checked, and other
        /// tables in the geodatabase make no difference.
        /// </summary>
        public bool IsGFAGeodatabase()
        {
            foreach (string t in SchemaTables())
                if (!HasTable(t))
                    return false;
            return true;
        }

        /// <summary>
        /// The enum's name is the stored reference type, so a row counts only when its ref type is
        /// spelled exactly as the enum member.
        /// </summary>
        private bool HasSystemObjects(SystemInfoType type)
        {
            return systemDao.GetSystemObjByRefType(type.ToString()).Count > 0;
        }

        /// <summary>
        /// Each of these asks whether any system object of one kind is recorded, not whether the
        /// table it points to still exists.
        /// </summary>
        public bool HasAssayData() { return HasSystemObjects(SystemInfoType.AssayResult); }
        public bool HasMergeData() { return HasSystemObjects(SystemInfoType.MergeData); }
        public bool HasFeatureclassData() { return HasSystemObjects(SystemInfoType.SurveyFeature); }
        public bool HasOldDrillHoleData() { return HasSystemObjects(SystemInfoType.DrillHole); }
        public bool HasStandardData() { return HasSystemObjects(SystemInfoType.SurveyStandard); }
        public bool HasDuplicateData() { return HasSystemObjects(SystemInfoType.SurveyDuplicate); }
        /// <summary>
        /// Only datasets of type table are matched by name.
        /// </summary>
        public bool HasTable(string tablename) { return ((IWorkspace2)iworkspace).get_NameExists(esriDatasetType.esriDTTable, tablename); }
        /// <summary>
        /// The name goes into the SQL text as given, so it must be a plain table name such as those
        /// from GetValidateTableName; a missing table makes ExecuteSQL throw, which is why
        /// CleanGFAGeodatabase checks HasTable first.
        /// </summary>
        public void DropTable(string tablename) { ((IWorkspace)iworkspace).ExecuteSQL("drop table " + tablename); }

        /// <summary>
        /// These expose the Dao objects themselves through their interfaces; calls made on them and
        /// through the wrapper methods below reach the same objects.
        /// </summary>
        public IProject GFAProject { get { return projectDao; } }
        public ISurvey GFASurvey { get { return surveyDao; } }
        public ISurveyMeta GFASurveyMeta { get { return surveyMetaDao; } }
        public IAssayElement GFAAssayElement { get { return assayElementDao; } }
        public IGFAFeatureClass GFAFeatureClass { get { return featureClassDao; } }
        public IBatch GFABatch { get { return batchDao; } }
        public ISystem GFASystemObj { get { return systemDao; } }

        /// <summary>
        /// Writes in the order project, survey, survey detail, assay, batch, system object. Assay
        /// elements and feature classes are not included, as they need a survey and table name;
        /// OutputAssayElementToXML and OutputFeatureClassToXML write those.
        /// </summary>
        public void OutputGFAToXML(XmlWriter writer)
        {
            projectDao.OutputProjectToXML(writer);
            surveyDao.OutputSurveyToXML(writer);
            surveyMetaDao.OutputSurveyDetailToXML(writer);
            assayMetaDao.OutputAssayToXML(writer);
            batchDao.OutputBatchToXML(writer);
            systemDao.OutputSystemObjToXML(writer);
        }

        /// <summary>
        /// The three survey-level merge and levelling operations belong to surveyDao.
        /// </summary>
        public DataTable CreateMergeDataOfSurvey(Survey survey, string assaytablename, string datasetname) { return surveyDao.CreateMergeDataOfSurvey(survey, assaytablename, datasetname); }
        public DataTable CreateMergedSurvey(Survey survey, string mergedTable) { return surveyDao.CreateMergedSurvey(survey, mergedTable); }
        public void CreateLevelledDatasetFromDataTable(Survey survey, DataTable dataTable, string newDataTable, string newDatasetName) { surveyDao.CreateLevelledDatasetFromDataTable(survey, dataTable, newDataTable, newDatasetName); }
        /// <summary>
        /// fieldinfo maps each field name to its .NET type; assayElementDao builds the table from
        /// it.
        /// </summary>
        public void CreateAssayElementTable(string tablename, Dictionary<string, Type> fieldinfo) { assayElementDao.CreateTable(tablename, fieldinfo); }

        /// <summary>The element of the table whose sample is the one named (the original of a duplicate), null when none.</summary>
        public Element GetDuplicateOfSurvey(Survey survey, string tablename, string sample) { return assayElementDao.GetAssayElementOfSurvey(survey, tablename).Find(e => e.Sample == sample); }
        /// <summary>
        /// A survey feature class is looked up by name through HasTable.
        /// </summary>
        public bool IsSurveyFeatureClassExisting(string classname) { return HasTable(classname); }

        /// <summary>Letters, digits and underscores, starting with a letter (an underscore is put in front otherwise).</summary>
        public string GetValidateTableName(string inputTableName)
        {
            // Table and field names share one rule through ValidName.
            return ValidName(inputTableName);
        }

        public string GetValidateFieldName(string inputFieldName)
        {
            return ValidName(inputFieldName);
        }

        private static string ValidName(string name)
        {
            // Null becomes an empty string and outer white space is removed before characters are
            // checked.
            char[] c = (name ?? "").Trim().ToCharArray();
            for (int i = 0; i < c.Length; i++)
                if (!char.IsLetterOrDigit(c[i]) && c[i] != '_') c[i] = '_';
            string s = new string(c);
            // Worked through: " 3d-Cu " trims to "3d-Cu", maps to "3d_Cu", starts with a digit and
            // becomes "_3d_Cu"; null and "" both become "_". Distinct inputs can map to the same
            // name, such as "Cu-1" and "Cu 1".
            if (s.Length == 0 || !char.IsLetter(s[0])) s = "_" + s;
            return s;
        }

        // IProject, ISurvey, ISurveyMeta, IAssayMeta, IAssayElement, ISystem, IBatch, IGFAFeatureClass: the Dao objects
        public void CreateProject(Project project) { projectDao.CreateProject(project); }
        /// <summary>
        /// Project calls go to projectDao.
        /// </summary>
        public void UpdateProject(Project project) { projectDao.UpdateProject(project); }
        public void DeleteProject(Project project) { projectDao.DeleteProject(project); }
        public Project GetProjectByID(int id) { return projectDao.GetProjectByID(id); }
        public Project GetProjectByName(string name) { return projectDao.GetProjectByName(name); }
        public List<Project> GetAllProject() { return projectDao.GetAllProject(); }
        public void OutputProjectToXML(XmlWriter writer) { projectDao.OutputProjectToXML(writer); }
        /// <summary>
        /// Survey calls go to surveyDao, including the combo-box loading of datasets for the two
        /// combo-box control types.
        /// </summary>
        public void CreateSurvey(Survey survey) { surveyDao.CreateSurvey(survey); }
        public void UpdateSurvey(Survey survey) { surveyDao.UpdateSurvey(survey); }
        public void DeleteSurvey(Survey survey) { surveyDao.DeleteSurvey(survey); }
        public void DeleteBulkSurvey(List<Survey> surveylist) { surveyDao.DeleteBulkSurvey(surveylist); }
        public Survey GetSurveyByID(int id) { return surveyDao.GetSurveyByID(id); }
        public Survey GetSurveyByName(string name) { return surveyDao.GetSurveyByName(name); }
        public List<Survey> GetAllSurvey() { return surveyDao.GetAllSurvey(); }
        public List<Survey> GetSurveyOfProject(Project project) { return surveyDao.GetSurveyOfProject(project); }
        public Dictionary<int, Survey> GetSurveyDictionaryByID() { return surveyDao.GetSurveyDictionaryByID(); }
        public Dictionary<string, Survey> GetSurveyDictionaryByName() { return surveyDao.GetSurveyDictionaryByName(); }
        public Dictionary<string, SystemObj> LoadDatasetComboBox(BetterComboBox comboBox, SystemInfoType[] infoTypes) { return surveyDao.LoadDatasetComboBox(comboBox, infoTypes); }
        public Dictionary<string, SystemObj> LoadDatasetComboBox(ComboBoxControl comboBox, SystemInfoType[] infoTypes) { return surveyDao.LoadDatasetComboBox(comboBox, infoTypes); }
        public Project GetProjectOfSurvey(Survey survey) { return surveyDao.GetProjectOfSurvey(survey); }
        public void OutputSurveyToXML(XmlWriter writer) { surveyDao.OutputSurveyToXML(writer); }
        /// <summary>
        /// Survey detail (location) calls go to surveyMetaDao.
        /// </summary>
        public void CreateSurveyDetail(SurveyDetail surveydetail) { surveyMetaDao.CreateSurveyDetail(surveydetail); }
        public void CreateBulkSurveyDetail(List<SurveyDetail> surveydetaillist) { surveyMetaDao.CreateBulkSurveyDetail(surveydetaillist); }
        public string GetAttributeTableName(Survey survey) { return surveyMetaDao.GetAttributeTableName(survey); }
        public string GetMergedAttributeTableName(Survey survey) { return surveyMetaDao.GetMergedAttributeTableName(survey); }
        public void CreateAttributeTable(Survey survey, string[] attributeNames, string[] attributeAliases, Type[] attributeTypes, int[] attStringSize) { surveyMetaDao.CreateAttributeTable(survey, attributeNames, attributeAliases, attributeTypes, attStringSize); }
        public void AddSurveyDetailBlock(SurveyDetailBlock sdBlock) { surveyMetaDao.AddSurveyDetailBlock(sdBlock); }
        public void AddSurveyAttributesDetailBlock(Survey survey, SurveyDetailBlock sdBlock) { surveyMetaDao.AddSurveyAttributesDetailBlock(survey, sdBlock); }
        public void UpdateSurveyDetail(SurveyDetail surveydetail) { surveyMetaDao.UpdateSurveyDetail(surveydetail); }
        public void DeleteSurveyDetail(SurveyDetail surveydetail) { surveyMetaDao.DeleteSurveyDetail(surveydetail); }
        public void DeleteBulkSurveyDetail(List<SurveyDetail> surveydetaillist) { surveyMetaDao.DeleteBulkSurveyDetail(surveydetaillist); }
        public void DeleteSurveyDetailOfSurvey(Survey survey) { surveyMetaDao.DeleteSurveyDetailOfSurvey(survey); }
        public SurveyDetail GetSurveyDetailByID(int id) { return surveyMetaDao.GetSurveyDetailByID(id); }
        public SurveyDetail GetSurveyDetailBySample(string sample, Survey survey) { return surveyMetaDao.GetSurveyDetailBySample(sample, survey); }
        public List<SurveyDetail> GetAllSurveyDetail() { return surveyMetaDao.GetAllSurveyDetail(); }
        public List<SurveyDetail> GetSurveyDetailOfSurvey(Survey survey) { return surveyMetaDao.GetSurveyDetailOfSurvey(survey); }
        public void OutputSurveyDetailToXML(XmlWriter writer) { surveyMetaDao.OutputSurveyDetailToXML(writer); }
        /// <summary>
        /// Assay metadata calls go to assayMetaDao; sometable names the assay table of the survey
        /// they are matched against.
        /// </summary>
        public void CreateAssay(Assay assay) { assayMetaDao.CreateAssay(assay); }
        public void CreateBulkAssay(List<Assay> assaylist) { assayMetaDao.CreateBulkAssay(assaylist); }
        public void UpdateAssay(Assay assay) { assayMetaDao.UpdateAssay(assay); }
        public void DeleteAssay(Assay assay) { assayMetaDao.DeleteAssay(assay); }
        public void DeleteBulkAssay(List<Assay> assaylist) { assayMetaDao.DeleteBulkAssay(assaylist); }
        public void DeleteSubAssayOfSurvey(Survey survey, string sometable) { assayMetaDao.DeleteSubAssayOfSurvey(survey, sometable); }
        public Assay GetAssayByID(int id) { return assayMetaDao.GetAssayByID(id); }
        public Assay GetAssayByName(string name, Survey survey, string sometable) { return assayMetaDao.GetAssayByName(name, survey, sometable); }
        public Assay GetAssayByFieldName(string fieldname, Survey survey, string sometable) { return assayMetaDao.GetAssayByFieldName(fieldname, survey, sometable); }
        public List<Assay> GetAssayOfSurvey(Survey survey) { return assayMetaDao.GetAssayOfSurvey(survey); }
        public List<Assay> GetSubAssayOfSurvey(Survey survey, string sometable) { return assayMetaDao.GetSubAssayOfSurvey(survey, sometable); }
        public Dictionary<string, int> GetSubAssayFieldSetOfSurvey(Survey survey, string sometable) { return assayMetaDao.GetSubAssayFieldSetOfSurvey(survey, sometable); }
        public void OutputAssayToXML(XmlWriter writer) { assayMetaDao.OutputAssayToXML(writer); }
        /// <summary>
        /// Assay element calls go to assayElementDao; tablename picks the per-survey assay table
        /// each one reads or writes.
        /// </summary>
        public void CreateAssayElement(string tablename, Element element) { assayElementDao.CreateAssayElement(tablename, element); }
        public void CreateBulkAssayElement(string tablename, List<Element> assayelementlist) { assayElementDao.CreateBulkAssayElement(tablename, assayelementlist); }
        public void AddAssayElementBlock(string tablename, ElementBlock elementblock) { assayElementDao.AddAssayElementBlock(tablename, elementblock); }
        public void UpdateAssayElement(string tablename, Element element) { assayElementDao.UpdateAssayElement(tablename, element); }
        public void DeleteAssayElement(string tablename, Element element) { assayElementDao.DeleteAssayElement(tablename, element); }
        public void DeleteBulkAssayElement(string tablename, List<Element> assayelementlist) { assayElementDao.DeleteBulkAssayElement(tablename, assayelementlist); }
        public Element GetAssayElementByID(Survey survey, string tablename, int id) { return assayElementDao.GetAssayElementByID(survey, tablename, id); }
        public List<Element> GetAssayElementOfSurvey(Survey survey, string tablename) { return assayElementDao.GetAssayElementOfSurvey(survey, tablename); }
        public Element GetFirstAssayElementOfSurvey(Survey survey, string tablename) { return assayElementDao.GetFirstAssayElementOfSurvey(survey, tablename); }
        public bool HasAssayElementOfBatch(string tablename, BatchObj batchobj) { return assayElementDao.HasAssayElementOfBatch(tablename, batchobj); }
        public List<Element> GetStandardOfSurvey(Survey survey, string tablename) { return assayElementDao.GetStandardOfSurvey(survey, tablename); }
        /// <summary>
        /// The standard and duplicate extraction calls return the Dao's own success flag, with
        /// qaqctable naming the table they write.
        /// </summary>
        public bool ExtractStandard(Survey survey, string tablename, string qaqctable) { return assayElementDao.ExtractStandard(survey, tablename, qaqctable); }
        public List<Element> GetListOfDuplicatesRowsInSurvey(Survey survey, string tablename) { return assayElementDao.GetListOfDuplicatesRowsInSurvey(survey, tablename); }
        public bool ExtractDuplicate(Survey survey, string tablename, string qaqctable) { return assayElementDao.ExtractDuplicate(survey, tablename, qaqctable); }
        public void OutputAssayElementToXML(Survey survey, string tablename, XmlWriter writer) { assayElementDao.OutputAssayElementToXML(survey, tablename, writer); }
        /// <summary>
        /// System object calls go to systemDao; the Has... checks above are built on
        /// GetSystemObjByRefType.
        /// </summary>
        public void CreateSystemObj(SystemObj systemobj) { systemDao.CreateSystemObj(systemobj); }
        public void UpdateSystemObj(SystemObj systemobj) { systemDao.UpdateSystemObj(systemobj); }
        public void DeleteSystemObj(SystemObj systemobj) { systemDao.DeleteSystemObj(systemobj); }
        public bool SystemObjExists(SystemObj systemobj) { return systemDao.SystemObjExists(systemobj); }
        public SystemObj GetSystemObjByID(int id) { return systemDao.GetSystemObjByID(id); }
        public List<SystemObj> GetSystemObjByRefID(int refid) { return systemDao.GetSystemObjByRefID(refid); }
        public List<SystemObj> GetSystemObjByRefType(string reftype) { return systemDao.GetSystemObjByRefType(reftype); }
        public List<SystemObj> GetSystemObjByRef(string reftype, int refid) { return systemDao.GetSystemObjByRef(reftype, refid); }
        public List<SystemObj> GetSystemObjByNameAndRefType(string name, string refType) { return systemDao.GetSystemObjByNameAndRefType(name, refType); }
        public List<SystemObj> GetSystemObjByDescriptionAndRefType(string description, string refType) { return systemDao.GetSystemObjByDescriptionAndRefType(description, refType); }
        public void DeleteSystemObjByRef(string reftype, int refid) { systemDao.DeleteSystemObjByRef(reftype, refid); }
        public void OutputSystemObjToXML(XmlWriter writer) { systemDao.OutputSystemObjToXML(writer); }
        /// <summary>
        /// Batch calls go to batchDao.
        /// </summary>
        public void CreateBatch(BatchObj batchobj) { batchDao.CreateBatch(batchobj); }
        public void UpdateBatch(BatchObj batchobj) { batchDao.UpdateBatch(batchobj); }
        /// <summary>
        /// On a false return, the text in strError comes from batchDao.
        /// </summary>
        public bool bDeleteBatch(BatchObj batchobj, ref string strError) { return batchDao.bDeleteBatch(batchobj, ref strError); }
        public BatchObj GetBatchByID(int id) { return batchDao.GetBatchByID(id); }
        public List<BatchObj> GetBatchOfSurvey(Survey survey) { return batchDao.GetBatchOfSurvey(survey); }
        public List<BatchObj> GetAllBatch() { return batchDao.GetAllBatch(); }
        public Survey GetSurveyOfBatch(BatchObj batchobj) { return batchDao.GetSurveyOfBatch(batchobj); }
        public void OutputBatchToXML(XmlWriter writer) { batchDao.OutputBatchToXML(writer); }
        /// <summary>
        /// Feature-class and table-copy calls go to featureClassDao; idset limits
        /// CreateSurveyFeatureClassWithData, CopyFeatureClass and CopyITable to the rows with those
        /// IDs.
        /// </summary>
        public DataTable CreateSurveyFeatureClassWithData(string classname, Dictionary<string, string> fieldmap, string sourceprojectionfilename, CoordinateTransformObj coordinatetransformobj, string sourcetablename, string idfield, HashSet<int> idset) { return featureClassDao.CreateSurveyFeatureClassWithData(classname, fieldmap, sourceprojectionfilename, coordinatetransformobj, sourcetablename, idfield, idset); }
        public IFeatureClass GetSurveyFeatureClass(string classname) { return featureClassDao.GetSurveyFeatureClass(classname); }
        public void CopyFeatureClass(string classname, string sourcename, HashSet<int> idset) { featureClassDao.CopyFeatureClass(classname, sourcename, idset); }
        public int GetCountOfTable(string classname) { return featureClassDao.GetCountOfTable(classname); }
        public ITable GetSurveyITable(string classname) { return featureClassDao.GetSurveyITable(classname); }
        public void CopyITable(string tablename, string sourcename, HashSet<int> idset) { featureClassDao.CopyITable(tablename, sourcename, idset); }
        /// <summary>
        /// The overloads differ only in an optional definition query and the pAP and iStack pair;
        /// each is passed to the matching featureClassDao overload unchanged.
        /// </summary>
        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist, string strDefQuery) { return featureClassDao.GetSubSetOfTable(classname, fieldlist, strDefQuery); }
        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist) { return featureClassDao.GetSubSetOfTable(classname, fieldlist); }
        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist, IntPtr pAP, int iStack, string strDefQuery) { return featureClassDao.GetSubSetOfTable(classname, fieldlist, pAP, iStack, strDefQuery); }
        public DataTable GetSubSetOfTable(string classname, List<string> fieldlist, IntPtr pAP, int iStack) { return featureClassDao.GetSubSetOfTable(classname, fieldlist, pAP, iStack); }
        public List<string> GetTableFields(string classname) { return featureClassDao.GetTableFields(classname); }
        public DataTable GetCopyOfTable(string classname) { return featureClassDao.GetCopyOfTable(classname); }
        /// <summary>
        /// Each GetAssayChannel overload returns the values of one assay field and each
        /// GetAssayChannels overload a table of several; strDefQuery filters the rows when given.
        /// </summary>
        public List<double> GetAssayChannel(string classname, string assayfield, string strDefQuery) { return featureClassDao.GetAssayChannel(classname, assayfield, strDefQuery); }
        public List<double> GetAssayChannel(string classname, string assayfield) { return featureClassDao.GetAssayChannel(classname, assayfield); }
        public DataTable GetAssayChannels(string classname, List<string> assayfields, string strDefQuery) { return featureClassDao.GetAssayChannels(classname, assayfields, strDefQuery); }
        public DataTable GetAssayChannels(string classname, List<string> assayfields) { return featureClassDao.GetAssayChannels(classname, assayfields); }
        /// <summary>
        /// Writes the feature class of the named table for one survey; OutputGFAToXML does not call
        /// this.
        /// </summary>
        public void OutputFeatureClassToXML(Survey survey, string tablename, XmlWriter writer) { featureClassDao.OutputFeatureClassToXML(survey, tablename, writer); }
    }
}
