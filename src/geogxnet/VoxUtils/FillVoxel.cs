/*
 * Collects an input voxel, an output voxel name and a fill order, validates them, then writes a
 * new voxel produced by the chosen interpolation. Run either shows the dialog or, when not
 * interactive, loads the saved INI values, and on OK calls Execute. Execute validates again and
 * turns the fill-type text into an integer option: 0 to 5 select Interpolate, and 6 selects
 * GridFillInterpolate. A vector voxel is split into three component voxels in temporary files;
 * each is filled the same way, and they are recombined. Loaded maps stay locked while the fill
 * runs, and timing and memory are logged in a finally block.
 */
namespace Ixritra.GX.VoxUtils
{
    using GeoEngine.Core.GXNet;
    using Ixritra.Core;
    using INI = Ixritra.GX.Controls.INI;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    [Translation("core", "GX/Voxel")]
    public class FillVoxel : BaseForm
    {
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControl1;
        private FileEditControl inputVoxel;
        private LabelControl labelControl2;
        private FileEditControl outputVoxelWidget;
        /// <summary>
        /// Persists the three string parameters (INPUTVOXEL, OUTPUTVOXEL, FILL_TYPE) under the
        /// group FILLVOXDUMMIES and binds each to its control, as set up in InitializeComponent.
        /// </summary>
        private INI ini;
        private ComboBoxControl fillType;
        private LabelControl fillTypeLabel;
        /// <summary>
        /// Option code for grid fill, just after the six axis orders 0 to 5, so the range check and
        /// the equality check never overlap. Any other value, such as the -1 returned for unknown
        /// text, matches neither branch, and no interpolation call is made.
        /// </summary>
        private int gridFillConstant = 6;

        public FillVoxel()
        {
            this.InitializeComponent();
        }

