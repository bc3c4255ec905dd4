/*
 * Bridges native callers to a NeoAccess instance: each public method turns zero-terminated sbyte*
 * names into managed strings, forwards the request to m_neo, and writes the answer back into
 * native field arrays, string arrays or string pointers through ReloadFields, GetStringValues and
 * NativeStrings. SetSilent, SetLicenceServerName, Connect and every query share that one NeoAccess
 * object, so settings made on it stay in place for later calls. IsValid starts true on
 * construction and is cleared by Invalidate or by the explicit Dispose path. A group of private
 * Read helpers pulls a short, int, double or byte from the leading bytes of a boxed value type
 * after marshalling it to unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NeoConnection;

internal unsafe partial class Neo
    : IDisposable
{
    public bool IsValid;
    private NeoAccess m_neo;

    private List<Acquire.Common.DataAccess.ICompoundObject> m_cachedData;
    private Acquire.Presentation.Framework.Library.IViewItem m_cachedViewItem;
    private Acquire.Common.Expressions.Condition m_cachedViewFilter;
    private List<NeoOrderField> m_cachedViewOrder;

    public Neo()
    {
        m_neo = new NeoAccess();
        IsValid = true;
    }

    private void Invalidate()
    {
        IsValid = false;
    }

    public void SetSilent([MarshalAs(UnmanagedType.U1)] bool isSilent)
    {
        m_neo.IsSilent = isSilent;
    }
    public void SetLicenceServerName(sbyte* servName)
    {
        // new string(sbyte*) copies bytes up to the first zero byte, so servName must point to a
        // zero-terminated buffer; every other sbyte* name parameter below is read the same way.
        m_neo.LicenceServerName = new string(servName);
    }
    /// <summary>
    /// The return value and isTrusted are marshalled as single-byte booleans to match a one-byte
    /// native bool rather than a four-byte BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Connect(string dataStoreName,
                        [MarshalAs(UnmanagedType.U1)] bool isTrusted,
                        string userName,
                        string password,
                        string server,
                        string database)
    {
        return m_neo.Connect(dataStoreName, isTrusted, userName, password, server, database);
    }
    public void GetCollarViewObjects(AcqCStringArray** collarObjects)
    {
    }
    public void GetCollarFields(sbyte* canvasName, sbyte* collarName, global::CNeoFieldsArray** fields)
    {
        // Each field query follows this shape: the names are converted, NeoAccess returns the
        // definitions, and ReloadFields fills the native array reached through the double pointer.
        // The collar, interval and survey variants below differ only in which NeoAccess method
        // they call.
        IEnumerable<NeoFieldDefinition> val = m_neo.GetCollarFields(new string(canvasName), new string(collarName));
        ReloadFields(val, fields);
    }
    public void GetCollarRequiredFields(sbyte* canvasName, sbyte* collarName, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetCollarRequiredFields(new string(canvasName), new string(collarName));
        ReloadFields(val, fields);
    }
    public void GetCollarIdFields(sbyte* canvasName, sbyte* collarName, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetCollarIdFields(new string(canvasName), new string(collarName));
        ReloadFields(val, fields);
    }
    public void GetCollarCoordinateFields(sbyte* canvas, sbyte* collarName, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetCollarCoordinateFields(new string(canvas), new string(collarName));
        ReloadFields(val, fields);
    }
    public void GetCollarLookups(sbyte* canvasName, sbyte* collarName, sbyte* fieldName, AcqCStringArray* lookups)
    {
        // The lookup values go straight into the caller-supplied AcqCStringArray, with no null or
        // empty check before GetStringValues.
        IEnumerable<string> val = m_neo.GetCollarLookupValues(new string(canvasName), new string(collarName), new string(fieldName));
        GetStringValues(val, lookups);
    }
    public void GetIntervalFields(sbyte* canvasName, sbyte* name, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetIntervalFields(new string(canvasName), new string(name));
        ReloadFields(val, fields);
    }
    public void GetIntervalRequiredFields(sbyte* canvasName, sbyte* name, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetIntervalRequiredFields(new string(canvasName), new string(name));
        ReloadFields(val, fields);
    }

    public void GetIntervalIdFields(sbyte* canvasName, sbyte* name, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetIntervalIdFields(new string(canvasName), new string(name));
        ReloadFields(val, fields);
    }
    public void GetIntervalLookups(sbyte* canvasName, sbyte* name, sbyte* fieldName, AcqCStringArray* lookups)
    {
        IEnumerable<string> val = m_neo.GetIntervalLookupValues(new string(canvasName), new string(name), new string(fieldName));
        GetStringValues(val, lookups);
    }
    public void GetIntervalRangeFields(sbyte* canvasName, sbyte* name, sbyte** fromName, sbyte** toName)
    {
        List<string> array = m_neo.GetIntervalRangeFields(new string(canvasName), new string(name));
        // At least two names are needed: index 0 goes to fromName and index 1 to toName, and any
        // further entries are ignored. For ["A","B","C"], fromName gets "A" and toName gets "B".
        // With a null list or fewer than two names, both output pointers are left as the caller
        // set them.
        if (array != null && array.Count > 1)
        {
            NativeStrings.CopyString(NativeStrings.UnManagedString(array[0]), fromName);
            NativeStrings.CopyString(NativeStrings.UnManagedString(array[1]), toName);
        }
    }
    public void GetNavigatorFields(sbyte* canvasName, sbyte* name, AcqCStringArray* navFields)
    {
        // The view item is resolved from canvas and name before its navigator fields are
        // requested.
        List<string> array = m_neo.GetNavigatorFields(m_neo.GetViewItem(new string(canvasName), new string(name)));
        // Unlike the lookup methods, a null or empty list skips GetStringValues, so navFields
        // keeps whatever it held before.
        if (array != null && array.Count > 0)
        {
            GetStringValues(array, navFields);
        }
    }
    public void GetSurveyFields(sbyte* canvasName, sbyte* name, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetSurveyFields(new string(canvasName), new string(name));
        ReloadFields(val, fields);
    }
    public void GetSurveyRequiredFields(sbyte* canvasName, sbyte* name, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetSurveyRequiredFields(new string(canvasName), new string(name));
        ReloadFields(val, fields);
    }
    public void GetSurveyIdFields(sbyte* canvasName, sbyte* name, global::CNeoFieldsArray** fields)
    {
        IEnumerable<NeoFieldDefinition> val = m_neo.GetSurveyIdFields(new string(canvasName), new string(name));
        ReloadFields(val, fields);
    }
    public void GetSurveyLookups(sbyte* canvasName, sbyte* name, sbyte* fieldName, AcqCStringArray* lookups)
    {
        IEnumerable<string> val = m_neo.GetSurveyLookupValues(new string(canvasName), new string(name), new string(fieldName));
        GetStringValues(val, lookups);
    }
    public void GetSurveyRangeFields(sbyte* canvasName, sbyte* name, sbyte** fromName, sbyte** toName)
    {
        // Same rule as the interval ranges: nothing is written unless two or more names come back.
        List<string> array = m_neo.GetSurveyRangeFields(new string(canvasName), new string(name));
        if (array != null && array.Count > 1)
        {
            NativeStrings.CopyString(NativeStrings.UnManagedString(array[0]), fromName);
            NativeStrings.CopyString(NativeStrings.UnManagedString(array[1]), toName);
        }
    }
    private short ReadInt16(ValueType val)
    {
        // The block is sized from the runtime type of the boxed value, not from short, and only
        // its first two bytes are read. A boxed short 5 gives a two-byte block that reads back as
        // 5.
        IntPtr vl = Marshal.AllocHGlobal(Marshal.SizeOf(val.GetType()));
        try
        {
            // false is passed because the freshly allocated block holds no earlier structure whose
            // contents would need freeing.
            Marshal.StructureToPtr(val, vl, false);
            short* result = (short*)vl.ToPointer();
            return *result;
        }
        finally
        {
            // Freeing in finally releases the block even when StructureToPtr throws.
            Marshal.FreeHGlobal(vl);
        }
    }
    private int ReadInteger(ValueType val)
    {
        IntPtr vl = Marshal.AllocHGlobal(Marshal.SizeOf(val.GetType()));
        try
        {
            Marshal.StructureToPtr(val, vl, false);
            int* result = (int*)vl.ToPointer();
            return *result;
        }
        finally
        {
            Marshal.FreeHGlobal(vl);
        }
    }
    private double ReadDouble(ValueType val)
    {
        // This reads the first eight bytes of the marshalled block as a double.
        IntPtr vl = Marshal.AllocHGlobal(Marshal.SizeOf(val.GetType()));
        try
        {
            Marshal.StructureToPtr(val, vl, false);
            double* result = (double*)vl.ToPointer();
            return *result;
        }
        finally
        {
            Marshal.FreeHGlobal(vl);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private bool ReadBoolean(ValueType val)
    {
        // A boxed bool marshals by default as a four-byte BOOL, so true becomes 1. On a
        // little-endian machine the first byte is 1, and any non-zero byte reads as true.
        IntPtr vl = Marshal.AllocHGlobal(Marshal.SizeOf(val.GetType()));
        try
        {
            Marshal.StructureToPtr(val, vl, false);
            byte* result = (byte*)vl.ToPointer();
            return *result != 0;
        }
        finally
        {
            Marshal.FreeHGlobal(vl);
        }
    }

    private int ReadInt32(ValueType val)
    {
        // This has the same body as ReadInteger: it reads the first four bytes as an int.
        IntPtr vl = Marshal.AllocHGlobal(Marshal.SizeOf(val.GetType()));
        try
        {
            Marshal.StructureToPtr(val, vl, false);
            int* result = (int*)vl.ToPointer();
            return *result;
        }
        finally
        {
            Marshal.FreeHGlobal(vl);
        }
    }

    /// <summary>
    /// disposing is true only on the explicit Dispose path. That path clears IsValid, which callers can
    /// check before further calls.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            IsValid = false;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // This stops the runtime from running a finalizer for this instance, so Dispose(false)
        // will not follow an explicit Dispose.
        GC.SuppressFinalize(this);
    }
}
