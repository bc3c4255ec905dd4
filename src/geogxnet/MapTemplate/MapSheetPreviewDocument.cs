/*
 * Renders map-sheet previews as a PrintDocument. The constructor writes the first sheet's extents
 * into the map template and saves it to the template file. It then prepares a map view: a
 * temporary reprojected copy of the caller's map for lat/lon data, or the caller's map itself for
 * x/y data. Each OnPrintPage call draws sheet m_iSheet into a new bitmap, appends it to BitmapList
 * and advances the counter until m_iSheetsX times m_iSheetsY sheets are done. OnBeginPrint resets
 * the counter and frees old bitmaps. Dispose frees the bitmaps, the view, any map this class
 * created and the temporary map file.
 */
using Altova.Types;
using Altova.Xml;
using maptemplate;
using static Ixritra.GX.MapTemplate.MakeMapSheets;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.MapTemplate
{
  class MapSheetPreviewDocument : PrintDocument
  {
    #region member variables
    /// <summary>
    /// Bitmap size in pixels for each sheet, set once in the constructor; the longer side of the
    /// data region gets the full tile size.
    /// </summary>
    int m_iBMSizeX;
    int m_iBMSizeY;
    int m_iSheetsX;
    int m_iSheetsY;
    /// <summary>
    /// Index into m_sheetExtents of the next sheet to render; it is reset to zero at the start and
    /// end of every print run.
    /// </summary>
    int m_iSheet;
    PageSettings m_PageSettings;
    CMAP m_oMAP;
    CMVIEW m_oMVIEW;
    CMAPTEMPLATE m_oTemplate;

    /// <summary>
    /// Per-sheet extents, indexed by m_iSheet; the constructor reads index 0 unconditionally, so
    /// the list must hold at least one entry.
    /// </summary>
    List<BoundingBox> m_sheetExtents;

    private MapSheetProductionPreview m_PreviewWindow;
    private string m_strTemplateFile;
    private double m_dDataMargin;
    private maptemplateType m_mapTemplate;
    private viewType m_dataView;
    private CIPJ m_oDataIPJ;
    /// <summary>
    /// Temporary map file path, filled only in the lat/lon case; Dispose deletes the file if it
    /// exists.
    /// </summary>
    private string m_strTempSourceMap;

    /// <summary>
    /// Rendered sheets in page order; this class disposes them at the next print run and in
    /// Dispose, so a reader must not hold them past either.
    /// </summary>
    public List<Bitmap> BitmapList = new List<Bitmap>();
    #endregion

    #region constructors

    public MapSheetPreviewDocument(MapSheetProductionPreview previewWindow, string strTemplateFile, maptemplateType mapTemplate, viewType dataView,
      CMAP oMap, CIPJ oDataIPJ, List<MakeMapSheets.BoundingBox> sheetExtents, double dDataMargin, int iSheetsX, int iSheetsY,
       double dSrcMinLon, double dSrcMinLat, double dSrcMaxLon, double dSrcMaxLat, 
        double dSrcMinX, double dSrcMinY, double dSrcMaxX, double dSrcMaxY)
    : base()
    {
      m_PreviewWindow = previewWindow;
      m_strTemplateFile = strTemplateFile;
      m_dataView = dataView;
      m_mapTemplate = mapTemplate;
      m_dDataMargin = dDataMargin;
      m_oDataIPJ = oDataIPJ;

      PrinterSettings printerSettings = new PrinterSettings();

      // Create the page settings
      m_PageSettings = new PageSettings();

      double dMediaSizeX = 0.0;
      double dMediaSizeY = 0.0;
      double dDataRegionX = 0.0;
      double dDataRegionY = 0.0;

      MapTemplateUtil.GetMediaInfo(mapTemplate, ref dMediaSizeX, ref dMediaSizeY, ref dDataRegionX, ref dDataRegionY);

      // Converts millimetres to hundredths of an inch, the unit PaperSize and Margins use; for
      // example 254 mm gives Math.Round(25400 / 25.4) = 1000.
      int iDataMarginMils = (int)(Math.Round(dMediaSizeX * 100.0 / 25.4));
      int iMediaSizeYMils = (int)(Math.Round(dMediaSizeY * 100.0 / 25.4));
      int iMediaSizeXMils = (int)(Math.Round(dDataRegionX * 100.0 / 25.4));
      int iMediaSizeY2Mils = (int)(Math.Round(dDataRegionY * 100.0 / 25.4));

      int iDataMarginXMils = (iMediaSizeXMils - iDataMarginMils) / 2;
      int iDataMarginYMils = (iMediaSizeXMils - iDataMarginMils) / 2;

      m_PageSettings.PaperSize = new PaperSize(_n("Custom"), iMediaSizeXMils, iMediaSizeY2Mils);

      // Set margins to be larger than created data
      m_PageSettings.Margins.Left = iDataMarginXMils;
      m_PageSettings.Margins.Top = iDataMarginYMils;
      m_PageSettings.Margins.Right = iDataMarginXMils;
      m_PageSettings.Margins.Bottom = iDataMarginYMils;

      // Create a bitmap with which to preview the printing
      int iPerTileSize = 256;
      // Fewer than 30 sheets in total get 512-pixel bitmaps, otherwise 256, which keeps the memory
      // held in BitmapList down for large sheet counts.
      if (iSheetsX * iSheetsY < 30)
      {
        iPerTileSize = 512;       // smaller numbers of tiles can be larger, this helps with large seismic grids (mini maps)
      }

      // The shorter side is scaled by the region's aspect ratio using integer division; a 1000 by
      // 500 region at tile size 512 gives a 512 by 256 bitmap.
      if (iMediaSizeXMils > iMediaSizeY2Mils)
      {
        m_iBMSizeX = iPerTileSize;
        m_iBMSizeY = iPerTileSize * iMediaSizeY2Mils / iMediaSizeXMils;
      }
      else
      {
        m_iBMSizeX = iPerTileSize * iMediaSizeXMils / iMediaSizeY2Mils;
        m_iBMSizeY = iPerTileSize;
      }

      // The x/y branch pulls the first sheet's extents inward by the data margin on every side,
      // while the lat/lon branch uses them unchanged.
      if (m_dataView.coordinates.Hasxycoordinates())
      {
        dataView.coordinates.xycoordinates.Addminx(new SchemaDouble(sheetExtents[0].m_dMinX + dDataMargin));
        dataView.coordinates.xycoordinates.Addmaxx(new SchemaDouble(sheetExtents[0].m_dMaxX - dDataMargin));
        dataView.coordinates.xycoordinates.Addminy(new SchemaDouble(sheetExtents[0].m_dMinY + dDataMargin));
        dataView.coordinates.xycoordinates.Addmaxy(new SchemaDouble(sheetExtents[0].m_dMaxY - dDataMargin));
      }
      else
      {
        dataView.coordinates.latloncoordinates.Addminlon(new SchemaDouble(sheetExtents[0].m_dMinX));
        dataView.coordinates.latloncoordinates.Addmaxlon(new SchemaDouble(sheetExtents[0].m_dMaxX));
        dataView.coordinates.latloncoordinates.Addminlat(new SchemaDouble(sheetExtents[0].m_dMinY));
        dataView.coordinates.latloncoordinates.Addmaxlat(new SchemaDouble(sheetExtents[0].m_dMaxY));
      }

      // The template has to be saved here because CMAPTEMPLATE.Create below reads it from
      // strTemplateFile, not from the mapTemplate object.
      maptemplateDoc maptemplateDoc = new maptemplateDoc();
      ((Altova.Xml.Document)maptemplateDoc).Save(m_strTemplateFile, (Altova.Xml.Node)mapTemplate);

      m_oTemplate = CMAPTEMPLATE.Create(strTemplateFile, "", 1);

      if (m_dataView.coordinates.Haslatloncoordinates())
      {
        m_oMAP = null;
        m_oMVIEW = null;
        CMVIEW oTempVIEW = null;

        try
        {
          // create a temp map
          CSYS.ITempFileExt(_n("map"), ref m_strTempSourceMap);

          m_oMAP = CMAP.Create(m_strTempSourceMap, 1);
          // Empty groups found by DeleteMissingAGGGroups are removed from the caller's map before
          // it is duplicated into the temporary map; if any were removed, Discard is then called
          // on the caller's map.
          bool bDel = DeleteMissingAGGGroups(oMap);
          oMap.DupMap(m_oMAP, 1);
          if (true == bDel)
          {
            oMap.Discard();
          }

          // temp view 
          oTempVIEW = CMVIEW.Create(m_oMAP, "Data", 2);

          // viewing a data view
          m_oMVIEW = CMVIEW.Create(m_oMAP, "DataProjected", 1);  //projected to UTM and datum

          // These start as the caller's projected bounds and are replaced below only when the
          // projection branch runs.
          double transformMinX = dSrcMinX;
          double transformMinY = dSrcMinY;
          double transformMaxX = dSrcMaxX;
          double transformMaxY = dSrcMaxY;

          CIPJ oDestIPJ = CIPJ.Create();
          m_oDataIPJ.Copy(oDestIPJ);
          // For source type 2, the four lon/lat corners are projected in the order min/min,
          // min/max, max/max, max/min. The extent of the polygon they form becomes the transform
          // bounds.
          if (2 == m_oDataIPJ.iSourceType())
          {
            oDestIPJ.MakeProjected(dSrcMinLon, dSrcMinLat, dSrcMaxLon, dSrcMaxLat);
            m_oMVIEW.SetIPJ(oDestIPJ);

            // Fix extents of source map if a projection
            using (CPJ oProj = CPJ.CreateIPJ((CIPJ)null, oDestIPJ))
            {
              CVV vvLon = CVV.Create(1, 4);
              CVV vvLat = CVV.Create(1, 4);

              vvLon.SetReal(0, dSrcMinLon);
              vvLat.SetReal(0, dSrcMinLat);
              vvLon.SetReal(1, dSrcMinLon);
              vvLat.SetReal(1, dSrcMaxLat);
              vvLon.SetReal(2, dSrcMaxLon);
              vvLat.SetReal(2, dSrcMaxLat);
              vvLon.SetReal(3, dSrcMaxLon);
              vvLat.SetReal(3, dSrcMinLat);
              oProj.ConvertVV(vvLon, vvLat);

              CPLY oPoly = CPLY.Create();
              oPoly.AddPolygon(vvLon, vvLat);
              oPoly.Extent(ref transformMinX, ref transformMinY, ref transformMaxX, ref transformMaxY);

              oPoly.Dispose();
              vvLon.Dispose();
              vvLat.Dispose();
            }
          }

          // The bounds are turned into plot units while the view still has the projected IPJ. The
          // view is then switched to geographic, so FitWindow ties that plot area to the lon/lat
          // bounds and the clip rectangle is given in lon/lat.
          m_oMVIEW.ViewToPlot(ref transformMinX, ref transformMinY);
          m_oMVIEW.ViewToPlot(ref transformMaxX, ref transformMaxY);
          oDestIPJ.MakeGeographic();
          m_oMVIEW.SetIPJ(oDestIPJ);
          oDestIPJ.Dispose();

          m_oMVIEW.FitWindow(transformMinX, transformMinY, transformMaxX, transformMaxY, dSrcMinLon, dSrcMinLat, dSrcMaxLon, dSrcMaxLat);
          m_oMVIEW.ClipClear();
          m_oMVIEW.ClipRect(dSrcMinLon, dSrcMinLat, dSrcMaxLon, dSrcMaxLat, 0);
          CopyContents(oTempVIEW, m_oMVIEW);
          SetGridsIPJ(m_oMVIEW, m_oDataIPJ);

          // Both edit views are disposed before Commit. DataProjected is then reopened so
          // OnPrintPage can render from the committed map.
          oTempVIEW.Dispose();
          oTempVIEW = null;
          m_oMVIEW.Dispose();
          m_oMVIEW = null;
          m_oMAP.Commit();
          m_oMVIEW = CMVIEW.Create(m_oMAP, "DataProjected", 0);  //projected to UTM and datum, reset for update calls
        }
        catch (Exception ex)
        {
          // On failure, the temporary view and everything Dispose releases, including the
          // temporary map file, are cleaned up before the exception propagates.
          if (null != oTempVIEW)
          {
            oTempVIEW.Dispose();
          }
          oTempVIEW = null;
          Dispose();
          throw ex;
        }
        finally
        {
          if (null != oTempVIEW)
          {
            oTempVIEW.Dispose();
          }
          oTempVIEW = null;
        }
      }
      else
      {
        // For x/y data the caller's map is used directly, so Dispose leaves it alone. Groups that
        // iIsGroup reports as 1 are moved to the back of the Data view.
        m_oMAP = oMap;
        m_oMVIEW = CMVIEW.Create(m_oMAP, "Data", 0);
        CLST oList = null;
        try
        {
          oList = CLST.Create(2080);
          m_oMVIEW.iListGroups(oList, 0);
          for (int i = 0; i < oList.iSize(); i++)
          {
            string sGroup = String.Empty;
            oList.GtItem(0, i, ref sGroup);
            if (1 == m_oMVIEW.iIsGroup(sGroup, 0))
            {
              m_oMVIEW.MoveGroupToBack(sGroup);
            }
          }
        }
        finally
        {
          if (null != oList)
          {
            oList.Dispose();
          }
          oList = null;
        }

      }
      
      // Create the list of data to pass to the page events
      m_sheetExtents = sheetExtents;
      m_iSheetsX = iSheetsX;
      m_iSheetsY = iSheetsY;
    }

    #endregion

    #region PrintDocument overrides

    /// <summary>
    /// The map is disposed only for lat/lon data, because only in that case did this class create
    /// it; in the x/y case it belongs to the caller.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Make sure all images from the last preview are disposed
      for (int i = 0; i < BitmapList.Count; ++i)
      {
        BitmapList[i].Dispose();
      }
      BitmapList.Clear();
      if (null != m_oMVIEW)
      {
        m_oMVIEW.Dispose();
      }
      m_oMVIEW = null;
      if ((null != m_oMAP) && m_dataView.coordinates.Haslatloncoordinates())
      {
        m_oMAP.Dispose();  // this is only in the lat/lon cases
      }
      m_oMAP = null;
      // delete temp files
      if (File.Exists(m_strTempSourceMap))
      {
        CSYS.iDeleteFile(m_strTempSourceMap);
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Resetting m_iSheet here lets the same document be previewed again starting from the first
    /// sheet.
    /// </summary>
    protected override void OnBeginPrint(PrintEventArgs e)
    {
      // Make sure all images from the last preview are disposed
      for (int i = 0; i < BitmapList.Count; ++i)
      {
        BitmapList[i].Dispose();
      }
      BitmapList.Clear();
      m_iSheet = 0;

      base.OnBeginPrint(e);
    }

    protected override void OnEndPrint(PrintEventArgs e)
    {
      base.OnEndPrint(e);
      m_iSheet = 0;
    }

    protected override void OnPrintPage(PrintPageEventArgs e)
    {
      base.OnPrintPage(e);

      // x, y, width and height start as the full bitmap and go by reference to the final template
      // render. The x2, y2, width2 and height2 copies receive the data area measured by the first
      // template render, which has no device.
      int x = 0;
      int width = m_iBMSizeX;
      int y = 0;
      int height = m_iBMSizeY;
      int x2 = 0;
      int width2 = m_iBMSizeX;
      int y2 = 0;
      int height2 = m_iBMSizeY;

      // Create a bitmap to print into
      Bitmap bm = new Bitmap(m_iBMSizeX, m_iBMSizeY, PixelFormat.Format24bppRgb);
      using (Graphics gfx = Graphics.FromImage(bm))
      {
        // Background must be white as this will preview so will visibly not do transparency problems
        gfx.FillRectangle(Brushes.White, 0, 0, m_iBMSizeX, m_iBMSizeY);

        // get the graphic device handle for the bitmap
        IntPtr hdc = gfx.GetHdc();

        try
        {
          // For lat/lon data, the template file is rewritten with this sheet's extents and
          // refreshed before measuring, so the frame is computed for the current sheet.
          if (m_dataView.coordinates.Haslatloncoordinates())
          {
            m_dataView.coordinates.latloncoordinates.Addminlon(new SchemaDouble(m_sheetExtents[m_iSheet].m_dMinX));
            m_dataView.coordinates.latloncoordinates.Addmaxlon(new SchemaDouble(m_sheetExtents[m_iSheet].m_dMaxX));
            m_dataView.coordinates.latloncoordinates.Addminlat(new SchemaDouble(m_sheetExtents[m_iSheet].m_dMinY));
            m_dataView.coordinates.latloncoordinates.Addmaxlat(new SchemaDouble(m_sheetExtents[m_iSheet].m_dMaxY));
            maptemplateDoc maptemplateDoc = new maptemplateDoc();
            ((Altova.Xml.Document)maptemplateDoc).Save(m_strTemplateFile, (Altova.Xml.Node)m_mapTemplate);
            m_oTemplate.Refresh();
          }

          // render the template and data to a second hdc to get an accurate extent at this size
          m_oTemplate.RenderPreviewMapProduction(IntPtr.Zero, ref x2, ref height2, ref width2, ref y2);

          // Every group is marked and Coordinates, when present, is unmarked before this sheet's
          // extent is rendered into the measured data area.
          m_oMVIEW.MarkAllGroups(1);
          if (0 != m_oMVIEW.iExistGroup("Coordinates"))
          {
            m_oMVIEW.MarkGroup("Coordinates", 0);
          }
          m_oMVIEW.Render(hdc, x2, height2, width2, y2, m_sheetExtents[m_iSheet].m_dMinX, m_sheetExtents[m_iSheet].m_dMinY,
            m_sheetExtents[m_iSheet].m_dMaxX, m_sheetExtents[m_iSheet].m_dMaxY);

          // now render the template in using the original extent, don't let it alter the other rendering
          m_oTemplate.RenderPreviewMapProduction(hdc, ref x, ref height, ref width, ref y);
        }
        finally
        {
          // The HDC is released even if rendering throws, because the Graphics object cannot be
          // used or disposed normally while its HDC is held.
          gfx.ReleaseHdc(hdc);
        }
      }

      // Add this bitmap to the bitmap list to preview
      BitmapList.Add(bm);

      // With 3 by 2 sheets, HasMorePages stays true through the fifth page and turns false after
      // the sixth, when m_iSheet reaches 6.
      m_iSheet++;

      // tell GDI to print more
      e.HasMorePages = m_iSheet < m_iSheetsX * m_iSheetsY;
    }

    protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
    {
      // Every page gets the custom paper size and margins built in the constructor.
      e.PageSettings = m_PageSettings;
      base.OnQueryPageSettings(e);
    }

    #endregion

    #region private functions

    /// <summary>
    /// Remove any AGG groups pointing to missing files in the map.
    /// </summary>
    /// <param name="oMap">Map whose views are cleaned.</param>
    /// <returns>true if any group was deleted.</returns>
    private bool DeleteMissingAGGGroups(CMAP oMap)
    {
      // Each view in the map is opened in turn. A group is deleted when iIsGroup reports 1 and
      // iIsGroupEmpty reports 1. The result is true if at least one group in any view was deleted.
      CLST oViewList = CLST.Create(2080);
      oMap.ViewList(oViewList);
      bool bRet = false;

      for (int v = 0; v < oViewList.iSize(); v++)
      {
        string sViewName = String.Empty;
        oViewList.GtItem(0, v, ref sViewName);
        CMVIEW oView = CMVIEW.Create(oMap, sViewName, 2);
        CLST oGroupList = CLST.Create(2080);
        oView.iListGroups(oGroupList, 0);
        for (int gi = 0; gi < oGroupList.iSize(); gi++)
        {
          string sGroup = String.Empty;
          oGroupList.GtItem(0, gi, ref sGroup);
          if ((1 == oView.iIsGroup(sGroup, 0)) && (1 == oView.iIsGroupEmpty(sGroup)))
          {
            oView.DeleteGroup(sGroup);
            bRet = true;
          }
        }
        oGroupList.Dispose();
        oView.Dispose();
      }
      oViewList.Dispose();

      return bRet;
    }

    /// <summary>
    /// copy the AGG groups, then all other groups except Coordinates, from oSrcView to oDestView
    /// </summary>
    /// <param name="oSrcView">View to copy from.</param>
    /// <param name="oDestView">View to copy to.</param>
    private void CopyContents(CMVIEW oSrcView, CMVIEW oDestView)
    {
      // Two passes run over the same group list. The first marks and copies the groups that
      // iIsGroup reports as 1. The second clears the marks and copies every other group except
      // Coordinates, so the first set reaches oDestView before the rest.
      CLST oSrcList = CLST.Create(2080);
      oSrcView.iListGroups(oSrcList, 0);
      oSrcView.MarkAllGroups(0);
      for (int si = 0; si < oSrcList.iSize(); si++)
      {
        string sSrcGroup = String.Empty;
        oSrcList.GtItem(0, si, ref sSrcGroup);
        if ((1 == oSrcView.iIsGroup(sSrcGroup, 0)))
        {
          oSrcView.MarkGroup(sSrcGroup, 1);
        }
      }
      // copy all agg groups
      oSrcView.CopyMarkedGroups(oDestView);
      oSrcView.MarkAllGroups(0);
      for (int si = 0; si < oSrcList.iSize(); si++)
      {
        string sSrcGroup = String.Empty;
        oSrcList.GtItem(0, si, ref sSrcGroup);
        if ((0 == oSrcView.iIsGroup(sSrcGroup, 0)) && (!sSrcGroup.Equals(_n("Coordinates"))))
        {
          oSrcView.MarkGroup(sSrcGroup, 1);
        }
      }
      // copy all other groups
      oSrcView.CopyMarkedGroups(oDestView);
      oSrcList.Dispose();
    }

    /// <summary>
    /// set the source IPJ for the changed AGG groups
    /// </summary>
    private void SetGridsIPJ(CMVIEW oMVIEW, CIPJ oDataIPJ)
    {
      // For each group that iIsGroup reports as 1, every file named by GetAGGFileNames is opened
      // as an image and given oDataIPJ.
      CLST oGroupList = CLST.Create(2080);
      oMVIEW.iListGroups(oGroupList, 0);
      for (int gi = 0; gi < oGroupList.iSize(); gi++)
      {
        string sGroup = String.Empty;
        oGroupList.GtItem(0, gi, ref sGroup);
        if ((1 == oMVIEW.iIsGroup(sGroup, 0)))
        {
          CVV oVV = CVV.Create(-1040, 0);
          oMVIEW.GetAGGFileNames(sGroup, oVV);
          for (int i = 0; i < oVV.iLength(); i++)
          {
            string sValue = String.Empty;
            oVV.IGetString(i, ref sValue);
            CIMG oIMG = CIMG.CreateFile(-32767, sValue, 2);
            oIMG.SetIPJ(oDataIPJ);
            oIMG.Dispose();
          }
          oVV.Dispose();
        }
      }
      oGroupList.Dispose();
    }

    /// <summary>
    /// Returns its argument unchanged, so names such as Custom and Coordinates are used exactly as
    /// written.
    /// </summary>
    protected static string _n(string stringToBeTranslated)
    {
      return stringToBeTranslated;
    }
    #endregion

  }
}
