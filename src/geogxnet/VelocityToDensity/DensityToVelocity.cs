/*
 * Converts one channel of the current database using a polynomial whose coefficients and limits
 * come from a CSV lookup table. Run sets the conversion direction on the shared CommonCode
 * instance, then fills the dialog. It shows the dialog when interactive, or otherwise loads the
 * stored settings. Execute hands the chosen channels to CommonCode.CalculateChannel. The unit
 * radios and method combo write conversion factors, coefficients and limits into that same
 * instance, so its state at OK time decides the result.
 */
#region Using Directives

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.VelocityDensityConversion;
using System;
using System.Globalization;
using System.Windows.Forms;

#endregion

namespace Ixritra.GX.VelocityToDensity
{
	/// <summary>
	/// This GX contains the code to create the dialog, run the GX and convert the selected database channel.
	/// </summary>
	[Translation("core", "GX/Database")]
	public class DensityToVelocity : BaseForm
	{

		#region Class Constructors

		/// <summary>
		/// Create the class
		/// </summary>
		public DensityToVelocity()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Create the class
		/// </summary>
		/// <param name="pGeo">GDB pointer</param>
		public DensityToVelocity(IntPtr pGeo)
			: base(pGeo)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up resources used by this dialog when they are no longer being used.
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// ltb is not in the components container, so it is released here whatever the
			// disposing flag is.
			if (ltb != null) ltb.Dispose();

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region VelocityToDensity Specific Methods

		/// <summary>
		/// ltb stays open for the dialog's lifetime so a later method selection can re-read its
		/// row; cc carries every setting that the calculation uses.
		/// </summary>
		CLTB ltb = null;
		CommonCode cc = new CommonCode();

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();

			base.InitializeForm();

			//DensityToVelocity controls
			PopulateDBDropDowns();

			// Coefficient and limit labels start blank so nothing stale shows if no table row is
			// loaded.
			lblA0text.Text = "";
			lblA1text.Text = "";
			lblA2text.Text = "";
			lblA3text.Text = "";
			lblA4text.Text = "";
			lblA5text.Text = "";
			infoLabelMin.TextRight = "";
			infoLabelMax.TextRight = "";
			// The dummy option is set checked on every initialization.
			chkDummies.Checked = true;

			// A stored value of 0 or -2147483647 selects the first velocity choice with factor
			// 1.0; any other value selects the second choice.
			int defaultUnits = ini.GetInt("VELOCITY_UNITS");

			if (defaultUnits == 0 || defaultUnits == -2147483647)
			{
				dualChoiceRadioVelocity.SetCurrentValue(0);
				cc.VelocityConversionFactor = 1.0;
			}
			else
			{
				dualChoiceRadioVelocity.SetCurrentValue(1);
				cc.VelocityConversionFactor = 3.280839895013123;
			}

			// The density choice follows the same rule, with factor 1000.0 for the second choice.
			defaultUnits = ini.GetInt("DENSITY_UNITS");

			if (defaultUnits == 0 || defaultUnits == -2147483647)
			{
				dualChoiceRadioDensity.SetCurrentValue(0);
				cc.DensityConvversionFactor = 1.0;
			}
			else
			{
				dualChoiceRadioDensity.SetCurrentValue(1);
				cc.DensityConvversionFactor = 1000.0;
			}

			// This must follow the unit setup, because LoadFromLTB calls DecorateLimits, which
			// scales by DensityConvversionFactor.
			PopulateMethodDropDown();

			EndGrowFormDuringTranslation();
		}

		private void PopulateMethodDropDown()
		{
			string defaultText = ini.GetString("METHOD");
			string csvPath = "";
			string lookupCsv = "";
			CSYS.iFindPathEx("vel_density.csv", 0, 14, ref csvPath);

			ltb = CLTB.Create(csvPath, 0, 1, lookupCsv);

			int defaultVal = 0;

			if (ltb != null)
			{
				// Column 0 of each record becomes a combo item in record order, so a combo index
				// is also a table row. If two records match the stored METHOD, the later one wins;
				// with no match, row 0 is used.
				for (int i = 0; i < ltb.iRecords(); i++)
				{
					string sVar = "";
					ltb.IGetString(i, 0, ref sVar);
					cboMethod.AddItem(sVar);

					if (sVar == defaultText) defaultVal = i;
				}
			}
			else
			{
				CSYS.Abort(string.Format(_("CSV file not found: {0}"), csvPath));
			}

			cboMethod.SelectedIndex = defaultVal;
			LoadFromLTB(defaultVal);

		}