        public FillVoxel(IntPtr pGeo) : base(pGeo)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            base.InitializeForm();
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();
            // Each item pairs translated display text with an untranslated key, and
            // GetInterpOptionFromControl matches against these keys, e.g. "GRIDFILL" gives 6. The
            // list order differs from the numeric order; the FILL_TYPE default "ZXY" maps to 4.
            this.fillType.AddItem(base._("ZXY"), TranslateForm._n("ZXY"));
            this.fillType.AddItem(base._("ZYX"), TranslateForm._n("ZYX"));
            this.fillType.AddItem(base._("XYZ"), TranslateForm._n("XYZ"));
            this.fillType.AddItem(base._("XZY"), TranslateForm._n("XZY"));
            this.fillType.AddItem(base._("YXZ"), TranslateForm._n("YXZ"));
            this.fillType.AddItem(base._("YZX"), TranslateForm._n("YZX"));
            this.fillType.AddItem(base._("Grid Fill by Layer"), TranslateForm._n("GRIDFILL"));
            base.EndGrowFormDuringTranslation();
            // Called after the items are added, so the saved FILL_TYPE value is applied to a list
            // that already holds its entries.
            this.ini.RefreshControls();
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool b = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                b = false;
            }
            // Runs only if base validation passed. It overwrites strINIError with this message,
            // whereas the thematic check below appends to it.
            if (b && (this.inputVoxel.CurrentValue() == this.outputVoxelWidget.CurrentValue()))
            {
                string message = base._("Output voxel name must differ from input voxel name");
                b = false;
                strINIError = message;
                if (bUseErrorProvider)
                {
                    base.ControlErrorProvider.SetError(this.outputVoxelWidget, message);
                }
            }
            if (b)
            {
                // The input file is opened only after the earlier checks pass, and the using block
                // disposes the CVOX before the method returns.
                string voxelName = this.inputVoxel.strFilePath();
                using (CVOX voxSrc = CVOX.Create(voxelName))
                {
                    this.ValidateThatVoxelIsNotThematic(ref b, voxSrc, ref strINIError, bUseErrorProvider);
                }
            }
            return b;
        }

        /// <summary>
        /// Only iIsThematic() == 1 fails. bValid is only ever cleared here, never set to true, so
        /// an earlier failure survives. The message is appended in INI-error format.
        /// </summary>
        private void ValidateThatVoxelIsNotThematic(ref bool bValid, CVOX vox, ref string strINIError, bool bUseErrorProvider)
        {
            if (vox.iIsThematic() == 1)
            {
                bValid = false;
                string message = base._("The input voxel cannot be a lithology voxel.");
                if (bUseErrorProvider)
                {
                    base.ControlErrorProvider.SetError(this.inputVoxel, message);
                }
                strINIError = strINIError + this.inputVoxel.FormatINIErrorString(message);
            }
        }

        /// <summary>
        /// Entry point. result starts as OK, so a non-interactive run goes straight to Execute
        /// using the values loaded from the INI.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                this.InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    result = base.ShowDialog();
                }
                else
                {
                    this.ini.RefreshControls();
                }
            }
            catch (ApplicationException exception)
            {
                // An ApplicationException with an empty message is treated as a cancel and skips
                // Execute; one with a message aborts with that text.
                if (exception.Message.Length > 0)
                {
                    CSYS.Abort(exception.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception exception)
            {
                CSYS.Abort(TranslateForm._n("Failure in the \"") + this.Name + TranslateForm._n("\" GX.NET Form (") + exception.Message + TranslateForm._n(")"));
            }
            // Execute runs only on OK. An exception from it with an empty message is swallowed
            // without an abort.
            if (result == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exception)
                {
                    if (exception.Message.Length > 0)
                    {
                        CSYS.Abort(exception.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            String strINIError = string.Empty;
            // Validates again with the error provider off, because the non-interactive path never
            // passes through the OK button handler.
            if (!this.bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }

            String fileInput = this.inputVoxel.CurrentValue();
            String fileOutput = this.outputVoxelWidget.CurrentValue();
            Int32 interpOption = this.GetInterpOptionFromControl();
            // The current progress state is saved here and restored after the new voxel is
            // displayed.
            int prevState = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(base._("Filling voxel"), 2);

            //Time and memory logging setup
            Stopwatch sw = null;
            bool success = false;

            // Everything from the map lock onward is wrapped, so the finally block unlocks the
            // maps and logs even when opening or filling throws.
            try
            {
                //apparently we want to lock all the maps here.
                Utils.LockLoadedMaps();
                //if there was something with the same name loaded, make sure it closes
                Utils.UnLoadVoxel(fileOutput);
                using (Ixritra.Core.IVoxel vox = Ixritra.Core.Voxel.Open(fileInput))
                {
                    sw = Stopwatch.StartNew();
                    if (vox.IsVectorVoxel)
                    {
                        // For a vector voxel the output extension is replaced, e.g.
                        // "out.ixritra_voxel" becomes "out.ixritra_vectorvoxel". The changed name
                        // is what DisplayNewVoxel receives, while UnLoadVoxel above was called
                        // with the name as entered.
                        fileOutput = Path.ChangeExtension(fileOutput, TranslateForm._n("ixritra_vectorvoxel"));
                        //vectors require a different logic
                        this.FillVectorVoxel(fileInput, interpOption, 0, fileOutput);
                    }
                    else
                    {
                        if (interpOption >= 0 && interpOption <= 5)
                        {
                            // The third argument is the same 0 that the vector path passes as the
                            // mean to each component fill.
                            vox.Interpolate(fileOutput, interpOption, 0);
                        }
                        else if (interpOption == this.gridFillConstant)
                        {
                            vox.GridFillInterpolate(fileOutput, 0);
                        }
                    }
                    sw.Stop();
                    // success is set only when the fill returns normally. sw is still null if
                    // Voxel.Open throws, and that null is what reaches the logging call.
                    success = true;
                }
            }
            finally
            {
                Utils.UnLockLoadedMaps();
                LogMemoryUsage(fileInput, interpOption, sw, success);
            }

            Utils.DisplayNewVoxel(fileOutput);
            CSYS.Progress(prevState);
        }

        /// <summary>
        /// Estimates peak memory from the input voxel's size. For grid fill it is 16*nx*ny*depth,
        /// e.g. nx=100, ny=50, depth=4 gives 320000. The axis orders use the helper's
        /// column-of-cubes figure, and any other option leaves it at 0. kbpc is divided by 1024
        /// with integer division, so 3000 becomes 2.
        /// </summary>
        private void LogMemoryUsage(string voxel, int interpOption, Stopwatch stopwatch, bool success)
        {
            //We do not know if interpOption is valid, so we need to base-line the memory
            //parameters, and try and add the more nuanced memory parameters from there.

            //let's gather voodoo memory data
            long dll, nx, ny, nz, bpc, depth, kbpc;
            Utils.GetVoxelSizeInfo(voxel, out nx, out ny, out nz, out dll, out bpc, out depth, out kbpc);
            //convert from bytes to kilobytes
            kbpc /= 1024;
            //peak memory
            long peakmem = 0;
            if (interpOption == this.gridFillConstant)
            {
                peakmem += (16 * nx * ny * depth);
            }
            else if (interpOption >= 0 && interpOption <= 5)
            {
                peakmem = Utils.MaxColumnOfCubesKilobytesInXYZ(nx, ny, nz, depth);
            }
            //log performance
            Dictionary<string, string> performanceParameters = Utils.GetPerformanceParameters(stopwatch, success, dll, nx, ny, nz, kbpc, peakmem);
            Utils.LogPerformance(TranslateForm._n("FillVoxel"), kbpc, performanceParameters);
        }

        private int GetInterpOptionFromControl()
        {
            // Upper-casing lets lower-case saved values match. Text matching none of the seven
            // keys returns -1.
            String strVal = this.fillType.strGetValue().ToUpper();
            if (strVal.Equals(TranslateForm._n("XYZ")))
            {
                return 0;
            }
            if (strVal.Equals(TranslateForm._n("XZY")))
            {
                return 1;
            }
            if (strVal.Equals(TranslateForm._n("YXZ")))
            {
                return 2;
            }
            if (strVal.Equals(TranslateForm._n("YZX")))
            {
                return 3;
            }
            if (strVal.Equals(TranslateForm._n("ZXY")))
            {
                return 4;
            }
            if (strVal.Equals(TranslateForm._n("ZYX")))
            {
                return 5;
            }
            if (strVal.Equals(TranslateForm._n("GRIDFILL")))
            {
                return gridFillConstant;
            }
            return -1;
        }

        /// <summary>
        /// Builds six temporary file names: three for the extracted X, Y and Z components and three
        /// for their filled versions. The components are filled one after another and recombined
        /// with the inclination and declination read at extraction. The finally block deletes all
        /// six files, with their .xml companions, even if a step fails.
        /// </summary>
        private void FillVectorVoxel(string inputVoxel, int interpOption, double mean, string outputVoxel)
        {
            //data values must first be extracted
            string strfile_x = String.Empty;
            string strfile_y = String.Empty;
            string strfile_z = String.Empty;

            CSYS.ITempFileName(TranslateForm._n("FillVoxelX.ixritra_voxel"), ref strfile_x);
            CSYS.ITempFileName(TranslateForm._n("FillVoxelY.ixritra_voxel"), ref strfile_y);
            CSYS.ITempFileName(TranslateForm._n("FillVoxelZ.ixritra_voxel"), ref strfile_z);

            string strfile_x_filled = String.Empty;
            string strfile_y_filled = String.Empty;
            string strfile_z_filled = String.Empty;

            CSYS.ITempFileName(TranslateForm._n("FillVoxelX2.ixritra_voxel"), ref strfile_x_filled);
            CSYS.ITempFileName(TranslateForm._n("FillVoxelY2.ixritra_voxel"), ref strfile_y_filled);
            CSYS.ITempFileName(TranslateForm._n("FillVoxelZ2.ixritra_voxel"), ref strfile_z_filled);

            try
            {
                CSYS.ProgName(base._("Extracting components"), 2);
                double declination, inclination;
                // The out parameters arrive as inclination then declination, and CreateVectorVoxel
                // below takes them in that same order.
                Ixritra.Core.Voxel.ExtractVoxelsFromVectorVoxel(inputVoxel, false, strfile_x, strfile_y, strfile_z, out inclination, out declination);

                //fill the component voxels
                this.Fill(strfile_x, strfile_x_filled, interpOption, mean, base._("Filling voxel - X"));
                this.Fill(strfile_y, strfile_y_filled, interpOption, mean, base._("Filling voxel - Y"));
                this.Fill(strfile_z, strfile_z_filled, interpOption, mean, base._("Filling voxel - Z"));

                CSYS.ProgName(base._("Creating output from components"), 2);
                Ixritra.Core.Voxel.CreateVectorVoxel(strfile_x_filled, strfile_y_filled, strfile_z_filled, inclination, declination, false, outputVoxel);
            }
            finally
            {
                //clean up
                this.DeleteFile(strfile_x);
                this.DeleteFile(strfile_y);
                this.DeleteFile(strfile_z);
                this.DeleteFile(strfile_x_filled);
                this.DeleteFile(strfile_y_filled);
                this.DeleteFile(strfile_z_filled);
            }
        }

        //fill a voxel given a data column, the file to fill to, the mean, and the message
        private void Fill(string inputVoxel, string outputVoxel, int interpOption, double mean, string message)
        {
            // Applies the same option rules as Execute's scalar branch but passes mean through.
            // Each component voxel is disposed before the next is opened.
            CSYS.ProgName(message, 2);
            //do the filling on the appropriate voxels within the component voxels
            using (Ixritra.Core.IVoxel vox = Ixritra.Core.Voxel.Open(inputVoxel))
            {
                if (interpOption >= 0 && interpOption <= 5)
                {
                    vox.Interpolate(outputVoxel, interpOption, mean);
                }
                else if (interpOption == this.gridFillConstant)
                {
                    vox.GridFillInterpolate(outputVoxel, mean);
                }
            }
        }

        /// <summary>
        /// Missing files are skipped. The companion name is the full file name plus ".xml", e.g.
        /// "a.ixritra_voxel" gives "a.ixritra_voxel.xml".
        /// </summary>
        private void DeleteFile(string file)
        {
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            //remember about '.xml' files
            String xmlFilename = String.Format(TranslateForm._n("{0}.xml"), file);
            if (File.Exists(xmlFilename))
            {
                File.Delete(xmlFilename);
            }
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open after a failed validation or an
        /// exception. Only a valid dialog writes the controls back to the INI.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    base.DialogResult = DialogResult.None;
                }
                else
                {
                    this.ini.SyncDiskToMatchCurrentControls();
                }
            }
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Clears the pending error state after the message box, so the dialog can be
                // retried.
                CSYS.iClearErrAP();
                base.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Wires the input file control to require an existing voxel and the output control to a
        /// writable save target. It binds the three INI string parameters to their controls, sets
        /// the fill-type combo as required, and makes OK and Cancel the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FillVoxel));
            StringParameter parameter = new StringParameter();
            StringParameter parameter2 = new StringParameter();
            StringParameter parameter3 = new StringParameter();
            this.inputVoxel = new FileEditControl();
            this.outputVoxelWidget = new FileEditControl();
            this.fillType = new ComboBoxControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.ini = new INI(this.components);
            this.fillTypeLabel = new LabelControl();
            this.m_panelButtons.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.inputVoxel, "inputVoxelWidget");
            this.inputVoxel.ErrorProviderBuddy = null;
            this.inputVoxel.FileMustExist = FileMustExistEnum.FileMustExist;
            this.inputVoxel.Filters = new FileFilters[] { FileFilters.VoxelsOnly };
            this.inputVoxel.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Family;
            this.inputVoxel.Name = "inputVoxelWidget";
            manager.ApplyResources(this.outputVoxelWidget, "outputVoxelWidget");
            this.outputVoxelWidget.ErrorProviderBuddy = null;
            this.outputVoxelWidget.FileMustBeWriteable = FileMustBeWriteableEnum.MustBeWriteable;
            this.outputVoxelWidget.FileOpenSave = FileOpenSaveEnum.Save;
            this.outputVoxelWidget.Filters = new FileFilters[] { FileFilters.VoxelsOnly };
            this.outputVoxelWidget.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Family;
            this.outputVoxelWidget.Name = "outputVoxelWidget";
            this.fillType.DataSource = null;
            this.fillType.DefaultValue = "";
            this.fillType.ErrorProviderBuddy = null;
            manager.ApplyResources(this.fillType, "fillType");
            this.fillType.Force = true;
            this.fillType.Name = "fillType";
            this.fillType.NameOrAlias = ListItemEnum.Alias;
            this.fillType.Required = true;
            manager.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            manager.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(0x3e8, 0x17);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 0x17);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            manager.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(0x3e8, 0x17);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 0x17);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.labelControl1.BuddyControl = this.inputVoxel;
            manager.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl2.BuddyControl = this.outputVoxelWidget;
            manager.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.ini.ContainerControl = this;
            this.ini.GroupName = "FILLVOXDUMMIES";
            this.ini.GSColorParameters = new GSColorParameter[0];
            this.ini.IntParameters = new IntParameter[0];
            this.ini.RealParameters = new RealParameter[0];
            parameter.BuddyControl = this.inputVoxel;
            parameter.DefaultValue = "";
            parameter.HelpDescription = "(none)";
            parameter.Name = "INPUTVOXEL";
            parameter2.BuddyControl = this.outputVoxelWidget;
            parameter2.DefaultValue = "";
            parameter2.HelpDescription = "(none)";
            parameter2.Name = "OUTPUTVOXEL";
            parameter3.BuddyControl = this.fillType;
            parameter3.DefaultValue = "ZXY";
            parameter3.HelpDescription = "(none)";
            parameter3.Name = "FILL_TYPE";
            this.ini.StringParameters = new StringParameter[] { parameter, parameter2, parameter3 };
            this.fillTypeLabel.BuddyControl = this.fillType;
            manager.ApplyResources(this.fillTypeLabel, "fillTypeLabel");
            this.fillTypeLabel.Name = "fillTypeLabel";
            base.AcceptButton = this.m_btnOK;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.m_btnCancel;
            base.Controls.Add(this.fillType);
            base.Controls.Add(this.fillTypeLabel);
            base.Controls.Add(this.outputVoxelWidget);
            base.Controls.Add(this.inputVoxel);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "gmsgxnet.fill_voxel";
            base.Name = "FillVoxel";
            this.m_panelButtons.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
