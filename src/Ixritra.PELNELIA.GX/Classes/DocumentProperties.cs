/*
 * Returned by GetDocumentProperties; holds only an extension string.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    public struct DocumentProperties
    {
        public string Extension;
    }
}
