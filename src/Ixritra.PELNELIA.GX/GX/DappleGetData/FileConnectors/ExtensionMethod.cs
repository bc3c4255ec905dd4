/*
 * Maps a picture type option to an integer format code: ECW gives 5, GeoTIFF gives 9, and every
 * other option, Original included, gives 4.
 */
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Picture;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  static class ExtensionMethod
  {
    private const int ImageFormat = 4;
    private const int EcwFormat = 5;
    private const int GeoTiffFormat = 9;

    public static int ToConstant(this TypeOptions option)
    {
      if (option == TypeOptions.ECW)
        return EcwFormat;
      else if (option == TypeOptions.GeoTIFF)
        return GeoTiffFormat;
      else
        return ImageFormat;
    }
  }
}
