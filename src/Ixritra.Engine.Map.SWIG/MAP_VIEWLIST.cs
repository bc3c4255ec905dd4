/*
 * Proxy enum that declares no members, so its values come only from integer casts.
 */
namespace Ixritra.Engine.Map.SWIG {
using Ixritra.Engine.Core.SWIG;

public enum MAP_VIEWLIST {
}

}
