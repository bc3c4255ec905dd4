using System;
using System.Collections.Generic;
using Acquire.Direct.AcqDirectDefinitions;
using Marshal = System.Runtime.InteropServices.Marshal;
using Acquire.Direct.Data;
using Acquire.Direct.Definitions;
using Acquire.Direct.Settings;
using Acquire.Direct.AggregateData;

namespace Acquire.Direct.Marshaling
{
    /// <summary>
    /// Class to hold marshaling methods used to marshal data from the 
    /// AcqDirect module to C# and from C# to the AcqDirect module.
    /// </summary>
    internal static class MarshalAcquireData
    {
        /// <summary>
        /// Generic method to marshal data passed from the Direct API to a
        /// .NET array suitable for use.
        /// <typeparam name="T">
        /// The Type of the array we are marshaling the data into.
        /// </typeparam>
        /// <typeparam name="Tacq">
        /// The Acquire data type which is used to marshal data from the API to C#
        /// </typeparam>
        /// </summary>
        /// <param name="numElements">
        /// The number of elements in the acqData array.
        /// </param>
        /// <param name="acqData">
        /// Pointer to the Acquire data coming from the Direct API.  
        /// This is unmanaged memory and will be marshaled into our
        /// own array structure.
        /// </param>
        /// <param name="acquireDataArray">
        /// The array that will hold the marshaled data from the Direct API.
        /// </param>
        internal static void MarshalPtrToStructureArray<T, Tacq>(uint numElements, IntPtr acqData, out T[] acquireDataArray)
            where T : IBase, new()
            where Tacq : IAcqBase
        {
            // The result always has numElements slots, so a count of zero yields an empty array
            // rather than null and acqData is then never read.
            acquireDataArray = new T[numElements];
            if (numElements != 0)
            {
                // acqData is read as an array of pointers, one per element, not as contiguous
                // structures; each pointer is then dereferenced on its own.
                IntPtr[] pPtrElements = new IntPtr[numElements]; // an array of pointers
                // copy the unmanaged pointer into an 
                // array of IntPtr pointers
                Marshal.Copy(acqData, pPtrElements, 0, (int)numElements);
                // Marshal.Copy takes an int count, so a numElements above int.MaxValue overflows
                // the cast before this loop runs.
                for (int i = 0; i < numElements; ++i)
                {
                    acquireDataArray[i] = new T();
                    // SetData receives a managed copy made by PtrToStructure, so the native
                    // element is not referenced after this call.
                    acquireDataArray[i].SetData(MarshalStructure<Tacq>(pPtrElements[i]));
                }
            }
        }

        /// <summary>
        /// Generic method to marshal data passed from the Direct API to a
        /// .NET array suitable for use.
        /// <typeparam name="T">
        /// The Type of the array we are marshaling the data into.
        /// </typeparam>
        /// <typeparam name="Tacq">
        /// The Acquire data type which is used to marshal data from the API to C#
        /// </typeparam>
        /// </summary>
        /// <param name="index">
        /// The index of the assay name
        /// </param>
        /// <param name="numElements">
        /// The number of elements in the acqData array.
        /// </param>
        /// <param name="acqData">
        /// Pointer to the Acquire data coming from the Direct API.  
        /// This is unmanaged memory and will be marshaled into our
        /// own array structure.
        /// </param>
        /// <param name="acquireDataArray">
        /// The array that will hold the marshaled data from the Direct API.
        /// </param>
        internal static void MarshalPtrToStructureArray<T, Tacq>(int index, SybeViaConnection connection, uint numElements, IntPtr acqData, out T[] acquireDataArray)
            where T : ISelectionBase, new()
            where Tacq : IAcqBase
        {
            // Same pointer-array layout as the overload above; the only difference is that index,
            // element position and connection are passed on to SetData.
            acquireDataArray = new T[numElements];
            if (numElements != 0)
            {
                IntPtr[] pPtrElements = new IntPtr[numElements]; // an array of pointers
                // copy the unmanaged pointer into an 
                // array of IntPtr pointers
                Marshal.Copy(acqData, pPtrElements, 0, (int)numElements);
                for (int i = 0; i < numElements; ++i)
                {
                    acquireDataArray[i] = new T();
                    // The second argument is the element's position in the native array, so
                    // elements must be read in native order for that position to be meaningful.
                    acquireDataArray[i].SetData(index, i, connection, MarshalStructure<Tacq>(pPtrElements[i]));
                }
            }
        }

