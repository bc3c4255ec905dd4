/*
 * Declares the delegate types for fourteen map-control events, each taking the raising object and
 * an argument object whose class name is the delegate name minus Handler.
 */
#pragma warning disable 1591

namespace ESRI.ArcGIS.Controls
{
    // define event handlers

    public delegate void IMapControlEvents2_OnAfterDrawEventHandler(object sender, IMapControlEvents2_OnAfterDrawEvent e);

    /// <summary>
    /// The draw-related delegates differ only in their argument class, so a handler must be written
    /// for the exact one it subscribes to.
    /// </summary>
    public delegate void IMapControlEvents2_OnAfterScreenDrawEventHandler(object sender, IMapControlEvents2_OnAfterScreenDrawEvent e);

    public delegate void IMapControlEvents2_OnBeforeScreenDrawEventHandler(object sender, IMapControlEvents2_OnBeforeScreenDrawEvent e);

    public delegate void IMapControlEvents2_OnDoubleClickEventHandler(object sender, IMapControlEvents2_OnDoubleClickEvent e);

    /// <summary>
    /// A handler for this event cannot be reused for the page-layout control's event of the same
    /// name, since its parameter is a different class.
    /// </summary>
    public delegate void IMapControlEvents2_OnExtentUpdatedEventHandler(object sender, IMapControlEvents2_OnExtentUpdatedEvent e);

    public delegate void IMapControlEvents2_OnFullExtentUpdatedEventHandler(object sender, IMapControlEvents2_OnFullExtentUpdatedEvent e);

    public delegate void IMapControlEvents2_OnKeyDownEventHandler(object sender, IMapControlEvents2_OnKeyDownEvent e);

    public delegate void IMapControlEvents2_OnKeyUpEventHandler(object sender, IMapControlEvents2_OnKeyUpEvent e);

    /// <summary>
    /// Follows the same (sender, e) shape as every other delegate in this file.
    /// </summary>
    public delegate void IMapControlEvents2_OnMapReplacedEventHandler(object sender, IMapControlEvents2_OnMapReplacedEvent e);

    public delegate void IMapControlEvents2_OnMouseDownEventHandler(object sender, IMapControlEvents2_OnMouseDownEvent e);

    public delegate void IMapControlEvents2_OnMouseMoveEventHandler(object sender, IMapControlEvents2_OnMouseMoveEvent e);

    public delegate void IMapControlEvents2_OnMouseUpEventHandler(object sender, IMapControlEvents2_OnMouseUpEvent e);

    /// <summary>
    /// Only the argument class distinguishes it from the other delegates; the wrapper adds no
    /// return value or extra parameter.
    /// </summary>
    public delegate void IMapControlEvents2_OnOleDropEventHandler(object sender, IMapControlEvents2_OnOleDropEvent e);

    public delegate void IMapControlEvents2_OnViewRefreshedEventHandler(object sender, IMapControlEvents2_OnViewRefreshedEvent e);
}
