namespace Ixritra.GX
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Ixritra.GX.Controls.Helpers;

    /// <summary>Represents qualifier data (Key-Value pair) </summary>
    [Translation("core", "GX/Qualifiers")]
    public class Qualifiers
    {
        private static readonly char[] TupleSeparators = new[] { ',', ';' };
        private static readonly char KeyValueSeparator = '=';

        /// <summary> dictionary to hold Key-Value pair</summary>
        private IDictionary<string,string> values;

        private Qualifiers(IDictionary<string,string> values)
        {
            // Copies the parsed dictionary so later changes to the caller's instance cannot alter
            // these qualifiers.
            this.values = new Dictionary<string, string>(values);
        }

        private static string _(string stringToBeTranslated) => LanguageUtil.Translate(stringToBeTranslated, typeof(Qualifiers));

        /// <summary>
        /// Returns the text untranslated.
        /// </summary>
        private static string _n(string stringToBeTranslated) => stringToBeTranslated;

        /// <summary>
        /// Create qualifiers from string
        /// </summary>
        /// <param name="value">Example: 'resample=4;km=false;name=sample'</param>
        /// <returns>New qualifiers</returns>
        public static Qualifiers Parse(string value)
        {
            var values = new Dictionary<string, string>();
            // Empty entries from ";;" or a trailing separator are dropped; a null input string
            // throws here.
            foreach (string tuple in value.Split(TupleSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                if (tuple.Contains(KeyValueSeparator))
                {
                    string[] keyValue = tuple.Split(KeyValueSeparator);

                    // A tuple with more than one '=' (e.g. "a=b=c") or an empty key ("=4") is
                    // rejected; an empty value ("km=") is accepted as "".
                    if (keyValue.Length != 2 || keyValue[0].Length == 0)
                        throw new InvalidDataException(string.Format(_("Couldn't parse '{0}'"), tuple));
                    // Add throws on a repeated key, so "km=1;km=2" fails instead of keeping either
                    // value.
                    values.Add(keyValue[0], keyValue[1]);
                }
                else
                {
                    // A bare key such as "km" is stored with a null value, so IsSet returns true
                    // but GetInt and GetDouble will fail on it.
                    values.Add(tuple, null);
                }
            }

            return new Qualifiers(values);
        }

        /// <summary>
        /// Check if the key is set in the current qualifiers
        /// </summary>
        /// <param name="key">Example: 'resample'</param>
        /// <returns>TRUE if set, FALSE otherwise</returns>
        public bool IsSet(string key)
        {
            return values.ContainsKey(key);
        }

        /// <summary>
        /// Get an integer qualifier value by key
        /// </summary>
        /// <param name="key">Qualifier key</param>
        /// <returns>Qualifier value as integer</returns>
        public int GetInt(string key)
        {
            // Invariant culture keeps "4" and "2.5" parsing the same on every machine; a missing
            // key throws KeyNotFoundException from GetValue.
            return int.Parse(GetValue(key), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get a double qualifier value by key
        /// </summary>
        /// <param name="key">Qualifier key</param>
        /// <returns>Qualifier value as double</returns>
        public double GetDouble(string key)
        {
            return double.Parse(GetValue(key), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get a string qualifier value by key
        /// </summary>
        /// <param name="key">Qualifier key</param>
        /// <returns>Qualifier value as string</returns>
        public string GetValue(string key)
        {
            return values[key];
        }

        /// <summary>
        /// Get a string qualifier value by key
        /// </summary>
        /// <param name="key">Qualifier key</param>
        /// <returns>Qualifier value as string</returns>
        public string this[string key] => values[key];
    }
}
