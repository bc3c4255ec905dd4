/*
 * A GX.NET dialog that collects an input grid, an output database path, a minimum line length in
 * cells or meters, and two display flags, then runs the native thinningGX routine. Run is the
 * entry point: it restores saved settings through InitializeForm, shows the dialog only in
 * interactive mode, and on OK calls Execute. Execute validates the input, forces a .gdb extension,
 * saves the settings, presets the LINEFITGX settings, removes the old outputs from the project,
 * makes the native call, and adds the results back. cellScale and minWinSize are set by
 * updateCellSize when the input file changes. The unit handlers and minLen_Leave read them to
 * convert, round and cap the length.
 */
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixritra.Desktop.GXNet;

namespace GridAnalysis
{
    /// <summary>
    /// GX.NET Form.
    /// </summary>
    public class Skeleton : BaseForm
    {
		#region Windows Form Designer generated code

        /// <summary>
        /// Designer constructor: it subscribes none of the four change handlers and leaves ipGeo at
        /// IntPtr.Zero.
        /// </summary>
        public Skeleton()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

        #region Attributes

		private System.ComponentModel.IContainer components;
		
		#endregion
        #region Constructors

		/// <summary>
		/// Constructor used when called from the GUI
		/// </summary>
		/// <param name="pGeo">Pointer to the GX Environment</param>
        public Skeleton(IntPtr pGeo) : base(pGeo)
		{
            // Kept so that Execute can pass the same environment pointer to thinningGX.
            ipGeo = pGeo;
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            //
            // Event Handlers
            //
            inputFileControl.TextChanged += new EventHandler(inputFileControl_TextChanged);
            // minLen_Leave snaps a meters value to a multiple of cellScale when the user leaves
            // the box.
            minLen.Leave += new EventHandler(minLen_Leave);
            cells.CheckedChanged += new EventHandler(cells_CheckedChanged);
            meters.CheckedChanged += new EventHandler(meters_CheckedChanged);
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and only on an explicit dispose, not
			// from the finalizer.
			if( disposing )
			{
                if (components != null)
				    components.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

        // local vars
        private int cellScale = 1;
        /// <summary>
        /// Smallest grid dimension in cells, used as the upper bound for minLen; it keeps 10 until
        /// a readable input file sets it.
        /// </summary>
        private int minWinSize = 10;
        /// <summary>
        /// IntPtr.Zero when the parameterless constructor was used.
        /// </summary>
        private IntPtr ipGeo = IntPtr.Zero;

        //
        // thinning DLL
        //
        [DllImport("GARDERAGridAnalysisCore.dll", EntryPoint = "thinningGX", CallingConvention = CallingConvention.Cdecl)]
        public static extern int thinningGX(IntPtr GXPtr, string inputPath, string outputDBPath, string outputMapPath, int minLength, int outputMap);
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.FileEditControl outputFileControl;
        private Ixritra.GX.Controls.FileEditControl inputFileControl;
        private Label outputLabel;
        private Label inputLabel;
        private GroupBoxControl minLenGroup;
        /// <summary>
        /// Holds the minimum length in whichever unit the cells/meters radio buttons currently
        /// select.
        /// </summary>
        private EditIntControl minLen;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private LabelControl labelControl1;
        private LabelControl cellScaleString;
        private GroupBoxControl groupBoxControl1;
        private CheckBoxControl mapOutput;
        private CheckBoxControl gdbOutput;

        /// <summary>
        /// Initialize the form and load saved settings
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();

            // load previous settings (persistence)
            string settingVal="";
            // The same ref variable is reused for the second read on the following lines.
            CSYS.GtString("THINNINGGX", "INPUTFILE", ref settingVal);
            inputFileControl.SetFilePath(settingVal);
            CSYS.GtString("THINNINGGX", "OUTPUTFILE", ref settingVal);
            outputFileControl.SetFilePath(settingVal);

            int settingInt = CSYS.iGetInt("THINNINGGX", "CELLMODE");
            // iDUMMY means nothing was stored, so the designer defaults stay: cells checked,
            // length 3, both output boxes checked.
            if (settingInt != CSYS.iDUMMY)
            {
                // Checking a radio button fires its CheckedChanged handler, which rescales minLen.
                // MINLENGTH is therefore restored afterwards so that the saved value overwrites
                // the rescaled one.
                if (settingInt == 1)
                    cells.Checked = true;
                else
                    meters.Checked = true;
            }

            settingInt = CSYS.iGetInt("THINNINGGX", "MINLENGTH");
            if (settingInt != CSYS.iDUMMY)
                minLen.SetValue(settingInt);

            settingInt = CSYS.iGetInt("THINNINGGX", "DISPLAYGDB");
            if (settingInt != CSYS.iDUMMY)
                gdbOutput.Checked = (settingInt == 1);

            settingInt = CSYS.iGetInt("THINNINGGX", "DISPLAYMAP");
            if (settingInt != CSYS.iDUMMY)
                mapOutput.Checked = (settingInt == 1);
        }

        /// <summary>
        /// Checks the parameters stored by GUI.
        /// </summary>
        /// <param name="strINIError">IN - Blank
        /// OUT - Blank if valid, else error message </param>
        /// <param name="bUseErrorProvider">true to update error provider</param>
        /// <returns>true parameters are good, false invalid.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // No checks are added beyond the base form's, so the result is exactly the base
            // result.
            bool isDialogValid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                isDialogValid = false;

            return isDialogValid;
        }