		private void PopulateDBDropDowns()
		{
			CEDB cEDB = null;
			CDB cDB = null;

			try
			{
				cEDB = CEDB.Current();
				// The database stays locked while channels are listed; the finally block unlocks
				// symbols, then the database, and only then disposes both.
				cDB = cEDB.Lock();

				CLST sArray = CLST.Create(128);

				cDB.ChanLST(sArray);

				if (sArray.iSize() < 1)
					CSYS.Abort(_("At least one database channel is required."));

				cboInputChannel.Init(sArray, 0);
				cboOutputChannel.Init(sArray, 0);

				// A stored channel is applied only if it is still in the list. With nothing
				// stored, input takes the first channel and output the second, provided at least
				// two exist, so the two defaults differ.
				string val = ini.GetString("CHANNELINPUT");
				if (val != "")
				{
					if (sArray.iFindItem(0, val) != -1)
						cboInputChannel.SetCurrentValue(val);
				}
				else if (cboInputChannel.Items.Count > 0)
					cboInputChannel.SelectedIndex = 0;

				val = ini.GetString("CHANNELOUTPUT");
				if (val != "")
				{
					if (sArray.iFindItem(0, val) != -1)
						cboOutputChannel.SetCurrentValue(val);
				}
				else if (cboOutputChannel.Items.Count > 1)
					cboOutputChannel.SelectedIndex = 1;
			}
			finally
			{
				if (cDB != null) cDB.UnLockAllSymb();
				if (cEDB != null) cEDB.UnLock();
				if (cDB != null) cDB.Dispose();
				if (cEDB != null) cEDB.Dispose();
			}
		}

		/// <summary>
		/// Load values into the form based upon the LTB file and a row number
		/// </summary>
		/// <param name="idx">0 based row number</param>
		private void LoadFromLTB(int idx)
		{
			// Row layout: columns 1–6 hold coefficients A0–A5, column 7 the low limit and column 8
			// the high limit.
			if (ltb != null && ltb.bIsValid())
			{
				cc.A0 = ltb.rGetReal(idx, 1);
				cc.A1 = ltb.rGetReal(idx, 2);
				cc.A2 = ltb.rGetReal(idx, 3);
				cc.A3 = ltb.rGetReal(idx, 4);
				cc.A4 = ltb.rGetReal(idx, 5);
				cc.A5 = ltb.rGetReal(idx, 6);
				cc.LowLimit = ltb.rGetReal(idx, 7);
				cc.HighLimit = ltb.rGetReal(idx, 8);

				// Coefficients are shown with current-culture formatting, while the limits below
				// use the invariant culture.
				lblA0text.Text = cc.A0.ToString();
				lblA1text.Text = cc.A1.ToString();
				lblA2text.Text = cc.A2.ToString();
				lblA3text.Text = cc.A3.ToString();
				lblA4text.Text = cc.A4.ToString();
				lblA5text.Text = cc.A5.ToString();

				DecorateLimits();
			}
		}

