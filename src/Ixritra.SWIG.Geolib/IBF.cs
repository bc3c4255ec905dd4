namespace Ixritra.SWIG.Geolib {
 using System;
 using System.Runtime.InteropServices;

 /// <summary>
 /// Non-owning proxy for a native buffered file. Close files with sCommit or Destroy; Dispose
 /// releases nothing.
 /// </summary>
 public class IBF : IDisposable {
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   public IBF(IntPtr cPtr, bool cMemoryOwn) {
     swigCMemOwn = cMemoryOwn;
     swigCPtr = new HandleRef(this, cPtr);
   }

   public static HandleRef getCPtr(IBF obj) {
     return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   /// <summary>
   /// An owning proxy throws here rather than freeing native memory. Only the handle of a
   /// non-owning one is cleared.
   /// </summary>
   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Create new class.
  /// </summary>
  public static IBF ipCreate(string arg0, BF_MODE arg1) {
    // BF_MODE is passed as its integer value, so the enum values must match the native ones. A
    // null return means the open or create failed.
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreate(arg0, (int)arg1);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create file class.
  /// </summary>
  public static IBF ipCreateFile(string arg0, BF_MODE arg1) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateFile__SWIG_0(arg0, (int)arg1);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overload that takes an extra native handle ahead of the name.
  /// </summary>
  public static IBF ipCreateFile(IntPtr arg0, string arg1, BF_MODE arg2) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateFile__SWIG_1(arg0, arg1, (int)arg2);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create IOB class (restricted to BF_READ access).
  /// </summary>
  public static IBF ipCreateIOB(SWIGTYPE_p_H_IOB arg0) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateIOB(SWIGTYPE_p_H_IOB.getCPtr(arg0));
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create an in-memory BF class.
  /// </summary>
  /// <param name="arg0">Memory handle.</param>
  /// <param name="arg1">BF_MODE enum specifying read/write/create.</param>
  /// <returns>Returns the object or null on failure. Destroy object with 'Destroy'.</returns>
  public static IBF ipCreateMem(IntPtr arg0, BF_MODE arg1) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateMem(arg0, (int)arg1);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create BF over MP class.
  /// </summary>
  public static IBF ipCreateMP(IntPtr arg0, BF_MODE arg1) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateMP(arg0, (int)arg1);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create SBF class.
  /// </summary>
  public static IBF ipCreateSBF(SWIGTYPE_p_H_SBF arg0, string arg1, BF_MODE arg2) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateSBF(SWIGTYPE_p_H_SBF.getCPtr(arg0), arg1, (int)arg2);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create OleStrm class.
  /// </summary>
  public static IBF ipCreateOleStrm(SWIGTYPE_p_H_SBF arg0, string arg1, short arg2) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateOleStrm(SWIGTYPE_p_H_SBF.getCPtr(arg0), arg1, arg2);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// All four callbacks cross into native code and may be called for as long as the stream lives.
  /// Keep the delegates referenced until the stream is destroyed.
  /// </summary>
  public static IBF ipCreateStream(int arg0, IntPtr arg1, IBF.ReadStreamCallback arg2, IBF.WriteStreamCallback arg3, IBF.DestroyStreamCallback arg4, IBF.QueryStreamCallback arg5) {
    IntPtr cPtr = geolibPINVOKE.IBF_ipCreateStream(arg0, arg1, arg2, arg3, arg4, arg5);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Destroy the file object.
  /// </summary>
  public virtual void Destroy() {
    // The handle is not cleared, so the object must not be used after Destroy.
    geolibPINVOKE.IBF_Destroy(swigCPtr);
  }

  /// <summary>
  /// Test if file changed since last 'sCommit'.
  /// </summary>
  public virtual bool bChangesLost() {
    bool ret = geolibPINVOKE.IBF_bChangesLost(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Determine if class is locked.
  /// </summary>
  public virtual bool bLocked() {
    bool ret = geolibPINVOKE.IBF_bLocked(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Determine if BF is valid.
  /// </summary>
  public virtual bool bValid() {
    bool ret = geolibPINVOKE.IBF_bValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Return TRUE if the class has been marked as modified.
  /// </summary>
  public virtual bool bTranModified() {
    bool ret = geolibPINVOKE.IBF_bTranModified(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Change size of file. 'sChSizeX' functions allow manipulation of files &gt; 2^31 bytes in size.
  /// </summary>
  public virtual short sChSize(int arg0) {
    // Takes a 32-bit size, which limits files to under 2^31 bytes. Use sChSizeX for larger files.
    short ret = geolibPINVOKE.IBF_sChSize(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Change size of file. 'sChSizeX' functions allow manipulation of files &gt; 2^31 bytes in size.
  /// </summary>
  public virtual short sChSizeX(long arg0) {
    short ret = geolibPINVOKE.IBF_sChSizeX(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Get MEM handle or NULL if BF is not MEM.
  /// </summary>
  public virtual IntPtr hGetMEM() {
    IntPtr ret = geolibPINVOKE.IBF_hGetMEM(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Get MP handle or NULL if BF is not MP.
  /// </summary>
  public virtual IntPtr hGetMP() {
    IntPtr ret = geolibPINVOKE.IBF_hGetMP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Get pointer to BF. BF must be locked and of BF_OLESTRM type (otherwise NULL is returned).
  /// </summary>
  public virtual IntPtr ipGetAP() {
    IntPtr ret = geolibPINVOKE.IBF_ipGetAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg0 is a raw buffer pointer. The caller must make sure it holds enough memory for the
  /// requested read.
  /// </summary>
  public virtual int lReadFortran(IntPtr arg0, int arg1, int arg2, short[] arg3) {
    int ret = geolibPINVOKE.IBF_lReadFortran(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual int lWriteFortran(IntPtr arg0, int arg1, int arg2, short arg3) {
    int ret = geolibPINVOKE.IBF_lWriteFortran(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual int lWriteZ(string arg0) {
    int ret = geolibPINVOKE.IBF_lWriteZ(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Returns a pointer to the core name (the final characters after the last '/' or '\\', or the complete name if there is no name suffix).
  /// </summary>
  public virtual string pcCoreName() {
    string ret = geolibPINVOKE.IBF_pcCoreName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The caller owns the buffer at arg0, which must hold at least arg1 bytes.
  /// </summary>
  public virtual int lRead(IntPtr arg0, int arg1) {
    int ret = geolibPINVOKE.IBF_lRead(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual void RequestEnlarge(long arg0) {
    geolibPINVOKE.IBF_RequestEnlarge(swigCPtr, arg0);
  }

  /// <summary>
  /// Force data to disk and decrement access count. If count goes to 0, then file is unlocked and closed. Returns 0 on success.
  /// </summary>
  public virtual short sCommit() {
    short ret = geolibPINVOKE.IBF_sCommit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Compare a block of data in two files while de/compressing.
  /// </summary>
  /// <param name="arg0">File to compare.</param>
  /// <param name="arg1">Length to compare. Both files should have the same length, but to be safe you should specify the shorter of the two lengths.</param>
  public virtual short sCompare(IBF arg0, int arg1) {
    // A null arg0 is passed on as a zero pointer.
    short ret = geolibPINVOKE.IBF_sCompare(swigCPtr, getCPtr(arg0), arg1);
    return ret;
  }

  /// <summary>
  /// Reads pcOldName and writes pcNewName using the 'chunk' method so that large files can be compressed. The file is not locked, but once the function returns you
  /// can lock your file and read from it.
  /// </summary>
  public static short sCompressFile(string arg0, string arg1, BF_COMPRESS arg2) {
    short ret = geolibPINVOKE.IBF_sCompressFile(arg0, arg1, (int)arg2);
    return ret;
  }

  /// <summary>
  /// Copy the data from the calling BF to 'arg0' while compressing the data, from the start to lLen. Both BFs must be unlinked to an SBF. The source BF must be unprocessed
  /// (no calls to read or write), but both BFs should have 'sChSize' called to set length.
  /// </summary>
  public virtual short sCompressFileDirect(IBF arg0, BF_COMPRESS arg1) {
    short ret = geolibPINVOKE.IBF_sCompressFileDirect(swigCPtr, getCPtr(arg0), (int)arg1);
    return ret;
  }

  /// <summary>
  /// Copy 'arg1' bytes from current location to current location in 'arg0'.
  /// </summary>
  public virtual short sCopy(IBF arg0, long arg1) {
    short ret = geolibPINVOKE.IBF_sCopy(swigCPtr, getCPtr(arg0), arg1);
    return ret;
  }

  /// <summary>
  /// Copy file start to end.
  /// </summary>
  public virtual short sCopyAll(IBF arg0) {
    short ret = geolibPINVOKE.IBF_sCopyAll(swigCPtr, getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Copy data from arg0 to current file while stream decompressing and advancing the file pointer to the end of the data. If arg1 is -1 then the file is decompressed until
  /// the end of its compress data. If arg1 is non-zero, the file will be decompressed until either.<br/>
  /// 1) all compressed data is read, or,<br/>
  /// 2) max number of bytes (pointed to by arg1) have been decompressed.
  /// </summary>
  public virtual short sCopyEx(IBF arg0, long arg1, bool arg2, bool arg3) {
    short ret = geolibPINVOKE.IBF_sCopyEx(swigCPtr, getCPtr(arg0), arg1, arg2, arg3);
    return ret;
  }

  public static short sCopyFile(string arg0, string arg1) {
    short ret = geolibPINVOKE.IBF_sCopyFile(arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Copy arg1 bytes from current location to current location in arg0.
  /// </summary>
  public virtual short sCopyProg(IBF arg0, long arg1) {
    short ret = geolibPINVOKE.IBF_sCopyProg(swigCPtr, getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sDirectCompare(IBF arg0, int arg1) {
    short ret = geolibPINVOKE.IBF_sDirectCompare(swigCPtr, getCPtr(arg0), arg1);
    return ret;
  }

  /// <summary>
  /// Discard all changes since a commit.
  /// </summary>
  public virtual short sDiscard() {
    short ret = geolibPINVOKE.IBF_sDiscard(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sets the 'locked' state for the file. Used for legacy support.
  /// </summary>
  public virtual void SetLocked(bool arg0) {
    geolibPINVOKE.IBF_SetLocked(swigCPtr, arg0);
  }

  /// <summary>
  /// Seek to offset from Beginning, Current or End.
  /// </summary>
  public virtual int lSeek(int arg0, BF_SEEK arg1) {
    // The offset and the return value are 32-bit, so positions beyond 2^31 bytes need xSeek.
    int ret = geolibPINVOKE.IBF_lSeek(swigCPtr, arg0, (int)arg1);
    return ret;
  }

  /// <summary>
  /// Seek to offset from Beginning, Current or End.
  /// </summary>
  public virtual long xSeek(long arg0, BF_SEEK arg1) {
    long ret = geolibPINVOKE.IBF_xSeek(swigCPtr, arg0, (int)arg1);
    return ret;
  }

  /// <summary>
  /// Finalize compression. Returns 0 if successful.
  /// </summary>
  public virtual short sEndComp() {
    short ret = geolibPINVOKE.IBF_sEndComp(swigCPtr);
    return ret;
  }

  /// <summary>
  /// What kind of file should be destroyed.
  /// </summary>
  public virtual void SetDestroy(BF_ON_DELETE arg0) {
    geolibPINVOKE.IBF_SetDestroy(swigCPtr, (int)arg0);
  }

  /// <summary>
  /// Flush all buffers.
  /// </summary>
  public virtual short sFlush() {
    short ret = geolibPINVOKE.IBF_sFlush(swigCPtr);
    return ret;
  }

  public virtual short sInheritBuff(short arg0) {
    short ret = geolibPINVOKE.IBF_sInheritBuff(swigCPtr, arg0);
    return ret;
  }

  public virtual short sInheritComp() {
    short ret = geolibPINVOKE.IBF_sInheritComp(swigCPtr);
    return ret;
  }

  public virtual short sInheritTrans() {
    short ret = geolibPINVOKE.IBF_sInheritTrans(swigCPtr);
    return ret;
  }

  /// <summary>
  /// These delegates run from native code during stream operations, so any exception they throw
  /// must not escape into it.
  /// </summary>
  public delegate short ReadStreamCallback(IntPtr p1, IntPtr p2, IntPtr p3);
  public delegate short WriteStreamCallback(IntPtr p1, int p2, IntPtr p3);
  public delegate void DestroyStreamCallback(IntPtr p1);
  public delegate short QueryStreamCallback(IntPtr p1, UTF8RefString p2, IntPtr p3);
  /// <summary>
  /// Returns true if BF can be written to, false otherwise.
  /// </summary>
  public virtual bool bQueryWrite() {
    bool ret = geolibPINVOKE.IBF_bQueryWrite(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns true if BF can be read from, false otherwise.
  /// </summary>
  public virtual bool bQueryRead() {
    bool ret = geolibPINVOKE.IBF_bQueryRead(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Safe read of lLen bytes from BF.
  /// </summary>
  public virtual short sRead(IntPtr arg0, int arg1) {
    // Returns a status code; the number of bytes read is not returned.
    short ret = geolibPINVOKE.IBF_sRead(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Safe read of a C string from BF, converting it to a GString.
  /// </summary>
  public virtual short sReadGString(SWIGTYPE_p_H_MP arg0, SWIGTYPE_p_p_char arg1) {
    short ret = geolibPINVOKE.IBF_sReadGString(swigCPtr, SWIGTYPE_p_H_MP.getCPtr(arg0), SWIGTYPE_p_p_char.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// Safe read of ESRI_Table File.
  /// </summary>
  public virtual short sReadTable(BF_Table arg0) {
    short ret = geolibPINVOKE.IBF_sReadTable(swigCPtr, BF_Table.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Set compression level. Default is BF_COMPRESS_DEFAULT_LEVEL.
  /// </summary>
  public virtual short sSetLevelComp(BF_COMPRESS arg0) {
    short ret = geolibPINVOKE.IBF_sSetLevelComp(swigCPtr, (int)arg0);
    return ret;
  }

  /// <summary>
  /// Setup for decompression reading.
  /// </summary>
  /// <param name="arg0">Bytes in uncompressed buffer.</param>
  /// <param name="arg1">Bytes in compressed buffer. Generally set same as arg0.</param>
  public virtual short sStartReadDecomp(int arg0, int arg1) {
    short ret = geolibPINVOKE.IBF_sStartReadDecomp(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Setup for decompression reading. Arguments are as for sStartReadDecomp except you can specify very large files.
  /// </summary>
  public virtual short sStartReadDecompX(long arg0, long arg1) {
    short ret = geolibPINVOKE.IBF_sStartReadDecompX(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Setup for compression writing. Must call this after setting size (if specified). You don't need to use the Start Comp/End Comp, however if you write-modify-write
  /// you must call S/EComp again (because sEndComp changes the length). This restores your original file length.
  /// </summary>
  public virtual short sStartWriteComp() {
    // Call this only after any sChSize. sEndComp changes the length, so a write-modify-write cycle
    // needs both calls again.
    short ret = geolibPINVOKE.IBF_sStartWriteComp(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reads pcOldName and writes pcNewName using the 'chunk' method so that large files can be de-compressed. See sCompressFile.
  /// </summary>
  public static short sUnCompressFile(string arg0, string arg1) {
    short ret = geolibPINVOKE.IBF_sUnCompressFile(arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Copy the data from the calling BF to 'arg0' while de-compressing the data, from the start to lLen. Both BFs must be unlinked to an SBF. The source BF must be unprocessed
  /// (no calls to read or write).
  /// </summary>
  public virtual short sUnCompressFileDirect(IBF arg0) {
    short ret = geolibPINVOKE.IBF_sUnCompressFileDirect(swigCPtr, getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Give up inheritance.
  /// </summary>
  public virtual short sUnInherit() {
    short ret = geolibPINVOKE.IBF_sUnInherit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Safe write of arg1 bytes to BF.
  /// </summary>
  public virtual short sWrite(IntPtr arg0, int arg1) {
    short ret = geolibPINVOKE.IBF_sWrite(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Safe write of a null-terminated GString to BF.
  /// </summary>
  public virtual short sWriteGString(string arg0) {
    short ret = geolibPINVOKE.IBF_sWriteGString(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Safe write ESRI_Table file.
  /// </summary>
  public virtual short sWriteTable(BF_Table arg0) {
    short ret = geolibPINVOKE.IBF_sWriteTable(swigCPtr, BF_Table.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Safe write of a null-terminated string to BF.
  /// </summary>
  public virtual short sWriteZ(string arg0) {
    short ret = geolibPINVOKE.IBF_sWriteZ(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Returns the internally stored name.
  /// </summary>
  public virtual string pcName() {
    string ret = geolibPINVOKE.IBF_pcName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Tell location in file.
  /// </summary>
  public virtual int lTell() {
    // Returns a 32-bit position, so use xTell for large files.
    int ret = geolibPINVOKE.IBF_lTell(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Tell location in file.
  /// </summary>
  public virtual long xTell() {
    long ret = geolibPINVOKE.IBF_xTell(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Return actual uncompressed length of file.
  /// </summary>
  public virtual long xLength() {
    long ret = geolibPINVOKE.IBF_xLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The buffer at arg0 must hold at least arg1 bytes.
  /// </summary>
  public virtual int lWrite(IntPtr arg0, int arg1) {
    int ret = geolibPINVOKE.IBF_lWrite(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Compute a CRC.
  /// </summary>
  public virtual uint ulCRC(long arg0, uint arg1) {
    // Instance form: arg0 is a length and arg1 a starting CRC value.
    uint ret = geolibPINVOKE.IBF_ulCRC__SWIG_0(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Static forms work on a file by name and report their status through the ref short argument.
  /// </summary>
  public static uint ulCRC(string arg0, uint arg1, ref short arg2) {
    uint ret = geolibPINVOKE.IBF_ulCRC__SWIG_1(arg0, arg1, ref arg2);
    return ret;
  }

  public static uint ulCRC(string arg0, long arg1, uint arg2, ref short arg3) {
    uint ret = geolibPINVOKE.IBF_ulCRC__SWIG_2(arg0, arg1, arg2, ref arg3);
    return ret;
  }

 }

}
