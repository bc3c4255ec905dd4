using System;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Event handler for MarkAsDirty event.
    /// </summary>
    public delegate void MarkAsDirtyHandler(object sender, EventArgs e);
}
