/*
 * Declares a delegate that maps one string value to another.
 */
namespace Ixritra.GX.Database.Helpers
{
    internal delegate string ColumnAction (string value);
}
