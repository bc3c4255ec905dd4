namespace Connect
{
    /// <summary>
    /// The product's hidden (encrypted) strings. Their encrypted values are not in the code base
    /// and none is decoded here: each reads as null, "not available", so the settings store has no
    /// file name and the sign-in-by-file identity matches no one.
    /// </summary>
    internal static class EncryptedStrings
    {
        internal static string Settings2
        {
            get { return null; }
        }

        internal static string Settings4
        {
            get { return null; }
        }
    }
}
