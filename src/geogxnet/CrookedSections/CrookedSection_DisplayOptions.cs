/*
 * A modal dialog that collects how a crooked section is displayed: the display method, the output
 * grid file, the X and Z cell sizes, the colour table and the colour method. The caller sets
 * DisplayMethod, PrevLine, CurrentLine, CrookedSectionDialog and GridFile, calls Run, and then
 * reads the results back through the properties. The parent CrookedSection dialog supplies default
 * cell sizes, default grid names and the data range. Changing the method in the combo re-runs
 * EnableGridControls and asks the parent to rename the grid. OK validates the form and records the
 * chosen method and, for gridding methods, the grid path that may be overwritten.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GridUtils;

namespace Ixritra.GX.CrookedSections
{
    using _ = Ixritra.GX.Controls.Helpers.TranslateForm;

    [Ixritra.GX.Controls.Helpers.TranslationAttribute("core", "GX/CrookedSection")]
    public class CrookedSection_DisplayOptions : BaseForm
    {
		/// <summary>
		/// Method code taken from the combo item values (NONE, MINCURV_GRIDDING, IDW_GRIDDING,
		/// DIRECT_GRIDDING, PIXEL_PLOT); it must be non-null before InitializeForm, because
		/// EnableGridControls calls ToUpper on it.
		/// </summary>
		private string displayMethod;
		/// <summary>
		/// prevLine and currentLine are read only in InitializeForm, to decide whether an existing
		/// grid name should be regenerated for a new line.
		/// </summary>
		private string prevLine = String.Empty;
		private string currentLine = String.Empty;
		private CrookedSection parentDialog;
		/// <summary>
		/// Starts true so the SelectedValueChanged events raised while the combo is filled and
		/// preset do not overwrite displayMethod or rename the grid; it is cleared once the combo
		/// holds displayMethod.
		/// </summary>
		private bool suspendDisplayMethodUpdates = true;
		/// <summary>
		/// Holds the grid path that HideNonGridDisplayGridFileName clears from the control for
		/// pixel plot or no section; this class only stores it and exposes it through
		/// SavedGridFileName.
		/// </summary>
		private string savedGridName = String.Empty;
		/// <summary>
		/// Default 3 is the code of the "Histogram equalization" item; it preselects the colour
		/// combo and is the fallback when the combo value is not an integer.
		/// </summary>
		private int colourMethod = 3;
		/// <summary>
		/// Stays empty unless OK is pressed with a method whose code contains GRIDDING.
		/// </summary>
		private string gridOKToOverwrite = String.Empty;	// needed for error checking 
		private string gridFile = String.Empty;

		#region Constructor, destructor.

        public CrookedSection_DisplayOptions()
		{
			InitializeComponent();
        }

        public CrookedSection_DisplayOptions(int iGeo)
            : base(iGeo)
		{
			InitializeComponent();
        }
        #endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

        #region Properties
        public string DisplayMethod
        {
            get
            {
                return displayMethod;
            }
            set
            {
                displayMethod = value;

            }
        }
        /// <summary>
        /// Write-only; the value matters only if it is set before Run, since InitializeForm is its
        /// only reader.
        /// </summary>
        public string PrevLine
        {
            set { prevLine = value; }
        }

        public string CurrentLine
        {
            set
            {
                currentLine = value;
            }
        }

        /// <summary>
        /// Must be set before Run whenever a default grid name, cell size or data range may be
        /// requested, because the code calls the parent without a null check.
        /// </summary>
        public CrookedSection CrookedSectionDialog
        {
            set
            {
                this.parentDialog = value;
            }
        }

        public double CellSizeX
        {
            get
            {
                return editRealControlCellSizeX.dGetValue();
            }
            set
            {
                editRealControlCellSizeX.SetValue(value);
            }

        }

        public double CellSizeZ
        {
            get
            {
                return editRealControlCellSizeZ.dGetValue();

            }
            set
            {
                 editRealControlCellSizeZ.SetValue(value);
            }
        }

        /// <summary>
        /// The getter reads the control rather than the field, so it returns an empty path after a
        /// non-grid method has cleared the control, while the setter also stores the field that
        /// InitializeForm tests.
        /// </summary>
        public string GridFile
        {
            get
            {
                return fileEditControlGrid.strFilePath();
            }
            set
            {

                this.gridFile = value;

                fileEditControlGrid.SetFilePath(this.gridFile);
            }
        }

        public string SavedGridFileName
        {
            get
            {
                return savedGridName;
            }
            set
            {
                savedGridName = value;
            }
        }

        public string ColourTable
        {
            get
            {
                return fileEditControlColourTable.strFilePath();
            }
            set
            {
                fileEditControlColourTable.SetFilePath(value);
            }

        }
        public int ColourMethod
        {
            get
            {
                int value;
                // Example: a combo value of "2" returns 2; if the combo is empty or holds a
                // non-numeric value, the stored field is returned instead. The setter changes only
                // the field, which reaches the combo in InitializeDisplayControls.
                if (int.TryParse(comboBoxControlColourMethod.strGetValue(), out value))
                    return value;
                return colourMethod;
            }
            set
            {
                colourMethod = value;
            }

        }
        public string GridOKToOverwrite
        {
            get
            {
                return gridOKToOverwrite;
            }
        }
        #endregion

        #region Methods

        protected override void InitializeForm()
        {
            // Translation runs before base initialization and before the combo items are added,
            // and EndGrowFormDuringTranslation at the end closes this growth window.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            comboBoxControlDisplayMethod.AddItem(_("create empty section"), "NONE");       // This is different to the blank gridding option, which creates a simple flat grid that is correctly sized
            comboBoxControlDisplayMethod.AddItem(_("minimum curvature gridding"), "MINCURV_GRIDDING");
            comboBoxControlDisplayMethod.AddItem(_("inverse distance weighting"), "IDW_GRIDDING");
            comboBoxControlDisplayMethod.AddItem(_("direct gridding"), "DIRECT_GRIDDING");
            comboBoxControlDisplayMethod.AddItem(_("pixel plot"), "PIXEL_PLOT");
            comboBoxControlDisplayMethod.SetValue(displayMethod);       // SetValue has to be done after aditem
            suspendDisplayMethodUpdates = false;    // Don't update display method after setting it just above! (makes next button hard to fix if you pressed it accidentally!)
            EnableGridControls();

            // Example: with gridFile "line10_mc.grd", prevLine "line10" and currentLine "line12",
            // a new default name is generated; if currentLine is also "line10", or the path does
            // not contain the old line name, the user's path is kept. The Contains test is
            // case-sensitive.
            if (string.IsNullOrEmpty(gridFile) || (!(string.IsNullOrEmpty(prevLine)) && gridFile.Contains(prevLine) && !(currentLine.Equals(prevLine))))
            // Update the grid to a default grid name if it's empty, OR we changed the line
            // name AND the current grid name contains the old line name
            {
                gridFile = parentDialog.CreateDefaultGridFileName(displayMethod);
                fileEditControlGrid.SetFilePath(gridFile);
            }

            // Remove grid names from non grid methods
            HideNonGridDisplayGridFileName();

            // Intialize 
            InitializeDisplayControls();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Returns true when the method is pixel plot or no section and the grid field was cleared;
        /// InitializeForm ignores the result.
        /// </summary>
        private bool HideNonGridDisplayGridFileName()
        {
            // Remove grid names from non grid methods

            string gridname = fileEditControlGrid.strFilePath();
            string method = comboBoxControlDisplayMethod.strGetValue().ToUpper();

            if (method.Equals("PIXEL_PLOT") || (method.Equals("NONE")))        	   
            {               
                if (!(string.IsNullOrEmpty(gridname)))      // Save the grid name so if we switch back to a grid
                    savedGridName = gridname;               // the file name will stay the same
                fileEditControlGrid.SetFilePath("");
                return true;
            }
            return false;
        }
       
        public override bool bValidateDialog( ref string strINIError, bool bUseErrorProvider )
        {
			bool bOK = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bOK = false;

            if (bOK)
            {
                // A dummy X cell size means "calculate the default", so the parent is asked for
                // one; only the local value changes, the control keeps showing the dummy.
                double val = editRealControlCellSizeX.dGetValue();
                if (val == Constant.rDUMMY) // Calculate default value in calling routine
                    val = parentDialog.DefaultCellSize();

                if (val == Constant.rDUMMY)
                {
                    bOK = false;
                    string error_mess = _("Unable to calculate a default cell size for plotting. Please provide a value.");  
                    // The error is always appended to strINIError, and it is shown on the control
                    // as well only when bUseErrorProvider is true.
                    if (bUseErrorProvider)
                        this.ControlErrorProvider.SetError(editRealControlCellSizeX, error_mess);
                    strINIError += editRealControlCellSizeX.FormatINIErrorString(error_mess);
                }
               
            }
            return bOK;
        }


        public DialogResult Run()
        {
            DialogResult diagresult = DialogResult.OK;


            try
            {

                InitializeForm();
                // Repeats the combo preset that InitializeForm already made, with updates
                // unsuspended, so displayMethod ends up as the shown selection.
                comboBoxControlDisplayMethod.SetValue(displayMethod);       // SetValue has to be done after aditem
                suspendDisplayMethodUpdates = false;    // Don't update display method after setting it just above! (makes next button hard to fix if you pressed it accidentally!)
        
                // In non-interactive mode the form is never shown and Run returns OK with the
                // values set by the caller.
                if (CSYS.iInteractive() != 0)
                    diagresult = ShowDialog();



            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a silent cancel; any
                // other message, and any other exception, aborts through CSYS.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    diagresult = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            return diagresult;

        }

        #endregion

        #region EventHandlers

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            {
                try
                {
                    // analyze form for errors. if any then clear dialog result else accept it and close
   
                    if (!base.bValidateDialog())
                    {
                        // m_btnOK carries DialogResult.OK, so the form closes unless the result is
                        // reset to None here or in the catch block.
                        DialogResult = DialogResult.None;   
                        return;
                        // we did not accept values - sorry
                    }
                    displayMethod = comboBoxControlDisplayMethod.strGetValue();
                    // The substring test matches all three gridding codes (MINCURV_GRIDDING,
                    // IDW_GRIDDING, DIRECT_GRIDDING), but not PIXEL_PLOT or NONE.
                    if (displayMethod.Contains("GRIDDING"))
                        gridOKToOverwrite = fileEditControlGrid.strFilePath();
                }
                catch (Exception exception)
                {
                    if (exception.Message.Length > 0)
                        MessageBox.Show(exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CSYS.iClearErrAP();
                    DialogResult = DialogResult.None;
                }
            }

        }



        private void editRealControlCellSizeX_BtnClick(object sender, EventArgs e)
        {

            double val;
            // The Z control is enabled only for IDW and direct gridding, and then X is calculated
            // on its own; for minimum curvature, where Z is disabled, one default size is
            // calculated and copied to both.
            if (editRealControlCellSizeZ.Enabled)
            {   // If cell size z control is disabled we don't autocalculate it, we set it to cell size x 
                val = parentDialog.DefaultCellSizeX();
                if (val == Constant.rDUMMY)
                    MessageBox.Show(_("Unable to calculate default cell size in X - unable to calculate distances along the line"), _("Default cell size - X"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    editRealControlCellSizeX.SetValue(val);
            }
            else
            {
                val = parentDialog.DefaultCellSize();
                if (val == Constant.rDUMMY)
                {
                    string error = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                    MessageBox.Show(error, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    editRealControlCellSizeX.SetValue(val);

                // Runs even when the calculation failed, so Z is then set to the dummy value as
                // well.
                editRealControlCellSizeZ.SetValue(val);   // Set both to the same value
            }

        }

        private void editRealControlCellSizeZ_BtnClick(object sender, EventArgs e)
        {
            // Calculates only the Z size; X is left as it is.
            double val = parentDialog.DefaultCellSizeZ();
            if (val == Constant.rDUMMY)
            {
                string error = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                MessageBox.Show(error, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                editRealControlCellSizeZ.SetValue(val);

        }

        /// <summary>
        /// btnAdvanced is enabled only for minimum curvature and IDW, so the fallback message is
        /// reached only if the button is clicked while it is still enabled from an earlier method.
        /// </summary>
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            string strMethod = comboBoxControlDisplayMethod.strGetValue().ToUpper();
            if (strMethod.Equals("MINCURV_GRIDDING"))
                MinimumCurvatureAdvancedOptionsDialog();
            else if (strMethod.Equals("IDW_GRIDDING"))
                IDWGriddingAdvancedOptionsDialog();
            else
                MessageBox.Show(_("No advanced options for this display method."));
        }

        #endregion

        private void MinimumCurvatureAdvancedOptionsDialog()
        {
            MinimumCurvatureAdvancedOptions dlg = new MinimumCurvatureAdvancedOptions();
            // Update datarange and cell size
            dlg.DataRange = parentDialog.GetDataRange();  
            dlg.CellSize = editRealControlCellSizeX.dGetValue();
            dlg.Run();
        }

        private void IDWGriddingAdvancedOptionsDialog()
        {
            IDWGriddingAdvancedOptions dlg = new IDWGriddingAdvancedOptions();
            dlg.Run();
        }

    
        #region Colour Table C*

        private void InitializeDisplayControls()
        {

            string filename = fileEditControlColourTable.strFilePath();

            // A colour table already set by the caller is kept; only an empty path is replaced by
            // the configured default.
            if (filename.Length == 0) SetColorTableControlDefault();

            // Item order differs from the numeric codes; SetValue matches by code, so a
            // colourMethod of 3 selects "Histogram equalization".
            comboBoxControlColourMethod.AddItem(_("Default"), "0");
            comboBoxControlColourMethod.AddItem(_("Histogram equalization"), "3");
            comboBoxControlColourMethod.AddItem(_("Normal distribution"), "2");
            comboBoxControlColourMethod.AddItem(_("Linear"), "1");
            comboBoxControlColourMethod.AddItem(_("Log-linear"), "5");
            comboBoxControlColourMethod.SetValue(colourMethod.ToString());
        }


        private void SetColorTableControlDefault()
        {
            string strColor = "";
            // The per-tool CROOKED_SECTIONS COLOR setting takes priority, and the global default
            // is consulted only when it is empty.
            CSYS.GtString("CROOKED_SECTIONS", "COLOR", ref strColor);
            strColor = GetDefaultColorTableFileName(strColor);

            fileEditControlColourTable.SetFilePath(strColor);
        }

        private static string GetDefaultColorTableFileName(string strColor)
        {
            // A non-empty configured name is returned as it is, without a path search. An empty
            // one is replaced by the global default colour, which falls back to the translated
            // "colour.tbl" when IiGlobal returns 1, and the name is then resolved with iFindPathEx
            // into strColor.
            if (strColor.Length == 0)
            {
                if (CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strColor) == 1)
                    strColor = Controls.Helpers.TranslateForm._n("colour.tbl");

                CSYS.iFindPathEx(strColor, Constant.FIND_LOCAL_IXRITRA, Constant.GEO_DIRECTORY_TBL, ref strColor);
            }
            return strColor;
        }

        #endregion

        #region ControlEventHandlers





        private void CrookedSection_DisplayOptions_Load(object sender, EventArgs e)
        {

        }


        private void comboBoxControlDisplayMethod_SelectedValueChanged(object sender, EventArgs e)
        {

            // Events raised during initialization are ignored so the caller's method and grid name
            // survive.
            if (suspendDisplayMethodUpdates)
                return;

            displayMethod = comboBoxControlDisplayMethod.strGetValue();
            EnableGridControls();
            string gridname = fileEditControlGrid.strFilePath();
            // The parent may rewrite the grid name for the new method; the result is written back
            // to the control.
            parentDialog.ModifyGridNameBasedOnMethod(ref gridname, this.displayMethod, false);
            fileEditControlGrid.SetFilePath(gridname);
        }


        // Used to be event handler for fileEditControlGrid_TextChanged, but this wiped out potential gridding to a filename of your choice
        // (since it updated any changes made by the user!)
        private void EnableGridControls()
        {
            // Example: MINCURV_GRIDDING enables the grid, the X size and the advanced button,
            // disables Z and copies X into it; IDW_GRIDDING enables Z and the advanced button;
            // DIRECT_GRIDDING enables Z but not the advanced button; PIXEL_PLOT disables the grid
            // and both sizes but keeps the colour table; NONE disables all of these.
            string strMethod = displayMethod.ToUpper();
            bool gridenabled = !(strMethod.Equals("PIXEL_PLOT") || (strMethod.Equals("NONE"))) ;       // Disabled for pixel plot - but visible!
            bool gridding_method = strMethod.Equals("MINCURV_GRIDDING");
            bool idw_gridding = strMethod.Equals("IDW_GRIDDING");
            bool pixel_plot = strMethod.Equals("PIXEL_PLOT");
            if (!gridenabled)
            {
                // Leaving a grid method resets both sizes to the dummy value, so defaults are
                // recalculated when a grid method is chosen again.
                editRealControlCellSizeX.SetValue(Constant.rDUMMY); // So default get recalculated if we reselect the grid option
                editRealControlCellSizeZ.SetValue(Constant.rDUMMY); // So default get recalculated if we reselect the grid option
            }

            fileEditControlGrid.Enabled = gridenabled;
            // The grid path is required only while it is enabled, so non-grid methods pass
            // validation with an empty path.
            fileEditControlGrid.Required = gridenabled;

            editRealControlCellSizeX.Enabled = gridenabled;
            editRealControlCellSizeZ.Enabled = gridenabled && (!gridding_method); // gridding-set z cell size equal to x cell size

            // Color table is still required for pixel plots
            fileEditControlColourTable.Enabled = (gridenabled)? true : pixel_plot;

            btnAdvanced.Enabled = (gridding_method) ? true : idw_gridding;
            if (gridding_method)
                editRealControlCellSizeZ.SetValue(editRealControlCellSizeX.dGetValue());
        }

        #endregion

        #region windows form designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CrookedSection_DisplayOptions));
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.btnAdvanced = new Ixritra.GX.Controls.ButtonControl();
			this.labelControlMethod = new Ixritra.GX.Controls.LabelControl();
			this.comboBoxControlColourMethod = new Ixritra.GX.Controls.ComboBoxControl();
			this.fileEditControlColourTable = new Ixritra.GX.Controls.FileEditControl();
			this.m_lblColourTable = new Ixritra.GX.Controls.LabelControl();
			this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
			this.fileEditControlGrid = new Ixritra.GX.Controls.FileEditControl();
			this.labelControlCellSizeZ = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlCellSizeZ = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlCellSizeX = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlDisplayMethod = new Ixritra.GX.Controls.LabelControl();
			this.comboBoxControlDisplayMethod = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// m_panelButtons
			//
			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.m_panelButtons.Controls.Add(this.btnAdvanced);
			this.m_panelButtons.Name = "m_panelButtons";
			//
			// m_btnOK
			//
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnOK.BuddyControl = null;
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
			this.m_btnCancel.BuddyControl = null;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			//
			// btnAdvanced
			//
			this.btnAdvanced.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdvanced.BuddyControl = null;
			resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
			this.btnAdvanced.MaximumSize = new System.Drawing.Size(1000, 23);
			this.btnAdvanced.MinimumSize = new System.Drawing.Size(20, 23);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.btnAdvanced.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.btnAdvanced.UseVisualStyleBackColor = true;
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			//
			// labelControlMethod
			//
			this.labelControlMethod.BuddyControl = this.comboBoxControlColourMethod;
			resources.ApplyResources(this.labelControlMethod, "labelControlMethod");
			this.labelControlMethod.Name = "labelControlMethod";
			//
			// comboBoxControlColourMethod
			//
			resources.ApplyResources(this.comboBoxControlColourMethod, "comboBoxControlColourMethod");
			this.comboBoxControlColourMethod.DataSource = null;
			this.comboBoxControlColourMethod.DefaultValue = "";
			this.comboBoxControlColourMethod.ErrorProviderBuddy = null;
			this.comboBoxControlColourMethod.Force = true;
			this.comboBoxControlColourMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.comboBoxControlColourMethod.Name = "comboBoxControlColourMethod";
			this.comboBoxControlColourMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			//
			// fileEditControlColourTable
			//
			resources.ApplyResources(this.fileEditControlColourTable, "fileEditControlColourTable");
			this.fileEditControlColourTable.ErrorProviderBuddy = null;
			this.fileEditControlColourTable.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.ColourTable,
        Ixritra.GX.Controls.Helpers.FileFilters.RenameAllSA,
        Ixritra.GX.Controls.Helpers.FileFilters.RenameIxritraFile};
			this.fileEditControlColourTable.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.fileEditControlColourTable.Name = "fileEditControlColourTable";
			//
			// m_lblColourTable
			//
			this.m_lblColourTable.BuddyControl = this.fileEditControlColourTable;
			resources.ApplyResources(this.m_lblColourTable, "m_lblColourTable");
			this.m_lblColourTable.Name = "m_lblColourTable";
			//
			// labelControlGrid
			//
			this.labelControlGrid.BuddyControl = this.fileEditControlGrid;
			resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
			this.labelControlGrid.Name = "labelControlGrid";
			//
			// fileEditControlGrid
			//
			resources.ApplyResources(this.fileEditControlGrid, "fileEditControlGrid");
			this.fileEditControlGrid.ErrorProviderBuddy = null;
			this.fileEditControlGrid.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Write;
			this.fileEditControlGrid.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.DoNotCare;
			this.fileEditControlGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.fileEditControlGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.All};
			this.fileEditControlGrid.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.fileEditControlGrid.Name = "fileEditControlGrid";
			//
			// labelControlCellSizeZ
			//
			this.labelControlCellSizeZ.BuddyControl = this.editRealControlCellSizeZ;
			resources.ApplyResources(this.labelControlCellSizeZ, "labelControlCellSizeZ");
			this.labelControlCellSizeZ.Name = "labelControlCellSizeZ";
			//
			// editRealControlCellSizeZ
			//
			resources.ApplyResources(this.editRealControlCellSizeZ, "editRealControlCellSizeZ");
			this.editRealControlCellSizeZ.BitmapButton = true;
			this.editRealControlCellSizeZ.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlCellSizeZ.DefaultValue = -1E+32;
			this.editRealControlCellSizeZ.ErrorProviderBuddy = null;
			this.editRealControlCellSizeZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.editRealControlCellSizeZ.MaximumLength = 32767;
			this.editRealControlCellSizeZ.MaximumValue = -1E+32;
			this.editRealControlCellSizeZ.MinimumValue = -1E+32;
			this.editRealControlCellSizeZ.Name = "editRealControlCellSizeZ";
			this.editRealControlCellSizeZ.Required = false;
			this.editRealControlCellSizeZ.BtnClick += new System.EventHandler(this.editRealControlCellSizeZ_BtnClick);
			//
			// labelControlCellSizeX
			//
			this.labelControlCellSizeX.BuddyControl = this.editRealControlCellSizeX;
			resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
			this.labelControlCellSizeX.Name = "labelControlCellSizeX";
			//
			// editRealControlCellSizeX
			//
			resources.ApplyResources(this.editRealControlCellSizeX, "editRealControlCellSizeX");
			this.editRealControlCellSizeX.BitmapButton = true;
			this.editRealControlCellSizeX.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlCellSizeX.DefaultValue = -1E+32;
			this.editRealControlCellSizeX.ErrorProviderBuddy = null;
			this.editRealControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.editRealControlCellSizeX.MaximumLength = 32767;
			this.editRealControlCellSizeX.MaximumValue = -1E+32;
			this.editRealControlCellSizeX.MinimumValue = -1E+32;
			this.editRealControlCellSizeX.Name = "editRealControlCellSizeX";
			this.editRealControlCellSizeX.Required = false;
			this.editRealControlCellSizeX.BtnClick += new System.EventHandler(this.editRealControlCellSizeX_BtnClick);
			//
			// labelControlDisplayMethod
			//
			this.labelControlDisplayMethod.BuddyControl = this.comboBoxControlDisplayMethod;
			resources.ApplyResources(this.labelControlDisplayMethod, "labelControlDisplayMethod");
			this.labelControlDisplayMethod.Name = "labelControlDisplayMethod";
			//
			// comboBoxControlDisplayMethod
			//
			resources.ApplyResources(this.comboBoxControlDisplayMethod, "comboBoxControlDisplayMethod");
			this.comboBoxControlDisplayMethod.DataSource = null;
			this.comboBoxControlDisplayMethod.DefaultValue = "";
			this.comboBoxControlDisplayMethod.ErrorProviderBuddy = null;
			this.comboBoxControlDisplayMethod.Force = true;
			this.comboBoxControlDisplayMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.comboBoxControlDisplayMethod.Name = "comboBoxControlDisplayMethod";
			this.comboBoxControlDisplayMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.comboBoxControlDisplayMethod.Required = true;
			this.comboBoxControlDisplayMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxControlDisplayMethod_SelectedValueChanged);
			//
			// CrookedSection_DisplayOptions
			//
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.labelControlDisplayMethod);
			this.Controls.Add(this.comboBoxControlDisplayMethod);
			this.Controls.Add(this.labelControlMethod);
			this.Controls.Add(this.comboBoxControlColourMethod);
			this.Controls.Add(this.m_panelButtons);
			this.Controls.Add(this.fileEditControlColourTable);
			this.Controls.Add(this.fileEditControlGrid);
			this.Controls.Add(this.m_lblColourTable);
			this.Controls.Add(this.labelControlGrid);
			this.Controls.Add(this.editRealControlCellSizeX);
			this.Controls.Add(this.labelControlCellSizeZ);
			this.Controls.Add(this.labelControlCellSizeX);
			this.Controls.Add(this.editRealControlCellSizeZ);
			this.HelpTopicID = "geogxnet.Ixritra_GX_CrookedSections_DisplayOptions";
			this.Name = "CrookedSection_DisplayOptions";
			this.Load += new System.EventHandler(this.CrookedSection_DisplayOptions_Load);
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        #region VARIABLES
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private LabelControl labelControlMethod;
        private ComboBoxControl comboBoxControlColourMethod;
        private FileEditControl fileEditControlColourTable;
        private LabelControl m_lblColourTable;
        private LabelControl labelControlGrid;
        /// <summary>
        /// Its path is what GridFile returns, and it is cleared for pixel plot and no section.
        /// </summary>
        private FileEditControl fileEditControlGrid;
        private LabelControl labelControlCellSizeZ;
        /// <summary>
        /// Disabled for minimum curvature, where it mirrors the X cell size.
        /// </summary>
        private EditRealControl editRealControlCellSizeZ;
        private LabelControl labelControlCellSizeX;
        private EditRealControl editRealControlCellSizeX;
        private ButtonControl btnAdvanced;
        private LabelControl labelControlDisplayMethod;
        private ComboBoxControl comboBoxControlDisplayMethod;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion      
    }
}
