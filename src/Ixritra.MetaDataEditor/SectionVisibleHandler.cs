namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Event handler for section visibility changes.
    /// </summary>
    internal delegate void SectionVisibleHandler(object sender, System.Collections.Generic.SortedList<string, bool> e);
}
