using System.Text.RegularExpressions;

namespace ixritra.GX.DotNETCommon
{
    /// <summary>
    /// Translates the installer's English texts. No Chinese or Russian string table ships, so
    /// those texts stay in English; Pig Latin, the test
    /// language, is made by its rule.
    /// </summary>
    public static class Translate
    {
        public static string TranslateChineseString(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        public static string TranslateRussianString(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary>
        /// Each word: its leading consonants move to its end followed by "ay" ("way" after a
        /// vowel), keeping a leading capital: "Piglatin" gives "Iglatinpay".
        /// </summary>
        public static string TranslatePiglatinString(string stringToBeTranslated)
        {
            if (string.IsNullOrEmpty(stringToBeTranslated))
                return stringToBeTranslated;

            return Regex.Replace(stringToBeTranslated, "[A-Za-z]+", match =>
            {
                string word = match.Value;
                int vowel = word.IndexOfAny("AEIOUaeiou".ToCharArray());
                if (vowel == 0)
                    return word + "way";
                if (vowel < 0)
                    return word + "ay";

                string result = word.Substring(vowel) + word.Substring(0, vowel).ToLower() + "ay";
                if (char.IsUpper(word[0]))
                    result = char.ToUpper(result[0]) + result.Substring(1);
                return result;
            });
        }

        /// <summary>The text in the given language.</summary>
        public static string TranslateString(string stringToBeTranslated, Language language)
        {
            switch (language)
            {
                case Language.CHINESE:
                    return TranslateChineseString(stringToBeTranslated);
                case Language.RUSSIAN:
                    return TranslateRussianString(stringToBeTranslated);
                case Language.PIGLATIN:
                    return TranslatePiglatinString(stringToBeTranslated);
            }
            return stringToBeTranslated;
        }
    }
}
