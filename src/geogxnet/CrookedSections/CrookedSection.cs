/*
 * Runs a settings dialog for building crooked-section maps from either database lines or
 * section-oriented grid files. InitializeForm fills the combo boxes, restores saved settings, and
 * checks system settings left by the last run to decide whether the extent controls must be reset.
 * bValidateDialog runs the base checks first; in interactive mode it then confirms map overwrites,
 * requires a scale or view width and an exaggeration or view height, and checks the grid files.
 * Both methods read sectionsSource.DefaultValue, where 0 means database and 1 means grids, and set
 * isConstructing while they run. Dispose unlocks the database handles and releases the native
 * wrappers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Ixritra.Core;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using INI = Ixritra.GX.Controls.INI;

namespace Ixritra.GX.CrookedSections
{
    [Translation("core", "GX/CrookedSection")]
    public partial class CrookedSection : BaseForm
    {
        /// <summary>
        /// The section's horizontal range; InitializeForm clears a saved start extent at or beyond
        /// sectionEnd, or a saved end extent at or before sectionStart, back to dummy.
        /// </summary>
        double sectionStart = Ixritra.Core.Data.DoubleDummy;
        double sectionEnd = Ixritra.Core.Data.DoubleDummy;
        double sectionsMaxLength = Ixritra.Core.Data.DoubleDummy;

        int numberOfVAColumns = 1;

        /// <summary>
        /// Database handles; Dispose unlocks all symbols on hDB and unlocks hEDB only when it
        /// reports a lock, so both are released before the form goes away.
        /// </summary>
        CDB hDB;
        CEDB hEDB;
        /// <summary>
        /// Compared without regard to case against the PREV_DATABASE setting; a mismatch makes
        /// InitializeForm reset the extent controls.
        /// </summary>
        string currentDatabase = string.Empty;
        CMAP map;
        /// <summary>
        /// Released in Dispose together with map.
        /// </summary>
        CLST positionLST;

        int currentLineSymb = -1;
        int longestLineSymb = -1;

        /// <summary>
        /// Codes stored in the line selection combo box; the displayed texts are translated, but
        /// EnableDisableSectionsPerMapControl compares these codes.
        /// </summary>
        const string SelectedLines = "S";
        const string AllLines = "A";
        const string DisplayedLine = "D";

        const string ScaleEachLine = "I";
        const string ScaleAllLines = "A";
        const string SameDynamicRange = "R";

        /// <summary>
        /// Codes for the surrounds combo box, added in the order Default, None, Custom.
        /// </summary>
        const string SurroundsDefault = "1";
        const string SurroundsNone = "0";
        const string SurroundsCustom = "2";

        /// <summary>
        /// Integer dummy; when sectionsPerMap returns it, InitializeForm treats the control as
        /// empty and ValidateMapNames checks only the first map name.
        /// </summary>
        const int DummyInt = -2147483647;

        double defaultCellSizeX = -1E+32;
        double dataRange = -1E+32;
        double dataMinElevation = Ixritra.Core.Data.DoubleDummy;
        double dataMaxElevation = Ixritra.Core.Data.DoubleDummy;
        double dataMaxVerticalExtent = Ixritra.Core.Data.DoubleDummy;
        /// <summary>
        /// Validation asks for a depth array only when this value is something other than 0, 4 or 5
        /// and the depth array control is invalid.
        /// </summary>
        int dataArrayBasePropertyType;

        double xyUnitsScaling = 1.0;
        double depthUnitsScaling = 1.0;
        double elevationUnitsScaling = 1.0;

        int XCh = -1;
        int YCh = -1;
        int dataCh = -1;

        /// <summary>
        /// ValidateMapNames stops scanning once sectionsPerMap reaches numberOfSections, so in that
        /// case it checks a single map name.
        /// </summary>
        int currentSection;
        int numberOfSections;
        /// <summary>
        /// Holds the first existing grid file the user was asked about, so the overwrite question
        /// is not asked again while that file is still the first one found.
        /// </summary>
        string gridOKToOverwrite = string.Empty;

        CVV baseVV;
        string currentMapName = string.Empty;
        /// <summary>
        /// Set in InitializeForm to the vertical gap between the prefix and dataArray controls.
        /// </summary>
        int controlShift = 0;
        bool mapSurroundsCompleted = true;

        Dictionary<string, double> verticalExtentMin = new Dictionary<string, double>();
        Dictionary<string, double> verticalExtentMax = new Dictionary<string, double>();
        Dictionary<string, double> horizontalExtentStart = new Dictionary<string, double>();
        Dictionary<string, double> horizontalExtentEnd = new Dictionary<string, double>();
        List<string> viewList = new List<string>();

        bool isSeparateDepthArray = true;

        /// <summary>
        /// True for the whole of InitializeForm and while bValidateDialog runs; validation clears
        /// it in a finally block, so it is reset even if a check throws.
        /// </summary>
        bool isConstructing = true;
        /// <summary>
        /// InitializeForm calls Equals on this when a previous line name was saved, so it needs a
        /// value by that point.
        /// </summary>
        string CurrentLine;
        bool hasRunSurroundsGX = false;
        /// <summary>
        /// Set when the user answers No to the overwrite question for several existing grids.
        /// </summary>
        bool useExistingGrids = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComboBoxControl depthArray;
        private LabelControl depthArrayLabel;
        private ComboBoxControl dataArray;
        private ComboBoxControl elevationControl;
        private LabelControl dataArrayLabel;
        private LabelControl elevationLabel;
        private CheckBoxControl useNegativeDepthsDown;
        private LabelControl labelControlDisplayMethod;
        private ComboBoxControl comboBoxControlDisplayMethod;
        private LabelControl verticalExaggerationLabel;
        private EditRealControl verticalExaggerationControl;
        private LabelControl horizontalScaleLabel;
        private EditRealControl horizontalScaleControl;
        private LabelControl mapPrefixLabel;
        private EditStringControl prefix;
        private LabelControl lineSelectionLabel;
        private ComboBoxControl lineSelectionControl;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl sourceLabel;
        private TabControl tabControl1;
        private TabPage extentsTab;
        private EditRealControl topElevationControl;
        private EditRealControl bottomElevationControl;
        private EditRealControl endHorizontalExtent;
        private EditRealControl startHorizontalExtent;
        private LabelControl topElevationLabel;
        private LabelControl bottomElevationLabel;
        private LabelControl endHorizontalExtentLabel;
        private LabelControl startHorizontalExtentLabel;
        private TabPage displayTab;
        private TabPage gridTab;
        private ColorZoneEditControl zoneFile;
        private LabelControl zoneFileLabel;
        private LabelControl labelControl1;
        private ComboBoxControl colorMethod;
        private EditRealControl editRealControlCellSizeX;
        private LabelControl labelControlCellSizeZ;
        private EditRealControl editRealControlCellSizeZ;
        private LabelControl labelControlCellSizeX;
        private ButtonControl advancedGriddingOptionsButton;
        private LabelControl surroundsLabel;
        private ComboBoxControl surroundsControl;
        private FileEditControl gridFilesControl;
        private LabelControl gridFilesLabel;

        Ixritra.GX.Controls.AdvancedButtonControl m_btnAdvanced;
        TabPage mapLayoutTab;
        LabelControl widthLabel;
        EditRealControl widthControl;
        LabelControl heightLabel;
        EditRealControl heightControl;
        LabelControl topMarginLabel;
        EditRealControl topMarginControl;
        LabelControl leftMarginLabel;
        EditRealControl leftMarginControl;
        LabelControl bottomMarginLabel;
        EditRealControl bottomMarginControl;
        LabelControl rightMarginLabel;
        EditRealControl rightMarginControl;

        EditRealControl spaceBetweenSections;
        LabelControl spaceBetweenSectionsLabel;

        LabelControl sectionsPerMapLabel;

        DualChoiceRadioControl sectionsSource;

        private System.Windows.Forms.ToolTip toolTip;
       
        EditIntControl sectionsPerMap;
        EditIntControl brightnessValue;
        CheckBoxControl pixelView;

        LabelControl brightnessLabel;
        Ixritra.GX.Controls.TrackBar brightnessTrackBar;


        private CheckBoxControl reverse;
        /// <summary>
        /// ini.GroupName is the settings group for EXPANDED_STATE, SELECTED_TAB and
        /// PRECALCULATE_SCALE, and RefreshControls restores the saved control values.
        /// </summary>
        private INI ini;
        private INI iniCDI;
        private TabPage profileTab;
        private CheckBoxControl plotLocationSymbols;
        private CheckBoxControl plotTopOfSection;
        private ComboBoxControl alignment;
        private LabelControl alignmentLabel;

        private LabelControl topographyLabel;
        private ComboBoxControl topographyControl;

        private ColorEditControl symbolFillColour;
        private LabelControl symbolFillColourLabel;
        private ColorEditControl symbolEdgeColour;
        private LabelControl symbolEdgeColourLabel;
        private LabelControl symbolSizeLabel;
        private EditRealControl symbolSize;
        private ColorEditControl lineColour;
        private LabelControl lineColourLabel;
        private LabelControl lineThicknessLabel;
        private EditRealControl lineThickness;

        public CrookedSection()
        {
            InitializeComponent();
        }

        public CrookedSection(IntPtr pGeo)
           : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Locks and native wrappers are released whether or not disposing is true; only the
        /// designer container depends on disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (hDB != null)
            {
                //force unlock of locked symbolgroups
                hDB.UnLockAllSymb();
            }
            if (hEDB != null)
            {
                // Unlocks only when iIsLocked reports 1, so an edit database that is not locked is
                // not unlocked again.
                if (hEDB.iIsLocked() == 1)
                {
                    hEDB.UnLock();
                }
            }
            if (map != null)
            {
                map.Dispose();
            }
            if (positionLST != null)
            {
                positionLST.Dispose();
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form Initialization

        /// <summary>
        /// The order matters: translation and base initialization come first, then the combo boxes
        /// are filled, and only then are saved values restored, defaults enforced, enabled states
        /// set, and extents reset or checked. isConstructing is cleared only at the end.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            
            TranslateControls();
            base.InitializeForm();
            // Runs after base initialization so the browse list it filters is already loaded.
            FilterGridControlForSectionGrids();

            controlShift = prefix.Top - dataArray.Top;

            /////////////////////////////////////////////////////////////////////
            // Populate controls
            /////////////////////////////////////////////////////////////////////
            PopulateLineSelectionControl();

            PopulateColorMethodControl();
            PopulateSurroundsControl();
            PopulateGridDisplayMethodControl();

            PopulateAlignmentControl();

            //refresh the controls in case settings are sticky
            ini.RefreshControls();

            ///////////////////////////////////////////////////////////////////////////
            // Force sectionsPerMap to be '1' if the control is empty.
            ///////////////////////////////////////////////////////////////////////////
            int t = this.sectionsPerMap.iGetValue();
            // An empty or zero count becomes 1; a zero left here would make the count %
            // sectionsPerMap in ValidateMapNames divide by zero.
            if ((t == 0) || (t == DummyInt))
            {
                this.sectionsPerMap.SetValue(1);
            }

            EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod();
            EnableDisableSpaceBetweenSectionsControl();
            EnableDisableTopProfileControls();
            EnableDisableLocationsSymbolsControls();

            // The database is the default source only when iHaveCurrent reports 1 and SECTION
            // DATA_SOURCE is not 1. For example, if a database is current but the last run saved
            // DATA_SOURCE 1, grids become the default.
            bool useDatabaseDefault = (CEDB.iHaveCurrent() == 1) && !(CSYS.iGetInt("SECTION", "DATA_SOURCE") == 1);
            sectionsSource.DefaultValue = useDatabaseDefault ? 0 : 1;

            SetupForDatabaseOrGrids();

            
            // Determine if current database or grids has changed since last run that should prompt a reset of the LINE extents controls.
            bool resetExtents = false;
            // Previous-run checks and the restored tab and accordion state apply only in
            // interactive mode; otherwise resetExtents stays false.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
                if (useDatabaseDefault)
                {
                    // check the last use database and line name
                    string prevDatabase = string.Empty;
                    string prevLine = string.Empty;
                    CSYS.GtString("SECTION", "PREV_DATABASE", ref prevDatabase);
                    CSYS.GtString("SECTION", "PREV_LINE", ref prevLine);

                    // An empty saved value counts as a match, so a first run with nothing saved
                    // keeps the current extents.
                    bool sameDatabase = string.IsNullOrEmpty(prevDatabase) || currentDatabase.Equals(prevDatabase, StringComparison.InvariantCultureIgnoreCase);
                    bool sameLine = string.IsNullOrEmpty(prevLine) || CurrentLine.Equals(prevLine, StringComparison.InvariantCultureIgnoreCase);
                    resetExtents = !sameDatabase || !sameLine;
                }
                else if (CSYS.iGetInt("SECTION", "DATA_SOURCE") == 0) // previous instance of db
                {
                    // Source has been changed back.  
                    resetExtents = true;
                }
                else
                {
                    // check the previous reference grids name(s)
                    string prevGrids = string.Empty;
                    CSYS.GtString("SECTION", "PREV_GRIDS", ref prevGrids);
                    // Grids trigger a reset only when a previous grid list was saved and differs,
                    // ignoring case, from the current file path string.
                    resetExtents = !string.IsNullOrEmpty(prevGrids) && !gridFilesControl.strFilePath().Equals(prevGrids, StringComparison.InvariantCultureIgnoreCase);
                }
                // Get the previous state for the Maps Layout accordion
                string expand = string.Empty;
                // The same expand variable is reused below for SELECTED_TAB; a value that does not
                // parse leaves the expanded state or the tab unchanged.
                CSYS.GtString(ini.GroupName, "EXPANDED_STATE", ref expand);
                bool isExpanded = false;
                if(bool.TryParse(expand, out isExpanded))
                {
                    this.m_btnAdvanced.ExpandedState = isExpanded;
                }
                CSYS.GtString(ini.GroupName, "SELECTED_TAB", ref expand);
                int tabIndex = 0;
                if (int.TryParse(expand, out tabIndex))
                {
                    this.tabControl1.SelectedIndex = tabIndex;
                }
            }
             
          
            // Without a reset, saved extents are kept unless they fall outside the section. For
            // example, with sectionStart 0 and sectionEnd 1000, a saved start of 1200 and a saved
            // end of -50 are both cleared to dummy, while 100 and 900 are kept.
            if (resetExtents)
            {
                ResetExtentControls();
            }
            else
            {
                double startHorVal = this.startHorizontalExtent.dGetValue();
                double endHorVal = this.endHorizontalExtent.dGetValue();
                if (startHorVal != Ixritra.Core.Data.DoubleDummy)
                {
                    if (startHorVal >= this.sectionEnd)
                    {
                        startHorVal = Ixritra.Core.Data.DoubleDummy;
                    }
                }
                if (endHorVal != Ixritra.Core.Data.DoubleDummy)
                {
                    if (endHorVal <= this.sectionStart)
                    {
                        endHorVal = Ixritra.Core.Data.DoubleDummy;
                    }
                }
                this.startHorizontalExtent.SetValue(startHorVal);
                this.endHorizontalExtent.SetValue(endHorVal);
            }
            // A one-shot request: the setting is cleared to an empty string once read, so the next
            // opening does not repeat it. Width and height get 20 and 15 only if they are empty.
            if (CSYS.iExistInt(ini.GroupName, "PRECALCULATE_SCALE") == 1)
            {
                bool doHorizontalScale = CSYS.iGetInt(ini.GroupName, "PRECALCULATE_SCALE") == 1;
                GeoEngine.Core.GXNet.CSYS.SetString(ini.GroupName, "PRECALCULATE_SCALE", "");
                if (Ixritra.Core.Data.IsDummy(this.widthControl.dGetValue()))
                {
                    // Default to a 20 x 15 view
                    this.widthControl.SetValue(20.0);
                }
                if (Ixritra.Core.Data.IsDummy(this.heightControl.dGetValue()))
                {
                    this.heightControl.SetValue(15.0);
                }
                // The scale is derived from the view width only when no horizontal scale is set,
                // and the vertical exaggeration is then recalculated from the new scale.
                if (doHorizontalScale && Ixritra.Core.Data.IsDummy(this.horizontalScaleControl.dGetValue()))
                {
                    this.horizontalScaleControl.SetCurrentValue(this.AutoScaleFromDefinedWidth());
                    this.ReCalculateVerticalExaggeration();
                }
            }
            isConstructing = false;
            
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Filter out grids that do not have section orientation.
        /// </summary>
        private void FilterGridControlForSectionGrids()
        {
            // With no browse list there is nothing to filter.
            if (gridFilesControl.BrowseListItems == null)
            {
                return;
            }
            // Items that pass are collected into a new SortedList, which keeps them ordered by
            // key.
            var validItems = new SortedList<string, string>();
            foreach (var item in gridFilesControl.BrowseListItems)
            {
                // Entries whose file no longer exists are dropped without being opened.
                if (File.Exists(item.Value))
                {
                    // Each grid is opened and kept only when its projection reports section
                    // orientation; the image and projection objects are disposed after each check.
                    using (CIMG im = CIMG.CreateFile(-32767, item.Value, 0))
                    {
                        using (CIPJ ipj = CIPJ.Create())
                        {
                            im.GetIPJ(ipj);
                            if (ipj.iHasSectionOrientation() == 1)
                            {
                                validItems.Add(item.Key, item.Value);
                            }
                        }
                    }
                }
            }
            // Replaces the whole list, so grids that are not section grids are no longer offered
            // for browsing.
            gridFilesControl.BrowseListItems = validItems;


        }
        #endregion

        #region Form Validation

        /// <summary>
        /// Returns false as soon as any check fails, adding its message to strINIError and, when
        /// asked, to the error provider. The extra checks run only when base validation passes and
        /// the session is interactive, and the file checks only when everything before them passed.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool ok = true;

            ///////////////////////////////////////////////////////////////////////////
            // Validate/cross validate
            ///////////////////////////////////////////////////////////////////////////
            try
            {
                isConstructing = true;
                if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                {
                    SetFocusForTabValidationError();

                    // The depth array message is added only once base validation has already
                    // failed, and it is attached to the data array control.
                    if (!depthArray.bIsValid() &&
                        dataArrayBasePropertyType != 0 &&
                        dataArrayBasePropertyType != 5 &&
                        dataArrayBasePropertyType != 4)
                    {
                        string error = _("The base property is neither depth nor elevation, so a depth array is required");
                        if (bUseErrorProvider)
                        {
                            ControlErrorProvider.SetError(dataArray, error);
                        }
                        strINIError += dataArray.FormatINIErrorString(error);
                    }
                    ok = false;
                }

                // A map-name refusal sets ok to false, but the scale and height checks still run
                // so that all of their messages are reported together.
                if (ok && CSYS.iInteractive() == 1)
                {
                    if (!ValidateMapNames(ref strINIError, bUseErrorProvider))
                    {
                        ok = false;
                    }

                    // At least one of the two must be usable. For example, a dummy scale with
                    // width 20 passes, while a dummy scale with width 0 or a dummy width fails.
                    if (Ixritra.Core.Data.IsDummy(horizontalScaleControl.dGetValue()))
                    {
                        if (Ixritra.Core.Data.IsDummy(widthControl.dGetValue()) ||
                            widthControl.dGetValue() == 0)
                        {
                            string error = _("You must define either the horizontal scale or the Map Layout:View width");
                            if (bUseErrorProvider)
                            {
                                ControlErrorProvider.SetError(horizontalScaleControl, error);
                                ControlErrorProvider.SetError(widthControl, error);
                            }
                            strINIError += horizontalScaleControl.FormatINIErrorString(error);
                            ok = false;
                        }
                    }

                    if (Ixritra.Core.Data.IsDummy(verticalExaggerationControl.dGetValue()))
                    {
                        if (Ixritra.Core.Data.IsDummy(heightControl.dGetValue()) ||
                             heightControl.dGetValue() == 0)
                        {
                            string error = _("You must define either the vertical exaggeration or the Map Layout:View height");
                            if (bUseErrorProvider)
                            {
                                ControlErrorProvider.SetError(verticalExaggerationControl, error);
                                ControlErrorProvider.SetError(heightControl, error);
                            }
                            strINIError += verticalExaggerationControl.FormatINIErrorString(error);
                            ok = false;
                        }
                    }

                    if (ok)
                    {
                        // Check that grids don't exist in working directory for this run. 

                        // Check for existing grids
                        string method = comboBoxControlDisplayMethod.strGetValue();
                        if (this.isDatabaseSource())
                        {
                            // Matches the three gridding codes, MINCURV_GRIDDING, IDW_GRIDDING and
                            // DIRECT_GRIDDING, but not NONE or PIXEL_PLOT, so only gridding runs
                            // are checked for existing grid files.
                            if (method.Contains("GRIDDING"))
                            {
                                string firstFoundExistingFile = String.Empty;
                                int numberExisting = 0;
                                using (CLST lineLST = GetLineLST())
                                {
                                    int numberOfLines = lineLST.iSize();
                                    for (int count = 0; count < numberOfLines; count++)
                                    {
                                        string lineName = string.Empty;
                                        // Reads the name from item column 0 of each selected line
                                        // and builds the grid name that this method and line would
                                        // produce.
                                        lineLST.GtItem(0, count, ref lineName);
                                        string expectedFileName = CreateDefaultGridFileName(method, lineName);
                                        if (CSYS.iFileExist(expectedFileName) == 1)
                                        {
                                            // File already exists.
                                            ++numberExisting;
                                            if (numberExisting == 1)
                                            {
                                                firstFoundExistingFile = expectedFileName;
                                            }
                                        }
                                    }
                                }
                                // The question is asked only when the first existing file differs
                                // from the one already confirmed. Either answer records it, so
                                // validating again with the same files does not ask again, and
                                // neither answer makes validation fail.
                                if (numberExisting > 0 && !firstFoundExistingFile.Equals(gridOKToOverwrite))
                                {
                                    // Ask if ok to overwrite, only asking once
                                    string message, caption;
                                    if (numberExisting == 1)
                                    {
                                        message = string.Format(_("Overwrite the \"{0}\" grid file?"), Path.GetFileName(firstFoundExistingFile));
                                        caption = _("File Exists");
                                    }
                                    else
                                    {
                                        message = string.Format(_("Overwrite the \"{0}\" grid file and others (Yes)\nor use existing grids if present (No)?"), Path.GetFileName(firstFoundExistingFile));
                                        caption = _("Files exist");
                                    }
                                    DialogResult answer = System.Windows.Forms.MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (DialogResult.No == answer)
                                    {
                                        //We have confirmed that it is okay to hit the existing grid files, don't need to validate for them
                                        this.useExistingGrids = true;
                                    }
                                    gridOKToOverwrite = firstFoundExistingFile;
                                }
                            }
                        }
                        else if (this.isGridSource())
                        {
                            string fileString = gridFilesControl.strFilePath();
                            // Grid paths are one string with "|" between files; each file is taken
                            // by index and stripped of qualifiers before it is opened.
                            int numberOfFiles = CSTR.iCountTokens(fileString, "|");

                            int nonProfileCount = 0;
                            string exceptionFile = string.Empty;
                            using (CIPJ ipj = CIPJ.Create())
                            {
                                for (int i = 0; i < numberOfFiles; i++)
                                {
                                    string file = string.Empty;
                                    CSTR.IGetMFile(fileString, ref file, i);
                                    FileUtil.strStripQualifiers(ref file);
                                    using (CIMG im = CIMG.CreateFile(-32767, file, 0))
                                    {
                                        im.GetIPJ(ipj);
                                        if (ipj.iHasSectionOrientation() == 0)
                                        {
                                            nonProfileCount += 1;
                                            if (nonProfileCount == 1)
                                            {
                                                exceptionFile = Path.GetFileName(file);
                                            }
                                        }
                                    }
                                }
                            }
                            // Names the first file that is not a section grid and, when there are
                            // several, gives their count, then fails validation on the grid files
                            // control.
                            if (nonProfileCount > 0)
                            {
                                string message = string.Empty;
                                if (nonProfileCount == 1)
                                {
                                    message = string.Format(_("{0} is not a section grid"), exceptionFile);
                                }
                                else
                                {
                                    message = string.Format(_("{0} grids, including {1}, are not a section grids"), nonProfileCount, exceptionFile);
                                }
                                if (bUseErrorProvider)
                                {
                                    ControlErrorProvider.SetError(gridFilesControl, message);
                                }
                                strINIError += gridFilesControl.FormatINIErrorString(message);
                                ok = false;
                            }
                        }
                    }


                }
            }
            finally
            {
                isConstructing = false;
            }

            
            return ok;
        }

        /// <summary>
        /// Determines if the created maps won't overwrite any existing maps, asking first if they would.
        /// </summary>
        /// <returns>True if the maps will not overwrite existing maps, false otherwise</returns>
        private bool ValidateMapNames(ref string strINIError, bool bUseErrorProvider)
        {
            // Outside interactive mode or while the form is hidden, maps are not checked and the
            // names are accepted.
            if (CSYS.iInteractive() != 1 || !this.Visible)
            {
                return true;
            }
            // Errors go on the grid files control unless the source is the database, in which case
            // they go on the line selection control.
            BaseControl ctrl = gridFilesControl;
            string error = _("The map or maps exist and overwriting was prevented");
            string filesExistInfo = _("The map '{0}' already exists. Do you want to overwrite it completely?");
            string filesExistInfoPlural = _("The maps '{0}' already exist. Do you want to overwrite them completely?");

            int numberOfInvalidMaps = 0;
            string firstMap = "";
            var existingMaps = new List<string>();

            int sectionsPerMap = this.sectionsPerMap.iGetValue();
            // determine what maps will be created for both outcomes for this validity check

            if (this.sectionsSource.DefaultValue == 0)
            {
                ctrl = lineSelectionControl;
                using (CLST lineLST = GetLineLST())
                {
                    for (int count = 0; count < lineLST.iSize(); count++)
                    {
                        if (sectionsPerMap == DummyInt || count % sectionsPerMap == 0)
                        {
                            string lineName = string.Empty;
                            int lineSymbol = -1;
                            lineLST.GtSymbItem(count, ref lineName, ref lineSymbol);
                            string mapName = GetMapNameForDatabase(lineName);
                            if (CSYS.iFileExist(mapName) == 1 
                                 && !existingMaps.Contains(mapName))
                            {
                                existingMaps.Add(mapName);
                            }
                            // Stops after the first name when a dummy count is set or when one map
                            // holds every section, since no further map names are produced.
                            if (sectionsPerMap != DummyInt && sectionsPerMap >= this.numberOfSections || sectionsPerMap == DummyInt)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                string files = this.gridFilesControl.strFilePath();
                int numberOfFiles = CSTR.iCountTokens(files, "|");
                for (int i = 0; i < numberOfFiles; i++)
                {
                    if (sectionsPerMap == DummyInt || i % sectionsPerMap == 0)
                    {
                        string file = string.Empty;
                        CSTR.IGetMFile(files, ref file, i);
                        FileUtil.strStripQualifiers(ref file);

                        string mapName = GetMapNameForGrid(file);
                        if (CSYS.iFileExist(mapName) == 1 
                              && !existingMaps.Contains(mapName))
                        {
                            existingMaps.Add(mapName);
                        }
                        if (sectionsPerMap != DummyInt && sectionsPerMap >= this.numberOfSections || sectionsPerMap == DummyInt)
                        {
                            break;
                        }
                    }
                }
            }

            numberOfInvalidMaps = existingMaps.Count;
            if (numberOfInvalidMaps == 0)
            {
                return true;
            }

            firstMap = string.Empty;
            // Joins the existing map names with ", " to build the question, using the singular or
            // plural text depending on the count.
            foreach (string s in existingMaps)
            {
                if (string.IsNullOrEmpty(firstMap))
                {
                    firstMap = s;
                }
                else
                {
                    firstMap = string.Format(_n("{0}, {1}"), firstMap, s);
                }
            }

            {
                string formatStr = numberOfInvalidMaps == 1 ? filesExistInfo : filesExistInfoPlural;

                // Overwriting is allowed when iDisplayQuestion returns 1; any other answer fails
                // validation and marks both the source control and the prefix control.
                if (CSYS.iDisplayQuestion(Text, string.Format(formatStr, firstMap)) == 1)
                {
                    return true;
                }
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(ctrl, error);
                    ControlErrorProvider.SetError(prefix, error);
                }
                strINIError += ctrl.FormatINIErrorString(error);
                strINIError += prefix.FormatINIErrorString(error);
                return false;
            }

        }

        /// <summary>
        /// Causes either the Grid Files or the Map Layout tab to be selected, and the Map Layout control expanded 
        /// if validation fails.
        /// </summary>

        private void SetFocusForTabValidationError()
        {
            // index follows the order of the tab pages; the first enabled, invalid control found,
            // either directly on a tab or one level inside an enabled group box, selects its tab
            // and expands the advanced section.
            int index = 0;
            foreach (var tab in this.tabControl1.TabPages)
            {
                var tabPage = tab as TabPage;

                foreach (var ctrl in tabPage.Controls)
                {
                   if (ctrl is BaseControl)
                   {
                       var c = ctrl as BaseControl;
                       if (c.Enabled && !c.bIsValid())
                       {
                           tabControl1.SelectedIndex = index;
                           m_btnAdvanced.ExpandedState = true;
                           return;
                       }
                   }
                   else if (ctrl is GroupBoxControl)
                   {
                       var g = ctrl as GroupBoxControl;
                       if (g.Enabled)
                       {
                           foreach (var child in g.Controls)
                           {
                               if (child is BaseControl)
                               {
                                   var c = child as BaseControl;
                                   if (c.Enabled && !c.bIsValid())
                                   {
                                       tabControl1.SelectedIndex = index;
                                       m_btnAdvanced.ExpandedState = true;
                                       return;
                                   }
                               }
                           }
                       }
                   }
                }
                index++;
            }
        }
        #endregion

        #region Custom methods for initializing controls with defaults from the current db

        private void PopulateLineSelectionControl()
        {
            // Items appear in the order they are added; the code values, not the translated texts,
            // are what gets stored.
            lineSelectionControl.AddItem(_("All lines"), AllLines);
            lineSelectionControl.AddItem(_("Selected lines"), SelectedLines); 
            lineSelectionControl.AddItem(_("Displayed line"), DisplayedLine);
        }

        private void PopulateColorMethodControl()
        {
            colorMethod.AddItem(_("As last displayed"), _n("6"));
            colorMethod.AddItem(_("Default"), _n("0"));
            colorMethod.AddItem(_("Histogram equalization"), _n("3"));
            colorMethod.AddItem(_("Normal distribution"), _n("2"));
            colorMethod.AddItem(_("Linear"), _n("1"));
            colorMethod.AddItem(_("Logarithmic"), _n("5"));
        }

        private void PopulateSurroundsControl()
        {
            surroundsControl.AddItem(_("Default"), SurroundsDefault);
            surroundsControl.AddItem(_("None"), SurroundsNone);
            surroundsControl.AddItem(_("Custom"), SurroundsCustom);
        }

        private void PopulateGridDisplayMethodControl()
        {
            // The grid-file check in validation looks for the word GRIDDING in these codes, so new
            // gridding methods need that word in their code to be checked.
            comboBoxControlDisplayMethod.AddItem(_("create empty section"), _n("NONE"));
            comboBoxControlDisplayMethod.AddItem(_("minimum curvature gridding"), _n("MINCURV_GRIDDING"));
            comboBoxControlDisplayMethod.AddItem(_("inverse distance weighting"), _n("IDW_GRIDDING"));
            comboBoxControlDisplayMethod.AddItem(_("direct gridding"), _n("DIRECT_GRIDDING"));
            comboBoxControlDisplayMethod.AddItem(_("pixel plot"), _n("PIXEL_PLOT"));
        }

        private void EnableDisableSectionsPerMapControl()
        {
            // Enabled only when several sections are possible. For a database, this means all
            // lines or more than one selected line; for grids, more than one "|"-separated file.
            // The displayed line alone leaves it disabled.
            bool enabled = false;
            if (this.sectionsSource.DefaultValue == 0)
            {
                string lineType = lineSelectionControl.CurrentValue();
                if (lineType == AllLines)
                {
                    enabled = true;
                }
                if (lineType == SelectedLines && hDB != null && hDB.iCountSelLines() > 1)
                {
                    enabled = true;
                }
            }
            else
            {
                if (CSTR.iCountTokens(gridFilesControl.strFilePath(), "|") > 1)
                {
                    enabled = true;
                }
            }
            sectionsPerMapLabel.Enabled = enabled;
            sectionsPerMap.Enabled = enabled;

            // The spacing control depends on the stacking state, so it is updated here as well.
            EnableDisableSpaceBetweenSectionsControl();
        }
        #endregion
        #region Event Handlers

        private void sectionsDestination_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSpaceBetweenSectionsControl();
        }

        private void EnableDisableSpaceBetweenSectionsControl()
        {
            bool enabled = IsStackedMap();
            spaceBetweenSectionsLabel.Enabled = enabled;
            spaceBetweenSections.Enabled = enabled;
            // Required follows the enabled state, so a disabled spacing control never fails
            // validation.
            spaceBetweenSections.Required = enabled;
        }
        #endregion RadioButton selections

        #region Helper functions

        /// <summary>
        /// Convenience function to check if the source data is from a db
        /// </summary>
        /// <returns>true if from db</returns>
        private bool isDatabaseSource()
        {
            // sectionsSource.DefaultValue is 0 for a database and 1 for grids; any other value
            // makes both helpers return false.
            return this.sectionsSource.DefaultValue == 0;
        }

        /// <summary>
        /// Convenience function to check if the source data is from grids
        /// </summary>
        /// <returns>True if from grids</returns>
        private bool isGridSource()
        {
            return this.sectionsSource.DefaultValue == 1;
        }
        #endregion //Helper functions
    }
}
