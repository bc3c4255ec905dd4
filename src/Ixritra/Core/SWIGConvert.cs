using System.Drawing;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
  /// <summary>
  /// Field-by-field copies between managed geometry types and their SWIG structs; no validation or
  /// reordering of min and max is done.
  /// </summary>
  internal class SWIGConvert
  {
    /// <summary>
    /// Convert 3D volume to SWIG placement type
    /// </summary>
    /// <param name="volume">3D volume</param>
    /// <returns>GS_D3VOLUME</returns>
    public static GS_D3VOLUME Convert(Volume volume)
    {
      GS_D3VOLUME extent = new GS_D3VOLUME();

      extent.dMinX = volume.MinX;
      extent.dMinY = volume.MinY;
      extent.dMinZ = volume.MinZ;
      extent.dMaxX = volume.MaxX;
      extent.dMaxY = volume.MaxY;
      extent.dMaxZ = volume.MaxZ;

      return extent;
    }

    /// <summary>
    /// Convert 2D area to SWIG placement type
    /// </summary>
    /// <param name="area">2D area</param>
    /// <returns>GS_D2AREA</returns>
    public static GS_D2AREA Convert(Area area)
    {
      GS_D2AREA extent = new GS_D2AREA();

      extent.dMinX = area.MinX;
      extent.dMinY = area.MinY;
      extent.dMaxX = area.MaxX;
      extent.dMaxY = area.MaxY;

      return extent;
    }

    /// <summary>
    /// Convert 3D point to SWIG placement type
    /// </summary>   
    /// <param name="point">3D point</param>
    /// <returns>Point</returns>
    public static GS_D3POINT Convert(Point3D point)
    {
      GS_D3POINT gp = new GS_D3POINT();

      gp.dX = point.X;
      gp.dY = point.Y;
      gp.dZ = point.Z;

      return gp;
    }

    /// <summary>
    /// Convert an SWIG volume type to volume
    /// </summary>
    /// <param name="volume">SWIG Volume</param>
    /// <returns>Volume</returns>
    public static Volume Convert(GS_D3VOLUME volume)
    {
      return new Ixritra.Core.Volume(volume.dMinX, volume.dMinY, volume.dMinZ, volume.dMaxX, volume.dMaxY, volume.dMaxZ);
    }

    /// <summary>
    /// Convert an SWIG Area type to Area
    /// </summary>
    /// <param name="area"> SWIG Area</param>
    /// <returns>Area</returns>
    public static Area Convert(GS_D2AREA area)
    {
      return new Ixritra.Core.Area(area.dMinX, area.dMinY, area.dMaxX, area.dMaxY);
    }

    /// <summary>
    /// Convert an SWIG Color type to System.Drawing.Color
    /// </summary>
    /// <param name="color">SWIG color</param>
    /// <returns>Color</returns>
    public static Color Convert(COL_ANY color)
    {
      if (color.bType == SWIGConstants.C_ANY_NONE)
      {
        return Color.Transparent;
      }
      else if (color.bType == SWIGConstants.C_ANY_RGB)
      {
        // Builds an opaque colour because FromArgb with three arguments sets alpha to 255.
        return Color.FromArgb(color.bRHC, color.bGSM, color.bBVY);
      }else{
        throw new System.NotImplementedException();
      }
    }

    /// <summary>
    /// Creates a Ixritra.SWIG.DB_FID type from a start and increment
    /// </summary>
    /// <param name="fidStart">Fid start</param>
    /// <param name="fidIncrement">Fid increment</param>
    /// <returns>SWIG type DB_FID</returns>
    public static Ixritra.SWIG.Geolib.DB_FID CreateFid(double fidStart, double fidIncrement)
    {
      return new Ixritra.SWIG.Geolib.DB_FID() {dFidStart = fidStart, dFidIncr = fidIncrement };
    }
  }
}
