using System.Runtime.InteropServices;

namespace Acquire.Direct.AcqDirectDefinitions
{
    /// <summary>
    /// Native desurvey codes; the order fixes their numeric values, with NODESURVEYING at 4 rather
    /// than 0, unlike DesurveyMethod.None.
    /// </summary>
    internal enum AcqDesurveyMethod
    {
        DESURVFITSPLINE = 0,
        DESURVBACKCALC,
        DESURVSEMITANGENT,
        DESURVSPLITSEG,
        NODESURVEYING,
        DESURVMINCURV
    };

    /// <summary>
	/// Datatype used in parameter for function AcqGetData
	/// Only AcqSelectDrillholes and AcqSelectPointSample are available for this SDK
	/// </summary>
	internal enum AcqOperationMode 
	{ 
        /// <summary>
        /// Values follow declaration order starting at 0, so inserting or reordering entries shifts
        /// every later code passed to native code.
        /// </summary>
        SELECT_DRILLHOLES=0, 
        SELECT_POINTSAMPLES,
		SELECT_DRILLHOLES_SILENT,
		SELECT_POINTSAMPLES_SILENT,
		SELECT_DRILLHOLES_AGGREGATE,
		SELECT_POINTSAMPLES_AGGREGATE,
		SELECT_DRILLHOLES_AGGREGATE_SILENT,
		SELECT_POINTSAMPLES_AGGREGATE_SILENT
	};

	/// <summary>
	/// Native field type codes; ACQ_C_NOTDEFINED sits between DATE and DECIMAL, while the public
	/// FieldType puts NotDefined last, so the two cannot be cast directly.
	/// </summary>
	internal enum AcqType 
	{ 
		ACQ_C_STRING=0, 
		ACQ_C_BYTE,
		ACQ_C_INT,
		ACQ_C_FLOAT,
		ACQ_C_DBL,
		ACQ_C_BOOL,
		ACQ_C_LONG,
		ACQ_C_TIME,
		ACQ_C_BYTEARR,
		ACQ_C_LONGBIN,
		ACQ_C_DATE,
		ACQ_C_NOTDEFINED,
		ACQ_C_DECIMAL,
		ACQ_C_WSTRING,
		ACQ_C_XML
	};

    /// <summary>
    /// Numbered to match GeometryOperationType member for member, from 0 through 12.
    /// </summary>
    internal enum AcqGeomOperType
    {
        GeomUnknown = 0,	 //an unknown spatial filtering operation           
        GeomStartInside,	//Region starts inside the filtering region          
        GeomStartOutside,	//Region starts outside the filtering region             
        GeomEndInside,	//Region ends inside the filtering region          
        GeomEndOutside,	//Region ends outside the filtering region          
        GeomPercentInside,	// Percentage of region intersecting the filtering region relative to region length intersects    
        GeomPercentOutside,	// Percentage of region not intersecting the filtering region relative to region length intersects
        GeomIntersectEqual, // Percentage of region intersecting the filtering region equals parameter 
        GeomIntersectLessOrEqual,	// Percentage of region intersecting the filtering region less or equal to parameter 
        GeomIntersectMoreOrEqual,	// Percentage of region intersecting the filtering region greater or equal to parameter 
        GeomIntersectNotEqual,	// Percentage of region intersecting the filtering region not equal to parameter 
        GeomAnyInside,	// Any part of the filtering region willl cause the selection
        GeomAnyOutside	// Any part of the filtering region outside the filtered geometry will cause selection
    };

    /// <summary>
    /// Declares no StructLayout attribute, unlike SYSTEMTIME, so it gets the default layout.
    /// </summary>
    struct CAssayDetection
    {
        internal double Minimum;
        internal double Maximum;
        internal int Precision;
    };

    /// <summary>
    /// Eight 16-bit fields in Win32 SYSTEMTIME order; Pack 4 adds no padding because every field is
    /// a short.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    struct SYSTEMTIME
    {
        internal short wYear;
        internal short wMonth;
        internal short wDayOfWeek;
        internal short wDay;
        internal short wHour;
        internal short wMinute;
        internal short wSecond;
        internal short wMilliseconds;
    };
}
