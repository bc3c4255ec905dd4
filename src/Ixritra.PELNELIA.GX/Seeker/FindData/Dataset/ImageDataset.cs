/*
 * Represents a WMS image layer. The values come either from a WMS layer record and its server
 * data, or from a subclass that fills them in itself through the empty constructor. The coordinate
 * system is always set to WGS84. Version, Tokens and MapFormat keep the request settings needed to
 * fetch the layer later.
 */
using System;
using Ixritra.DappleSearch.DataStore;
using Ixritra.PELNELIA.GX.Seeker.FindData;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.Engine.Core.SWIG;
using GeoEngine.Core.GXNet;
using Ixritra.GX.DappleGetData.FileConnectors;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.PELNELIA.GX.Seeker.FindData.Dataset {
  [Translation("core", "GX/Seeker")]
  class ImageDataset : Dataset {
    public string Version { get; set; }
    public string Tokens { get; set; }
    public string MapFormat { get; set; }

    public ImageDataset() {}

    public ImageDataset(WMSLayerData layer, ServerData serverData, string url) {

      ServerUrl = url;
      Title = layer.Title;
      ServerId = layer.Name;

      //Save it as the url served it WMS_Skye doesn't work very well. Because it ends up changing the args in the url and appending new ones.
      Name = String.Format("{0}_{1}", url, layer.Name);

      Type = DatasetType.WMS;

      // The same layer bounding box fills both the display and native extents.
      MaxX = layer.BBox.MaxX;
      MaxY = layer.BBox.MaxY;
      MinX = layer.BBox.MinX;
      MinY = layer.BBox.MinY;

      NativeMinX = layer.BBox.MinX;
      NativeMinY = layer.BBox.MinY;
      NativeMaxX = layer.BBox.MaxX;
      NativeMaxY = layer.BBox.MaxY;

      // The temporary WGS84 projection is destroyed in the finally block even if export fails.
      IIPJ wgs84 = null;
      try {
        wgs84 = IIPJ.ipCreate();
        wgs84.MakeWGS84();

        string cipjString = string.Empty;
        wgs84.sExportGeoXMLStr(ref cipjString);
        CoordinateSystem = cipjString;
      } finally {
        if (wgs84 != null) {
          wgs84.Destroy();
        }
      }

      // Version, Tokens and MapFormat are copied only from WMS server data. With any other server
      // data they stay null.
      if (serverData is WMSServerData) {
        Version = ((WMSServerData)serverData).Version;
        Tokens = ((WMSServerData)serverData).Tokens;
        MapFormat = ((WMSServerData)serverData).MapFormat;
      }
    }
  }
}
