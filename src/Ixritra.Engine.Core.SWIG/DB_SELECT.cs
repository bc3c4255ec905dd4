/*
 * Declares an enum with no named members, so only its default zero value exists.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum DB_SELECT {
}

}
