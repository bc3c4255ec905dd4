/*
 * Enum with no named members; its default value is zero.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum OUTPUT_TYPE {
}

}
