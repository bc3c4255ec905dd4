using System;
using System.Collections.Generic;

namespace Acquire.Direct.Data
{
    /// <summary>
    /// Data for one selected item, returned by ISybeViaConnection.GetData(index).
    /// </summary>
    public interface IAcquireData
    {
        /// <summary>
        /// Collar data
        /// </summary>
        ICollarData Collar { get; }
        /// <summary>
        /// A list of enumeration of survey data.  One enumeration for each time the survey changed.
        /// </summary>
        IEnumerable<ISurveyData> Surveys { get; }
        /// <summary>
        /// A list of enumerations of sample data.
        /// </summary>
        IEnumerable<ISampleData> Samples { get; }
        /// <summary>
        /// A list of IGeologyIntervalArray.
        /// </summary>
        IEnumerable<IGeologyIntervalArray> Geologies { get; }
        /// <summary>
        /// A list of geophysics data.
        /// </summary>
        IEnumerable<IGeophysicsArray> Geophysics { get; }
        /// <summary>
        /// The time of data access time.  For next time data access, use the time returned with this property.
        /// AcquireServer timestamp_changes table is not used.  Do not pass this time to an AcquireServer datalink.
        /// </summary>
        DateTime DataAccessTime { get; }
    }

    /// <summary>
    /// Adds the multiple-gather assay arrays, returned by GetDataEx(index).
    /// </summary>
    public interface IAcquireDataEx : IAcquireData
    {
        /// <summary>
        /// A collection of assay data.
        /// </summary>
        IEnumerable<IAssayArray> AssayData { get; }
    }

    /// <summary>
    /// Depth and the interval ends are nullable so that missing database values stay
    /// distinguishable from zero.
    /// </summary>
    public interface ICollarData : IData
    {
        IObjectID ID { get; }
        ICoordinate Location { get; }
        double? Depth { get; }
    }

    public interface IIntervalData : IData
    { 
        double? From { get; }
        double? To { get; }
        ICoordinate FromCoordinate { get; }
        ICoordinate ToCoordinate { get; }
    }

    public interface IGeologyInterval : IIntervalData
    {
        double? Priority { get; }
    }

    public interface IGeologyIntervalArray
    {
        /// <summary>
        /// Geology intervals.
        /// </summary>
        IEnumerable<IGeologyInterval> Intervals { get; }
    }

    public interface ISampleData : IIntervalData
    {
        string SampleID { get; }
    }

    /// <summary>
    /// Depth sits beside the From and To inherited from IIntervalData.
    /// </summary>
    public interface ISurveyData : IIntervalData
    {
        double? Depth { get; }
        double? Azimuth { get; }
        double? Dip { get; }
        string SurveyType { get; }
    }

    /// <summary>
    /// Geophysics interface object.
    /// </summary>
    public interface IGeophysicsArray
    {
        /// <summary>
        /// Collection of geophysics pages. An interval of a page may have different intervals than other pages.
        /// </summary>
        IEnumerable<IGeophysicsIntervalArray> Pages { get; }
    }

    public interface IGeophysicsIntervalArray
    {
        IEnumerable<IGeophysicInterval> Intervals { get; }
    }

    /// <summary>
    /// Inherits Priority through IGeologyInterval, and adds depth step and run, which match the
    /// filters in IGeophysicsSettings.
    /// </summary>
    public interface IGeophysicInterval : IGeologyInterval
    { 
        double? Depth { get; }
        double? Step { get; }
        double? Run { get; }
    }

    /// <summary>
    /// Project/Hole ID
    /// </summary>
    public interface IObjectID
    {
        /// <summary>
        /// Project or Hole ID.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Project code.
        /// </summary>
        string ProjectCode { get; }
    }

    /// <summary>
    /// Interface for assay array for multiple gather.
    /// </summary>
    public interface IAssayArray
    {
        /// <summary>
        /// Sample IDs for multiple gather.
        /// </summary>
        IEnumerable<ISampleData> Samples { get; }
    }

}
