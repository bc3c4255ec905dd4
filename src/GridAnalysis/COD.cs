/*
 * Collects the inputs for a contact occurrence density run on a grid and a line segment database,
 * keeps them as settings under "STRUCTCONTACTGX", and passes them to a native routine. Run calls
 * InitializeForm to load saved values into the controls and shows the form only in an interactive
 * session. Execute then validates, saves the settings, converts metre values to cells and calls
 * structConDensityGX. The fields cellScale and minWinSize, set by updateCellSize from the input
 * grid, are shared by the unit-switch handlers, the Leave rounding and Execute, so a grid must be
 * read before metre values convert with its real cell size. The output grid and contact database
 * are taken out of the project before the native call, and those that result are added back
 * afterwards.
 */
namespace GridAnalysis
{
    using System;
    using System.Windows.Forms;
    using Ixritra.GX.Controls;
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;
    using Ixritra.Desktop.GXNet;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Dialog for the contact occurrence density tool; it keeps its settings under
    /// "STRUCTCONTACTGX".
    /// </summary>
    public class COD : BaseForm
	{
		/// <summary>
		/// Integer dummy value the settings calls return for a missing entry.
		/// </summary>
		private const int iDUMMY = -2147483647;

		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private FileEditControl outputFileControl;
		private FileEditControl inputFileControl;
		private Label outputLabel;
		private Label inputLabel;
		/// <summary>
		/// Whole metres per grid cell, at least 1, taken from the input grid's X cell size by
		/// updateCellSize; it is the divisor in every metre-to-cell conversion. While it is 1,
		/// metre and cell values are equal.
		/// </summary>
		private int cellScale = 1;
		/// <summary>
		/// Smaller of the input grid's column and row counts, used as the upper bound in cells for
		/// the distance and the radius; it stays 100 until a grid is read.
		/// </summary>
		private int minWinSize = 100;
		private FileEditControl inputDBControl;
		private Label label1;
		private GroupBoxControl threshGroup;
		private LabelControl labelControl8;
		private EditIntControl angleThresh;
		private LabelControl labelControl4;
		private EditIntControl distThresh;
		private LabelControl labelControl1;
		private RadioButtonControl meters;
		private RadioButtonControl cells;
		private LabelControl cellScaleString;
		private GroupBoxControl influenceGroup;
		private RadioButtonControl meters2;
		private RadioButtonControl cells2;
		private EditIntControl voteRange;
		private LabelControl labelControl2;
        private GroupBoxControl groupBoxControl1;
        private CheckBoxControl gdbOutput;
        /// <summary>
        /// GX handle given to the constructor and passed unchanged as the first argument of
        /// structConDensityGX; it stays IntPtr.Zero when the parameterless constructor is used.
        /// </summary>
        IntPtr ipGeo = IntPtr.Zero;

        /// <summary>
        /// Attaches none of the change or Leave handlers, so with this constructor unit switches
        /// convert nothing and typed metres are not snapped to the cell size.
        /// </summary>
        public COD() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handlers are attached after InitializeComponent, so the designer defaults and the values
		/// loaded in InitializeForm go through them before the user edits anything.
		/// </summary>
		public COD(IntPtr pGeo) : base(pGeo)
		{
			ipGeo = pGeo;
			InitializeComponent();

            // Two pairs of radio buttons are involved: cells/meters govern distThresh and
            // cells2/meters2 govern voteRange. Each CheckedChanged handler acts only when its own
            // button becomes checked, so one switch converts the value once, not twice.
            inputFileControl.TextChanged += new EventHandler(this.inputFileControl_TextChanged);
            distThresh.Leave += new EventHandler(this.distThresh_Leave);
            voteRange.Leave += new EventHandler(this.voteRange_Leave);
            cells.CheckedChanged += new EventHandler(this.cells_CheckedChanged);
            meters.CheckedChanged += new EventHandler(this.meters_CheckedChanged);
            cells2.CheckedChanged += new EventHandler(this.cells2_CheckedChanged);
            meters2.CheckedChanged += new EventHandler(this.meters2_CheckedChanged);
        }

