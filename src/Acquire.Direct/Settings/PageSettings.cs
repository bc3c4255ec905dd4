using System.Collections.Generic;
using System.Collections;
using Acquire.Direct.Definitions;
using Acquire.Direct.Data;
using Acquire.Direct.Marshaling;
using Acquire.Direct.AcqDirectDefinitions;
using System.IO;

namespace Acquire.Direct.Settings
{
    using Acquire.Direct.AggregateData;

    public interface IPageSettings
    {
        string FormDefinitionName { get; set; }
        string FormCategory { get; set; }
        ICollection<IField> Fields { get; }
    }

    public interface IAssaySettings : IPageSettings
    {
        string Name { get; set; }
    }

    public interface IGeologySettings : IPageSettings
    {
        string Name { get; set; }
        bool UsePrimaryCode { get; set; }
        string PrimaryCode { get; set; }
        bool CombineIntervals { get; set; }
    }

    public interface IGeophysicsSettings : IGeologySettings
    {
        bool SelectOnlyDepthStep { get; set; }
        double? RequiredDepthStep { get; set; }
        bool SelectOnlyRun { get; set; }
        int? RequiredRun { get; set; }
        bool SelectOnlyPriority { get; set; }
        double? RequiredPriority { get; set; }
    }

    public interface IGeophysicsStreamSettings
    {
        string Name { get; set; }
        IEnumerable<IGeophysicsSettings> Pages { get; }
    }

    public interface ICombineSettings
    {
        bool IsEnabled { get; set; }
        ICollection<string> PagesToCombine { get; }
        bool UseCommonIntervalsMethod { get; set; }
        string ControllingPage { get; set; }
        bool FillGaps { get; set; }
        bool CombineAllGeologyCodesToAssayIntervals { get; set; }
        bool AddSurveyCodesToAssayIntervals { get; set; }
    }

    public interface ICoordinateSettings
    {
        bool UseIncludeCoordinates { get; }
        ICoordinate MinimumInclude { get; }
        ICoordinate MaximumInclude { get; }
        bool UseExcludeCoordinates { get; }
        ICoordinate MinimumExclude { get; }
        ICoordinate MaximumExclude { get; }
        bool UseTransformCoordinates { get; }
        double OldEast { get; }
        double OldNorth { get; }
        double NewEast { get; }
        double NewNorth { get; }
        double Angle { get; }
    }

    public interface IFieldNamesDefinitions
    {
        IField EastField { get; set; }
        IField NorthField { get; set; }
        IField RLField { get; set; }
        IField DepthField { get; set; }
        IField DipField { get; set; }
        IField AzimuthField { get; set; }
    }

    /// <summary>
    /// Opaque serialized selection that is passed to SaveParams or assigned to FullParametersData.
    /// </summary>
    public interface IParamData
    {
        ICollection<byte> Data { get; }
    }

    public interface ISelectionOptions
    {
        IEnumerable<IAssaySettings> AssaySettings { get; }
        ISurveySettings SurveySettings { get; }
        ISpatialSettings SpatialSettings { get; }
        ICombineSettings CombineSettings { get; }
        IGeologySettings GeologySettings { get; }
        IGeophysicsStreamSettings GeophysicsSettings { get; }
        string CollarFormDefinition { get; set; }
        string SurveyFormDefinition{ get; set; }
        string GeologyFormDefinition { get; set; }
        string GeophysicsFormDefinition { get; set; }
        string AssayFormDefinition { get; set; }
        IFieldNamesDefinitions NameDefinitions { get; }
    }

    public interface ISelectionOptionsEx : ISelectionOptions
    {
        bool UseCachedData { get; set; }
    }

#if ACQUIRE_DIRECT_IMPLEMENTATION // needs SybeViaConnection, the native Acq* records and the page classes, which Acquire.Direct does not have
    /// <summary>
    /// Aggregates every settings page; the parameterised constructor loads them from native
    /// structures, and GetParamsData writes them back.
    /// </summary>
    class SelectionOptions : ISelectionOptionsEx
    {
        private PageSettings collar = new PageSettings();
        private SurveySettings survey = new SurveySettings();
        private SpatialSettings spatial = new SpatialSettings();
        private CombineSettings combineSettings = new CombineSettings();
        private GeologySettings geology = new GeologySettings();
        private GeophysicsSettingStream geophysicsSettings = new GeophysicsSettingStream();
        private AssaySettingsCollection allAssaySettings = new AssaySettingsCollection();
        private FieldNameObjectDefinitions fieldNameObjectDefinitions = new FieldNameObjectDefinitions();
        /// <summary>
        /// Stays null unless the connection mode is SelectPoints, so GetParamsData writes point
        /// sample parameters only in that mode.
        /// </summary>
        private PageSettingsPointSample pointSampleSettings = null;

