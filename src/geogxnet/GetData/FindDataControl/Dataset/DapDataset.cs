/*
 * Wraps a catalog data set record as a dataset and reads type-specific parameters from its
 * metadata. The constructor copies the record's extent, names, URL, type, stylesheet and original
 * flag, then calls LoadMeta. Each parameters method resolves class and attribute tokens in
 * Properties and writes the results to out arguments, so Properties must be set before any of them
 * is called. Index tables for voxel and map data are exported to a temporary CSV, read row by row
 * into lists keyed by resolution, and the file is deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GetData.FindDataControl.Dataset.Attribute;
using Ixritra.GX.GetData.FindDataControl.VectorTag;
using Attributes = Ixritra.GX.GetData.FindDataControl.Dataset.Attribute;

namespace Ixritra.GX.GetData.FindDataControl.Dataset
{
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
  internal class DapDataset : Dataset
  {
    #region Properties

    public GeoEngine.Core.GXNet.CMETA Properties { get; set; }

    public string Type { get; set; }

    public string StyleSheetID { get; set; }

    public bool HasOriginal { get; set; }

    #endregion

    #region Constructors

    public DapDataset(Ixritra.Dap.Common.DataSet dataset)
    {
      this.MinX = dataset.Boundary.MinX;
      this.MaxX = dataset.Boundary.MaxX;
      this.MinY = dataset.Boundary.MinY;
      this.MaxY = dataset.Boundary.MaxY;
      this.Name = dataset.UniqueName;
      this.ServerUrl = dataset.Url;
      this.Title = dataset.Title;
      this.ServerId = dataset.Name;
      this.Type = dataset.Type;
      this.StyleSheetID = dataset.Stylesheet;
      this.HasOriginal = dataset.Original;
      // Called only after every field above has been copied from the record.
      LoadMeta();
    }

    #endregion

    #region Methods

    public void GridParameters(out double dXOrigin, out double dYOrigin, out int iXSize, out int iYSize, out double dXCellSize, out double dYCellSize)
    {
      // Every out value starts at zero, so a caller still gets defined numbers when a lookup fails
      // and the catch below swallows the exception.
      iXSize = 0;
      iYSize = 0;
      dXCellSize = 0.0;
      dYCellSize = 0.0;
      dXOrigin = 0.0;
      dYOrigin = 0.0;

      try
      {
        // Sizes are read from the Grid class, but origin and separation are read from the
        // Grid/Location class, so umn is reassigned before those reads.
        int umn = Properties.ResolveUMN("CLASS:/Ixritra/Data/Grid");
        int amn = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/Grid/X Dimension");
        int amn2 = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/Grid/Y Dimension");
        Properties.GetAttribInt(umn, amn, ref iXSize);
        Properties.GetAttribInt(umn, amn2, ref iYSize);

        umn = Properties.ResolveUMN("CLASS:/Ixritra/Data/Grid/Location");
        amn = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/Grid/Location/X Origin");
        amn2 = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/Grid/Location/Y Origin");
        Properties.GetAttribReal(umn, amn, ref dXOrigin);
        Properties.GetAttribReal(umn, amn2, ref dYOrigin);

        amn = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/Grid/Location/X Point Separation");
        amn2 = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/Grid/Location/Y Point Separation");
        // A grid of 100 by 200 points spaced 25 units apart yields iXSize 100, iYSize 200 and both
        // cell sizes 25.
        Properties.GetAttribReal(umn, amn, ref dXCellSize);
        Properties.GetAttribReal(umn, amn2, ref dYCellSize);
      }
      catch
      {
      }
    }

    public void VoxelParameters(out SortedList<double, int> oResolutionList, out SortedList<double, int> oX, out SortedList<double, int> oY, out SortedList<double, int> oZ)
    {
      CLTB cLUX = null;
      string csvFile = string.Empty;
      int indexTable = -1;
      oResolutionList = new SortedList<double, int>();
      oX = new SortedList<double, int>();
      oY = new SortedList<double, int>();
      oZ = new SortedList<double, int>();

      try
      {
        // GetTempFileName creates an empty .tmp file; it is deleted and only its unique name is
        // reused with a .csv extension for the export.
        csvFile = Path.GetTempFileName();
        File.Delete(csvFile);
        csvFile = Path.ChangeExtension(csvFile, ".csv");
        indexTable = Properties.ResolveUMN("CLASS:/Ixritra/Data/VOX/Indexes");
        // A return of -1 means no index table, which leaves all four lists empty.
        if (indexTable != -1)
        {
          Properties.ExportTableCSV(indexTable, csvFile);
          cLUX = CLTB.Create(csvFile, Constant.LTB_TYPE_HEADER, Constant.LTB_DELIM_COMMA, string.Empty);
          int recordCount = cLUX.iRecords();
          // Columns are found by their header names: 3 holds resolution, 0 z, 1 y and 2 x.
          int resolutionField = cLUX.iFindField("3");
          int zField = cLUX.iFindField("0");
          int yField = cLUX.iFindField("1");
          int xField = cLUX.iFindField("2");
          for (int i = 0; i < recordCount; i++)
          {
            double resolution = cLUX.rGetReal(i, resolutionField);
            int z = cLUX.iGetInt(i, zField);
            int y = cLUX.iGetInt(i, yField);
            int x = cLUX.iGetInt(i, xField);
            // SortedList.Add throws on a repeated key, so a second row with the same resolution
            // ends the loop through the catch, and the lists keep only earlier rows.
            oResolutionList.Add(resolution, 0);
            oX.Add(resolution, x);
            oY.Add(resolution, y);
            oZ.Add(resolution, z);
          }
        }
      }
      catch
      {
      }
      finally
      {
        // The path is non-empty once the name was built, and File.Delete does not throw when the
        // export never created the file.
        if (csvFile != string.Empty)
        {
          File.Delete(csvFile);
        }
        if(cLUX!=null)
        ((CHANDLE)cLUX).Dispose();
      }

    }

    public void MapParameters(out SortedList<double, int> oResolutionList)
    {
      CLTB cLUX = null;
      string csvFile = string.Empty;
      int indexTable = -1;
      oResolutionList = new SortedList<double, int>();

      try
      {
        csvFile = Path.GetTempFileName();
        File.Delete(csvFile);
        csvFile = Path.ChangeExtension(csvFile, ".csv");
        indexTable = Properties.ResolveUMN("CLASS:/Ixritra/Data/HMAP/Indexes");
        if (indexTable != -1)
        {
          Properties.ExportTableCSV(indexTable, csvFile);
          cLUX = CLTB.Create(csvFile, Constant.LTB_TYPE_HEADER, Constant.LTB_DELIM_COMMA, string.Empty);
          int recordCount = cLUX.iRecords();
          // Column 2 holds the resolution and column 0 the value stored against it, so one
          // resolution maps to one value.
          int resolutionField = cLUX.iFindField("2");
          int valueField = cLUX.iFindField("0");
          for (int i = 0; i < recordCount; i++)
          {
            double resolution = cLUX.rGetReal(i, resolutionField);
            int value = cLUX.iGetInt(i, valueField);
            oResolutionList.Add(resolution, value);
          }
        }
      }
      catch
      {
      }
      finally
      {
        if (csvFile != string.Empty)
        {
          File.Delete(csvFile);
        }
        if (cLUX != null)
        ((CHANDLE)cLUX).Dispose();
      }

    }

    public void DocumentParameters(out string extension)
    {
      extension = string.Empty;
      int umn = Properties.ResolveUMN("CLASS:/Ixritra/Data/Document");
      // Unlike the other methods, this one has no catch and checks against the invalid-token
      // constant instead of -1; extension stays empty when the Document class is absent.
      if (umn != Constant.H_META_INVALID_TOKEN)
      {
        int amn = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/Document/Extension");
        Properties.IGetAttribString(umn, amn, ref extension);
      }
    }

    public void HXYZParameters(out int dFields, out int dRecords)
    {
      dFields = 0;
      dRecords = 0;
      try
      {
        int umn = Properties.ResolveUMN("CLASS:/Ixritra/Data/HXYZ");
        // Field and record counts are read from the HXYZ class; either stays at zero if its read
        // fails.
        int amn = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/HXYZ/Fields");
        int amn2 = Properties.ResolveUMN("ATTRIB:/Ixritra/Data/HXYZ/Records");
        Properties.GetAttribInt(umn, amn, ref dFields);
        Properties.GetAttribInt(umn, amn2, ref dRecords);
      }
      catch
      {
      }
    }

    #endregion
  }
}
