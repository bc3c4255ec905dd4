using System;
using System.Linq;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Used for sorting elements in list box after the insertion of a new element
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class ListBoxElement : TranslateClass
    {
        private const char IndexStartCharacter = '[';
        private const char IndexEndCharacter = ']';

        /// <summary>
        /// Creates an element. 
        /// </summary>
        /// <param name="name">If name have the like (""name[number]""), then number between index start and end characters, will be used for sorting</param>
        public ListBoxElement(string name)
        {
            text = name;
            number = 0;

            if (name.Contains(IndexStartCharacter) && name.Contains(IndexEndCharacter))
            {
                // Index of the first character after the first '[', so the number is taken from
                // between the first '[' and the last ']'.
                int startIndex = name.IndexOf(IndexStartCharacter) + 1;
                int lastIndex = name.LastIndexOf(IndexEndCharacter);

                // Requires at least one character between the brackets; "a[]" or "a]b[" keep the
                // full name and number 0.
                if (startIndex < lastIndex)
                {
                    // If the bracket text is not an integer, the whole name stays as text and
                    // number is 0. For example, "Layer[x]" sorts as "Layer".
                    if (!int.TryParse(name.Substring(startIndex, lastIndex - startIndex), out number))
                    {
                        number = 0;
                        return;
                    }

                    // Only the part before the first '[' is kept, so "Layer[12]" becomes text
                    // "Layer" and number 12, and any text after ']' is dropped.
                    text = name.Substring(0, startIndex - 1);
                }
            }
        }

        /// <summary>
        /// With the given sorting rule, returns whether will be before the next element
        /// </summary>
        /// <param name="compareTo">Next Element</param>
        /// <returns>True if this element should be before next element</returns>
        public bool IsItemBefore(ListBoxElement compareTo)
        {
            // Ordinal-insensitive culture comparison of names comes first; the number only breaks
            // ties between equal names.
            if (String.Compare(text, compareTo.text) < 0)
                return true;
            else if (String.Compare(text, compareTo.text) > 0)
                return false;
            else
            {
                // Equal names with equal numbers return false, so an element is never before its
                // own duplicate.
                if (number < compareTo.number)
                    return true;
                else
                    return false;
            }
        }

        private string text;
        private int number;
    }
}
