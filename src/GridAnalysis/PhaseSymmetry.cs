/*
 * Runs a phase-symmetry filter on a grid file through a native routine, behind a dialog that
 * collects the filter settings. Run calls InitializeForm to load the stored PHASESYMGX settings
 * into the controls, shows the dialog only in interactive mode, and calls Execute only on an OK
 * result. Execute reads the controls, saves them back, converts the smallest wavelength to cells
 * if needed, calls phaseSymmetryGX and adds the output grid to the project. The fields cellScale
 * and minWinSize are set from the input grid's header by updateCellSize. The unit, snapping and
 * range handlers read them to rescale the filter size and set its limits.
 */
namespace GridAnalysis
{
    using Ixritra.Desktop.GXNet;
    using Ixritra.GX.Controls;
    using GeoEngine.Core.GXNet;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class PhaseSymmetry : BaseForm
    {
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private FileEditControl outputFileControl;
        private FileEditControl inputFileControl;
        private Label outputLabel;
        private Label inputLabel;
        private EditIntControl filterSize;
        private Label label1;
        private GroupBoxControl filterSizeGroup;
        private GroupBoxControl robustnessGroup;
        private LabelControl labelControl2;
        private EditRealControl robustness;
        private EditIntControl scales;
        private LabelControl labelControl3;
        private GroupBoxControl polarityGroup;
        private LabelControl labelControl5;
        private EditStringControl filters;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private BetterComboBox polarityList;
        /// <summary>
        /// Metres per grid cell. It starts at 1, so metre and cell values agree until an input grid
        /// has been read.
        /// </summary>
        private int cellScale = 1;
        private LabelControl cellScaleString;
        private GroupBoxControl orientGroup;
        private BetterComboBox orient;
        /// <summary>
        /// Smaller of the input grid's column and row counts. It caps the filter size in cells and
        /// stays 10 until a grid has been read.
        /// </summary>
        private int minWinSize = 10;
        /// <summary>
        /// Handle passed unchanged as the first argument of every phaseSymmetryGX call.
        /// </summary>
        private IntPtr ipGeo = IntPtr.Zero;

        /// <summary>
        /// Execute treats 0 as success and -10 as out of memory.
        /// </summary>
        [DllImport("GARDERAGridAnalysisCore.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int phaseSymmetryGX(IntPtr GXPtr, string inputPath, string outputPath, int nscale, int minWaveLength, int orientation, int polarity, double k);
        /// <summary>
        /// Builds the controls only, so ipGeo stays IntPtr.Zero for the native call.
        /// </summary>
        public PhaseSymmetry()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps the handle for Execute before the controls and their handlers are set up.
        /// </summary>
        public PhaseSymmetry(IntPtr pGeo)
            : base(pGeo)
        {
            this.ipGeo = pGeo;
            this.InitializeComponent();
            // Handlers are attached only in this constructor. The parameterless constructor gives
            // a form without live unit or range updates.
            this.inputFileControl.TextChanged += new EventHandler(this.inputFileControl_TextChanged);
            this.filterSize.Leave += new EventHandler(this.filterSize_Leave);
            this.scales.TextChanged += new EventHandler(this.scales_TextChanged);
            this.cells.CheckedChanged += new EventHandler(this.cells_CheckedChanged);
            this.meters.CheckedChanged += new EventHandler(this.meters_CheckedChanged);
            // Positive is the default until stored settings are read.
            this.polarityList.SelectedIndex = 0;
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
            string strpr = "";
            // GtString fills strpr by reference. The same variable is then reused for the output
            // path.
            CSYS.GtString("PHASESYMGX", "INPUTFILE", ref strpr);
            this.inputFileControl.SetFilePath(strpr);
            CSYS.GtString("PHASESYMGX", "OUTPUTFILE", ref strpr);
            this.outputFileControl.SetFilePath(strpr);
            int minSizeVal = CSYS.iGetInt("PHASESYMGX", "MINSIZE");
            int scalesVal = CSYS.iGetInt("PHASESYMGX", "SCALES");
            int orientVal = CSYS.iGetInt("PHASESYMGX", "ORIENT");
            int polarityVal = CSYS.iGetInt("PHASESYMGX", "POLARITY");
            double robustnessVal = CSYS.rGetReal("PHASESYMGX", "ROBUSTNESS");
            int cellModeVal = CSYS.iGetInt("PHASESYMGX", "CELLMODE");
            // This value marks a setting that was never stored. The radio buttons then keep their
            // designer state, with cells checked.
            if (cellModeVal != CSYS.iDUMMY)
            {
                if (cellModeVal == 1)
                {
                    this.cells.Checked = true;
                }
                else
                {
                    this.meters.Checked = true;
                }
            }
            if (orientVal != CSYS.iDUMMY)
            {
                // The stored value is used directly as the list index. A setting that was never
                // stored selects index 0, "All Angles".
                this.orient.SelectedIndex = orientVal;
            }
            else
            {
                this.orient.SelectedIndex = 0;
            }
            // MINSIZE is applied after the unit buttons because switching units rescales
            // filterSize through the CheckedChanged handlers. If it were set first, a stored 250
            // metres with 50 m cells would become 12500 when meters is checked.
            if (minSizeVal != CSYS.iDUMMY)
            {
                this.filterSize.SetValue(minSizeVal);
            }
            if (scalesVal != CSYS.iDUMMY)
            {
                this.scales.SetValue(scalesVal);
            }
            // This value likewise marks a real setting that was never stored.
            if (robustnessVal != CSYS.rDUMMY)
            {
                this.robustness.SetValue(robustnessVal);
            }
            // Polarity is stored as 1, -1 or 0 and maps to list indices 0, 1 and 2. Any other
            // value keeps index 0, set in the constructor.
            switch (polarityVal)
            {
                case 1:
                    this.polarityList.SelectedIndex = 0;
                    break;

                case -1:
                    this.polarityList.SelectedIndex = 1;
                    break;

                case 0:
                    this.polarityList.SelectedIndex = 2;
                    break;
            }
            // Refreshes the wavelength text once all stored values are loaded.
            this.updateFilterRange();
        }

        /// <summary>
        /// Adds no checks of its own. The result and strINIError come straight from the base form's
        /// validation.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool flag = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                flag = false;
            }
            return flag;
        }

        [CGXAttribute("")]
        public void Run()
        {
            DialogResult dr = DialogResult.OK;
            try
            {
                this.InitializeForm();
                // Non-interactive runs skip the dialog and execute with the stored settings,
                // because dr stays OK.
                if(CSYS.iInteractive()!=0)
                dr = this.ShowDialog();
            }
            catch (ApplicationException exception)
            {
                // An ApplicationException with an empty message counts as a cancel rather than an
                // abort.
                if (exception.Message.Length > 0)
                {
                    CSYS.Abort(exception.Message);
                }
                else
                {
                    dr = DialogResult.Cancel;
                }
            }
            catch (Exception exception)
            {
                // Any other exception aborts with the form's Name wrapped around the exception
                // message.
                CSYS.Abort("Failure in the \"" + base.Name + "\" GX.NET Form (" + exception.Message + ")");
            }
            if (dr == DialogResult.OK)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exception)
                {
                    // Exceptions with empty messages are swallowed without an abort.
                    if (exception.Message.Length > 0)
                    {
                        CSYS.Abort(exception.Message);
                    }
                }
            }
        }
        
        /// <summary>
        /// Order matters here: validate, read the controls, save the settings, build the threshold
        /// path, clear the output document, call the native routine, then register the result.
        /// </summary>
        private void Execute()
        {
            string strINIError = string.Empty;
            // Abort is called when validation fails before any settings are saved.
            if (!this.bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }
            string inputPath = this.inputFileControl.strFilePath();
            string outputPath = this.outputFileControl.strFilePath();
            // Starts as a copy of the grid output path and is edited in place by the replacement
            // below to become the threshold path.
            string outputThresh = outputPath;
            string threshName = "";
            string inputThresh = "";
            int minWaveLength = this.filterSize.iGetValue();
            // The orient list index 0 to 4 is passed and stored as is, so the order of items in
            // that list is the numbering the native routine receives.
            int orientation = this.orient.SelectedIndex;
            int nscale = this.scales.iGetValue();
            double robustness = this.robustness.dGetValue();
            int polarity;
            // The inverse of the mapping in InitializeForm. Index 1 gives -1 and index 2 gives 0,
            // while index 0 or any other index falls to the default and gives 1.
            switch (this.polarityList.SelectedIndex)
            {
                default:
                    polarity = 1;
                    break;

                case 1:
                    polarity = -1;
                    break;

                case 2:
                    polarity = 0;
                    break;
            }
            // Settings are saved before the run, so they persist even if it fails. MINSIZE is
            // stored before the metre conversion below.
            CSYS.SetString("PHASESYMGX", "INPUTFILE", inputPath);
            CSYS.SetString("PHASESYMGX", "OUTPUTFILE", outputPath);
            CSYS.SetInt("PHASESYMGX", "MINSIZE", minWaveLength);
            CSYS.SetInt("PHASESYMGX", "SCALES", nscale);
            CSYS.SetInt("PHASESYMGX", "ORIENT", orientation);
            CSYS.SetInt("PHASESYMGX", "POLARITY", polarity);
            CSYS.SetReal("PHASESYMGX", "ROBUSTNESS", robustness);
            CSYS.SetInt("PHASESYMGX", "CELLMODE", this.cells.Checked ? 1 : 0);
            if (this.meters.Checked)
            {
                // MINSIZE was saved above in the unit shown on screen, but the native routine
                // takes cells, so metres are converted here. For example, 250 m with 50 m cells
                // passes 5. Integer division drops any remainder.
                minWaveLength /= this.cellScale;
            }
            // The part returned with flag 0 gets "_THRESH" appended, and that replacement builds
            // the threshold output path from the grid output path.
            CSTR.IFileNamePart(outputThresh, ref inputThresh, 0);
            threshName = inputThresh + "_THRESH";
            CSTR.IReplaceMatchString(ref outputThresh, inputThresh, threshName);
            // Stores the paths under NMSTHRESH so a later threshold step opens with this run's
            // output as its input.
            CSYS.SetString("NMSTHRESH", "INPUTFILE", outputPath);
            CSYS.SetString("NMSTHRESH", "OUTPUTFILE", outputThresh);
            // Removes any project document at the output path before the native routine writes the
            // file.
            CPROJ.iRemoveDocument(outputPath);
            // minWaveLength is in cells at this point, and robustness is passed as the k argument.
            int result = phaseSymmetryGX(this.ipGeo, inputPath, outputPath, nscale, minWaveLength, orientation, polarity, robustness);
            if (result == 0)
            {
                // A failure to add the grid after a successful run only shows a message and does
                // not abort.
                if (CPROJ.iAddDocument(outputPath, "Grid", 1) != 0)
                {
                    CSYS.DisplayMessage("Unable to add output grid to project", outputPath);
                }
            }
            else
            {
                // On failure, a partly written output is still added to the project, using flag 0
                // instead of 1.
                if (CSYS.iFileExist(outputPath) == 1)
                {
                    CPROJ.iAddDocument(outputPath, "Grid", 0);
                }
                // The only return code with its own message is -10. Other non-zero codes show
                // nothing here.
                if (result == -10)
                {
                    CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                }
            }
        }

        /// <summary>
        /// The OK button carries DialogResult OK from the designer, so a click closes the dialog
        /// with OK unless this handler resets the result.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    // DialogResult None keeps the dialog open after a validation failure.
                    base.DialogResult = DialogResult.None;
                }

            }
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    MessageBox.Show(exception.Message, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Clears pending GX errors so the dialog can be retried.
                CSYS.iClearErrAP();
                base.DialogResult = DialogResult.None;
            }
        }

        protected override void ShowHelp()
        {
            // Opens the PhaseSymmetry.html topic inside the compiled help file at this relative
            // path.
            System.Windows.Forms.Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "PhaseSymmetry.html");
        }

        private void inputFileControl_TextChanged(object sender, EventArgs e)
        {
            // Runs first, so the snap below uses the new cell size and limits.
            this.updateCellSize();
            // A new input grid can change the cell size, so the metre value is snapped again.
            this.filterSize_Leave(null, null);
        }

        private void scales_TextChanged(object sender, EventArgs e)
        {
            // Refreshes the wavelength list each time the scale count text changes, even before
            // the value is validated.
            this.updateFilterRange();
        }

        private void cells_CheckedChanged(object sender, EventArgs e)
        {
            // The handler fires when either radio button changes, so it acts only when cells has
            // just become checked. For example, 260 m with 50 m cells becomes 5 cells, with limits
            // 2 to minWinSize.
            if (this.cells.Checked)
            {
                // Switching units rescales the current value. Dividing by the cell size truncates.
                this.filterSize.SetValue(this.filterSize.iGetValue() / this.cellScale);
                this.filterSize.MinimumValue = 2;
                this.filterSize.MaximumValue = this.minWinSize;
            }
            this.updateFilterRange();
        }

        private void meters_CheckedChanged(object sender, EventArgs e)
        {
            if (this.meters.Checked)
            {
                // The reverse conversion: 5 cells with 30 m cells becomes 150, and the limits
                // become 60 to 30 × minWinSize.
                this.filterSize.SetValue(this.filterSize.iGetValue() * this.cellScale);
                // In metres, the limits scale with the cell size: at least 2 cells and at most the
                // smaller grid dimension.
                this.filterSize.MinimumValue = this.cellScale * 2;
                this.filterSize.MaximumValue = this.cellScale * this.minWinSize;
            }
            this.updateFilterRange();
        }

        private void filterSize_Leave(object sender, EventArgs e)
        {
            // Also called directly with null arguments after the input file changes. In cells mode
            // it only refreshes the wavelength list.
            if (this.meters.Checked)
            {
                int metres = this.filterSize.iGetValue();
                int cellCount = metres / this.cellScale;
                // Snaps a metre value to the nearest whole number of cells. With 30 m cells, 100
                // becomes 90 (remainder 10 is not above 15), and 110 becomes 120 (remainder 20 is
                // above 15).
                if (((metres % this.cellScale) > (this.cellScale / 2)))
                {
                    cellCount += 1;
                }
                this.filterSize.SetValue(cellCount * this.cellScale);
            }
            this.updateFilterRange();
        }

        private void updateFilterRange()
        {
            // Builds the text shown in the disabled filters box. With more than 100 scales the
            // list is left out and only the unit word is shown.
            string filterValues = "";
            if (this.scales.iGetValue() <= 100)
            {
                for (int i = 0; i < this.scales.iGetValue(); i++)
                {
                    // Each scale doubles the smallest wavelength, so 4 with 3 scales lists "4 8
                    // 16".
                    filterValues = filterValues + (this.filterSize.iGetValue() * Math.Pow(2.0, i));
                    filterValues = filterValues + " ";
                }
                // Long lists are shortened to the first two and last two values. The trailing
                // space leaves an empty final item after Split, which is why the last two values
                // are read at Length-3 and Length-2.
                if (filterValues.Length >= 25)
                {
                    string[] split = filterValues.Split();
                    filterValues = "";
                    filterValues = filterValues + split[0] + " ";
                    filterValues = filterValues + split[1] + " ";
                    filterValues = filterValues + ".... ";
                    filterValues = filterValues + split[split.Length - 3] + " ";
                    filterValues = filterValues + split[split.Length - 2] + " ";
                }
            }
            if (this.meters.Checked)
            {
                filterValues = filterValues + "meters";
            }
            else
            {
                filterValues = filterValues + "cells";
            }
            this.filters.SetValue(filterValues);
        }

        /// <summary>
        /// Reads the input grid's header to set cellScale, minWinSize, the filter size limits and
        /// the cell scale label. The current filter size is not rescaled here.
        /// </summary>
        private void updateCellSize()
        {
            string path = this.inputFileControl.strFilePath();
            GeoEngine.Core.GXNet.CIMG cimg = null;
            // If the file is missing, the cell size and limits keep their earlier values.
            if (CSYS.iFileExist(path) == 1)
            {
                // The grid is opened only to query its size and cell dimensions, and is disposed
                // at the end of this method.
                cimg = GeoEngine.Core.GXNet.CIMG.CreateFile(5, path, 0);
            }
            else
            {
                return;
            }
            double cellWidth = cimg.rQuery(Constant.IMG_QUERY_rDX);
            double cellHeight = cimg.rQuery(Constant.IMG_QUERY_rDY);
            // The largest filter is limited to the smaller of the grid's column and row counts.
            minWinSize = Math.Min(cimg.iNX(), cimg.iNY());
            // A warning only. Non-square cells still go on, using the width for every conversion.
            if (cellWidth != cellHeight)
            {
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            }
            // The cell width is truncated to whole metres, at least 1, and used for every unit
            // conversion.
            this.cellScale = Math.Max(1, (int) cellWidth);
            // The limits follow the unit selected. For example, 25 m cells on a 400 by 300 grid
            // give 75 to 7500 in metres, or 3 to 300 in cells.
            int multiplyScale = this.cells.Checked ? 1 : this.cellScale;
            // The minimum here is 3 cells, or 3 cells' worth of metres, depending on the unit
            // selected.
            this.filterSize.MinimumValue = multiplyScale * 3;
            this.filterSize.MaximumValue = multiplyScale * this.minWinSize;
            // For example, a 25.9 m cell width truncates to "Grid Cell Scale (1 cell : 25
            // meters)".
            this.cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale.ToString() + " meters)";
            cimg.Dispose();
            //Need to dispose CIMG object to prevent file locking/memory leakage.
        }

        /// <summary>
        /// Designer layout and defaults. filterSize defaults to 4 within 3 to 999999999, scales to
        /// 3 within 3 to 8, and robustness to 5 within 0 to 100, with cells checked. The polarity
        /// items Positive, Negative, and Positive and Negative give the indices 0, 1 and 2 that
        /// InitializeForm and Execute map to 1, -1 and 0. The orientation item order gives the
        /// index passed to the native routine.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.outputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.inputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.outputLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.filterSize = new Ixritra.GX.Controls.EditIntControl();
            this.label1 = new System.Windows.Forms.Label();
            this.filterSizeGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.meters = new Ixritra.GX.Controls.RadioButtonControl();
            this.cells = new Ixritra.GX.Controls.RadioButtonControl();
            this.filters = new Ixritra.GX.Controls.EditStringControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.scales = new Ixritra.GX.Controls.EditIntControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.robustnessGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.robustness = new Ixritra.GX.Controls.EditRealControl();
            this.polarityGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.polarityList = new Ixritra.GX.Controls.BetterComboBox();
            this.cellScaleString = new Ixritra.GX.Controls.LabelControl();
            this.orientGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.orient = new Ixritra.GX.Controls.BetterComboBox();
            this.m_panelButtons.SuspendLayout();
            this.filterSizeGroup.SuspendLayout();
            this.robustnessGroup.SuspendLayout();
            this.polarityGroup.SuspendLayout();
            this.orientGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 313);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(367, 47);
            this.m_panelButtons.TabIndex = 5;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.m_btnOK.Location = new System.Drawing.Point(193, 12);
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
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(272, 12);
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
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Not_important;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.FullyRegisteredGxDashG };
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.outputFileControl.Location = new System.Drawing.Point(151, 36);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(206, 21);
            this.outputFileControl.TabIndex = 1;
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] { Ixritra.GX.Controls.Helpers.FileFilters.FullyRegisteredGxDashG };
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.inputFileControl.Location = new System.Drawing.Point(151, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(206, 21);
            this.inputFileControl.TabIndex = 1;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.outputLabel.Location = new System.Drawing.Point(8, 37);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.inputLabel.Location = new System.Drawing.Point(17, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 10;
            this.inputLabel.Text = "Input Filename (grid)";
            // 
            // filterSize
            // 
            this.filterSize.DefaultValue = 4;
            this.filterSize.ErrorProviderBuddy = null;
            this.filterSize.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.filterSize.Location = new System.Drawing.Point(156, 19);
            this.filterSize.MaximumLength = 32767;
            this.filterSize.MaximumValue = 999999999;
            this.filterSize.MaximumValueInclusive = true;
            this.filterSize.MinimumValue = 3;
            this.filterSize.MinimumValueInclusive = true;
            this.filterSize.Name = "filterSize";
            this.filterSize.Size = new System.Drawing.Size(68, 21);
            this.filterSize.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label1.Location = new System.Drawing.Point(49, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 14);
            this.label1.TabIndex = 41;
            this.label1.Text = "Value";
            // 
            // filterSizeGroup
            // 
            this.filterSizeGroup.Controls.Add(this.meters);
            this.filterSizeGroup.Controls.Add(this.cells);
            this.filterSizeGroup.Controls.Add(this.filters);
            this.filterSizeGroup.Controls.Add(this.labelControl5);
            this.filterSizeGroup.Controls.Add(this.scales);
            this.filterSizeGroup.Controls.Add(this.labelControl3);
            this.filterSizeGroup.Controls.Add(this.labelControl2);
            this.filterSizeGroup.Controls.Add(this.filterSize);
            this.filterSizeGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.filterSizeGroup.Location = new System.Drawing.Point(8, 82);
            this.filterSizeGroup.Name = "filterSizeGroup";
            this.filterSizeGroup.Size = new System.Drawing.Size(349, 106);
            this.filterSizeGroup.TabIndex = 2;
            this.filterSizeGroup.TabStop = false;
            this.filterSizeGroup.Text = "Filter Sizes";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = -2147483647;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.meters.Location = new System.Drawing.Point(282, 19);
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
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cells.Location = new System.Drawing.Point(233, 19);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 1;
            this.cells.Text = "cells";
            // 
            // filters
            // 
            this.filters.DefaultValue = "";
            this.filters.Enabled = false;
            this.filters.ErrorProviderBuddy = null;
            this.filters.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.filters.Location = new System.Drawing.Point(157, 73);
            this.filters.Name = "filters";
            this.filters.Size = new System.Drawing.Size(180, 21);
            this.filters.TabIndex = 59;
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = null;
            this.labelControl5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelControl5.Location = new System.Drawing.Point(7, 76);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(144, 13);
            this.labelControl5.TabIndex = 51;
            this.labelControl5.Text = "Resulting Filter Wavelengths";
            // 
            // scales
            // 
            this.scales.DefaultValue = 3;
            this.scales.ErrorProviderBuddy = null;
            this.scales.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.scales.Location = new System.Drawing.Point(157, 44);
            this.scales.MaximumLength = 32767;
            this.scales.MaximumValue = 8;
            this.scales.MaximumValueInclusive = true;
            this.scales.MinimumValue = 3;
            this.scales.MinimumValueInclusive = true;
            this.scales.Name = "scales";
            this.scales.Size = new System.Drawing.Size(67, 21);
            this.scales.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = null;
            this.labelControl3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelControl3.Location = new System.Drawing.Point(34, 48);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(117, 13);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "Number of Filter Scales";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = null;
            this.labelControl2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelControl2.Location = new System.Drawing.Point(17, 22);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(134, 13);
            this.labelControl2.TabIndex = 42;
            this.labelControl2.Text = "Smallest Filter Wavelength";
            // 
            // robustnessGroup
            // 
            this.robustnessGroup.Controls.Add(this.robustness);
            this.robustnessGroup.Controls.Add(this.label1);
            this.robustnessGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.robustnessGroup.Location = new System.Drawing.Point(8, 194);
            this.robustnessGroup.Name = "robustnessGroup";
            this.robustnessGroup.Size = new System.Drawing.Size(179, 54);
            this.robustnessGroup.TabIndex = 3;
            this.robustnessGroup.TabStop = false;
            this.robustnessGroup.Text = "Symmetry Robustness";
            // 
            // robustness
            // 
            this.robustness.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.robustness.ButtonImage = null;
            this.robustness.DefaultValue = 5;
            this.robustness.ErrorProviderBuddy = null;
            this.robustness.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            this.robustness.Location = new System.Drawing.Point(91, 21);
            this.robustness.MaximumLength = 32767;
            this.robustness.MaximumValue = 100;
            this.robustness.MinimumValue = 0;
            this.robustness.Name = "robustness";
            this.robustness.Size = new System.Drawing.Size(45, 21);
            this.robustness.TabIndex = 0;
            this.robustness.Units = "";
            // 
            // polarityGroup
            // 
            this.polarityGroup.Controls.Add(this.polarityList);
            this.polarityGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.polarityGroup.Location = new System.Drawing.Point(8, 254);
            this.polarityGroup.Name = "polarityGroup";
            this.polarityGroup.Size = new System.Drawing.Size(349, 54);
            this.polarityGroup.TabIndex = 4;
            this.polarityGroup.TabStop = false;
            this.polarityGroup.Text = "Polarity of Features";
            // 
            // polarityList
            // 
            this.polarityList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.polarityList.DropDownWidth = 151;
            this.polarityList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.polarityList.FormattingEnabled = true;
            this.polarityList.Items.AddRange(new object[] { "Positive", "Negative", "Positive and Negative" });
            this.polarityList.Location = new System.Drawing.Point(93, 19);
            this.polarityList.Name = "polarityList";
            this.polarityList.Size = new System.Drawing.Size(179, 22);
            this.polarityList.TabIndex = 0;
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cellScaleString.Location = new System.Drawing.Point(8, 64);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 71;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // orientGroup
            // 
            this.orientGroup.Controls.Add(this.orient);
            this.orientGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.orientGroup.Location = new System.Drawing.Point(193, 194);
            this.orientGroup.Name = "orientGroup";
            this.orientGroup.Size = new System.Drawing.Size(164, 54);
            this.orientGroup.TabIndex = 5;
            this.orientGroup.TabStop = false;
            this.orientGroup.Text = "Orientation";
            // 
            // orient
            // 
            this.orient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orient.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.orient.FormattingEnabled = true;
            this.orient.Items.AddRange(new object[] { "All Angles", "N-S", "NE-SW", "E-W", "NW-SE" });
            this.orient.Location = new System.Drawing.Point(24, 20);
            this.orient.Name = "orient";
            this.orient.Size = new System.Drawing.Size(117, 22);
            this.orient.TabIndex = 0;
            // 
            // PhaseSymmetry
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(367, 360);
            this.Controls.Add(this.orientGroup);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.polarityGroup);
            this.Controls.Add(this.robustnessGroup);
            this.Controls.Add(this.filterSizeGroup);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "PhaseSymmetry";
            this.Text = "Phase Symmetry (Ridges/Valleys)";
            this.m_panelButtons.ResumeLayout(false);
            this.filterSizeGroup.ResumeLayout(false);
            this.filterSizeGroup.PerformLayout();
            this.robustnessGroup.ResumeLayout(false);
            this.robustnessGroup.PerformLayout();
            this.polarityGroup.ResumeLayout(false);
            this.orientGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
