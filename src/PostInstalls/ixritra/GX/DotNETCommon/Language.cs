namespace ixritra.GX.DotNETCommon
{
    /// <summary>
    /// The installer's interface languages (PostInstalls reads it from
    /// the product's LANGUAGE setting, "ru", "zh", "pl", anything else English).
    /// </summary>
    public enum Language
    {
        ENGLISH,
        CHINESE,
        RUSSIAN,
        PIGLATIN
    }
}
