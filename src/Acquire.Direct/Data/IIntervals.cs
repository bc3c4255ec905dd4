using System.Collections.Generic;
using Acquire.Direct.AcqDirectDefinitions;

namespace Acquire.Direct.Data
{
    /// <summary>
    /// Coordinate object.
    /// </summary>
    public interface ICoordinate
    {
        /// <summary>
        /// Easting.
        /// </summary>
        double? East { get; }
        /// <summary>
        /// Northing.
        /// </summary>
        double? North { get; }
        /// <summary>
        /// Elevation.
        /// </summary>
        double? RL { get; }
    }

    /// <summary>
    /// Field value details for geology, survey and sample interval.
    /// </summary>
    public interface IDetail
    {
        /// <summary>
        /// Value is always a string whatever the field type, so callers convert it themselves.
        /// </summary>
        string Name { get; }
        string Value { get; }
    }


    /// <summary>
    /// Base object definition.
    /// </summary>
    public interface IData
    {
        /// <summary>
        /// List of field data.
        /// </summary>
        IEnumerable<IDetail> Details { get; }
        /// <summary>
        /// List of field data used for primary key.
        /// </summary>
        IEnumerable<IDetail> PrimaryKeyValues { get; }
    }

    /// <summary>
    /// Internal hook through which data objects copy themselves from native IAcqBase records.
    /// </summary>
    internal interface IBase
    {
        void SetData(IAcqBase data);
    }
}