		/// <summary>
		/// Calculate the densities at the low & high limits and populate the groupbox text
		/// </summary>
		private void DecorateLimits()
		{
			// Example: if PolyFunc returns 2.5 at the low limit and the second density choice is
			// active (factor 1000), the label reads "2500" plus Text2. With the first choice it
			// reads "2.5000" plus Text1.
			double low = cc.PolyFunc(cc.LowLimit) * cc.DensityConvversionFactor;
			double high = cc.PolyFunc(cc.HighLimit) * cc.DensityConvversionFactor;

			if (dualChoiceRadioDensity.CurrentValue() == 0)
			{
				infoLabelMin.TextRight = string.Format(CultureInfo.InvariantCulture, TranslateForm._n("{0:F4} {1}"), low, dualChoiceRadioDensity.Text1);
				infoLabelMax.TextRight = string.Format(CultureInfo.InvariantCulture, TranslateForm._n("{0:F4} {1}"), high, dualChoiceRadioDensity.Text1);
			}
			else
			{
				infoLabelMin.TextRight = string.Format(CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), low, dualChoiceRadioDensity.Text2);
				infoLabelMax.TextRight = string.Format(CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), high, dualChoiceRadioDensity.Text2);
			}
		}

		/// <summary>
		/// Validation adds no checks of its own beyond the base class.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool valid = true;
			//Lets make sure all the globalized parameters are valid first.
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Entry point from gx.list for executing the GX.
		/// </summary>
		[CGXAttribute("")]
		public void Run()
		{
			// The result starts as OK so a non-interactive run, which shows no dialog, still
			// reaches Execute.
			DialogResult result = DialogResult.OK;

			try
			{
				// The direction is set before InitializeForm so every later step sees the
				// density-to-velocity setting.
				cc.ToDensity = false;
				InitializeForm();

				if (CSYS.iInteractive() != 0)
					result = ShowDialog();
				else
					ini.SyncCurrentControlsToMatchDisk();
			}
			catch (ApplicationException ex)
			{
				// An ApplicationException with an empty message is treated as a cancel rather than
				// an error.
				if (ex.Message.Length > 0)
				{
					CSYS.Abort(ex.Message);
				}
				else
				{
					result = DialogResult.Cancel;
				}
			}
			catch (Exception ex)
			{
				CSYS.Abort(CreateGXFailureMessage(ex.Message));
			}

			if (result == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception ex)
				{
					// Exceptions with an empty message end the run silently.
					if (ex.Message.Length > 0)
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Processes the inputs and parameters
		/// </summary>
		private void Execute()
		{
			// Validation runs again here without the error provider, which also covers
			// non-interactive runs.
			string strINIError = string.Empty;

			//Lets verify all the globalized parameters in the dialog check out.
			if (!bValidateDialog(ref strINIError, false))
			{
				//Something bad happened validating the dialog parameters so lets cancel the process.
				CSYS.Abort(strINIError);
			}

			// The dummy option is copied into cc only now, since the checkbox has no change
			// handler that updates it.
			if (chkDummies.Checked)
				cc.DummyOutsideOfRange = true;
			else
				cc.DummyOutsideOfRange = false;

			cc.CalculateChannel(cboInputChannel, cboOutputChannel);

		}
		#endregion

		#region User Event Methods

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// An invalid dialog sets DialogResult to None, which keeps the form open; settings
				// are written to disk only after validation passes.
				if (!bValidateDialog())
				{
					DialogResult = DialogResult.None; //this forces the dialog to stay open so your users can continue with their mods.
					return;
				}
				else
				{
					DialogResult = DialogResult.OK;
				}

				ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception ex)
			{
				if (ex.Message.Length > 0)
				{
					//show any errors on the form
					MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				//this is how you can clear the error in the GX so when it closes all is well.
				CSYS.iClearErrAP();
				//Importantly - this keeps the form open so your users can continue with their mods.
				DialogResult = DialogResult.None;
			}
		}

		#endregion

		#region About Form Methods

		/// <summary>
		/// SelectionChangeCommitted fires on user changes, and the selected index is the table row.
		/// </summary>
		private void cboMethod_SelectionChangeCommitted(object sender, EventArgs e)
		{
			LoadFromLTB(cboMethod.SelectedIndex);
		}

		private void chkDummies_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Only the factor is updated here, because the displayed limits depend on the density
		/// factor alone.
		/// </summary>
		private void dualChoiceRadioVelocity_CheckedChanged(object sender, EventArgs e)
		{
			if (dualChoiceRadioVelocity.CurrentValue() == 0)
			{
				cc.VelocityConversionFactor = 1.0;
			}
			else
			{
				cc.VelocityConversionFactor = 3.280839895013123;
			}
		}

		/// <summary>
		/// Changing density units refreshes the limit labels with the new factor and format.
		/// </summary>
		private void dualChoiceRadioDensity_CheckedChanged(object sender, EventArgs e)
		{
			if (dualChoiceRadioDensity.CurrentValue() == 0)
			{
				cc.DensityConvversionFactor = 1.0;
			}
			else
			{
				cc.DensityConvversionFactor = 1000.0;
			}
			DecorateLimits();
		}

		#endregion

		#region Window Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DensityToVelocity));
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
			this.chkDummies = new Ixritra.GX.Controls.CheckBoxControl();
			this.dualChoiceRadioVelocity = new Ixritra.GX.Controls.DualChoiceRadioControl();
			this.dualChoiceRadioDensity = new Ixritra.GX.Controls.DualChoiceRadioControl();
			this.cboInputChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.cboOutputChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.cboMethod = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
			this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
			this.lblMethod = new Ixritra.GX.Controls.LabelControl();
			this.lblInputChannel = new Ixritra.GX.Controls.LabelControl();
			this.lblOutputChannel = new Ixritra.GX.Controls.LabelControl();
			this.groupBoxControl2 = new Ixritra.GX.Controls.GroupBoxControl();
			this.infoLabelMax = new Ixritra.GX.Controls.InfoLabel();
			this.infoLabelMin = new Ixritra.GX.Controls.InfoLabel();
			this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
			this.lblA5text = new Ixritra.GX.Controls.LabelControl();
			this.lblA4text = new Ixritra.GX.Controls.LabelControl();
			this.lblA3text = new Ixritra.GX.Controls.LabelControl();
			this.lblA2text = new Ixritra.GX.Controls.LabelControl();
			this.lblA1text = new Ixritra.GX.Controls.LabelControl();
			this.lblA0text = new Ixritra.GX.Controls.LabelControl();
			this.lblA5 = new Ixritra.GX.Controls.LabelControl();
			this.lblA4 = new Ixritra.GX.Controls.LabelControl();
			this.lblA3 = new Ixritra.GX.Controls.LabelControl();
			this.lblA2 = new Ixritra.GX.Controls.LabelControl();
			this.lblA1 = new Ixritra.GX.Controls.LabelControl();
			this.lblA0 = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.groupBoxControl2.SuspendLayout();
			this.groupBoxControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkDummies
			// 
			resources.ApplyResources(this.chkDummies, "chkDummies");
			this.chkDummies.Checked = true;
			this.chkDummies.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDummies.ErrorProviderBuddy = null;
			this.chkDummies.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SplitHorz;
			this.chkDummies.MaximumSize = new System.Drawing.Size(0, 0);
			this.chkDummies.MinimumSize = new System.Drawing.Size(0, 0);
			this.chkDummies.Name = "chkDummies";
			this.chkDummies.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.chkDummies.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.chkDummies.CheckedChanged += new System.EventHandler(this.chkDummies_CheckedChanged);
			// 
			// dualChoiceRadioVelocity
			// 
			resources.ApplyResources(this.dualChoiceRadioVelocity, "dualChoiceRadioVelocity");
			this.dualChoiceRadioVelocity.ErrorProviderBuddy = null;
			this.dualChoiceRadioVelocity.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SplitHorz;
			this.dualChoiceRadioVelocity.MaximumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioVelocity.MinimumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioVelocity.Name = "dualChoiceRadioVelocity";
			this.dualChoiceRadioVelocity.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioVelocity.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioVelocity.CheckedChanged += new System.EventHandler(this.dualChoiceRadioVelocity_CheckedChanged);
			// 
			// dualChoiceRadioDensity
			// 
			resources.ApplyResources(this.dualChoiceRadioDensity, "dualChoiceRadioDensity");
			this.dualChoiceRadioDensity.ErrorProviderBuddy = null;
			this.dualChoiceRadioDensity.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SplitHorz;
			this.dualChoiceRadioDensity.MaximumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioDensity.MinimumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioDensity.Name = "dualChoiceRadioDensity";
			this.dualChoiceRadioDensity.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioDensity.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.dualChoiceRadioDensity.CheckedChanged += new System.EventHandler(this.dualChoiceRadioDensity_CheckedChanged);
			// 
			// cboInputChannel
			// 
			resources.ApplyResources(this.cboInputChannel, "cboInputChannel");
			this.cboInputChannel.DataSource = null;
			this.cboInputChannel.DefaultValue = "";
			this.cboInputChannel.ErrorProviderBuddy = null;
			this.cboInputChannel.Force = true;
			this.cboInputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SplitHorz;
			this.cboInputChannel.Name = "cboInputChannel";
			this.cboInputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			// 
			// cboOutputChannel
			// 
			resources.ApplyResources(this.cboOutputChannel, "cboOutputChannel");
			this.cboOutputChannel.DataSource = null;
			this.cboOutputChannel.DefaultValue = "";
			this.cboOutputChannel.ErrorProviderBuddy = null;
			this.cboOutputChannel.Force = false;
			this.cboOutputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SplitHorz;
			this.cboOutputChannel.Name = "cboOutputChannel";
			this.cboOutputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.cboOutputChannel.Required = true;
			// 
			// cboMethod
			// 
			resources.ApplyResources(this.cboMethod, "cboMethod");
			this.cboMethod.DataSource = null;
			this.cboMethod.DefaultValue = "";
			this.cboMethod.ErrorProviderBuddy = null;
			this.cboMethod.Force = true;
			this.cboMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SplitHorz;
			this.cboMethod.Name = "cboMethod";
			this.cboMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.cboMethod.SelectionChangeCommitted += new System.EventHandler(this.cboMethod_SelectionChangeCommitted);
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
			this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
			this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
			this.advancedButtonControl1.Name = "advancedButtonControl1";
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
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
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// labelControl3
			// 
			this.labelControl3.BuddyControl = this.dualChoiceRadioDensity;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl2
			// 
			this.labelControl2.BuddyControl = this.dualChoiceRadioVelocity;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// lblMethod
			// 
			this.lblMethod.BuddyControl = this.cboMethod;
			resources.ApplyResources(this.lblMethod, "lblMethod");
			this.lblMethod.Name = "lblMethod";
			// 
			// lblInputChannel
			// 
			this.lblInputChannel.BuddyControl = this.cboInputChannel;
			resources.ApplyResources(this.lblInputChannel, "lblInputChannel");
			this.lblInputChannel.Name = "lblInputChannel";
			// 
			// lblOutputChannel
			// 
			this.lblOutputChannel.BuddyControl = this.cboOutputChannel;
			resources.ApplyResources(this.lblOutputChannel, "lblOutputChannel");
			this.lblOutputChannel.Name = "lblOutputChannel";
			// 
			// groupBoxControl2
			// 
			resources.ApplyResources(this.groupBoxControl2, "groupBoxControl2");
			this.groupBoxControl2.Controls.Add(this.infoLabelMax);
			this.groupBoxControl2.Controls.Add(this.infoLabelMin);
			this.groupBoxControl2.Name = "groupBoxControl2";
			this.groupBoxControl2.TabStop = false;
			// 
			// infoLabelMax
			// 
			resources.ApplyResources(this.infoLabelMax, "infoLabelMax");
			this.infoLabelMax.Name = "infoLabelMax";
			// 
			// infoLabelMin
			// 
			resources.ApplyResources(this.infoLabelMin, "infoLabelMin");
			this.infoLabelMin.Name = "infoLabelMin";
			// 
			// groupBoxControl1
			// 
			resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
			this.groupBoxControl1.Controls.Add(this.lblA5text);
			this.groupBoxControl1.Controls.Add(this.lblA4text);
			this.groupBoxControl1.Controls.Add(this.lblA3text);
			this.groupBoxControl1.Controls.Add(this.lblA2text);
			this.groupBoxControl1.Controls.Add(this.lblA1text);
			this.groupBoxControl1.Controls.Add(this.lblA0text);
			this.groupBoxControl1.Controls.Add(this.lblA5);
			this.groupBoxControl1.Controls.Add(this.lblA4);
			this.groupBoxControl1.Controls.Add(this.lblA3);
			this.groupBoxControl1.Controls.Add(this.lblA2);
			this.groupBoxControl1.Controls.Add(this.lblA1);
			this.groupBoxControl1.Controls.Add(this.lblA0);
			this.groupBoxControl1.Name = "groupBoxControl1";
			this.groupBoxControl1.TabStop = false;
			// 
			// lblA5text
			// 
			resources.ApplyResources(this.lblA5text, "lblA5text");
			this.lblA5text.Name = "lblA5text";
			// 
			// lblA4text
			// 
			resources.ApplyResources(this.lblA4text, "lblA4text");
			this.lblA4text.Name = "lblA4text";
			// 
			// lblA3text
			// 
			resources.ApplyResources(this.lblA3text, "lblA3text");
			this.lblA3text.Name = "lblA3text";
			// 
			// lblA2text
			// 
			resources.ApplyResources(this.lblA2text, "lblA2text");
			this.lblA2text.Name = "lblA2text";
			// 
			// lblA1text
			// 
			resources.ApplyResources(this.lblA1text, "lblA1text");
			this.lblA1text.Name = "lblA1text";
			// 
			// lblA0text
			// 
			resources.ApplyResources(this.lblA0text, "lblA0text");
			this.lblA0text.Name = "lblA0text";
			// 
			// lblA5
			// 
			resources.ApplyResources(this.lblA5, "lblA5");
			this.lblA5.Name = "lblA5";
			// 
			// lblA4
			// 
			resources.ApplyResources(this.lblA4, "lblA4");
			this.lblA4.Name = "lblA4";
			// 
			// lblA3
			// 
			resources.ApplyResources(this.lblA3, "lblA3");
			this.lblA3.Name = "lblA3";
			// 
			// lblA2
			// 
			resources.ApplyResources(this.lblA2, "lblA2");
			this.lblA2.Name = "lblA2";
			// 
			// lblA1
			// 
			resources.ApplyResources(this.lblA1, "lblA1");
			this.lblA1.Name = "lblA1";
			// 
			// lblA0
			// 
			resources.ApplyResources(this.lblA0, "lblA0");
			this.lblA0.Name = "lblA0";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "DEN2VEL";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intParameter1.BuddyControl = this.chkDummies;
			intParameter1.DefaultValue = 0;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "USE_DUMMIES";
			intParameter2.BuddyControl = this.dualChoiceRadioVelocity;
			intParameter2.DefaultValue = 0;
			intParameter2.HelpDescription = "(none)";
			intParameter2.Name = "VELOCITY_UNITS";
			intParameter3.BuddyControl = this.dualChoiceRadioDensity;
			intParameter3.DefaultValue = 0;
			intParameter3.HelpDescription = "(none)";
			intParameter3.Name = "DENSITY_UNITS";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = this.cboInputChannel;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "CHANNELINPUT";
			stringParameter2.BuddyControl = this.cboOutputChannel;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "CHANNELOUTPUT";
			stringParameter3.BuddyControl = this.cboMethod;
			stringParameter3.DefaultValue = "";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "METHOD";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
			// 
			// DensityToVelocity
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.dualChoiceRadioDensity);
			this.Controls.Add(this.dualChoiceRadioVelocity);
			this.Controls.Add(this.groupBoxControl2);
			this.Controls.Add(this.groupBoxControl1);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.cboInputChannel);
			this.Controls.Add(this.cboOutputChannel);
			this.Controls.Add(this.cboMethod);
			this.Controls.Add(this.chkDummies);
			this.Controls.Add(this.lblMethod);
			this.Controls.Add(this.lblInputChannel);
			this.Controls.Add(this.lblOutputChannel);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.ixritra_gx_density_to_velocity_gx";
			this.Name = "DensityGDBToVelocity";
			this.m_panelButtons.ResumeLayout(false);
			this.groupBoxControl2.ResumeLayout(false);
			this.groupBoxControl2.PerformLayout();
			this.groupBoxControl1.ResumeLayout(false);
			this.groupBoxControl1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private AdvancedButtonControl advancedButtonControl1;
		private LabelControl labelControl3;
		private LabelControl labelControl2;
		private ComboBoxControl cboInputChannel;
		private ComboBoxControl cboOutputChannel;
		private ComboBoxControl cboMethod;
		private CheckBoxControl chkDummies;
		private LabelControl lblMethod;
		private LabelControl lblInputChannel;
		private LabelControl lblOutputChannel;
		private GroupBoxControl groupBoxControl2;
		private GroupBoxControl groupBoxControl1;
		private LabelControl lblA5text;
		private LabelControl lblA4text;
		private LabelControl lblA3text;
		private LabelControl lblA2text;
		private LabelControl lblA1text;
		private LabelControl lblA0text;
		private LabelControl lblA5;
		private LabelControl lblA4;
		private LabelControl lblA3;
		private LabelControl lblA2;
		private LabelControl lblA1;
		private LabelControl lblA0;
		/// <summary>
		/// ini binds USE_DUMMIES, VELOCITY_UNITS, DENSITY_UNITS, CHANNELINPUT, CHANNELOUTPUT and
		/// METHOD to their controls under the group DEN2VEL.
		/// </summary>
		private INI ini;
		private DualChoiceRadioControl dualChoiceRadioVelocity;
		private DualChoiceRadioControl dualChoiceRadioDensity;
		private InfoLabel infoLabelMax;
		private InfoLabel infoLabelMin;
	}
}