        /// <summary>
        /// Method to marshal data passed from the Direct API to a
        /// .NET array suitable for use.
        /// <typeparam name="T">
        /// The Type of the array we are marshaling the data into.
        /// </typeparam>
        /// <typeparam name="Tacq">
        /// The Acquire data type which is used to marshal data from the API to C#
        /// </typeparam>
        /// <typeparam name="Tparam">
        /// The type that is passed to the marshaling method.
        /// </typeparam>
        /// </summary>
        /// <param name="numElements">
        /// The number of elements in the acqData array.
        /// </param>
        /// <param name="acqData">
        /// Pointer to the Acquire data coming from the Direct API.  
        /// This is unmanaged memory and will be marshaled into our
        /// own array structure.
        /// </param>
        /// <param name="param">
        /// the param that will be applied while calling T.SetData
        /// </param>
        /// <param name="acquireDataArray">
        /// The array that will hold the marshaled data from the Direct API.
        /// </param>
        internal static void MarshalStructureArray<T, Tacq, Tparam>(uint numElements, IntPtr acqData, Tparam param, out T[] acquireDataArray)
            where T : IDefinitionBase, new()
            where Tacq : IAcqBase
            where Tparam : class
        {
            // Unlike MarshalPtrToStructureArray, acqData here points at contiguous structures laid
            // out back to back, not at an array of pointers.
            acquireDataArray = new T[numElements];
            if (numElements != 0)
            {
                IntPtr pElements = acqData;
                for (int i = 0; i < numElements; ++i)
                {
                    acquireDataArray[i] = new T();
                    // The stride below must match the native structure size; for example, with a
                    // 24-byte Tacq, element 2 is read at acqData + 48.
                    acquireDataArray[i].SetData(MarshalStructure<Tacq>(pElements), param);
                    // increase the pointer struct size bytes to go to the next structure
                    pElements = (IntPtr)((long)pElements + Marshal.SizeOf(typeof(Tacq)));
                }
            }
        }

        /// <summary>
        /// Method which marshals the values contained in a aggregate struct,
        /// this array of values is valid if the aggregate struct is aggregateWhat
        /// type
        /// </summary>
        /// <param name="pointerAcqData">
        /// pointer to the AcqAggregate struct containing the values
        /// </param>
        /// <param name="fields">
        /// an array of fields containing the type of each object
        /// </param>
        /// <param name="values">
        /// an array of ValueBase containing the marshaled values
        /// </param>
        internal static void MarshalAggregateValuesArray(IntPtr pointerAcqData, Field[] fields, out ValueBase[] values)
        {
            // One value is produced per field, so fields.Length decides how many AcqAggregate
            // structures are read, and the native block must hold at least that many.
            values = new ValueBase[fields.Length];
            if (fields.Length > 0)
            {
                IntPtr pValues = pointerAcqData;
                for (int i = 0; i < fields.Length; ++i)
                {
                    AcqAggregate aggregate = MarshalStructure<AcqAggregate>(pValues);
                    // The concrete value type comes from the matching field, so fields must be in
                    // the same order as the aggregates in native memory.
                    values[i] = ValueBase.CreateValue(fields[i].Type);
                    values[i].SetData(aggregate);
                    // increase the pointer struct size bytes to go to the next structure
                    pValues = (IntPtr)((long)pValues + Marshal.SizeOf(typeof(AcqAggregate)));
                }
            }
        }

        /// <summary>
        /// Generic method that marshals a pointer into the given structType.
        /// </summary>
        /// <typeparam name="T">
        /// The type that we want the returned data to be in.
        /// </typeparam>
        /// <param name="acqData">
        /// The pointer to the unmanaged memory that we want to marshal.
        /// </param>
        /// <returns>
        /// The marshaled structure.
        /// </returns>
        internal static T MarshalStructure<T>(IntPtr acqData)
        {
            // PtrToStructure copies the data into a new managed instance; later changes to the
            // native memory do not show up in it.
            return (T)(Marshal.PtrToStructure(acqData, typeof(T)));
        }

