/*
 * Declares the delegate types for seven scene-control events, each taking the raising object and
 * an argument object named after the delegate without its Handler suffix.
 */
#pragma warning disable 1591

namespace ESRI.ArcGIS.Controls
{
    // define event handlers

    public delegate void ISceneControlEvents_OnDoubleClickEventHandler(object sender, ISceneControlEvents_OnDoubleClickEvent e);

    public delegate void ISceneControlEvents_OnKeyDownEventHandler(object sender, ISceneControlEvents_OnKeyDownEvent e);

    public delegate void ISceneControlEvents_OnKeyUpEventHandler(object sender, ISceneControlEvents_OnKeyUpEvent e);

    /// <summary>
    /// Distinct from the globe and symbology mouse delegates; an instance of one cannot be assigned
    /// to an event typed with another.
    /// </summary>
    public delegate void ISceneControlEvents_OnMouseDownEventHandler(object sender, ISceneControlEvents_OnMouseDownEvent e);

    public delegate void ISceneControlEvents_OnMouseMoveEventHandler(object sender, ISceneControlEvents_OnMouseMoveEvent e);

    public delegate void ISceneControlEvents_OnMouseUpEventHandler(object sender, ISceneControlEvents_OnMouseUpEvent e);

    public delegate void ISceneControlEvents_OnSceneReplacedEventHandler(object sender, ISceneControlEvents_OnSceneReplacedEvent e);
}
