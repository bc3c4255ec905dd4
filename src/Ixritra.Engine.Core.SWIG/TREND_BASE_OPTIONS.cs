/*
 * Declares no enum members; values come only from casts or default.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum TREND_BASE_OPTIONS {
}

}