        /// <summary>
        /// Method to marshal a byte array which is passed from the API
        /// </summary>
        /// <param name="numElements">Number elements in the array being returned from the API</param>
        /// <param name="acqData">The values in the array.</param>
        /// <returns></returns>
        internal static byte[] MarshalByteArray(uint numElements, IntPtr acqData)
        {
            // For zero elements an empty array is returned and acqData is not touched, so it may
            // be IntPtr.Zero in that case.
            byte[] array = new byte[numElements];
            if (numElements != 0)
            {
                Marshal.Copy(acqData, array, 0, (int)numElements);
            }
            return array;
        }

        /// <summary>
        /// Method to marshal a short array passed from the API
        /// </summary>
        /// <param name="numElements">
        /// The number of items in the array being marshaled
        /// </param>
        /// <param name="acqData">
        /// The data to be marshaled.
        /// </param>
        /// <returns>
        /// A C# array containing the short values.
        /// </returns>
        internal static short[] MarshalShortArray(int numElements, IntPtr acqData)
        {
            // Only a positive count triggers the copy, so a negative count from native code throws
            // on the allocation above rather than being copied.
            short[] array = new short[numElements];
            if (numElements > 0)
            {
                Marshal.Copy(acqData, array, 0, numElements);
            }
            return array;
        }

        /// <summary>
        /// Method to marshal an int array passed from the API
        /// </summary>
        /// <param name="numElements">
        /// The number of items in the array being marshaled
        /// </param>
        /// <param name="acqData">
        /// The data to be marshaled.
        /// </param>
        /// <returns>
        /// A C# array containing the int values.
        /// </returns>
        internal static int[] MarshalIntArray(int numElements, IntPtr acqData)
        {
            int[] array = new int[numElements];
            if (numElements > 0)
            {
                Marshal.Copy(acqData, array, 0, numElements);
            }
            return array;
        }

        /// <summary>
        /// Method to copy a byte array to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CopyToPointer(byte[] array)
        {
            // allocate some memory
            IntPtr ptrToByte = Marshal.AllocCoTaskMem(array.Length);
            // The caller owns the returned block and must release it with Marshal.FreeCoTaskMem;
            // an empty array still yields an allocated, zero-length block.
            Marshal.Copy(array, 0, ptrToByte, array.Length);
            return ptrToByte;
        }

        /// <summary>
        /// Method to copy a byte array to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <param name="size">
        /// The length of the array to give the API
        /// </param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CopyToPointer(byte[] array, out uint size)
        {
            // size is set before the copy so it always equals the number of bytes written to the
            // block.
            size = (uint)array.Length;
            return CopyToPointer(array);
        }

        /// <summary>
        /// Method to copy a string array to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CopyToPointer(string[] array)
        {
            // allocate some memory
            IntPtr ptrToString = Marshal.AllocCoTaskMem(array.Length * Marshal.SizeOf(typeof(IntPtr)));
            // Each string gets its own ANSI CoTaskMem allocation, and the returned block holds
            // only the pointers, so releasing it fully means freeing every entry and then the
            // block itself.
            for (int i = 0; i < array.Length; ++i)
            {
                // The offset is the element index times the pointer size, for example 8 bytes per
                // entry in a 64-bit process, so entry 3 goes at offset 24.
                Marshal.WriteIntPtr(ptrToString, i * Marshal.SizeOf(typeof(IntPtr)),
                    Marshal.StringToCoTaskMemAnsi(array[i]));
            }
            return ptrToString;
        }

        /// <summary>
        /// Method to copy a string list to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CopyToPointer(List<string> array)
        {
            // allocate some memory
            IntPtr ptrToString = Marshal.AllocCoTaskMem(array.Count * Marshal.SizeOf(typeof(IntPtr)));
            for (int i = 0; i < array.Count; ++i)
            {
                Marshal.WriteIntPtr(ptrToString, i * Marshal.SizeOf(typeof(IntPtr)),
                    Marshal.StringToCoTaskMemAnsi(array[i]));
            }
            return ptrToString;
        }

