/*
 * No members are declared; values other than zero need explicit casts.
 */
namespace Ixritra.Engine.Core.SWIG {

public enum PG_EDGE_FILLING {
}

}
