using Ixritra.DappleSearchClient;
using Ixritra.GX.Controls.Helpers;

using _ = Ixritra.GX.Controls.Helpers.TranslateClass;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
  [Translation("core", "GX/Seeker")] 
  class WebSelectionLayer : TranslateClass
  {
    public static string MakeUniqueName(Layer layer)
    {
      string uniqueName = Url.EnsureBeginsWithHTTP(layer.Url);

      // Layers of other types keep the bare URL, so two such layers on one server get the same
      // name.
      if (layer is DAPLayer)
      {
        uniqueName = string.Format("{0}_{1}", uniqueName, ((DAPLayer)layer).DAPDatasetName);
      }
      else if (layer is WMSLayer)
      {
        uniqueName = string.Format("{0}_{1}", uniqueName, ((WMSLayer)layer).WMSLayerName);
      }
      else if (layer is ArcIMSLayer)
      {
        uniqueName = string.Format("{0}_{1}", uniqueName, ((ArcIMSLayer)layer).ArcIMSLayerID);
      }
      return uniqueName;
    }
  }
}
