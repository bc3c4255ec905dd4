/*
 * Provides a dialog for entering a minimum and maximum value in either a linear or a log transform
 * mode, exposing them through Minimum and Maximum. The five-argument constructor translates the
 * form, fills both fields, and switches to log mode when isLinear is false. The other two
 * constructors leave _isLinear false, so InitializeForm also puts them in log mode. Log mode
 * relabels the minimum, lets it accept only values above zero, and changes the title and help
 * topic. OK checks that the minimum is below the maximum, then writes both values to the INI group
 * SURFACEBROWSE.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Controls")]
    /// <summary>
    /// Dialog to set the min/max values for LinearTransform and LogTransform
    /// </summary>
	public class LogLinearTransform : BaseForm
	{
        /// <summary>
        /// Starts true and is cleared by the first Enter on the minimum field, so focus is sent
        /// back to OK only that once.
        /// </summary>
        private bool fixFocus = true;
	    private readonly double _voxelMin;
	    private readonly double _voxelMax;
	    /// <summary>
	    /// Left at its default false by the parameterless and IntPtr constructors, which therefore
	    /// set up log mode.
	    /// </summary>
	    private readonly bool _isLinear;

		private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private INI ini;
        private LabelControl minLabel;
        private LabelControl maxLabel;
        private EditRealControl editRealMaximum;
        private EditRealControl editRealMinimum;

        /// <summary>
        /// Standard constructor
        /// </summary>
        public LogLinearTransform()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dialog constructor for interop (required for all programs that call interop.dlInterop)
        /// </summary>
        /// <param name="pGeo"></param>
        public LogLinearTransform(IntPtr pGeo)
            : base(pGeo)
        {
			InitializeComponent();
        }

        /// <summary>
        /// Dialog constructor with initial values
        /// </summary>
        /// <param name="voxMin">Voxel minimum</param>
        /// <param name="voxMax">Voxel maximum</param>
        /// <param name="min">Map minimum</param>
        /// <param name="max">Map maximum</param>
        /// <param name="isLinear">Whether the form is for a linear or log transform</param>
        public LogLinearTransform(double voxMin, double voxMax, double min, double max, bool isLinear)
        {
            InitializeComponent();
            
            StartGrowFormDuringTranslation();
            TranslateControls();

            _voxelMin = voxMin;
            _voxelMax = voxMax;
            _isLinear = isLinear;
            Minimum = min;
            Maximum = max;
            // In log mode a non-positive minimum is replaced, e.g. voxMax 500 gives Math.Min(1,
            // 0.5) = 0.5 and voxMax 5000 gives 1.
            if (!_isLinear && min <= 0)
            {
                Minimum = Math.Min(1, voxMax / 1000);
            }
            // Applied after the values are set; it does nothing in linear mode.
            SetupForLogTransform();

            EndGrowFormDuringTranslation();
            m_btnOK.Focus();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
     
        /// <summary>
        /// Standard GX initialization
        /// </summary>
        protected override void InitializeForm()
        {
            // Run reaches the form through this method, while the five-argument constructor does
            // its own translation and setup.
            StartGrowFormDuringTranslation();
            SetupForLogTransform();//must be before translation or we end up with a border on it
            TranslateControls();

            base.InitializeForm();

            // enforce the initial focus to be on the OK button
            m_btnOK.Focus();

            EndGrowFormDuringTranslation();
        }

        void SetupForLogTransform()
        {
            if (!_isLinear)
            {
                Text = _("Log Transform");
                minLabel.Text = _("Minimum (>0):");
                // With the bound at 0 and not inclusive, 0 is rejected while 0.001 is accepted.
                editRealMinimum.MinimumValue = 0;
                editRealMinimum.MinimumValueInclusive = false;
                HelpTopicID = "geogxnet.ixritra_gx_voxutils_voxelsurfacemultiple_logtransform";
            }
        }

        /// <summary>
        /// Validate all controls prior to exiting the dialog
        /// </summary>
        /// <param name="strINIError">A string of all validation/ini errors.  Each control should also be provided the respective error via the ControlErrorProvider</param>
        /// <param name="bUseErrorProvider">
        /// true if error provider should be used to provide failure feedback in the dialog.  
        /// Do not use when checking parameters in non-interactive mode</param>
        /// <returns>Success or Failure</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Checked only after base validation passes; equal values fail too, e.g. min 5 and max
            // 5, and the error is attached to the maximum field.
            bool bOK = base.bValidateDialog(ref strINIError, bUseErrorProvider);
            if (bOK)
            {
                var min = editRealMinimum.dGetValue();
                var max = editRealMaximum.dGetValue();

                if (min >= max)
                {
                    bOK = false;
                    string strErrMax = _("The maximum value must be greater than the minimum value");
                    if (bUseErrorProvider) ControlErrorProvider.SetError(editRealMaximum, strErrMax);
                    strINIError += editRealMaximum.FormatINIErrorString(strErrMax);
                }
            }

            return bOK;
        }

        /// <summary>
        /// Standard GX execution entry point
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            try
            {
                InitializeForm();

                // A non-interactive run only loads the controls from the INI; the dialog result is
                // not used here.
                if (CSYS.iInteractive() != 0)
                {
                    ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (System.ApplicationException ex)
            {
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
            }
            catch (System.Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }
        }

        /// <summary>
        /// Returns the interpreted minimum value from the form
        /// </summary>
        public double Minimum
        {
            // Reads and writes the minimum field directly, so the value reflects whatever the
            // field currently holds.
            get { return editRealMinimum.CurrentValue(); }
            set { editRealMinimum.SetCurrentValue(value); }
        }

        /// <summary>
        /// Returns the interpreted maximum value from the form
        /// </summary>
        public double Maximum
        {
            get { return editRealMaximum.CurrentValue(); }
            set { editRealMaximum.SetCurrentValue(value); }
        }

        #region Event Handlers [Form]

        /// <summary>
        /// OK button processing - let the INI object handle the processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult None keeps the dialog open on a failed check; the INI is written
                // only after validation passes, and an exception is shown and its error cleared
                // with iClearErrAP.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// Redirects the first focus on the minimum field to OK; later entries pass through because
        /// fixFocus is then false.
        /// </summary>
        private void editRealMinimum_Enter(object sender, EventArgs e)
        {
            if (fixFocus)
            {
                m_btnOK.Focus();
            }
            fixFocus = false;
        }

		#endregion
        
        /// <summary>
        /// Both fields start at -1E+32 and are bound to the real parameters MIN and MAX, whose
        /// defaults are 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogLinearTransform));
            Ixritra.GX.Controls.RealParameter realMIN = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realMAX = new Ixritra.GX.Controls.RealParameter();
            this.editRealMinimum = new Ixritra.GX.Controls.EditRealControl();
            this.editRealMaximum = new Ixritra.GX.Controls.EditRealControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.minLabel = new Ixritra.GX.Controls.LabelControl();
            this.maxLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editRealMinimum
            // 
            resources.ApplyResources(this.editRealMinimum, "editRealMinimum");
            this.editRealMinimum.ErrorProviderBuddy = null;
            this.editRealMinimum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ChildWidthResizable;
            this.editRealMinimum.MaximumLength = 32767;
            this.editRealMinimum.Name = "editRealMinimum";
            this.editRealMinimum.Value = ((double)(-1E+32));
            this.editRealMinimum.Enter += new System.EventHandler(this.editRealMinimum_Enter);
            // 
            // editRealMaximum
            // 
            resources.ApplyResources(this.editRealMaximum, "editRealMaximum");
            this.editRealMaximum.ErrorProviderBuddy = null;
            this.editRealMaximum.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ChildWidthResizable;
            this.editRealMaximum.MaximumLength = 32767;
            this.editRealMaximum.Name = "editRealMaximum";
            this.editRealMaximum.Value = ((double)(-1E+32));
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SURFACEBROWSE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realMIN.BuddyControl = this.editRealMinimum;
            realMIN.DefaultValue = 0D;
            realMIN.HelpDescription = "(none)";
            realMIN.Name = "MIN";
            realMAX.BuddyControl = this.editRealMaximum;
            realMAX.DefaultValue = 0D;
            realMAX.HelpDescription = "(none)";
            realMAX.Name = "MAX";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realMIN,
        realMAX};
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[0];
            // 
            // minLabel
            // 
            this.minLabel.BuddyControl = this.editRealMinimum;
            resources.ApplyResources(this.minLabel, "minLabel");
            this.minLabel.Name = "minLabel";
            // 
            // maxLabel
            // 
            this.maxLabel.BuddyControl = this.editRealMaximum;
            resources.ApplyResources(this.maxLabel, "maxLabel");
            this.maxLabel.Name = "maxLabel";
            // 
            // LogLinearTransform
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.editRealMaximum);
            this.Controls.Add(this.editRealMinimum);
            this.Controls.Add(this.maxLabel);
            this.Controls.Add(this.minLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_voxutils_voxelsurfacemultiple_lineartransform";
            this.Name = "LogLinearTransform";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}

   
}
