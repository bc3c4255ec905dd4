/*
 * Holds a single static helper that returns its input string unchanged.
 */
namespace Ixritra.GX.Controls.Helpers
{
    public class NoTranslateClass
    {
        protected static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
