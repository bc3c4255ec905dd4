/*
 * Declares the delegates behind AxSymbologyControl's OnDoubleClick and OnItemSelected events; its
 * Raise methods invoke them with the control itself as sender.
 */
#pragma warning disable 1591

namespace ESRI.ArcGIS.Controls
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ESRI.ArcGIS.Display ;
    using esriControls=ESRI.ArcGIS.Controls;


    // define event handlers

    public delegate void ISymbologyControlEvents_OnDoubleClickEventHandler(object sender, ISymbologyControlEvents_OnDoubleClickEvent e);

    public delegate void ISymbologyControlEvents_OnItemSelectedEventHandler(object sender, ISymbologyControlEvents_OnItemSelectedEvent e);

}
