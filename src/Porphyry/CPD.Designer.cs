namespace Porphyry
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;

    public class CPD : BaseForm
    {
        /// <summary>
        /// GX entry point.
        /// </summary>
        [DllImport("GARDERAPorphyryAnalysisCore.dll", EntryPoint = "ptNMSThresholdingGX", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ptNMSThresholdingGX(IntPtr GXPtr, string inputPath,
           string inputMRRPath, string[] outputDBPaths, string[] outputPLYPaths, int startThresh, int endThresh,
           int threshInc, ref int threshNoFeatures, int excludeRad, int elevations, int outputPLY);

        private bool loaded = false;
        private int cellScale = 1;
        private int minWinSize = 1;
        private IntPtr ipGeo = IntPtr.Zero;

        #region Constructors
        public CPD()
        {
            InitializeComponent();
        }

        public CPD(IntPtr pGeo)
            : base(pGeo)
        {
            ipGeo = pGeo;
            InitializeComponent();
            this.inputFileControl.TextChanged += new System.EventHandler(this.inputFileControl_TextChanged);
            this.excludeRad.Leave += new EventHandler(excludeRad_Leave);
            this.cells.CheckedChanged += new EventHandler(cells_CheckedChanged);
            this.meters.CheckedChanged += new EventHandler(meters_CheckedChanged);
            this.singleThresh.Click += new EventHandler(singleThresh_Click);
            this.rangeThresh.Click += new EventHandler(rangeThresh_Click);
            this.Resize += new EventHandler(advancedStats_Check);
            this.loaded = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Extend functionality to initialize form.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();

            string strMyPath = "";

            CSYS.GtString("THRESHGX", "INPUTFILE", ref strMyPath);
            this.inputFileControl.SetFilePath(strMyPath);

            CSYS.GtString("THRESHGX", "OUTPUTFILE", ref strMyPath);
            this.outputFileControl.SetFilePath(strMyPath);

            if (CSYS.iGetInt("THRESHGX", "RANGETHRESH") == 1)
            {
                this.rangeThresh.Checked = true;
            }
            else
            {
                this.singleThresh.Checked = true;
            }

            if (CSYS.iGetInt("THRESHGX", "DEPRESSIONS") != CSYS.iDUMMY)
            {
                if (CSYS.iGetInt("THRESHGX", "DEPRESSIONS") == 1)
                {
                    this.depressionRadio.Checked = true;
                }
                else
                {
                    this.elevationRadio.Checked = true;
                }
            }

            if (CSYS.iGetInt("THRESHGX", "OUTPUTPLY") != CSYS.iDUMMY)
            {
                if (CSYS.iGetInt("THRESHGX", "OUTPUTPLY") == 1)
                {
                    this.plyOption.Checked = true;
                }
                else
                {
                    this.plyOption.Checked = false;
                }
            }

            if (CSYS.iGetInt("THRESHGX", "OUTPUTSHOWGDB") != CSYS.iDUMMY)
            {
                if (CSYS.iGetInt("THRESHGX", "OUTPUTSHOWGDB") == 1)
                {
                    this.gdbOption.Checked = true;
                }
                else
                {
                    this.gdbOption.Checked = false;
                }
            }

            if (CSYS.iGetInt("THRESHGX", "CELLMODE") != CSYS.iDUMMY)
            {
                if (CSYS.iGetInt("THRESHGX", "CELLMODE") == 1)
                {
                    this.cells.Checked = true;
                }
                else
                {
                    this.meters.Checked = true;
                }
            }

            cells_CheckedChanged(null, null);
            meters_CheckedChanged(null, null);


            if (CSYS.iGetInt("THRESHGX", "STARTTHRESH") != CSYS.iDUMMY)
            {
                this.startThresh.SetValue(CSYS.iGetInt("THRESHGX", "STARTTHRESH"));
            }

            if (CSYS.iGetInt("THRESHGX", "ENDTHRESH") != CSYS.iDUMMY)
            {
                this.endThresh.SetValue(CSYS.iGetInt("THRESHGX", "ENDTHRESH"));
            }

            if (CSYS.iGetInt("THRESHGX", "THRESHINC") != CSYS.iDUMMY)
            {
                this.threshInc.SetValue(CSYS.iGetInt("THRESHGX", "THRESHINC"));
            }

            if (CSYS.iGetInt("THRESHGX", "EXCLUDERAD") != CSYS.iDUMMY)
            {
                this.excludeRad.SetValue(CSYS.iGetInt("THRESHGX", "EXCLUDERAD"));
            }

            updateThreshMode();
            updateCellSize();
        }

        /// <summary>
        /// Extend functionality to validate dialog.  Called when user presses Apply and OK buttons.
        /// </summary>
        /// <param name="strINIError">error message to return if the validation failed</param>
        /// <param name="bUseErrorProvider">whether to use the error provider</param>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            Boolean bValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValid = false;
            }
            return bValid;
        }
        
        /// <summary>
        /// Method called by the menu item.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult ret = DialogResult.OK;

            try
            {
                //////////////////////////(We must call InitializeForm otherwise the INI data will not load.)
                InitializeForm();

                if (0 != CSYS.iInteractive())
                    ret = ShowDialog();
            }
            catch (ApplicationException e)
            {
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    ret = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort(("Failure in the \"" + (Name + ("\" GX.NET Form (" + (e.Message + ")")))));
            }

            if (ret == DialogResult.OK)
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
        }

        /// <summary>
        /// Execute the main purpose of this extension.
        /// </summary>
        private void Execute()
        {
            string strErr = string.Empty;
            if (!this.bValidateDialog(ref strErr, false))
            {
                CSYS.Abort(strErr);
            }

            string inputFile = inputFileControl.strFilePath();
            string outputDBbase = outputFileControl.strFilePath();
            int startThreshVal = startThresh.iGetValue();
            int endThreshVal = (rangeThresh.Checked) ? endThresh.iGetValue() : startThreshVal;
            int threshInterval = threshInc.iGetValue();
            int exclusionVal = excludeRad.iGetValue();
            int elevationOption = (elevationRadio.Checked) ? 1 : 0;
            int plyOption_int = (plyOption.Checked) ? 1 : 0;
            int gdbOption_int = (gdbOption.Checked) ? 1 : 0;

            if (rangeThresh.Checked && endThreshVal < startThreshVal)
            {
                CSYS.DisplayMessage("Parameter Error", "End threshold needs to be a larger than the starting threshold");
                CSYS.Cancel();
            }

            CSYS.SetString("THRESHGX", "INPUTFILE", inputFile);
            CSYS.SetString("THRESHGX", "OUTPUTFILE", outputDBbase);
            CSYS.SetInt("THRESHGX", "RANGETHRESH", (rangeThresh.Checked) ? 1 : 0);
            CSYS.SetInt("THRESHGX", "STARTTHRESH", startThreshVal);
            CSYS.SetInt("THRESHGX", "THRESHINC", threshInterval);
            CSYS.SetInt("THRESHGX", "CELLMODE", (cells.Checked) ? 1 : 0);
            CSYS.SetInt("THRESHGX", "EXCLUDERAD", exclusionVal);
            CSYS.SetInt("THRESHGX", "DEPRESSIONS", (depressionRadio.Checked) ? 1 : 0);
            CSYS.SetInt("THRESHGX", "OUTPUTPLY", plyOption_int);
            CSYS.SetInt("THRESHGX", "OUTPUTSHOWGDB", gdbOption_int);
            if (rangeThresh.Checked)
            {
                CSYS.SetInt("THRESHGX", "ENDTHRESH", endThreshVal);
            }



            if (meters.Checked)
            {
                exclusionVal = exclusionVal / cellScale;
            }

            try
            {
                String originalFileName = "", originalPath = "", originalFileNamewoExt = "", originalFileExt = "";
                String outputFileName = "", outputPath = "", outputFileNamewoExt = "", outputFileExt = "", outputFileBase = "";
                String outputMRRFile = "", plyFileName = "", thresholdString = "", firstPLYFile = "";
                int numThresh = 0;

                //prepare the MRR output file. Input are grids, so MRR is passed as the filename...
                //Break apart the input filename using the GX calls
                CSTR.IFileNamePart(inputFile, ref originalFileName, 1);
                CSTR.IFileNamePart(inputFile, ref originalPath, 3);
                CSTR.IFileNamePart(inputFile, ref originalFileNamewoExt, 2);
                CSTR.IFileNamePart(inputFile, ref originalFileExt, 4);

                //Create the MRR filename, which is the same with "_MRR" suffix
                CSTR.IFileNamePart(inputFile, ref outputMRRFile, 0);
                CSTR.IStrcat(ref outputMRRFile, "_MRR");
                CSTR.IFileCombineParts(originalPath, originalFileNamewoExt, outputMRRFile, originalFileName, originalFileExt, ref outputMRRFile);

                //break apart the output filename strucutre
                CSTR.IFileNamePart(outputDBbase, ref outputPath, 3);
                CSTR.IFileNamePart(outputDBbase, ref outputFileNamewoExt, 2);
                CSTR.IFileNamePart(outputDBbase, ref outputFileExt, 4);
                CSTR.IFileNamePart(outputDBbase, ref outputFileBase, 0); //Get the filename (without extension)
                CSTR.IFileNamePart(outputDBbase, ref outputFileName, 1);
                numThresh = ((endThreshVal - startThreshVal) / threshInterval) + 1;
                String[] outputFiles = new string[numThresh];
                String[] plyFiles = new string[numThresh];
                int ct = 0;
                //iterate through thresholds and create output files
                for (int i = startThreshVal; i <= endThreshVal; i += threshInterval)
                {
                    CSTR.IStrcpy(ref thresholdString, outputFileBase);
                    CSTR.IStrcat(ref thresholdString, "_t");
                    String integ = "";
                    CSTR.IFormatI(i, ref integ, 1040);
                    CSTR.IStrcat(ref thresholdString, integ);

                    //Create the output filename
                    CSTR.IFileCombineParts(outputPath, outputFileNamewoExt, thresholdString, "gdb", outputFileExt, ref outputDBbase);
                    //Create PLY file name
                    CSTR.IFileExt(outputDBbase, "ply", ref plyFileName, 1);

                    Ixritra.Desktop.GXNet.CPROJ.iRemoveDocument(outputDBbase);

                    String tmpSTR;
                    if (ct == 0)
                    {
                        //Create output SNAKEGX PLY file names if we need to - done on first iteration
                        String tmpFileName2 = "";
                        CSYS.SetString("SNAKEGX", "CENTREINPUTFILE", outputDBbase);
                        CSTR.IFileNamePart(outputDBbase, ref tmpFileName2, 0);
                        tmpSTR = tmpFileName2.Replace("_CENTRES", "_BOUNDS");
                        if (tmpSTR == tmpFileName2)
                        {
                            tmpSTR = outputFileBase + "_BOUNDS_t" + integ;
                        }
                        CSTR.IFileCombineParts(outputPath, outputFileNamewoExt, tmpSTR, "ply", "", ref firstPLYFile);
                        CSYS.SetString("SNAKEGX", "OUTPUTFILE", firstPLYFile);
                    }
                    outputFiles[ct] = outputDBbase;
                    plyFiles[ct] = plyFileName;
                    ct++;
                }

                int threshNoFeatures = 0; //return no. of feature set for first threshold with no features
                int retVal = 0;
                //call main nonmax. suppress./threshold/post-processing function
                retVal = ptNMSThresholdingGX(ipGeo, inputFile, outputMRRFile, outputFiles, plyFiles, startThreshVal, endThreshVal, threshInterval,
                                                ref threshNoFeatures, exclusionVal, elevationOption, plyOption_int);
                //Add GDB to project - only if requested by the user
                ct = 0;
                for (; ct < numThresh; ct++)
                {
                    if (retVal == 0 && gdbOption_int == 1)
                    {
                        if (Ixritra.Desktop.GXNet.CPROJ.iAddDocument(outputFiles[ct], "Database", 1) != 0)
                        {
                            CSYS.DisplayMessage("Unable to add output database to project.", outputFiles[ct]);
                        }
                    }
                    else
                    {
                        //user may not want to display the database in the UI - but if a gdb gets written, need to add it to the project
                        if (CSYS.iFileExist(outputFiles[ct]) == 1)
                        {
                            Ixritra.Desktop.GXNet.CPROJ.iAddDocument(outputFiles[ct], "Database", 0);
                        }
                    }
                }


                String msgWarning;
                if (retVal == 0)
                {
                    if (plyOption_int == 1)
                    {
                        CSYS.DisplayMessage(("Process Completed"), numThresh + " polygon file(s) written successfully.\nFile(s) saved as:\n" + outputFileBase + "_t[threshold].ply");
                    }
                    else if (gdbOption_int != 1)
                    {
                        CSYS.DisplayMessage(("Process Completed"), numThresh + " database(s) created successfully.\nDatabase(s) saved as:\n" + outputFileBase + "_t[threshold].gdb");
                    }
                }
                else if (retVal == -2)
                {
                    msgWarning = "Could not open maximal response radius file: ";
                    msgWarning += outputMRRFile;
                    if (plyOption_int == 1)
                    {
                        msgWarning += "\nThe maximal response radius file is needed for generating PLY files.";
                        CSYS.DisplayMessage(("Error: No Corresponding MRR file"), msgWarning);
                    }
                    else
                    {
                        msgWarning += "\nThe maximal response radii for GDB(s) could not be calculated.";
                        CSYS.DisplayMessage(("Warning: No Corresponding MRR file"), msgWarning);
                    }
                }
                else if (retVal == -3)
                {
                    msgWarning = "Could not detect any features beyond threshold " + threshNoFeatures + ".\n";
                    CSYS.DisplayMessage(("Threshold(s) with no detected features"), msgWarning);
                }
                else if (retVal == -4)
                {
                    msgWarning = "Could not open the corresponding maximal response radius file.\n"
                                  + "Also could not detect any features beyond threshold " + threshNoFeatures + ".\n";
                    CSYS.DisplayMessage(("No MRR file and threshold(s) with no features"), msgWarning);
                }
                else if (retVal == -10)
                {
                    CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                }
            }
            catch (Exception e)
            {
                CSYS.DisplayMessage("ERROR", e.ToString());
            }
        }
        #endregion

        #region Event Handlers
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Override ShowHelp to provide help when F1 key pressed.
        /// </summary>
        protected override void ShowHelp()
        {
            System.Windows.Forms.Help.ShowHelp(this, "../hlp/GARDERA_PorphyryHelp.chm", "Thresholding.html");
        }

        private void inputFileControl_TextChanged(object sender, System.EventArgs e)
        {
            updateCellSize();
            excludeRad_Leave(null, null);
            advancedStats_Check(null, null);
        }

        private void cells_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cells.Checked)
            {
                excludeRad.SetValue(excludeRad.iGetValue() / cellScale);
                excludeRad.MinimumValue = 1;
                excludeRad.MaximumValue = minWinSize;
            }
        }

        private void meters_CheckedChanged(object sender, System.EventArgs e)
        {
            if (meters.Checked)
            {
                excludeRad.SetValue(excludeRad.iGetValue() * cellScale);
                excludeRad.MinimumValue = cellScale;
                excludeRad.MaximumValue = cellScale * minWinSize;
            }
        }

        private void excludeRad_Leave(object sender, System.EventArgs e)
        {
            if (meters.Checked)
            {
                int numVal = excludeRad.iGetValue();
                int mul = numVal / cellScale;
                if (numVal % cellScale > cellScale / 2)
                {
                    mul++;
                }
                excludeRad.SetValue(mul * cellScale);
            }
        }

        private void rangeThresh_Click(object sender, System.EventArgs e)
        {
            updateThreshMode();
        }

        private void singleThresh_Click(object sender, System.EventArgs e)
        {
            updateThreshMode();
        }

        private void updateThreshMode()
        {
            if (this.singleThresh.Checked)
            {
                this.endThresh.Enabled = false;
                this.endThreshLabel.Enabled = false;
                this.threshInc.Enabled = false;
                this.threshIncLabel.Enabled = false;
            } 
            else
            {
                this.endThresh.Enabled = true;
                this.endThreshLabel.Enabled = true;
                this.threshInc.Enabled = true;
                this.threshIncLabel.Enabled = true;
            }
        }

        // updates cell size information in the UI
        private void updateCellSize()
        {
            String inputGrid = inputFileControl.strFilePath();

            CIMG gridOpen = null;
            if (CSYS.iFileExist(inputGrid) == 1)
            {
                gridOpen = CIMG.CreateFile(5, inputGrid, 0);
            }
            else
            {
                return;
            }

            double cellW = gridOpen.rQuery(Constant.IMG_QUERY_rDX);
            double cellH = gridOpen.rQuery(Constant.IMG_QUERY_rDY);
            minWinSize = Math.Min(gridOpen.iNX(), gridOpen.iNY());

            if (cellW != cellH)
            {
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            }
            cellScale = Math.Max(1, (int) cellW);

            //1 is the minimum pixel radius given
            int minVal = (cells.Checked) ? 1 : cellScale;
            excludeRad.MinimumValue = minVal;
            excludeRad.MaximumValue = minVal * minWinSize;

            cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale + " meters)";

            gridOpen.Dispose();
        }

        private void advancedStats_Check(object sender, System.EventArgs e)
        {
            if (loaded)
            {
                if (this.Height > 420 && CSYS.iFileExist(inputFileControl.strFilePath()) == 1)
                {
                    int count = 0, dummy = 0;
                    double min = 0, max = 0, mean = 0, stdv = 0;
                    CIMU.GridStatExt(inputFileControl.strFilePath(), 1, ref count, ref dummy, ref min, ref max, ref mean, ref stdv);

                    this.minStat.Text = String.Format("{0:0.00}", min);
                    this.maxStat.Text = String.Format("{0:0.00}", max);
                    this.meanStat.Text = String.Format("{0:0.00}", mean);
                    this.stdStat.Text = String.Format("{0:0.00}", stdv);
                }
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
            this.excludeRad = new Ixritra.GX.Controls.EditIntControl();
            this.inputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.outputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.inputFile = new System.Windows.Forms.Label();
            this.outputDB = new System.Windows.Forms.Label();
            this.excludeGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.meters = new Ixritra.GX.Controls.RadioButtonControl();
            this.cells = new Ixritra.GX.Controls.RadioButtonControl();
            this.featureGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.depressionRadio = new Ixritra.GX.Controls.RadioButtonControl();
            this.elevationRadio = new Ixritra.GX.Controls.RadioButtonControl();
            this.plyOption = new System.Windows.Forms.CheckBox();
            this.gdbOption = new System.Windows.Forms.CheckBox();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.cellScaleString = new Ixritra.GX.Controls.LabelControl();
            this.maxStat = new Ixritra.GX.Controls.LabelControl();
            this.stdStat = new Ixritra.GX.Controls.LabelControl();
            this.minStat = new Ixritra.GX.Controls.LabelControl();
            this.meanStat = new Ixritra.GX.Controls.LabelControl();
            this.stdLab = new Ixritra.GX.Controls.LabelControl();
            this.maxLab = new Ixritra.GX.Controls.LabelControl();
            this.minLab = new Ixritra.GX.Controls.LabelControl();
            this.meanLab = new Ixritra.GX.Controls.LabelControl();
            this.gridStats = new Ixritra.GX.Controls.LabelControl();
            this.thresholdGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.startThreshLabel = new System.Windows.Forms.Label();
            this.endThreshLabel = new System.Windows.Forms.Label();
            this.endThresh = new Ixritra.GX.Controls.EditIntControl();
            this.startThresh = new Ixritra.GX.Controls.EditIntControl();
            this.rangeThresh = new Ixritra.GX.Controls.RadioButtonControl();
            this.singleThresh = new Ixritra.GX.Controls.RadioButtonControl();
            this.threshInc = new Ixritra.GX.Controls.EditIntControl();
            this.threshIncLabel = new System.Windows.Forms.Label();
            this.m_panelButtons.SuspendLayout();
            this.excludeGroup.SuspendLayout();
            this.featureGroup.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.thresholdGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // excludeRad
            // 
            this.excludeRad.DefaultValue = 1;
            this.excludeRad.ErrorProviderBuddy = null;
            this.excludeRad.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.excludeRad.Location = new System.Drawing.Point(58, 21);
            this.excludeRad.MaximumLength = 32767;
            this.excludeRad.MaximumValue = 999999999;
            this.excludeRad.MaximumValueInclusive = true;
            this.excludeRad.MinimumValue = 1;
            this.excludeRad.MinimumValueInclusive = true;
            this.excludeRad.Name = "excludeRad";
            this.excludeRad.Size = new System.Drawing.Size(78, 21);
            this.excludeRad.TabIndex = 0;
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        unchecked((Ixritra.GX.Controls.Helpers.FileFilters)(-1))};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(149, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(160, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select Output Base Filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.True;
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        default(Ixritra.GX.Controls.Helpers.FileFilters)};
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(149, 35);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(160, 21);
            this.outputFileControl.TabIndex = 1;
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 301);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(319, 47);
            this.m_panelButtons.TabIndex = 6;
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
            this.advancedButtonControl1.TabIndex = 0;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(147, 12);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 1;
            this.m_btnOK.Text = "&Apply";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(226, 12);
            this.m_btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "&Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // inputFile
            // 
            this.inputFile.AutoSize = true;
            this.inputFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputFile.Location = new System.Drawing.Point(15, 12);
            this.inputFile.Name = "inputFile";
            this.inputFile.Size = new System.Drawing.Size(129, 16);
            this.inputFile.TabIndex = 13;
            this.inputFile.Text = "Input Filename (grid)";
            // 
            // outputDB
            // 
            this.outputDB.AutoSize = true;
            this.outputDB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputDB.Location = new System.Drawing.Point(11, 35);
            this.outputDB.Name = "outputDB";
            this.outputDB.Size = new System.Drawing.Size(133, 16);
            this.outputDB.TabIndex = 15;
            this.outputDB.Text = "Output Filename Base";
            // 
            // excludeGroup
            // 
            this.excludeGroup.Controls.Add(this.meters);
            this.excludeGroup.Controls.Add(this.cells);
            this.excludeGroup.Controls.Add(this.excludeRad);
            this.excludeGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.excludeGroup.Location = new System.Drawing.Point(8, 166);
            this.excludeGroup.Name = "excludeGroup";
            this.excludeGroup.Size = new System.Drawing.Size(301, 50);
            this.excludeGroup.TabIndex = 3;
            this.excludeGroup.TabStop = false;
            this.excludeGroup.Text = "Exclusion Radius";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = ((int)(-2147483647));
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(210, 21);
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
            this.cells.EnumValue = ((int)(-2147483647));
            this.cells.ErrorProviderBuddy = null;
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cells.Location = new System.Drawing.Point(161, 21);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 1;
            this.cells.Text = "cells";
            // 
            // featureGroup
            // 
            this.featureGroup.Controls.Add(this.depressionRadio);
            this.featureGroup.Controls.Add(this.elevationRadio);
            this.featureGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.featureGroup.Location = new System.Drawing.Point(8, 222);
            this.featureGroup.Name = "featureGroup";
            this.featureGroup.Size = new System.Drawing.Size(136, 71);
            this.featureGroup.TabIndex = 4;
            this.featureGroup.TabStop = false;
            this.featureGroup.Text = "Feature Type";
            // 
            // depressionRadio
            // 
            this.depressionRadio.AutoSize = true;
            this.depressionRadio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.depressionRadio.EnumValue = ((int)(0));
            this.depressionRadio.ErrorProviderBuddy = null;
            this.depressionRadio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.depressionRadio.Location = new System.Drawing.Point(30, 42);
            this.depressionRadio.MaximumSize = new System.Drawing.Size(0, 0);
            this.depressionRadio.MinimumSize = new System.Drawing.Size(0, 0);
            this.depressionRadio.Name = "depressionRadio";
            this.depressionRadio.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.depressionRadio.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.depressionRadio.Size = new System.Drawing.Size(83, 17);
            this.depressionRadio.TabIndex = 1;
            this.depressionRadio.Text = "Depressions";
            // 
            // elevationRadio
            // 
            this.elevationRadio.AutoSize = true;
            this.elevationRadio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.elevationRadio.Checked = true;
            this.elevationRadio.EnumValue = ((int)(1));
            this.elevationRadio.ErrorProviderBuddy = null;
            this.elevationRadio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elevationRadio.Location = new System.Drawing.Point(30, 21);
            this.elevationRadio.MaximumSize = new System.Drawing.Size(0, 0);
            this.elevationRadio.MinimumSize = new System.Drawing.Size(0, 0);
            this.elevationRadio.Name = "elevationRadio";
            this.elevationRadio.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.elevationRadio.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.elevationRadio.Size = new System.Drawing.Size(74, 17);
            this.elevationRadio.TabIndex = 0;
            this.elevationRadio.Text = "Elevations";
            // 
            // plyOption
            // 
            this.plyOption.AutoSize = true;
            this.plyOption.Checked = true;
            this.plyOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.plyOption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plyOption.Location = new System.Drawing.Point(19, 42);
            this.plyOption.Name = "plyOption";
            this.plyOption.Size = new System.Drawing.Size(133, 17);
            this.plyOption.TabIndex = 1;
            this.plyOption.Text = "Generate Circle PLY(s)";
            this.plyOption.UseVisualStyleBackColor = true;
            // 
            // gdbOption
            // 
            this.gdbOption.AutoSize = true;
            this.gdbOption.Checked = true;
            this.gdbOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gdbOption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gdbOption.Location = new System.Drawing.Point(19, 21);
            this.gdbOption.Name = "gdbOption";
            this.gdbOption.Size = new System.Drawing.Size(133, 17);
            this.gdbOption.TabIndex = 0;
            this.gdbOption.Text = "Display Output GDB(s)";
            this.gdbOption.UseVisualStyleBackColor = true;
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Controls.Add(this.gdbOption);
            this.groupBoxControl1.Controls.Add(this.plyOption);
            this.groupBoxControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxControl1.Location = new System.Drawing.Point(150, 222);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.Size = new System.Drawing.Size(159, 71);
            this.groupBoxControl1.TabIndex = 5;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Output Options";
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(11, 61);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 77;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // maxStat
            // 
            this.maxStat.BuddyControl = null;
            this.maxStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxStat.Location = new System.Drawing.Point(263, 358);
            this.maxStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.maxStat.Name = "maxStat";
            this.maxStat.Size = new System.Drawing.Size(14, 14);
            this.maxStat.TabIndex = 122;
            this.maxStat.Text = "0";
            // 
            // stdStat
            // 
            this.stdStat.BuddyControl = null;
            this.stdStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stdStat.Location = new System.Drawing.Point(263, 376);
            this.stdStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.stdStat.Name = "stdStat";
            this.stdStat.Size = new System.Drawing.Size(14, 14);
            this.stdStat.TabIndex = 121;
            this.stdStat.Text = "0";
            // 
            // minStat
            // 
            this.minStat.BuddyControl = null;
            this.minStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minStat.Location = new System.Drawing.Point(148, 358);
            this.minStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.minStat.Name = "minStat";
            this.minStat.Size = new System.Drawing.Size(14, 14);
            this.minStat.TabIndex = 120;
            this.minStat.Text = "0";
            // 
            // meanStat
            // 
            this.meanStat.BuddyControl = null;
            this.meanStat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meanStat.Location = new System.Drawing.Point(148, 376);
            this.meanStat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.meanStat.Name = "meanStat";
            this.meanStat.Size = new System.Drawing.Size(14, 14);
            this.meanStat.TabIndex = 119;
            this.meanStat.Text = "0";
            // 
            // stdLab
            // 
            this.stdLab.BuddyControl = null;
            this.stdLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stdLab.Location = new System.Drawing.Point(205, 376);
            this.stdLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.stdLab.Name = "stdLab";
            this.stdLab.Size = new System.Drawing.Size(55, 14);
            this.stdLab.TabIndex = 118;
            this.stdLab.Text = "[stdDev]";
            // 
            // maxLab
            // 
            this.maxLab.BuddyControl = null;
            this.maxLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxLab.Location = new System.Drawing.Point(205, 358);
            this.maxLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.maxLab.Name = "maxLab";
            this.maxLab.Size = new System.Drawing.Size(39, 14);
            this.maxLab.TabIndex = 117;
            this.maxLab.Text = "[max]";
            // 
            // minLab
            // 
            this.minLab.BuddyControl = null;
            this.minLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minLab.Location = new System.Drawing.Point(99, 358);
            this.minLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.minLab.Name = "minLab";
            this.minLab.Size = new System.Drawing.Size(36, 14);
            this.minLab.TabIndex = 116;
            this.minLab.Text = "[min]";
            // 
            // meanLab
            // 
            this.meanLab.BuddyControl = null;
            this.meanLab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meanLab.Location = new System.Drawing.Point(99, 376);
            this.meanLab.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.meanLab.Name = "meanLab";
            this.meanLab.Size = new System.Drawing.Size(47, 14);
            this.meanLab.TabIndex = 115;
            this.meanLab.Text = "[mean]";
            // 
            // gridStats
            // 
            this.gridStats.BuddyControl = null;
            this.gridStats.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridStats.Location = new System.Drawing.Point(11, 358);
            this.gridStats.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.gridStats.Name = "gridStats";
            this.gridStats.Size = new System.Drawing.Size(84, 14);
            this.gridStats.TabIndex = 7;
            this.gridStats.Text = "Grid Statistics:";
            // 
            // thresholdGroup
            // 
            this.thresholdGroup.Controls.Add(this.startThreshLabel);
            this.thresholdGroup.Controls.Add(this.endThreshLabel);
            this.thresholdGroup.Controls.Add(this.endThresh);
            this.thresholdGroup.Controls.Add(this.startThresh);
            this.thresholdGroup.Controls.Add(this.rangeThresh);
            this.thresholdGroup.Controls.Add(this.singleThresh);
            this.thresholdGroup.Controls.Add(this.threshInc);
            this.thresholdGroup.Controls.Add(this.threshIncLabel);
            this.thresholdGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thresholdGroup.Location = new System.Drawing.Point(8, 78);
            this.thresholdGroup.Name = "thresholdGroup";
            this.thresholdGroup.Size = new System.Drawing.Size(301, 82);
            this.thresholdGroup.TabIndex = 132;
            this.thresholdGroup.TabStop = false;
            this.thresholdGroup.Text = "Threshold Range";
            // 
            // startThreshLabel
            // 
            this.startThreshLabel.AutoSize = true;
            this.startThreshLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startThreshLabel.Location = new System.Drawing.Point(12, 25);
            this.startThreshLabel.Name = "startThreshLabel";
            this.startThreshLabel.Size = new System.Drawing.Size(92, 14);
            this.startThreshLabel.TabIndex = 21;
            this.startThreshLabel.Text = "Start Threshold";
            // 
            // endThreshLabel
            // 
            this.endThreshLabel.AutoSize = true;
            this.endThreshLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endThreshLabel.Location = new System.Drawing.Point(18, 51);
            this.endThreshLabel.Name = "endThreshLabel";
            this.endThreshLabel.Size = new System.Drawing.Size(86, 14);
            this.endThreshLabel.TabIndex = 22;
            this.endThreshLabel.Text = "End Threshold";
            // 
            // endThresh
            // 
            this.endThresh.ErrorProviderBuddy = null;
            this.endThresh.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.endThresh.Location = new System.Drawing.Point(109, 49);
            this.endThresh.MaximumLength = 32767;
            this.endThresh.MaximumValue = 1000000;
            this.endThresh.MaximumValueInclusive = true;
            this.endThresh.MinimumValue = -1000000;
            this.endThresh.MinimumValueInclusive = true;
            this.endThresh.Name = "endThresh";
            this.endThresh.Size = new System.Drawing.Size(55, 21);
            this.endThresh.TabIndex = 20;
            // 
            // startThresh
            // 
            this.startThresh.ErrorProviderBuddy = null;
            this.startThresh.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.startThresh.Location = new System.Drawing.Point(109, 23);
            this.startThresh.MaximumLength = 32767;
            this.startThresh.MaximumValue = 1000000;
            this.startThresh.MaximumValueInclusive = true;
            this.startThresh.MinimumValue = -1000000;
            this.startThresh.MinimumValueInclusive = true;
            this.startThresh.Name = "startThresh";
            this.startThresh.Size = new System.Drawing.Size(55, 21);
            this.startThresh.TabIndex = 19;
            // 
            // rangeThresh
            // 
            this.rangeThresh.AutoSize = true;
            this.rangeThresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rangeThresh.EnumValue = ((int)(0));
            this.rangeThresh.ErrorProviderBuddy = null;
            this.rangeThresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rangeThresh.Location = new System.Drawing.Point(235, 23);
            this.rangeThresh.MaximumSize = new System.Drawing.Size(0, 0);
            this.rangeThresh.MinimumSize = new System.Drawing.Size(0, 0);
            this.rangeThresh.Name = "rangeThresh";
            this.rangeThresh.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.rangeThresh.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.rangeThresh.Size = new System.Drawing.Size(56, 17);
            this.rangeThresh.TabIndex = 1;
            this.rangeThresh.Text = "Range";
            // 
            // singleThresh
            // 
            this.singleThresh.AutoSize = true;
            this.singleThresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.singleThresh.Checked = true;
            this.singleThresh.EnumValue = ((int)(1));
            this.singleThresh.ErrorProviderBuddy = null;
            this.singleThresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.singleThresh.Location = new System.Drawing.Point(175, 23);
            this.singleThresh.MaximumSize = new System.Drawing.Size(0, 0);
            this.singleThresh.MinimumSize = new System.Drawing.Size(0, 0);
            this.singleThresh.Name = "singleThresh";
            this.singleThresh.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.singleThresh.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.singleThresh.Size = new System.Drawing.Size(53, 17);
            this.singleThresh.TabIndex = 0;
            this.singleThresh.Text = "Single";
            // 
            // threshInc
            // 
            this.threshInc.DefaultValue = 1;
            this.threshInc.ErrorProviderBuddy = null;
            this.threshInc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.threshInc.Location = new System.Drawing.Point(241, 48);
            this.threshInc.MaximumLength = 32767;
            this.threshInc.MaximumValue = 100000;
            this.threshInc.MaximumValueInclusive = true;
            this.threshInc.MinimumValue = 1;
            this.threshInc.MinimumValueInclusive = true;
            this.threshInc.Name = "threshInc";
            this.threshInc.Size = new System.Drawing.Size(49, 21);
            this.threshInc.TabIndex = 4;
            // 
            // threshIncLabel
            // 
            this.threshIncLabel.AutoSize = true;
            this.threshIncLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.threshIncLabel.Location = new System.Drawing.Point(172, 50);
            this.threshIncLabel.Name = "threshIncLabel";
            this.threshIncLabel.Size = new System.Drawing.Size(64, 14);
            this.threshIncLabel.TabIndex = 18;
            this.threshIncLabel.Text = "Increment";
            // 
            // CPD
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(319, 401);
            this.Controls.Add(this.thresholdGroup);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.maxStat);
            this.Controls.Add(this.stdStat);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.minStat);
            this.Controls.Add(this.featureGroup);
            this.Controls.Add(this.meanStat);
            this.Controls.Add(this.excludeGroup);
            this.Controls.Add(this.stdLab);
            this.Controls.Add(this.maxLab);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.minLab);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.meanLab);
            this.Controls.Add(this.outputDB);
            this.Controls.Add(this.gridStats);
            this.Controls.Add(this.inputFile);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "../hlp/";
            this.Name = "CPD";
            this.Text = "Central Peak Detection";
            this.m_panelButtons.ResumeLayout(false);
            this.excludeGroup.ResumeLayout(false);
            this.excludeGroup.PerformLayout();
            this.featureGroup.ResumeLayout(false);
            this.featureGroup.PerformLayout();
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.thresholdGroup.ResumeLayout(false);
            this.thresholdGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Fields
        private System.ComponentModel.IContainer components;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private PanelControl m_panelButtons;
        private Label inputFile;
        private Label outputDB;
        private FileEditControl inputFileControl;
        private FileEditControl outputFileControl;
        private EditIntControl excludeRad;
        private GroupBoxControl excludeGroup;
        private GroupBoxControl featureGroup;
        private RadioButtonControl depressionRadio;
        private RadioButtonControl elevationRadio;
        private CheckBox plyOption;
        private CheckBox gdbOption;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private GroupBoxControl groupBoxControl1;
        private LabelControl cellScaleString;
        private LabelControl maxStat;
        private LabelControl stdStat;
        private LabelControl minStat;
        private LabelControl meanStat;
        private LabelControl stdLab;
        private LabelControl maxLab;
        private LabelControl minLab;
        private LabelControl meanLab;
        private LabelControl gridStats;
        private AdvancedButtonControl advancedButtonControl1;
        private GroupBoxControl thresholdGroup;
        private RadioButtonControl rangeThresh;
        private RadioButtonControl singleThresh;
        private EditIntControl threshInc;
        private Label threshIncLabel;
        private Label startThreshLabel;
        private Label endThreshLabel;
        private EditIntControl endThresh;
        private EditIntControl startThresh;
        #endregion
    }
}
