// Constants: filled below
namespace GeoEngine.Core.GXNet { }
