/*
 * Empty enum; any integer can still be cast into it unchecked.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum TREND_OPTIONS {
}

}
