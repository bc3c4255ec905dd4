namespace Ixritra.Geochemistry.Utilities
{
    /// <summary>
    /// Node kinds in the data source tree, with explicit values so stored or compared numbers stay
    /// fixed.
    /// </summary>
    public enum DataSourceTreeNodeType
    {
        /// <summary>
        /// Values run 0 to 22 without gaps; add new kinds at the end so existing numbers keep their
        /// meaning.
        /// </summary>
        Root = 0,   //The data source root tree node
        Project = 1,   //The project tree node
        Survey = 2,   //The survey tree node
        SurveyDetail = 3,   //The survey detail tree node
        Assay = 4,   //The assay tree node
        MergeData = 5,   //The merge data tree node
        Duplicate = 6,   //The duplicate tree node
        Standard = 7,   //The survey standard tree node
        Element = 8,   //The element tree node
        Feature = 9,   //The feature tree node
        DrillHole = 10,   //The drill hole tree node
        HistogramGraph = 11,   //The histogram graph tree node
        ScatterGraph = 12,   //The scatter graph tree node
        ProbabilityGraph = 13,   //The probability graph tree node
        TernaryGraph = 14,   //The ternary graph tree node
        BoxplotGraph = 15,   //The box plot graph tree node
        StandardGraph = 16,   //The standard graph tree node
        /// <summary>
        /// Graph nodes from 11 to 21 use the same numbers as the matching graph types in
        /// SystemInfoType, shifted by four.
        /// </summary>
        DuplicateGraph = 17,   //The duplicate pair node
        MultihistogramGraph = 18,   //The multi histogram tree node
        MultiscatterGraph = 19,   //The multi scatter tree node
        MultiprobabilityGraph = 20,   //The multi probability tree node
        CorrelationGraph = 21,   //The correlation matrix tree node
        LevelAssay = 22,    //The  level assay tree node

        // the other version's names of the same nodes
        OP_Survey = Survey,
        OP_LocationSet = SurveyDetail,
        OP_AttributeSet = Assay,
        OP_Batch = MergeData,
        OP_Standard = Standard,
        OP_DisplayedStandard = StandardGraph,
        OP_DisplayedDuplicate = DuplicateGraph,
        OP_Dataset = DrillHole,
        ProjectValue = Project,
        SurveyValue = Survey,
        ElementValue = Element,
        StandardValue = Standard,
        // nodes only the other version has
        OP_PseudoStandard = 23,
        BatchValue = 24,
        BatchAttribute = 25,
        StandardAttribute = 26,
        SampleAttribute = 27,
        SampleAttributeValue = 28,
        SampleAttributeMetadataValue = 29,
        SampleMediaTypeValue = 30,
        SampleMediaTypeMetadataValue = 31,
        OxideValue = 32,
        Ratio = 33,
        RatioValue = 34
    }
}
