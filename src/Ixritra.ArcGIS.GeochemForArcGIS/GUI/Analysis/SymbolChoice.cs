namespace Ixritra.Geochemistry.GUI.Analysis
{
    /// <summary>
    /// This enum defines the how color is determined during renderer
    /// </summary>
    public enum SymbolChoice
    {
        /// <summary>
        /// Fixed color for all symbol
        /// </summary>
        FixedColor,
        /// <summary>
        /// Color show graduated level
        /// </summary>
        ColorByQuantity,
        /// <summary>
        /// Color show different category
        /// </summary>
        ColorByCategory
    }
}
