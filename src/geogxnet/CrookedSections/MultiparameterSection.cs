/*
 * Builds and drives a dialog that plots one or more array channels from the current database as
 * sections, one map per line, with optional gridding of the array data. Run calls InitializeForm,
 * shows the form when interactive, then Execute validates again and calls ExecuteFromDatabase.
 * InitializeForm fills the combo boxes, restores INI settings and the previous database, line, tab
 * and expanded state, then sets up the extents. bValidateDialog checks the inputs, asks before
 * overwriting existing maps or grids, and re-derives the shared array base fields (type, offset,
 * values, units) from the selected channels. Those fields and the database locks stay in place
 * until Dispose releases them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using static Ixritra.Core.Data;

using GeoEngine.Core.GXNet;


namespace Ixritra.GX.CrookedSections
{
  public partial class MultiparameterSection : BaseForm
  {
    public MultiparameterSection()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Passes the native handle to the BaseForm constructor before the designer controls are
    /// created.
    /// </summary>
    public MultiparameterSection(IntPtr pGeo)
            : base(pGeo)
    {
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Releases every symbol lock taken on hDB, including the channel locks taken in
      // GetAndValidateArrayBaseProperties. The editor database is unlocked only when iIsLocked
      // reports 1. The map and arrayBaseVV are disposed whatever the value of disposing.
      if (hDB != null)
        hDB.UnLockAllSymb();
      if (hEDB != null && hEDB.iIsLocked() == 1)
        hEDB.UnLock();
      if (map != null)
        map.Dispose();
      if (arrayBaseVV != null)
        arrayBaseVV.Dispose();
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }


    /// <summary>
    /// Item values stored in lineSelectionControl by PopulateLineSelectionControl.
    /// </summary>
    private const string SelectedLines = "S";    /// Selected lines as defined in channel selection
    private const string AllLines = "A";         /// All lines listed in linelst table
    private const string DisplayedLine = "D";    /// Only the displayed line

    /// <summary>
    /// The color method choices.
    /// </summary>
    private const string ScaleEachLine = "I";    /// Each line is scaled independently
    private const string ScaleAllLines = "A";    /// All lines are scaled to the same (static) color range
    private const string SameDynamicRange = "R"; /// Colors are scaled to the range of a selected group of lines

    /// <summary>
    /// The grid surround methods.
    /// </summary>
    private const string SurroundsDefault = "1";    /// Use project default grid margins
    /// <summary>
    /// Item values stored in surroundsControl by PopulateSurroundsControl.
    /// </summary>
    private const string SurroundsNone = "0";       /// Do not grid valid data past first and last data points
    private const string SurroundsCustom = "2";     /// Use custom grid margins (minsur, maxsur, cell size x)

    /// <summary>
    /// Database handle whose channel symbols are locked during validation and unlocked in Dispose.
    /// </summary>
    private GeoEngine.Core.GXNet.CDB hDB;
    private Ixritra.Desktop.GXNet.CEDB hEDB;
    private GeoEngine.Core.GXNet.CMAP map;
    /// <summary>
    /// Array base type shared by the selected channels. It stays 0 when none of them declares a
    /// base and is set back to 0 on any conflict. A type of 5 is converted to 4 after the checks.
    /// </summary>
    private int arrayBaseType = 0;
    private double arrayBaseOffset = 0.0;
    /// <summary>
    /// Array base values of the reference channel. Created in InitializeForm and overwritten by
    /// Copy on each validation.
    /// </summary>
    private GeoEngine.Core.GXNet.CVV arrayBaseVV;
    private string CurrentLine;

    /// <summary>
    /// DoubleDummy marks these as not yet computed. InitializeForm compares the stored horizontal
    /// extents against sectionStart and sectionEnd.
    /// </summary>
    private double sectionStart = DoubleDummy;
    private double sectionEnd = DoubleDummy;
    private double sectionsMaxLength = DoubleDummy;
    /// <summary>
    /// After validation this holds the array size of the last selected channel, not of the first
    /// one.
    /// </summary>
    int numberOfVAColumns = 1;
    private string currentDatabase = string.Empty;

    /// <summary>
    /// -1 means no symbol has been found yet.
    /// </summary>
    int currentLineSymb = -1;
    int longestLineSymb = -1;
    bool hasRunSurroundsGX = false;
    double defaultCellSizeX = -1.0e32;
    double dataRange = -1.0e32;
    double dataMinElevation = DoubleDummy;
    double dataMaxElevation = DoubleDummy;
    double dataMaxVerticalExtent = DoubleDummy;
    /// <summary>
    /// Set to true only when the user answers No to the grid overwrite prompt in bValidateDialog.
    /// </summary>
    bool useExistingGrids;
    private double xyUnitsScaling = 1.0;     // plan units
    private double depthUnitsScaling = 1.0;     // depth section units
    private double elevationUnitsScaling = 1.0;     // elevation units
    private int XCh = -1;
    private int YCh = -1;
    private int dataCh = -1;

    /// <summary>
    /// Holds the first existing grid file that the user was already asked about, so a repeated
    /// validation with the same first file does not ask again.
    /// </summary>
    string gridOKToOverwrite = string.Empty;

    private string basePropertyChannel = string.Empty;
    private string arrayBaseUnits = string.Empty;
    private List<string> viewList = new List<string>();
    private Dictionary<string, double> verticalExtentMin = new Dictionary<string, double>();
    private Dictionary<string, double> verticalExtentMax = new Dictionary<string, double>();
    private Dictionary<string, double> horizontalExtentStart = new Dictionary<string, double>();
    private Dictionary<string, double> horizontalExtentEnd = new Dictionary<string, double>();
    private bool isConstructing = true; 

    private Dictionary<string, string> GridDisplayZoneFiles = new Dictionary<string, string>();
    private Dictionary<string, string> GridDisplayMethods = new Dictionary<string, string>();
    private Dictionary<string, double> GridDisplayBrightness = new Dictionary<string, double>();
    private Dictionary<string, int> GridDisplayPixel = new Dictionary<string, int>();
    private Dictionary<string, int> GridDisplayReversed = new Dictionary<string, int>();
    private string defaultZoneFile = string.Empty;
    private string defaultMethod = "3";
    private double defaultBrightness = 0.0;
    private int defaultPixel = 0;
    private int defaultReversed = 0;

    /// <summary>
    /// True while arrayBaseType is 0, which is its starting value and the value it is reset to on
    /// any array base conflict.
    /// </summary>
    private bool IsSeparateDepthArray
    {
      get { return (arrayBaseType == 0); }
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Ixritra.GX.Controls.ComboBoxControl depthArray;
    private Ixritra.GX.Controls.LabelControl depthArrayLabel;
    private Ixritra.GX.Controls.ComboBoxControl elevationControl;
    private Ixritra.GX.Controls.LabelControl dataArrayLabel;
    private Ixritra.GX.Controls.LabelControl elevationLabel;
    private Ixritra.GX.Controls.CheckBoxControl useNegativeDepthsDown;
    private Ixritra.GX.Controls.LabelControl labelControlDisplayMethod;
    private Ixritra.GX.Controls.ComboBoxControl comboBoxControlDisplayMethod;
    private Ixritra.GX.Controls.LabelControl verticalExaggerationLabel;
    private Ixritra.GX.Controls.EditRealControl verticalExaggerationControl;
    private Ixritra.GX.Controls.LabelControl horizontalScaleLabel;
    private Ixritra.GX.Controls.EditRealControl horizontalScaleControl;
    private Ixritra.GX.Controls.LabelControl mapPrefixLabel;
    private Ixritra.GX.Controls.EditStringControl mapPrefix;
    private Ixritra.GX.Controls.LabelControl lineSelectionLabel;
    private Ixritra.GX.Controls.ComboBoxControl lineSelectionControl;
    private Ixritra.GX.Controls.PanelControl m_panelButtons;
    private Ixritra.GX.Controls.ButtonControl m_btnOK;
    private Ixritra.GX.Controls.ButtonControl m_btnCancel;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage extentsTab;
    private Ixritra.GX.Controls.EditRealControl topElevationControl;
    private Ixritra.GX.Controls.EditRealControl bottomElevationControl;
    private Ixritra.GX.Controls.EditRealControl endHorizontalExtent;
    private Ixritra.GX.Controls.EditRealControl startHorizontalExtent;
    private Ixritra.GX.Controls.LabelControl topElevationLabel;
    private Ixritra.GX.Controls.LabelControl bottomElevationLabel;
    private Ixritra.GX.Controls.LabelControl endHorizontalExtentLabel;
    private Ixritra.GX.Controls.LabelControl startHorizontalExtentLabel;
    private System.Windows.Forms.TabPage displayTab;
    private System.Windows.Forms.TabPage gridTab;
    private Ixritra.GX.Controls.ColorZoneEditControl zoneFile;
    private Ixritra.GX.Controls.LabelControl zoneFileLabel;
    private Ixritra.GX.Controls.LabelControl labelControl1;
    private Ixritra.GX.Controls.ComboBoxControl colorMethod;
    private Ixritra.GX.Controls.EditRealControl editRealControlCellSizeX;
    private Ixritra.GX.Controls.LabelControl labelControlCellSizeZ;
    private Ixritra.GX.Controls.EditRealControl editRealControlCellSizeZ;
    private Ixritra.GX.Controls.LabelControl labelControlCellSizeX;
    private Ixritra.GX.Controls.ButtonControl advancedGriddingOptionsButton;
    private Ixritra.GX.Controls.LabelControl surroundsLabel;
    private Ixritra.GX.Controls.ComboBoxControl surroundsControl;
    private Ixritra.GX.Controls.AdvancedButtonControl m_btnAdvanced;
    private System.Windows.Forms.TabPage mapLayoutTab;
    private Ixritra.GX.Controls.LabelControl widthLabel;
    private Ixritra.GX.Controls.EditRealControl widthControl;
    private Ixritra.GX.Controls.LabelControl heightLabel;
    private Ixritra.GX.Controls.EditRealControl heightControl;
    private Ixritra.GX.Controls.LabelControl topMarginLabel;
    private Ixritra.GX.Controls.EditRealControl topMarginControl;
    private Ixritra.GX.Controls.LabelControl leftMarginLabel;
    private Ixritra.GX.Controls.EditRealControl leftMarginControl;
    private Ixritra.GX.Controls.LabelControl bottomMarginLabel;
    private Ixritra.GX.Controls.EditRealControl bottomMarginControl;
    private Ixritra.GX.Controls.LabelControl rightMarginLabel;
    private Ixritra.GX.Controls.EditRealControl rightMarginControl;
    private System.Windows.Forms.Button removeButton;
    private System.Windows.Forms.Button addButton;
    private System.Windows.Forms.ListBox selectedChannels;
    private System.Windows.Forms.ListBox notSelectedChannels;
    private Ixritra.GX.Controls.EditRealControl spaceBetweenSections;
    private Ixritra.GX.Controls.LabelControl spaceBetweenSectionsLabel;
    private Ixritra.GX.Controls.LabelControl displayChannelLabel;
    private Ixritra.GX.Controls.ComboBoxControl displayChannel;
    private Ixritra.GX.Controls.EditIntControl brightnessValue;
    private Ixritra.GX.Controls.TrackBar brightnessTrackBar;
    private Ixritra.GX.Controls.CheckBoxControl reverse;
    private Ixritra.GX.Controls.CheckBoxControl pixelView;
    private Ixritra.GX.Controls.INI ini;
    private Ixritra.GX.Controls.INI iniCDI;
    private System.Windows.Forms.ToolTip toolTip;
    private Ixritra.GX.Controls.LabelControl brightnessLabel;
    private System.Windows.Forms.TabPage profileTab;
    private Ixritra.GX.Controls.ColorEditControl symbolFillColour;
    private Ixritra.GX.Controls.LabelControl symbolFillColourLabel;
    private Ixritra.GX.Controls.ColorEditControl symbolEdgeColour;
    private Ixritra.GX.Controls.LabelControl symbolEdgeColourLabel;
    private Ixritra.GX.Controls.LabelControl symbolSizeLabel;
    private Ixritra.GX.Controls.EditRealControl symbolSize;
    private Ixritra.GX.Controls.ColorEditControl lineColour;
    private Ixritra.GX.Controls.LabelControl lineColourLabel;
    private Ixritra.GX.Controls.LabelControl lineThicknessLabel;
    private Ixritra.GX.Controls.EditRealControl lineThickness;
    private Ixritra.GX.Controls.LabelControl topographyLabel;
    private Ixritra.GX.Controls.ComboBoxControl topographyControl;
    private Ixritra.GX.Controls.CheckBoxControl plotLocationSymbols;
    private Ixritra.GX.Controls.CheckBoxControl plotTopOfSection;

    #endregion

    /// <summary>
    /// Set form defaults and translate form
    /// </summary>
    protected override void InitializeForm()
    {
      // Translation runs inside the grow bracket, which is closed by EndGrowFormDuringTranslation
      // at the end of this method.
      base.StartGrowFormDuringTranslation();
      base.TranslateControls();
      base.InitializeForm();

      // Created before any validation, because GetAndValidateArrayBaseProperties copies into it
      // and Dispose frees it.
      arrayBaseVV = CVV.Create(1, 0);

      defaultZoneFile = ColorZoneEditControl.GetDefaultColorTableFileName();

      // The combo boxes get their items before ini.RefreshControls runs, so the stored INI values
      // have items to select.
      PopulateLineSelectionControl();
      PopulateColorMethodControl();
      PopulateSurroundsControl();
      PopulateGridDisplayMethodControl();
      ini.RefreshControls();

      // The extent and enable steps that follow depend on the database and the line chosen here.
      LoadCurrentDatabaseAndPopulateControls();

      EnableDisableStackedControls();
      CalculateSectionExtents();
      ResetExtentControls();
      EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod();

      EnableDisableTopProfileControls();
      EnableDisableLocationsSymbolsControls();

      bool resetExtent = false;
      // Previous-run state is read only in interactive mode. When running in batch the form keeps
      // its INI values and the extents are only clipped.
      if (CSYS.iInteractive() == 1)
      {
        string value = string.Empty;
        CSYS.GtString("SECTION", "PREV_DATABASE", ref value);
        string prevLine = string.Empty;
        CSYS.GtString("SECTION", "PREV_LINE", ref prevLine);

        // Remember the previous database and line so we can reset extents if changed.
        bool resetExtentDatabase = !string.IsNullOrEmpty(value) && !currentDatabase.Equals(value, StringComparison.InvariantCultureIgnoreCase);
        // An empty stored value never triggers a reset, and the comparison ignores case. For
        // example, a stored "Survey.gdb" against a current "SURVEY.GDB" keeps the extents.
        bool resetExtentLine = !string.IsNullOrEmpty(prevLine) && !CurrentLine.Equals(prevLine, StringComparison.InvariantCultureIgnoreCase);
        resetExtent = resetExtentDatabase || resetExtentLine;

        string sExpanded = string.Empty;
        // The stored value is parsed. If parsing fails the control keeps its current state. The
        // same string variable is reused below for the tab index.
        CSYS.GtString(ini.GroupName, "EXPANDED_STATE", ref sExpanded);
        bool expandedState = false;
        if (bool.TryParse(sExpanded, out expandedState))
          m_btnAdvanced.ExpandedState = expandedState;

        CSYS.GtString(ini.GroupName, "SELECTED_TAB", ref sExpanded);
        int tabIndx = 0;
        if(int.TryParse(sExpanded, out tabIndx))
          tabControl1.SelectedIndex = tabIndx;
      }

      if (resetExtent)
      {
        // Extents were already reset once above. This second reset replaces the extents that the
        // previous run left in the INI, because the database or line has changed.
        ResetExtentControls();
      }
      else
      {
        // drop extents that fall outside the section
        double startExtent = startHorizontalExtent.dGetValue();
        double endExtent = endHorizontalExtent.dGetValue();
        // A start at or beyond the section end, or an end at or before the section start, is
        // cleared to DoubleDummy. With a section of 0 to 1000, a start of 1200 and an end of -5
        // are both cleared, while a start of 300 is kept.
        if (startExtent != DoubleDummy && startExtent >= sectionEnd)
          startExtent = DoubleDummy;
        if (endExtent != DoubleDummy && endExtent <= sectionStart)
          endExtent = DoubleDummy;

        startHorizontalExtent.SetValue(startExtent);
        endHorizontalExtent.SetValue(endExtent);
      }

      topographyControl.Required = IsTopoChannelRequired();

      // The flag is lowered only after every control has been set up. bValidateDialog raises it
      // again while it runs.
      isConstructing = false;
      base.EndGrowFormDuringTranslation();
    }

    /// <summary>
    /// Checks INI and errors specific to this form. Should be overridden to implement any error checks specific to this form.
    /// A complete set of errors ("semicolon-separated string of fields and reasons") should be built up and returned in strINIError.
    /// </summary>
    /// <param name="strINIError">An empty string that's returned containing any error messages.</param>
    /// <param name="bUseErrorProvider"></param>
    /// <returns>true if no INI errors specific to this form; otherwise, false.</returns>
    /// <remarks>This method is called from BaseForm.
    /// This routine must return an INI error if the form has errors that can only be determined by reading the INI file, or if no Control-type errors were detected.</remarks>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool retVal = true;
      string errMsg = string.Empty;

      try
      {
        // Raised for the whole validation and lowered in the finally block, so it is false again
        // after an early return or an exception.
        isConstructing = true;
        if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        {
          // Brings the tab with the first invalid control to the front before any messages are
          // added.
          SetFocusForTabValidationError();

          // arrayBaseType still holds the result of the previous GetAndValidateArrayBaseProperties
          // run, because the base is only recomputed at the end of this method. Types 0, 4 and 5
          // do not need a separate depth array.
          if (!depthArray.bIsValid() && (arrayBaseType != 0 && arrayBaseType != 5 && arrayBaseType != 4))
          {
            errMsg = _("The base property is neither depth nor elevation, so a depth array is required");

            if (bUseErrorProvider)
            {
              ControlErrorProvider.SetError(selectedChannels, errMsg);
            }
            strINIError += horizontalScaleControl.FormatINIErrorString(errMsg);
          }          
          retVal = false;
        }

        // The interactive-only checks run only when the base validation passed.
        if(retVal && (CSYS.iInteractive() == 1))
        {
          if (!ValidateMapNames(ref strINIError, bUseErrorProvider))
          {
            retVal = false;
          }

          if (selectedChannels.Items.Count == 0)
          {
            errMsg = _("You must select at least one array channel for plotting.");

            if (bUseErrorProvider)
            {
              ControlErrorProvider.SetError(selectedChannels, errMsg);
            }
            strINIError += horizontalScaleControl.FormatINIErrorString(errMsg);
            retVal = false;
          }
          // A dummy scale is accepted when a non-zero width is set. Only a dummy scale together
          // with a dummy or zero width is an error. The height check below follows the same rule
          // for the vertical exaggeration.
          if (IsDummy(horizontalScaleControl.dGetValue()))
          {
            if (IsDummy(widthControl.dGetValue()) || widthControl.dGetValue() == 0.0)
            {
              errMsg = _("You must define either the horizontal scale or the Map Layout:View width");

              if (bUseErrorProvider)
              {
                ControlErrorProvider.SetError(horizontalScaleControl, errMsg);
                ControlErrorProvider.SetError(widthControl, errMsg);
              }
              strINIError += horizontalScaleControl.FormatINIErrorString(errMsg);
              retVal = false;
            }
          }
          if (IsDummy(verticalExaggerationControl.dGetValue()))
          {
            if (IsDummy(heightControl.dGetValue()) || heightControl.dGetValue() == 0.0)
            {
              errMsg = _("You must define either the vertical exaggeration or the Map Layout:View height");

              if (bUseErrorProvider)
              {
                ControlErrorProvider.SetError(verticalExaggerationControl, errMsg);
                ControlErrorProvider.SetError(heightControl, errMsg);
              }
              strINIError += verticalExaggerationControl.FormatINIErrorString(errMsg);
              retVal = false;
            }
          }

          // The grid prompt runs only when every check above passed, so the user is not asked
          // about files for a run that would fail anyway.
          if (retVal)
          {
            // ask before overwriting existing grid files
            string displayMethod = comboBoxControlDisplayMethod.strGetValue();
            // Matches the item values MINCURV_GRIDDING, IDW_GRIDDING and DIRECT_GRIDDING. NONE and
            // PIXEL_PLOT never prompt.
            if (displayMethod.Contains("GRIDDING"))
            {
              string firstGridFile = string.Empty;
              int nExistingGrids = 0;
              using (CLST lineLST = GetLineLST())
              {
                int nLines = lineLST.iSize();
                // Each line in the list is paired with each selected channel. For example, 2 lines
                // with 3 channels check 6 default grid names, and only the first existing one is
                // kept for the message.
                for (int i = 0; i < nLines; i++)
                {
                  string line = string.Empty;
                  lineLST.GtItem(0, i, ref line);

                  foreach (var item in selectedChannels.Items)
                  {
                    string channel = item.ToString();
                    string gridFile = CreateDefaultGridFileName(displayMethod, line, channel);
                    if (CSYS.iFileExist(gridFile) == 1)
                    {
                      nExistingGrids++;
                      if (nExistingGrids == 1)
                        firstGridFile = gridFile;
                    }
                  }
                }
              }

              // No prompt is shown when the first existing file is the one already answered for,
              // so the user is asked at most once for the same file set.
              if (nExistingGrids > 0 && !firstGridFile.Equals(gridOKToOverwrite))
              {
                string question;
                string caption;
                if (nExistingGrids == 1)
                {
                  question = string.Format(_("Overwrite the \"{0}\" grid file?"), Path.GetFileName(firstGridFile));
                  caption = _("File Exists");
                }
                else
                {
                  // With several existing files, Yes overwrites them and No reuses the existing
                  // grids.
                  question = string.Format(_("Overwrite the \"{0}\" grid file and others (Yes)\nor use existing grids if present (No)?"), Path.GetFileName(firstGridFile));
                  caption = _("Files exist");
                }

                // Answering Yes leaves useExistingGrids at its current value, so it is not reset
                // from an earlier No.
                if (DialogResult.No == MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                  useExistingGrids = true;
                }
                gridOKToOverwrite = firstGridFile;
              }
            }
          }
        }

        // Runs even when earlier checks failed, so the array base fields are always recomputed. A
        // conflict returns false at once, and the finally block still resets isConstructing.
        if (!GetAndValidateArrayBaseProperties(out errMsg))
        {
          if (bUseErrorProvider)
          {
            ControlErrorProvider.SetError(selectedChannels, errMsg);
          }
          strINIError += verticalExaggerationControl.FormatINIErrorString(errMsg);
          return false;
        }
      }
      finally
      {
        isConstructing = false;
      }

      return retVal;
    }

    /// <summary>
    /// Takes the first selected channel whose base type is non-zero as the reference. Every later
    /// non-zero channel must match it in type, offset, checksum of the base values, and units.
    /// Channels of type 0 are skipped. On the first conflict arrayBaseType is reset to 0 and the
    /// message names both channels.
    /// </summary>
    private bool GetAndValidateArrayBaseProperties(out string errMsg)
    {
      errMsg = string.Empty;
      // get the array base for the depth data 
      arrayBaseType = 0;
      using (CVV offsetVV = CVV.Create(1, 0))
      {
        foreach (var item in selectedChannels.Items)
        {
          string arrayChannel = item.ToString();

          int hChan = hDB.FindChan(arrayChannel);
          // Each selected channel symbol is locked here and stays locked until Dispose calls
          // UnLockAllSymb.
          hDB.LockSymb(hChan, 0, -1);

          numberOfVAColumns = hDB.iGetChanArraySize(hChan);

          int tmpArrayBaseType = -1;
          double tmpArrayBaseOffset = 0.0;
          string offsetUnits = string.Empty;

          hDB.GetVABaseCoordinateInfo(hChan, ref tmpArrayBaseType, ref tmpArrayBaseOffset, offsetVV, ref offsetUnits);

          if (arrayBaseType == 0)
          {
            if (tmpArrayBaseType != 0)
            {
              arrayBaseType = tmpArrayBaseType;
              arrayBaseOffset = tmpArrayBaseOffset;
              arrayBaseVV.Copy(offsetVV);
              arrayBaseUnits = offsetUnits;
              basePropertyChannel = arrayChannel;
            }
          }
          else
          {
            if (tmpArrayBaseType != 0)
            {
              if (tmpArrayBaseType != arrayBaseType)
              {
                arrayBaseType = 0;
                errMsg = string.Format(_("The {0} and {1} channels have conflicting array base types"), basePropertyChannel, arrayChannel);
                return false;
              }
              else
              {
                // For example, two type 4 channels with offsets 0 and 2 fail here, even when their
                // base values match.
                if (arrayBaseOffset != tmpArrayBaseOffset)
                {
                  arrayBaseType = 0;
                  errMsg = string.Format(_("The {0} and {1} channels have conflicting array base offsets"), basePropertyChannel, arrayChannel);
                  return false;
                }
                // The base value lists are compared by the checksums CRCInexact returns for the
                // same arguments, not element by element.
                if (offsetVV.CRCInexact(0, 7, 10) != arrayBaseVV.CRCInexact(0, 7, 10))
                {
                  arrayBaseType = 0;
                  errMsg = string.Format(_("The {0} and {1} channels have conflicting array base values"), basePropertyChannel, arrayChannel);
                  return false;
                }
                if (arrayBaseUnits != offsetUnits)
                {
                  arrayBaseType = 0;
                  errMsg = string.Format(_("The {0} and {1} channels have conflicting array base units"), basePropertyChannel, arrayChannel);
                  return false;
                }
              }
            }
          }
        }
        // After this step only type 4 reaches the scaling below. The type 5 values are first
        // passed through Trans with -1 as the second argument.
        if (arrayBaseType == 5)
        {
          arrayBaseVV.Trans(0, -1);
          arrayBaseType = 4;
        }
        if (arrayBaseType == 4)
        {
          // get depth scalar, preserve sign
          depthUnitsScaling = GetUnitsScaling(arrayBaseUnits);
          arrayBaseVV.Trans(0, depthUnitsScaling / xyUnitsScaling);
        }
      }
      return true;
    }

    private bool ValidateMapNames(ref string strINIError, bool bUseErrorProvider)
    {
      // Overwrite questions are only asked when the form is interactive and visible. Otherwise
      // existing maps are accepted.
      if ((CSYS.iInteractive() != 1) || !this.Visible)
      {
        return true;
      }

      const string errMsgStr = "The map exists and was refused to be overwritten";
      string q1 = _("The map '{0}' already exists. Do you want to overwrite it completely?");
      string q2 = _("The maps '{0}' already exist. Do you want to overwrite them completely?");

      int nExist = 0;
      string firstMapName = "";
      BaseControl errCtl = lineSelectionControl;

      using (CLST lineLST = GetLineLST())
      {
        for (int i = 0; i < lineLST.iSize(); i++)
        {
          string line = string.Empty;
          int hSymb = -1;

          // Each line's name is read with its symbol, and the map name for that line is built from
          // it.
          lineLST.GtSymbItem(i, ref line, ref hSymb);

          string mapName = GetMapName(line);

          if (CSYS.iFileExist(mapName) == 1)
          {
            nExist++;
            if (nExist == 1)
            {
              firstMapName = mapName;
            }
            else
            {
              // The names are joined so that the quotes in the message close around each name. For
              // example, "a.map" and "b.map" become a.map', 'b.map, which the question shows as
              // 'a.map', 'b.map'.
              firstMapName = firstMapName + "', '" + mapName;
            }
          }
        }
      }

      if (nExist == 0)
      {
        return true;
      }

      string q = (nExist == 1) ? q1 : q2;

      // Any answer other than 1 counts as refusing to overwrite, and both the line selection and
      // the map prefix controls are marked with the error.
      if (CSYS.iDisplayQuestion(this.Text, String.Format(q, firstMapName)) != 1)
      {
        if (bUseErrorProvider)
        {
          ControlErrorProvider.SetError(errCtl, errMsgStr);
          ControlErrorProvider.SetError(mapPrefix, errMsgStr);
        }
        strINIError = strINIError + errCtl.FormatINIErrorString(errMsgStr);
        strINIError = strINIError + mapPrefix.FormatINIErrorString(errMsgStr);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Goes through the tabs in order and selects the first tab that holds an enabled, invalid
    /// BaseControl. It also expands the advanced area so that control can be seen. Controls are
    /// checked directly on the page and one level inside enabled GroupBoxControls. Deeper nesting
    /// is not searched.
    /// </summary>
    private void SetFocusForTabValidationError()
    {
      int tabIndex = 0;
      foreach (var page in this.tabControl1.TabPages)
      {
        System.Windows.Forms.TabPage tpage = page as System.Windows.Forms.TabPage;
        foreach (var cntrl in tpage.Controls)
        {
          if (cntrl is BaseControl)
          {
            BaseControl bcntrl = cntrl as BaseControl;

            //If disabled, don't bother validating
            if (!bcntrl.Enabled)
              continue;

            if (bcntrl.bIsValid())
              continue;

            tabControl1.SelectedIndex = tabIndex;
            this.m_btnAdvanced.ExpandedState = true;
            return;
          }
          else if (cntrl is GroupBoxControl)
          {
            GroupBoxControl gBox = cntrl as GroupBoxControl;
            if (gBox.Enabled)
            {
              foreach (var gBoxCntrl in gBox.Controls)
              {
                if (gBoxCntrl is BaseControl)
                {
                  BaseControl bCntrl = gBoxCntrl as BaseControl;

                  if (bCntrl.Enabled && !bCntrl.bIsValid())
                  {
                    tabControl1.SelectedIndex = tabIndex;
                    this.m_btnAdvanced.ExpandedState = true;
                    return;
                  }
                }
              }
            }
          }
        }
        // The index advances once per page, so it matches the page's position in TabPages.
        tabIndex++;
      }
    }

    private void PopulateLineSelectionControl()
    {
      lineSelectionControl.AddItem(this._("All lines"), AllLines);
      lineSelectionControl.AddItem(this._("Selected lines"), SelectedLines);
      lineSelectionControl.AddItem(this._("Displayed line"), DisplayedLine);
    }

    private void PopulateColorMethodControl()
    {
      // The stored values are numeric codes passed through TranslateForm._n, and they are not in
      // the order the items are shown.
      colorMethod.AddItem(this._("As last displayed"), TranslateForm._n("6"));    
      colorMethod.AddItem(this._("Default"), TranslateForm._n("0"));        
      colorMethod.AddItem(this._("Histogram equalization"), TranslateForm._n("3")); 
      colorMethod.AddItem(this._("Normal distribution"), TranslateForm._n("2"));    
      colorMethod.AddItem(this._("Linear"), TranslateForm._n("1"));                 
      colorMethod.AddItem(this._("Logarithmic"), TranslateForm._n("5"));            
    }

    private void PopulateSurroundsControl()
    {
      surroundsControl.AddItem(this._("Default"), SurroundsDefault);
      surroundsControl.AddItem(this._("None"), SurroundsNone);
      surroundsControl.AddItem(this._("Custom"), SurroundsCustom);
    }

    private void PopulateGridDisplayMethodControl()
    {
      // bValidateDialog tests whether these values contain GRIDDING to decide whether to check for
      // existing grid files.
      comboBoxControlDisplayMethod.AddItem(this._("create empty section"), TranslateForm._n("NONE"));
      comboBoxControlDisplayMethod.AddItem(this._("minimum curvature gridding"), TranslateForm._n("MINCURV_GRIDDING"));
      comboBoxControlDisplayMethod.AddItem(this._("inverse distance weighting"), TranslateForm._n("IDW_GRIDDING"));
      comboBoxControlDisplayMethod.AddItem(this._("direct gridding"), TranslateForm._n("DIRECT_GRIDDING"));
      comboBoxControlDisplayMethod.AddItem(this._("pixel plot"), TranslateForm._n("PIXEL_PLOT"));
    }

    private void EnableDisableStackedControls()
    {
      EnableDisableSpaceBetweenSectionsControl();
    }

    private void EnableDisableSpaceBetweenSectionsControl()
    {
      // With one channel the spacing has no effect, so it is disabled and not required. With two
      // or more it becomes mandatory.
      bool enabled = selectedChannels.Items.Count > 1 ? true : false;
      spaceBetweenSectionsLabel.Enabled = enabled;
      spaceBetweenSections.Enabled = enabled;
      spaceBetweenSections.Required = enabled;
    }

    /// <summary>
    /// Called from GX to run this form
    /// </summary>
    [CGX("")]
    public void Run()
    {
      DialogResult result = DialogResult.OK;

      // Start with a blank return value to differentiate
      // between the case where we return normally, and the case
      // where we return null because we've called Abort.

      CSYS.SetInt(this.ini.GroupName, "ReturnValue", -1);

      try
      {
        // InitializeForm runs in both modes. ShowDialog is only called when iInteractive is not 0,
        // so in batch mode result stays OK and Execute runs straight away.
        InitializeForm();

        // Display this form if running interactively, otherwise, run much faster and don't display this form.
        if (CSYS.iInteractive() != 0)
        {
          result = ShowDialog();
        }
      }
      catch (ApplicationException aExp)
      {
        // An ApplicationException with an empty message is treated as a quiet cancel. One with a
        // message aborts with that message.
        if (aExp.Message.Length > 0)
          CSYS.Abort(aExp.Message);
        else
          result = DialogResult.Cancel;
      }
      catch (Exception exp)
      {
        CSYS.Abort(CreateGXFailureMessage(exp.Message));
      }

      if (result == DialogResult.OK)
      {
        try
        {
          // Execute runs only when the dialog result is OK. A failure with an empty message is
          // swallowed, which leaves ReturnValue at -1.
          Execute();

          // Remove any GX return value allowing calling programs to assume the program ended normally.
          CSYS.SetInt(this.ini.GroupName, "ReturnValue", 0);
        }
        catch (Exception exp)
        {
          if (exp.Message.Length > 0)
            CSYS.Abort(exp.Message);
        }
      }
    }

    private void Execute()
    {
      string sError = string.Empty;
      // Validation runs again without the error provider, so batch runs that never showed the form
      // are still checked. It also re-derives the array base before ExecuteFromDatabase.
      if (!this.bValidateDialog(ref sError, false))
      {
        CSYS.Abort(sError);
      }

      ExecuteFromDatabase();
      // Runs after the sections are built, as the final step of a successful run.
      CSYS.DoCommand("[ID] ID_MAPNAV_FULLMAP");
    }
  }
}
