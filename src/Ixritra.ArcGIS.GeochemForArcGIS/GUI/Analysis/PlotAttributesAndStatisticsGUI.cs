/*
 * Lets the user pick a dataset, one assay field, some assay attributes and summary statistics,
 * then draws them as a text block in an enhanced metafile and pastes that block into the ArcMap
 * page layout. Choosing a dataset looks up its survey and table in the dictionaries built at
 * construction. LoadData then refills the field list from that survey's assays, and
 * UpdateSelection decides whether the "Selected" option is available. On OK, DoPlot collects the
 * field's values for all rows or only the selected object IDs and computes the statistics with
 * DataAnalysisObj. It draws the result, copies it to the clipboard and pastes it into the
 * document. The decimals spinner sets the format of statistic values, while attribute values
 * always use two decimals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Objects.Model;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.GUI.Analysis
{
  /// <summary>
  /// Form for analyzing assay data.
  /// </summary>
  public partial class PlotAttributesAndStatisticsGUI : ParamBaseForm
  {
    /// <summary>
    /// Survey and table the dialog works on; they are replaced each time cbDataset changes.
    /// </summary>
    private Survey survey;
    private string tablename;
    private List<string> assayfieldlist;
    private IMxDocument m_mxDoc;
    /// <summary>
    /// Names shown in clStatistics; DoPlot switches on their lower-case form, so a new entry here
    /// needs a matching case there or it plots with an empty value.
    /// </summary>
    private string[] statisticsset = { "Count", "Null values", "Minimum", "Maximum", "Range",
                                   "Mean", "Standard deviation", "Items", "Sum",
                                   "Geometric mean", "Median", "Mode",
                                    "Sum of squares", "Variance", "Skewness",
                                   "Kurtosis"};
    /// <summary>
    /// Names shown in clAttributes; like the statistics names, each must match a lower-case case
    /// label in DoPlot.
    /// </summary>
    private string[] assayattributesset = { "Unit", "Detection limit", "Outlier limit", 
                                            "Standard minimum", "Standard maximum", 
                                            "Logarithmic distribution", "Assay method" };

    /// <summary>
    /// Maps an assay's display name (the text shown in cbField) to the column name read from the
    /// table.
    /// </summary>
    private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();
    /// <summary>
    /// Maps the same display name to the full Assay, which supplies the attribute values in DoPlot.
    /// </summary>
    private Dictionary<string, Assay> assaydict = new Dictionary<string, Assay>();
    /// <summary>
    /// In "Selected" mode DoPlot overwrites this set with the current table or layer selection, so
    /// a value given through SelectedIDs does not survive a plot in that mode.
    /// </summary>
    private HashSet<int> selectedids = new HashSet<int>();

    /// <summary>
    /// Filled once at construction; cbDataset_SelectedIndexChanged resolves a dataset's RefID
    /// through it.
    /// </summary>
    private Dictionary<int, Survey> surveydict = new Dictionary<int, Survey>(); // surveyid, survey
    /// <summary>
    /// Keys are the display texts of cbDataset, so the combo text must stay unique and unchanged
    /// for the lookup to work.
    /// </summary>
    private Dictionary<string, SystemObj> systemobjdict = new Dictionary<string, SystemObj>();// dataset, systemobj

    /// <summary>
    /// Initialize the PlotAttributesAndStatisticsGUI class with parameters.
    /// </summary>
    public PlotAttributesAndStatisticsGUI()
    {
      InitializeComponent();
      // OK and Cancel are wired here and not in the designer file, so every constructor gets them
      // through this one.
      btnOK.Click += new EventHandler(btnOK_Click);
      btnCancel.Click += new EventHandler(btnCancel_Click);

      // Item 0 is a toggle entry whose text flips between "Select All" and "Select None"; the real
      // choices start at index 1.
      clAttributes.Items.Add("Select All");
      foreach (string st in assayattributesset)
      {
        clAttributes.Items.Add(st);
      }

      clStatistics.Items.Add("Select All");
      foreach (string st in statisticsset)
      {
        clStatistics.Items.Add(st);
      }

      // Both dictionaries are loaded before any dataset can be selected, because selecting one
      // fires cbDataset_SelectedIndexChanged, which depends on them.
      surveydict = DataSourceFactory.GetDataSourceWorkspace().GetSurveyDictionaryByID();

      // Only datasets of these four system info types are offered in the combo box.
      SystemInfoType[] typelist = new SystemInfoType[] { SystemInfoType.OutlierFeature, SystemInfoType.AssayResultLeveling, SystemInfoType.MergeData, SystemInfoType.SurveyFeature };
      // LoadDatasetComboBox fills cbDataset and returns the display-text-to-SystemObj map used
      // later for lookups.
      systemobjdict = DataSourceFactory.GetDataSourceWorkspace().LoadDatasetComboBox(cbDataset, typelist);
      cbDataset.UpdateDropDownWidth();
    }

    /// <summary>
    /// Initialize the PlotAttributesAndStatisticsGUI class with parameters.
    /// </summary>
    /// <param name="tablename">Table Name</param>
    /// <param name="assayfieldlist">Assay Field List</param>
    public PlotAttributesAndStatisticsGUI(string tablename, List<string> assayfieldlist)
      : this()
    {
      // This overload only fills cbField from the given names and leaves assaydict empty until a
      // dataset is selected.
      this.tablename = tablename;
      this.assayfieldlist = assayfieldlist;

      foreach (string name in assayfieldlist)
        cbField.Items.Add(name);
      cbField.UpdateDropDownWidth();
      // Assigning index 0 to an empty combo box throws, hence the count check.
      if (cbField.Items.Count > 0)
        cbField.SelectedIndex = 0;
    }

    /// <summary>
    /// Initialize the PlotAttributesAndStatisticsGUI class with parameters.
    /// </summary>
    /// <param name="mxDoc">IMxDocument object</param>
    /// <param name="survey">Survey Object</param>
    /// <param name="tablename">Table Name</param>
    public PlotAttributesAndStatisticsGUI(IMxDocument mxDoc, Survey survey, string tablename)
      : this()
    {
      this.m_mxDoc = mxDoc;
      this.survey = survey;
      this.tablename = tablename;

      if (survey != null && !string.IsNullOrEmpty(tablename))
      {
        // Finds the system objects of this survey whose Name equals the table name, ignoring case,
        // and selects the combo entry built as Description + "-" + survey name. For example,
        // Description "Outliers" and survey "North" give "Outliers-North".
        List<SystemObj> systemobjlist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(survey.ID);
        foreach (SystemObj so in systemobjlist)
        {
          string name = so.Name;
          if (tablename.ToLower().Equals(name.ToLower()))
          {
            string dataset = so.Description + "-" + survey.Name;
            for (int i = 0; i < cbDataset.Items.Count; i++)
            {
              if (cbDataset.Items[i].ToString().Equals(dataset))
              {
                // Setting SelectedIndex fires cbDataset_SelectedIndexChanged, which resets survey
                // and tablename from the dictionaries and calls LoadData. The outer loop keeps
                // running, so a later match would select again.
                cbDataset.SelectedIndex = i;
                break;
              }
            }
          }
        }

        ConfigurationUtil.ReleaseSystemObj(systemobjlist, SystemInfoType.SurveyCoordinateSystem);
      }
      else if (cbDataset.Items.Count > 0)
      {
        // With no survey or table given, the first dataset is chosen, which also triggers LoadData
        // through the index-change handler.
        cbDataset.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Gets the current survey.
    /// </summary>
    public Survey CurrentSurvey
    {
      get
      {
        return this.survey;
      }
    }

    /// <summary>
    /// Gets the current table name.
    /// </summary>
    public string CurrentTable
    {
      get
      {
        return this.tablename;
      }
    }

    /// <summary>
    /// Gets or sets the selected IDs.
    /// </summary>
    public HashSet<int> SelectedIDs
    {
      // Returns the live set, not a copy.
      get { return selectedids; }
      set { selectedids = value; }
    }

    /// <summary>
    /// Automatic load the data.
    /// </summary>
    private void LoadData()
    {
      // Any failure, including a duplicate assay name rejected by Dictionary.Add, ends in the
      // error box below and leaves the field list partly filled.
      try
      {
        this.assaydict.Clear();
        this.assayfielddict.Clear();
        cbField.Items.Clear();

        // Field choices come from the assays of the current survey and table, not from the list
        // passed to the two-argument constructor.
        List<Assay> assaylist = DataSourceFactory.GetDataSourceWorkspace().GetSubAssayOfSurvey(this.survey, this.tablename);
        foreach (Assay assay in assaylist)
        {
          this.assayfielddict.Add(assay.Name, assay.FieldName);
          this.assaydict.Add(assay.Name, assay);
        }

        if (assayfielddict.Count > 0)
        {
          // Adds the dictionary's keys, that is, the display names, so cbField text can be used
          // directly as a key in DoPlot.
          System.Collections.IDictionaryEnumerator i = assayfielddict.GetEnumerator();
          while (i.MoveNext())
          {
            string fieldname = i.Key.ToString();
            cbField.Items.Add(fieldname);
          }
          cbField.UpdateDropDownWidth();
          cbField.SelectedIndex = 0;
        }

        // Runs even when no assays were found, so the radio buttons always reflect the table's
        // current selection.
        this.UpdateSelection();
      }
      catch (Exception ex)
      {
        MessageBoxGUI.Show(null, "Operation of load data process of Plot Attributes failed.", "", "", ex.Message + ex.StackTrace, MessageType.Error);
      }
    }

    private void UpdateSelection()
    {
      // A selection on either the map layer or the standalone table counts.
      if (ConfigurationUtil.HasMapLayerSelection(this.m_mxDoc, this.tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace)
        || ConfigurationUtil.HasTableSelection(this.m_mxDoc, this.tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace))
      {
        // Changing Checked raises CheckedChanged, which runs UpdateView and may raise
        // SelectDataRange.
        rbAll.Checked = false;
        rbSelected.Checked = true;
        rbSelected.Enabled = true;
      }
      else
      {
        rbAll.Checked = true;
        rbSelected.Checked = false;
        // Without a selection, "Selected" is disabled so DoPlot only ever uses all rows.
        rbSelected.Enabled = false;
      }
    }

    /// <summary>
    /// Set the dialog result to cancel.
    /// </summary>
    /// <param name="sender">Object sender</param>
    /// <param name="e">EventArgs parameter</param>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    /// <summary>
    /// Get the attribute value of the specified double value passed.
    /// </summary>
    /// <param name="dVal">Data value</param>
    /// <returns>Attribute value</returns>
    private string GetAttValue(double dVal)
    {
      // Both -1e+32 and exactly zero are shown as "Undefined"; anything else gets two decimals, so
      // 0.05 becomes "0.05" and 12.3456 becomes "12.35".
      if (dVal == -1e+32)
        return "Undefined";
      else if (dVal == 0.0)
        return "Undefined";
      else
        return dVal.ToString("F2");
    }

    /// <summary>
    /// Kept in step with numericUpDownDisplayedDecimals; "F2" matches that control's initial value
    /// of 2.
    /// </summary>
    private string formatString = "F2";

    /// <summary>
    /// Plot attributes and statistics.
    /// </summary>
    /// <returns>true if success, else false</returns>
    private bool DoPlot()
    {
      // With no field chosen, the method returns false and btnOK_Click leaves the dialog open.
      if (cbField.SelectedItem == null)
        return false;
      string displayname = cbField.SelectedItem.ToString();
      // Depends on LoadData having filled assaydict with the same display names that cbField
      // shows.
      Assay assay = assaydict[displayname];
      List<double> datalist = new List<double>();
      if (this.rbSelected.Checked == true)
      {
        List<string> fieldnamelist = new List<string>();
        // A selection on the standalone table takes precedence whenever the table is present in
        // the document; otherwise the map layer's selection is used.
        if (ConfigurationUtil.FindTable(this.m_mxDoc, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace) != null)
          this.selectedids = ConfigurationUtil.GetTableSelectedIDs(this.m_mxDoc, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
        else
          this.selectedids = ConfigurationUtil.GetMapLayerSelectedIDs(this.m_mxDoc, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);

        fieldnamelist.Add(assayfielddict[displayname]);
        // Reads object IDs and the single assay column, then keeps values whose objectid is in
        // selectedids. The casts need objectid stored as int and the assay column as double.
        DataTable dt = DataSourceFactory.GetDataSourceWorkspace().GetAssayChannels(this.tablename, fieldnamelist);
        foreach (DataRow row in dt.Rows)
        {
          int id = (int)row["objectid"];
          if (this.selectedids.Contains(id))
          {
            double dValue = (double)row[assayfielddict[displayname]];
            datalist.Add(dValue);
          }
        }
      }
      else
      {
        // In "All" mode the whole channel is read in one call, with no ID filtering.
        datalist = DataSourceFactory.GetDataSourceWorkspace().GetAssayChannel(tablename, assayfielddict[displayname]);
      }

      DataAnalysisObj anal = new DataAnalysisObj(datalist);

      // The paste at the end lands in the page layout because the active view is switched to it
      // here first.
      this.m_mxDoc.ActiveView = this.m_mxDoc.PageLayout as ESRI.ArcGIS.Carto.IActiveView;
      // Get the PageLayout object.
      ESRI.ArcGIS.Carto.IPageLayout PageLayout = this.m_mxDoc.PageLayout;

      // Get the map surround in the page layout.
      ESRI.ArcGIS.Carto.IActiveView activeView = PageLayout as ESRI.ArcGIS.Carto.IActiveView;
      ESRI.ArcGIS.Carto.IGraphicsContainer pGraphicsContainer = PageLayout as ESRI.ArcGIS.Carto.IGraphicsContainer;
      ESRI.ArcGIS.Geometry.IEnvelope pEnv = PageLayout.Page.PrintableBounds.Envelope;
      ESRI.ArcGIS.Display.IScreenDisplay display = activeView.ScreenDisplay;
      ESRI.ArcGIS.Display.IDisplayTransformation trans = display.DisplayTransformation;
      int iLeft, iRight, iBottom, iTop;
      // Converts the printable page corners from page units to device pixels.
      trans.FromMapPoint(pEnv.LowerLeft, out iLeft, out iBottom);
      trans.FromMapPoint(pEnv.UpperRight, out iRight, out iTop);
      Size imageSize = new Size(Math.Abs(iLeft - iRight), Math.Abs(iBottom - iTop));
      pGraphicsContainer.Reset();

      Font tfont = new Font("Arial", 12, FontStyle.Bold);
      Font tfont2 = new Font("Arial", 10, FontStyle.Bold);
      Font tfont3 = new Font("Arial", 10);
      Graphics tGraphics = null;
      try
      {
        // The form's device context serves only as the reference device for the new metafile and
        // is released right after construction.
        Graphics graphics = this.CreateGraphics();
        IntPtr dc1 = graphics.GetHdc();
        MemoryStream windowsMetaFileStream = new MemoryStream();
        Metafile windowsMetaFile = new
            Metafile(windowsMetaFileStream, dc1);
        graphics.ReleaseHdc(dc1);
        graphics.Dispose();

        // All drawing goes into the metafile recording, not onto the screen.
        tGraphics = Graphics.FromImage(windowsMetaFile);

        int iMaxAttriWidth = 0;
        int iMaxAttriValueWidth = 0;

        Dictionary<string, string> attrlist = new Dictionary<string, string>();
        for (int k = 0; k < clAttributes.CheckedItems.Count; k++)
        {
          string itemname = clAttributes.CheckedItems[k].ToString();
          // The toggle entry can be checked along with real items, so both of its texts are
          // filtered out.
          if (!itemname.Equals("Select All") && !itemname.Equals("Select None"))
          {
            string value = string.Empty;            
            switch (itemname.ToLower())
            {
              case "unit":
                value = assay.Unit;
                break;
              case "detection limit":
                value = GetAttValue(assay.DetectionLimit);
                break;
              case "outlier limit":
                value = GetAttValue(assay.OutlierLimit);
                break;
              case "standard maximum":
                value = GetAttValue(assay.StandardMax);
                break;
              case "standard minimum":
                value = GetAttValue(assay.StandardMin);
                break;
              case "logarithmic distribution":
                {
                  if (assay.IsLogArithmicDist)
                    value = "Yes";
                  else
                    value = "No";
                  break;
                }
              case "assay method":
                {
                  // An empty assay method is shown as "Undefined" rather than a blank cell.
                  if (assay.AssayMethod.Length == 0)
                    value = "Undefined";
                  else
                    value = assay.AssayMethod;
                  break;
                }
            }

            attrlist.Add(itemname, value);
            // Tracks the widest label, which sets where the value column starts for both sections.
            iMaxAttriWidth = (int)Math.Max(tGraphics.MeasureString(itemname, tfont3).Width, (float)iMaxAttriWidth);
          }
        }

        Dictionary<string, string> statelist = new Dictionary<string, string>();
        for (int k = 0; k < clStatistics.CheckedItems.Count; k++)
        {
          string itemname = clStatistics.CheckedItems[k].ToString();
          if (!itemname.Equals("Select All") && !itemname.Equals("Select None"))
          {
            string value = string.Empty;
            // A statistic that throws is left out of the plot, unless the engine runs in testing
            // mode, where the exception is rethrown and reaches the outer catch.
            try
            {
              switch (itemname.ToLower())
              {
                case "count":
                  {
                    int val = anal.GetCount();
                    value = val.ToString();
                    break;
                  }
                case "null values":
                  {
                    int val = anal.GetNullValues();
                    value = val.ToString();
                    break;
                  }
                case "minimum":
                  {
                    double val = anal.GetMinimum();
                    // NaN is shown as "Undefined"; otherwise the chosen decimals apply, for
                    // example 3.14159 with "F3" gives "3.142".
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "maximum":
                  {
                    double val = anal.GetMaximum();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "range":
                  {
                    double val = anal.GetRange();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "mean":
                  {
                    double val = anal.GetMean();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "standard deviation":
                  {
                    double val = anal.GetStdDev();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "items":
                  {
                    int val = anal.GetItems();
                    value = val.ToString();
                    break;
                  }
                case "sum":
                  {
                    double val = anal.GetSum();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "geometric mean":
                  {
                    double val = anal.GetGeoMean();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "median":
                  {
                    double val = anal.GetMedian();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "mode":
                  {
                    double val = anal.GetMode();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "sum of squares":
                  {
                    double val = anal.GetSumOfSquares();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "variance":
                  {
                    double val = anal.GetVariance();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "skewness":
                  {
                    double val = anal.GetSkewness();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
                case "kurtosis":
                  {
                    double val = anal.GetKurtosis();
                    value = double.IsNaN(val) ? "Undefined" : val.ToString(this.formatString);
                    break;
                  }
              }

              statelist.Add(itemname, value);
            }
            catch (Exception ex)
            {
              if (Ixritra.Engine.Core.SWIG.ISys.bTestingSystemMode())
                throw ex;
            }

            // Measured even when the statistic was dropped after an exception, so its label still
            // widens the value column.
            iMaxAttriWidth = (int)Math.Max(tGraphics.MeasureString(itemname, tfont3).Width, (float)iMaxAttriWidth);
          }
        }

        Point pStart = new Point(10, 10);

        // The width of "XXX" in the body font serves as the left indent, and iItems adds a
        // 10-pixel gap between rows.
        int iBlank = (int)tGraphics.MeasureString("XXX", tfont3).Width;
        int iItems = 10;

        // Fills the whole metafile surface with a cyan background before any text is drawn.
        tGraphics.Clear(Color.Cyan);
        tGraphics.DrawString(cbField.SelectedItem.ToString(), tfont, Brushes.Black, new PointF(pStart.X + iBlank, pStart.Y));

        if (attrlist.Count > 0)
        {
          // Each section starts below the previous text, and each row moves down by the bold font
          // height plus 10 pixels.
          pStart = new Point(pStart.X, pStart.Y + iItems + tfont.Height);
          tGraphics.DrawString("Attributes", tfont2, Brushes.Black, new PointF(pStart.X + iBlank, pStart.Y));
          pStart = new Point(pStart.X, pStart.Y + tfont2.Height + iItems);
          System.Collections.IDictionaryEnumerator ienum = attrlist.GetEnumerator();
          while (ienum.MoveNext())
          {
            string key = (string)ienum.Key;
            string value = (string)ienum.Value;

            tGraphics.DrawString(key, tfont3, Brushes.Black, new PointF(pStart.X + iBlank, pStart.Y));
            // Values start at pStart.X + widest label + indent. For example, with a 120-pixel
            // label and a 24-pixel indent, labels sit at x=34 and values at x=154.
            tGraphics.DrawString(value, tfont3, Brushes.Black, new PointF(pStart.X + iMaxAttriWidth + iBlank, pStart.Y));

            iMaxAttriValueWidth = (int)Math.Max(tGraphics.MeasureString(value, tfont3).Width, (float)iMaxAttriValueWidth);

            pStart = new Point(pStart.X, pStart.Y + tfont2.Height + iItems);
          }
        }

        if (statelist.Count > 0)
        {
          // The statistics block is set 15 pixels further down than the attributes block.
          pStart = new Point(pStart.X, pStart.Y + iItems + 15);
          tGraphics.DrawString("Statistics", tfont2, Brushes.Black, new PointF(pStart.X + iBlank, pStart.Y));
          pStart = new Point(pStart.X, pStart.Y + tfont2.Height + iItems);
          System.Collections.IDictionaryEnumerator ienum = statelist.GetEnumerator();
          while (ienum.MoveNext())
          {
            string key = (string)ienum.Key;
            string value = (string)ienum.Value;

            tGraphics.DrawString(key, tfont3, Brushes.Black, new PointF(pStart.X + iBlank, pStart.Y));
            tGraphics.DrawString(value, tfont3, Brushes.Black, new PointF(pStart.X + iMaxAttriWidth + iBlank, pStart.Y));

            iMaxAttriValueWidth = (int)Math.Max(tGraphics.MeasureString(value, tfont3).Width, (float)iMaxAttriValueWidth);

            pStart = new Point(pStart.X, pStart.Y + tfont2.Height + iItems);
          }
        }

        // The Graphics must be disposed so the metafile recording is complete before it is placed
        // on the clipboard.
        tGraphics.Dispose();

        ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, windowsMetaFile);
        // The metafile on the clipboard is pasted into the document as an enhanced-metafile
        // graphic.
        ESRI.ArcGIS.ArcMapUI.EnhMetaFileClipboardFormatClass aefc = new ESRI.ArcGIS.ArcMapUI.EnhMetaFileClipboardFormatClass();
        aefc.Paste(this.m_mxDoc);
        return true;
      }
      catch (Exception ex)
      {
        // Extra advice shown with any drawing or paste failure; the method then returns false so
        // the dialog stays open.
        string specialErrorMessage = "Reducing the number of elements plotted may solve this problem";
          MessageBoxGUI.Show(null, "Failed to plot attributes and statistics graph to layout", null,
              specialErrorMessage, MessageBoxGUI.MakeErrorMessage(ex), MessageType.Error);
        return false;
      }
      finally
      {
        // The fonts are released on both success and failure; disposing tGraphics again here is
        // harmless.
        tfont.Dispose();
        tfont2.Dispose();
        tfont3.Dispose();
        if (tGraphics != null)
          tGraphics.Dispose();
      }
    }

    /// <summary>
    /// Set the dialog result to ok, if document is not null.
    /// </summary>
    /// <param name="sender">Object sender</param>
    /// <param name="e">EventArgs parameter</param>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // Without a map document, OK does nothing and the dialog stays open, since btnOK has no
      // DialogResult of its own.
      if (this.m_mxDoc != null)
      {
        // The dialog closes with OK only after a successful plot.
        if (this.DoPlot() == false)
          return;
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }
    }

    /// <summary>
    /// Occurs when the selection has changed.
    /// </summary>  
    /// <param name="sender">Object sender</param>
    /// <param name="e">EventArgs parameter</param>
    private void clStatistics_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Handles the toggle entry: checking "Select All" checks every real item and renames it to
      // "Select None", kept checked. Unchecking "Select None" clears every item and renames it
      // back. Clicks on other items leave the toggle as it is.
      if (clStatistics.SelectedItem == null)
        return;

      if (clStatistics.SelectedItem.ToString().Equals("Select All") && clStatistics.GetItemChecked(0))
      {
        for (int i = 1; i < clStatistics.Items.Count; i++)
        {
          clStatistics.SetItemChecked(i, true);
        }
        // Replacing the item text resets its check state, so it is checked again right after.
        clStatistics.Items[0] = "Select None";
        clStatistics.SetItemChecked(0, true);
      }
      else if (clStatistics.SelectedItem.ToString().Equals("Select None") && !clStatistics.GetItemChecked(0))
      {
        for (int i = 1; i < clStatistics.Items.Count; i++)
        {
          clStatistics.SetItemChecked(i, false);
        }
        clStatistics.Items[0] = "Select All";
        clStatistics.SetItemChecked(0, false);
      }
    }

    /// <summary>
    /// Occurs when the selection has changed.
    /// </summary>  
    /// <param name="sender">Object sender</param>
    /// <param name="e">EventArgs parameter</param>
    private void clAttributes_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Same toggle logic as clStatistics_SelectedIndexChanged, applied to the attribute list.
      if (clAttributes.SelectedItem == null)
        return;

      if (clAttributes.SelectedItem.ToString().Equals("Select All") && clAttributes.GetItemChecked(0))
      {
        for (int i = 1; i < clAttributes.Items.Count; i++)
        {
          clAttributes.SetItemChecked(i, true);
        }
        clAttributes.Items[0] = "Select None";
        clAttributes.SetItemChecked(0, true);
      }
      else if (clAttributes.SelectedItem.ToString().Equals("Select None") && !clAttributes.GetItemChecked(0))
      {
        for (int i = 1; i < clAttributes.Items.Count; i++)
        {
          clAttributes.SetItemChecked(i, false);
        }
        clAttributes.Items[0] = "Select All";
        clAttributes.SetItemChecked(0, false);
      }
    }

    private void rbSelected_CheckedChanged(object sender, EventArgs e)
    {
      this.UpdateView();
    }

    private void rbAll_CheckedChanged(object sender, EventArgs e)
    {
      this.UpdateView();
    }

    private void UpdateView()
    {
      // The event is raised only while "Selected" is checked and someone has subscribed; both
      // radio handlers route through here.
      if (rbSelected.Checked && this.SelectDataRange != null)
      {
        this.SelectDataRange(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Raised when the user switches to plotting selected rows, so the host can update the
    /// selection.
    /// </summary>
    public event EventHandler SelectDataRange;

    private void cbDataset_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The combo text must be a key of systemobjdict and its RefID a key of surveydict; otherwise
      // the indexer throws.
      string datasetName = cbDataset.SelectedItem.ToString();
      SystemObj systemObj = this.systemobjdict[datasetName];
      this.survey = this.surveydict[systemObj.RefID];
      this.tablename = systemObj.Name;
      this.LoadData();
    }

    private void numericUpDownDisplayedDecimals_ValueChanged(object sender, EventArgs e)
    {
      decimal val = numericUpDownDisplayedDecimals.Value;
      // The spinner runs from 0 to 15, so the format goes from "F0" to "F15". For example, a value
      // of 4 gives "F4".
      this.formatString = string.Format("F{0}", (int)val);
    }
  }
}
