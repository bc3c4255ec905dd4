/*
 * Tags each kind of stored system information with a fixed integer, from AssayResult at 0 up to
 * 42. Several names are aliases that share an earlier member's number, so they compare equal and
 * cannot stand as separate case labels in one switch.
 */
namespace Ixritra.Geochemistry.Utilities
{
    public enum SystemInfoType
    {
        /// <summary>
        /// Each member has an explicit value, so inserting or reordering members does not change
        /// any member's number.
        /// </summary>
        AssayResult = 0,
        SurveyFeature = 1,
        SurveyCoordinateSystem = 2,
        LocalCoordinateTransform = 3,
        SurveyData = 4,
        AssayResultLeveling = 5,
        AssayResultNormalizing = 6,
        HistogramGraph = 7,
        ScatterGraph = 8,
        ProbabilityGraph = 9,
        TernaryGraph = 10,
        BoxplotGraph = 11,
        MergeData = 12,
        SurveyStandard = 13,
        SurveyDuplicate = 14,
        StandardGraph = 15,
        DuplicateGraph = 16,
        AssayAttributeGUIState = 17,
        MultihistogramGraph = 18,
        MultiscatterGraph = 19,
        MultiprobabilityGraph = 20,
        CorrelationGraph = 21,
        DrillHole = 22,

        //log file type
        LogInfo = 23,

        //parameter store
        ParamStorage = 24,

        // the other version's names of the same kinds (its callers list them where the assay results stand)
        AssayAdup = AssayResult,
        /// <summary>
        /// OutlierFeature, like AssayAdup and ASSAYATTRIBUTE, equals AssayResult (0). Enum.ToString
        /// on 0 may return any of these names, so compare by value, not by name.
        /// </summary>
        OutlierFeature = AssayResult,
        ASSAYATTRIBUTE = AssayResult,
        GEOCHEMSURVEY = SurveyData,
        SURVEYTABLE = MergeData,
        SURVEYPROJECTION = SurveyCoordinateSystem,
        Projection = SurveyCoordinateSystem,
        CoordinateTransform = LocalCoordinateTransform,
        STANDARD = SurveyStandard,
        DUPLICATE = SurveyDuplicate,
        DRILLHOLE = DrillHole,

        // kinds only the other version keeps (metadata of elements, batches, standards, samples)
        PSEUDOSTANDARD = 25,
        /// <summary>
        /// From PSEUDOSTANDARD at 25 through Standard_Metadata at 42, each number is distinct and
        /// unused above, so ToString returns the declared name.
        /// </summary>
        DataSource = 26,
        Project = 27,
        Survey = 28,
        Batch = 29,
        Batch_Metadata = 30,
        Element = 31,
        Element_Metadata = 32,
        Oxide = 33,
        Ratio = 34,
        Ratio_Metadata = 35,
        SampleMediaType = 36,
        SampleMediaType_Metadata = 37,
        Sample_Attribute = 38,
        Sample_Attribute_List = 39,
        Sample_Attribute_Metadata = 40,
        Standard = 41,
        Standard_Metadata = 42
    }
}