		/// <summary>
		/// Releases the designer container when disposing, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void InitializeForm()
		{
			base.InitializeForm();

			// The input grid path is loaded before the unit buttons and the values. When it
			// updates cellScale through the TextChanged handler, any later switch to meters or
			// meters2 converts with that grid's cell size.
			string cnameString = "STRUCTCONTACTGX";
            string inFile = "";
            CSYS.GtString(cnameString, "INPUTFILE", ref inFile);
            // String settings are applied even when empty, unlike the integer settings below,
            // which are skipped when missing.
            inputFileControl.SetFilePath(inFile);
            string outFile = ""; 
			CSYS.GtString( cnameString,"OUTPUTFILE",ref outFile);
            outputFileControl.SetFilePath(outFile);
            string dbFile = "";
            CSYS.GtString(cnameString, "GDBFILE", ref dbFile);
            inputDBControl.SetFilePath(dbFile);
            // iDUMMY means the setting was never saved, so the designer defaults stay; any saved
            // value other than 1 selects metres.
            int csysInt = CSYS.iGetInt(cnameString, "CELLMODE1");
            if (csysInt != iDUMMY)
            {
                if (csysInt == 1)
                { cells.Checked = true; }
                else
                { meters.Checked = true; }
            }
            csysInt = CSYS.iGetInt(cnameString, "CELLMODE2");
            if (csysInt != iDUMMY)
            {
                if (csysInt == 1)
                { cells2.Checked = true; }
                else
                { meters2.Checked = true; }
            }
            csysInt = CSYS.iGetInt(cnameString, "OUTPUTGDB");
            if (csysInt != iDUMMY)
            {
                if (csysInt == 1)
                { gdbOutput.Checked = true; }
                else
                { gdbOutput.Checked = false; }
            }
            // The values are loaded after the unit buttons. If the saved mode is metres, the
            // switch first converts the designer default, and then the saved value, already in
            // metres, replaces it: at a 50 m cell the distance default of 5 becomes 250, and a
            // saved 300 then overwrites it.
            int iThresh = CSYS.iGetInt(cnameString, "THRESHDIST");
            if (iThresh != iDUMMY)
                distThresh.SetValue(iThresh);
            int angThresh = CSYS.iGetInt(cnameString, "THRESHANG");
            if (angThresh != iDUMMY)
                angleThresh.SetValue(angThresh);
            int voteThresh = CSYS.iGetInt(cnameString, "VOTERADIUS");
            if (voteThresh != iDUMMY)
                voteRange.SetValue(voteThresh);
        }

