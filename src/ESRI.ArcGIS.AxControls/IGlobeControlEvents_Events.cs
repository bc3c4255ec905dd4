/*
 * Declares the delegate types for seven globe-control events, each taking the raising object and
 * an argument object whose class name is the delegate name without its Handler suffix.
 */
#pragma warning disable 1591

namespace ESRI.ArcGIS.Controls
{
    // define event handlers

    public delegate void IGlobeControlEvents_OnDoubleClickEventHandler(object sender, IGlobeControlEvents_OnDoubleClickEvent e);

    /// <summary>
    /// A separate type from the other controls' delegates: a method group converts to either, but
    /// an instance of one cannot be assigned to an event typed with another.
    /// </summary>
    public delegate void IGlobeControlEvents_OnGlobeReplacedEventHandler(object sender, IGlobeControlEvents_OnGlobeReplacedEvent e);

    public delegate void IGlobeControlEvents_OnKeyDownEventHandler(object sender, IGlobeControlEvents_OnKeyDownEvent e);

    public delegate void IGlobeControlEvents_OnKeyUpEventHandler(object sender, IGlobeControlEvents_OnKeyUpEvent e);

    public delegate void IGlobeControlEvents_OnMouseDownEventHandler(object sender, IGlobeControlEvents_OnMouseDownEvent e);

    public delegate void IGlobeControlEvents_OnMouseMoveEventHandler(object sender, IGlobeControlEvents_OnMouseMoveEvent e);

    public delegate void IGlobeControlEvents_OnMouseUpEventHandler(object sender, IGlobeControlEvents_OnMouseUpEvent e);
}
