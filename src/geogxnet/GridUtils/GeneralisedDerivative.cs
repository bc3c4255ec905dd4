/*
 * Builds a generalised derivative of an input grid, dividing the gradient along a direction set by
 * dip and azimuth by the total gradient. It first computes x, y and vertical gradient grids,
 * either with magmap1.gx and a generated control file or with the GridGrad and gridvd.gx tools.
 * Grid math then combines them into a float output grid. Run is the entry point: it prepares the
 * form, shows it when interactive or refreshes the stored parameters in batch, and calls Execute
 * only on an OK result. Intermediate grid names come from the input name, a tag and the method, so
 * a retained set from an earlier run with the same method is reused.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Summary description for GeneralisedDerivative.
    /// </summary>
    [Translation("core","GX/Grid")]
    public class GeneralisedDerivative : BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl inputGridFileControl;
        private Ixritra.GX.Controls.LabelControl labelControlGrid;
        private Ixritra.GX.Controls.FileEditControl outputGridFileControl;
        /// <summary>
        /// Binds the controls to the RETAIN, DIP, AZIMUTH, METHOD, INPUT and OUTPUT parameters of
        /// the GENERALISED_DERIVATIVE group; Run refreshes all of them in batch mode instead of
        /// showing the dialog.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        /// <summary>
        /// Checked by default, since RETAIN defaults to 1; when checked, existing intermediate
        /// grids are reused and are not deleted after the output is made.
        /// </summary>
        private CheckBoxControl retainTransformsCheckBoxControl;
        private LabelControl derivativeMethodLabelControl;
        /// <summary>
        /// Filled in InitializeForm; with NameOrAlias set to Alias, its value is "FFT" or "CONV",
        /// and any value other than "FFT" takes the convolution path.
        /// </summary>
        private ComboBoxControl derivativeMethod;
        private LabelControl dipLabelControl;
        /// <summary>
        /// Dip in degrees, limited to -90..90; Execute converts it to radians.
        /// </summary>
        private EditRealControl dipControl;
        private LabelControl azimuthLabelControl;
        /// <summary>
        /// Azimuth in degrees, limited to -360..360; Execute turns it into the angle 90 - azimuth
        /// before taking sine and cosine.
        /// </summary>
        private EditRealControl azimuthControl;
        

        public GeneralisedDerivative()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        ///  GX initialisation.
        /// </summary>
        /// <param name="pGeo">The IXRITRA handle.</param>
        public GeneralisedDerivative(System.IntPtr pGeo) : base (pGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// GX Initialisation
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // The first argument is translated display text and the second is the alias that
            // strGetValue returns and the helpers compare against.
            derivativeMethod.AddItem(_("FFT"), _n("FFT"));
            derivativeMethod.AddItem(_("Convolution"), _n("CONV"));

            // The combo has no items before the two AddItem calls, so its stored METHOD value is
            // refreshed only after they are added.
            this.ini.RefreshControl(this.derivativeMethod);

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// GX Dialog validation.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;

            // Only the base checks apply; dip and azimuth ranges are enforced by the controls'
            // minimum and maximum values.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValid = false;

            return bValid;
        }

        /// <summary>
        /// Actual execution: just a standard GX Wrapper.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so batch mode, which never shows the dialog, goes straight on to
            // Execute.
            DialogResult Result = DialogResult.OK;

            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0) // INTERACTIVE!
                    Result = ShowDialog();
                else // BATCH
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a cancel; any other
                // message aborts.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    Result = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Save the user parameters and run
            if (Result == DialogResult.OK)
            {
                try
                {
                    // Exceptions with an empty message are dropped without an abort.
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// The main work gets done here
        ///
        /// </summary>
        void Execute()
        {
            string strIni = string.Empty;

            // Validation runs again here without the error provider, so batch runs are checked
            // too; a failure aborts with the collected message.
            if (!bValidateDialog(ref strIni, false))
            {
                CSYS.Abort(strIni);
            }

            string inputGrid = inputGridFileControl.strFilePath();
            string outputGrid = outputGridFileControl.strFilePath();
            double azimuth = this.azimuthControl.dGetValue();
            // Worked example: dip 30 gives sinDip 0.5 and cosDip about 0.866; azimuth 30 gives an
            // angle of 60 degrees, so cosAngle is 0.5 and sinAngle about 0.866.
            double dip = this.dipControl.dGetValue() * System.Math.PI / 180.0;
            double angle = (90.0 - azimuth) * System.Math.PI / 180.0;

            CSYS.Progress(1);

            string inputHorizontalGradientGridX;
            // The angles 0 and 90 are used only by the convolution path; the FFT path picks its
            // component from the tag instead.
            CreateHorizontalGradientGrid(inputGrid, 0.0, _n("dx"), out inputHorizontalGradientGridX);

            string inputHorizontalGradientGridY;
            CreateHorizontalGradientGrid(inputGrid, 90.0, _n("dy"), out inputHorizontalGradientGridY);

            string inputVerticalGradientGrid;
            CreateVerticalGradientGrid(inputGrid, out inputVerticalGradientGrid);

            CIEXP exportObj = null;
            CIMG gridX = null;
            CIMG gridY = null;
            CIMG gridZ = null;
            CIMG outputGridFile = null;

            try
            {
                gridX = CIMG.CreateFile((int)GS_TYPES.GS_TYPE_DEFAULT, inputHorizontalGradientGridX, 0);
                gridY = CIMG.CreateFile((int)GS_TYPES.GS_TYPE_DEFAULT, inputHorizontalGradientGridY, 0);
                gridZ = CIMG.CreateFile((int)GS_TYPES.GS_TYPE_DEFAULT, inputVerticalGradientGrid, 0);
                outputGridFile = CIMG.CreateOutFile((int)GS_TYPES.GS_FLOAT, outputGrid, gridX);

                // The names DX, DY, DZ and G0 must match the symbols used in the formula string
                // below.
                exportObj = CIEXP.Create();
                exportObj.AddGrid(gridX, "DX");
                exportObj.AddGrid(gridY, "DY");
                exportObj.AddGrid(gridZ, "DZ");
                exportObj.AddGrid(outputGridFile, "G0");

                string function = string.Empty;

                double sinDip = System.Math.Sin(dip);
                double cosDip = System.Math.Cos(dip);
                double sinAngle = System.Math.Sin(angle);
                double cosAngle = System.Math.Cos(angle);
                
                // The result is the combined gradient along the chosen direction divided by the
                // total gradient magnitude. For example, dip 0 and azimuth 90 give sinDip=0,
                // cosDip=1, cosAngle=1 and sinAngle=0, so G0=DX/SQRT(DX*DX+DY*DY+DZ*DZ). The
                // placeholders are filled in this order: cosAngle, sinAngle, cosDip, sinDip.
                function = string.Format(System.Globalization.CultureInfo.InvariantCulture, _n("G0=((DX*{0} + DY*{1})*{2} + DZ*{3})/SQRT(DX*DX+DY*DY+DZ*DZ);"), cosAngle, sinAngle, cosDip, sinDip);

                CSYS.ProgName(_("Compute Grid Math..."), 1);

                exportObj.DoFormula(function, 1024);

            }
            finally
            {
                // All grid handles are released before the intermediate grid files are deleted
                // below.
                if (exportObj != null)
                    exportObj.Dispose();

                if (gridX != null)
                    gridX.Dispose();

                if (gridY != null)
                    gridY.Dispose();

                if (gridZ != null)
                    gridZ.Dispose();

                if (outputGridFile != null)
                    outputGridFile.Dispose();

                // With retain off, the three intermediate grids are removed, so the next run
                // recomputes them.
                if (!retainTransformsCheckBoxControl.Checked)
                {
                    CSYS.iDeleteGridFile(inputHorizontalGradientGridX);
                    CSYS.iDeleteGridFile(inputHorizontalGradientGridY);
                    CSYS.iDeleteGridFile(inputVerticalGradientGrid);
                }
            }

            CSYS.Progress(0);
            // The output grid is added to the project only in interactive mode.
            if (CSYS.iInteractive() == 1)
                CPROJ.iAddDocument(outputGrid, _n("Grid"), 1);            
        }
        

        private void CreateHorizontalGradientGrid(string inputGrid, double angle, string tag, out string outputGrid)
        {
            // The method is read from the combo on each call, and its alias is part of the
            // intermediate name, so FFT and convolution results never share a file.
            string method = this.derivativeMethod.strGetValue();
            outputGrid = CreateDerivativeGridName(inputGrid, tag, method);

            // Compute the grid if it does not exist yet or if transforms are not retained
            if (!GridFileExists(outputGrid) || !retainTransformsCheckBoxControl.Checked)
            {
                // Interactive mode is switched off so the child tools run without dialogs using
                // the parameters set here, and it is put back afterwards.
                int inter = CSYS.iInteractive();
                CSYS.SetInteractive(0);

                // For FFT, the tag "dx" selects component 0 and any other tag selects component 1.
                if (method.Equals(_n("FFT")))
                {
                    if (tag.Equals(_n("dx")))
                        CreateMagMapDerivativeGrid(inputGrid, 0, outputGrid);
                    else
                        CreateMagMapDerivativeGrid(inputGrid, 1, outputGrid);
                }
                else
                {
                    // The convolution path passes its settings to the GridGrad tool through the
                    // GRIDGRAD parameter group and then runs it.
                    CSYS.SetString("GRIDGRAD", "METHOD", "0");
                    CSYS.SetString("GRIDGRAD", "ANGLE", angle.ToString());
                    CSYS.SetString("GRIDGRAD", "GRD", inputGrid);
                    CSYS.SetString("GRIDGRAD", "GRAD", outputGrid);
                    CSYS.iRunGX(_n("geogxnet.dll(Ixritra.GX.GridUtils.GridGrad;Run)"));
                }

                CSYS.SetInteractive(inter);
            }
        }

        private void CreateVerticalGradientGrid(string inputGrid, out string outputGrid)
        {
            string method = this.derivativeMethod.strGetValue();
            outputGrid = CreateDerivativeGridName(inputGrid, _n("dz"), method);

            // Compute the grid if it does not exist yet or if transforms are not retained
            if (!GridFileExists(outputGrid) || !retainTransformsCheckBoxControl.Checked)
            {
                int inter = CSYS.iInteractive();
                CSYS.SetInteractive(0);

                if (method.Equals(_n("FFT")))
                {
                    CreateMagMapDerivativeGrid(inputGrid, 2, outputGrid);
                }
                else
                {
                    // The vertical derivative for the convolution path comes from gridvd.gx, fed
                    // through the GRIDVD parameter group.
                    CSYS.SetString("GRIDVD", "GRD", inputGrid);
                    CSYS.SetString("GRIDVD", "NEW", outputGrid);
                    CSYS.iRunGX(_n("gridvd.gx"));
                }

                CSYS.SetInteractive(inter);
            }
        }

        /// <summary>
        /// Writes a control file with five empty lines followed by a DRVX, DRVY or DRVZ line: 0
        /// selects x, 1 selects y and any other value selects z. It then runs magmap1.gx on it and
        /// finally deletes the control file and the input's _trn grid.
        /// </summary>
        private void CreateMagMapDerivativeGrid(string inputGrid, int component, string outputGrid)
        {
            CWA conFile = null;
            string conFileName = "deriv.con";
            string trnGridName = string.Empty;

            try
            {
                // Create control file
                conFile = CWA.Create(conFileName, 0);
                conFile.NewLine();          // Title
                conFile.NewLine();          // Field files to use
                conFile.NewLine();          // Relating filter files to grids
                conFile.NewLine();          // Grids to be transformed
                conFile.NewLine();
                if (component == 0)
                    conFile.Puts(_n("DRVX 1 /"));
                else if (component == 1)
                    conFile.Puts(_n("DRVY 1 /"));
                else
                    conFile.Puts(_n("DRVZ 1 /"));
                conFile.NewLine();
                // The control file is closed before magmap1.gx reads it, and set to null so the
                // finally block does not dispose it twice.
                conFile.Dispose();
                conFile = null;

                // Compute directional derivative
                CSYS.SetString("MAGMAP1", "INGRD", inputGrid);
                CSYS.SetString("MAGMAP1", "OUTGRD", outputGrid);
                CSYS.SetString("MAGMAP1", "CONFIL", conFileName);
                CSYS.iRunGX(_n("magmap1.gx"));
                // The _trn grid name is derived from the input grid so the finally block can
                // delete it.
                trnGridName = CreateMagMapTRNGridName(inputGrid);
            }
            finally
            {
                // Clean up
                if (conFile != null)
                    conFile.Dispose();

                // The control file is written to a relative path, so it is deleted from that same
                // relative location.
                if (File.Exists(conFileName))
                    File.Delete(conFileName);

                CSYS.iDeleteGridFile(trnGridName);
            }
        }

        /// <summary>
        /// Example: input "mag.grd" with tag "dx" and method "FFT" gives "mag_dx_FFT.grd", keeping
        /// volume, directory, extension and qualifiers from the input.
        /// </summary>
        static string CreateDerivativeGridName(string inputGrid, string tag, string method)
        {
            // <grid_name>_<tag>_<method>.<ext>
            // where:
            //        grid_name     = name of the original grid
            //        tag           = transform type code (dx, dy or dz)
            //        method        = method used to generate transform


            string fileName = string.Empty;
            string volume = string.Empty;
            string directory = string.Empty;
            string gridName = string.Empty;
            string ext = string.Empty;
            string qualifiers = string.Empty;

            CSTR.IFileNamePart(inputGrid, ref volume, (int)STR_FILE_PART.STR_FILE_PART_VOLUME);
            CSTR.IFileNamePart(inputGrid, ref directory, (int)STR_FILE_PART.STR_FILE_PART_DIRECTORY);
            CSTR.IFileNamePart(inputGrid, ref gridName, (int)STR_FILE_PART.STR_FILE_PART_NAME);
            CSTR.IFileNamePart(inputGrid, ref ext, (int)STR_FILE_PART.STR_FILE_PART_EXTENSION);
            CSTR.IFileNamePart(inputGrid, ref qualifiers, (int)STR_FILE_PART.STR_FILE_PART_QUALIFIERS);

            gridName = string.Format(_n("{0}_{1}_{2}"), gridName, tag, method);

            CSTR.IFileCombineParts(volume, directory, gridName, ext, qualifiers, ref fileName);
            return fileName;
        }

        /// <summary>
        /// Example: input "mag.grd" gives "mag_trn.grd", with the other parts of the path
        /// unchanged.
        /// </summary>
        static string CreateMagMapTRNGridName(string inputGrid)
        {
            // <grid_name>_trn.<ext>
            // where:
            //        grid_name     = name of the original grid


            string fileName = string.Empty;
            string volume = string.Empty;
            string directory = string.Empty;
            string gridName = string.Empty;
            string ext = string.Empty;
            string qualifiers = string.Empty;

            CSTR.IFileNamePart(inputGrid, ref volume, (int)STR_FILE_PART.STR_FILE_PART_VOLUME);
            CSTR.IFileNamePart(inputGrid, ref directory, (int)STR_FILE_PART.STR_FILE_PART_DIRECTORY);
            CSTR.IFileNamePart(inputGrid, ref gridName, (int)STR_FILE_PART.STR_FILE_PART_NAME);
            CSTR.IFileNamePart(inputGrid, ref ext, (int)STR_FILE_PART.STR_FILE_PART_EXTENSION);
            CSTR.IFileNamePart(inputGrid, ref qualifiers, (int)STR_FILE_PART.STR_FILE_PART_QUALIFIERS);

            gridName = string.Format(_n("{0}_trn"), gridName);

            CSTR.IFileCombineParts(volume, directory, gridName, ext, qualifiers, ref fileName);
            return fileName;
        }

        /// <summary>
        /// Qualifiers are stripped first because File.Exists checks the plain file path.
        /// </summary>
        bool GridFileExists(string file)
        {
            string fileName = file;
            FileUtil.strStripQualifiers(ref fileName);
            return File.Exists(fileName);
        }


        #region Event Handlers
        /// Standard OK button event handler
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            // If validation fails, DialogResult is set to None so the dialog stays open; otherwise
            // the current control values are written to the INI before the dialog closes with OK.
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception except)
            {
                // Any exception is shown to the user, the error list is cleared and the dialog
                // stays open.
                if (except.Message.Length>0)
                    MessageBox.Show(except.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralisedDerivative));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.retainTransformsCheckBoxControl = new Ixritra.GX.Controls.CheckBoxControl();
            this.dipControl = new Ixritra.GX.Controls.EditRealControl();
            this.azimuthControl = new Ixritra.GX.Controls.EditRealControl();
            this.derivativeMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.inputGridFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.outputGridFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlGrid = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.derivativeMethodLabelControl = new Ixritra.GX.Controls.LabelControl();
            this.dipLabelControl = new Ixritra.GX.Controls.LabelControl();
            this.azimuthLabelControl = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // retainTransformsCheckBoxControl
            // 
            resources.ApplyResources(this.retainTransformsCheckBoxControl, "retainTransformsCheckBoxControl");
            this.retainTransformsCheckBoxControl.Checked = true;
            this.retainTransformsCheckBoxControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.retainTransformsCheckBoxControl.ErrorProviderBuddy = null;
            this.retainTransformsCheckBoxControl.Name = "retainTransformsCheckBoxControl";
            this.retainTransformsCheckBoxControl.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.retainTransformsCheckBoxControl.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // dipControl
            // 
            resources.ApplyResources(this.dipControl, "dipControl");
            this.dipControl.ErrorProviderBuddy = null;
            this.dipControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorFamily;
            this.dipControl.MaximumLength = 32767;
            this.dipControl.MaximumValue = 90D;
            this.dipControl.MinimumValue = -90D;
            this.dipControl.Name = "dipControl";
            this.dipControl.Value = -1E+32D;
            // 
            // azimuthControl
            // 
            resources.ApplyResources(this.azimuthControl, "azimuthControl");
            this.azimuthControl.ErrorProviderBuddy = null;
            this.azimuthControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorFamily;
            this.azimuthControl.MaximumLength = 32767;
            this.azimuthControl.MaximumValue = 360D;
            this.azimuthControl.MinimumValue = -360D;
            this.azimuthControl.Name = "azimuthControl";
            this.azimuthControl.Value = -1E+32D;
            // 
            // derivativeMethod
            // 
            resources.ApplyResources(this.derivativeMethod, "derivativeMethod");
            this.derivativeMethod.DataSource = null;
            this.derivativeMethod.DefaultValue = "";
            this.derivativeMethod.ErrorProviderBuddy = null;
            this.derivativeMethod.Force = true;
            this.derivativeMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorFamily;
            this.derivativeMethod.Name = "derivativeMethod";
            this.derivativeMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.derivativeMethod.Required = true;
            // 
            // inputGridFileControl
            // 
            resources.ApplyResources(this.inputGridFileControl, "inputGridFileControl");
            this.inputGridFileControl.ErrorProviderBuddy = null;
            this.inputGridFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.DatabaseFilesGrids};
            this.inputGridFileControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorFamily;
            this.inputGridFileControl.Name = "inputGridFileControl";
            // 
            // outputGridFileControl
            // 
            resources.ApplyResources(this.outputGridFileControl, "outputGridFileControl");
            this.outputGridFileControl.ErrorProviderBuddy = null;
            this.outputGridFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.No;
            this.outputGridFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputGridFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {Ixritra.GX.Controls.Helpers.FileFilters.DatabaseFilesGrids};
            this.outputGridFileControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.AnchorFamily;
            this.outputGridFileControl.Name = "outputGridFileControl";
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
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.inputGridFileControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControlGrid
            // 
            this.labelControlGrid.BuddyControl = this.outputGridFileControl;
            resources.ApplyResources(this.labelControlGrid, "labelControlGrid");
            this.labelControlGrid.Name = "labelControlGrid";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GENERALISED_DERIVATIVE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.retainTransformsCheckBoxControl;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "RETAIN";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {intParameter1};
            realParameter1.BuddyControl = this.dipControl;
            realParameter1.DefaultValue = 0;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "DIP";
            realParameter2.BuddyControl = this.azimuthControl;
            realParameter2.DefaultValue = 0;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "AZIMUTH";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {realParameter1, realParameter2};
            stringParameter1.BuddyControl = this.derivativeMethod;
            stringParameter1.DefaultValue = "FFT";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "METHOD";
            stringParameter2.BuddyControl = this.inputGridFileControl;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "INPUT";
            stringParameter3.BuddyControl = this.outputGridFileControl;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "OUTPUT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {stringParameter1, stringParameter2, stringParameter3};
            // 
            // derivativeMethodLabelControl
            // 
            this.derivativeMethodLabelControl.BuddyControl = this.derivativeMethod;
            resources.ApplyResources(this.derivativeMethodLabelControl, "derivativeMethodLabelControl");
            this.derivativeMethodLabelControl.Name = "derivativeMethodLabelControl";
            // 
            // dipLabelControl
            // 
            this.dipLabelControl.BuddyControl = this.dipControl;
            resources.ApplyResources(this.dipLabelControl, "dipLabelControl");
            this.dipLabelControl.Name = "dipLabelControl";
            // 
            // azimuthLabelControl
            // 
            this.azimuthLabelControl.BuddyControl = this.azimuthControl;
            resources.ApplyResources(this.azimuthLabelControl, "azimuthLabelControl");
            this.azimuthLabelControl.Name = "azimuthLabelControl";
            // 
            // GeneralisedDerivative
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.retainTransformsCheckBoxControl);
            this.Controls.Add(this.derivativeMethodLabelControl);
            this.Controls.Add(this.dipLabelControl);
            this.Controls.Add(this.azimuthLabelControl);
            this.Controls.Add(this.derivativeMethod);
            this.Controls.Add(this.dipControl);
            this.Controls.Add(this.azimuthControl);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.inputGridFileControl);
            this.Controls.Add(this.labelControlGrid);
            this.Controls.Add(this.outputGridFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_GridUtils_GeneralizedDerivative";
            this.Name = "GeneralisedDerivative";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