        /// <summary>
        /// Method to copy a collection of IField to an unmanaged IntPtr
        /// </summary>
        /// <param name="fields">The collection to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CopyToPointer(System.Collections.ObjectModel.Collection<IField> fields)
        {
            // Only each field's Name is written, in enumeration order, giving the same
            // pointer-per-string layout as the string array overloads.
            IntPtr ptrToString = Marshal.AllocCoTaskMem(fields.Count * Marshal.SizeOf(typeof(IntPtr)));
            int i = 0;
            foreach (IField field in fields)
            {
                Marshal.WriteIntPtr(ptrToString, i * Marshal.SizeOf(typeof(IntPtr)),
                    Marshal.StringToCoTaskMemAnsi(field.Name));
                ++i;
            }
            return ptrToString;
        }

        /// <summary>
        /// Method to copy a string array to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <param name="size">
        /// The length of the array to give the API
        /// </param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CopyToPointer(string[] array, out uint size)
        {
            size = (uint)array.Length;
            return CopyToPointer(array);
        }

        /// <summary>
        /// Method to copy a string array to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <param name="size">
        /// The length of the array to give the API
        /// </param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CopyToPointer(string[] array, out int size)
        {
            size = array.Length;
            return CopyToPointer(array);
        }

        /// <summary>
        /// Method to copy an array of assays to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr MarshalArray<T, acqType>(T[] array)
            where T : ISelectionBase
            where acqType : IAcqBase, new()
        {
            // Each element becomes its own allocated structure, and the returned block holds
            // pointers to them, which matches the layout MarshalPtrToStructureArray reads back.
            IntPtr ptr = Marshal.AllocCoTaskMem(array.Length * Marshal.SizeOf(typeof(IntPtr)));
            for (int i = 0; i < array.Length; ++i)
            {
                acqType acqData = new acqType();
                // GetData fills acqData in place, which relies on acqType being a reference type,
                // as its new() constraint and use here assume.
                array[i].GetData(acqData);
                Marshal.WriteIntPtr(ptr, i * Marshal.SizeOf(typeof(IntPtr)), AllocatePointerToStructure(acqData));
            }
            return ptr;
        }

        /// <summary>
        /// Method to copy an array of assays to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr MarshalArray<T, acqType>(T[] array, out uint numElements)
            where T : ISelectionBase
            where acqType : IAcqBase, new()
        {
            numElements = (uint)array.Length;
            return MarshalArray<T, acqType>(array);
        }
        /// <summary>
        /// Method to copy an array of assays to an unmanaged IntPtr
        /// </summary>
        /// <param name="array">The array to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr MarshalArray<T, acqType>(T[] array, out int numElements)
            where T : ISelectionBase
            where acqType : IAcqBase, new()
        {
            numElements = array.Length;
            return MarshalArray<T, acqType>(array);
        }

        /// <summary>
        /// Method to reallocate a pointer to the given object
        /// </summary>
        /// <typeparam name="T">
        /// The type of the object we are going to pass to AcqDirect.
        /// </typeparam>
        /// <param name="acqData">
        /// The object to reallocate.
        /// </param>
        /// <returns></returns>
        internal static IntPtr AllocatePointerToStructure<T>(T acqData)
        {
            // fDeleteOld is false because the block is newly allocated and holds no prior
            // structure whose contents would need releasing.
            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(acqData));
            Marshal.StructureToPtr(acqData, ptr, false);
            return ptr;
        }

