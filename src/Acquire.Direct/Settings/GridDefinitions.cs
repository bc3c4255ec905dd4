using System;
using System.Collections.Generic;

namespace Acquire.Direct.Settings
{
    using Data;

    /// <summary>
    /// Public desurvey methods, mapped to AcqDesurveyMethod through TypesMapping; the two enums are
    /// ordered differently.
    /// </summary>
    public enum DesurveyMethod
    {
        None,
        FitSpline,
        BackCalculation,
        SemiTangent,
        SplitSegments,
        MinimumCurvature
    };

    /// <summary>
    /// Must keep the same order and values as AcqGeomOperType, because both are numbered 0 to 12 in
    /// parallel.
    /// </summary>
    public enum GeometryOperationType
    {
        Unknown = 0,	 //an unknown spatial filtering operation           
        StartInside,	//Region starts inside the filtering region          
        StartOutside,	//Region starts outside the filtering region             
        EndInside,	//Region ends inside the filtering region          
        EndOutside,	//Region ends outside the filtering region          
        PercentInside,	// Percentage of region intersecting the filtering region relative to region length intersects    
        PercentOutside,	// Percentage of region not intersecting the filtering region relative to region length intersects
        IntersectEqual, // Percentage of region intersecting the filtering region equals parameter 
        IntersectLessOrEqual,	// Percentage of region intersecting the filtering region less or equal to parameter 
        IntersectMoreOrEqual,	// Percentage of region intersecting the filtering region greater or equal to parameter 
        IntersectNotEqual,	// Percentage of region intersecting the filtering region not equal to parameter 
        AnyInside,	// Any part of the filtering region will cause the selection
        AnyOutside	// Any part of the filtering region outside the filtered geometry will cause selection
    };

    /// <summary>
    /// Mapped to native codes through TypesMapping.GetGeometryType in both directions.
    /// </summary>
    public enum GeometryType
    {
        Surface,
        Solid,
        Polygon,
        Unknown
    };

    public interface IGridDefinition
    {
        string GridName { get; set; }
        string Description { get; set; }
        string Type { get; }
        string Units { get; }
        IEnumerable<string> Params { get; }
        string Datum { get; }
        string ProjectionMethod { get; }
        string ProjectionType { get; }
        ICoordinate Minimum { get; set; }
        ICoordinate Maximum { get; set; }
    }

    /// <summary>
    /// Adds the grid definition string and the datum transform used for coordinate system
    /// selection.
    /// </summary>
    public interface IGridDefinitionExt : IGridDefinition
    { 
        string EsriDefinition { get; set; }
        string DatumTransform { get; set; }
    }

    public interface IGridCoordinateSets
    {
        string GridName { get; set; }
        IEnumerable<string> CoordinateSets { get; }
    }

    public interface ICoordinateRange
    {
        IGridDefinition Grid { get; set; }
        bool UseIncludeCoordinates { get; set; }
        ICoordinate MinimumInclude { get; set; }
        ICoordinate MaximumInclude { get; set; }
        bool UseExcludeCoordinates { get; set; }
        ICoordinate MinimumExclude { get; set; }
        ICoordinate MaximumExclude { get; set; }
    }

    public interface IGeometryOperation
    {
        GeometryOperationType Operation { get; set; }
        bool Active { get; set; }
        /// <summary>
        /// Integer threshold used by the percentage and intersect operations.
        /// </summary>
        int Parameter { get; set; }
    }

    public interface ISpatialSettings
    {
        IGridDefinition DestinationGrid { get; set; }
        bool UseGridAutoRank { get; set; }
        bool LimitByGeometry { get; set; }
        bool IncludeGeometrySelection { get; set; }
        IEnumerable<IGridCoordinateSets> SelectedCoordinateSets { get; }
        ICoordinateRange CoordinateRange { get; set; }
        string GeometryFile { get; set; }
        GeometryType FileGeometryType { get; set; }
        string GeometryGridName { get; set; }
        IEnumerable<IGeometryOperation> GeometrySelection { get; }
        void AddGeometrySelection(IGeometryOperation operation, bool deleteFirst = false);
    }
}