		/// <summary>
		/// Adds no checks of its own: the result and any error text in strINIError come only from
		/// the base form's validation.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError,
			bool bUseErrorProvider) 
		{
			bool rVal = true;

			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider)) 
			{
				rVal = false;
			}
			return rVal;
		}

		[CGXAttribute("")]
		public void Run()
		{
			// Starts as OK, so a run with no dialog shown goes straight on to Execute.
			DialogResult dlgResult = DialogResult.OK;

			try 
			{
				InitializeForm();

				// Without an interactive session the form is not shown and the saved settings are
				// run as loaded.
				if (CSYS.iInteractive() != 0)
				{
					dlgResult = ShowDialog();
				}
			} 
			catch (System.ApplicationException appEx) 
			{
				// An ApplicationException with an empty message counts as a silent cancel; any
				// other message aborts the GX.
				if (appEx.Message.Length > 0) 
				{
					CSYS.Abort(appEx.Message);
				} 
				else 
				{
					dlgResult = DialogResult.Cancel;
				}
			} 
			catch (Exception e) 
			{
				// Any other exception aborts with the form's name and the exception message.
				CSYS.Abort("Failure in the \"" + this.Name +
					"\" GX.NET Form (" + e.Message + ")");
			}

			if (dlgResult == DialogResult.OK)
			{
				try
				{
					this.Execute();
				}
				catch (Exception exc)
				{
					// Execution errors with an empty message end the run without an abort.
					if (exc.Message.Length > 0)
                    {
                        CSYS.Abort(exc.Message);
                    }
                }
			}
		}

		/// <summary>
		/// The native routine that computes the density. Its distance and radius arguments are in
		/// cells, because Execute converts any metre values first. outputGDB is 1 or 0, and the
		/// integer it returns is the status code handled in Execute.
		/// </summary>
		[DllImport("GARDERAGridAnalysisCore.dll" , CallingConvention = CallingConvention.Cdecl)]
        public static extern int structConDensityGX(
                IntPtr GXPtr,
                string inputPath,
                string inputDBPath,
                string outputGRDPath,
                string outputDBPath,
                Int32 distThresh,
                Int32 angleThresh,
                Int32 voteRadius,
                Int32 outputGDB);

        void Execute()
        {
            //retrieve values from input form
            string dbErr = string.Empty;
            // Validates again with the error provider off, so a failure comes back as text in
            // dbErr and is passed to CSYS.Abort.
            if (!bValidateDialog(ref dbErr, false))
            {
                CSYS.Abort(dbErr);
            }

            string gridinPath = inputFileControl.strFilePath();
            string dbinPath = inputDBControl.strFilePath();
            string gridoutPath = outputFileControl.strFilePath();
            // Empty here; it is filled below from the output grid path.
            string dboutPath = string.Empty;
            int distW = distThresh.iGetValue(); 
            int angW = angleThresh.iGetValue();
            int voteW = voteRange.iGetValue();
            // The same 1 or 0 is both stored as the setting and passed to the native call.
            int outGDB = gdbOutput.Checked ? 1 : 0;

            CSYS.SetString("STRUCTCONTACTGX", "INPUTFILE", gridinPath);
            CSYS.SetString("STRUCTCONTACTGX", "OUTPUTFILE", gridoutPath);
            CSYS.SetString("STRUCTCONTACTGX", "GDBFILE", dbinPath);
            CSYS.SetInt("STRUCTCONTACTGX", "THRESHDIST", distW);
            CSYS.SetInt("STRUCTCONTACTGX", "THRESHANG", angW);
            CSYS.SetInt("STRUCTCONTACTGX", "VOTERADIUS", voteW);
            CSYS.SetInt("STRUCTCONTACTGX", "OUTPUTGDB", outGDB);
            // The unit modes are stored as 1 for cells and 0 for metres, which is the test
            // InitializeForm applies when it reads them back.
            CSYS.SetInt("STRUCTCONTACTGX", "CELLMODE1", (cells.Checked)?1:0);
            CSYS.SetInt("STRUCTCONTACTGX", "CELLMODE2", (cells2.Checked) ? 1 : 0);

            // Saved settings keep the values as typed, in the unit shown, so this conversion to
            // cells must come after the CSYS writes. Integer division truncates: 125 m at a 50 m
            // cell gives 2 cells.
            if (meters.Checked)
            {
                int cDistW = distW / cellScale;
                distW = cDistW;
            }

            if (meters2.Checked)
            {
                int cVoteW = voteW / cellScale;
                voteW = cVoteW;
            }
            // The contact database path is the output grid path with qualifiers removed and the
            // extension forced to "gdb", e.g. "out.grd(GRD)" becomes "out.gdb"; it is built even
            // when no database is requested so both documents can be closed below.
            CSTR.IRemoveQualifiers(gridoutPath, ref dboutPath);
            CSTR.IFileExt(dboutPath, "gdb", ref dboutPath, 1);
            // Both outputs are removed from the project before the native call, so open documents
            // do not hold the files the routine overwrites.
            CPROJ.iRemoveDocument(gridoutPath);
            CPROJ.iRemoveDocument(dboutPath);

            // A return of 0 means success; -2, -3 and -10 are explained below.
            int result = structConDensityGX(ipGeo,gridinPath, dbinPath, gridoutPath, dboutPath,distW, angW, voteW, outGDB);
            if (result == 0) //success
            {
                // The database is added first; a failure there is reported but the grid is still
                // added.
                if (outGDB == 1)
                {
                    if ( CPROJ.iAddDocument(dboutPath, "Database", 1) != 0 )
                        CSYS.DisplayMessage("Unable to add output database to project", dboutPath);
                }
                if ( CPROJ.iAddDocument(gridoutPath, "Grid", 1)  != 0 )
                {
                    CSYS.DisplayMessage("Unable to add output grid to project", gridoutPath);
                    return;
                }
            }
            else
            {
                // On failure, any partial output that was written is still added back to the
                // project, with the flag set to 0 rather than 1; other error codes show no message
                // here.
                if (CSYS.iFileExist(dboutPath) == 1)
                    CPROJ.iAddDocument(dboutPath, "Database", 0);
                if (CSYS.iFileExist(gridoutPath) == 1)
                    CPROJ.iAddDocument(gridoutPath, "Grid", 0);
            
                switch(result)
                {
                    case -3:
                        CSYS.DisplayMessage("Error: Database with incorrect format", "Unexpected format for input database. \nDatabase is required to have a single line per lineation vector,\ncontaining two rows and two channels (X and Y).");
                        break;
                    case -2:
                        CSYS.DisplayMessage("Error: Data out of bounds", "Please check that the input grid is correctly matched to the line segments database.");
                        break;
                    case -10:
                        CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                        break;

                }
            }
        }

        /// <summary>
        /// The Apply button's DialogResult is OK, so unless it is reset here the form closes and
        /// Run goes on to Execute. An exception during validation is shown in a message box instead
        /// and also keeps the dialog open.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open after a failed check instead
                // of closing it with OK.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception exc)
            {
                if (exc.Message.Length > 0)
                {
                    MessageBox.Show(exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Clears the pending GX error so the user can correct the input and try again.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Opens a topic in a compiled help file given by a relative path.
        /// </summary>
        protected override void ShowHelp()
        {
            Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "StructureContact.html");
        }

        /// <summary>
        /// Reads the input grid's cell size and dimensions, then updates cellScale, minWinSize, the
        /// bounds of the distance and radius controls, and the scale label. It runs whenever the
        /// input path text changes.
        /// </summary>
        private void updateCellSize()
        {
            string inputGrid = inputFileControl.strFilePath();
            // When the grid file does not exist, cellScale and minWinSize keep their previous
            // values, first 1 and 100.
            CIMG gridH = null;
            // The grid is opened only to query its size and cell spacing, and is released at the
            // end of this method.
            if (CSYS.iFileExist(inputGrid) == 1)
            { gridH = CIMG.CreateFile(5, inputGrid, 0); }
            else
            {return;}

            double cellX = gridH.rQuery(Constant.IMG_QUERY_rDX);
            double cellY = gridH.rQuery(Constant.IMG_QUERY_rDY);
            // The smaller grid dimension caps the distance and radius, e.g. a 400 x 250 grid
            // limits both to 250 cells.
            minWinSize = Math.Min(gridH.iNX(), gridH.iNY());
            // Only the X cell size is used for conversion; non-square cells are reported, not
            // rejected.
            if (cellX != cellY)
            {
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            }

            // Cell size is truncated to whole metres and never below 1, so the later divisions by
            // cellScale cannot divide by zero; a 0.5 m cell gives 1, a 12.7 m cell gives 12.
            cellScale = Math.Max(1, (int)cellX);
            // Limits follow the unit currently selected: in metres every bound is scaled by
            // cellScale, so the radius minimum of 3 cells becomes 150 at a 50 m cell.
            int factor = (cells.Checked) ? 1 : cellScale;
            // Only the maximum of the distance changes here; its minimum stays 0 in either unit.
            distThresh.MaximumValue = factor * minWinSize;
            factor = (cells2.Checked) ? 1 : cellScale;
            voteRange.MinimumValue = factor * 3;
            voteRange.MaximumValue = factor * minWinSize;

            // For example, the label reads "Grid Cell Scale (1 cell : 50 meters)" at a 50 m cell.
            cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale.ToString() + " meters)";
            gridH.Dispose();
        }

        /// <summary>
        /// Only the distance is snapped again here; the radius keeps its value until the radius
        /// control loses focus.
        /// </summary>
        private void inputFileControl_TextChanged(object sender, EventArgs e)
        {
            updateCellSize();
            // The cell size may have changed, so the metre distance is snapped again to the new
            // cell size.
            distThresh_Leave(null, null);
        }

        /// <summary>
        /// Resets the distance maximum to minWinSize cells; the minimum stays 0.
        /// </summary>
        private void cells_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cells.Checked)
            {
                // Switching to cells divides and truncates, so a round trip can lose the
                // remainder: 130 m at a 50 m cell becomes 2 cells, then 100 m.
                distThresh.SetValue(distThresh.iGetValue() / cellScale);

                distThresh.MaximumValue = minWinSize;
            }
        }

        /// <summary>
        /// Multiplies the value by cellScale, so the designer default of 5 cells becomes 250 at a
        /// 50 m cell. The maximum becomes cellScale times minWinSize.
        /// </summary>
        private void meters_CheckedChanged(object sender, System.EventArgs e)
        {
            if (meters.Checked)
            {
                // Switching to metres always gives a whole multiple of cellScale, so the value
                // already sits on the rounding grid used on Leave.
                distThresh.SetValue(distThresh.iGetValue() * cellScale);
                distThresh.MaximumValue = cellScale * minWinSize;
            }
        }

        /// <summary>
        /// Converts the radius to cells and restores the 3-cell minimum: for example, 150 m at a 50
        /// m cell becomes 3 cells.
        /// </summary>
        private void cells2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cells2.Checked)
            {
                voteRange.SetValue(voteRange.iGetValue() / cellScale);
                voteRange.MinimumValue = 3;
                voteRange.MaximumValue = minWinSize;
            }
        }

        /// <summary>
        /// Converts the radius to metres and scales both bounds. For example, the designer default
        /// of 50 cells becomes 500 m at a 10 m cell, with the range 30 to 10 times minWinSize.
        /// </summary>
        private void meters2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (meters2.Checked)
            {
                voteRange.SetValue(voteRange.iGetValue() * cellScale);
                voteRange.MinimumValue = cellScale * 3;
                voteRange.MaximumValue = cellScale * minWinSize;
            }
        }
        
        /// <summary>
        /// Leaves a cell value unchanged, and at a cellScale of 1 any metre value is also
        /// unchanged, because the remainder is always 0. It is also called with null arguments
        /// after the input path changes.
        /// </summary>
        private void distThresh_Leave(object sender, EventArgs e)
        {
            if (meters.Checked)
            {
                int thresh = distThresh.iGetValue();
                int threshDiv = thresh / cellScale;
                // Rounds to the nearest multiple of the cell size, with an exact half rounding
                // down: at a 50 m cell, 126 becomes 150, 125 and 124 become 100.
                if (thresh % cellScale > cellScale / 2)
                    threshDiv += 1;
                distThresh.SetValue(threshDiv * cellScale);
            }
        }

        /// <summary>
        /// At a cellScale of 1 the remainder is always 0, so metre values pass through unchanged.
        /// </summary>
        private void voteRange_Leave(object sender, EventArgs e)
        {
            if (meters2.Checked)
            {
                int range = voteRange.iGetValue();
                // Same rounding as the distance threshold, applied to the voting radius when it is
                // in metres.
                int rangeDiv = range / cellScale;
                if (range % cellScale > cellScale / 2)
                    rangeDiv += 1;
                voteRange.SetValue(rangeDiv * cellScale);
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Builds the layout and sets the defaults used when no setting is saved. Both unit pairs
        /// start on cells, so the defaults of 5 for the distance and 50 for the radius are cell
        /// counts. The radius has a minimum of 3, the angle must lie from 0 to 90, and database
        /// output is checked. The input grid must exist while the output is chosen with a save
        /// browser. Apply returns OK and Cancel returns Cancel, which Run uses to decide whether to
        /// call Execute.
        /// </summary>
        private void InitializeComponent()
        {
            //Create components
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            outputFileControl = new FileEditControl();
            inputFileControl = new FileEditControl();
            this.outputLabel = new Label();
            this.inputLabel = new Label();
            this.inputDBControl = new FileEditControl();
            this.label1 = new Label();
            this.threshGroup = new GroupBoxControl();
            this.meters = new RadioButtonControl();
            this.cells = new RadioButtonControl();
            this.labelControl1 = new LabelControl();
            this.labelControl8 = new LabelControl();
            this.angleThresh = new EditIntControl();
            this.labelControl4 = new LabelControl();
            this.distThresh = new EditIntControl();
            this.cellScaleString = new LabelControl();
            this.influenceGroup = new GroupBoxControl();
            this.labelControl2 = new LabelControl();
            this.meters2 = new RadioButtonControl();
            this.cells2 = new RadioButtonControl();
            this.voteRange = new EditIntControl();
            this.groupBoxControl1 = new GroupBoxControl();
            this.gdbOutput = new CheckBoxControl();
            this.m_panelButtons.SuspendLayout();
            this.threshGroup.SuspendLayout();
            this.influenceGroup.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 303);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(389, 47);
            this.m_panelButtons.TabIndex = 6;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right)))); 
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new Point(215, 12);
            this.m_btnOK.Margin = new Padding(2, 10, 2, 5);
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.Size = new Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "&Apply";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            //
            this.m_btnCancel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));            
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Location = new Point(294, 12);
            this.m_btnCancel.Margin = new Padding(2, 10, 2, 5);
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Size = new Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "&Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustExist = FileMustExistEnum.No;
            this.outputFileControl.FileOpenSave = FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new FileFilters[] {
                                                                         FileFilters.All                                                     };
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(166, 63);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(212, 21);
            this.outputFileControl.TabIndex = 2;
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = FileMustExistEnum.Yes;
            this.inputFileControl.Filters = new FileFilters[] {
                                                                        FileFilters.All                                                    };
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(166, 12);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(213, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(23, 64);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(32, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 10;
            this.inputLabel.Text = "Input Filename (grid)";

            // 
            // inputDBControl
            // 
            this.inputDBControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inputDBControl.ErrorProviderBuddy = null;
            this.inputDBControl.Filters = new FileFilters[] {
                                                                        FileFilters.DataBase                                                    };
            this.inputDBControl.Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.inputDBControl.Location = new System.Drawing.Point(166, 37);
            this.inputDBControl.Name = "inputDBControl";
            this.inputDBControl.Size = new System.Drawing.Size(212, 21);
            this.inputDBControl.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "Line Segments (database)";
            // 
            // threshGroup
            // 
            this.threshGroup.Controls.Add(this.meters);
            this.threshGroup.Controls.Add(this.cells);
            this.threshGroup.Controls.Add(this.labelControl1);
            this.threshGroup.Controls.Add(this.labelControl8);
            this.threshGroup.Controls.Add(this.angleThresh);
            this.threshGroup.Controls.Add(this.labelControl4);
            this.threshGroup.Controls.Add(this.distThresh);
            this.threshGroup.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.threshGroup.Location = new System.Drawing.Point(6, 109);
            this.threshGroup.Name = "threshGroup";
            this.threshGroup.Size = new System.Drawing.Size(373, 77);
            this.threshGroup.TabIndex = 3;
            this.threshGroup.TabStop = false;
            this.threshGroup.Text = "Contact Validation";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = iDUMMY;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(264, 19);
            this.meters.MaximumSize = new Size(0, 0);
            this.meters.MinimumSize = new Size(0, 0);
            this.meters.Name = "meters";
            this.meters.RealMaximumSize = new Size(0, 0);
            this.meters.RealMinimumSize = new Size(0, 0);
            this.meters.Size = new Size(58, 17);
            this.meters.TabIndex = 2;
            this.meters.Text = "meters";
            // 
            // cells
            // 
            this.cells.AutoSize = true;
            this.cells.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cells.Checked = true;
            this.cells.EnumValue = iDUMMY;
            this.cells.ErrorProviderBuddy = null;
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cells.Location = new System.Drawing.Point(216, 19);
            this.cells.MaximumSize = new Size(0, 0);
            this.cells.MinimumSize = new Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new Size(0, 0);
            this.cells.RealMinimumSize = new Size(0, 0);
            this.cells.Size = new Size(45, 17);
            this.cells.TabIndex = 1;
            this.cells.Text = "cells";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = null;
            this.labelControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(215, 50);
            this.labelControl1.Margin = new Padding(0, 0, 3, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(46, 13);
            this.labelControl1.TabIndex = 50;
            this.labelControl1.Text = "degrees";
            // 
            // labelControl8
            // 
            this.labelControl8.BuddyControl = null;
            this.labelControl8.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Location = new System.Drawing.Point(34, 50);
            this.labelControl8.Margin = new Padding(0, 0, 3, 0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(93, 13);
            this.labelControl8.TabIndex = 27;
            this.labelControl8.Text = "Angle Deviation >";
            // 
            // angleThresh
            // 
            this.angleThresh.DefaultValue = 30;
            this.angleThresh.ErrorProviderBuddy = null;
            this.angleThresh.Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.angleThresh.Location = new System.Drawing.Point(132, 47);
            this.angleThresh.MaximumLength = 32767;
            this.angleThresh.MaximumValue = 90;
            this.angleThresh.MaximumValueInclusive = true;
            this.angleThresh.MinimumValue = 0;
            this.angleThresh.MinimumValueInclusive = true;
            this.angleThresh.Name = "angleThresh";
            this.angleThresh.Size = new System.Drawing.Size(76, 21);
            this.angleThresh.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = null;
            this.labelControl4.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Location = new System.Drawing.Point(45, 22);
            this.labelControl4.Margin = new Padding(0, 0, 3, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(82, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Proximity within";
            // 
            // distThresh
            // 
            this.distThresh.DefaultValue = 5;
            this.distThresh.ErrorProviderBuddy = null;
            this.distThresh.Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.distThresh.Location = new System.Drawing.Point(132, 19);
            this.distThresh.MaximumLength = 32767;
            this.distThresh.MaximumValue = 999999999;
            this.distThresh.MaximumValueInclusive = true;
            this.distThresh.MinimumValue = 0;
            this.distThresh.MinimumValueInclusive = true;
            this.distThresh.Name = "distThresh";
            this.distThresh.Size = new System.Drawing.Size(76, 21);
            this.distThresh.TabIndex = 0;
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(8, 90);
            this.cellScaleString.Margin = new Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new Size(82, 14);
            this.cellScaleString.TabIndex = 58;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // influenceGroup
            // 
            this.influenceGroup.Controls.Add(this.labelControl2);
            this.influenceGroup.Controls.Add(this.meters2);
            this.influenceGroup.Controls.Add(this.cells2);
            this.influenceGroup.Controls.Add(this.voteRange);
            this.influenceGroup.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.influenceGroup.Location = new System.Drawing.Point(6, 192);
            this.influenceGroup.Name = "influenceGroup";
            this.influenceGroup.Size = new System.Drawing.Size(372, 51);
            this.influenceGroup.TabIndex = 4;
            this.influenceGroup.TabStop = false;
            this.influenceGroup.Text = "Contact Voting Influence";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = null;
            this.labelControl2.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(73, 22);
            this.labelControl2.Margin = new Padding(0, 0, 3, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(39, 13);
            this.labelControl2.TabIndex = 57;
            this.labelControl2.Text = "Radius";
            // 
            // meters2
            // 
            this.meters2.AutoSize = true;
            this.meters2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.meters2.EnumValue = iDUMMY;
            this.meters2.ErrorProviderBuddy = null;
            this.meters2.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.meters2.Location = new System.Drawing.Point(264, 19);
            this.meters2.MaximumSize = new Size(0, 0);
            this.meters2.MinimumSize = new Size(0, 0);
            this.meters2.Name = "meters2";
            this.meters2.RealMaximumSize = new Size(0, 0);
            this.meters2.RealMinimumSize = new Size(0, 0);
            this.meters2.Size = new Size(58, 17);
            this.meters2.TabIndex = 2;
            this.meters2.Text = "meters";
            // 
            // cells2
            // 
            this.cells2.AutoSize = true;
            this.cells2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cells2.Checked = true;
            this.cells2.EnumValue = iDUMMY;
            this.cells2.ErrorProviderBuddy = null;
            this.cells2.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cells2.Location = new System.Drawing.Point(216, 19);
            this.cells2.MaximumSize = new Size(0, 0);
            this.cells2.MinimumSize = new Size(0, 0);
            this.cells2.Name = "cells2";
            this.cells2.RealMaximumSize = new Size(0, 0);
            this.cells2.RealMinimumSize = new Size(0, 0);
            this.cells2.Size = new Size(45, 17);
            this.cells2.TabIndex = 1;
            this.cells2.Text = "cells";
            // 
            // voteRange
            // 
            this.voteRange.DefaultValue = 50;
            this.voteRange.ErrorProviderBuddy = null;
            this.voteRange.Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.voteRange.Location = new System.Drawing.Point(117, 19);
            this.voteRange.MaximumLength = 32767;
            this.voteRange.MaximumValue = 999999999;
            this.voteRange.MaximumValueInclusive = true;
            this.voteRange.MinimumValue = 3;
            this.voteRange.MinimumValueInclusive = true;
            this.voteRange.Name = "voteRange";
            this.voteRange.Size = new System.Drawing.Size(91, 21);
            this.voteRange.TabIndex = 0;
            // 
            // groupBoxControl1
            // 
            this.groupBoxControl1.Controls.Add(this.gdbOutput);
            this.groupBoxControl1.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxControl1.Location = new System.Drawing.Point(6, 249);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.Size = new System.Drawing.Size(372, 45);
            this.groupBoxControl1.TabIndex = 5;
            this.groupBoxControl1.TabStop = false;
            this.groupBoxControl1.Text = "Output Options";
            // 
            // gdbOutput
            // 
            this.gdbOutput.AutoSize = true;
            this.gdbOutput.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gdbOutput.Checked = true;
            this.gdbOutput.CheckState = CheckState.Checked;
            this.gdbOutput.ErrorProviderBuddy = null;
            this.gdbOutput.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gdbOutput.Location = new System.Drawing.Point(111, 18);
            this.gdbOutput.MaximumSize = new Size(0, 0);
            this.gdbOutput.MinimumSize = new Size(0, 0);
            this.gdbOutput.Name = "gdbOutput";
            this.gdbOutput.RealMaximumSize = new Size(0, 0);
            this.gdbOutput.RealMinimumSize = new Size(0, 0);
            this.gdbOutput.Size = new Size(161, 17);
            this.gdbOutput.TabIndex = 0;
            this.gdbOutput.Text = "Generate Contact Database";
            // 
            // COD
            // 
            this.AcceptButton = m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = m_btnCancel;
            this.ClientSize = new System.Drawing.Size(389, 350);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.influenceGroup);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.threshGroup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.inputDBControl);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "COD";
            this.Text = "Contact Occurrence Density";
            this.m_panelButtons.ResumeLayout(false);
            this.threshGroup.ResumeLayout(false);
            this.threshGroup.PerformLayout();
            this.influenceGroup.ResumeLayout(false);
            this.influenceGroup.PerformLayout();
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

         #endregion
	}
}
