/*
 * Turns an exception into an XML element tree: a root named after the exception type, with
 * optional Message, StackTrace and Data children and a nested element for each inner exception,
 * built recursively. Helpers clean up type names, keys and values before they become XML names or
 * text.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Collections;

namespace Ixritra.Exceptions
{
    public class ExceptionXElement : XElement
    {
        /// <summary>
        /// Includes the stack trace by passing false for omitStackTrace.
        /// </summary>
        public ExceptionXElement(Exception exception) : this(exception, false) { }

        /// <summary>
        /// Removes every non-word character, so a type name like System.ArgumentException becomes
        /// SystemArgumentException.
        /// </summary>
        static string MakeAlphaNumeric(string input)
        {
            return Regex.Replace(input, @"\W*", "");
        }

        // Keep printable characters below 253 plus tab, line feed and carriage return
        public static string RemoveTroublesomeCharacters(string inString)
        {
            if (inString == null) return null;

            StringBuilder newString = new StringBuilder();
            foreach (char ch in inString)
            {
                if ((ch > 31 && ch < 253) ||
                    (ch == 0x0009 || ch == 0x000A || ch == 0x000D))
                    newString.Append(ch);
            }
            return newString.ToString();
        }

        /// <summary>
        /// The element is built in an immediately invoked lambda because a base initializer takes
        /// only an expression; XElement's copy constructor then copies it into this instance. Null
        /// children passed to XElement are skipped. Each stack frame loses its leading "at " and
        /// surrounding whitespace, including a trailing carriage return.
        /// </summary>
        public ExceptionXElement(Exception exception, bool omitStackTrace) :
            base(new Func<XElement>(() =>
            {
                if (exception == null)
                    throw new ArgumentNullException("exception");

                //XML names cannot have [, etc. so strip them out
                return new XElement(MakeAlphaNumeric(exception.GetType().ToString()),
                    exception.Message != null ? new XElement("Message", exception.Message) : null,
                    !omitStackTrace && exception.StackTrace != null ? new XElement("StackTrace",
                        from frame in exception.StackTrace.Split('\n')
                        let prettierFrame = Regex.Replace(frame, @"^\s*at ", "").Trim()
                        select new XElement("Frame", prettierFrame)) : null,
                    exception.Data.Count > 0 ? new XElement("Data",
                        from entry in exception.Data.Cast<DictionaryEntry>()
                        let safeKey = XmlConvert.EncodeLocalName(RemoveTroublesomeCharacters(entry.Key.ToString()))
                        let safeValue = entry.Value == null ? "null" : RemoveTroublesomeCharacters(entry.Value.ToString())
                        select new XElement(safeKey, safeValue)
                    ) : null,
                    exception.InnerException != null ? new ExceptionXElement(exception.InnerException, omitStackTrace) : null
                );
            })())
        {
        }
    }
}
