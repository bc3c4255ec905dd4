/*
 * Declares three static string-to-string dictionaries, which stay null until assigned, and a
 * Language enum with four values numbered 0 to 3.
 */
#region Using directives

using System.Collections.Generic;

#endregion

static internal class LocalizationTables
{
    static internal Dictionary<string, string> localizedStrings;

    static internal Dictionary<string, string> fallbackStrings;

    static internal Dictionary<string, string> overrideStrings;
}

namespace QualeRo
{
    internal enum Language
    {
        English = 0,
        Russian = 1,
        Chinese = 2,
        Piglatin = 3
    }
}
