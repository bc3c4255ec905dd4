/*
 * Builds a dataset from an image layer found on a map server. The layer's bounding box is copied
 * to both the extent and the native extent, and the coordinate system is set to WGS84. The server
 * URL is forced to begin with HTTP, and the dataset name joins that URL and the layer name. ArcIMS
 * layers additionally get a service name and scale range, while WMS servers get version, tokens
 * and map format.
 */
using System;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GetData.FindDataControl.Dataset.Attribute;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.VectorTag;

namespace Ixritra.GX.GetData.FindDataControl.Dataset
{
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
  internal class GeorefImageDataset : Dataset
  {
    public string FileName { get; set; }

    public string Type { get; set; }

    public bool IsArcIMS { get; set; }

    public string ServiceName { get; set; }

    public double MinScale { get; set; }

    public double MaxScale { get; set; }

    public string Version { get; set; }

    public string Tokens { get; set; }

    public string MapFormat { get; set; }

    /// <summary>
    /// Uses the layer's own title; the other constructor lets a caller supply a different title.
    /// </summary>
    public GeorefImageDataset(UtilityClasses.ImageLayer layer) :
      this(layer.LayerData.Title, layer)
    {
    }

    public GeorefImageDataset(string title, UtilityClasses.ImageLayer layer)
    {
      this.MinX = layer.LayerData.BBox.MinX;
      this.MaxX = layer.LayerData.BBox.MaxX;
      this.MinY = layer.LayerData.BBox.MinY;
      this.MaxY = layer.LayerData.BBox.MaxY;
      this.NativeMinX = layer.LayerData.BBox.MinX;
      this.NativeMaxX = layer.LayerData.BBox.MaxX;
      this.NativeMinY = layer.LayerData.BBox.MinY;
      this.NativeMaxY = layer.LayerData.BBox.MaxY;
      this.ServerUrl = Ixritra.GX.GetData.FindDataControl.UtilityClasses.Url.EnsureBeginsWithHTTP(layer.ServerData.Host + layer.ServerData.Path);
      // With a server URL u and a layer named roads, Name becomes u_roads, so the same layer name
      // on two servers gives two distinct names.
      this.Name = string.Format("{0}_{1}", ServerUrl, layer.LayerData.Name);
      this.Title = title;
      this.ServerId = layer.LayerData.Name;
      this.CoordinateSystem = CIPJ.Create();
      this.CoordinateSystem.MakeWGS84();

      this.Type = layer.ServerData.ServerTypeAsString;

      // ArcIMS is tested on the layer data and WMS on the server data; when neither matches, the
      // type-specific properties stay at their defaults.
      if (layer.LayerData is DappleSearch.DataStore.ArcIMSLayerData)
      {
        this.IsArcIMS = true;
        this.ServiceName = ((DappleSearch.DataStore.ArcIMSLayerData)(layer.LayerData)).ServiceName;
        this.MinScale = ((DappleSearch.DataStore.ArcIMSLayerData)(layer.LayerData)).MinScale;
        this.MaxScale = ((DappleSearch.DataStore.ArcIMSLayerData)(layer.LayerData)).MaxScale;
      }
      else if (layer.ServerData is DappleSearch.DataStore.WMSServerData)
      {
        this.Version = ((DappleSearch.DataStore.WMSServerData)(layer.ServerData)).Version;
        this.Tokens = ((DappleSearch.DataStore.WMSServerData)(layer.ServerData)).Tokens;
        this.MapFormat = ((DappleSearch.DataStore.WMSServerData)(layer.ServerData)).MapFormat;
      } 
    }
  }
}
