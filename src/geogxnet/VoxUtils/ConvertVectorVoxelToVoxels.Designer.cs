namespace Ixritra.GX.VoxUtils
{
    using System;
    using System.IO;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Collections.Generic;

    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;

    using GeoEngine.Core.GXNet;
    using Ixritra.Core;
    using INI = Ixritra.GX.Controls.INI;


    [Translation("core", "GX/Voxel")]
	public class ConvertVectorVoxelToVoxels : BaseForm
	{
        private System.ComponentModel.IContainer components;
        private FileEditControl fileEditControlInputVectorVoxel;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControlVoxel1;
        private GroupBoxControl groupBoxControl1;
        private RadioButtonControl radioButtonControlRotated;
        private RadioButtonControl radioButtonControlCartesian;
        private LabelControl labelControlZ;
        private LabelControl labelControlY;
        private LabelControl labelControlX;
        private FileEditControl fileEditControlOutputY;
        private FileEditControl fileEditControlOutputZ;
        private FileEditControl fileEditControlOutputX;
        private INI ini;

        public ConvertVectorVoxelToVoxels()
		{
			InitializeComponent();
		}

		public ConvertVectorVoxelToVoxels(IntPtr pGeo) : base(pGeo)
		{
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		override protected void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();
			base.InitializeForm();
			ini.RefreshControls();
            SetOutputVoxelLabelsBasedOnRotation(this.radioButtonControlCartesian.Checked);
            EndGrowFormDuringTranslation();
		}

		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bContinue = true;
			
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider)) bContinue = false;

			return bContinue;
		}
	
        [CGXAttribute("")]
		public void Run()
		{
			System.Windows.Forms.DialogResult dr = DialogResult.OK;
			try
			{	
				InitializeForm();
				if (CSYS.iInteractive() != 0)
                    dr = ShowDialog();
			}
			catch(ApplicationException e)
			{
				if (e.Message.Length > 0)
					CSYS.Abort(e.Message);
				else
					dr = System.Windows.Forms.DialogResult.Cancel;
			}
			catch(Exception e)
			{
				CSYS.Abort(CreateGXFailureMessage(e.Message));
			}
			
			if (dr == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception e)
				{
					if (e.Message.Length > 0)
						CSYS.Abort(e.Message);
				}
			}

			return;
		}

        private void Execute()
        {
            // Validate inputs
            string strValidationFailure = string.Empty;
            if (!bValidateDialog(ref strValidationFailure, false))
                CSYS.Abort(strValidationFailure);
            
            string strOutputVoxX = fileEditControlOutputX.strFilePath();
            string strOutputVoxY = fileEditControlOutputY.strFilePath();
            string strOutputVoxZ = fileEditControlOutputZ.strFilePath();

            string strInputVectorVoxel = fileEditControlInputVectorVoxel.strFilePath();

            bool bOutputCartesian = radioButtonControlRotated.Checked;
            
            // Progress save on entry
            int iOldProgState = CSYS.iProgState();

            CSYS.Progress( 1 );

            // Set progress name
            CSYS.ProgName(_("Converting vector voxel to voxels"), 1);

            Stopwatch stopwatch = null;
            bool success = false;

            try
            {
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(strOutputVoxX);
                Utils.UnLoadVoxel(strOutputVoxY);
                Utils.UnLoadVoxel(strOutputVoxZ);

                stopwatch = Stopwatch.StartNew();
                double minRange;
                double maxRange;
                // Now, we do our work
                Ixritra.Core.Voxel.ExtractVoxelsFromVectorVoxel(strInputVectorVoxel, bOutputCartesian,
                    strOutputVoxX, strOutputVoxY, strOutputVoxZ, out minRange, out maxRange);
                stopwatch.Stop();
                success = true;
            }
            finally
            {
                Utils.UnLockLoadedMaps();
                LogMemoryUsage(Ixritra.GX.Controls.Helpers.TranslateForm._n("ConvertVectorVoxelToVoxels"), strInputVectorVoxel, strOutputVoxX,
                               stopwatch, success, true);
            }
            Utils.DisplayNewVoxel(strOutputVoxX);
            Utils.DisplayNewVoxel(strOutputVoxY);
            Utils.DisplayNewVoxel(strOutputVoxZ);

            // Restore progress state
            CSYS.Progress(iOldProgState);
        }

        public static void LogMemoryUsage(string gx, string vectorVoxel, string scalarVoxel, Stopwatch stopwatch, bool success, bool outputIsScalar)
        {
            long numberCells = 0;
            long numberColumns = 0;
            long numberRows = 0;
            long numberLayers = 0;

            long voxelCellUnitSize;
            long voxelDataType;
            long voxelSizeKb;

            long voxelKbCount = 0;
            long voxelMbCount;

            long memoryByteCount = 0;

            if (File.Exists(vectorVoxel) && (success || outputIsScalar))
            {
                Ixritra.GX.VoxUtils.Utils.GetVoxelSizeInfo(vectorVoxel, out numberColumns, out numberRows, out numberLayers,
                                 out numberCells, out voxelDataType, out voxelCellUnitSize, out voxelSizeKb);
            }
            else
            {
                Ixritra.GX.VoxUtils.Utils.GetVoxelSizeInfo(scalarVoxel, out numberColumns, out numberRows, out numberLayers,
                                 out numberCells, out voxelDataType, out voxelCellUnitSize, out voxelSizeKb);
                voxelCellUnitSize = 3 * 4; // we have 3 components
                voxelSizeKb = (numberColumns * numberRows * numberLayers * voxelCellUnitSize) / 1024;
            }
            voxelKbCount += voxelSizeKb;
            memoryByteCount += 4096 * voxelCellUnitSize;
            if (File.Exists(scalarVoxel) && (success || !outputIsScalar))
            {
                Ixritra.GX.VoxUtils.Utils.GetVoxelSizeInfo(scalarVoxel, out numberColumns, out numberRows, out numberLayers,
                                 out numberCells, out voxelDataType, out voxelCellUnitSize, out voxelSizeKb);
            }
            else
            {
                Ixritra.GX.VoxUtils.Utils.GetVoxelSizeInfo(vectorVoxel, out numberColumns, out numberRows, out numberLayers,
                                 out numberCells, out voxelDataType, out voxelCellUnitSize, out voxelSizeKb);
                voxelCellUnitSize = 4; // we have 1 components
                voxelSizeKb = (numberColumns * numberRows * numberLayers * voxelCellUnitSize) / 1024;
            }
            voxelKbCount += 3 * voxelSizeKb;
            memoryByteCount += 3 * 4096 * voxelCellUnitSize;

            voxelMbCount = (voxelKbCount / 1024);

            Dictionary<string, string> performanceParameters = Ixritra.GX.VoxUtils.Utils.GetPerformanceParameters(stopwatch, success, numberCells, numberColumns, numberRows, numberLayers, voxelMbCount, memoryByteCount);

            Ixritra.GX.VoxUtils.Utils.LogPerformance(gx, voxelMbCount, performanceParameters);
            return;
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // This kind of validation does not allow the user to cancel
                if (!bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
        }

        private void fileEditControlInputVectorVoxel_Changed(object sender, EventArgs e)
        {
            bool bOutputCartesian = radioButtonControlCartesian.Checked;
            string strInputVectorVoxel = fileEditControlInputVectorVoxel.strFilePath();
            if (string.IsNullOrEmpty(strInputVectorVoxel))
                return;

            string strBaseOutputVoxelFile = System.IO.Path.GetFileNameWithoutExtension(strInputVectorVoxel);
            string strExtension = _n(".ixritra_voxel");
            if (bOutputCartesian)
            {
                fileEditControlOutputX.SetFilePath(strBaseOutputVoxelFile + _n("_x") + strExtension);
                fileEditControlOutputY.SetFilePath(strBaseOutputVoxelFile + _n("_y") + strExtension);
                fileEditControlOutputZ.SetFilePath(strBaseOutputVoxelFile + _n("_z") + strExtension);
            }
            else
            {
                fileEditControlOutputX.SetFilePath(strBaseOutputVoxelFile + _n("_u") + strExtension);
                fileEditControlOutputY.SetFilePath(strBaseOutputVoxelFile + _n("_v") + strExtension);
                fileEditControlOutputZ.SetFilePath(strBaseOutputVoxelFile + _n("_w") + strExtension);
            }

            bool bRotationInformationAvailable = false;
            double inclination = 0;
            double declination = 0;
            Ixritra.Core.Voxel.GetVectorVoxelRotationInfo(strInputVectorVoxel, out bRotationInformationAvailable,
                                                          out inclination, out declination);
            if (bRotationInformationAvailable)
            {
                this.radioButtonControlRotated.Enabled = true;
                this.radioButtonControlRotated.Checked = true;
                this.radioButtonControlRotated.Text = String.Format(_("Rotated: Inclination = {0}, Declination = {1}"), inclination, declination);
            }
            else
            {
                this.radioButtonControlRotated.Enabled = false;
                this.radioButtonControlCartesian.Checked = true;
                this.radioButtonControlRotated.Text = _("Rotated");
            }
        }

        private void radioButtonControlCartesian_CheckedChanged(object sender, EventArgs e)
        {
            bool cartesian = radioButtonControlCartesian.Checked;

            string existingCartesianXOutput = fileEditControlOutputX.strFilePath();
            string existingCartesianYOutput = fileEditControlOutputY.strFilePath();
            string existingCartesianZOutput = fileEditControlOutputZ.strFilePath();

            if (existingCartesianXOutput.Contains(_n("_x")) && !cartesian)
            {
                existingCartesianXOutput = existingCartesianXOutput.Replace(_n("_x"), _n("_u"));
            }
            else if (existingCartesianXOutput.Contains(_n("_u")))
            {
                if (cartesian)
                {
                    existingCartesianXOutput = existingCartesianXOutput.Replace(_n("_u"), _n("_x"));
                }
            }
            if (existingCartesianYOutput.Contains(_n("_y")) && !cartesian)
            {
                existingCartesianYOutput = new Regex("_y").Replace(existingCartesianYOutput, _n("_v"), 1);
            }
            else if (existingCartesianYOutput.Contains(_n("_v.")))
            {
                if (cartesian)
                {
                    existingCartesianYOutput = new Regex("_v").Replace(existingCartesianYOutput, _n("_y"), 1);
                }
            }

            if (existingCartesianZOutput.Contains(_n("_z")) && !cartesian)
            {
                existingCartesianZOutput = existingCartesianZOutput.Replace(_n("_z"), _n("_w"));
            }
            else if (existingCartesianZOutput.Contains(_n("_w")))
            {
                if (cartesian)
                {
                    existingCartesianZOutput = existingCartesianZOutput.Replace(_n("_w"), _n("_z"));
                }
            }
            fileEditControlOutputX.SetFilePath(existingCartesianXOutput);
            fileEditControlOutputY.SetFilePath(existingCartesianYOutput);
            fileEditControlOutputZ.SetFilePath(existingCartesianZOutput);

            SetOutputVoxelLabelsBasedOnRotation(cartesian);
        }

        private void SetOutputVoxelLabelsBasedOnRotation(bool isCartesian)
        {
            if (isCartesian)
            {
                labelControlX.Text = _("X voxel file:");
                labelControlY.Text = _("Y voxel file:");
                labelControlZ.Text = _("Z voxel file:");
            }
            else
            {
                labelControlX.Text = _("U voxel file:");
                labelControlY.Text = _("V voxel file:");
                labelControlZ.Text = _("W voxel file:");
                
            }
        }

        #region Windows Forms Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertVectorVoxelToVoxels));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            this.radioButtonControlCartesian = new Ixritra.GX.Controls.RadioButtonControl();
            this.fileEditControlInputVectorVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputX = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputY = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutputZ = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlVoxel1 = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlX = new Ixritra.GX.Controls.LabelControl();
            this.radioButtonControlRotated = new Ixritra.GX.Controls.RadioButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonControlCartesian
            // 
            resources.ApplyResources(this.radioButtonControlCartesian, "radioButtonControlCartesian");
            this.radioButtonControlCartesian.EnumValue = 0;
            this.radioButtonControlCartesian.ErrorProviderBuddy = null;
            this.radioButtonControlCartesian.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlCartesian.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlCartesian.Name = "radioButtonControlCartesian";
            this.radioButtonControlCartesian.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlCartesian.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlCartesian.CheckedChanged += new System.EventHandler(this.radioButtonControlCartesian_CheckedChanged);
            // 
            // fileEditControlInputVectorVoxel
            // 
            resources.ApplyResources(this.fileEditControlInputVectorVoxel, "fileEditControlInputVectorVoxel");
            this.fileEditControlInputVectorVoxel.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.No;
            this.fileEditControlInputVectorVoxel.ErrorProviderBuddy = this.fileEditControlInputVectorVoxel;
            this.fileEditControlInputVectorVoxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.fileEditControlInputVectorVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.VectorVoxel};
            this.fileEditControlInputVectorVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ParentWidth;
            this.fileEditControlInputVectorVoxel.Name = "fileEditControlInputVectorVoxel";
            this.fileEditControlInputVectorVoxel.FileTextChanged += new System.EventHandler(this.fileEditControlInputVectorVoxel_Changed);
            // 
            // fileEditControlOutputX
            // 
            resources.ApplyResources(this.fileEditControlOutputX, "fileEditControlOutputX");
            this.fileEditControlOutputX.ErrorProviderBuddy = null;
            this.fileEditControlOutputX.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.fileEditControlOutputX.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.fileEditControlOutputX.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlOutputX.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlOutputX.Name = "fileEditControlOutputX";
            // 
            // fileEditControlOutputY
            // 
            resources.ApplyResources(this.fileEditControlOutputY, "fileEditControlOutputY");
            this.fileEditControlOutputY.ErrorProviderBuddy = null;
            this.fileEditControlOutputY.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.fileEditControlOutputY.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.fileEditControlOutputY.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlOutputY.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlOutputY.Name = "fileEditControlOutputY";
            // 
            // fileEditControlOutputZ
            // 
            resources.ApplyResources(this.fileEditControlOutputZ, "fileEditControlOutputZ");
            this.fileEditControlOutputZ.ErrorProviderBuddy = null;
            this.fileEditControlOutputZ.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.fileEditControlOutputZ.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.fileEditControlOutputZ.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlOutputZ.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlOutputZ.Name = "fileEditControlOutputZ";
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
            // labelControlVoxel1
            // 
            this.labelControlVoxel1.BuddyControl = this.fileEditControlInputVectorVoxel;
            resources.ApplyResources(this.labelControlVoxel1, "labelControlVoxel1");
            this.labelControlVoxel1.Name = "labelControlVoxel1";
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.labelControlZ);
            this.groupBoxControl1.Controls.Add(this.labelControlY);
            this.groupBoxControl1.Controls.Add(this.labelControlX);
            this.groupBoxControl1.Controls.Add(this.fileEditControlOutputZ);
            this.groupBoxControl1.Controls.Add(this.fileEditControlOutputY);
            this.groupBoxControl1.Controls.Add(this.fileEditControlOutputX);
            this.groupBoxControl1.Controls.Add(this.radioButtonControlRotated);
            this.groupBoxControl1.Controls.Add(this.radioButtonControlCartesian);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // labelControlZ
            // 
            this.labelControlZ.BuddyControl = this.fileEditControlOutputZ;
            resources.ApplyResources(this.labelControlZ, "labelControlZ");
            this.labelControlZ.Name = "labelControlZ";
            // 
            // labelControlY
            // 
            this.labelControlY.BuddyControl = this.fileEditControlOutputY;
            resources.ApplyResources(this.labelControlY, "labelControlY");
            this.labelControlY.Name = "labelControlY";
            // 
            // labelControlX
            // 
            this.labelControlX.BuddyControl = this.fileEditControlOutputX;
            resources.ApplyResources(this.labelControlX, "labelControlX");
            this.labelControlX.Name = "labelControlX";
            // 
            // radioButtonControlRotated
            // 
            resources.ApplyResources(this.radioButtonControlRotated, "radioButtonControlRotated");
            this.radioButtonControlRotated.EnumValue = 1;
            this.radioButtonControlRotated.ErrorProviderBuddy = null;
            this.radioButtonControlRotated.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlRotated.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlRotated.Name = "radioButtonControlRotated";
            this.radioButtonControlRotated.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControlRotated.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "ConvertVectorVoxelToVoxels";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.radioButtonControlCartesian;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "CARTESIANROTATED";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlInputVectorVoxel;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "INPUTVECTORVOXEL";
            stringParameter2.BuddyControl = this.fileEditControlOutputX;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUTPUTVOXELX";
            stringParameter3.BuddyControl = this.fileEditControlOutputY;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "OUTPUTVOXELY";
            stringParameter4.BuddyControl = this.fileEditControlOutputZ;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "OUTPUTVOXELZ";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
            // 
            // ConvertVectorVoxelToVoxels
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.fileEditControlInputVectorVoxel);
            this.Controls.Add(this.labelControlVoxel1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.convert_vectorvoxel_to_voxels";
            this.Name = "ConvertVectorVoxelToVoxels";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
