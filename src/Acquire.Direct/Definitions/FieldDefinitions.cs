/*
 * Defines the public field-type enum and the read-only contracts for fields, assay fields,
 * detection limits and standards through which selected field metadata is exposed; IDefinitionBase
 * is the internal hook that fills such an object from a native record plus an extra parameter.
 */
using System;
using System.Collections.Generic;
using Acquire.Direct.Data;
using Acquire.Direct.Marshaling;


namespace Acquire.Direct.Definitions
{
    using AcqDirectDefinitions;

    /// <summary>
    /// Values count up from 0 and part from AcqType after Date: Decimal is 11 here but
    /// ACQ_C_DECIMAL is 12, and NotDefined is 14 here but ACQ_C_NOTDEFINED is 11, so a plain
    /// integer cast between the two enums would not line up.
    /// </summary>
    public enum FieldType
    {
        String = 0,
        Byte,
        Integer,
        Float,
        Double,
        Bool,
        Long,
        Time,
        ByteArray,
        LongBinary,
        Date,
        Decimal,
        WideString,
        Xml,
        NotDefined
    };

    internal interface IDefinitionBase
    {
        void SetData(IAcqBase data, object param);
    }

    public interface IField
    {
        string Name { get; set; }
        string Alias { get; set; }
        FieldType Type { get; }
        int Length { get; }
        int Precision { get; }
        string Units { get; }
    }

    /// <summary>
    /// SybeVia selection to use in the selection form user interface. Not editable outside the form user interface.
    /// </summary>
    public interface IAssayField : IField
    {
        bool IsCode { get; }
        string Description { get; }
        string Comments { get; }
        string AnalysisMethod { get; }
        double? AnalyticalWeight { get; }
        string Element { get; }
        string DigestType { get; }
        string DigestDegree { get; }
        double? Rank { get; }
        IAssayDetection Detection { get; }

        IEnumerable<IStandard> Standards { get; }
    }

    /// <summary>
    /// Mirrors the native CAssayDetection layout, except that Minimum and Maximum are nullable here
    /// while Precision stays a plain int.
    /// </summary>
    public interface IAssayDetection
    { 
        double? Minimum { get; }
        double? Maximum { get; }
        int Precision { get; }
    };

    public interface IStandard
    {
        string ID { get; }
        string Name { get; }
        double? Value { get; }
        double? Deviation { get; }
        double? Range { get; }
        double? AcceptableMinimum { get; }
        double? AcceptableMaximum { get; }
    }

}
