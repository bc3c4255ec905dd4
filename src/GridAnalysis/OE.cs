/*
 * Shows a dialog that collects an input grid, a line-segment database, an output grid path, a
 * window size and a bin count, then passes them to a native routine and loads the resulting grid
 * into the project. Run restores the last-used values from the host settings under the ORIENTENTGX
 * group, shows the dialog only in interactive mode, and calls Execute when the result is OK. The
 * window size can be entered in cells or metres. cellScale and minWinSize, read from the input
 * grid by updateCellSize, drive the conversions and the allowed range in both units. Execute saves
 * the values back before converting metres to cells for the native call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace GridAnalysis
{
    public class OE : BaseForm
    {
        /// <summary>
        /// Native entry point called from Execute, where a return of 0 means success and the codes
        /// -10, -2 and -3 are turned into messages. filterSize must already be in cells when it is
        /// passed.
        /// </summary>
        [DllImport("GARDERAGridAnalysisCore.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "orientEntropyGX")]
        public static extern Int32 orientEntropyGX(IntPtr GXPtr, string inputPath, string inputDBPath, string outputPath, Int32 filterSize, Int32 numBins);
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor wires none of the unit or file handlers and leaves ipGeo at zero, so
        /// only the pointer overload gives the full behaviour.
        /// </summary>
        public OE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Metres per grid cell, taken from the input grid's cell width and held at 1 or more; it
        /// stays 1 until a grid has been read.
        /// </summary>
        double cellScale = 1;
        /// <summary>
        /// Smaller of the input grid's column and row counts, used as the largest window in cells;
        /// it is 100 until a grid has been read.
        /// </summary>
        int minWinSize = 100;

        /// <summary>
        /// Host pointer kept only to pass through to the native routine.
        /// </summary>
        IntPtr ipGeo = IntPtr.Zero;

        /// Constructor
        /// pointer to geo
        public OE(System.IntPtr pGeo) : base(pGeo)
        {
            ipGeo = pGeo;
            InitializeComponent();
            // These handlers keep the window box, its range and the scale label in step with the
            // chosen grid and unit.
            inputFileControl.TextChanged += new EventHandler(inputFileControl_TextChanged);
            winSize.Leave += new EventHandler(winRad_Leave);
            cells.CheckedChanged += new EventHandler(cells_CheckedChanged);
            meters.CheckedChanged += new EventHandler(meters_CheckedChanged);
        }

        /// Clean up any resources being used.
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

        /// This function populates the form items with their initial values
        protected override void InitializeForm()
        {
            base.InitializeForm();

            string szVal = "";

            // Each saved path is read into the same buffer and copied into its control before the
            // next read reuses it.
            CSYS.GtString("ORIENTENTGX", "INPUTFILE", ref szVal);
            inputFileControl.SetFilePath(szVal);

            CSYS.GtString("ORIENTENTGX", "OUTPUTFILE", ref szVal);
            outputFileControl.SetFilePath(szVal);

            CSYS.GtString("ORIENTENTGX", "GDBFILE", ref szVal);
            inputDBControl.SetFilePath(szVal);

            // A stored 1 selects cells and any other stored value selects metres; iDUMMY means
            // nothing was saved, which leaves the designer default of cells.
            int szCellMode = CSYS.iGetInt("ORIENTENTGX", "CELLMODE");
            if (szCellMode != CSYS.iDUMMY)
            {
                if(szCellMode == 1)
                {
                    cells.Checked = true;
                } else
                {
                    meters.Checked = true;
                }
            }

            // The window size is restored after the unit, so the saved value, which Execute stored
            // in the units shown at the time, replaces whatever the unit handlers put in the box.
            int szWinSize = CSYS.iGetInt("ORIENTENTGX", "WINSIZE");
            if (szWinSize != CSYS.iDUMMY)
            {
                winSize.SetValue(szWinSize);
            }

            int szNumBins = CSYS.iGetInt("ORIENTENTGX", "NUMBINS");
            if (szNumBins != CSYS.iDUMMY)
            {
                nBins.SetValue(szNumBins);
            }
        }

        /// This function performs simple validation upon the task form.
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool Result = true;

            // Only the base checks apply; this override adds none of its own.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                Result = false;

            return Result;
        }

        [CGXAttribute("")]
        public void Run()
        {
            DialogResult dr = System.Windows.Forms.DialogResult.OK;
            try
            {
                InitializeForm();
                // When not interactive, dr stays OK and Execute runs with the restored settings
                // without showing the dialog.
                if (CSYS.iInteractive() != 0)
                {
                    dr = ShowDialog();
                }
            }
            catch (ApplicationException ax)
            {
                // An exception occured since error was already reporter use
                // Abort with a blank string to bypass this
                if (ax.Message.Length > 0)
                    CSYS.Abort(ax.Message);
                else
                    dr = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other failure while preparing or showing the form aborts with the form name
                // and the exception message.
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + ex.Message + ")");
            }

            if (dr == DialogResult.OK)
            {
                try
                {
                    // An exception with an empty message ends the run with no further report.
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        private void Execute()
        {
            string szErrMsg = string.Empty;
            // Validation here uses no error provider, and a failure aborts before any setting is
            // saved or any file is touched.
            if (!bValidateDialog(ref szErrMsg, false))
                CSYS.Abort(szErrMsg);

            string inPath = inputFileControl.strFilePath();
            string outPath = outputFileControl.strFilePath();
            string inPathDB = inputDBControl.strFilePath();
            int filterSize = winSize.iGetValue();
            int numBins = nBins.iGetValue();

            // Set host with the parameters
            CSYS.SetString("ORIENTENTGX", "INPUTFILE", inPath);
            CSYS.SetString("ORIENTENTGX", "OUTPUTFILE", outPath);
            CSYS.SetString("ORIENTENTGX", "GDBFILE", inPathDB);
            CSYS.SetInt("ORIENTENTGX", "WINSIZE", filterSize);
            CSYS.SetInt("ORIENTENTGX", "NUMBINS", numBins);
            // The window size is stored before the metres conversion below, so the saved value
            // stays in the units the user saw, and CELLMODE records which unit that was.
            CSYS.SetInt("ORIENTENTGX", "CELLMODE", cells.Checked ? 1 : 0);

            // Check the units. And adjust to cellUnits
            if (meters.Checked)
            {
                // Converts the window from metres to whole cells, so any remainder is dropped.
                // winRad_Leave normally snaps the value to the whole metre at or just above a
                // multiple of cellScale first, so this gives that multiple. For example, 250 m at
                // 25 m per cell gives 10 cells, and 38 m at 12.5 m per cell gives 3 cells.
                filterSize = (int)(filterSize / cellScale);
            }

            // Remove the destination in case it is present already
            CPROJ.iRemoveDocument(outPath);

            // Execute C executable function
            int result = orientEntropyGX(ipGeo, inPath, inPathDB, outPath, filterSize, numBins);

            // Check if an output file was created and displays the results upon success
            if (result == 0)
            {
                // Load Result in the Project
                if (CPROJ.iAddDocument(outPath, "Grid", 1) != 0)
                {
                    // A failure to add the grid is reported but not raised, so Run does not abort.
                    CSYS.DisplayMessage("Unable to add output grid to project", outPath);
                    return;
                }
            }
            else
            {
                // If the grid is already present in the project, we need to reload it.
                if (CSYS.iFileExist(outPath) == 1)
                {
                    // After a failed run an existing output file is added again, with the last
                    // argument 0 instead of the 1 used on success.
                    CPROJ.iAddDocument(outPath, "Grid", 0);
                }

                // Error type:
                switch (result)
                {
                    // Only these three codes get a message; any other nonzero result ends without
                    // a report.
                    case -10:
                        CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                        break;
                    case -2:
                        CSYS.DisplayMessage("Error: Data out of bounds", "Please check that the input grid is correctly matched to the line segments database.");
                        break;
                    case -3:
                        CSYS.DisplayMessage("Error: Database incorrect format", "Unexpected format for input database. \nDatabase is required to have a single line per lineation vector,\nand 2 points for each lineation vector.");
                        break;
                }

            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // trap exceptions thrown when the OK button is pressed so the user doesn't have to re-launch the task
            try
            {
                // On failure, setting DialogResult to None keeps the dialog open instead of
                // closing it with OK.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // After the message, the host error state is cleared and the dialog stays open so
                // the user can correct the input.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        protected override void ShowHelp()
        {
            System.Windows.Forms.Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "OrientEntropy.html");
        }

        private void inputFileControl_TextChanged(object sender, EventArgs e)
        {
            // The cell size is read first so that the snap below uses the new grid's scale.
            // winRad_Leave ignores its arguments, which is why null is passed.
            updateCellSize();
            winRad_Leave(null, null);
        }

        private void cells_CheckedChanged(object sender, EventArgs e)
        {
            if (cells.Checked)
            {
                // Truncates metres to whole cells, so 260 m at 25 m per cell gives 10 cells. The
                // range then becomes 3 up to minWinSize cells.
                winSize.SetValue((int)(winSize.iGetValue() / cellScale));
                winSize.MinimumValue = 3;
                winSize.MaximumValue = minWinSize;
            }
        }
        private void meters_CheckedChanged(object sender, EventArgs e)
        {
            if (meters.Checked)
            {
                // Converts cells to metres, rounded up to a whole metre. For example, 10 cells at
                // 25 m per cell gives 250 m.
                winSize.SetValue((int)Math.Ceiling(winSize.iGetValue() * cellScale));
                // The range is the same 3 to minWinSize cells expressed in metres and rounded up.
                // At 25 m per cell with a 400-cell side, this is 75 to 10000 m.
                winSize.MinimumValue = (int)Math.Ceiling(cellScale * 3);
                winSize.MaximumValue = (int)Math.Ceiling(cellScale * minWinSize);
            }
        }
        private void winRad_Leave(object sender, EventArgs e)
        {
            if (meters.Checked)
            {
                int winVal = winSize.iGetValue();
                // Snaps a metre value to the nearest multiple of cellScale, with a remainder of
                // exactly half rounding down. At 25 m per cell, 260 m has remainder 10, which is
                // not above 12.5, so it becomes 250 m. 270 m has remainder 20, so 11 cells give
                // 275 m.
                int newWin = (int)(winVal / cellScale);

                // Check if we need an extra cell for the final value
                if (winVal % cellScale > cellScale / 2)
                    newWin += 1;

                winSize.SetValue((int)Math.Ceiling(newWin * cellScale));
            }
        }

        private void updateCellSize()
        {
            string inputPath = inputFileControl.strFilePath();

            // Check if a file exist, and if the file is a proper grid
            CIMG img = null;
            // If the file does not exist, the method returns without changing cellScale,
            // minWinSize, the range or the label.
            if (CSYS.iFileExist(inputPath) == 1)
            {
                img = CIMG.CreateFile(5, inputPath, 0);
            }
            else
                return;

            // Update the images cell sizes based on the new image
            double cellX = img.rQuery(Constant.IMG_QUERY_rDX);
            double cellY = img.rQuery(Constant.IMG_QUERY_rDY);
            // The smaller dimension caps the window, so a 300 by 500 grid allows at most 300
            // cells.
            minWinSize = Math.Min(img.iNX(), img.iNY());

            if (cellX != cellY)
            {
                // Only the width is used afterwards, so on non-square cells the metre conversions
                // follow the X spacing.
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            }

            // Default grid scale is 1:1, change it to the value of the grids
            cellScale = Math.Max(1, cellX);
            // mul puts the range into the unit currently selected. Cells use 3 to minWinSize
            // directly, while metres multiply both ends by cellScale, so 12.5 m cells give a
            // minimum of 38 m.
            double mul = cells.Checked ? 1 : cellScale;
            winSize.MinimumValue = (int)Math.Ceiling(mul * 3);
            winSize.MaximumValue = (int)Math.Ceiling(mul * minWinSize);
            // The label shows the clamped scale, so a grid with cells under a metre wide reads as
            // 1 meter.
            cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale.ToString() + " meters)";

            // Dispose of img
            img.Dispose();
        }

        #region Windows Form Designer generated code

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl outputFileControl;
        private Ixritra.GX.Controls.FileEditControl inputFileControl;
        private System.Windows.Forms.Label outputLabel;
        private System.Windows.Forms.Label inputLabel;
        private Ixritra.GX.Controls.FileEditControl inputDBControl;
        private GroupBoxControl entGroup;
        /// <summary>
        /// Holds cells or metres depending on which radio button is checked; its designer range of
        /// 3 upward is replaced once a grid is read.
        /// </summary>
        private Ixritra.GX.Controls.EditIntControl winSize;
        private Label label1;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private LabelControl cellScaleString;
        private GroupBoxControl groupBoxControl1;
        /// <summary>
        /// Bin count passed to the native routine as numBins; the designer limits it to 2 through
        /// 180 inclusive, with a default of 6.
        /// </summary>
        private Ixritra.GX.Controls.EditIntControl nBins;
        private Label label2;

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            outputFileControl = new Ixritra.GX.Controls.FileEditControl();
            inputFileControl = new Ixritra.GX.Controls.FileEditControl();
            outputLabel = new System.Windows.Forms.Label();
            inputLabel = new System.Windows.Forms.Label();
            inputDBControl = new Ixritra.GX.Controls.FileEditControl();
            entGroup = new Ixritra.GX.Controls.GroupBoxControl();
            meters = new Ixritra.GX.Controls.RadioButtonControl();
            cells = new Ixritra.GX.Controls.RadioButtonControl();
            winSize = new Ixritra.GX.Controls.EditIntControl();
            this.label1 = new System.Windows.Forms.Label();
            cellScaleString = new Ixritra.GX.Controls.LabelControl();
            groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.label2 = new System.Windows.Forms.Label();
            nBins = new Ixritra.GX.Controls.EditIntControl();
            m_panelButtons.SuspendLayout();
            entGroup.SuspendLayout();
            groupBoxControl1.SuspendLayout();
            SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 229);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(358, 47);
            this.m_panelButtons.TabIndex = 6;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel,  ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(184, 12);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(2, 10,  2, 5);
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
            this.m_btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(263, 12);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 10,  2, 5);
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
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.GridFiles};
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel,  ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(169, 62);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(178, 21);
            this.outputFileControl.TabIndex = 2;
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.GridFiles};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel,  ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(169, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(178, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(26, 63);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(35, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 10;
            this.inputLabel.Text = "Input Filename (grid)";
            // 
            // inputDBControl
            // 
            this.inputDBControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputDBControl.ErrorProviderBuddy = null;
            this.inputDBControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.GDBFiles};
            this.inputDBControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel,  ((byte)(0)));
            this.inputDBControl.Location = new System.Drawing.Point(169, 36);
            this.inputDBControl.Name = "inputDBControl";
            this.inputDBControl.Size = new System.Drawing.Size(178, 21);
            this.inputDBControl.TabIndex = 1;
            // 
            // entGroup
            // 
            this.entGroup.Controls.Add(this.meters);
            this.entGroup.Controls.Add(this.cells);
            this.entGroup.Controls.Add(this.winSize);
            this.entGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.entGroup.Location = new System.Drawing.Point(8, 109);
            this.entGroup.Name = "entGroup";
            this.entGroup.Size = new System.Drawing.Size(339, 58);
            this.entGroup.TabIndex = 3;
            this.entGroup.TabStop = false;
            this.entGroup.Text = "Window Size";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = -2147483647;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(231, 25);
            this.meters.MaximumSize = new System.Drawing.Size(0, 0);
            this.meters.MinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Name = "meters";
            this.meters.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meters.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Size = new System.Drawing.Size(58, 17);
            this.meters.TabIndex = 2;
            this.meters.Text = "meters";
            // 
            // cells
            // 
            this.cells.AutoSize = true;
            this.cells.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cells.Checked = true;
            this.cells.EnumValue = -2147483647;
            this.cells.ErrorProviderBuddy = null;
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.cells.Location = new System.Drawing.Point(182, 25);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 1;
            this.cells.Text = "cells";
            // 
            // winSize
            // 
            this.winSize.DefaultValue = 20;
            this.winSize.ErrorProviderBuddy = null;
            this.winSize.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel,  ((byte)(0)));
            this.winSize.Location = new System.Drawing.Point(82, 25);
            this.winSize.MaximumLength = 32767;
            this.winSize.MaximumValue = 999999999;
            this.winSize.MaximumValueInclusive = false;
            this.winSize.MinimumValue = 3;
            this.winSize.MinimumValueInclusive = true;
            this.winSize.Name = "winSize";
            this.winSize.Size = new System.Drawing.Size(87, 21);
            this.winSize.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Line Segments (database)";
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(11, 90);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 60;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Controls.Add(this.label2);
            this.groupBoxControl1.Controls.Add(this.nBins);
            this.groupBoxControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.groupBoxControl1.Location = new System.Drawing.Point(8, 173);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.Size = new System.Drawing.Size(339, 51);
            this.groupBoxControl1.TabIndex = 5;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Entropy Bins";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(216, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "bins";
            // 
            // nBins
            // 
            this.nBins.DefaultValue = 6;
            this.nBins.ErrorProviderBuddy = null;
            this.nBins.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel,  ((byte)(0)));
            this.nBins.Location = new System.Drawing.Point(124, 20);
            this.nBins.MaximumLength = 32767;
            this.nBins.MaximumValue = 180;
            this.nBins.MaximumValueInclusive = true;
            this.nBins.MinimumValue = 2;
            this.nBins.MinimumValueInclusive = true;
            this.nBins.Name = "nBins";
            this.nBins.Size = new System.Drawing.Size(87, 21);
            this.nBins.TabIndex = 0;
            // 
            // OE
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(358, 276);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.entGroup);
            this.Controls.Add(this.inputDBControl);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "OrientEntropy";
            this.Text = "Orientation Entropy";
            this.m_panelButtons.ResumeLayout(false);
            entGroup.ResumeLayout(false);
            entGroup.PerformLayout();
            groupBoxControl1.ResumeLayout(false);
            groupBoxControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
