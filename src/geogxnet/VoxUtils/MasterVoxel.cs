/*
 * Collects element counts along X, Y and Z, a constant fill value and an output voxel file name in
 * a dialog whose values are kept in an INI group. Run prepares the form, then either reloads the
 * controls from the INI when not interactive or shows the dialog, and only an OK result leads to
 * Execute. Execute validates, locks loaded maps, unloads the output voxel, writes a
 * constant-valued voxel and opens voxstat.gx on it in modify-only mode. A finally block unlocks
 * the maps and logs timing and size, after which the new voxel is displayed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ionic.Zip;


namespace Ixritra.GX.VoxUtils
{
	[Ixritra.GX.Controls.Helpers.Translation("core", "GX/Voxel")]
	public class MasterVoxel : BaseForm
	{
		private IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private Ixritra.GX.Controls.LabelControl labelForOuputVoxel;
		private Ixritra.GX.Controls.FileEditControl OutputVoxel;
		private Ixritra.GX.Controls.LabelControl labelForNX;
		private Ixritra.GX.Controls.EditIntControl NX;
		private Ixritra.GX.Controls.EditIntControl NY;
		private Ixritra.GX.Controls.LabelControl labelForNY;
		private Ixritra.GX.Controls.EditIntControl NZ;
		private Ixritra.GX.Controls.LabelControl labelForNZ;
		private Ixritra.GX.Controls.EditRealControl Value;
		private Ixritra.GX.Controls.LabelControl labelForConstantValue;
        /// <summary>
        /// Binds the NX, NY, NZ, CONSTANT_VALUE and OUPUT_VOXEL parameters of group MASTER_VOXEL to
        /// their controls; in a non-interactive run it is the only source of the dialog's values.
        /// </summary>
        private INI iniMASTER_VOXEL;

		public MasterVoxel()
		{
			InitializeComponent();
		}

		public MasterVoxel(IntPtr pGeo) : base(pGeo)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Form specific initialization goes in this override.  This is called after
		/// the Font and position are set, but before the form is actually displayed.
		/// </summary>
		protected override void InitializeForm()
		{
			/// Allow the form to grow...
			StartGrowFormDuringTranslation();

			/// Translate all of the controls in the form from
			/// their prototype controls in the translation file.
			this.TranslateControls();
			base.InitializeForm();
            
			// Turn off growth
			this.EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Overridden method to validate input data.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool b_Valid = true;
			if (base.bValidateDialog(ref strINIError, bUseErrorProvider) == false)
				b_Valid = false;

			return b_Valid;
		}

		/// <summary>
		/// This is the main entry code for the GX.
		/// </summary>
		[CGXAttribute("")]
		public void Run()
		{
			// Starts as OK so that a non-interactive run, which never shows the dialog, still
			// reaches Execute.
			DialogResult ret = DialogResult.OK;
			try
			{
				/// Initialize the dialog's font and window position/size...
				this.InitializeForm();

				/// If the GX is running interactively, show the dialog...
				if (CSYS.iInteractive() == 0)
				{
					/// It is NOT running interactively, so refresh the dialog's ini file...
					this.iniMASTER_VOXEL.RefreshControls();
				}
				else
				{
					/// Show the dialog and return the dialog result...
					ret = ShowDialog();
				}
			}

			/// Handle user abort...
			catch (ApplicationException e)
			{
				// An ApplicationException with an empty message is treated as a quiet cancel; one
				// with text aborts with that text.
				if (e.Message.Length > 0)
					CSYS.Abort(e.Message);
				else
					ret = DialogResult.Cancel;
			}

			/// Handle other exceptions...
			catch (Exception e)
			{
				CSYS.Abort((CreateGXFailureMessage(e.Message)));
			}

			/// If the user clicked OK, then run the main GX code...
			if (ret == DialogResult.OK)
			{
				try
				{
					this.Execute();
				}
				catch (Exception e)
				{
					// Exceptions with an empty message end the run without any abort message.
					if (e.Message.Length > 0)
						CSYS.Abort(e.Message);
				}
			}
		}

		/// <summary>
		/// The main entry of the GX...
		/// </summary>
		private void Execute()
		{
			string strError = string.Empty;
			// Validation runs again here because the non-interactive path never passes through the
			// OK button handler.
			if (this.bValidateDialog(ref strError, false) == false)
			{
				CSYS.Abort(strError);
			}

			string voxel = OutputVoxel.CurrentValue();
			// The current progress state is saved so it can be restored at the end of Execute.
			int prog_state = CSYS.iProgState();
			CSYS.Progress(1);
			CSYS.ProgName(this._("Creating Master Voxel"), 1);

			Stopwatch stopwatch = null;
			bool success = false;
		    try
		    {
		        int nx = NX.CurrentValue();
		        int ny = NY.CurrentValue();
		        int nz = NZ.CurrentValue();
		        double val = Value.CurrentValue();


		        Utils.LockLoadedMaps();
		        // Unloads any loaded copy of the output voxel before the same file is generated
		        // again.
		        Utils.UnLoadVoxel(voxel);


		        // measure performance
		        stopwatch = Stopwatch.StartNew();

		        using (CIPJ ipj = CIPJ.Create())
		        {
		            using (CMETA meta = CMETA.Create())
		            {
		                // The voxel object is disposed at once; only the file written under the
		                // name in voxel is used afterwards, and the projection and metadata are
		                // newly created objects.
		                using (CVOX v = CVOX.GenerateConstantValue(voxel, val,
		                    5, 0, 0, 0, 1, 1, 1, nx, ny, nz, ipj, meta))
		                {
		                }
		            }
		        }

		        stopwatch.Stop();
		        success = true;

                // Reached only after generation succeeds; being inside the try, a failure here
                // still unlocks the maps.
                OpenVoxelPropertiesModifyGX(voxel);

            }
		    finally
		    {
		        Utils.UnLockLoadedMaps();
		        // Stopwatch is still null and success false if an exception came before StartNew.
		        LogMemoryUsage(voxel, stopwatch, success);
            }

            Utils.DisplayNewVoxel(voxel);

            CSYS.Progress(prog_state);
		}

	    private void LogMemoryUsage(string voxel, Stopwatch stopwatch, bool success)
	    {
	        long dtypesize, nx, ny, nz, voxeltype, bufferkb, disk;

            // Real sizes are read only from a file that exists after success; otherwise they are
            // estimated from the dialog inputs.
            if (File.Exists(voxel) && success != false)
	        {
                Utils.GetVoxelSizeInfo(voxel, out nx, out ny, out nz, out voxeltype, out bufferkb, out dtypesize, out disk);
	        }
	        else
            {
                nx = NX.CurrentValue();
                ny = NY.CurrentValue();
                nz = NZ.CurrentValue();
                dtypesize = 8;
                voxeltype = 5;
                // Example: 100 x 100 x 100 elements at 8 bytes gives 8,000,000 / 1024 = 7812,
                // truncated by integer division.
                disk = (nx * ny * nz * dtypesize / 1024);
            }

	        // For that example memMB is 7812 / 1024 = 7; with dtypesize 8 the buffer figure below
	        // is 4096 * 8 / 1024 = 32.
	        long memMB = disk / 1024;
	        //assume 4096 is the minimum buffer of the voxel
	        long bufferMB = (4096 * dtypesize / 1024);

	        var additionalParams = Utils.GetPerformanceParameters(stopwatch, success, voxeltype, nx, ny, nz, memMB, bufferMB);
	        Utils.LogPerformance(TranslateForm._n("MasterVoxel"), memMB, additionalParams);
	    }

	    private void OpenVoxelPropertiesModifyGX(string voxelFile)
        {
            // The VOXSTAT settings must be stored before iRunGX so voxstat.gx opens this file in
            // modify-only mode.
            CSYS.SetInt(TranslateForm._n("VOXSTAT"),
                        TranslateForm._n("HAVEFILE"), 1);
            CSYS.SetInt(TranslateForm._n("VOXSTAT"),
                TranslateForm._n("MODIFYONLY"), 1);
            CSYS.SetString(TranslateForm._n("VOXSTAT"),
                TranslateForm._n("VOXEL"), voxelFile);
            CSYS.iRunGX(TranslateForm._n("voxstat.gx"));
        }

        #region Protected Event Handlers...

		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Setting DialogResult to None keeps the dialog open even though the OK button
				// carries DialogResult.OK.
				if (this.bValidateDialog() == false)
				{
					// Cancel the close of the dialog...
					DialogResult = DialogResult.None;
					return;
				}

				// Update the changes to the ini file...
				this.iniMASTER_VOXEL.SyncDiskToMatchCurrentControls();
			}
			catch (Exception ex)
			{
				if (ex.Message.Length > 0)
					System.Windows.Forms.MessageBox.Show(ex.Message, this.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Called after the message is shown, before the close is cancelled.
				CSYS.iClearErrAP();

				// Cancel the close of the dialog...
				DialogResult = DialogResult.None;
			}
		}

		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// The OK and Cancel buttons are the form's Accept and Cancel buttons, so Enter and Escape
		/// close it with their results; each INI parameter ties a control to its key.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterVoxel));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.NX = new Ixritra.GX.Controls.EditIntControl();
            this.NY = new Ixritra.GX.Controls.EditIntControl();
            this.NZ = new Ixritra.GX.Controls.EditIntControl();
            this.Value = new Ixritra.GX.Controls.EditRealControl();
            this.OutputVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.labelForNX = new Ixritra.GX.Controls.LabelControl();
            this.labelForNY = new Ixritra.GX.Controls.LabelControl();
            this.labelForNZ = new Ixritra.GX.Controls.LabelControl();
            this.labelForConstantValue = new Ixritra.GX.Controls.LabelControl();
            this.labelForOuputVoxel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.iniMASTER_VOXEL = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // NX
            // 
            resources.ApplyResources(this.NX, "NX");
            this.NX.DefaultValue = -2147483647;
            this.NX.ErrorProviderBuddy = null;
            this.NX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ModalDialog;
            this.NX.MaximumLength = 32767;
            this.NX.MaximumValue = -2147483647;
            this.NX.MinimumValue = 1;
            this.NX.Name = "NX";
            // 
            // NY
            // 
            resources.ApplyResources(this.NY, "NY");
            this.NY.DefaultValue = -2147483647;
            this.NY.ErrorProviderBuddy = null;
            this.NY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ModalDialog;
            this.NY.MaximumLength = 32767;
            this.NY.MaximumValue = -2147483647;
            this.NY.MinimumValue = 1;
            this.NY.Name = "NY";
            // 
            // NZ
            // 
            resources.ApplyResources(this.NZ, "NZ");
            this.NZ.DefaultValue = -2147483647;
            this.NZ.ErrorProviderBuddy = null;
            this.NZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ModalDialog;
            this.NZ.MaximumLength = 32767;
            this.NZ.MaximumValue = -2147483647;
            this.NZ.MinimumValue = 1;
            this.NZ.Name = "NZ";
            // 
            // Value
            // 
            resources.ApplyResources(this.Value, "Value");
            this.Value.DefaultValue = -1E+32D;
            this.Value.ErrorProviderBuddy = null;
            this.Value.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ModalDialog;
            this.Value.MaximumLength = 32767;
            this.Value.MaximumValue = -1E+32D;
            this.Value.MinimumValue = -1E+32D;
            this.Value.Name = "Value";
            // 
            // OutputVoxel
            // 
            resources.ApplyResources(this.OutputVoxel, "OutputVoxel");
            this.OutputVoxel.ErrorProviderBuddy = null;
            this.OutputVoxel.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.OutputVoxel.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.OutputVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.OutputVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ModalDialog;
            this.OutputVoxel.Name = "OutputVoxel";
            // 
            // labelForNX
            // 
            this.labelForNX.BuddyControl = this.NX;
            resources.ApplyResources(this.labelForNX, "labelForNX");
            this.labelForNX.Name = "labelForNX";
            // 
            // labelForNY
            // 
            this.labelForNY.BuddyControl = this.NY;
            resources.ApplyResources(this.labelForNY, "labelForNY");
            this.labelForNY.Name = "labelForNY";
            // 
            // labelForNZ
            // 
            this.labelForNZ.BuddyControl = this.NZ;
            resources.ApplyResources(this.labelForNZ, "labelForNZ");
            this.labelForNZ.Name = "labelForNZ";
            // 
            // labelForConstantValue
            // 
            this.labelForConstantValue.BuddyControl = this.Value;
            resources.ApplyResources(this.labelForConstantValue, "labelForConstantValue");
            this.labelForConstantValue.Name = "labelForConstantValue";
            // 
            // labelForOuputVoxel
            // 
            this.labelForOuputVoxel.BuddyControl = this.OutputVoxel;
            resources.ApplyResources(this.labelForOuputVoxel, "labelForOuputVoxel");
            this.labelForOuputVoxel.Name = "labelForOuputVoxel";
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
            // iniMASTER_VOXEL
            // 
            this.iniMASTER_VOXEL.ContainerControl = this;
            this.iniMASTER_VOXEL.GroupName = "MASTER_VOXEL";
            this.iniMASTER_VOXEL.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.NX;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "Number of elements in the X direction.";
            intParameter1.Name = "NX";
            intParameter2.BuddyControl = this.NY;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "Number of elements in the Y direction.";
            intParameter2.Name = "NY";
            intParameter3.BuddyControl = this.NZ;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "Number of elements in the Z direction.";
            intParameter3.Name = "NZ";
            this.iniMASTER_VOXEL.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
            realParameter1.BuddyControl = this.Value;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "Constant Value";
            realParameter1.Name = "CONSTANT_VALUE";
            this.iniMASTER_VOXEL.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.OutputVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "Ouput Voxel Name";
            stringParameter1.Name = "OUPUT_VOXEL";
            this.iniMASTER_VOXEL.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // MasterVoxel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.Value);
            this.Controls.Add(this.labelForConstantValue);
            this.Controls.Add(this.NZ);
            this.Controls.Add(this.labelForNZ);
            this.Controls.Add(this.NY);
            this.Controls.Add(this.labelForNY);
            this.Controls.Add(this.NX);
            this.Controls.Add(this.labelForNX);
            this.Controls.Add(this.OutputVoxel);
            this.Controls.Add(this.labelForOuputVoxel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "gmsgxnet.Utils_Create_Master_Voxel";
            this.Name = "MasterVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
