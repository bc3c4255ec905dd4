/*
 * Collects an energy grid, a seeding database, an output PLY path, a map option and three weights
 * in 0..1, then passes them to a native routine that writes boundary polygons. Run calls
 * InitializeForm to load the last-used values from the SNAKEGX settings section into the controls,
 * and shows the dialog only when the session is interactive. When the result is OK, Execute
 * validates, saves the values back under the same keys, derives the map path and an MRR grid path,
 * calls snakeBoundsGX and reports its return code. Each weight edit box is kept in step with a
 * 0..100 TrackBar by paired handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

using Ixritra.Desktop.GXNet;


namespace Porphyry
{

    public class BT : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private FileEditControl outputFileControl;
        /// <summary>
        /// Holds the energy grid path, which is also the source of the derived "_MRR" grid path in
        /// Execute.
        /// </summary>
        private FileEditControl NRGinputFileControl;
        private Label outputLabel;
        private Label inputLabel;
        /// <summary>
        /// Holds the seeding database path; the filter set in InitializeComponent limits browsing
        /// to database files.
        /// </summary>
        private FileEditControl CentreInputFileControl;
        private Label label1;
        private GroupBoxControl groupBoxControl1;
        /// <summary>
        /// The weight edit boxes alpha, beta and gamma each pair with the TrackBar of the same
        /// prefix and are passed to the native routine in that order.
        /// </summary>
        private EditRealControl beta;
        private LabelControl labelControl2;
        private EditRealControl alpha;
        private LabelControl labelControl1;
        private EditRealControl gamma;
        private LabelControl labelControl3;
        private System.Windows.Forms.TrackBar gammaSlider;
        private System.Windows.Forms.TrackBar betaSlider;
        private System.Windows.Forms.TrackBar alphaSlider;
        private AdvancedButtonControl advancedButtonControl1;
        private GroupBoxControl groupBoxControl2;
        /// <summary>
        /// Checked gives outputMap 1, so after a successful run the map is added to the project
        /// instead of showing a completion message.
        /// </summary>
        private CheckBox mapOption;


        /// <summary>
        /// Returns 0 on success. Execute handles -2 (empty seed database), -3 (seeds outside the
        /// grid) and -10 (out of memory); any other code shows nothing.
        /// </summary>
        [DllImport("GARDERAPorphyryAnalysisCore.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int snakeBoundsGX(IntPtr GXPtr, string energyInputPath, string energyMRRInputPath,
                                               string centresInputPath, string polyOutputPath, string polyOutputMap,
                                               double alpha, double beta, double gamma, int outputMap);

        /// <summary>
        /// Stays IntPtr.Zero unless the pointer constructor is used, and is passed unchanged as the
        /// first native argument.
        /// </summary>
        private IntPtr ipGeo = IntPtr.Zero;

        public BT()
        {
            this.InitializeComponent();
        }

        public BT(IntPtr pGeo)
            : base(pGeo)
        {
            // The native routine gets this pointer; the parameterless constructor leaves it as
            // IntPtr.Zero and wires no slider handlers.
            this.ipGeo = pGeo;

            this.InitializeComponent();

            // Handlers are attached after InitializeComponent so the designer's own property
            // settings do not trigger slider and text syncing.
            this.alphaSlider.ValueChanged += new EventHandler(this.alphaSlider_ValueChanged);
            this.betaSlider.ValueChanged += new EventHandler(this.betaSlider_ValueChanged);
            this.gammaSlider.ValueChanged += new EventHandler(this.gammaSlider_ValueChanged);
            this.alpha.TextChanged += new EventHandler(this.alpha_TextChanged);
            this.beta.TextChanged += new EventHandler(this.beta_TextChanged);
            this.gamma.TextChanged += new EventHandler(this.gamma_TextChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run after InitializeComponent because it writes into the controls. Run calls it
        /// before the dialog is shown, so the dialog always opens with the last saved values.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();

            // The same buffer is reused for each stored path, and each read overwrites it.
            string s = "";
            // These keys are the ones Execute writes, so renaming one breaks the round trip of
            // that setting.
            CSYS.GtString("SNAKEGX", "ENERGYINPUTFILE", ref s);
            this.NRGinputFileControl.SetFilePath(s);
            CSYS.GtString("SNAKEGX", "CENTREINPUTFILE", ref s);
            this.CentreInputFileControl.SetFilePath(s);
            CSYS.GtString("SNAKEGX", "OUTPUTFILE", ref s);
            this.outputFileControl.SetFilePath(s);

            // Execute stores 1 or 0 here, and any stored value other than 1 unchecks the box.
            int iInt = CSYS.iGetInt("SNAKEGX", "OUTPUTMAP");
            // This value means nothing is stored, so the designer default (checked) is kept.
            if (iInt != CSYS.iDUMMY)
                this.mapOption.Checked = (iInt == 1) ? true : false;

            double dReal = CSYS.rGetReal("SNAKEGX", "ALPHA");
            // This value means nothing is stored, so the control's designer default is kept.
            if (dReal != -1.0E+32)
                this.alpha.SetValue(dReal);
            dReal = CSYS.rGetReal("SNAKEGX", "BETA");
            if (dReal != -1.0E+32)
                this.beta.SetValue(dReal);
            dReal = CSYS.rGetReal("SNAKEGX", "GAMMA");
            if (dReal != -1.0E+32)
                this.gamma.SetValue(dReal);

            // Brings the sliders in line with the restored values. A stored value above 1.0 leaves
            // its slider where it was.
            this.alpha_TextChanged(null, null);
            this.beta_TextChanged(null, null);
            this.gamma_TextChanged(null, null);
        }

        /// <summary>
        /// Adds no checks of its own, so the result is the base class's verdict. Execute aborts
        /// with the message returned here.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool rVal = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                rVal = false;
            }

            return rVal;
        }

        /// <summary>
        /// Drives the whole tool: restore settings, optionally show the dialog, then run Execute
        /// only when the result is OK.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult dr = DialogResult.OK;
            try
            {
                this.InitializeForm();

                // When not interactive, the dialog is skipped, dr stays OK and Execute runs with
                // the stored settings.
                if (CSYS.iInteractive() != 0)
                {
                    dr = this.ShowDialog();
                }
            }
            catch (System.ApplicationException e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);           //Abort with user message
                }
                else
                {
                    // An ApplicationException with an empty message is treated as a user cancel,
                    // not an abort.
                    dr = DialogResult.Cancel;
                }
            }
            catch (System.Exception e)
            {
                // Any other exception while loading or showing the form aborts with the form name
                // and the exception message.
                CSYS.Abort("Failure in the \""
                    + this.Name + "\" GX.NET Form ("
                    + e.Message + ")");         //Abort with user and debug messages
            }

            // The Cancel button carries DialogResult.Cancel, so Execute runs only after Apply or
            // in a non-interactive run.
            if (dr == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception e)
                {
                    // An exception from Execute whose message is empty is dropped without any
                    // message.
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Reads the controls, saves them, builds the derived paths, calls the native routine and
        /// maps its return code to a message. Exceptions inside the inner try are shown as a
        /// message box rather than aborting.
        /// </summary>
        private void Execute()
        {
            string message = string.Empty;

            // Validation is repeated here because a non-interactive run never passes through the
            // Apply handler.
            if (!bValidateDialog(ref message, false))
            {
                CSYS.Abort(message);
            }

            // Obtain all file paths and save settings for SNAKE boundaries
            string energyInputPath = this.NRGinputFileControl.strFilePath();
            string centresInputPath = this.CentreInputFileControl.strFilePath();
            string polyOutputPath = this.outputFileControl.strFilePath();
            // The flag is an int because both the settings store and the native routine take 1 or
            // 0.
            int outputMap = (this.mapOption.Checked) ? 1 : 0;
            double alpha = this.alpha.dGetValue();
            double beta = this.beta.dGetValue();
            double gamma = this.gamma.dGetValue();

            // Settings are saved before the native call, so they persist for the next run even if
            // tracing fails.
            CSYS.SetString("SNAKEGX", "ENERGYINPUTFILE", energyInputPath);
            CSYS.SetString("SNAKEGX", "CENTREINPUTFILE", centresInputPath);
            CSYS.SetString("SNAKEGX", "OUTPUTFILE", polyOutputPath);
            CSYS.SetInt("SNAKEGX", "OUTPUTMAP", outputMap);
            CSYS.SetReal("SNAKEGX", "ALPHA", alpha);
            CSYS.SetReal("SNAKEGX", "BETA", beta);
            CSYS.SetReal("SNAKEGX", "GAMMA", gamma);

            try
            {
                int iRet;
                string strNam = "", strPath = "", strDEV = "", strExt = "", OutMRR = "";
                string mapPath = polyOutputPath;
                // The map path is the polygon output path with its extension changed to "map".
                CSTR.IFileExt(mapPath, "map", ref mapPath, 1);
                // Remove any open copy of the output map from the project
                CPROJ.iRemoveDocument(mapPath);
                // Derive the MRR grid name from the energy input grid
                CSTR.IFileNamePart(energyInputPath, ref strNam, 1);
                CSTR.IFileNamePart(energyInputPath, ref strPath, 3);
                CSTR.IFileNamePart(energyInputPath, ref strDEV, 2);
                CSTR.IFileNamePart(energyInputPath, ref strExt, 4);
                // OutMRR starts as part 0 of the energy path and is then both an input and the
                // output of IFileCombineParts.
                CSTR.IFileNamePart(energyInputPath, ref OutMRR, 0);
                // The MRR grid takes the energy grid's name with "_MRR" appended and keeps the
                // energy grid's folder and extension.
                CSTR.IStrcat(ref OutMRR, "_MRR");
                CSTR.IFileCombineParts(strPath, strDEV, OutMRR, strNam, strExt, ref OutMRR);

                // OutMRR goes in the energy MRR slot. outputMap is the same 1/0 flag that was just
                // saved.
                iRet = snakeBoundsGX(this.ipGeo, energyInputPath, OutMRR, centresInputPath,
                                     polyOutputPath, mapPath, alpha, beta, gamma, outputMap);
                if (iRet == 0)
                {
                    // With the map option on, the map is opened in the project. Otherwise only the
                    // PLY file is written and the user is told how to draw it.
                    if (outputMap == 1)
                    {
                        // A non-zero result counts as failure and only shows a message, because
                        // the PLY output has already been written by then.
                        if (CPROJ.iAddDocument(mapPath, "Map", 1) != 0)
                        {
                            CSYS.DisplayMessage("Unable to add output map to project", mapPath);
                        }
                    }
                    else
                    {
                        CSYS.DisplayMessage("Process Completed", "Boundary polygon file written successfully.\nTo draw: Map Tools >> Draw from PLY file...");
                    }
                }
                else if (iRet == -2)
                {
                    CSYS.DisplayMessage("Warning: No Boundaries", "Seeding input database was empty.");
                }
                else if (iRet == -3)
                {
                    CSYS.DisplayMessage("Error: Seeding input out of bounds", "Please check that the input energy grid is correctly matched to the seeding input database.");
                }
                else if (iRet == -10)
                {
                    CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                }
            }
            catch (Exception e1)
            {
                // The full exception text is shown, and Run's outer catch is never reached for
                // errors raised here.
                CSYS.DisplayMessage("ERROR", e1.ToString());
            }
        }

        /// <summary>
        /// Runs while the Apply button's DialogResult.OK is pending. Returning without changing it
        /// lets the form close with OK, after which Run calls Execute.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Setting None cancels the close that the button's DialogResult.OK would
                    // otherwise cause, so the dialog stays open for correction.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (System.Exception ae)
            {
                if (ae.Message.Length > 0)
                {
                    MessageBox.Show(ae.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Clears the pending GX error state before the dialog is kept open.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        protected override void ShowHelp()
        {
            // The help file path is relative, and the topic is fixed to the boundary page.
            System.Windows.Forms.Help.ShowHelp(this, "../hlp/GARDERA_PorphyryHelp.chm", "SnakeBoundaries.html");
        }

        /// <summary>
        /// Slider range 0..100 maps to a weight of 0.00..1.00, e.g. 37 -&gt; 0.37. The text update
        /// fires alpha_TextChanged, which sets the same value back; a TrackBar raises no event when
        /// its value is unchanged, so the loop ends there.
        /// </summary>
        private void alphaSlider_ValueChanged(object sender, EventArgs e)
        {
            this.alpha.SetValue((double)alphaSlider.Value / 100);
        }

        private void betaSlider_ValueChanged(object sender, EventArgs e)
        {
            // Same 0..100 to 0.00..1.00 mapping as alpha.
            this.beta.SetValue((double)betaSlider.Value / 100);
        }

        private void gammaSlider_ValueChanged(object sender, EventArgs e)
        {
            // Same 0..100 to 0.00..1.00 mapping as alpha.
            this.gamma.SetValue((double)gammaSlider.Value / 100);
        }

        /// <summary>
        /// Converts the weight to slider units by rounding, e.g. 0.379 -&gt; 38. Values outside
        /// the slider range leave the slider unchanged.
        /// </summary>
        private void alpha_TextChanged(object sender, EventArgs e)
        {
            // Math.Round rounds halves to even, so 0.125 gives 12.5 -> 12 while 0.375 gives 37.5
            // -> 38.
            int c = (int)Math.Round(alpha.dGetValue() * 100);
            if (c >= alphaSlider.Minimum && c <= alphaSlider.Maximum)
                this.alphaSlider.Value = c;
        }

        /// <summary>
        /// Same mapping as alpha: rounds weight*100 and ignores values outside the slider range.
        /// </summary>
        private void beta_TextChanged(object sender, EventArgs e)
        {
            int c = (int)Math.Round(beta.dGetValue() * 100);
            if (c >= betaSlider.Minimum && c <= betaSlider.Maximum)
                this.betaSlider.Value = c;
        }

        /// <summary>
        /// Same mapping as alpha: rounds weight*100 and ignores values outside the slider range.
        /// </summary>
        private void gamma_TextChanged(object sender, EventArgs e)
        {
            int c = (int)Math.Round(gamma.dGetValue() * 100);
            if (c >= gammaSlider.Minimum && c <= gammaSlider.Maximum)
                this.gammaSlider.Value = c;
        }

        /// <summary>
        /// Builds and lays out the controls. The sliders run 0..100 in steps of 10. The weight
        /// boxes are limited to 0..1, with defaults of 0.1 (alpha, labelled Continuity), 0.4 (beta,
        /// Curvature) and 0.1 (gamma, Energy Input). The map option starts checked. Apply carries
        /// DialogResult.OK and Cancel carries DialogResult.Cancel, which Run and m_btnOK_Click rely
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.NRGinputFileControl = new FileEditControl();
            this.outputFileControl = new FileEditControl();
            this.m_panelButtons = new PanelControl();
            this.advancedButtonControl1 = new AdvancedButtonControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.outputLabel = new Label();
            this.inputLabel = new Label();
            this.CentreInputFileControl = new FileEditControl();
            this.label1 = new Label();
            this.groupBoxControl1 = new GroupBoxControl();
            this.gammaSlider = new System.Windows.Forms.TrackBar();
            this.betaSlider = new System.Windows.Forms.TrackBar();
            this.alphaSlider = new System.Windows.Forms.TrackBar();
            this.gamma = new EditRealControl();
            this.labelControl3 = new LabelControl();
            this.beta = new EditRealControl();
            this.labelControl2 = new LabelControl();
            this.alpha = new EditRealControl();
            this.labelControl1 = new LabelControl();
            this.groupBoxControl2 = new GroupBoxControl();
            this.mapOption = new CheckBox();
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gammaSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betaSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alphaSlider)).BeginInit();
            this.groupBoxControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // NRGinputFileControl
            // 

            this.NRGinputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NRGinputFileControl.BrowseQuery = "Select Input File";
            this.NRGinputFileControl.ErrorProviderBuddy = null;
            this.NRGinputFileControl.FileMustExist = FileMustExistEnum.Yes;
            this.NRGinputFileControl.Filters = new FileFilters[] { FileFilters.AllEligible };
            this.NRGinputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NRGinputFileControl.Location = new System.Drawing.Point(164, 12);
            this.NRGinputFileControl.Name = "NRGinputFileControl";
            this.NRGinputFileControl.Size = new System.Drawing.Size(180, 21);
            this.NRGinputFileControl.TabIndex = 0;
            // 
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = FileMustBeWriteableEnum.Yes;
            this.outputFileControl.FileMustExist = FileMustExistEnum.No;
            this.outputFileControl.FileOpenSave = FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new FileFilters[] { FileFilters.Ascii_DAT };
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(164, 62);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(180, 21);
            this.outputFileControl.TabIndex = 2;
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 149);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(354, 47);
            this.m_panelButtons.TabIndex = 4;
            // 
            // advancedButtonControl1
            // 
            this.advancedButtonControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.advancedButtonControl1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.advancedButtonControl1.Location = new System.Drawing.Point(14, 12);
            this.advancedButtonControl1.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.Name = "advancedButtonControl1";
            this.advancedButtonControl1.Size = new System.Drawing.Size(76, 23);
            this.advancedButtonControl1.TabIndex = 2;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(171, 12);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "&Apply";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(257, 12);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "&Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(27, 63);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(132, 16);
            this.outputLabel.TabIndex = 28;
            this.outputLabel.Text = "Output Filename (ply)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(43, 13);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(116, 16);
            this.inputLabel.TabIndex = 27;
            this.inputLabel.Text = "Energy Input (grid)";
            // 
            // CentreInputFileControl
            // 
            this.CentreInputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CentreInputFileControl.BrowseQuery = "Select Input File";
            this.CentreInputFileControl.ErrorProviderBuddy = null;
            this.CentreInputFileControl.FileMustExist = FileMustExistEnum.Yes;
            this.CentreInputFileControl.Filters = new FileFilters[] { FileFilters.Ixritra_DataBase };
            this.CentreInputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CentreInputFileControl.Location = new System.Drawing.Point(164, 37);
            this.CentreInputFileControl.Name = "CentreInputFileControl";
            this.CentreInputFileControl.Size = new System.Drawing.Size(180, 21);
            this.CentreInputFileControl.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 16);
            this.label1.TabIndex = 30;
            this.label1.Text = "Seeding Input (database)";
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Controls.Add(this.gammaSlider);
            this.groupBoxControl1.Controls.Add(this.betaSlider);
            this.groupBoxControl1.Controls.Add(this.alphaSlider);
            this.groupBoxControl1.Controls.Add(this.gamma);
            this.groupBoxControl1.Controls.Add(this.labelControl3);
            this.groupBoxControl1.Controls.Add(this.beta);
            this.groupBoxControl1.Controls.Add(this.labelControl2);
            this.groupBoxControl1.Controls.Add(this.alpha);
            this.groupBoxControl1.Controls.Add(this.labelControl1);
            this.groupBoxControl1.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxControl1.Location = new System.Drawing.Point(8, 209);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.Size = new System.Drawing.Size(336, 120);
            this.groupBoxControl1.TabIndex = 3;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Control Weights";
            // 
            // gammaSlider
            // 
            this.gammaSlider.AutoSize = false;
            this.gammaSlider.LargeChange = 10;
            this.gammaSlider.Location = new System.Drawing.Point(108, 84);
            this.gammaSlider.Maximum = 100;
            this.gammaSlider.Name = "gammaSlider";
            this.gammaSlider.Size = new System.Drawing.Size(132, 25);
            this.gammaSlider.SmallChange = 10;
            this.gammaSlider.TabIndex = 4;
            this.gammaSlider.TickFrequency = 10;
            // 
            // betaSlider
            // 
            this.betaSlider.AutoSize = false;
            this.betaSlider.LargeChange = 10;
            this.betaSlider.Location = new System.Drawing.Point(108, 52);
            this.betaSlider.Maximum = 100;
            this.betaSlider.Name = "betaSlider";
            this.betaSlider.Size = new System.Drawing.Size(132, 25);
            this.betaSlider.SmallChange = 10;
            this.betaSlider.TabIndex = 2;
            this.betaSlider.TickFrequency = 10;
            // 
            // alphaSlider
            // 
            this.alphaSlider.AutoSize = false;
            this.alphaSlider.LargeChange = 10;
            this.alphaSlider.Location = new System.Drawing.Point(108, 21);
            this.alphaSlider.Maximum = 100;
            this.alphaSlider.Name = "alphaSlider";
            this.alphaSlider.Size = new System.Drawing.Size(132, 25);
            this.alphaSlider.SmallChange = 10;
            this.alphaSlider.TabIndex = 0;
            this.alphaSlider.TickFrequency = 10;
            // 
            // gamma
            // 
            this.gamma.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gamma.ButtonImage = null;
            this.gamma.DefaultValue = 0.1D;
            this.gamma.ErrorProviderBuddy = null;
            this.gamma.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gamma.Location = new System.Drawing.Point(251, 84);
            this.gamma.MaximumLength = 32767;
            this.gamma.MaximumValue = 1D;
            this.gamma.MinimumValue = 0D;
            this.gamma.Name = "gamma";
            this.gamma.Size = new System.Drawing.Size(48, 21);
            this.gamma.TabIndex = 5;
            this.gamma.Units = "";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = null;
            this.labelControl3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Location = new System.Drawing.Point(23, 86);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(79, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Energy Input";
            // 
            // beta
            // 
            this.beta.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.beta.ButtonImage = null;
            this.beta.DefaultValue = 0.4D;
            this.beta.ErrorProviderBuddy = null;
            this.beta.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.beta.Location = new System.Drawing.Point(251, 52);
            this.beta.MaximumLength = 32767;
            this.beta.MaximumValue = 1D;
            this.beta.MinimumValue = 0D;
            this.beta.Name = "beta";
            this.beta.Size = new System.Drawing.Size(48, 21);
            this.beta.TabIndex = 3;
            this.beta.Units = "";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = null;
            this.labelControl2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(40, 54);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Curvature";
            // 
            // alpha
            // 
            this.alpha.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.alpha.ButtonImage = null;
            this.alpha.DefaultValue = 0.1D;
            this.alpha.ErrorProviderBuddy = null;
            this.alpha.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.alpha.Location = new System.Drawing.Point(251, 21);
            this.alpha.MaximumLength = 32767;
            this.alpha.MaximumValue = 1D;
            this.alpha.MinimumValue = 0D;
            this.alpha.Name = "alpha";
            this.alpha.Size = new System.Drawing.Size(48, 21);
            this.alpha.TabIndex = 1;
            this.alpha.Units = "";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = null;
            this.labelControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(38, 23);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(62, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Continuity";
            // 
            // groupBoxControl2
            // 
            this.groupBoxControl2.Controls.Add(this.mapOption);
            this.groupBoxControl2.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxControl2.Location = new System.Drawing.Point(8, 85);
            this.groupBoxControl2.Name = "groupBoxControl2";
            this.groupBoxControl2.Size = new System.Drawing.Size(336, 56);
            this.groupBoxControl2.TabIndex = 11;
            this.groupBoxControl2.TabStop = false;
            this.groupBoxControl2.Text = "Output Option";
            // 
            // mapOption
            // 
            this.mapOption.AutoSize = true;
            this.mapOption.Checked = true;
            this.mapOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mapOption.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mapOption.Location = new System.Drawing.Point(87, 23);
            this.mapOption.Name = "mapOption";
            this.mapOption.Size = new System.Drawing.Size(158, 18);
            this.mapOption.TabIndex = 1;
            this.mapOption.Text = "Generate Boundary Map";
            this.mapOption.UseVisualStyleBackColor = true;
            // 
            // BT
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 336);
            this.Controls.Add(this.groupBoxControl2);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.CentreInputFileControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.NRGinputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = @"../hlp/";
            this.Name = "BT";
            this.Text = "Boundary Tracing";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gammaSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betaSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alphaSlider)).EndInit();
            this.groupBoxControl2.ResumeLayout(false);
            this.groupBoxControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
