/*
 * Enum type that declares no named members; values arise only through casts.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum META_XML_WRITE {
}

}
