/*
 * Declares the delegate types for fourteen page-layout-control events, each taking the raising
 * object and an argument object whose class name is the delegate name minus Handler.
 */
#pragma warning disable 1591

namespace ESRI.ArcGIS.Controls
{
    // define event handlers

    public delegate void IPageLayoutControlEvents_OnAfterDrawEventHandler(object sender, IPageLayoutControlEvents_OnAfterDrawEvent e);

    /// <summary>
    /// Differs from the map control's delegate of the same event name only in its argument class,
    /// and that class alone makes the two incompatible.
    /// </summary>
    public delegate void IPageLayoutControlEvents_OnAfterScreenDrawEventHandler(object sender, IPageLayoutControlEvents_OnAfterScreenDrawEvent e);

    public delegate void IPageLayoutControlEvents_OnBeforeScreenDrawEventHandler(object sender, IPageLayoutControlEvents_OnBeforeScreenDrawEvent e);

    public delegate void IPageLayoutControlEvents_OnDoubleClickEventHandler(object sender, IPageLayoutControlEvents_OnDoubleClickEvent e);

    public delegate void IPageLayoutControlEvents_OnExtentUpdatedEventHandler(object sender, IPageLayoutControlEvents_OnExtentUpdatedEvent e);

    /// <summary>
    /// A method group converts to this delegate only if its second parameter accepts the matching
    /// event class.
    /// </summary>
    public delegate void IPageLayoutControlEvents_OnFullExtentUpdatedEventHandler(object sender, IPageLayoutControlEvents_OnFullExtentUpdatedEvent e);

    public delegate void IPageLayoutControlEvents_OnKeyDownEventHandler(object sender, IPageLayoutControlEvents_OnKeyDownEvent e);

    public delegate void IPageLayoutControlEvents_OnKeyUpEventHandler(object sender, IPageLayoutControlEvents_OnKeyUpEvent e);

    public delegate void IPageLayoutControlEvents_OnMouseDownEventHandler(object sender, IPageLayoutControlEvents_OnMouseDownEvent e);

    public delegate void IPageLayoutControlEvents_OnMouseMoveEventHandler(object sender, IPageLayoutControlEvents_OnMouseMoveEvent e);

    public delegate void IPageLayoutControlEvents_OnMouseUpEventHandler(object sender, IPageLayoutControlEvents_OnMouseUpEvent e);

    /// <summary>
    /// Same shape as the other delegates here: sender plus one argument object, no return value.
    /// </summary>
    public delegate void IPageLayoutControlEvents_OnOleDropEventHandler(object sender, IPageLayoutControlEvents_OnOleDropEvent e);

    /// <summary>
    /// The one delegate here whose name has no map-control counterpart.
    /// </summary>
    public delegate void IPageLayoutControlEvents_OnPageLayoutReplacedEventHandler(object sender, IPageLayoutControlEvents_OnPageLayoutReplacedEvent e);

    public delegate void IPageLayoutControlEvents_OnViewRefreshedEventHandler(object sender, IPageLayoutControlEvents_OnViewRefreshedEvent e);
}
