/*
 * Holds the choices for extracting a dataset: target directory, name, type index and output flags.
 * The dataset constructor first applies the defaults through the name constructor. For raster-like
 * types it then switches to recommended resolution and builds the resolution helper that supplies
 * Width, Height and Resolution.
 */
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using System;
using System.IO;

namespace Ixritra.PELNELIA.GX.Seeker.Extract
{
  [Translation("core", "GX/Seeker")]
  public class DatasetOptions
  {
    public String Directory { get; set; }
    public String Name { get; set; }
    public Int32 TypeIndex { get; set; }

    public Boolean DownloadOnly { get; set; }
    public Boolean Window { get; set; }

    public Boolean Reproject { get; set; }
    public Boolean OriginalResolution { get; set; }
    public Boolean AsDocument { get; set; }

    public Int32 Width { get { return DatasetDownloadResolution.Width; } }
    public Int32 Height { get { return DatasetDownloadResolution.Height; } }
    /// <summary>
    /// Picks one of four values. OriginalResolution selects the minimal value and otherwise the
    /// recommended one. Reproject selects the OpenMap coordinate system over the dataset's own. For
    /// example, OriginalResolution false and Reproject true gives the recommended OpenMap value.
    /// </summary>
    public Double Resolution
    {
      get
      {
        if (OriginalResolution)
        {
          if (Reproject)
            return DatasetDownloadResolution.MinimalResolutionInOpenMapCoordinateSystem;
          return DatasetDownloadResolution.MinimalResolutionInDatasetCoordinateSystem;
        }
        else
        {
          if (Reproject)
            return DatasetDownloadResolution.RecommendedResolutionInOpenMapCoordinateSystem;
          return DatasetDownloadResolution.RecommendedResolutionInDatasetCoordinateSystem;
        }
      }
    }
    /// <summary>
    /// Assigned only in the dataset constructor, for the types it lists.
    /// </summary>
    public DatasetDownloadResolution DatasetDownloadResolution { get; private set; }

    /// <summary>
    /// Defaults are type index 0, windowed, not download-only, no reprojection, original resolution
    /// and not as a document.
    /// </summary>
    public DatasetOptions(String name, String defaultPath)
    {
      Name = name;
      Directory = defaultPath;
      TypeIndex = 0;
      DownloadOnly = false;
      Window = true;
      Reproject = false;
      OriginalResolution = true;
      AsDocument = false;
    }
    public DatasetOptions(Dataset dataset, BoundingBox viewArea, String defaultPath)
      : this(dataset.Title, defaultPath)
    {
      // These types default to the recommended resolution instead of the original one.
      if (dataset.Type == Dataset.DatasetType.Grid ||
          dataset.Type == Dataset.DatasetType.ImageServer ||
          dataset.Type == Dataset.DatasetType.Map ||
          dataset.Type == Dataset.DatasetType.Picture ||
          dataset.Type == Dataset.DatasetType.Voxel ||
          dataset.Type == Dataset.DatasetType.WMS ||
          dataset.Type == Dataset.DatasetType.PictureSection ||
          dataset.Type == Dataset.DatasetType.GridSection)
      {
        OriginalResolution = false;
        DatasetDownloadResolution = new DatasetDownloadResolution(dataset, viewArea);
      }
      if (dataset.Type == Dataset.DatasetType.Drillhole)
      {
        // Every underscore is removed, so "a_b_c" becomes "abc".
        Name = dataset.Title.Replace("_", String.Empty);
      }
    }
  }
}
