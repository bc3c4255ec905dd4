/*
 * Combines the project, survey, survey-metadata, assay-metadata, assay-element, system, batch and
 * feature-class contracts into one workspace interface and adds connection-level members.
 * Progress, data-source change and disconnect notifications are exposed as events beside
 * DataProcessState and DataSourceChange, and ChangeEventState takes a lock flag. The GFA
 * properties expose each sub-contract as its own typed property. Other members create, clean or
 * test the geodatabase, check for kinds of stored data, return merged tables as DataTables, build
 * levelled datasets from a DataTable, and validate table and field names.
 */
using System;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    public interface IDataSourceWorkspace : IProject, ISurvey, ISurveyMeta, IAssayMeta, IAssayElement, ISystem, IBatch, IGFAFeatureClass
    {
        event ProcessState OnProcessState;
        bool DataProcessState(object sender, double percent, string description);

        event ModifyDataSourceEventHandler OnModifyDataSourceEventHandler;
        /// <summary>
        /// ParamStorage subscribes here and, when the event fires, saves its parameter store for
        /// the first project.
        /// </summary>
        event EventHandler DataSourceDisconnecting;
        void DataSourceChange(string name, string cmd, object obj);

        GeochemSettings GeochemSystemSettings { get; set; }
        /// <summary>
        /// Visualization calls this with false before its dialogs and with true in a finally block,
        /// so events resume even when a dialog throws.
        /// </summary>
        void ChangeEventState(bool eventlock);
        IFeatureWorkspace FeatureWorkspace { get; }
        string ConnectionString { get; }

        //create a geodatabase in current folder
        void CreateGFAGeodatabase(GeochemSettings gs);
        void CleanGFAGeodatabase();
        bool IsGFAGeodatabase();

        bool HasAssayData();
        bool HasMergeData();
        bool HasFeatureclassData();
        bool HasOldDrillHoleData();
        bool HasStandardData();
        bool HasDuplicateData();
        bool HasTable(string tablename);

        void DropTable(string tablename);

        //below is for GFA relative modules.
        IProject GFAProject { get; }
        ISurvey GFASurvey { get; }
        ISurveyMeta GFASurveyMeta { get; }
        IAssayElement GFAAssayElement { get; }
        IGFAFeatureClass GFAFeatureClass { get; }
        IBatch GFABatch { get; }
        ISystem GFASystemObj { get; }

        void OutputGFAToXML(System.Xml.XmlWriter writer);

        System.Data.DataTable CreateMergeDataOfSurvey(Objects.Survey survey, string assaytablename,  string datasetname);
        System.Data.DataTable CreateMergedSurvey(Objects.Survey survey, string mergedTable);
        void CreateLevelledDatasetFromDataTable(Objects.Survey survey, System.Data.DataTable dataTable, string newDataTable, string newDatasetName);

        Ixritra.Geochemistry.Objects.Element GetDuplicateOfSurvey(Objects.Survey survey, string tablename, string sample);

        void CreateAssayElementTable(string tablename, System.Collections.Generic.Dictionary<string, Type> fieldinfo);

        bool IsSurveyFeatureClassExisting(string classname);

        string GetValidateTableName(string inputTableName);

        string GetValidateFieldName(string inputFieldName);
    }
}