        private bool useCachedData = false;


        internal SelectionOptions()
        {
        }

        /// <summary>
        /// Each page reads its own part of the native parameter blocks; combineSettings receives
        /// this object, so the assay settings are loaded before it.
        /// </summary>
        internal SelectionOptions(SybeViaConnection connection, AcqParamStruct4 acqSettings, AcqParamStruct3 acqParams, AcqGeophysParam acqGeophysicsOptions)
        {
            collar.SetCollarData(connection, acqParams);
            survey.SetData(connection, acqParams, acqSettings);
            spatial.SetData(acqSettings.SpatialSettings);
            // The geometry form name lives in the spatial block but is stored on the collar page.
            collar.SetGeometryFormDefinition(acqSettings.SpatialSettings.GeomSelectForm);
            allAssaySettings.SetData(acqSettings.Assays);
            combineSettings.SetData(acqSettings.CombineParams, this);
            geology.SetGeologyData(acqSettings.GeologyParams);
            geophysicsSettings.SetGeophysicsData(connection, acqGeophysicsOptions);
            fieldNameObjectDefinitions.SetData(acqParams);
            if (connection.Mode==Settings.OperationMode.SelectPoints)
            {
                pointSampleSettings = new PageSettingsPointSample();
                pointSampleSettings.SetData(acqParams.Parameters);
            }
        }

        #region ISelectionOptions Members

        public IEnumerable<IAssaySettings> AssaySettings
        {
            get 
            {
                return allAssaySettings;
            }
        }

        public ISurveySettings SurveySettings
        {
            get { return survey; }
        }

        public ISpatialSettings SpatialSettings
        {
            get
            {
                return spatial;
            }
        }

        public ICombineSettings CombineSettings
        {
            get
            {
                return combineSettings;
            }
        }

        public IGeologySettings GeologySettings
        {
            get
            {
                return geology;
            }
        }

        public IGeophysicsStreamSettings GeophysicsSettings
        {
            get
            {
                return geophysicsSettings;
            }
        }

        public string CollarFormDefinition
        {
            get => collar.FormDefinitionName;
            set => collar.FormDefinitionName = value;
        }

        public string SurveyFormDefinition
        {
            get => survey.FormDefinitionName;
            set => survey.FormDefinitionName = value;
        }

        public string GeologyFormDefinition
        {
            get => geology.FormDefinitionName;
            set => geology.FormDefinitionName = value;
        }

        public string GeophysicsFormDefinition
        {
            get => geophysicsSettings.FormDefinitionName;
            set => geophysicsSettings.FormDefinitionName = value;
        }

        public string AssayFormDefinition
        {
            get => allAssaySettings.FormDefinitionName;
            set => allAssaySettings.FormDefinitionName = value;
        }

        public IFieldNamesDefinitions NameDefinitions
        {
            get => fieldNameObjectDefinitions;
        }

        public bool UseCachedData
        {
            get => useCachedData;
            set => useCachedData = value;
        }

        #endregion

        /// <summary>
        /// Writes pages in the same order they are loaded; geophysics is written separately through
        /// GetGeophysicsData.
        /// </summary>
        internal void GetParamsData(AcqParamStruct4 param4)
        {
            collar.GetSelectionData(param4.Parameters);
            // Parameters2 carries the survey split flags.
            survey.GetData(param4.Parameters, param4.Parameters2);
            spatial.GetData(param4.SpatialSettings);
            collar.GetGeometryFormDefinition(param4.SpatialSettings.GeomSelectForm);
            allAssaySettings.GetData(param4.Assays);
            combineSettings.GetData(param4.CombineParams);
            geology.GetData(param4.GeologyParams);
            fieldNameObjectDefinitions.GetData(param4.Parameters);
            if (pointSampleSettings!=null)
            {
                pointSampleSettings.GetData(param4.Parameters.Parameters);
            }
        }

        internal void GetGeophysicsData(AcqGeophysParam geochem)
        {
            geophysicsSettings.GetGeophysicsData(geochem);
        }

        /// <summary>
        /// Logs only geophysics and assays; collar, survey and spatial settings are not written
        /// here.
        /// </summary>
        internal void LogData(StreamWriter writer)
        {
            geophysicsSettings.LogData(writer);
            writer.WriteLine("\nAssay settings");
            foreach (AssaySettings settings in AssaySettings)
            {
                settings.LogData(writer);
            }
        }
    }
#endif
}
