/*
 * Shows a dialog that turns an array channel of the current database into one section per line,
 * either as a grid file or as a pixel plot, and then displays the result in 2D, in a 3D view or in
 * the current crooked section view. The entry points Run, RunFrom3D and GridCDICrooked set mode
 * flags and call InitializeForm, which locks the database and fills the controls; the dialog is
 * shown only when interactive, and OK leads to Execute. Execute walks the chosen lines and uses
 * GetLineArraysAndValidity to trim X, Y, data, depth and elevation to one common non-dummy span
 * and to compute the distance along the line. It then grids by minimum curvature, IDW or direct
 * gridding, or pixel-plots. State shared across methods includes the locked database handles, the
 * channel symbols, the base-coordinate VV, the unit scaling factors and the default cell sizes
 * that CalculateSectionExtents recomputes when the line or depth choices change.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.CrookedSections;
using Ixritra.GX.Properties;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// A Ixritra.GX.Controls.BaseForm derived class.
    /// </summary>
    [Translation("core", "GX/Grid")]
    public class GridArrayData : BaseForm
    {
        #region Enums

        /// <summary>
        /// Kind of work Execute does for one line. It starts as SectionGrid for every line, becomes
        /// EmptyView when the display method is NONE, and becomes PixelPlot for PIXEL_PLOT. Every
        /// value other than PixelPlot takes the grid-display branch after gridding.
        /// </summary>
        enum TypeOfGridExecution
        {
            /// <summary>
            /// A grid that will be part of a crooked section view.
            /// </summary>
            SectionGrid,

            /// <summary>
            /// A grid that will be used outside a crooked section view, though it may have been gridded from
            /// within a crooked section view.
            /// </summary>
            NonSectionGrid,

            /// <summary>
            /// A pixel plot within a crooked section view.
            /// </summary>
            PixelPlot,

            /// <summary>
            /// No gridding and no plotting is asked for (display method is NONE).
            /// </summary>
            EmptyView
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor.
        /// <remarks>
        /// A constructor is necessary to instantiate the <see cref="Ixritra.GX.Controls.BaseForm">BaseForm</see>
        /// class because it does not have a default constructor.
        /// </remarks>
        /// </summary>
        public GridArrayData()
        {
            // Only the designer controls are built here. Database access, list filling and the
            // restoring of saved values wait for InitializeForm, which Run calls before the dialog
            // is shown.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor that takes a db IntPtr.
        /// </summary>
        /// <param name="pGeo">db IntPtr</param>
        public GridArrayData(IntPtr pGeo) : base(pGeo)
        {
            // Same as the default constructor, except that the database pointer is passed on to
            // BaseForm. The database used later still comes from the current edit database in
            // LoadCurrentDatabaseAndPopulateControls.
            InitializeComponent();
        }


        /// <summary>
        /// See <see cref="System.Windows.Forms.Form"/>.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases happen only on the disposing path and only when the designer container
            // exists. hDB was obtained through hEDB.Lock, so the symbol locks taken on hDB are
            // released first and the edit-database lock is released after them.
            if (disposing && components != null)
            {
                if (hEDB != null)
                {
                    hDB.UnLockAllSymb();

                    hEDB.UnLock();
                }

                // baseVV is created in UpdateDataArrayInfo and stays null if no data array was
                // ever selected, hence the null check.
                if (baseVV != null)
                    baseVV.Dispose();

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation and the base initialization run before the lists are filled, so the item
            // texts added below through _() are already in the translated form.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // The combo boxes are filled before the ini RefreshControls calls further down, so the
            // restored values (for example LINES defaulting to "S" or DISPLAY_METHOD defaulting to
            // "MINCURV_GRIDDING") have matching items to select.
            PopulateLineSelectionControl();
            PopulateColorMethodControl();
            PopulateGridDisplayMethodControl();

            // Display starts at "N". The "3D" item is appended only when a map is current and
            // either the run is non-interactive or the current view is found among the map's 3D
            // views. In non-interactive runs the view is checked later, through the GRIDCDI VIEW
            // setting in Execute.
            this.display.AddItem(_("Display grid"), Display2D);
            this.display.AddItem(_("Do not display"), DoNotDisplay);
            this.display.SetValue(DoNotDisplay);

            bool the3DViewOptionIsDisplayed = false;

            if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() == 1)
            {
                Ixritra.Desktop.GXNet.CEMAP EMap = Ixritra.Desktop.GXNet.CEMAP.Current();

                // Without a current map the 3D option never appears, so the display combo offers
                // only the two 2D choices.
                if (CSYS.iInteractive() == 0 || this.currentViewIs3D(EMap))
                {
                    this.display.AddItem(_("3D view"), Display3D);
                    the3DViewOptionIsDisplayed = true;
                }
            }

            // Both special entry points set their own target: the existing crooked section view or
            // the 3D viewer. The display choice is therefore removed and the form is shrunk to
            // close the gap.
            if (plotFromInside3DViewer || plotToExisting2DCrookedSectionView)
                HideDisplayOptions();

            this.ini.RefreshControls();
            this.iniCDI.RefreshControls();
            // SetupForDatabase must follow the ini refresh because it reads the restored line
            // selection, data array, depth array and elevation channel when it locks channels and
            // computes section extents.
            SetupForDatabase();

            // Sets the enabled state of the cell-size edits and the visibility of the advanced
            // button for the gridding method just restored from the ini.
            EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod();

            // Use of defaults is supported only in interactive mode
            if (CSYS.iInteractive() == 1)
            {
                // When 3D is available it overrides the stored DISPLAY value in interactive runs,
                // so a 3D view that is current is always the preselected target.
                if (the3DViewOptionIsDisplayed)
                {
                    this.display.SetValue(Display3D);
                }
                else
                {
                    // Default is "N" if 3D is not available.
                    if (this.display.SelectedIndex == -1)
                        this.display.SetValue(DoNotDisplay);
                }



                // expanded state and last tab selection from previous execution
                string str = string.Empty;

                // The same str variable is reused for both reads. A value that fails TryParse
                // leaves the designer default in place: collapsed, first tab.
                CSYS.GtString(this.ini.GroupName, "EXPANDED_STATE", ref str);
                bool expandedState = false;

                if (bool.TryParse(str, out expandedState))
                    advancedButtonControl1.ExpandedState = expandedState;

                CSYS.GtString(this.ini.GroupName, "SELECTED_TAB", ref str);
                int selectedTabIndex = 0;

                // The index is the one saved on OK at the previous run.
                if (int.TryParse(str, out selectedTabIndex))
                    this.tabControl1.SelectedIndex = selectedTabIndex;
            }

            // Every event handler returns early while isConstructing is true. Clearing it only at
            // this point means that the SetValue and Init calls made during setup do not trigger
            // repeated extent recalculation.
            this.isConstructing = false;
            EndGrowFormDuringTranslation();
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Edit-database handle. hEDB.Lock produces hDB, and both are released in Dispose.
        /// </summary>
        private Ixritra.Desktop.GXNet.CEDB hEDB;
        /// <summary>
        /// Locked database, shared by almost every method. LoadCurrentDatabaseAndPopulateControls
        /// uses null here as its "not loaded yet" test.
        /// </summary>
        private CDB hDB;
        /// <summary>
        /// Symbols of the current X and Y channels and of the selected data array, where -1 means
        /// not found or not selected. dataCh stays locked while selected and is unlocked in
        /// UpdateDataArrayInfo when the selection changes.
        /// </summary>
        private int XCh = -1, YCh = -1, dataCh = -1;
        /// <summary>
        /// Set by GridCDICrooked. It makes Execute draw into the current crooked view through
        /// gridimg1.gx instead of using the display choice.
        /// </summary>
        private bool plotToExisting2DCrookedSectionView;
        /// <summary>
        /// Set by RunFrom3D. Only its effect of hiding the display options is visible in this
        /// class.
        /// </summary>
        private bool plotFromInside3DViewer;
        private string currentDatabase = string.Empty;
        /// <summary>
        /// Current line symbol
        /// </summary>
        private int currentLineSymb = -1;
        /// <summary>
        /// Line whose last distance value was the largest in GetSectionExtentsFromDatabase.
        /// DefaultCellSizeZ reads that line's depth array when no depth VA is passed in.
        /// </summary>
        private int longestLineSymb = -1;

        /// <summary>
        /// Default cell size in X.
        /// </summary>
        double defaultCellSizeX = -1e32;

        /// <summary>
        /// Only meaningful if when dataArrayBasePropertyType == 0.
        /// </summary>
        private CVV baseVV;

        /// <summary>
        /// Reset to dummy by CalculateSectionExtents, then set to the longest line length found, or
        /// left as dummy when no line produced a positive length.
        /// </summary>
        private double sectionsMaxLength = Ixritra.Core.Data.DoubleDummy;
        private string CurrentLine;
        /// <summary>
        /// Codes stored by the LINES ini parameter. GetLineLST compares the selected value against
        /// them with Equals, so two equal codes would send one choice into the other's branch.
        /// </summary>
        private string DisplayedLine = _n("D"); // Must not be the same as AllLines!
        private string SelectedLines = _n("S"); // Must not be the same as AllLines!
        private string AllLines = _n("A");      // Must not be the same as SelectedLines!
        /// <summary>
        /// Codes stored by the DISPLAY ini parameter. Execute tests for Display2D and DoNotDisplay
        /// explicitly and treats any other enabled value as the 3D path.
        /// </summary>
        private string DoNotDisplay = _n("N");
        private string Display2D = _n("2D");
        private string Display3D = _n("3D");

        #region Units Related Variables

        private string baseUnits = string.Empty;
        /// <summary>
        /// Unit scales relative to the XY units. Depth and elevation values are multiplied by their
        /// scale divided by xyUnitsScaling so that they share units with the along-line distance.
        /// For example, with a depth scale of 0.3048 and an XY scale of 1.0, every depth is
        /// multiplied by 0.3048.
        /// </summary>
        private double xyUnitsScaling = 1.0;
		private double depthUnitsScaling = 1.0;
        private double elevationUnitsScaling = 1.0;

        #endregion

        #region Array Related Variables

        /// <summary>
        /// Raw base-property code read from the data array before UpdateDataArrayInfo folds 5 into
        /// 4. bValidateDialog uses it to decide whether to add the depth-array-required message.
        /// </summary>
        private int dataArrayBasePropertyType;
        /// <summary>
        /// True when depths come from a separately chosen depth array, and false when the data
        /// array's own base coordinates (baseVV) supply the depths. It drives which channels are
        /// locked and how DepthVA is filled.
        /// </summary>
        private bool isSeparateDepthArray = true;
        /// <summary>
        /// Column count of the selected data array. It sizes every VA, filters the depth-array list
        /// to arrays of equal width, and maps flat VV indices back to rows.
        /// </summary>
        private int numberOfVAColumns = 1;

        #endregion
        
        /// <summary>
        /// Count of lines in the current selection. It is refreshed when the line choice changes
        /// and again at the start of the Execute loop.
        /// </summary>
        private int numberOfSections;
        
        /// <summary>
        /// Largest max-minus-min of the data over all valid lines, or -1e32 when none was found. It
        /// is handed to the minimum curvature advanced dialog.
        /// </summary>
        double dataRange = -1e32;
        
        /// <summary>
        /// Starts true so that designer and setup value changes do not run the handlers; cleared at
        /// the end of InitializeForm.
        /// </summary>
        private bool isConstructing = true;

        /// <summary>
        /// First existing grid file the user already answered the overwrite question for. A later
        /// validation that finds the same first file does not ask again.
        /// </summary>
        private string gridOKToOverwrite = string.Empty;
        /// <summary>
        /// Set when the user answers No to the overwrite question. Execute then skips regridding
        /// any line whose grid file already exists and only displays it.
        /// </summary>
        private bool useExistingGrids = false;

        #endregion

        #region Designer Variables

        /// <summary>
        /// Designer container. It also owns the two INI components, so disposing it in Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl advancedButtonControl1;
        private Ixritra.GX.Controls.CheckBoxControl useNegativeDepthsDown;
        private Ixritra.GX.Controls.LabelControl m_lblElevation;
        private Ixritra.GX.Controls.ComboBoxControl elevationControl;
        private Ixritra.GX.Controls.ComboBoxControl depthArray;
        private Ixritra.GX.Controls.LabelControl depthArrayLabel;
        private Ixritra.GX.Controls.ComboBoxControl dataArray;
        private Ixritra.GX.Controls.LabelControl dataArrayLabel;
        private Ixritra.GX.Controls.ComboBoxControl lineSelectionControl;
        private Ixritra.GX.Controls.LabelControl linesToGridLabel;
        private Ixritra.GX.Controls.LabelControl displayLabel;
        private Ixritra.GX.Controls.ComboBoxControl display;
        private Ixritra.GX.Controls.EditStringControl prefix;
        private Ixritra.GX.Controls.LabelControl prefixLabel;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.INI iniCDI;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage displayTab;
        private Ixritra.GX.Controls.EditIntControl brightnessValue;
        private Ixritra.GX.Controls.CheckBoxControl pixelView;
        private Ixritra.GX.Controls.LabelControl brightnessLabel;
        private Ixritra.GX.Controls.TrackBar brightnessTrackBar;
        private Ixritra.GX.Controls.CheckBoxControl reverse;
        private Ixritra.GX.Controls.ColorZoneEditControl zoneFile;
        private Ixritra.GX.Controls.LabelControl zoneFileLabel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ComboBoxControl colorMethod;
        private System.Windows.Forms.TabPage gridTab;
        private Ixritra.GX.Controls.ButtonControl advancedGriddingOptionsButton;
        private Ixritra.GX.Controls.EditRealControl editRealControlCellSizeX;
        private Ixritra.GX.Controls.LabelControl labelControlCellSizeZ;
        private Ixritra.GX.Controls.EditRealControl editRealControlCellSizeZ;
        private Ixritra.GX.Controls.LabelControl labelControlCellSizeX;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlDisplayMethod;
        private Ixritra.GX.Controls.LabelControl labelControlDisplayMethod;

        #endregion

        /// <summary>
        /// Designer layout. Beyond placing controls, it binds the ini parameters: group GRIDCDI
        /// persists REVERSED, PIXEL, BRIGHTNESS, CELLSIZE_X, CELLSIZE_Z, LINES, DATA, PREFIX,
        /// DISPLAY, DISPLAY_METHOD, METHOD and TABLE, and group CDI persists NEGATIVE_DEPTHS_DOWN,
        /// DEPTH_ARRAY_CHAN and ELEVATION_CHAN. The zone file control is linked to the brightness
        /// edit, the track bar and the reverse box. Both cell-size edits start at -1e32, which the
        /// rest of the class treats as "not set".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GridArrayData));
            IntParameter intParameter1 = new IntParameter();
            IntParameter intParameter2 = new IntParameter();
            IntParameter intParameter3 = new IntParameter();
            RealParameter realParameter1 = new RealParameter();
            RealParameter realParameter2 = new RealParameter();
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            StringParameter stringParameter3 = new StringParameter();
            StringParameter stringParameter4 = new StringParameter();
            StringParameter stringParameter5 = new StringParameter();
            StringParameter stringParameter6 = new StringParameter();
            StringParameter stringParameter7 = new StringParameter();
            IntParameter intParameter4 = new IntParameter();
            StringParameter stringParameter8 = new StringParameter();
            StringParameter stringParameter9 = new StringParameter();
            this.reverse = new Ixritra.GX.Controls.CheckBoxControl();
            this.pixelView = new Ixritra.GX.Controls.CheckBoxControl();
            this.brightnessValue = new Ixritra.GX.Controls.EditIntControl();
            this.editRealControlCellSizeX = new Ixritra.GX.Controls.EditRealControl();
            this.editRealControlCellSizeZ = new Ixritra.GX.Controls.EditRealControl();
            this.lineSelectionControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.dataArray = new Ixritra.GX.Controls.ComboBoxControl();
            this.prefix = new Ixritra.GX.Controls.EditStringControl();
            this.display = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlDisplayMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.colorMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.zoneFile = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.brightnessTrackBar = new Ixritra.GX.Controls.TrackBar();
            this.useNegativeDepthsDown = new Ixritra.GX.Controls.CheckBoxControl();
            this.depthArray = new Ixritra.GX.Controls.ComboBoxControl();
            this.elevationControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblElevation = new Ixritra.GX.Controls.LabelControl();
            this.depthArrayLabel = new Ixritra.GX.Controls.LabelControl();
            this.dataArrayLabel = new Ixritra.GX.Controls.LabelControl();
            this.linesToGridLabel = new Ixritra.GX.Controls.LabelControl();
            this.displayLabel = new Ixritra.GX.Controls.LabelControl();
            this.prefixLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.iniCDI = new Ixritra.GX.Controls.INI(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.displayTab = new System.Windows.Forms.TabPage();
            this.brightnessLabel = new Ixritra.GX.Controls.LabelControl();
            this.zoneFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.gridTab = new System.Windows.Forms.TabPage();
            this.advancedGriddingOptionsButton = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlCellSizeZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDisplayMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.displayTab.SuspendLayout();
            this.gridTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // reverse
            // 
            resources.ApplyResources(this.reverse, "reverse");
            this.reverse.ErrorProviderBuddy = null;
            this.reverse.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.reverse.INIComponent = null;
            this.reverse.Name = "reverse";
            this.reverse.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reverse.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // pixelView
            // 
            resources.ApplyResources(this.pixelView, "pixelView");
            this.pixelView.ErrorProviderBuddy = null;
            this.pixelView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.pixelView.INIComponent = null;
            this.pixelView.Name = "pixelView";
            this.pixelView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.pixelView.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // brightnessValue
            // 
            resources.ApplyResources(this.brightnessValue, "brightnessValue");
            this.brightnessValue.DefaultValue = -2147483647;
            this.brightnessValue.ErrorProviderBuddy = null;
            this.brightnessValue.INIComponent = null;
            this.brightnessValue.MaximumLength = 32767;
            this.brightnessValue.MaximumValue = 100;
            this.brightnessValue.MinimumValue = -100;
            this.brightnessValue.Name = "brightnessValue";
            this.brightnessValue.Value = 0;
            // 
            // editRealControlCellSizeX
            // 
            resources.ApplyResources(this.editRealControlCellSizeX, "editRealControlCellSizeX");
            this.editRealControlCellSizeX.BitmapButton = true;
            this.editRealControlCellSizeX.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeX.ErrorProviderBuddy = null;
            this.editRealControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.editRealControlCellSizeX.INIComponent = null;
            this.editRealControlCellSizeX.MaximumLength = 32767;
            this.editRealControlCellSizeX.Name = "editRealControlCellSizeX";
            this.editRealControlCellSizeX.Required = false;
            this.editRealControlCellSizeX.Value = -1E+32;
            this.editRealControlCellSizeX.BtnClick += new System.EventHandler(this.editRealControlCellSizeX_BtnClick);
            this.editRealControlCellSizeX.Leave += new System.EventHandler(this.editRealControlCellSizeX_Leave);
            // 
            // editRealControlCellSizeZ
            // 
            resources.ApplyResources(this.editRealControlCellSizeZ, "editRealControlCellSizeZ");
            this.editRealControlCellSizeZ.BitmapButton = true;
            this.editRealControlCellSizeZ.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.editRealControlCellSizeZ.ErrorProviderBuddy = null;
            this.editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.editRealControlCellSizeZ.INIComponent = null;
            this.editRealControlCellSizeZ.MaximumLength = 32767;
            this.editRealControlCellSizeZ.Name = "editRealControlCellSizeZ";
            this.editRealControlCellSizeZ.Required = false;
            this.editRealControlCellSizeZ.Value = -1E+32;
            this.editRealControlCellSizeZ.BtnClick += new System.EventHandler(this.editRealControlCellSizeZ_BtnClick);
            // 
            // lineSelectionControl
            // 
            resources.ApplyResources(this.lineSelectionControl, "lineSelectionControl");
            this.lineSelectionControl.DataSource = null;
            this.lineSelectionControl.DefaultValue = "";
            this.lineSelectionControl.ErrorProviderBuddy = null;
            this.lineSelectionControl.Force = true;
            this.lineSelectionControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.lineSelectionControl.INIComponent = null;
            this.lineSelectionControl.Name = "lineSelectionControl";
            this.lineSelectionControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.lineSelectionControl.Required = true;
            this.lineSelectionControl.SelectedValueChanged += new System.EventHandler(this.lineSelection_SelectedValueChanged);
            // 
            // dataArray
            // 
            resources.ApplyResources(this.dataArray, "dataArray");
            this.dataArray.DataSource = null;
            this.dataArray.DefaultValue = "";
            this.dataArray.ErrorProviderBuddy = null;
            this.dataArray.Force = true;
            this.dataArray.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.dataArray.INIComponent = null;
            this.dataArray.Name = "dataArray";
            this.dataArray.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.dataArray.Required = true;
            this.dataArray.SelectedValueChanged += new System.EventHandler(this.dataArray_SelectedValueChanged);
            // 
            // prefix
            // 
            resources.ApplyResources(this.prefix, "prefix");
            this.prefix.DefaultValue = "";
            this.prefix.ErrorProviderBuddy = null;
            this.prefix.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.prefix.INIComponent = null;
            this.prefix.Name = "prefix";
            this.prefix.Required = false;
            this.prefix.UsePasswordChars = false;
            // 
            // display
            // 
            resources.ApplyResources(this.display, "display");
            this.display.DataSource = null;
            this.display.DefaultValue = "";
            this.display.ErrorProviderBuddy = null;
            this.display.Force = true;
            this.display.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.display.INIComponent = null;
            this.display.Name = "display";
            this.display.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // comboBoxControlDisplayMethod
            // 
            resources.ApplyResources(this.comboBoxControlDisplayMethod, "comboBoxControlDisplayMethod");
            this.comboBoxControlDisplayMethod.DataSource = null;
            this.comboBoxControlDisplayMethod.DefaultValue = "";
            this.comboBoxControlDisplayMethod.ErrorProviderBuddy = null;
            this.comboBoxControlDisplayMethod.Force = true;
            this.comboBoxControlDisplayMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.comboBoxControlDisplayMethod.INIComponent = null;
            this.comboBoxControlDisplayMethod.Name = "comboBoxControlDisplayMethod";
            this.comboBoxControlDisplayMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlDisplayMethod.Required = true;
            this.comboBoxControlDisplayMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDisplayMethod_SelectedValueChanged);
            // 
            // colorMethod
            // 
            resources.ApplyResources(this.colorMethod, "colorMethod");
            this.colorMethod.DataSource = null;
            this.colorMethod.DefaultValue = "";
            this.colorMethod.ErrorProviderBuddy = null;
            this.colorMethod.Force = true;
            this.colorMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.colorMethod.INIComponent = null;
            this.colorMethod.Name = "colorMethod";
            this.colorMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // zoneFile
            // 
            resources.ApplyResources(this.zoneFile, "zoneFile");
            this.zoneFile.Brightness = 0D;
            this.zoneFile.BrightnessIntEdit = this.brightnessValue;
            this.zoneFile.BrightnessTrackBar = this.brightnessTrackBar;
            this.zoneFile.ErrorProviderBuddy = null;
            this.zoneFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.zoneFile.INIComponent = null;
            this.zoneFile.Name = "zoneFile";
            this.zoneFile.ReverseCheckbox = this.reverse;
            this.zoneFile.Reversed = false;
            this.zoneFile.ZoneFile = "";
            // 
            // brightnessTrackBar
            // 
            resources.ApplyResources(this.brightnessTrackBar, "brightnessTrackBar");
            this.brightnessTrackBar.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.brightnessTrackBar.Maximum = 100;
            this.brightnessTrackBar.Minimum = -100;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Value = 0;
            // 
            // useNegativeDepthsDown
            // 
            resources.ApplyResources(this.useNegativeDepthsDown, "useNegativeDepthsDown");
            this.useNegativeDepthsDown.ErrorProviderBuddy = null;
            this.useNegativeDepthsDown.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.useNegativeDepthsDown.INIComponent = null;
            this.useNegativeDepthsDown.Name = "useNegativeDepthsDown";
            this.useNegativeDepthsDown.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.useNegativeDepthsDown.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.useNegativeDepthsDown.CheckedChanged += new System.EventHandler(this.checkBoxControlDepthsSign_CheckedChanged);
            // 
            // depthArray
            // 
            resources.ApplyResources(this.depthArray, "depthArray");
            this.depthArray.DataSource = null;
            this.depthArray.DefaultValue = "Elevation";
            this.depthArray.ErrorProviderBuddy = null;
            this.depthArray.Force = true;
            this.depthArray.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.depthArray.INIComponent = null;
            this.depthArray.Name = "depthArray";
            this.depthArray.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.depthArray.Required = true;
            this.depthArray.SelectedValueChanged += new System.EventHandler(this.depthArray_SelectedValueChanged);
            // 
            // elevationControl
            // 
            resources.ApplyResources(this.elevationControl, "elevationControl");
            this.elevationControl.DataSource = null;
            this.elevationControl.DefaultValue = "";
            this.elevationControl.ErrorProviderBuddy = null;
            this.elevationControl.Force = true;
            this.elevationControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.elevationControl.INIComponent = null;
            this.elevationControl.Name = "elevationControl";
            this.elevationControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.elevationControl.SelectedValueChanged += new System.EventHandler(this.elevationControl_SelectedValueChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.Name = "advancedButtonControl1";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_lblElevation
            // 
            this.m_lblElevation.BuddyControl = this.elevationControl;
            resources.ApplyResources(this.m_lblElevation, "m_lblElevation");
            this.m_lblElevation.Name = "m_lblElevation";
            // 
            // depthArrayLabel
            // 
            this.depthArrayLabel.BuddyControl = this.depthArray;
            resources.ApplyResources(this.depthArrayLabel, "depthArrayLabel");
            this.depthArrayLabel.Name = "depthArrayLabel";
            // 
            // dataArrayLabel
            // 
            this.dataArrayLabel.BuddyControl = this.dataArray;
            resources.ApplyResources(this.dataArrayLabel, "dataArrayLabel");
            this.dataArrayLabel.Name = "dataArrayLabel";
            // 
            // linesToGridLabel
            // 
            this.linesToGridLabel.BuddyControl = this.lineSelectionControl;
            resources.ApplyResources(this.linesToGridLabel, "linesToGridLabel");
            this.linesToGridLabel.Name = "linesToGridLabel";
            // 
            // displayLabel
            // 
            this.displayLabel.BuddyControl = this.display;
            resources.ApplyResources(this.displayLabel, "displayLabel");
            this.displayLabel.Name = "displayLabel";
            // 
            // prefixLabel
            // 
            this.prefixLabel.BuddyControl = this.prefix;
            resources.ApplyResources(this.prefixLabel, "prefixLabel");
            this.prefixLabel.Name = "prefixLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GRIDCDI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.reverse;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "REVERSED";
            intParameter2.BuddyControl = this.pixelView;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "PIXEL";
            intParameter3.BuddyControl = this.brightnessValue;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "BRIGHTNESS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
            realParameter1.BuddyControl = this.editRealControlCellSizeX;
            realParameter1.DefaultValue = -1e+032;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELLSIZE_X";
            realParameter2.BuddyControl = this.editRealControlCellSizeZ;
            realParameter2.DefaultValue = -1e+032;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "CELLSIZE_Z";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2};
            stringParameter1.BuddyControl = this.lineSelectionControl;
            stringParameter1.DefaultValue = "S";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "LINES";
            stringParameter2.BuddyControl = this.dataArray;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DATA";
            stringParameter3.BuddyControl = this.prefix;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "PREFIX";
            stringParameter4.BuddyControl = this.display;
            stringParameter4.DefaultValue = "N";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "DISPLAY";
            stringParameter5.BuddyControl = this.comboBoxControlDisplayMethod;
            stringParameter5.DefaultValue = "MINCURV_GRIDDING";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "DISPLAY_METHOD";
            stringParameter6.BuddyControl = this.colorMethod;
            stringParameter6.DefaultValue = "3";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "METHOD";
            stringParameter7.BuddyControl = this.zoneFile;
            stringParameter7.DefaultValue = "";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "TABLE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7};
            // 
            // iniCDI
            // 
            this.iniCDI.ContainerControl = this;
            this.iniCDI.GroupName = "CDI";
            this.iniCDI.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter4.BuddyControl = this.useNegativeDepthsDown;
            intParameter4.DefaultValue = 0;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "NEGATIVE_DEPTHS_DOWN";
            this.iniCDI.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter4};
            this.iniCDI.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter8.BuddyControl = this.depthArray;
            stringParameter8.DefaultValue = "Depth";
            stringParameter8.HelpDescription = "(none)";
            stringParameter8.Name = "DEPTH_ARRAY_CHAN";
            stringParameter9.BuddyControl = this.elevationControl;
            stringParameter9.DefaultValue = "";
            stringParameter9.HelpDescription = "(none)";
            stringParameter9.Name = "ELEVATION_CHAN";
            this.iniCDI.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter8,
        stringParameter9};
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.displayTab);
            this.tabControl1.Controls.Add(this.gridTab);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // displayTab
            // 
            this.displayTab.Controls.Add(this.brightnessValue);
            this.displayTab.Controls.Add(this.pixelView);
            this.displayTab.Controls.Add(this.brightnessLabel);
            this.displayTab.Controls.Add(this.reverse);
            this.displayTab.Controls.Add(this.brightnessTrackBar);
            this.displayTab.Controls.Add(this.zoneFile);
            this.displayTab.Controls.Add(this.zoneFileLabel);
            this.displayTab.Controls.Add(this.labelControl1);
            this.displayTab.Controls.Add(this.colorMethod);
            resources.ApplyResources(this.displayTab, "displayTab");
            this.displayTab.Name = "displayTab";
            this.displayTab.UseVisualStyleBackColor = true;
            // 
            // brightnessLabel
            // 
            this.brightnessLabel.BuddyControl = this.brightnessTrackBar;
            resources.ApplyResources(this.brightnessLabel, "brightnessLabel");
            this.brightnessLabel.Name = "brightnessLabel";
            // 
            // zoneFileLabel
            // 
            this.zoneFileLabel.BuddyControl = this.zoneFile;
            resources.ApplyResources(this.zoneFileLabel, "zoneFileLabel");
            this.zoneFileLabel.Name = "zoneFileLabel";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.colorMethod;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gridTab
            // 
            this.gridTab.Controls.Add(this.advancedGriddingOptionsButton);
            this.gridTab.Controls.Add(this.editRealControlCellSizeX);
            this.gridTab.Controls.Add(this.labelControlCellSizeZ);
            this.gridTab.Controls.Add(this.labelControlCellSizeX);
            this.gridTab.Controls.Add(this.editRealControlCellSizeZ);
            this.gridTab.Controls.Add(this.comboBoxControlDisplayMethod);
            this.gridTab.Controls.Add(this.labelControlDisplayMethod);
            resources.ApplyResources(this.gridTab, "gridTab");
            this.gridTab.Name = "gridTab";
            this.gridTab.UseVisualStyleBackColor = true;
            // 
            // advancedGriddingOptionsButton
            // 
            resources.ApplyResources(this.advancedGriddingOptionsButton, "advancedGriddingOptionsButton");
            this.advancedGriddingOptionsButton.BackColor = System.Drawing.SystemColors.Control;
            this.advancedGriddingOptionsButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Adjacent;
            this.advancedGriddingOptionsButton.Name = "advancedGriddingOptionsButton";
            this.advancedGriddingOptionsButton.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.advancedGriddingOptionsButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.advancedGriddingOptionsButton.UseVisualStyleBackColor = true;
            this.advancedGriddingOptionsButton.Click += new System.EventHandler(this.advancedGriddingOptionsButton_Click);
            // 
            // labelControlCellSizeZ
            // 
            this.labelControlCellSizeZ.BuddyControl = this.editRealControlCellSizeZ;
            resources.ApplyResources(this.labelControlCellSizeZ, "labelControlCellSizeZ");
            this.labelControlCellSizeZ.Name = "labelControlCellSizeZ";
            // 
            // labelControlCellSizeX
            // 
            this.labelControlCellSizeX.BuddyControl = this.editRealControlCellSizeX;
            resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
            this.labelControlCellSizeX.Name = "labelControlCellSizeX";
            // 
            // labelControlDisplayMethod
            // 
            this.labelControlDisplayMethod.BuddyControl = this.comboBoxControlDisplayMethod;
            resources.ApplyResources(this.labelControlDisplayMethod, "labelControlDisplayMethod");
            this.labelControlDisplayMethod.Name = "labelControlDisplayMethod";
            // 
            // GridArrayData
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.prefixLabel);
            this.Controls.Add(this.prefix);
            this.Controls.Add(this.displayLabel);
            this.Controls.Add(this.display);
            this.Controls.Add(this.linesToGridLabel);
            this.Controls.Add(this.lineSelectionControl);
            this.Controls.Add(this.useNegativeDepthsDown);
            this.Controls.Add(this.m_lblElevation);
            this.Controls.Add(this.elevationControl);
            this.Controls.Add(this.depthArray);
            this.Controls.Add(this.depthArrayLabel);
            this.Controls.Add(this.dataArray);
            this.Controls.Add(this.dataArrayLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_GridUtils_GridArrayData";
            this.Name = "GridArrayData";
            this.m_panelButtons.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.displayTab.ResumeLayout(false);
            this.displayTab.PerformLayout();
            this.gridTab.ResumeLayout(false);
            this.gridTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		/// <summary>
		/// Reads the current view name, then locks the map and lists its views with ViewListEx
		/// using flag 1. It returns true only if the current view name is found in that list.
		/// </summary>
		private bool currentViewIs3D(Ixritra.Desktop.GXNet.CEMAP eMap)
		{
			string curView = string.Empty;
			eMap.IGetCurrentView(ref curView);

			CMAP map = null;

			try
			{
				// The lock is taken inside try so that the finally block can release it. map stays
				// null if Lock throws, and in that case no UnLock is attempted.
				map = eMap.Lock();
				using (CLST lst = CLST.Create(64))
				{
					map.ViewListEx(lst, 1);

					if (lst.iFindItem(0, curView) != -1)
						return true;
				}
			}
			finally
			{
				if (map != null)
					eMap.UnLock();
			}

			return false;
		}

        /// <summary>
        /// Removes the display combo and shrinks the form by the vertical gap between the prefix
        /// and display rows. For example, prefix at 40 and display at 66 give a 26-pixel reduction.
        /// </summary>
        private void HideDisplayOptions()
        {
            // The row pitch is measured before the control is hidden, while its Top is still
            // meaningful.
            int displayControlHeightForLayout = this.display.Top - this.prefix.Top;

            this.display.Enabled = false;
            this.display.Visible = false;
            this.displayLabel.Visible = false;

            Size = new System.Drawing.Size(Width, Height - displayControlHeightForLayout);


            // Only controls whose Top lies below the button panel's bottom edge are moved up. The
            // panel itself is moved separately afterwards.
            foreach (Control control in Controls)
            {
                if (control.Top > m_panelButtons.Bottom)
                    control.Top -= displayControlHeightForLayout;
            }

            this.m_panelButtons.Top -= displayControlHeightForLayout;
        }

        /// <summary>
        /// Validates in three stages and stops each later stage once one fails. The stages are the
        /// base ini and control checks, then the array-size and 3D-view checks, and finally the
        /// prompt about overwriting existing grid files. It returns false and fills strINIError,
        /// plus the error provider when requested, on the first two stages. The prompt never makes
        /// it return false.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                // Switches to the tab that holds an invalid control, so the user sees the marked
                // field.
                SetFocusForTabValidationError();
                // An invalid depth array gets an extra message on the data array only when the
                // base property code is not 0, 4 or 5. For those codes the data array's own base
                // coordinates can stand in for depths. The dialog is invalid either way.
                if (!this.depthArray.bIsValid() &&
                    dataArrayBasePropertyType != 0 && // No error if an effective add-on depth array is in use.
                    dataArrayBasePropertyType != 5 && // No error if an effective add-on depth array is in use.
                    dataArrayBasePropertyType != 4) // 4 also indicates that the base property is neither depth nor elevation.
                {
                    string depthArrayRequiredMsg = _("The base property is neither depth nor elevation, so a depth array is required");

                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(this.dataArray, depthArrayRequiredMsg);
                    strINIError += dataArray.FormatINIErrorString(depthArrayRequiredMsg);
                }

                valid = false;
            }

            if (valid)
            {
                // The depth combo is enabled only when isSeparateDepthArray is set (see
                // EnableDisableDepthControl), so the size comparison is skipped when depths come
                // from baseVV.
                if (this.depthArray.Enabled)
                {
                    string errorMessage = string.Empty;
                    if (!this.ValidateArrayChannelSizesAreEqual(out errorMessage))
                    {
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(this.depthArray, errorMessage);
                        strINIError += depthArray.FormatINIErrorString(errorMessage);

                        valid = false;
                    }
                }

                // An interactive 3D choice is rechecked against the view that is current now,
                // since it may have changed after the form was built.
                if (CSYS.iInteractive() == 1 && this.display.Enabled && this.display.strGetValue().Equals(Display3D))
                {
                    if (!this.currentViewIs3D(Ixritra.Desktop.GXNet.CEMAP.Current()))
                    {
                        string errorMessage = _("The current view is not a 3D view.");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(this.display, errorMessage);
                        strINIError += display.FormatINIErrorString(errorMessage);

                        valid = false;
                    }
                }
            }

            // The question is asked before any gridding, so a slow run is not started only to
            // discover files in the way. For example, with three lines of which two have files:
            // answering Yes regrids all three, while answering No keeps the two existing grids and
            // grids only the third.
            if (valid)
            {
                // If a grid file exists already, ask first so that some slow gridding
                // is not going to be wasted.

                string gridMethod = this.comboBoxControlDisplayMethod.strGetValue();
                // Only the three gridding methods write files. PIXEL_PLOT does not contain
                // "GRIDDING" and skips this check.
                if (gridMethod.Contains("GRIDDING"))
                {
                    string firstExistingGridFile = string.Empty;
                    int existingGridFileCount = 0;
                    using (CLST lineLST = GetLineLST())
                    {
                        for (int i = 0, lineLSTCount = lineLST.iSize(); i < lineLSTCount; i++)
                        {
                            string lineSymbString = string.Empty;
                            // Column 0 holds the line name, which is the same string Execute later
                            // passes to CreateDefaultGridFileName, so the names checked here match
                            // the files Execute would write.
                            lineLST.GtItem(0, i, ref lineSymbString);
                            string gridFile = this.CreateDefaultGridFileName(gridMethod, lineSymbString);
                            if (CSYS.iFileExist(gridFile) == 1)
                            {
                                ++existingGridFileCount;
                                if (existingGridFileCount == 1)
                                    firstExistingGridFile = gridFile;
                            }
                        }
                    }

                    // gridOKToOverwrite keeps the first existing file from an earlier answer, so
                    // validating again with the same file set does not ask twice.
                    if (existingGridFileCount > 0 && !(firstExistingGridFile.Equals(gridOKToOverwrite)))
                    {
                        string message;
                        string title;

                        if (existingGridFileCount == 1)
                        {
                            message = string.Format(_("Overwrite the \"{0}\" grid file?"), Path.GetFileName(firstExistingGridFile));
                            title = _("File Exists");
                        }
                        else
                        {
                            message = string.Format(_("Overwrite the \"{0}\" grid file and others (Yes)\nor use existing grids if present (No)?"), Path.GetFileName(firstExistingGridFile));
                            title = _("Files exist");
                        }

                        // Only No changes state. Yes leaves useExistingGrids as it was, and
                        // Execute then regrids every line.
                        if (DialogResult.No == MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            this.useExistingGrids = true;

                        this.gridOKToOverwrite = firstExistingGridFile;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Walks the tab pages in order and stops at the first page with a direct child BaseControl
        /// that reports invalid. It selects that page and expands the form. Controls nested deeper
        /// than a page's own child list are not examined.
        /// </summary>
        private void SetFocusForTabValidationError()
        {
            int i = 0; // 0-based index of page in error.
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                foreach (object o in page.Controls)
                {
                    if (o is BaseControl)
                    {
                        BaseControl control = o as BaseControl;
                        if (!control.bIsValid())
                        {
                            this.tabControl1.SelectedIndex = i;
                            // The expansion is needed because the advanced section may be
                            // collapsed and the invalid control would otherwise sit behind the
                            // button panel.
                            this.advancedButtonControl1.ExpandedState = true;   // Extend form so controls don't end
                                                                                // up behind button panel.
                            return; // The function's work is done.
                        }
                    }
                }
                ++i;
            }
        }

        /// <summary>
        /// The combo values are channel symbols stored as text, so they are parsed to ints. Both
        /// channels are locked just long enough to read their array sizes, and the finally block
        /// unlocks them whether or not the sizes match.
        /// </summary>
        private bool ValidateArrayChannelSizesAreEqual(out string msg)
        {
            msg = string.Empty;
            int dataSymb = int.Parse(this.dataArray.strGetValue());
            int depthArraySymb = int.Parse(this.depthArray.strGetValue());

            try
            {
                this.hDB.LockSymb(dataSymb, 0, -1);
                this.hDB.LockSymb(depthArraySymb, 0, -1);

                int dataArraySize = this.hDB.iGetChanArraySize(dataSymb);
                int depthArraySize = this.hDB.iGetChanArraySize(depthArraySymb);

                // For example, a 30-column data array with a 20-column depth array gives "depth
                // array size [20] ... data array size [30]" and a false return.
                if (dataArraySize != depthArraySize)
                {
                    msg = string.Format(_("The depth array size [{0}] is not the same as the data array size [{1}]"), depthArraySize, dataArraySize);
                    return false;
                }
            }
            finally
            {
                this.hDB.UnLockSymb(dataSymb);
                this.hDB.UnLockSymb(depthArraySymb);
            }

            return true;
        }

        /// <summary>
        /// The display texts are translated, while the stored values are the untranslated codes
        /// that GetLineLST compares against.
        /// </summary>
        private void PopulateLineSelectionControl()
        {
            this.lineSelectionControl.AddItem(_("All lines"), AllLines);
            this.lineSelectionControl.AddItem(_("Selected lines"), SelectedLines);
            this.lineSelectionControl.AddItem(_("Displayed line"), DisplayedLine);
        }

        /// <summary>
        /// The values are numeric codes. Execute passes them through as the ZONE and METHOD
        /// settings and parses them with int.Parse for pixel plots. The ini default "3" preselects
        /// histogram equalization.
        /// </summary>
        private void PopulateColorMethodControl()
        {
            this.colorMethod.AddItem(_("As last displayed"), _n("6"));
            this.colorMethod.AddItem(_("Default"), _n("0"));
            this.colorMethod.AddItem(_("Histogram equalization"), _n("3"));
            this.colorMethod.AddItem(_("Normal distribution"), _n("2"));
            this.colorMethod.AddItem(_("Linear"), _n("1"));
            this.colorMethod.AddItem(_("Logarithmic"), _n("5"));
        }

        /// <summary>
        /// These four codes are what Execute, CreateDefaultGridFileName and the enable logic
        /// compare against literally, after upper-casing.
        /// </summary>
        private void PopulateGridDisplayMethodControl()
        {
            this.comboBoxControlDisplayMethod.AddItem(_("minimum curvature gridding"), _n("MINCURV_GRIDDING"));
            this.comboBoxControlDisplayMethod.AddItem(_("inverse distance weighting"), _n("IDW_GRIDDING"));
            this.comboBoxControlDisplayMethod.AddItem(_("direct gridding"), _n("DIRECT_GRIDDING"));
            this.comboBoxControlDisplayMethod.AddItem(_("pixel plot"), _n("PIXEL_PLOT"));
        }

        #region Database functions

        /// <summary>
        /// The database and channels must be loaded first because the extent calculation reads
        /// lines through hDB and uses the data/depth state that loading sets up.
        /// </summary>
        private void SetupForDatabase()
        {
            LoadCurrentDatabaseAndPopulateControls();

            // Calculate maximum section length and set to defaults.
            CalculateSectionExtents();
        }

        /// <summary>
        /// Entry point for plotting 3D from within the GXNet 3D viewer.
        /// </summary>
        [CGXAttribute()]
        public void RunFrom3D()
        {
            // The flag is set before Run so that InitializeForm hides the display options.
            this.plotFromInside3DViewer = true;
            Run();
        }

        /// <summary>
        /// Entry point for running form from within the SectionGrid.gx.
        /// </summary>
        [CGXAttribute()]
        public void GridCDICrooked()
        {
            // Update text of form to indicate crooked section grid.
            Text = _("Crooked Grid from a CDI Database");

            // Aborts unless a map is current and its current view passes isCurrentSectionCrooked.
            // The flag below is set only after that check succeeds.
            if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() == 0 || !isCurrentSectionCrooked(Ixritra.Desktop.GXNet.CEMAP.Current()))
                CSYS.Abort(_("this method requires that the current view be a crooked section view."));

            this.plotToExisting2DCrookedSectionView = true;

            // From here the flow is the same as a plain Run, apart from the flag that routes
            // output to gridimg1.gx.
            Run();
        }


        /// <summary>
        /// Also the entry point for the GX.
        /// </summary>
        [CGXAttribute()]
        public void Run()
        {
            // OK is the default so that non-interactive runs, which never show the dialog, go
            // straight to Execute after initialization.
            DialogResult dialogResult = DialogResult.OK;

            try
            {
                InitializeForm();

                if (0 != CSYS.iInteractive())
                    dialogResult = ShowDialog();
            }
            catch (System.ApplicationException e)
            {
                // An ApplicationException with a message aborts with that message. One without a
                // message is treated as a cancel, so Execute is not run.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    dialogResult = DialogResult.Cancel; // Treat it as a cancel for script errors.
            }
            catch (System.Exception e)
            {
                // Any other failure during setup aborts with the form name and the exception text.
                CSYS.Abort("Failure in the \"" + Name + "\" GX.NET Form (" + e.Message + ")");
            }

            // Handle Dialog Result
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    // An exception with an empty message ends the run silently, while any other
                    // message aborts the GX with that text.
                    Execute();
                }
                catch (System.Exception e)
                {
                    // Ignore if this is just a signal that we are cancelling running the GX
                    // without displaying a warning
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Processes each selected line independently. It extracts and trims the line's arrays,
        /// builds depths, then either grids to a file or pixel-plots, and finally displays the
        /// result according to the mode. Lines that cannot be handled are skipped with a reason
        /// written to the section log. The log is opened in an editor at the end when it is not
        /// empty and the run is interactive.
        /// </summary>
        private void Execute()
        {
            // [Re]Create log file.
            string sectionErrorLog = _("Section.log");
            // The log is deleted first so reasons from a previous run cannot survive. It is
            // reopened fresh by the StreamWriter below.
            if (File.Exists(sectionErrorLog))
                File.Delete(sectionErrorLog);

            // Crooked section view
            string curView = "";

            // Saved because child GXs below are run with interactive mode forced off, and the
            // original mode must be put back after each of them.
            int iInteractiveOriginalValue = CSYS.iInteractive();

            Ixritra.Desktop.GXNet.CEMAP Map = null;
            CMAP lockedMap = null;
            CMVIEW MapView = null;

            try
            {
                // A view name is needed only for the crooked-view and 3D targets. In the crooked
                // case the current view is always used. For 3D, an interactive run records the
                // view under GRIDCDI VIEW so a script can replay it, and a non-interactive run
                // reads that value back and aborts if it is empty.
                if (this.plotToExisting2DCrookedSectionView)
                {
                    Map = Ixritra.Desktop.GXNet.CEMAP.Current();
                    Map.IGetCurrentView(ref curView);
                }
                else if (!this.display.Enabled || (!this.display.strGetValue().Equals(Display2D) && !this.display.strGetValue().Equals(DoNotDisplay)))
                {
                    // Get the current map.
                    Map = Ixritra.Desktop.GXNet.CEMAP.Current();

                    if (CSYS.iInteractive() != 0)
                    {
                        // If running interactively, set the view symb to current.
                        Map.IGetCurrentView(ref curView);
                        // Remember view for non-interactive use, e.g. in a script.
                        CSYS.SetString("GRIDCDI", "VIEW", curView);
                    }
                    else
                    {
                        CSYS.GtString("GRIDCDI", "VIEW", ref curView);
                        if (curView.Length == 0)
                            CSYS.Abort(_("The VIEW parameter must be defined in non-interactive mode if plotting to a 3D view."));
                    }
                }

                // Upper-cased once so every comparison below matches regardless of how the value
                // was stored.
                String displayMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

                bool useNegativeDepthsDown = this.useNegativeDepthsDown.Checked;
                // The blank first item that PopulateElevationChannelControl inserts yields an
                // empty name, which means no elevation channel.
                bool useElevationArray = !String.IsNullOrEmpty(this.elevationControl.strGetName());
                // A value of -1e32 in either edit means "not set". It is replaced per line by the
                // fallback chain inside the gridding branch.
                double cellSizeX = this.editRealControlCellSizeX.dGetValue();
                double cellSizeZ = this.editRealControlCellSizeZ.dGetValue();

                // These channels are used to initialize output channel names, so lock
                // them for the duration of the GX.
                if (!displayMethod.Equals("NONE"))
                {
                    // These locks are held for the whole run and released by UnLockAllSymb in the
                    // finally block at the end.
                    if (this.isSeparateDepthArray)
                        this.FindAndLockChannel(this.depthArray.strGetName());

                    if (useElevationArray)
                        this.FindAndLockChannel(this.elevationControl.strGetName());
                }

                string dbName = string.Empty;
                string dbBaseName = string.Empty;
                hDB.IGetName(0, ref dbName);
                CSTR.IFileNamePart(dbName, ref dbBaseName, 0);

                using (CLST lineLST = this.GetLineLST())
                {
                    // Work buffers shared by all lines. GetLineArraysAndValidity overwrites them
                    // for each line, so no line's data leaks into the next one's results.
                    using (CVV fidVVx = CVV.CreateExt(5, 0)) // Does an easier fid domain comparison.
                    using (CVV fidVVy = CVV.CreateExt(5, 0)) // Does an easier fid domain comparison.
                    using (CVA DataVA = CVA.CreateExt(5, 0, numberOfVAColumns))
                    using (CVA DepthVA = CVA.CreateExt(5, 0, numberOfVAColumns))
                    using (CVV ElevVV = CVV.CreateExt(5, 0))
                    using (CVV distVV = CVV.CreateExt(5, 0))
                    using (CVV p = CVV.CreateExt(5, 0))
                    using (CVV values = CVV.CreateExt(5, 0))
                    using (CIPJ fromIPJ = CIPJ.Create())
                    using (CIPJ viewIPJ = CIPJ.Create())
                    {
                        // Get the projection of the X channel.
                        this.hDB.GetIPJ(XCh, fromIPJ);

                        // Every line that is skipped writes one sentence here, naming the line and
                        // the reason.
                        using (StreamWriter outfile = new StreamWriter(sectionErrorLog))
                        {
                            int lineCount = lineLST.iSize();
                            this.numberOfSections = lineCount;
                            
                            for (int s = 0; s < lineCount; s++)
                            {
                                string sectionSymbString = string.Empty;
                                int sectionSymb = -1;
                                // Each list item gives both the line name, used in file names and
                                // messages, and its symbol, used to read channels.
                                lineLST.GtSymbItem(s, ref sectionSymbString, ref sectionSymb);

                                // Lines with fewer than two usable points after trimming are
                                // skipped before any file name is built.
                                if (!GetLineArraysAndValidity(sectionSymb, fidVVx, fidVVy, distVV, DataVA, DepthVA, ElevVV))
                                {
                                    outfile.WriteLine(String.Format(_("Skipping Line {0}: Chosen channels do not have a subset of non-dummy values."), sectionSymbString));
                                    continue;
                                }

                                // Number of rows left after trimming. It matches the row count of
                                // DataVA and the length of distVV.
                                int length = distVV.iLength();

                                string gridFile = CreateDefaultGridFileName(displayMethod, sectionSymbString);

                                TypeOfGridExecution typeOfExecution = TypeOfGridExecution.SectionGrid;

                                // The progress state is saved here and restored at the end of each
                                // iteration, so each line's gridding can drive the progress bar
                                // from the start.
                                int oldProgressVal = CSYS.iProgState();
                                CSYS.Progress(1);   // Free progress bar to run again.

                                // A regrid happens when the grid file is missing or when the user
                                // did not choose to reuse existing grids. If the file exists and
                                // reuse was chosen, typeOfExecution stays SectionGrid and the
                                // existing file goes straight to the display branch.
                                if (displayMethod.Equals("NONE"))
                                {
                                    typeOfExecution = TypeOfGridExecution.EmptyView;
                                }
                                else if (CSYS.iFileExist(gridFile) == 0 || !this.useExistingGrids)
                                {
                                    CSYS.ProgName(displayMethod.Contains("GRIDDING") ? string.Format(_("Gridding line {0}"), sectionSymbString) : string.Format(_("Displaying line {0}"), sectionSymbString), 0);

                                    // A dummy fiducial start counts as 0 and a dummy increment as
                                    // 1. For example, an X channel with a dummy start and an
                                    // increment of 1 compares equal to a Y channel with start 0
                                    // and increment 1.
                                    double prim_fid_xStart = fidVVx.rGetFidStart() != Ixritra.Core.Data.DoubleDummy ? fidVVx.rGetFidStart() : 0;
                                    double prim_fid_xIncr = fidVVx.rGetFidIncr() != Ixritra.Core.Data.DoubleDummy ? fidVVx.rGetFidIncr() : 1;

                                    double prim_fid_yStart = fidVVy.rGetFidStart() != Ixritra.Core.Data.DoubleDummy ? fidVVy.rGetFidStart() : 0;
                                    double prim_fid_yIncr = fidVVy.rGetFidIncr() != Ixritra.Core.Data.DoubleDummy ? fidVVy.rGetFidIncr() : 1;

                                    // Gridding assumes that X, Y, data, depth and elevation all
                                    // share one fiducial base. Any start or increment mismatch
                                    // with X skips the line rather than resampling.
                                    if (prim_fid_xStart != prim_fid_yStart || prim_fid_xIncr != prim_fid_yIncr)
                                    {
                                        outfile.WriteLine(String.Format(_("Skipping Line {0}: Unable to grid data with differing fiducial start/increments for X/Y channels."), sectionSymbString));
                                        continue;
                                    }

                                    double dataFidStart = DataVA.rGetFidStart() != Ixritra.Core.Data.DoubleDummy ? DataVA.rGetFidStart() : 0;
                                    double dataFidIncr = DataVA.rGetFidIncr() != Ixritra.Core.Data.DoubleDummy ? DataVA.rGetFidIncr() : 1;

                                    if (prim_fid_xStart != dataFidStart || prim_fid_xIncr != dataFidIncr)
                                    {
                                        outfile.WriteLine(String.Format(_("Skipping Line {0}: Unable to grid data with differing fiducial start/increments for data and X/Y channels."), sectionSymbString));
                                        continue;
                                    }

                                    if (isSeparateDepthArray)
                                    {
                                        double depthFidStart = DepthVA.rGetFidStart() != Ixritra.Core.Data.DoubleDummy ? DepthVA.rGetFidStart() : 0;
                                        double depthFidIncr = DepthVA.rGetFidIncr() != Ixritra.Core.Data.DoubleDummy ? DepthVA.rGetFidIncr() : 1;

                                        if (prim_fid_xStart != depthFidStart || prim_fid_xIncr != depthFidIncr)
                                        {
                                            outfile.WriteLine(String.Format(_("Skipping Line {0}: Unable to grid data with differing fiducial start/increments for depth and X/Y channels."), sectionSymbString));
                                            continue;
                                        }
                                    }
                                    
                                    if (useElevationArray)
                                    {
                                        double elevFidStart = ElevVV.rGetFidStart() != Ixritra.Core.Data.DoubleDummy ? ElevVV.rGetFidStart() : 0;
                                        double elevFidIncr = ElevVV.rGetFidIncr() != Ixritra.Core.Data.DoubleDummy ? ElevVV.rGetFidIncr() : 1;

                                        if (prim_fid_xStart != elevFidStart || prim_fid_xIncr != elevFidIncr)
                                        {
                                            outfile.WriteLine(String.Format(_("Skipping Line {0}: Unable to grid data with differing fiducial start/increments for elevation and X/Y channels."), sectionSymbString));
                                            continue;
                                        }
                                    }

                                    // Get the depth values to grid.
                                    if (isSeparateDepthArray)
                                    {
                                        if (useElevationArray)
                                        {
                                            // With an elevation channel, depths are combined with
                                            // elevations, and the checkbox flag is passed through.
                                            // Without one, the depths are sign-flipped by
                                            // Trans(0.0, -1.0) unless negative depths already
                                            // point down.
                                            DepthVA.AddElevationsVVToDepths(ElevVV, useNegativeDepthsDown ? 1 : 0);
                                        }
                                        else
                                        {
                                            if (!useNegativeDepthsDown)
                                                DepthVA.Trans(0.0, -1.0);
                                        }
                                    }
                                    else
                                    {
                                        // Without a separate depth array, every row receives the
                                        // same baseVV profile, so each fiducial uses identical
                                        // depths. The elevation, if any, is then added with flag 1
                                        // to drape that profile along the line.
                                        DepthVA.SetLn(length);
                                        for (int i = 0; i < length; i++)
                                            DepthVA.SetVV(i, 0, baseVV);

                                        // Use the [possibly constant elevation] channel to drape only.
                                        if (useElevationArray)
                                            DepthVA.AddElevationsVVToDepths(ElevVV, 1);
                                    }

                                    // The view projection starts as a copy of the X channel's
                                    // projection and is then turned into a crooked section along
                                    // this line's distance and X/Y values.
                                    fromIPJ.Copy(viewIPJ);
                                    viewIPJ.SetCrookedSectionView(distVV, fidVVx, fidVVy, 0);

                                    // Distance values for each array element.
                                    p.SetLen(0);
                                    // p gets one distance per VA element, matching the row-major
                                    // order of GetFullVV. For example, 3 rows of 4 columns give 12
                                    // values, in which each row's distance is repeated 4 times.
                                    values.SetLen(numberOfVAColumns);
                                    for (int i = 0; i < length; i++)
                                    {
                                        values.FillReal(distVV.rGetReal(i));
                                        p.Append(values);
                                    }

                                    if (displayMethod.Equals("MINCURV_GRIDDING") || displayMethod.Equals("IDW_GRIDDING") || displayMethod.Equals("DIRECT_GRIDDING"))
                                    {
                                        // Remove dummies before gridding.
                                        CVV zWork = DepthVA.GetFullVV();
                                        CVV pWork = DataVA.GetFullVV();

                                        // Lines whose depth or data values are entirely dummy are
                                        // skipped before the joint dummy removal, each with its
                                        // own message.
                                        int dummiesCountInChan = zWork.iCountDummies(0, -1);
                                        if (dummiesCountInChan == zWork.iLength())
                                        {
                                            outfile.WriteLine(String.Format(_("Skipping Line {0}: The depth data are all dummies."), sectionSymbString));
                                            continue;
                                        }

                                        dummiesCountInChan = pWork.iCountDummies(0, -1);
                                        if (dummiesCountInChan == pWork.iLength())
                                        {
                                            outfile.WriteLine(String.Format(_("Skipping Line {0}: The data are all dummies."), sectionSymbString));
                                            continue;
                                        }

                                        // Dummies are removed jointly from the three parallel VVs.
                                        // If nothing remains, the line is skipped with the "no
                                        // data" message.
                                        CVVU.RemoveDummy3(p, zWork, pWork);

                                        if (zWork.iLength() == 0)
                                        {
                                            outfile.WriteLine(String.Format(_("Skipping Line {0}: There is no data where either the depth or data is not dummy."), sectionSymbString));
                                            continue;
                                        }
                                        
                                        if (displayMethod.Equals("DIRECT_GRIDDING") || displayMethod.Equals("IDW_GRIDDING"))
                                        {
                                            // The cell size falls back from the user's X value to
                                            // defaultCellSizeX. Z falls back from the user's value
                                            // to DefaultCellSizeZ and then to X. cellSizeX and
                                            // cellSizeZ are declared outside the loop, so once a
                                            // default is filled in for one line, later lines keep
                                            // it.
                                            if (cellSizeX == Ixritra.Core.Data.DoubleDummy)
                                            {
                                                cellSizeX = this.defaultCellSizeX;
                                            }

                                            if (cellSizeX == Ixritra.Core.Data.DoubleDummy)
                                            {
                                                outfile.WriteLine(String.Format(_("Skipping Line {0}: Unable to calculate a default cell size for the gridding process."), sectionSymbString));
                                                continue;
                                            }

                                            if (cellSizeZ == Ixritra.Core.Data.DoubleDummy)
                                                cellSizeZ = this.DefaultCellSizeZ(null);

                                            if (cellSizeZ == Ixritra.Core.Data.DoubleDummy)
                                                cellSizeZ = cellSizeX;

                                            // The extent spans distance in X and depth in Y. For
                                            // example, distances 0 to 1000 with a cell of 25 give
                                            // nx = 40, and depths -200 to 0 with a cell of 10 give
                                            // ny = 20.
                                            double xmin = Ixritra.Core.Data.DoubleDummy, ymin = Ixritra.Core.Data.DoubleDummy, xmax = Ixritra.Core.Data.DoubleDummy, ymax = Ixritra.Core.Data.DoubleDummy;

                                            p.RangeDouble(ref xmin, ref xmax);
                                            zWork.RangeDouble(ref ymin, ref ymax);
                                            int nx = (int)Math.Ceiling((xmax - xmin) / cellSizeX);
                                            int ny = (int)Math.Ceiling((ymax - ymin) / cellSizeZ);
                                            
                                            // The grid object is created with rows (ny) first and
                                            // columns (nx) second. It is filled by the gridding
                                            // call and then written to the file.
                                            using (CPG XYZGridObject = CPG.Create(ny, nx, 5))
                                            {
                                                if (displayMethod.Equals("IDW_GRIDDING"))
                                                {
                                                    using(CREG Reg = CREG.Create(32))
                                                    {
                                                        // The weighting, search and blanking values come
                                                        // from IDWGriddingAdvancedOptions, which the
                                                        // advanced button also edits. Together with the grid
                                                        // origin and cell sizes they are passed to
                                                        // IDWGriddingVV through the REG.
                                                        IDWGriddingAdvancedOptions advancedOptions = new IDWGriddingAdvancedOptions();
                                                        double wt_power, wt_slope, search_radius, blanking_distance;
                                                        advancedOptions.GetWeightingParameters(out wt_power, out wt_slope, out search_radius, out blanking_distance);
                                                        Reg.SetReal("X0", xmin);
                                                        Reg.SetReal("Y0", ymin);
                                                        Reg.SetReal("DX", cellSizeX);
                                                        Reg.SetReal("DY", cellSizeZ);
                                                        Reg.SetReal("WT_POWER", wt_power);
                                                        Reg.SetReal("WT_SLOPE", wt_slope);
                                                        Reg.SetReal("SEARCH_RADIUS", search_radius);
                                                        Reg.SetReal("BLANKING_DISTANCE", blanking_distance);
                                                        Reg.SetInt("LOG", 0);
                                                        CPGU.IDWGriddingVV(XYZGridObject, p, zWork, pWork, Reg);
                                                    }
                                                }
                                                else
                                                {
                                                    // Direct gridding receives the same origin and cell
                                                    // sizes directly as arguments instead of through a
                                                    // REG.
                                                    CPGU.DirectGriddingVV(XYZGridObject, xmin, ymin, cellSizeX, cellSizeZ, 0.0, p, zWork, pWork, 2);
                                                }

                                                // The file is written with the crooked-section
                                                // projection and with xmin/ymin as origin, so the
                                                // grid lines up with distance along the section.
                                                using(CIMG img = CIMG.CreateNewFile(5, 1, nx, ny, gridFile))
                                                {
                                                    img.SetPG(XYZGridObject);
                                                    img.SetIPJ(viewIPJ);
                                                    img.SetInfo(cellSizeX, cellSizeZ, xmin, ymin, 0.0);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Minimum curvature takes one cell size. It falls back
                                            // to DefaultCellSize, the geometric mean of the X and
                                            // Z defaults, and the line is skipped if no size can
                                            // be found.
                                            double mcCellSize = cellSizeX;
                                            if (mcCellSize == Ixritra.Core.Data.DoubleDummy)
                                                mcCellSize = this.DefaultCellSize(DepthVA);

                                            if (mcCellSize == Ixritra.Core.Data.DoubleDummy)
                                            {
                                                outfile.WriteLine(String.Format(_("Skipping Line {0}: Unable to calculate a default cell size for the gridding process."), sectionSymbString));
                                                continue;
                                            }

                                            // XY and DSF are cleared so the RGRD run takes
                                            // positions from the distance VV and the
                                            // crooked-section projection passed to RunVV. The
                                            // remaining options come from the control file written
                                            // below.
                                            CSYS.SetReal("MINIMUM_CURVATURE",     "CS", mcCellSize);
                                            CSYS.SetString("MINIMUM_CURVATURE",      "XY", ""); // will use distance channel
                                            CSYS.SetString("MINIMUM_CURVATURE",      "DSF", ""); // will use crooked section view ipj
                                            
                                            // Use the advanced options to build the control file.
                                            MinimumCurvatureAdvancedOptions mca = new MinimumCurvatureAdvancedOptions();
                                            mca.CellSize = mcCellSize;
                                            mca.WriteControlFile("SectionFromData_Rangrid.ctl");

                                            CRGRD.RunVV(p, zWork, pWork, viewIPJ, "SectionFromData_Rangrid.ctl", gridFile);
                                        }

                                        // With an elevation channel, the finished grid is clipped
                                        // against the topography given by distance and elevation.
                                        if (useElevationArray)
                                            GridGXUtils.ClipGridToTopography(gridFile, distVV, ElevVV);
                                    }
                                    else if (displayMethod.Equals("PIXEL_PLOT"))
                                    {
                                        typeOfExecution = TypeOfGridExecution.PixelPlot;
                                    }

                                }

                                // Pixel plots draw DataVA directly into a map view through a
                                // colour transform built from the zone file and colour method. No
                                // grid file is written.
                                if (typeOfExecution == TypeOfGridExecution.PixelPlot)
                                {
                                    using (CITR colorTransform = CITR.CreateFile(zoneFile.ZoneFile))
                                    {
                                        int iColorMethod = int.Parse(colorMethod.strGetValue());
                                        Ixritra.GX.CrookedSections.DisplayCrookedSectionData3D.SetUpColourTransform(colorTransform, DataVA, iColorMethod);

                                        if (Map == null)
                                            Map = Ixritra.Desktop.GXNet.CEMAP.Current();

                                        try
                                        {
                                            lockedMap = Map.Lock();
                                            using(CMVIEW mv = CMVIEW.Create(lockedMap, curView, 2))
                                            {
                                                // Names the plot group after the line and data
                                                // array. For example, line "L10" with array "Res"
                                                // gives "PIX_L10_Res".
                                                string channelWithTargetArraySize = string.Format("PIX_{0}_{1}", sectionSymbString, this.dataArray.strGetName());

                                                InitializeViewProjectionIfNotSet(fromIPJ, mv);

                                                mv.SetWorkingIPJ(fromIPJ);
                                                // The 2D plot positions pixels by distance, while
                                                // the 3D plot uses the X and Y fiducial VVs.
                                                if (this.plotToExisting2DCrookedSectionView || this.display.strGetValue().Equals(Display2D))
                                                    CMVU.CDIPixelPlot(mv, channelWithTargetArraySize, DataVA, DepthVA, distVV, colorTransform);
                                                else
                                                    CMVU.CDIPixelPlot3D(mv, channelWithTargetArraySize, DataVA, DepthVA, fidVVx, fidVVy, colorTransform);
                                            }
                                        }
                                        finally
                                        {
                                            // The map is unlocked and both references cleared
                                            // after every pixel-plot line. The next line locks it
                                            // again, and the outer finally sees lockedMap as null
                                            // and does not unlock a second time.
                                            if (Map != null)
                                                Map.UnLock();

                                            Map = null;
                                            lockedMap = null;
                                        }
                                    }
                                }
                                else
                                {
                                    // With a crooked view target, the grid is drawn by gridimg1.gx
                                    // with its settings placed in GRIDIMG1. NEW is set to "0", and
                                    // interactive mode is forced off around the call so the child
                                    // GX does not prompt for each line.
                                    if (this.plotToExisting2DCrookedSectionView)
                                    {
                                        CSYS.SetString("GRIDIMG1", "NEW", "0");
                                        CSYS.SetString("GRIDIMG1", "GRID", gridFile);
                                        CSYS.SetString("GRIDIMG1", "COLOR", this.zoneFile.ZoneFile);
                                        CSYS.SetString("GRIDIMG1", "ZONE", this.colorMethod.strGetValue());

                                        CSYS.SetInteractive(0); // Run in non-interactive mode.
                                        CSYS.iRunGX(this, "gridimg1.gx");
                                        CSYS.SetInteractive(iInteractiveOriginalValue); // Restore to original state.
                                    }
                                    else if (this.display.strGetValue().Equals(Display2D))
                                    {
                                        // Change the grid to display on autoload if interactive
                                        CSYS.SetString("SECTION_VERTICAL_EXAGGERATION", "GRID", gridFile);

                                        // 2D adds the grid as a project document with flag 1 and
                                        // also sets it as the SECTION_VERTICAL_EXAGGERATION grid.
                                        // "N" adds it with flag 0.
                                        CPROJ.iAddDocument(gridFile, TranslateForm._n("Grid"), 1);
                                    }
                                    else if (this.display.strGetValue().Equals(DoNotDisplay))
                                    {
                                        CPROJ.iAddDocument(gridFile, TranslateForm._n("Grid"), 0);
                                    }
                                    else
                                    {
                                        // 3D plotting of grid within crooked section view

                                        if (Map == null)
                                        {
                                            // For 3D, the map is locked and the view created once,
                                            // on the first line. Both stay open for later lines
                                            // and are released only in the finally block.
                                            Map = Ixritra.Desktop.GXNet.CEMAP.Current();
                                            Map.IGetCurrentView(ref curView);
                                        }

                                        if (lockedMap == null)
                                        {
                                            lockedMap = Map.Lock();
                                            MapView = CMVIEW.Create(lockedMap, curView, 2);
                                        }

                                        InitializeViewProjectionIfNotSet(fromIPJ, MapView);

                                        // Settings for the 3D plot are passed through the
                                        // SECTIONPLOT3D group. The TABLE value set last, the zone
                                        // file, is the one left in place.
                                        CSYS.SetString("SECTIONPLOT3D", "GRID",   gridFile);
                                        CSYS.SetString("SECTIONPLOT3D", "TABLE",  GXUtilities.GetDefaultColorTableFileName(""));
                                        CSYS.SetString("SECTIONPLOT3D", "METHOD", this.colorMethod.strGetValue());
                                        CSYS.SetString("SECTIONPLOT3D", "TABLE",  this.zoneFile.ZoneFile);
                                        CSYS.SetString("SECTIONPLOT3D", "VIEW",   curView);

                                        // Forced non-interactive so the 3D plot uses the settings
                                        // above instead of asking, then restored to the saved
                                        // mode.
                                        CSYS.SetInteractive(0); // Non-interactive
                                        
                                        using(PlotCrookedSectionGrid3D crookedSection3DPlot1 = new PlotCrookedSectionGrid3D())
                                        {
                                            crookedSection3DPlot1.RunWithView(lockedMap, MapView);
                                        }

                                        CSYS.SetInteractive(iInteractiveOriginalValue); // Restore to original state.
                                    }
                                }

                                // Restores the progress state saved before this line's work.
                                CSYS.Progress(oldProgressVal);  // Reset progress.

                            } // End for loop on section selected.
                        } // End outfile using block.
                    }

                } // End of lineLST using block.

            } // end outer try block
            finally
            {
                // Releases the 3D view and the map lock that may still be held from the 3D branch.
                // UnLockAllSymb then frees the channels locked for the run.
                if (MapView != null)
                    MapView.Dispose();

                if (lockedMap != null)
                    Map.UnLock();

                hDB.UnLockAllSymb();
            }
 
            // The log is read only by size. An empty log is deleted, while a non-empty one is
            // opened through edit.gx in interactive runs with a fixed window title.
            if (File.Exists(sectionErrorLog))
            {
                long fileSize = 0L;
                using (FileStream fs = File.OpenRead(sectionErrorLog))
                {
                    fileSize = fs.Length;
                }

                if (fileSize > 0L)
                {
                    if (CSYS.iInteractive() == 1)
                    {
                        // Call the editor to display the log file
                        CSYS.SetString(TranslateForm._n("EDIT"), TranslateForm._n("CHILD"), _("Crooked Section Report"));  // Window title
                        CSYS.SetString(TranslateForm._n("EDIT"), TranslateForm._n("FILE"), sectionErrorLog);  // File to display
                        CSYS.iRunGX("edit.gx");
                    }
                }
                else  // Delete empty log file
                {
                    File.Delete(sectionErrorLog);
                }
            }
        }

        /// <summary>
        /// Gives the view a projection only when it has none. That projection is a copy of the
        /// channel projection with the orientation cleared, so a plain projection is used instead
        /// of a section orientation.
        /// </summary>
        private static void InitializeViewProjectionIfNotSet(CIPJ hXIPJ, CMVIEW hMVIEW)
        {
            if (1 == hMVIEW.iIsProjectionEmpty())
            {
                using (CIPJ viewIPJ = CIPJ.Create())
                {
                    hXIPJ.Copy(viewIPJ);
                    viewIPJ.ClearOrientation();
                    hMVIEW.SetIPJ(viewIPJ);
                }
            }
        }

        /// <summary>
        /// Locks the map, reads the current view's projection and returns true only when its
        /// orientation value equals 6. The view, the lock and the projection are released in the
        /// finally block.
        /// </summary>
        private bool isCurrentSectionCrooked(Ixritra.Desktop.GXNet.CEMAP EMap)
        {
            CMAP pMap = null;
            CMVIEW lpMV = null;
            CIPJ lpIPJ = null;
            int orientation = 0;
            try
            {
                string curView = string.Empty;
                EMap.IGetCurrentView(ref curView);

                pMap = EMap.Lock();

                lpMV = CMVIEW.Create(pMap, curView, 0);
                lpIPJ = CIPJ.Create();

                lpMV.GetIPJ(lpIPJ);
                orientation = lpIPJ.iGetOrientation();
            }
            finally
            {
                if (lpMV != null)
                    lpMV.Dispose();

                EMap.UnLock();

                if (lpIPJ != null)
                    lpIPJ.Dispose();
            }

            return orientation == 6;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// On failure the dialog is kept open instead of closing with OK. On success, both ini
        /// groups are written to disk so the next run restores these values.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (false == this.bValidateDialog())
                {
                    // m_btnOK carries DialogResult.OK, so resetting it to None is what keeps the
                    // form open.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
                iniCDI.SyncDiskToMatchCurrentControls();

                // Save parameters for use on next invocation.
                if (CSYS.iInteractive() == 1)
                {
                    // The expanded state and tab index are stored only in interactive runs,
                    // matching the fact that InitializeForm reads them back only in interactive
                    // runs.
                    CSYS.SetString(this.ini.GroupName, "EXPANDED_STATE", this.advancedButtonControl1.ExpandedState.ToString());
                    CSYS.SetString(this.ini.GroupName, "SELECTED_TAB", this.tabControl1.SelectedIndex.ToString());
                }
            }

            catch (System.Exception error)
            {
                if (error.Message.Length > 0)
                {
                    MessageBox.Show(error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // Clears the pending GX error state so the user can correct the input and press OK
                // again.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Units Scaling Methods

        /// <summary>
        /// Uses the projection's own unit scale when it is not dummy. Otherwise it looks up a scale
        /// by the unit name the projection returned.
        /// </summary>
        private double GetUnitsScaling(CIPJ ipj)
        {
            double unitScaling = 1.0;
            string s = string.Empty;
            ipj.IGetUnits(ref unitScaling, ref s);

            if (unitScaling != Ixritra.Core.Data.DoubleDummy)
                return unitScaling;

            return this.GetUnitsScaling(s);
        }

        /// <summary>
        /// Scale of a channel's unit string. An empty unit falls through to the global default unit
        /// in GetUnitsScaling(string).
        /// </summary>
        private double GetChannelUnitsScaling(int channelSymb)
        {
            string s = string.Empty;
            this.hDB.IGetChanUnit(channelSymb, ref s);
            return this.GetUnitsScaling(s);
        }
        
        /// <summary>
        /// An empty unit name is replaced by the MONTAJ.DEFAULT_UNIT global. rUnitScale gets 1.0 as
        /// its fallback for names it cannot resolve.
        /// </summary>
        private double GetUnitsScaling(string units)
        {
            if (String.IsNullOrEmpty(units))
                CSYS.IiGlobal("MONTAJ.DEFAULT_UNIT", ref units);

            return CIPJ.rUnitScale(units, 1.0);
        }

        #endregion

        #region Database and Channel Method

        /// <summary>
        /// Runs once, since an existing hDB returns at once. The order matters: X/Y scaling must
        /// exist before channel scaling, and UpdateDataArrayInfo must run before
        /// PopulateDepthControl because the depth list is filtered by the data array's column count
        /// and depends on isSeparateDepthArray.
        /// </summary>
        private void LoadCurrentDatabaseAndPopulateControls()
        {
            if (hDB != null)
                return;

            hEDB = Ixritra.Desktop.GXNet.CEDB.Current();
            hEDB.IGetName(ref currentDatabase);

            // Get current line symb and channels.
            if (CSYS.iInteractive() == 1)
            {
                // Interactive runs take the line from the edit database and record it under
                // GRIDCDI LINE, so a later script can replay the "Displayed line" choice.
                hEDB.IGetCurLine(ref CurrentLine);
                this.currentLineSymb = hEDB.GetCurLineSymb();
                CSYS.SetString("GRIDCDI", "LINE", CurrentLine);
            }

            hDB = hEDB.Lock();

            this.numberOfSections = this.GetNumberOfSections();

            XCh = hDB.GetXYZChanSymb(0);
            YCh = hDB.GetXYZChanSymb(1);

            // Without current X and Y channels, distances cannot be computed, so the GX aborts
            // here.
            if (XCh == -1 || YCh == -1)
                CSYS.Abort(_("The current database does not contain current X or Y channels."));

            // X and Y stay locked for the form's lifetime, because every line read in
            // GetLineArraysAndValidity uses them.
            hDB.LockSymb(XCh, 0, -1);
            hDB.LockSymb(YCh, 0, -1);

            using (CIPJ lpIPJ = CIPJ.Create())
            {
                hDB.GetIPJ(XCh, lpIPJ);
                this.xyUnitsScaling = this.GetUnitsScaling(lpIPJ);
            }

            // Get line symbol from code if not in interactive mode.
            if (CSYS.iInteractive() == 0 && this.lineSelectionControl.strGetValue().Equals(DisplayedLine))
            {
                // In scripts, "Displayed line" relies on GRIDCDI LINE. It aborts if the value is
                // missing or names a line not found in the database.
                CSYS.GtString("GRIDCDI", "LINE", ref CurrentLine);

                if (string.IsNullOrEmpty(CurrentLine))
                    CSYS.Abort(_("the GRIDCDI.LINE parameter must be defined when running in script or non-interactive mode."));

                currentLineSymb = hDB.FindSymb(CurrentLine, 1);
                if (currentLineSymb == -1)
                    CSYS.Abort(string.Format(_("The line \"{0}\" specified in the script does not exist in the database"), CurrentLine));
            }

            PopulateElevationChannelControl();
            PopulateDataChannelControl();
            this.UpdateDataArrayInfo();
            PopulateDepthControl();
        }

        /// <summary>
        /// Counts the lines in the current selection by building and disposing a temporary list.
        /// </summary>
        private int GetNumberOfSections()
        {
            int result = 0;

            using (CLST lineLST = this.GetLineLST())
                result = lineLST.iSize();

            return result;
        }

        /// <summary>
        /// Populates the data channel combo box from the open database.
        /// </summary>
        private void PopulateDataChannelControl()
        {
            // Every array channel is offered, sorted by name. The stored DATA value is then
            // reapplied to the freshly filled list.
            using (CLST dataLst = CLST.Create(128))
            {
                // Add array channels
                hDB.ArrayLST(dataLst);

                // Sort arrays by name.
                dataLst.Sort(0, 0);
                this.dataArray.Init(dataLst, 0);
                this.ini.RefreshControl(this.dataArray);
            }
        }

        private void PopulateElevationChannelControl()
        {
            // Old items are cleared so a repeated call does not duplicate entries. The blank item
            // inserted at the top lets the user choose no elevation, which elsewhere appears as an
            // empty name.
            this.elevationControl.Items.Clear();
            using (CLST elevLst = CLST.Create(128))
            {
                hDB.NormalChanLST(elevLst);

                elevLst.Sort(0, 0);
                elevLst.InsertItem(0, "", "");

                this.elevationControl.Init(elevLst, 0);
                this.iniCDI.RefreshControl(this.elevationControl);
            }
        }

        /// <summary>
        /// Keeps the depth choice across refills: the name selected before clearing is reapplied,
        /// and only when none was selected does the ini value decide. The list is filled only for a
        /// separate depth array and a selected data array.
        /// </summary>
        private void PopulateDepthControl()
        {
            this.EnableDisableDepthControl(true);

            string oldDepthArrayFromIni = this.depthArray.strGetName();
            
            this.depthArray.Items.Clear();

            if (isSeparateDepthArray && !string.IsNullOrEmpty(this.dataArray.strGetName()))
            {
                using (CLST lst = CLST.Create(128))
                {
                    // Only arrays of the same column count as the data array are offered, with the
                    // data array itself removed from the list, so depth and data always align
                    // column by column.
                    hDB.ArraySizeLST(this.numberOfVAColumns, lst);

                    lst.DelItem(lst.iFindItem(0, this.dataArray.strGetName()));
                    lst.Sort(0, 0);
                    this.depthArray.Init(lst, 0);
                }

                if (string.IsNullOrEmpty(oldDepthArrayFromIni))
                    this.iniCDI.RefreshControl(this.depthArray);
                else
                    this.depthArray.SetName(oldDepthArrayFromIni);
            }
        }

		/// <summary>
		/// The combo can be visible yet disabled and not required when depths come from baseVV,
		/// which also switches off its label and the negative-depths box.
		/// </summary>
		private void EnableDisableDepthControl(bool visible)
		{
			this.depthArray.Visible = visible;
			this.depthArray.Enabled = visible && isSeparateDepthArray;
			this.depthArray.Required = visible && isSeparateDepthArray;
			this.depthArrayLabel.Enabled = visible && isSeparateDepthArray;
            this.useNegativeDepthsDown.Enabled = visible && isSeparateDepthArray;
		}

        /// <summary>
        /// Re-reads the selected data array. It unlocks the previous one, locks the new one, reads
        /// its base-coordinate info into a new baseVV, and sets numberOfVAColumns and
        /// isSeparateDepthArray. With no data array selected, it leaves isSeparateDepthArray true
        /// and dataCh at -1.
        /// </summary>
        private void UpdateDataArrayInfo()
        {
            this.isSeparateDepthArray = true;
            if (this.dataCh != -1 && hDB.iGetSymbLock(this.dataCh) == 1)
                hDB.UnLockSymb(this.dataCh);

            this.dataCh = -1;

            if (string.IsNullOrEmpty(this.dataArray.strGetName()))
                return;

            this.dataCh = FindAndLockChannel(this.dataArray.strGetName());

            // Dealing with a special case here: if the base property is elevation or depth,
            // then the channel is equiv. to non-sep depth array; set up the equivalent situation
            
            double baseCoordinate = 0.0;
            string baseUnits = string.Empty;
            this.baseVV = CVV.Create(1, 0);
            int dataArrayBaseProperty = 0;
            this.hDB.GetVABaseCoordinateInfo(this.dataCh, ref dataArrayBaseProperty, ref baseCoordinate, this.baseVV, ref baseUnits);

            this.numberOfVAColumns = hDB.iGetChanArraySize(this.dataCh);

            this.dataArrayBasePropertyType = dataArrayBaseProperty;

            // Elevation bases are turned into depths by flipping their sign and are then treated
            // as code 4. For example, bases 100, 90, 80 become -100, -90, -80.
            if (dataArrayBaseProperty == 5) // Elevation
            {
                this.baseVV.Trans(0.0, -1.0);
                dataArrayBaseProperty = 4; // Depth
            }

            // This will control which channels to note and lock and whether to look for depth values.
            this.isSeparateDepthArray = dataArrayBaseProperty != 4;

            // Set up for base coordinates being effective add-on depth values
            if (!this.isSeparateDepthArray)
            {
                // When the base values act as depths, they are rescaled into XY units once here,
                // and extents are recalculated for the new depth source.
                this.depthUnitsScaling = this.GetUnitsScaling(baseUnits);
                this.baseVV.Trans(0.0, this.depthUnitsScaling / this.xyUnitsScaling);
                DealWithDepthChanges();
            }            
        }
        
        /// <summary>
        /// Cell sizes and extents depend on the depth source, so any depth-related change
        /// recomputes them.
        /// </summary>
        private void DealWithDepthChanges()
        {
            // Re-calculate extents in case they've used script to use another database and set up from there.
            CalculateSectionExtents();
        }

        /// <summary>
        /// Recomputes extents after a change to the line set or the data.
        /// </summary>
        private void DealWithDataOverallChanges()
        {
            // Re-calculate extents in case they've used script to use another database and set up from there.
            CalculateSectionExtents();
        }

        #region Event Handlers

        /// <summary>
        /// Depth array, elevation and sign changes all lead to the same recalculation, and all are
        /// ignored during construction.
        /// </summary>
        private void depthArray_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            this.DealWithDepthChanges();
        }

        private void elevationControl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            this.DealWithDepthChanges();
        }

        private void checkBoxControlDepthsSign_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            this.DealWithDepthChanges();
        }

        /// <summary>
        /// The section count must be refreshed before the extents, since the extents are computed
        /// over the new line set.
        /// </summary>
        private void lineSelection_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            this.numberOfSections = GetNumberOfSections();
            DealWithDataOverallChanges();
        }

        /// <summary>
        /// The data array must be re-read before the depth list is refilled, because the list
        /// depends on the new column count and depth mode.
        /// </summary>
        private void dataArray_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            this.UpdateDataArrayInfo();
            this.PopulateDepthControl();
        }

        /// <summary>
        /// isConstructing is set while recomputing, so any handlers fired by the recalculation
        /// return early, and the finally block clears the flag again.
        /// </summary>
        private void gridFilesControl_FileTextChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            try
            {
                this.isConstructing = true;

                // Number of sections may have changed.
                this.numberOfSections = GetNumberOfSections();

                DealWithDataOverallChanges();
            }
            finally
            {
                this.isConstructing = false;
            }
        }

        #endregion

        /// <summary>
        /// Returns a new list that the caller must dispose. It is empty when no database is loaded.
        /// For "Displayed line" it holds a single item whose name is CurrentLine and whose value is
        /// the line symbol as text.
        /// </summary>
        private CLST GetLineLST()
        {
            // Get the current set of lines to grid.
            CLST lineLST = CLST.Create(80);
            if (hDB != null)
            {
                if (this.lineSelectionControl.strGetValue().Equals(DisplayedLine))
                {
                    lineLST.AddItem(this.CurrentLine, this.currentLineSymb.ToString());
                }
                else if (this.lineSelectionControl.strGetValue().Equals(AllLines))
                {
                    hDB.LineLST(lineLST);
                }
                else
                {
                    hDB.SelectedLineLST(lineLST);
                }
            }

            return lineLST;
        }

        /// <summary>
        /// Determines highest number of data point required for crooked section grids
        /// and cell sizes for the sections (both X and Z sizes) and the Z range for the current database
        /// based on the default elevation settings.
        /// </summary>
        private void CalculateSectionExtents()
        {
            // Invalidate current binding grid extents
            this.sectionsMaxLength = Ixritra.Core.Data.DoubleDummy;

            // This GX must deal with the case where the data are effective the add-on depth array.
            this.GetSectionExtentsFromDatabase();
        }

        /// <summary>
        /// Scans every valid line of the selection for the largest final distance, which sets
        /// sectionsMaxLength, longestLineSymb and defaultCellSizeX, and for the largest data range.
        /// Lines that GetLineArraysAndValidity rejects do not count.
        /// </summary>
        void GetSectionExtentsFromDatabase()
        {
            // Both values are reset to -1e32 so that a selection with no valid lines leaves them
            // as "not computed".
            this.defaultCellSizeX = -1e32;
            this.dataRange = -1e32;

            // This method is agnostic of elevation and depth arrays being equal or not, the 
            // effective add-on array mechanism accounts for that in a simpler way.

            double defaultCellZ = 0.0, defaultCellX = 0.0;

            // Depth extents are same as add-on depth array or easily estimated from base array baseIdx property.
            // Z cell size is from add-on depth array or easily estimated from base array baseIdx cell size.

            if (!this.isSeparateDepthArray)
            {
                this.GetTopAndBottomCellSizes(null, out defaultCellX, out defaultCellZ);
            }

            using (CLST lineLST = this.GetLineLST())
            {
                using (CVV fidVVx = CVV.CreateExt(5, 0)) // Easier for fidding all VVAs in lines.
                using (CVV fidVVy = CVV.CreateExt(5, 0)) // Easier for fidding all VVAs in lines.
                using (CVV distVV = CVV.CreateExt(5, 0))
                using (CVA DataVA = CVA.CreateExt(5, 0, this.numberOfVAColumns))
                using (CVA DepthVA = CVA.CreateExt(5, 0, this.numberOfVAColumns))
                using (CVV ElevVV = CVV.CreateExt(5, 0))
                {
                    double maxSectionLength = 0.0;

                    // Calculate the maximum section length, so that we can base the data object on this
                    // The legacy code uses the largest deltaX of just the channel, so save this and used
                    // for default cell size determination.
                    for (int s = 0; s < lineLST.iSize(); s++)
                    {
                        string dbCurSymbString = string.Empty; int dbCurSymb = -1;
                        lineLST.GtSymbItem(s, ref dbCurSymbString, ref dbCurSymb);

                       if (!this.GetLineArraysAndValidity(dbCurSymb, fidVVx, fidVVy, distVV, DataVA, DepthVA, ElevVV))
                            continue;

                       // The last distance is the line's length. For example, a line ending at
                       // 1000 with 401 points sets defaultCellSizeX to round(1000 / 400, 3) = 2.5.
                       double lastDist = distVV.rGetReal(distVV.iLength() - 1);
                       if (lastDist != -1e32)
                       {
                           if (lastDist > maxSectionLength)
                           {
                               maxSectionLength = lastDist;
                               this.longestLineSymb = dbCurSymb;
                               // This is the critical gridding dimension, especially for crooked sections which usually have vertical exaggeration.
                               // So get it as exact as possible so that the autogenerated grid size is more correct on subsequent executions. 
                               this.defaultCellSizeX = CMATH.rRound(lastDist / (distVV.iLength() - 1),3); 
                           }

                           double dataMin = Ixritra.Core.Data.DoubleDummy, dataMax = Ixritra.Core.Data.DoubleDummy;
                           DataVA.RangeDouble(ref dataMin, ref dataMax);
                           // The range is max minus min over the whole VA. For example, lines with
                           // ranges 40 and 75 leave 75.
                           if (dataMin != -1e32)
                               this.dataRange = (this.dataRange == -1e32) ? dataMax - dataMin : Math.Max(this.dataRange, dataMax - dataMin);
                       }
                    }

                    // A maximum of 0 means no line had a positive length, so the dummy is stored
                    // instead.
                    double useMaxL = (maxSectionLength == 0) ? Ixritra.Core.Data.DoubleDummy : maxSectionLength;

                    this.sectionsMaxLength = (useMaxL == Ixritra.Core.Data.DoubleDummy) ? Ixritra.Core.Data.DoubleDummy : useMaxL;
                }

            } // end 'using' lineLST
        }

        /// <summary>
        /// Estimates the depth spacing at the two ends of the depth profile. For the base-value
        /// case it is the absolute difference of the first two and the last two baseVV values. For
        /// example, bases 0, -5, ..., -100 give 5 at both ends.
        /// </summary>
        void GetTopAndBottomCellSizes(CVA hDepthVA, out double topCellSize, out double botCellSize)
        {
            topCellSize = 0.0;
            botCellSize = 0.0;

            // For top and bottom cell size, compare the the first and last two depth values in the
            // last two arrays; rely on the use of dummies to separate arrays.
            
            if (!this.isSeparateDepthArray) // Then we can use the value for a separate depth array at any point.
            {
                topCellSize = Math.Abs(this.baseVV.rGetReal(0) - this.baseVV.rGetReal(1));
                botCellSize = Math.Abs(this.baseVV.rGetReal(numberOfVAColumns - 2) - this.baseVV.rGetReal(numberOfVAColumns - 1));
            }
            else
            {
                using (CVV pDepthVV = CVV.CreateExt(5, 0))
                {
                    // Only the first row of the depth VA is examined. The indices come from
                    // iFindDum with final argument 0 for the first end and 1 for the last end.
                    hDepthVA.GetVV(0, 0, pDepthVV);

                    int bulk = pDepthVV.iLength();
                    int firstSep = pDepthVV.iFindDum(0, this.numberOfVAColumns - 1, 1, 0);
                    if (firstSep != -1 && firstSep < bulk - 1)
                    {
                        double left1 = pDepthVV.rGetReal(firstSep);
                        double left2 = pDepthVV.rGetReal(firstSep + 1);
                        if (left1 != Ixritra.Core.Data.DoubleDummy && left2 != Ixritra.Core.Data.DoubleDummy)
                        {
                            // The order of the two neighbouring values decides which end the
                            // difference counts for: a descending pair sets the top size, and an
                            // ascending pair sets the bottom size.
                            if (left1 > left2)
                            {
                                topCellSize = left1 - left2;
                            }
                            else
                            {
                                botCellSize = left2 - left1;
                            }
                        }

                        int lastSep = pDepthVV.iFindDum(0, this.numberOfVAColumns - 1, 1, 1);
                        left1 = pDepthVV.rGetReal(lastSep);
                        left2 = pDepthVV.rGetReal(lastSep - 1);
                        if (left1 != Ixritra.Core.Data.DoubleDummy && left2 != Ixritra.Core.Data.DoubleDummy)
                        {
                            if (left1 > left2)
                            {
                                topCellSize = left1 - left2;
                            }
                            else
                            {
                                botCellSize = left2 - left1;
                            }
                        }

                    } // if not a single separated array.
                } // using
            } // separate depth cell size
        }

        /// <summary>
        /// Returns -1 without locking when the channel name is not found. Otherwise the channel is
        /// locked, and the caller is responsible for unlocking it.
        /// </summary>
        private int FindAndLockChannel(string channelName)
        {
            int result = hDB.FindChan(channelName);
            if (result != -1)
            {
                hDB.LockSymb(result, 0, -1);
            }

            return result;
        }

        /// <summary>
        /// Given a line of a db or gdb, gets the fiducial values in primary and secondary, the
        /// depth information, the elevation information and the data for the gdb, and then
        /// removes the dummies (defined as not dummy in xyz and (data or depth)).
        /// </summary>
        /// <param name="VVx">Input Fiducial channels for this line.</param>
        /// <param name="VVy">Input Fiducial channels for this line.</param>
        /// <param name="distVV">Output Fiducial channels for this line generated from VVx, VVy.</param>
        /// <param name="dataVA">Output Array on this line generated from the current Array and VVx, VVy.</param>
        /// <param name="depthVA">Output Depth on this line generated from the current Depth VV or Array and VVx, VVy.</param>
        /// <param name="elevVV">Output Elevation on this line generated from the current Elevation and VVx, VVy.</param>
        private bool GetLineArraysAndValidity(int lineSymb, CVV VVx, CVV VVy, CVV distVV, CVA dataVA, CVA depthVA, CVV elevVV)
        {
            hDB.GetChanVV(lineSymb, this.XCh, VVx);
            hDB.GetChanVV(lineSymb, this.YCh, VVy);
            
            if (this.dataCh != -1)
                hDB.GetChanVA(lineSymb, this.dataCh, dataVA);
            else
                dataVA = null;

            int depthCh;
            if (this.isSeparateDepthArray && !string.IsNullOrEmpty(this.depthArray.strGetName()))
            {
                depthCh = FindAndLockChannel(this.depthArray.strGetName());
                // The depth channel is unlocked again at once. Its values are scaled into XY
                // units, so depths and distances share one unit.
                hDB.GetChanVA(lineSymb, depthCh, depthVA);
                this.depthUnitsScaling = this.GetChannelUnitsScaling(depthCh);
                hDB.UnLockSymb(depthCh);
                // Only apply units scaling when data came from array, since data came from database was already corrected.
                depthVA.Trans(0.0, this.depthUnitsScaling / this.xyUnitsScaling);
            }
            else
            {
                depthVA = null;
            }

            int elevCh;
            if (!string.IsNullOrEmpty(this.elevationControl.strGetName()))
            {
                elevCh = FindAndLockChannel(this.elevationControl.strGetName());
                this.elevationUnitsScaling = this.GetChannelUnitsScaling(elevCh);
                hDB.GetChanVV(lineSymb, elevCh, elevVV);
                hDB.UnLockSymb(elevCh);
                // Only apply units scaling when data came from array, since data came from database was already corrected.
                elevVV.Trans(0.0, this.elevationUnitsScaling / this.xyUnitsScaling);
            }
            else
            {
                elevVV = null;
            }

            // Find the cleanest case of shortest x/y length
            int length = Math.Min(VVx.iLength(), VVy.iLength());

            if (dataVA != null)
                length = Math.Min(length, dataVA.iLen());

            if (depthVA != null)
                length = Math.Min(length, depthVA.iLen());

            if (elevVV != null)
                length = Math.Min(length, elevVV.iLength());

            if (length < 2)
                return false;
            
            VVx.SetLen(length);
            VVy.SetLen(length);

            if (dataVA != null)
                dataVA.SetLn(length);

            if (depthVA != null)
                depthVA.SetLn(length);

            if (elevVV != null)
                elevVV.SetLen(length);

            // -- simply remove dummies that correspond to data, depth or elevation dummies,
            // taking care that only the first and last dummy cases are considered, i.e. ignoring
            // single index dummies, to get a single start and end point.  Everything is aligned
            // with X, Y array, so the start and end are aligned for everything.

            int fidStart, fidEnd;

            // X line fid limits, and then y fid limits
            fidStart = CVVU.iFindDummy(VVx, 0, 1, 0, -1);
            // Each call narrows the span within the previous one: the 0 call gives the start index
            // and the 1 call the end index. X sets the span first, then Y, data, depth and
            // elevation in turn. A span shorter than two points ends the check.
            if (fidStart == -1)
                return false;

            fidEnd = CVVU.iFindDummy(VVx, 1, 1, 0, -1);

            if (fidEnd - fidStart < 1)
                return false;

            fidStart = CVVU.iFindDummy(VVy, 0, 1, fidStart, fidEnd);
            if (fidStart == -1)
                return false;

            fidEnd = CVVU.iFindDummy(VVy, 1, 1, fidStart, fidEnd);
            if (fidEnd - fidStart < 1)
                return false;

            if (dataVA != null)
            {
                using (CVV xVV = dataVA.GetFullVV())
                {
                    // VA spans are searched over the flattened VV, so row bounds are multiplied by
                    // the column count and found indices are divided by it. For example, with 3
                    // columns, flat index 7 maps to row 2.
                    fidStart = CVVU.iFindDummy(xVV, 0, 1, fidStart * this.numberOfVAColumns, fidEnd * this.numberOfVAColumns) / this.numberOfVAColumns;
                    if (fidStart == -1)
                        return false;
                    fidEnd = CVVU.iFindDummy(xVV, 1, 1, fidStart * this.numberOfVAColumns, fidEnd * this.numberOfVAColumns) / this.numberOfVAColumns;
                    if (fidEnd - fidStart < 1)
                        return false;
                }
            }

            if (depthVA != null)
            {
                using (CVV iVV = depthVA.GetFullVV())
                {
                    fidStart = CVVU.iFindDummy(iVV, 0, 1, fidStart * this.numberOfVAColumns, fidEnd * this.numberOfVAColumns) / this.numberOfVAColumns;
                    if (fidStart == -1)
                        return false;
                    fidEnd = CVVU.iFindDummy(iVV, 1, 1, fidStart * this.numberOfVAColumns, fidEnd * this.numberOfVAColumns) / this.numberOfVAColumns;
                    if (fidEnd - fidStart < 1)
                        return false;
                }
            }
            if (elevVV != null)
            {
                fidStart = CVVU.iFindDummy(elevVV, 0, 1, fidStart, fidEnd);
                if (fidStart == -1)
                    return false;
                fidEnd = CVVU.iFindDummy(elevVV, 1, 1, fidStart, fidEnd);
                if (fidEnd - fidStart < 1)
                    return false;
            }

            // prune everything...
            if (fidStart != 0 || fidEnd != (length - 1))
            {
                // Rows from fidStart to fidEnd are copied down to row 0 and the VVs are shortened.
                // For example, fidStart 3 and fidEnd 97 keep 95 rows, moving rows 3..97 to 0..94.
                length = fidEnd - fidStart + 1;

                if (fidStart != 0)
                {
                    VVx.Copy2(0, VVx, fidStart, length);
                    VVy.Copy2(0, VVy, fidStart, length);

                    if (dataVA != null)
                        dataVA.Copy2(0, 0, dataVA, fidStart, 0, length, this.numberOfVAColumns);

                    if (depthVA != null)
                        depthVA.Copy2(0, 0, depthVA, fidStart, 0, length, this.numberOfVAColumns);

                    if (elevVV != null)
                        elevVV.Copy2(0, elevVV, fidStart, length);
                }

                VVx.SetLen(length);
                VVy.SetLen(length);

                if (dataVA != null)
                    dataVA.SetLn(length);

                if (depthVA != null)
                    depthVA.SetLn(length);

                if (elevVV != null)
                    elevVV.SetLen(length);
            }

            // Both X and Y are given the X fiducial start and increment, with the same defaults of
            // 0 and 1 for dummies, which matches Execute's later check that they agree.
            double fidXStart = VVx.rGetFidStart() != Ixritra.Core.Data.DoubleDummy ? VVx.rGetFidStart() : 0;
            double fidXIncr = VVx.rGetFidIncr() != Ixritra.Core.Data.DoubleDummy ? VVx.rGetFidIncr() : 1;
            CVVU.Distance(VVx, VVy, distVV, fidXStart, fidXIncr, fidXStart, fidXIncr);

            // After dummies are repeated, any that remain mark points that are not enclosed by
            // valid values. Those points are pruned from every parallel VV, keyed on distVV,
            // before distVV drops its own dummies.
            CVVU.DummyRepeat(distVV, 0);
            if (distVV.iCountDummies(0, -1) > 0)
            {
                // remove points that are not terminated by a 'non-dummy' at both ends
                CVVU.Prune(VVx, distVV, 0);
                CVVU.Prune(VVy, distVV, 0);

                if (dataVA != null)
                    CVAU.Prune(dataVA, distVV, 0);

                if (depthVA != null)
                    CVAU.Prune(depthVA, distVV, 0);

                if (elevVV != null)
                    CVVU.Prune(elevVV, distVV, 0);

                CVVU.RemoveDummy(distVV);
            }

            // At least two distances are needed for a section and for the cell-size arithmetic in
            // GetSectionExtentsFromDatabase.
            if (distVV.iLength() < 2)
                return false;

            return true;
        }

        /// <summary>
        /// Calculates a default cell size in Z based on the baseIdx values from the cdi db or on the depth array of the longest line.
        /// </summary>
        public double DefaultCellSizeZ(CVA DepthVA)
        {
            // Returns a dummy when no size can be derived, and otherwise a value rounded to 3
            // decimals. In base-value mode it uses the span of baseVV over its steps. In separate
            // mode it averages, across all rows, the difference between the two end values found
            // by iFindDum divided by the index gap, using the given depth VA or the longest line's
            // array.
            double value = Ixritra.Core.Data.DoubleDummy;
            CVA pDepthVA = null;
            int pDepthCh = -1;

            try
            {

                if (!this.isSeparateDepthArray) // if baseIdx values are zero, there is no help here.
                {
                    int numBasePropertyValues = this.baseVV.iLength();
                    // With at least two base values, the size is the total span divided by the
                    // number of steps. For example, 11 values from 0 to -100 give 100 / 10 = 10.
                    if (numBasePropertyValues > 1)
                    {
                        double first = this.baseVV.rGetReal(0);
                        double last  = this.baseVV.rGetReal(numBasePropertyValues - 1);

                        if (first != -1e32 && last != -1e32)
                        {
                            value = Math.Abs(first - last) / (numBasePropertyValues - 1);
                            value = CMATH.rRound(value, 3);
                        }
                    }
                }
                else
                {
                    string depthArrayChannelName = this.depthArray.strGetName();

                    if (depthArrayChannelName.Length > 0)
                    {
                        // if no depth array passed, get the defaults
                        if (DepthVA == null)
                        {
                            // A dummy is returned if the named depth channel is missing. Otherwise
                            // its array is read from the longest line, under a lock released in
                            // the finally block.
                            pDepthCh = this.hDB.FindChan(depthArrayChannelName);
                            if (pDepthCh == -1)
                                return Ixritra.Core.Data.DoubleDummy;

                            this.hDB.LockSymb(pDepthCh, 0, -1);
                            pDepthVA = CVA.CreateExt(5, 0, this.numberOfVAColumns);
                            this.hDB.GetChanVA(this.longestLineSymb, pDepthCh, pDepthVA);
                        }
                        else
                        {
                            pDepthVA = DepthVA;
                        }

                        // Sum up everything possible and work out the average cell size, ignoring any missing and zero
                        if (pDepthVA.iLen() > 0)
                        {
                            using (CVV pWork = CVV.CreateExt(5, 0))
                            {
                                int len = pDepthVA.iLen();
                                int col = pDepthVA.iCol();
                                double sum = 0.0;
                                int j = 0;

                                // Loop over all depth arrays to determine the average cell size
                                for (int i = 0; i < len; i++)
                                {
                                    pDepthVA.GetVV(i, 0, pWork);
                                    int firstIndex = pWork.iFindDum(0, col - 1, 1, 0);
                                    if (firstIndex != -1)
                                    {
                                        // Found the first dummy, so get the second dummy which is the end of the vv)
                                        int secondIndex = pWork.iFindDum(0, col - 1, 1, 1);
                                        if (firstIndex != secondIndex)
                                        {
                                            double z0 = pWork.rGetReal(firstIndex);
                                            double z1 = pWork.rGetReal(secondIndex);
                                            sum = sum + Math.Abs(z0 - z1);
                                            // Number of gaps with data
                                            j = j + secondIndex - firstIndex;
                                        }
                                    }
                                }

                                if (j > 0)
                                    value = sum / (double) j; // this is the distance between 2 samples
                            }
                        }
                    }
                }
            }
            finally
            {
                // Only a VA this method created itself is disposed. A VA passed in by the caller
                // is left alone.
                if (pDepthCh != -1)
                    hDB.UnLockSymb(pDepthCh);

                if (DepthVA == null && pDepthVA != null)
                    pDepthVA.Dispose();
            }
            
            if (value != Ixritra.Core.Data.DoubleDummy)
                value = CMATH.rRound(value, 3);

            return value;
        }

        /// <summary>
        /// Combines the X and Z defaults: each one alone when the other is dummy, their geometric
        /// mean when both exist, and dummy when neither does. For example, X 2.5 and Z 10 give
        /// sqrt(25) = 5.
        /// </summary>
        public double DefaultCellSize(CVA depthVA)
        {
            double szX = this.defaultCellSizeX;
            double szZ = this.DefaultCellSizeZ(depthVA);
            double v;

            if (szX == Ixritra.Core.Data.DoubleDummy && szZ == Ixritra.Core.Data.DoubleDummy)
            {
                v = Ixritra.Core.Data.DoubleDummy;
            }
            else if (szX == Ixritra.Core.Data.DoubleDummy)
            {
                v = szZ;
            }
            else if (szZ == Ixritra.Core.Data.DoubleDummy)
            {
                v = szX;
            }
            else
            {
                v = Math.Sqrt(szX * szZ);
            }

            // Get 3 decimal places into default cell size.
            v = CMATH.rRound(v, 3);
            return v;
        }

        /// <summary>
        /// Cell sizes are editable only for gridding methods. For PIXEL_PLOT or NONE they are reset
        /// to -1e32. The advanced button shows only for minimum curvature and IDW, and the Z edit
        /// is disabled under minimum curvature because that method uses a single cell size copied
        /// from X.
        /// </summary>
        private void EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod()
        {
            String displayMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

            // Enable populating default values into cell sizes if it makes sense.
            bool populateCellSize = !displayMethod.Equals("PIXEL_PLOT") && !displayMethod.Equals("NONE");
            
            bool showAdvancedOptions = displayMethod.Equals("MINCURV_GRIDDING");
            bool IDWGriddingSelected = displayMethod.Equals("IDW_GRIDDING");
            bool IDWGriddingOrMC = showAdvancedOptions | IDWGriddingSelected;

            this.advancedGriddingOptionsButton.Enabled = IDWGriddingOrMC;

            this.advancedGriddingOptionsButton.Visible = IDWGriddingOrMC;

            if (!populateCellSize)
            {
                this.editRealControlCellSizeX.SetValue(-1e32);
                this.editRealControlCellSizeZ.SetValue(-1e32);
            }

            this.editRealControlCellSizeX.Enabled = populateCellSize;

            // Z is 'linked' to X
            this.editRealControlCellSizeZ.Enabled = populateCellSize && !showAdvancedOptions;
        }

        /// <summary>
        /// The dialog receives the current data range and the X cell size as its starting context.
        /// Its results are not read back here.
        /// </summary>
        private void MinimumCurvatureAdvancedOptionsDialog()
        {
            // Show advanced options dialog.
            MinimumCurvatureAdvancedOptions advancedDialog = new MinimumCurvatureAdvancedOptions();
            advancedDialog.DataRange = this.dataRange;
            advancedDialog.CellSize = this.editRealControlCellSizeX.dGetValue();
            advancedDialog.Run();
        }

        /// <summary>
        /// The dialog's settings are not read back here. Execute later builds a new
        /// IDWGriddingAdvancedOptions and reads its weighting parameters.
        /// </summary>
        private void IDWGriddingAdvancedOptionsDialog()
        {
            // Show advanced options dialog.
            IDWGriddingAdvancedOptions advancedDialog = new IDWGriddingAdvancedOptions();
            advancedDialog.Run();
        }

        #endregion

        #region New Layout and GridFile Name

        /// <summary>
        /// With a prefix, the name is prefix_dataArray_line, and without one it is just the line.
        /// Gridding methods then add a method suffix. For example, "P", "Res", "L10" and
        /// MINCURV_GRIDDING give "P_Res_L10_MC.grd(GRD)". Other methods get no suffix.
        /// </summary>
        public string CreateDefaultGridFileName(string displayMethod, string line)
        {
            string gridFile;
            if (!String.IsNullOrEmpty(this.prefix.strGetValue()))
            {
                gridFile = string.Format(_n("{0}_{1}_{2}"), this.prefix.strGetValue(), this.dataArray.strGetName(), line);
            }
            else
            {
                gridFile = line;
            }

            if (displayMethod.Equals(_n("MINCURV_GRIDDING")))
            {
                gridFile = string.Format(_n("{0}_MC.grd(GRD)"), gridFile);
            }
            else if (displayMethod.Equals(_n("IDW_GRIDDING")))
            {
                gridFile = string.Format(_n("{0}_IDW.grd(GRD)"), gridFile);
            }
            else  if (displayMethod.Equals(_n("DIRECT_GRIDDING")))
            {
                gridFile = string.Format(_n("{0}_DG.grd(GRD)"), gridFile);
            }

            return gridFile;
        }

        #endregion

        /// <summary>
        /// NONE makes the data array optional. The cell-size and advanced-button states are then
        /// recomputed for the new method.
        /// </summary>
        private void comboBoxControlDisplayMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.isConstructing)
                return;

            string selection = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

            bool noGridFiles = selection.Equals("NONE");
            this.dataArray.Required = !noGridFiles;

            EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod();
        }

        /// <summary>
        /// When Z is editable (not minimum curvature), only X is filled, from defaultCellSizeX, and
        /// Z is resolved later in Execute. When Z is linked, both edits get the combined default,
        /// which is -1e32 if it cannot be computed.
        /// </summary>
        private void editRealControlCellSizeX_BtnClick(object sender, EventArgs e)
        {
            if (this.editRealControlCellSizeZ.Enabled)
            {
                // No line info case, special handling.
                double defaultCellSizeX = this.defaultCellSizeX;
                if (defaultCellSizeX == -1e32)
                {
                    MessageBox.Show(_("Unable to calculate default cell size in X - unable to calculate distances along the line"), _("Default cell size - X"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                this.editRealControlCellSizeX.SetValue(defaultCellSizeX);

                // Z is handled latently when the form is validated (but not an option in linear method).
                return;
            }

            // These dims are linked
            double dim = this.DefaultCellSize(null);
            if (dim == -1e32)
            {
                String warningMessage = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                MessageBox.Show(warningMessage, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                this.editRealControlCellSizeX.SetValue(dim);
            }

            this.editRealControlCellSizeZ.SetValue(dim);
        }

        /// <summary>
        /// Fills Z with DefaultCellSizeZ(null), or warns and leaves the edit unchanged when no size
        /// can be derived.
        /// </summary>
        private void editRealControlCellSizeZ_BtnClick(object sender, EventArgs e)
        {
            double dim = this.DefaultCellSizeZ(null);
            if (dim == -1e32)
            {
                String warningMessage = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                MessageBox.Show(warningMessage, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            this.editRealControlCellSizeZ.SetValue(dim);
        }

        /// <summary>
        /// While Z is disabled, leaving the X edit copies X into Z, which keeps the two linked for
        /// minimum curvature.
        /// </summary>
        private void editRealControlCellSizeX_Leave(object sender, EventArgs e)
        {
            if (!this.editRealControlCellSizeZ.Enabled)
            {
                double xDim = this.editRealControlCellSizeX.dGetValue();
                this.editRealControlCellSizeZ.SetValue(xDim);
            }
        }

        /// <summary>
        /// Opens the options dialog matching the current method. The button is visible only for
        /// minimum curvature and IDW, so the message branch covers any other value.
        /// </summary>
        private void advancedGriddingOptionsButton_Click(object sender, EventArgs e)
        {
            string displayMethod = this.comboBoxControlDisplayMethod.strGetValue().ToUpper();

            if (displayMethod.Equals("MINCURV_GRIDDING"))
            {
                this.MinimumCurvatureAdvancedOptionsDialog();
            }
            else if (displayMethod.Equals("IDW_GRIDDING"))
            {
                this.IDWGriddingAdvancedOptionsDialog();
            }
            else
            {
                MessageBox.Show(_("No advanced options for this display method."));
            }
        }

    }
}
