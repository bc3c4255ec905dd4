/*
 * Displays ArcMap layers in 3D and records which ones, so the command can be replayed without user
 * input. In interactive mode, Run collects the current document and selected layers and displays
 * the selection. It then saves the document path, a layer count and one frame/layer pair per index
 * under GROUP. In non-interactive mode, Run reads those values back and shows each layer by name.
 */
using System;
using System.Collections.Generic;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DrillHole
{
  /// <summary>
  ///	Show LYR In 3D
  /// </summary>
  [TranslationAttribute("drillhole", "GX")]
  public class TfAShowLYRIn3D : Ixritra.GX.Controls.Helpers.TranslateClass, IDisposable
  {
    #region Fields
    protected GeoEngine.Core.GXNet.CGXNETCore m_hGxNet;
    #endregion

    /// <summary>
    ///	Initializes a new instance of the <see cref="TfAShowLYRIn3D" /> class.
    /// </summary>
    /// <param name="pGeo">CGXNET pointer</param>
    public TfAShowLYRIn3D(System.IntPtr pGeo)
    {
      // The wrapper created from pGeo is owned by this object and released in Dispose.
      m_hGxNet = new GeoEngine.Core.GXNet.CGXNETCore(pGeo);
    }



    /// <summary>
    ///	Destroy object
    /// </summary>
    public void Dispose()
    {
      // The field is set to null, so a second Dispose call skips the release.
      lock (this)
      {
        if (m_hGxNet != null)
          m_hGxNet.Dispose();
        m_hGxNet = null;
      }
    }

    /// <summary>
    ///Runs the ixritra process
    /// </summary>
    [CGXAttribute("")]
    public void Run()
    {
      if (CSYS.iInteractive() == 1)
      {
        string mxdFile, dataframeName, layerName = string.Empty;
        List<System.Tuple<string, string>> selectedLayers = new List<Tuple<string, string>>();
        // The selection is gathered before the display call, so the saved parameters describe the
        // selection as it was when the command ran.
        GatherSelectionParameters(out mxdFile, out dataframeName, out layerName, selectedLayers);
        Ixritra.Desktop.GXNet.CARCMAP.ShowSelectedLayersIn3D();
        SaveSelectionParameters(mxdFile, dataframeName, selectedLayers);
      }
      else
      {
        // Read back the saved parameters

        string mxdFile = string.Empty;
        CSYS.GtString(GROUP, _n("MXD_FILE"), ref mxdFile);
        // This count was written as text by SaveSelectionParameters; with zero, the loop shows
        // nothing.
        int lyrCount = CSYS.iGetInt(GROUP, _n("NUM_LYRS"));
        for (int i=0; i<lyrCount; i++)
        {
          string lyrName = string.Empty;
          string frameName = string.Empty;
          // Index i matches the FRAME_i/LAYER_i keys written in the same order when saving.
          CSYS.GtString(GROUP, string.Format(_n("FRAME_{0}"), i), ref frameName);
          CSYS.GtString(GROUP, string.Format(_n("LAYER_{0}"), i), ref lyrName);
          Ixritra.Desktop.GXNet.CARCMAP.ShowLayerByNameIn3D(mxdFile, frameName, lyrName);
        }
      }
    }

    /// <summary>
    /// Save current selection to the parameters
    /// </summary>
    static void SaveSelectionParameters(string mxdFile, string dataframeName, List<Tuple<string, string>> selectedLayers)
    {
      CSYS.SetString(GROUP, _n("MXD_FILE"), mxdFile);
      // For two selected layers this writes NUM_LYRS "2", then FRAME_0/LAYER_0 and
      // FRAME_1/LAYER_1.
      CSYS.SetString(GROUP, _n("NUM_LYRS"), selectedLayers.Count.ToString());
      for (int i = 0; i < selectedLayers.Count; i++)
      {
        // Item1 is the data frame and Item2 the layer, as built in GatherSelectionParameters.
        CSYS.SetString(GROUP, string.Format(_n("FRAME_{0}"), i), selectedLayers[i].Item1);
        CSYS.SetString(GROUP, string.Format(_n("LAYER_{0}"), i), selectedLayers[i].Item2);
      }
    }

    /// <summary>
    /// Get current selection
    /// </summary>
    static void GatherSelectionParameters(out string mxdFile, out string dataframeName, out string layerName,  List<Tuple<string, string>> selectedLayers)
    {
      mxdFile = layerName = dataframeName = string.Empty;
      // layerName and dataframeName are reused inside the loop, so on return they hold the last
      // selected layer's values. With no selection, they keep the document's current values.
      Ixritra.Desktop.GXNet.CARCMAP.GetCurrentDocumentInfo(ref mxdFile, ref layerName, ref dataframeName);

      int n = Ixritra.Desktop.GXNet.CARCMAP.iGetNumberOfSelectedLayers();
      for (int i = 0; i < n; i++)
      {
        Ixritra.Desktop.GXNet.CARCMAP.GetSelectedLayerInfo(i, ref layerName, ref dataframeName);
        selectedLayers.Add(Tuple.Create(dataframeName, layerName));
      }
    }

    #region PRIVATE


    /// <summary>
    /// All saved keys share this group, so one replay reads back the last interactive run's values.
    /// </summary>
    static string GROUP = _n("DH_TFA_SHOW_LYR_IN_3D");

    #endregion
  }
}
