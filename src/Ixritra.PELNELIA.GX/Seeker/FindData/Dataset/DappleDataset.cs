/*
 * Turns a DappleSearch layer into an image dataset. It fixes the coordinate system to WGS84 as a
 * GeoXML string, copies the layer bounds into both the display and native extents, and fills the
 * WMS request fields with defaults. The result can also be converted into a DapDataset that
 * carries the same extents and identity.
 */
using System;
using Ixritra.DappleSearch.DataStore;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker.FindData;
using Ixritra.Engine.Core.SWIG;
using Ixritra.DappleSearch.API.DataContracts;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData.FileConnectors;

using Description = System.ComponentModel.DescriptionAttribute;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.Dataset {
  [Translation("core", "GX/Seeker")]
  class DappleDataset : ImageDataset {

    internal int DappleID { get; private set; }

    string ServerType { get; set; }
    internal bool IsDap {
      get {
        // True only for a non-empty server type equal to "DAP" in any letter case. Null and empty
        // server types give false.
        return !string.IsNullOrEmpty(ServerType) && ServerType.Equals("DAP", StringComparison.InvariantCultureIgnoreCase);
      }
    }

    internal DappleDataset(Layer layer) {
      DappleID = layer.DappleSearchLayerID;
      ServerType = layer.LayerServerType;

      // A temporary projection object is made WGS84, exported to GeoXML, and destroyed in the
      // finally block even if export or copying throws.
      IIPJ wgs84 = null;
      try {
        wgs84 = IIPJ.ipCreate();
        wgs84.MakeWGS84();

        string cipjString = string.Empty;
        wgs84.sExportGeoXMLStr(ref cipjString);
        CoordinateSystem = cipjString;

        MinX = layer.BoundingBox.MinX;
        MaxX = layer.BoundingBox.MaxX;
        MinY = layer.BoundingBox.MinY;
        MaxY = layer.BoundingBox.MaxY;

        // The native extents equal the display extents because both are taken to be in WGS84.
        NativeMinX = layer.BoundingBox.MinX;
        NativeMaxX = layer.BoundingBox.MaxX;
        NativeMinY = layer.BoundingBox.MinY;
        NativeMaxY = layer.BoundingBox.MaxY;

        //Description should be everything that makes this dataset unique. This is roughly layer id and server url.
        //It needs to be everything the the download and the map operations need to actuall perform operations against
        Name = string.Format("{0}_{1}", layer.LayerURL, layer.LayerID);
        ServerUrl = layer.LayerURL;
        Title = layer.LayerTitle;
        ServerId = layer.LayerID.ToString();
        DatasetType type = DatasetType.Document;
        // Enum.TryParse is case-sensitive here. Any layer type that does not exactly match a
        // DatasetType name becomes Document.
        if (!Enum.TryParse<DatasetType>(layer.LayerType, out type)) type = DatasetType.Document;
        Type = type;
        Version = layer.ServerVersion;
        // With empty tokens, no query string is appended if these values reach DownloadWMS. PNG is
        // fixed as the map format.
        Tokens = string.Empty;
        MapFormat = "image/png";
      }     
      finally {
        if (wgs84 != null) {
          wgs84.Destroy();
        }
      }
    }

    internal DapDataset ToDapDataset() {
      // The bounding box is built with the arguments in the order MaxX, MaxY, MinX, MinY.
      var Extents = new Ixritra.PELNELIA.GX.Classes.BoundingBox(MaxX, MaxY, MinX, MinY);
      return new DapDataset(Extents, ServerUrl, Title, ServerId, Type, "", "", false);
    }
  }
}