        /// <summary>
        /// Method to marshal a string array passed from the API
        /// </summary>
        /// <param name="numElements">
        /// The number of items in the array being marshaled
        /// </param>
        /// <param name="acqData">
        /// The data to be marshaled.
        /// </param>
        /// <returns>
        /// A C# array containing the string values.
        /// </returns>
        internal static string[] MarshalStringArray(uint numElements, IntPtr acqData)
        {
            string[] array = new string[numElements];
            if (numElements != 0)
            {
                IntPtr[] pPtrElements = new IntPtr[numElements]; // an array of pointers
                // copy the unmanaged pointer into an 
                // array of IntPtr pointers
                Marshal.Copy(acqData, pPtrElements, 0, (int)numElements);
                for (int i = 0; i < numElements; ++i)
                {
                    // Each entry is read as a null-terminated ANSI string; a null entry yields a
                    // null string.
                    array[i] = Marshal.PtrToStringAnsi(pPtrElements[i]);
                }
            }
            return array;
        }

        /// <summary>
        /// Method to copy an array of strings to an unmanaged IntPtr which
        /// holds the address of a AcqHString struct
        /// </summary>
        /// <param name="fields">The array to copy</param>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr MarshalToHStringArray(string[] fields)
        {
            AcqHStringArray hStringArray = new AcqHStringArray();
            hStringArray.Count = fields.Length;
            // The strings and the pointer block are allocated separately from the struct, so
            // releasing the result takes three levels of freeing.
            hStringArray.Str = CopyToPointer(fields);
            return AllocatePointerToStructure(hStringArray);
        }

        /// <summary>
        /// Method to create an empty AcqHWordArray instance to be used as 
        /// a output param (pre-allocated)
        /// </summary>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CreatePtrToHWordArray()
        {
            AcqHWordArray ptrToHWordArray = new AcqHWordArray();
            // A zero count with a null pointer marks the array as empty until the native call
            // fills it in.
            ptrToHWordArray.Count = 0;
            ptrToHWordArray.Val = IntPtr.Zero;
            return AllocatePointerToStructure(ptrToHWordArray);
        }

        /// <summary>
        /// Method to create an empty AcqHStringArray instance to be used as 
        /// a output param (pre-allocated)
        /// </summary>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CreatePtrToHStringArray()
        {
            AcqHStringArray ptrToHStringArray = new AcqHStringArray();
            ptrToHStringArray.Count = 0;
            ptrToHStringArray.Str = IntPtr.Zero;
            return AllocatePointerToStructure(ptrToHStringArray);
        }

        /// <summary>
        /// Util method to copy the contents of a AcqHWordArray struct into a short C# array
        /// </summary>
        /// <param name="ptrToHWordArray">
        /// The pointer to the AcqHWordArray struct
        /// </param>
        /// <returns>
        /// A C# array of short values
        /// </returns>
        internal static short[] GetFromHWordArray(IntPtr ptrToHWordArray)
        {
            AcqHWordArray hWordArray = MarshalStructure<AcqHWordArray>(ptrToHWordArray);
            // Count is passed straight through, so a count of zero or less gives an empty array
            // without reading Val.
            return MarshalShortArray(hWordArray.Count, hWordArray.Val);
        }

        /// <summary>
        /// Util method to copy the contents of a AcqHStringArray struct into a string C# array
        /// </summary>
        /// <param name="ptrToHStringArray">
        /// The pointer to the AcqHStringArray struct
        /// </param>
        /// <returns>
        /// A C# array of string values
        /// </returns>
        internal static string[] GetFromHStringArray(IntPtr ptrToHStringArray)
        {
            AcqHStringArray hStringArray = MarshalStructure<AcqHStringArray>(ptrToHStringArray);
            // A negative Count wraps to a very large value when cast to uint, so callers depend on
            // the native side reporting a non-negative count.
            return MarshalStringArray((uint)hStringArray.Count, hStringArray.Str);
        }

        /// <summary>
        /// Util method to create an empty AcqAssays instance to be used as 
        /// a output param (pre-allocated)
        /// </summary>
        /// <returns>A pointer to the unmanaged memory block</returns>
        internal static IntPtr CreatePtrToAssayCodes()
        {
            AcqAssays ptrToAssayCodes = new AcqAssays();
            ptrToAssayCodes.Count = 0;
            // Empty output block; the native call fills Count and pInfo.
            ptrToAssayCodes.pInfo = IntPtr.Zero;
            return AllocatePointerToStructure(ptrToAssayCodes);
        }
    }
}
