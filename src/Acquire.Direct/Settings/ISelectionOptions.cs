using System;
using System.Collections.Generic;

namespace Acquire.Direct.Settings
{
#if ACQUIRE_DIRECT_OLD_API // the old API; the new one (PageSettings.cs, GridDefinitions.cs, ISybeViaConnection.cs) is built
    public interface ISelectionOptions
    {
        IConnectionDetails Connection { get; }

        IFieldNamesDefinitions FieldNames { get; }


        ICoordinateSettings Coordinates { get; }
        ISpatialSettings SpatialSelection { get; }

        IPageSettings Collar { get; }
        IPageSettings Assay { get; }
        ISurveySettings Survey { get; }
        IEnumerable<IGeologySettings> Geology { get; }
        IEnumerable<IGeophysicsStreamSettings> Geophysics { get; }
        
        ICombineSettings CombineOptions { get; }



    }

    public interface ISelectionOptionsEx : ISelectionOptions
    {
        IEnumerable<IAssaySettings> AssaySettings { get; }

        bool UseCachedData { get; set; }
    }

    public interface ISpatialSettings
    {
        IGridDefinition DestinationGrid { get; set; }
        bool UseGridAutoRank { get; set; }
        bool LimitByGeometry { get; set; }
        bool IncludeGeometrySelection { get; set; }
        /// <summary>
        /// There is no setter here, so the interface offers no way to replace the set list.
        /// </summary>
        IEnumerable<IGridCoordinateSets> SelectedCoordinateSets { get; }
        ICoordinateRange CoordinateRange { get; set; }
        string GeometryFile { get; set; }
        GeometryType FileGeometryType { get; set; }
        string GeometryGridName { get; set; }
        IEnumerable<IGeometryOperation> GeometrySelection { get; }
        /// <summary>
        /// GeometrySelection has no setter, so this method is the only way the interface offers to
        /// change it. Callers that leave out deleteFirst pass false.
        /// </summary>
        void AddGeometrySelection(IGeometryOperation operation, bool deleteFirst = false);

    }
#endif

    /// <summary>
    /// This extends IPageSettings, so survey settings can be used wherever collar or assay page
    /// settings are.
    /// </summary>
    public interface ISurveySettings : IPageSettings
    {
        DesurveyMethod Method { get; set; }
        /// <summary>
        /// These are nullable, so an unset interval or priority stays separate from a value of
        /// zero.
        /// </summary>
        Double? Interval { get; set; }
        Double? SampleSplitInterval { get; set; }
        Boolean SplitSampleIntervals { get; set; }
        Boolean SplitGeologyIntervals { get; set; }
        Boolean UsePriority { get; set; }
        Boolean InvertDip { get; set; }
        Double? Priority { get; set; }
        Boolean UseCollarFieldToDesurvey { get; set; }
        String CollarDesurveyFieldName { get; set; }
        Boolean DesurveyWithAssays { get; set; }
    }


#if ACQUIRE_DIRECT_OLD_API
    /// <summary>
    /// Drillholes is first, so it is the default value of OperationMode, and a zero-initialised
    /// field or setting reads as Drillholes.
    /// </summary>
    public enum OperationMode
    {
        Drillholes,
        PointSamples,
        DrillholesAggregate,
        PointSamplesAggregate

    }
#endif

}
