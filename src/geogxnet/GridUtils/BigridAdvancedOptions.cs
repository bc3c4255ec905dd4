/*
 * Edits the advanced parameters of BIGRID gridding, which are kept in the "BIGRID" INI group. The
 * designer code binds the edit and combo controls to named INI parameters through the ini
 * component: NEX, SMX, GAPLIM, WS, WL, TOLN, FDX, LOGMIN, TRA, XYRANGE, ISP1, ISP2, LOGOPT, KX and
 * GYN. Run calls InitializeForm, which fills the combo lists and then loads the controls from the
 * INI group; it then shows the dialog or only refreshes the controls. OK validates the controls,
 * including the comma-separated XY range, before writing them back to disk. Reset restores the
 * control defaults, and the log minimum field is enabled only while the log option is not linear.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.GridUtils
{
	#region class BigridAdvancedOptions
 
	/// <summary>
	/// Dialog for the advanced options of the BIGRID gridding,
	/// kept in the BIGRID INI group
	/// </summary>
	[TranslationAttribute ("core", "GX/Grid")]
 	public class BigridAdvancedOptions : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private ComboBoxControl logOption;
		private EditRealControl logMinimum;
        private EditIntControl cellsToExtendBeyondData;
		private LabelControl labelControlLogOption;
		private LabelControl labelControlLogMinimum;
		private LabelControl labelControlCellsToExtend;
		/// <summary>
		/// Designer-created component that maps controls to BIGRID parameters. RefreshControls
		/// loads values into the controls, and SyncDiskToMatchCurrentControls writes them back.
		/// </summary>
		private INI ini;
        /// <summary>
        /// Read only in Run; when true, the dialog is not shown even in an interactive session.
        /// </summary>
        private bool exportToControlFile;
        private ButtonControl btnReset;
        private LabelControl labelControl1;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl10;
        private LabelControl labelControl9;
        private LabelControl labelControl12;
        private LabelControl labelControl13;
        private ComboBoxControl forceGridDirection;
        private EditRealControl trendAngle;
        private LabelControl labelControl11;
        private ComboBoxControl dataPresortOption;
        private EditRealControl preFilterSampleIncrement;
        private EditRealControl nonLinearFilterTolerance;
        private EditRealControl highPassFilterWavelength;
        private EditRealControl lowPassFilterWavelength;
        private ComboBoxControl splineAcrossLine;
        private ComboBoxControl splineDownLine;
        private EditRealControl maxPointSeparation;
        private EditRealControl maxLineSeparation;
        private EditStringControl xyRange;
        private ComboBoxControl haveGradientData;
        private String controlFileName = String.Empty;
        /// <summary>
        /// Both start at -1e+32, the same value the real-valued controls use as their default, and
        /// are read and written only through DataRange and CellSize.
        /// </summary>
        private double dataRange = -1e+32;
        private double cellSize = -1e+32;

		#region Constructors

		/// <summary>
		/// Default constructor required for designer support.
		/// </summary>
		public BigridAdvancedOptions ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Construct a new instance of an application with the 
		/// use of the Ixritra desktop application API /GX
		/// </summary>
		/// <param name="pGeo">For internal use only</param>
		public BigridAdvancedOptions ( IntPtr pGeo ) : base ( pGeo )
		{
			InitializeComponent ();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container also owns the ini component, because InitializeComponent
			// creates ini with this.components, so disposing the container releases ini as well.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Initializing the form  after is constructor, 
		/// adding items for combo boxes, etc...after the
		/// standard initialization, as required for all Ixritra /GX
		/// </summary>
		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation ();
			TranslateControls ();
			base.InitializeForm ();

            // add all the items for the dropdown combos and their values
            splineDownLine.AddItem(_("cubic"), 1);
            splineDownLine.AddItem(_("akima"), 2);
            splineDownLine.AddItem(_("linear"), 0);
            splineDownLine.AddItem(_("nearest neighbour"), 3);

            splineAcrossLine.AddItem(_("cubic"), 1);
            splineAcrossLine.AddItem(_("akima"), 2);
            splineAcrossLine.AddItem(_("linear"), 0);
            splineAcrossLine.AddItem(_("nearest neighbour"), 3);

            // All three entries carry an empty value, and this combo uses NameOrAlias Name while
            // the others use Alias.
            dataPresortOption.AddItem(_("none"), "");
            dataPresortOption.AddItem(_("pre-sort data"), "");
            dataPresortOption.AddItem(_("remove backtracks"), "");

            // Zero is linear, negative values save as linear and positive values save as log. A
            // magnitude of 2 is the +/- form, e.g. -2 is "log +/-, save as linear".
            logOption.AddItem(_("linear"), 0);
			logOption.AddItem(_("log, save as linear"), -1);
			logOption.AddItem(_("log +/-, save as linear"), -2);
			logOption.AddItem(_("log, save as log"), 1);
			logOption.AddItem(_("log +/-, save as log"), 2);

            // The empty "default" value matches the empty KX default, so an unset KX selects this
            // entry.
            forceGridDirection.AddItem(_("default"), "");
            forceGridDirection.AddItem(_("for vertical lines (KX=1)"), 1);
            forceGridDirection.AddItem(_("for horizontal lines (KX=-1)"), -1);

            haveGradientData.AddItem(_("yes"), 1); // gradient data present
            haveGradientData.AddItem(_("no"), 0);

			// Combo items are added before INI values are loaded into the controls, so each stored
			// value has an entry to select.
			this.ini.RefreshControls();

			// Runs after loading so that the enabled and required state of logMinimum reflects the
			// LOGOPT value just read.
			this.SetupLogMinimumBasedOnLogOption();

			EndGrowFormDuringTranslation ();
		}

        /// <summary>
        /// Final form validation, called just before the script
        /// gets run
        /// </summary>
        /// <param name="strINIError">INI parameters that where not correct</param>
        /// <param name="bUseErrorProvider">The error provider to use, like setting red dot on faulty items</param>
        /// <returns>true if valid things</returns>
        /// <remarks>If validation fails, you must add a string to strINIError for each control
        /// and you must set the error provider text for the control,
        /// <c>if (bUseErrorProvider)
        ///		ControlErrorProvider.SetError (control, "error text to appear in the red dot");
        /// strINIError += control.FormatINIErrorString ("error in ini file");</c></remarks>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool res = true;

            // The XY range is checked only when base validation passes, so at most one XY error is
            // added on top of the base errors.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                res = false;
            }

            string errMsg;
            if (res && !ValidateXYRanges(xyRange.strGetValue(), out errMsg))
            {
                res = false;
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(xyRange, errMsg);
                }
                strINIError += xyRange.FormatINIErrorString(errMsg);
            }

            return res;
        }

        /// <summary>
        /// Parses up to four comma-separated values in the order Xmin, Ymin, Xmax, Ymax; a blank
        /// entry keeps its default. For example, "0,,100" gives minX 0 and maxX 100 and passes,
        /// while "5,0,5" fails because minX is not less than maxX.
        /// </summary>
        public bool ValidateXYRanges(string p, out string errMsg)
        {
            errMsg = String.Empty;
            // Null or empty input is valid and leaves errMsg empty.
            if (String.IsNullOrEmpty(p)) return true; // no error, nothing entered

            string[] values = p.Trim().Split(',');
            // Empty entries still count, so "1,2,3,4,5" fails here while "1,,," splits into four
            // entries and passes on to the parsing checks.
            if (values.Length > 4)
            {
                errMsg = _("Enter no more than four comma-separated values");
                return false;
            }

            // The low defaults for the minimums and high defaults for the maximums make the
            // ordering checks pass when a bound is omitted.
            double minX = -9e+31, minY = -9e+31, maxX = 1e+32, maxY = 1e+32;

            if (values.Length > 0 && values[0].Trim().Length > 0 && !(double.TryParse(values[0], out minX)))
            {
                errMsg = String.Format(_("Cannot parse the value {0} for Xmin"), values[0]);
                return false;
            }

            if (values.Length > 1 && values[1].Trim().Length > 0 && !(double.TryParse(values[1], out minY)))
            {
                errMsg = String.Format(_("Cannot parse the value {0} for Ymin"), values[1]);
                return false;
            }

            if (values.Length > 2)
            {
                if (values[2].Trim().Length > 0 && !(double.TryParse(values[2], out maxX)))
                {
                    errMsg = String.Format(_("Cannot parse the value {0} for Xmax"), values[2]);
                    return false;
                }
                else if (minX >= maxX)
                {
                    errMsg = String.Format(_("The value entered for Xmax must be greater than for Xmin"));
                    return false;
                }
            }

            // The Y ordering is checked only when a fourth entry exists, so "0,5,10" never
            // compares Ymin with Ymax.
            if (values.Length > 3)
            {
                if (values[3].Trim().Length > 0 && !(double.TryParse(values[3], out maxY)))
                {
                    errMsg = String.Format(_("Cannot parse the value {0} for Ymax"), values[3]);
                    return false;
                }
                else if (minY >= maxY)
                {
                    errMsg = String.Format(_("The value entered for Ymax must be greater than for Ymin"));
                    return false;
                }
            }

            return true; // no error
        }

        public double DataRange
        {
            get
            {
                return dataRange;
            }
            set
            {
                dataRange = value;
            }

        }

        public double CellSize
        {
            get
            {
                return cellSize;
            }
            set
            {
                cellSize = value;
            }

        }

		#region Script Run
		/// <summary>
		/// Called by the gateway to run the script
		/// </summary>
        [CGX("")]
		public void Run ()
		{
			// InitializeForm fills the combos and loads the INI values. The dialog is shown only
			// when the session is interactive and not exporting; otherwise the controls are just
			// refreshed from the INI again.
			try
			{
                InitializeForm();
                if (CSYS.iInteractive() != 0 && !this.exportToControlFile)
                    ShowDialog();
                else
                    ini.RefreshControls();
			}
			catch (ApplicationException ex)
			{
				// An ApplicationException with an empty message is swallowed, so Run returns
				// without aborting.
				if (ex.Message.Length > 0)
					CSYS.Abort (ex.Message);
			}
			catch (Exception ex)
			{
				// Any other exception aborts the GX with its message wrapped by
				// CreateGXFailureMessage.
				CSYS.Abort (CreateGXFailureMessage (ex.Message));
			}
        }

#endregion

        #region Control Events

        private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// m_btnOK has DialogResult OK, so setting None here keeps the dialog open after a
				// failed validation. Values are written to the INI only when validation succeeds.
				if (!bValidateDialog ())
					DialogResult = DialogResult.None;
				else
					this.ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception ex)
			{
				if (ex.Message.Length > 0)
					MessageBox.Show (ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

				// After showing the message, the pending GX error is cleared and the dialog stays
				// open so the user can correct the input.
				CSYS.iClearErrAP ();
				DialogResult = DialogResult.None;
			}
		}

        /// <summary>
        /// Changes only the controls; nothing reaches disk until OK is pressed. The values follow
        /// the INI defaults, e.g. NEX 1, LOGMIN 1, ISP1 and ISP2 "2", and GYN "0".
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.xyRange.SetValue(String.Empty);
            this.maxLineSeparation.SetValue(-1e+32);
            this.maxPointSeparation.SetValue(-1e+32);
            this.cellsToExtendBeyondData.SetValue(1);
            this.splineDownLine.SetValue("2"); // set all to akima
            this.splineAcrossLine.SetValue("2");
            this.lowPassFilterWavelength.SetValue(-1e+32);
            this.highPassFilterWavelength.SetValue(-1e+32);
            this.nonLinearFilterTolerance.SetValue(-1e+32);
            this.preFilterSampleIncrement.SetValue(-1e+32);
            this.dataPresortOption.SetValue("0");
            this.logOption.SetValue("0");
            this.logMinimum.SetValue(1d);
            this.trendAngle.SetValue(-1e+32);
            this.forceGridDirection.SetValue(String.Empty);
            this.haveGradientData.SetValue("0");
        }

		#endregion

		private void SetupLogMinimumBasedOnLogOption()
		{
			// Any LOGOPT value other than "0" (compared through TranslateForm._n) makes logMinimum
			// enabled and required. For example, choosing "log, save as log" (value 1) enables it,
			// and choosing linear disables it.
			bool shouldBeEnabled = !logOption.strGetValue().Equals (TranslateForm._n("0"));
			logMinimum.Required = shouldBeEnabled;
			logMinimum.Enabled = shouldBeEnabled;
		}

		/// <summary>
		/// Wired in InitializeComponent to logOption.SelectedValueChanged, so the log minimum state
		/// follows every change of selection.
		/// </summary>
		private void logOption_SelectedValueChanged(object sender, EventArgs e)
		{
			this.SetupLogMinimumBasedOnLogOption();
		}

        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BigridAdvancedOptions));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter8 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            this.cellsToExtendBeyondData = new Ixritra.GX.Controls.EditIntControl();
            this.maxLineSeparation = new Ixritra.GX.Controls.EditRealControl();
            this.maxPointSeparation = new Ixritra.GX.Controls.EditRealControl();
            this.lowPassFilterWavelength = new Ixritra.GX.Controls.EditRealControl();
            this.highPassFilterWavelength = new Ixritra.GX.Controls.EditRealControl();
            this.nonLinearFilterTolerance = new Ixritra.GX.Controls.EditRealControl();
            this.preFilterSampleIncrement = new Ixritra.GX.Controls.EditRealControl();
            this.logMinimum = new Ixritra.GX.Controls.EditRealControl();
            this.trendAngle = new Ixritra.GX.Controls.EditRealControl();
            this.xyRange = new Ixritra.GX.Controls.EditStringControl();
            this.splineDownLine = new Ixritra.GX.Controls.ComboBoxControl();
            this.splineAcrossLine = new Ixritra.GX.Controls.ComboBoxControl();
            this.logOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.forceGridDirection = new Ixritra.GX.Controls.ComboBoxControl();
            this.haveGradientData = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.btnReset = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlLogOption = new Ixritra.GX.Controls.LabelControl();
            this.labelControlLogMinimum = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellsToExtend = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
            this.dataPresortOption = new Ixritra.GX.Controls.ComboBoxControl();
            this.labelControl11 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl12 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl13 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // cellsToExtendBeyondData
            // 
            this.cellsToExtendBeyondData.DefaultValue = -2147483647;
            this.cellsToExtendBeyondData.ErrorProviderBuddy = null;
            this.cellsToExtendBeyondData.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftRightTopAndBottom;
            this.cellsToExtendBeyondData.INIComponent = null;
            this.cellsToExtendBeyondData.MaximumLength = 32767;
            resources.ApplyResources(this.cellsToExtendBeyondData, "cellsToExtendBeyondData");
            this.cellsToExtendBeyondData.MaximumValue = -2147483647;
            this.cellsToExtendBeyondData.MinimumValue = 0;
            this.cellsToExtendBeyondData.Name = "cellsToExtendBeyondData";
            this.cellsToExtendBeyondData.Required = false;
            this.cellsToExtendBeyondData.Value = -2147483647;
            // 
            // maxLineSeparation
            // 
            this.maxLineSeparation.ErrorProviderBuddy = null;
            this.maxLineSeparation.INIComponent = null;
            resources.ApplyResources(this.maxLineSeparation, "maxLineSeparation");
            this.maxLineSeparation.MaximumLength = 32767;
            this.maxLineSeparation.MinimumValue = 0D;
            this.maxLineSeparation.MinimumValueInclusive = false;
            this.maxLineSeparation.Name = "maxLineSeparation";
            this.maxLineSeparation.Required = false;
            this.maxLineSeparation.Value = -1E+32D;
            // 
            // maxPointSeparation
            // 
            this.maxPointSeparation.ErrorProviderBuddy = null;
            this.maxPointSeparation.INIComponent = null;
            resources.ApplyResources(this.maxPointSeparation, "maxPointSeparation");
            this.maxPointSeparation.MaximumLength = 32767;
            this.maxPointSeparation.MinimumValue = 0D;
            this.maxPointSeparation.MinimumValueInclusive = false;
            this.maxPointSeparation.Name = "maxPointSeparation";
            this.maxPointSeparation.Required = false;
            this.maxPointSeparation.Value = -1E+32D;
            // 
            // lowPassFilterWavelength
            // 
            this.lowPassFilterWavelength.ErrorProviderBuddy = null;
            this.lowPassFilterWavelength.INIComponent = null;
            resources.ApplyResources(this.lowPassFilterWavelength, "lowPassFilterWavelength");
            this.lowPassFilterWavelength.MaximumLength = 32767;
            this.lowPassFilterWavelength.MinimumValue = 0D;
            this.lowPassFilterWavelength.MinimumValueInclusive = false;
            this.lowPassFilterWavelength.Name = "lowPassFilterWavelength";
            this.lowPassFilterWavelength.Required = false;
            this.lowPassFilterWavelength.Value = -1E+32D;
            // 
            // highPassFilterWavelength
            // 
            this.highPassFilterWavelength.ErrorProviderBuddy = null;
            this.highPassFilterWavelength.INIComponent = null;
            resources.ApplyResources(this.highPassFilterWavelength, "highPassFilterWavelength");
            this.highPassFilterWavelength.MaximumLength = 32767;
            this.highPassFilterWavelength.MinimumValue = 0D;
            this.highPassFilterWavelength.MinimumValueInclusive = false;
            this.highPassFilterWavelength.Name = "highPassFilterWavelength";
            this.highPassFilterWavelength.Required = false;
            this.highPassFilterWavelength.Value = -1E+32D;
            // 
            // nonLinearFilterTolerance
            // 
            this.nonLinearFilterTolerance.ErrorProviderBuddy = null;
            this.nonLinearFilterTolerance.INIComponent = null;
            resources.ApplyResources(this.nonLinearFilterTolerance, "nonLinearFilterTolerance");
            this.nonLinearFilterTolerance.MaximumLength = 32767;
            this.nonLinearFilterTolerance.MinimumValue = 0D;
            this.nonLinearFilterTolerance.MinimumValueInclusive = false;
            this.nonLinearFilterTolerance.Name = "nonLinearFilterTolerance";
            this.nonLinearFilterTolerance.Required = false;
            this.nonLinearFilterTolerance.Value = -1E+32D;
            // 
            // preFilterSampleIncrement
            // 
            this.preFilterSampleIncrement.ErrorProviderBuddy = null;
            this.preFilterSampleIncrement.INIComponent = null;
            resources.ApplyResources(this.preFilterSampleIncrement, "preFilterSampleIncrement");
            this.preFilterSampleIncrement.MaximumLength = 32767;
            this.preFilterSampleIncrement.MinimumValue = 0D;
            this.preFilterSampleIncrement.MinimumValueInclusive = false;
            this.preFilterSampleIncrement.Name = "preFilterSampleIncrement";
            this.preFilterSampleIncrement.Required = false;
            this.preFilterSampleIncrement.Value = -1E+32D;
            // 
            // logMinimum
            // 
            this.logMinimum.ErrorProviderBuddy = null;
            this.logMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftRightTopAndBottom;
            this.logMinimum.INIComponent = null;
            resources.ApplyResources(this.logMinimum, "logMinimum");
            this.logMinimum.MaximumLength = 32767;
            this.logMinimum.MinimumValue = 0D;
            this.logMinimum.MinimumValueInclusive = false;
            this.logMinimum.Name = "logMinimum";
            this.logMinimum.Required = false;
            this.logMinimum.Value = -1E+32D;
            // 
            // trendAngle
            // 
            this.trendAngle.ErrorProviderBuddy = null;
            this.trendAngle.INIComponent = null;
            resources.ApplyResources(this.trendAngle, "trendAngle");
            this.trendAngle.MaximumLength = 32767;
            this.trendAngle.Name = "trendAngle";
            this.trendAngle.Required = false;
            this.trendAngle.Value = -1E+32D;
            // 
            // xyRange
            // 
            this.xyRange.DefaultValue = "";
            this.xyRange.ErrorProviderBuddy = null;
            this.xyRange.INIComponent = null;
            resources.ApplyResources(this.xyRange, "xyRange");
            this.xyRange.Name = "xyRange";
            this.xyRange.Required = false;
            this.xyRange.UsePasswordChars = false;
            // 
            // splineDownLine
            // 
            this.splineDownLine.DataSource = null;
            this.splineDownLine.DefaultValue = "";
            this.splineDownLine.ErrorProviderBuddy = null;
            this.splineDownLine.Force = true;
            this.splineDownLine.INIComponent = null;
            this.splineDownLine.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            resources.ApplyResources(this.splineDownLine, "splineDownLine");
            this.splineDownLine.Name = "splineDownLine";
            // 
            // splineAcrossLine
            // 
            this.splineAcrossLine.DataSource = null;
            this.splineAcrossLine.DefaultValue = "";
            this.splineAcrossLine.ErrorProviderBuddy = null;
            this.splineAcrossLine.Force = true;
            this.splineAcrossLine.INIComponent = null;
            this.splineAcrossLine.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            resources.ApplyResources(this.splineAcrossLine, "splineAcrossLine");
            this.splineAcrossLine.Name = "splineAcrossLine";
            // 
            // logOption
            // 
            this.logOption.DataSource = null;
            this.logOption.DefaultValue = "";
            this.logOption.ErrorProviderBuddy = null;
            this.logOption.Force = true;
            this.logOption.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftRightTopAndBottom;
            this.logOption.INIComponent = null;
            this.logOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            resources.ApplyResources(this.logOption, "logOption");
            this.logOption.Name = "logOption";
            this.logOption.SelectedValueChanged += new System.EventHandler(this.logOption_SelectedValueChanged);
            // 
            // forceGridDirection
            // 
            this.forceGridDirection.DataSource = null;
            this.forceGridDirection.DefaultValue = "";
            this.forceGridDirection.ErrorProviderBuddy = null;
            this.forceGridDirection.Force = true;
            this.forceGridDirection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftRightTopAndBottom;
            this.forceGridDirection.INIComponent = null;
            this.forceGridDirection.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            resources.ApplyResources(this.forceGridDirection, "forceGridDirection");
            this.forceGridDirection.Name = "forceGridDirection";
            // 
            // haveGradientData
            // 
            this.haveGradientData.DataSource = null;
            this.haveGradientData.DefaultValue = "";
            this.haveGradientData.ErrorProviderBuddy = null;
            this.haveGradientData.Force = true;
            this.haveGradientData.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftRightTopAndBottom;
            this.haveGradientData.INIComponent = null;
            this.haveGradientData.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            resources.ApplyResources(this.haveGradientData, "haveGradientData");
            this.haveGradientData.Name = "haveGradientData";
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Controls.Add(this.btnReset);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnReset.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlLogOption
            // 
            this.labelControlLogOption.BuddyControl = this.logOption;
            resources.ApplyResources(this.labelControlLogOption, "labelControlLogOption");
            this.labelControlLogOption.Name = "labelControlLogOption";
            // 
            // labelControlLogMinimum
            // 
            this.labelControlLogMinimum.BuddyControl = this.logMinimum;
            resources.ApplyResources(this.labelControlLogMinimum, "labelControlLogMinimum");
            this.labelControlLogMinimum.Name = "labelControlLogMinimum";
            // 
            // labelControlCellsToExtend
            // 
            this.labelControlCellsToExtend.BuddyControl = this.cellsToExtendBeyondData;
            resources.ApplyResources(this.labelControlCellsToExtend, "labelControlCellsToExtend");
            this.labelControlCellsToExtend.Name = "labelControlCellsToExtend";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "BIGRID";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.cellsToExtendBeyondData;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NEX";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            realParameter1.BuddyControl = this.maxLineSeparation;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "SMX";
            realParameter2.BuddyControl = this.maxPointSeparation;
            realParameter2.DefaultValue = -1E+32D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "GAPLIM";
            realParameter3.BuddyControl = this.lowPassFilterWavelength;
            realParameter3.DefaultValue = -1E+32D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "WS";
            realParameter4.BuddyControl = this.highPassFilterWavelength;
            realParameter4.DefaultValue = -1E+32D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "WL";
            realParameter5.BuddyControl = this.nonLinearFilterTolerance;
            realParameter5.DefaultValue = -1E+32D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "TOLN";
            realParameter6.BuddyControl = this.preFilterSampleIncrement;
            realParameter6.DefaultValue = -1E+32D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "FDX";
            realParameter7.BuddyControl = this.logMinimum;
            realParameter7.DefaultValue = 1D;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "LOGMIN";
            realParameter8.BuddyControl = this.trendAngle;
            realParameter8.DefaultValue = -1E+32D;
            realParameter8.HelpDescription = "(none)";
            realParameter8.Name = "TRA";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7,
        realParameter8};
            stringParameter1.BuddyControl = this.xyRange;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "XYRANGE";
            stringParameter2.BuddyControl = this.splineDownLine;
            stringParameter2.DefaultValue = "2";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "ISP1";
            stringParameter3.BuddyControl = this.splineAcrossLine;
            stringParameter3.DefaultValue = "2";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "ISP2";
            stringParameter4.BuddyControl = this.logOption;
            stringParameter4.DefaultValue = "0";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "LOGOPT";
            stringParameter5.BuddyControl = this.forceGridDirection;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "KX";
            stringParameter6.BuddyControl = this.haveGradientData;
            stringParameter6.DefaultValue = "0";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "GYN";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.xyRange;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.maxLineSeparation;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.maxPointSeparation;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.splineDownLine;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.splineAcrossLine;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.lowPassFilterWavelength;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.BuddyControl = this.highPassFilterWavelength;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.BuddyControl = this.nonLinearFilterTolerance;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.BuddyControl = this.preFilterSampleIncrement;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.BuddyControl = this.dataPresortOption;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // dataPresortOption
            // 
            this.dataPresortOption.DataSource = null;
            this.dataPresortOption.DefaultValue = "";
            this.dataPresortOption.ErrorProviderBuddy = null;
            this.dataPresortOption.Force = true;
            this.dataPresortOption.INIComponent = null;
            this.dataPresortOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            resources.ApplyResources(this.dataPresortOption, "dataPresortOption");
            this.dataPresortOption.Name = "dataPresortOption";
            // 
            // labelControl11
            // 
            this.labelControl11.BuddyControl = this.trendAngle;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            this.labelControl12.BuddyControl = this.haveGradientData;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            this.labelControl13.BuddyControl = this.forceGridDirection;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // BigridAdvancedOptions
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.haveGradientData);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.forceGridDirection);
            this.Controls.Add(this.trendAngle);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.dataPresortOption);
            this.Controls.Add(this.preFilterSampleIncrement);
            this.Controls.Add(this.nonLinearFilterTolerance);
            this.Controls.Add(this.highPassFilterWavelength);
            this.Controls.Add(this.lowPassFilterWavelength);
            this.Controls.Add(this.splineAcrossLine);
            this.Controls.Add(this.splineDownLine);
            this.Controls.Add(this.maxPointSeparation);
            this.Controls.Add(this.maxLineSeparation);
            this.Controls.Add(this.xyRange);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlCellsToExtend);
            this.Controls.Add(this.labelControlLogMinimum);
            this.Controls.Add(this.labelControlLogOption);
            this.Controls.Add(this.cellsToExtendBeyondData);
            this.Controls.Add(this.logMinimum);
            this.Controls.Add(this.logOption);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.ixritra_gx_grid_bigrid_advancedoptions";
            this.Name = "BigridAdvancedOptions";
            this.m_panelButtons.ResumeLayout(false);
            this.m_panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
	#endregion //script
}
