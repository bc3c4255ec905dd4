/*
 * Abstract base for search datasets. It holds display and native extents, a type, a coordinate
 * system kept as a GeoXML string, and identity fields. Equality and hashing use Name alone, so two
 * datasets with the same Name count as the same dataset. Its capability flags and GeoTIFF export
 * default to false until a subclass overrides them, and Dispose releases nothing.
 */
using System;
using Ixritra.PELNELIA.GX.Seeker.FindData;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.Engine.Core.SWIG;
using Ixritra.GX.DappleGetData.FileConnectors;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.Dataset {
  [Translation("core", "GX/Seeker")]
  public abstract class Dataset : TranslateClass, IDisposable {
    public enum DatasetType {
      ArcGIS,
      Database,
      Document,
      Drillhole,
      Generic,
      Grid,
      GridSection,
      ImageServer,
      Map,
      NoData,
      Picture,
      PictureSection,
      Point,
      ProjectZip,
      SPF,
      Voxel,
      Dapple,
      WMS,
      VOXI,
      ThreeDV,
      Geostring,
      GMSYS3D,
      PDF,
      Geosurface,
      GMSYS2D,
      VectorVoxel,
      IxritraOffline,
      Layer,
    }

    public double MinX { get; set; }
    public double MaxX { get; set; }
    public double MinY { get; set; }
    public double MaxY { get; set; }

    public double NativeMinX { get; set; }
    public double NativeMaxX { get; set; }
    public double NativeMinY { get; set; }
    public double NativeMaxY { get; set; }
    /// <summary>
    /// NativeMinZ and NativeMaxZ stay 0 unless set, because neither subclass shown assigns them.
    /// </summary>
    public double NativeMinZ { get; set; }
    public double NativeMaxZ { get; set; }

    public DatasetType Type { get; set; }
    public string CoordinateSystem { get; set; }

    /// <summary>
    /// Needs CoordinateSystem set to a GeoXML string. The string is imported into a temporary
    /// projection, converted to a CIPJ, and the temporary object is destroyed in the finally block.
    /// Import errors propagate to the caller after that cleanup.
    /// </summary>
    public GeoEngine.Core.GXNet.CIPJ Create_CoordinateSystem_CIPJ() {
      IIPJ wgs84 = null;
      GeoEngine.Core.GXNet.CIPJ cipj = null;
      try {
        wgs84 = IIPJ.ipCreate();
        wgs84.sImportGeoXMLStr(CoordinateSystem);

        cipj = DownloadHelpers.CreateCIPJFromIIPJ(wgs84);
      }
      finally {
        if (wgs84 != null) {
          wgs84.Destroy();
        }
      }
      return cipj;
    }

    public string Name { get; set; }
    public string ServerUrl { get; set; }
    public string ServerId { get; set; }
    public string Title { get; set; }

    /// <summary>
    /// Returning false means this dataset type cannot export itself.
    /// </summary>
    public virtual bool exportToGeoTiff(string filename) {
      return false;      
    }

    /// <summary>
    /// The subclasses build Name from server URL and layer id, so the same layer from the same URL
    /// compares equal even when other fields differ.
    /// </summary>
    public override bool Equals(object obj) {
      Dataset datasetObj = obj as Dataset;
      if (datasetObj == null) {
        return false;
      }
      else {
        return Name.Equals(datasetObj.Name);
      }
    }

    /// <summary>
    /// Uses the same Name-based key as Equals, so hashed collections treat equal datasets as one.
    /// </summary>
    public override int GetHashCode() {
      return Name.GetHashCode();
    }

    internal virtual bool HasCoordinateSystem { get { return false; } }
    internal virtual bool HasDifferentCoordinateSystemOrientationThenOpenMap { get { return false; } }
    internal virtual bool HasDifferentDatumThanOpenMap { get { return false; } }
    internal virtual bool IsRaster { get { return false; } }
    internal virtual bool IsOffline {
      get {
        return false;
      }
    }

    #region IDisposable Members

    public void Dispose() {
      //Do nothing          
    }
    #endregion
  }    
}
