/*
 * Image formats passed to catalog calls that draw browser maps or thumbnails.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    public enum DAPImageFormat
    {
        png,
        jpg,
        bmp
    }
}
