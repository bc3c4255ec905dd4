/*
 * Wraps raw native pointers in small typed classes so that interop code in this assembly can pass
 * them around without handing out a bare IntPtr. Every class follows one pattern. An internal
 * constructor stores the pointer in a HandleRef whose wrapper is the new object. A protected
 * parameterless constructor stores a zero pointer with a null wrapper. A static getCPtr hands back
 * the stored HandleRef, or a zero one for a null argument. The classes share no state and do not
 * refer to one another, and none of them frees, copies or checks the pointer it holds.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one native pointer as an opaque value. The class name is the only thing that sets it apart
/// from the other wrappers, so passing the wrong wrapper type fails at compile time rather than at
/// the native call.
/// </summary>
public class SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short {
  /// <summary>
  /// Assigned only in the constructors and never changed afterwards. HandleRef is a struct, so
  /// getCPtr returns a copy of this value, and callers cannot alter the field through that copy.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is never read. Using this as the HandleRef wrapper keeps the managed object
  /// reachable while a platform invoke call that receives the HandleRef is running.
  /// </summary>
  internal SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets subclasses start with IntPtr.Zero and a null wrapper. That is the same value getCPtr
  /// produces for a null object, so such an instance marshals as a null native pointer.
  /// </summary>
  protected SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Static rather than an instance method so that a null argument can be handled: getCPtr(null)
  /// yields Wrapper null and Handle IntPtr.Zero instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same layout as the class above, for another pointer type. One class per pointer type stops one
/// kind of pointer from being passed where another is expected.
/// </summary>
public class SWIGTYPE_p_f_p_void_p_void_p_q_const__VOX_EXTRACT_JIG__short {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is stored exactly as given, including IntPtr.Zero. Because nothing validates it, a
  /// wrapper around a zero pointer reaches native code the same way a null wrapper does.
  /// </summary>
  internal SWIGTYPE_p_f_p_void_p_void_p_q_const__VOX_EXTRACT_JIG__short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_p_void_p_q_const__VOX_EXTRACT_JIG__short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns the field by value, so two calls on the same object give equal Handle values and the
  /// same Wrapper.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_void_p_q_const__VOX_EXTRACT_JIG__short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Nothing here overrides Equals or GetHashCode, so two wrappers built around the same pointer
/// compare unequal, even though getCPtr gives both of them the same Handle.
/// </summary>
public class SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short {
  private HandleRef swigCPtr;

  /// <summary>
  /// No record is kept of which pointers already have wrappers. Calling this twice with one address
  /// yields two independent objects that refer to the same native memory.
  /// </summary>
  internal SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Public and not sealed, yet its only pointer-taking constructor is internal. Code in other
/// assemblies therefore gets instances only from this assembly or by subclassing, and a subclass
/// starts with a zero pointer.
/// </summary>
public class SWIGTYPE_p_f_p_void__short {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void__short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Because the wrapper is null, getCPtr on an instance built this way returns a HandleRef that
  /// keeps nothing reachable, and its zero Handle points at nothing.
  /// </summary>
  protected SWIGTYPE_p_f_p_void__short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void__short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// There is no finalizer or Dispose. When the last reference is dropped, only the managed object
/// goes away, and whatever the pointer addresses is left untouched.
/// </summary>
public class SWIGTYPE_p_f_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Example: for an object built with cPtr 0x1000, the result has Handle 0x1000 and Wrapper set to
  /// that object. For null, Handle is IntPtr.Zero and Wrapper is null.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Managed code never dereferences the stored pointer, so the layout of whatever it addresses plays
/// no part in this class.
/// </summary>
public class SWIGTYPE_p_gtl__extents2dT_double_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_gtl__extents2dT_double_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_gtl__extents2dT_double_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_gtl__extents2dT_double_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_gtl__extents3dT_double_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Only the address is kept, not the data behind it, so the native object has to outlive every
  /// use of the HandleRef that getCPtr returns.
  /// </summary>
  internal SWIGTYPE_p_gtl__extents3dT_double_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_gtl__extents3dT_double_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_gtl__extents3dT_double_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Instances do not change after construction: the single field is private and is assigned only in
/// the two constructors.
/// </summary>
public class SWIGTYPE_p_HICON {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_HICON(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HICON() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_HICON obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_HWND {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_HWND(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HWND() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// There is no public accessor. Outside this assembly, the pointer value cannot be read from an
  /// instance by ordinary calls.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_HWND obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Each H_ class below repeats the same three members with only the type name changed, so behaviour
/// traced in one holds for all of them.
/// </summary>
public class SWIGTYPE_p_H_BSTORE {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_BSTORE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_BSTORE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_BSTORE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_DB {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_DB(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_DB() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Passing a wrapper whose pointer is zero and passing null both give a Handle of IntPtr.Zero;
  /// only the Wrapper differs, so native code sees a null pointer either way.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_H_DB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_GFN {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_GFN(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_GFN() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_GFN obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_GXP {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_GXP(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_GXP() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_GXP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_HMAP {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_HMAP(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_HMAP() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_HMAP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_INI {
  private HandleRef swigCPtr;

  /// <summary>
  /// The bool parameter only fills the shared constructor signature. No path reads it, so true and
  /// false build identical objects.
  /// </summary>
  internal SWIGTYPE_p_H_INI(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_INI() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_INI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_IOB {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_IOB(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_IOB() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_IOB obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_IPJ {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_IPJ(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_IPJ() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A variable typed as this wrapper can be passed here even when it holds null, which lets
  /// interop code pass optional arguments without a separate null check.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_H_IPJ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_ITR {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_ITR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_ITR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_ITR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_LPT {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_LPT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_LPT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_LPT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_LST {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_LST(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_LST() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_LST obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_META {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_META(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_META() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_META obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_MP {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_MP(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_MP() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_MP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_MVIEW {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_MVIEW(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_MVIEW() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_MVIEW obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_PAT {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_PAT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_PAT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_PAT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_PG {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_PG(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_PG() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_PG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_PPLY {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_PPLY(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_PPLY() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Keeping the result as a HandleRef, rather than pulling Handle out into an IntPtr, is what
  /// keeps the Wrapper reachable for the length of a platform invoke call.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_H_PPLY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_RA {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_RA(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_RA() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_RA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_REG {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_REG(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_REG() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_REG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_SBF {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_SBF(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_SBF() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_SBF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_SR {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_SR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_SR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_SR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_ST {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_ST(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_ST() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The result is a fresh struct copy each time, so changing a local copy of it has no effect on
  /// the instance.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_H_ST obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_TPAT {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_TPAT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_TPAT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_TPAT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_VV {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_VV(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_VV() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_VV obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_H_XML {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_XML(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_XML() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_XML obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// The remaining classes keep the same layout: a pointer field, the two constructors and getCPtr,
/// with no further members.
/// </summary>
public class SWIGTYPE_p_IMapTemplateMemento {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IMapTemplateMemento(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IMapTemplateMemento() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IMapTemplateMemento obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_IOBJ_GTOOL {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IOBJ_GTOOL(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IOBJ_GTOOL() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IOBJ_GTOOL obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_IPJ_DEF {
  private HandleRef swigCPtr;

  /// <summary>
  /// Construction cannot fail on any IntPtr value, because building a HandleRef performs no check
  /// on the address.
  /// </summary>
  internal SWIGTYPE_p_IPJ_DEF(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IPJ_DEF() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IPJ_DEF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_IPJ_ORIENT {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IPJ_ORIENT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IPJ_ORIENT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Because the field is never reassigned, repeated calls always return the address supplied when
  /// the instance was built.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_IPJ_ORIENT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_IPJ_UNITS {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IPJ_UNITS(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IPJ_UNITS() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IPJ_UNITS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Last wrapper of the set; it behaves like every other class here, including the zero HandleRef
/// for a null argument.
/// </summary>
public class SWIGTYPE_p_IVOXS {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IVOXS(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IVOXS() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Like every getCPtr here, this neither reads nor writes native memory; it only returns the
  /// stored HandleRef or a zero one.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_IVOXS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
