namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Event handler for the Extents drilldown control.
    /// </summary>
    /// <param name="sender">The control that originated the event.</param>
    /// <param name="e">Event arguments.</param>
    internal delegate void ExtentsHandler(object sender, ExtentsRetrieveArgs e);
}