        /// <summary>
        /// Called when the dialog OK button is pressed. Kicks off the algorithm.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run goes straight to Execute with the
            // restored settings.
            DialogResult dr = DialogResult.OK;
            try
            {
                // Settings are loaded before the dialog appears, so the controls show the last
                // used values.
                this.InitializeForm();
                
                // check for interactive mode
                if (CSYS.iInteractive() != 0)
                    dr = base.ShowDialog();
            }
            catch (ApplicationException exc)
            {
                // An ApplicationException with an empty message is treated as a cancel; a
                // non-empty one aborts with that text.
                if (0 < exc.Message.Length)
                    CSYS.Abort(exc.Message);
                else
                    dr = DialogResult.Cancel;
            }
            catch (Exception exc)
            {
                // Any other failure aborts, with the form name prefixed to help locate it.
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + exc.Message + ")");
            }

            // check for OK button response
            if (DialogResult.OK == dr)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception exc)
                {
                    // Exceptions with an empty message are swallowed, so the run ends without any
                    // report.
                    if (0 < exc.Message.Length)
                        CSYS.Abort(exc.Message);
                }
            }
        }

        /// <summary>
        /// Execute 
        /// </summary>
        private void Execute()
        {
            string message = string.Empty;

            // A validation failure aborts with the message filled in by bValidateDialog.
            if (!bValidateDialog(ref message, false))
                CSYS.Abort(message);

            //
            // copy user input to local variables
            //

            string strInputDB = inputFileControl.strFilePath();
            string strOutputDB = outputFileControl.strFilePath();
            string strOutputMap = "";
            string strFilePart = "";
            string strFileTrunk = "";
            string strFilePartReturn = "";

            // Still in the displayed unit here; it is converted to cells further down.
            int minLength = minLen.iGetValue();
            int gdbOutputFlag = gdbOutput.Checked ? 1 : 0;
            int mapOutputFlag = mapOutput.Checked ? 1 : 0;

            // check output filenames
            CSTR.IRemoveQualifiers(strOutputDB, ref strOutputDB);

            // Flag 1 returns the extension part, which is compared with "gdb". On a mismatch the
            // path is rewritten with a gdb extension and the user is told.
            CSTR.IFileNamePart(strOutputDB, ref strFilePart, 1);
            if (CSTR.iStrcmp(strFilePart, "gdb", 0) != 0)
            {
                CSYS.DisplayMessage("Corrected output filename extension", "Output database filename extension has been corrected to .GDB");
                CSTR.IFileExt(strOutputDB, "gdb", ref strOutputDB, 1);
            }

            //
            // store default settings
            //
            CSYS.SetString("THINNINGGX", "INPUTFILE", strInputDB);
            CSYS.SetString("THINNINGGX", "OUTPUTFILE", strOutputDB);
            CSYS.SetInt("THINNINGGX", "MINLENGTH", minLength);
            CSYS.SetInt("THINNINGGX", "DISPLAYGDB", gdbOutputFlag);
            CSYS.SetInt("THINNINGGX", "DISPLAYMAP", mapOutputFlag);
            // CELLMODE 1 means cells, matching the read in InitializeForm. MINLENGTH is stored
            // before the meters conversion below, so a reload shows the same number. For example,
            // 100 meters with cellScale 20 is saved as 100 but passed to the native call as 5.
            CSYS.SetInt("THINNINGGX", "CELLMODE", cells.Checked ? 1 : 0);

            //
            // adjust the meters input e.g. 1cell = 20meters
            //
            if (meters.Checked)
                minLength /= cellScale;

            //
            // preset LineFit settings
            //
            CSYS.SetString("LINEFITGX", "INPUTDBFILE", strOutputDB);
            // The LineFit output path is the database path with its flag-0 file-name part replaced
            // by that part plus "_VEC". For example, a part "out" becomes "out_VEC" in the path.
            string strFilePartRet = strOutputDB;
            CSTR.IFileNamePart(strFilePartRet, ref strFileTrunk, 0);
            strFilePartReturn = strFileTrunk + "_VEC";
            CSTR.IReplaceMatchString(ref strFilePartRet, strFileTrunk, strFilePartReturn);
            CSYS.SetString("LINEFITGX", "OUTPUTFILE", strFilePartRet);

            // the output map must have the same name as the database (so that it will be listed as one document)
            CSTR.IFileExt(strOutputDB, "map", ref strOutputMap, 1);

            //
            // try to remove the output from the project, if they are otherwise added
            //
            CPROJ.iRemoveDocument(strOutputMap);
            // Existing project entries for both outputs are dropped before regeneration. They are
            // re-added below depending on the return code and the flags.
            CPROJ.iRemoveDocument(strOutputDB);

            // The map path and flag go to the native routine, which decides whether to write the
            // map. A return of 0 is treated as success, and -10 as out of memory.
            int ret = thinningGX(ipGeo, strInputDB, strOutputDB, strOutputMap, minLength, mapOutputFlag);

            // On success with the display flag set, the database is added with a final argument of
            // 1 and a failure is reported. Any other case falls to the else branch, including
            // success with the flag cleared.
            if (ret == 0 && gdbOutputFlag == 1)
            {
                if (CPROJ.iAddDocument(strOutputDB, "Database", 1) != 0)
                {
                    CSYS.DisplayMessage("Unable to add output database to project", strOutputDB);
                }
            }
            else
            {
                // Re-adds a database that exists with a final argument of 0, whether or not the
                // call succeeded.
                if (CSYS.iFileExist(strOutputDB) == 1)
                    CPROJ.iAddDocument(strOutputDB, "Database", 0);

                if (ret == -10)
                    CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
            }

            // The map is added only on success with the map flag set; a failed run never adds it.
            if (ret == 0 && mapOutputFlag == 1)
            {
                if (CPROJ.iAddDocument(strOutputMap, "Map", 1) != 0)
                {
                    CSYS.DisplayMessage("Unable to add output map to project", strOutputMap);
                }
            }
        }

        /// <summary>
        /// Called when OK button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult is OK, so setting None here keeps the dialog open
                // while the input is invalid.
                if (!base.bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception exc)
            {
                if (0 < exc.Message.Length)
                    MessageBox.Show(exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Clears the GX error state raised during validation, then keeps the dialog open
                // as in the invalid case.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Help button/F1 key pressed
        /// </summary>
        protected override void ShowHelp()
        {
            // The help file path is relative, resolved against the process working directory by
            // the Help class.
            Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "Skeletonisation.html");
        }

        /// <summary>
        /// Call when a new file is picked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputFileControl_TextChanged(object sender, EventArgs e)
        {
            // updateCellSize must run first so that the rounding below uses the new grid's
            // cellScale. minLen_Leave ignores its arguments, so nulls are passed.
            updateCellSize();
            minLen_Leave(null, null);   // rescale min length
        }

        /// <summary>
        /// Called when cells is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cells_CheckedChanged(object sender, EventArgs e)
        {
            if (cells.Checked)  // rescale to cells
            {
                // Integer division truncates: 50 meters with cellScale 20 becomes 2 cells. The
                // maximum then becomes the window size in cells.
                minLen.SetValue(minLen.iGetValue() / cellScale);
                minLen.MaximumValue = minWinSize; // can't have anything bigger than window size
            }
        }

        /// <summary>
        /// called when meters is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void meters_CheckedChanged(object sender, EventArgs e)
        {
            if (meters.Checked) // rescale to meters
            {
                // 3 cells with cellScale 20 becomes 60 meters, and the maximum becomes cellScale
                // times minWinSize.
                minLen.SetValue(minLen.iGetValue() * cellScale);
                minLen.MaximumValue = cellScale*minWinSize; // can't have anything bigger than window size
            }
        }

        /// <summary>
        /// called when the minLen box has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minLen_Leave(object sender, EventArgs e)
        {
            if (meters.Checked) // ensure the value is a multiple of the cells size
            {
                int curMinLen = minLen.iGetValue(); // the current min len (in meters)
                int rounded = curMinLen / cellScale;
                // Rounds to the nearest multiple, with exact halves going down. With cellScale 20,
                // 130 gives 6 remainder 10, and 10 > 10 is false, so 120. 131 gives remainder 11,
                // so 140. With cellScale 1 the value never changes.
                if ((curMinLen % cellScale) > (cellScale / 2))
                    rounded++;
                minLen.SetValue(rounded * cellScale);
            }
        }

        /// <summary>
        /// Updates the cell size string and determines the smallest window dimension
        /// </summary>
        private void updateCellSize()
        {
            // open the input grid
            string fileName = inputFileControl.strFilePath();
            CIMG img = null;
            // A missing file returns early and leaves cellScale and minWinSize at their previous
            // values.
            if (CSYS.iFileExist(fileName) == 1)
            {
                img = CIMG.CreateFile(5, fileName, 0);
            }
            else
                return;

            // gather info
            double dx = img.rQuery(Constant.IMG_QUERY_rDX); // cell width
            double dy = img.rQuery(Constant.IMG_QUERY_rDY); // cell height
            // The smaller of the column and row counts bounds the minimum length.
            minWinSize = Math.Min(img.iNX(), img.iNY());

            // This is only a warning; the cell width alone sets the scale.
            if (dx != dy)
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");

            // The value is truncated to an integer and floored at 1, so later divisions by
            // cellScale never divide by zero. For example, 0.5 gives 1 and 25.7 gives 25.
            cellScale = Math.Max(1, (int)dx);

            // update range
            int curSD = cells.Checked ? 1 : cellScale; // current scaling
            // The maximum is set in the displayed unit: minWinSize cells, or cellScale times that
            // in meters.
            minLen.MaximumValue = curSD*minWinSize;

            cellScaleString.Text = "Grid Cell Scale (1 cell : "+cellScale.ToString()+" meters)";

            // The grid is only queried, so it is released once the label and range are updated.
            img.Dispose();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_panelButtons = new PanelControl();
            m_btnOK = new ButtonControl();
            m_btnCancel = new ButtonControl();
            outputFileControl = new FileEditControl();
            inputFileControl = new FileEditControl();
            outputLabel = new Label();
            inputLabel = new Label();
            minLenGroup = new GroupBoxControl();
            labelControl1 = new LabelControl();
            meters = new RadioButtonControl();
            cells = new RadioButtonControl();
            minLen = new EditIntControl();
            cellScaleString = new LabelControl();
            groupBoxControl1 = new GroupBoxControl();
            mapOutput = new CheckBoxControl();
            gdbOutput = new CheckBoxControl();
            m_panelButtons.SuspendLayout();
            minLenGroup.SuspendLayout();
            groupBoxControl1.SuspendLayout();
            SuspendLayout();
            m_panelButtons.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            m_panelButtons.Controls.Add(m_btnOK);
            m_panelButtons.Controls.Add(m_btnCancel);
            m_panelButtons.Location = new Point(0, 194);
            m_panelButtons.Name = "m_panelButtons";
            m_panelButtons.Size = new Size(363, 47);
            m_panelButtons.TabIndex = 3;
            m_btnOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            m_btnOK.BackColor = SystemColors.Control;
            m_btnOK.DialogResult = DialogResult.OK;
            m_btnOK.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            m_btnOK.Location = new Point(189, 12);
            m_btnOK.Margin = new Padding(2, 10, 2, 5);
            m_btnOK.MaximumSize = new Size(1000, 23);
            m_btnOK.MinimumSize = new Size(20, 23);
            m_btnOK.Name = "m_btnOK";
            m_btnOK.RealMaximumSize = new Size(1000, 23);
            m_btnOK.RealMinimumSize = new Size(20, 23);
            m_btnOK.Size = new Size(75, 23);
            m_btnOK.TabIndex = 0;
            m_btnOK.Text = "&Apply";
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new EventHandler(m_btnOK_Click);
            m_btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            m_btnCancel.BackColor = SystemColors.Control;
            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.Location = new Point(268, 12);
            m_btnCancel.Margin = new Padding(2, 10, 2, 5);
            m_btnCancel.MaximumSize = new Size(1000, 23);
            m_btnCancel.MinimumSize = new Size(20, 23);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.RealMaximumSize = new Size(1000, 23);
            m_btnCancel.RealMinimumSize = new Size(20, 23);
            m_btnCancel.Size = new Size(75, 23);
            m_btnCancel.TabIndex = 1;
            m_btnCancel.Text = "&Cancel";
            m_btnCancel.UseVisualStyleBackColor = true;
            outputFileControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            outputFileControl.BrowseQuery = "Select output filename";
            outputFileControl.ErrorProviderBuddy = null;
            outputFileControl.FileMustBeWriteable = FileMustBeWriteableEnum.Write;
            outputFileControl.FileMustExist = FileMustExistEnum.DontCare;
            outputFileControl.FileOpenSave = FileOpenSaveEnum.Save;
            FileEditControl fileEditControl1 = outputFileControl;
            Ixritra.GX.Controls.Helpers.FileFilters[] fileFiltersArray1 = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            int index1 = 0;
            Ixritra.GX.Controls.Helpers.FileFilters fileFilters1 = Ixritra.GX.Controls.Helpers.FileFilters.Ixritra_Database;
            fileFiltersArray1[index1] = fileFilters1;
            fileEditControl1.Filters = fileFiltersArray1;
            outputFileControl.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            outputFileControl.Location = new Point(184, 37);
            outputFileControl.Name = "outputFileControl";
            outputFileControl.Size = new Size(169, 21);
            outputFileControl.TabIndex = 1;
            inputFileControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            inputFileControl.BrowseQuery = "Select Input File";
            inputFileControl.ErrorProviderBuddy = null;
            inputFileControl.FileMustExist = FileMustExistEnum.Exists;
            FileEditControl fileEditControl2 = inputFileControl;
            Ixritra.GX.Controls.Helpers.FileFilters[] fileFiltersArray2 = new Ixritra.GX.Controls.Helpers.FileFilters[1];
            int index2 = 0;
            Ixritra.GX.Controls.Helpers.FileFilters fileFilters2 = Ixritra.GX.Controls.Helpers.FileFilters.AllFiles;
            fileFiltersArray2[index2] = fileFilters2;
            fileEditControl2.Filters = fileFiltersArray2;
            inputFileControl.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            inputFileControl.Location = new Point(184, 12);
            inputFileControl.Name = "inputFileControl";
            inputFileControl.Size = new Size(169, 21);
            inputFileControl.TabIndex = 0;
            outputLabel.AutoSize = true;
            outputLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            outputLabel.Location = new Point(11, 38);
            outputLabel.Name = "outputLabel";
            outputLabel.Size = new Size(168, 16);
            outputLabel.TabIndex = 13;
            outputLabel.Text = "Output Filename (database)";
            inputLabel.AutoSize = true;
            inputLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            inputLabel.Location = new Point(50, 13);
            inputLabel.Name = "inputLabel";
            inputLabel.Size = new Size(129, 16);
            inputLabel.TabIndex = 10;
            inputLabel.Text = "Input Filename (grid)";
            minLenGroup.Controls.Add(labelControl1);
            minLenGroup.Controls.Add(meters);
            minLenGroup.Controls.Add(cells);
            minLenGroup.Controls.Add(minLen);
            minLenGroup.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            minLenGroup.Location = new Point(9, 82);
            minLenGroup.Name = "minLenGroup";
            minLenGroup.Size = new Size(344, 55);
            minLenGroup.TabIndex = 2;
            minLenGroup.TabStop = false;
            minLenGroup.Text = "Line Length";
            labelControl1.BuddyControl = null;
            labelControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControl1.Location = new Point(19, 25);
            labelControl1.Margin = new Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(114, 13);
            labelControl1.TabIndex = 46;
            labelControl1.Text = "Exclude lines less than";
            meters.AutoSize = true;
            meters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            meters.EnumValue = -2147483647;
            meters.ErrorProviderBuddy = null;
            meters.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            meters.Location = new Point(277, 22);
            meters.MaximumSize = new Size(0, 0);
            meters.MinimumSize = new Size(0, 0);
            meters.Name = "meters";
            meters.RealMaximumSize = new Size(0, 0);
            meters.RealMinimumSize = new Size(0, 0);
            meters.Size = new Size(58, 17);
            meters.TabIndex = 2;
            meters.Text = "meters";
            cells.AutoSize = true;
            cells.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cells.Checked = true;
            cells.EnumValue = -2147483647;
            cells.ErrorProviderBuddy = null;
            cells.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cells.Location = new Point(231, 22);
            cells.MaximumSize = new Size(0, 0);
            cells.MinimumSize = new Size(0, 0);
            cells.Name = "cells";
            cells.RealMaximumSize = new Size(0, 0);
            cells.RealMinimumSize = new Size(0, 0);
            cells.Size = new Size(45, 17);
            cells.TabIndex = 1;
            cells.Text = "cells";
            minLen.DefaultValue = 3;
            minLen.ErrorProviderBuddy = null;
            minLen.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            minLen.Location = new Point(138, 22);
            minLen.MaximumLength = 32767;
            minLen.MaximumValue = 999999999;
            minLen.MaximumValueInclusive = true;
            minLen.MinimumValue = 0;
            minLen.MinimumValueInclusive = true;
            minLen.Name = "minLen";
            minLen.Size = new Size(80, 21);
            minLen.TabIndex = 0;
            cellScaleString.BuddyControl = null;
            cellScaleString.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cellScaleString.Location = new Point(11, 64);
            cellScaleString.Margin = new Padding(0, 0, 3, 0);
            cellScaleString.Name = "cellScaleString";
            cellScaleString.Size = new Size(82, 14);
            cellScaleString.TabIndex = 60;
            cellScaleString.Text = "Grid Cell Scale";
            groupBoxControl1.Controls.Add(mapOutput);
            groupBoxControl1.Controls.Add(gdbOutput);
            groupBoxControl1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxControl1.Location = new Point(9, 143);
            groupBoxControl1.Name = "groupBoxControl1";
            groupBoxControl1.Size = new Size(344, 45);
            groupBoxControl1.TabIndex = 62;
            groupBoxControl1.TabStop = false;
            groupBoxControl1.Text = "Output Options";
            mapOutput.AutoSize = true;
            mapOutput.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mapOutput.Checked = true;
            mapOutput.CheckState = CheckState.Checked;
            mapOutput.ErrorProviderBuddy = null;
            mapOutput.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mapOutput.Location = new Point(190, 20);
            mapOutput.MaximumSize = new Size(0, 0);
            mapOutput.MinimumSize = new Size(0, 0);
            mapOutput.Name = "mapOutput";
            mapOutput.RealMaximumSize = new Size(0, 0);
            mapOutput.RealMinimumSize = new Size(0, 0);
            mapOutput.Size = new Size(138, 17);
            mapOutput.TabIndex = 1;
            mapOutput.Text = "Generate Skeleton Map";
            gdbOutput.AutoSize = true;
            gdbOutput.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gdbOutput.Checked = true;
            gdbOutput.CheckState = CheckState.Checked;
            gdbOutput.ErrorProviderBuddy = null;
            gdbOutput.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gdbOutput.Location = new Point(23, 20);
            gdbOutput.MaximumSize = new Size(0, 0);
            gdbOutput.MinimumSize = new Size(0, 0);
            gdbOutput.Name = "gdbOutput";
            gdbOutput.RealMaximumSize = new Size(0, 0);
            gdbOutput.RealMinimumSize = new Size(0, 0);
            gdbOutput.Size = new Size(157, 17);
            gdbOutput.TabIndex = 0;
            gdbOutput.Text = "Display Structure Database";
            AcceptButton = m_btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_btnCancel;
            ClientSize = new Size(363, 241);
            Controls.Add(groupBoxControl1);
            Controls.Add(cellScaleString);
            Controls.Add(minLenGroup);
            Controls.Add(outputFileControl);
            Controls.Add(m_panelButtons);
            Controls.Add(inputFileControl);
            Controls.Add(inputLabel);
            Controls.Add(outputLabel);
            HelpTopicID = "../hlp/";
            Name = nameof(Skeleton);
            Text = "Skeletonisation (Line Thinning)";
            m_panelButtons.ResumeLayout(false);
            minLenGroup.ResumeLayout(false);
            minLenGroup.PerformLayout();
            groupBoxControl1.ResumeLayout(false);
            groupBoxControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
