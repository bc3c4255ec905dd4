/*
 * Base class whose _ and _n helpers both return the given string unchanged.
 */
namespace Ixritra.Core
{
    public class NonGuiTranslateClass
    {
        protected static string _(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        protected static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
