/*
 * A form that collects an input grid, an output grid name and a wavelength sequence, then passes
 * them to the native compressDynamicRangeGX routine and adds the resulting grids to the project.
 * Run restores the saved settings, shows the dialog when the session is interactive, and calls
 * Execute only on an OK result. Event handlers keep the Minimum and Maximum boxes in step with the
 * input grid's cell size and the chosen units. They also rebuild the shared wavelengths list and
 * show it in the read-only result box. Execute reads that list rather than recomputing it, so the
 * handlers must have run after the last edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System.IO;

namespace GridAnalysis
{
	public class DRC : BaseForm
	{
		private System.ComponentModel.IContainer components;

		private PanelControl m_panelButtons;

		private ButtonControl m_btnOK;

		private ButtonControl m_btnCancel;

		private Label label1;
		private Label label3;
		private EditIntControl wavelengthStart;
		
		private FileEditControl outputFileControl;
		private FileEditControl inputFileControl;

		private EditIntControl wavelengthEnd;
		private EditIntControl wavelengthSub;

		private Label label2;
		private Label inputLabel;
        private Label outputLabel;
        private GroupBoxControl filterSizeGroup;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private LabelControl cellScaleString;
        private Label label4;
        private TextBox resultWaves;
        private Label label5;

        /// <summary>
        /// Meters per grid cell, set by updateCellSize from the input grid. It stays 1 until a grid
        /// is read, and every meter-to-cell conversion in this class divides by it.
        /// </summary>
        private int cellScale = 1;
        /// <summary>
        /// Smaller of the input grid's column and row counts, used as the upper bound of the
        /// wavelength boxes. Before any grid is read it is 10, which equals the cells-mode minimum.
        /// </summary>
        private int minWinSize = 10;

        /// <summary>
        /// Host pointer taken by the second constructor and passed unchanged to the native routine.
        /// </summary>
        private IntPtr ipGeo = IntPtr.Zero;
        /// <summary>
        /// Wavelengths in display units (cells or meters). updateWaveRange rebuilds it, and Execute
        /// reads it to name the outputs and fill the native arrays.
        /// </summary>
        private List<int> wavelengths = new List<int>();

		/// <summary>
		/// This constructor only builds the controls and attaches none of the change or Leave
		/// handlers, so the wavelength list and cell scale are never refreshed on a form made this
		/// way.
		/// </summary>
		public DRC()
		{
			InitializeComponent();
		}

		public DRC(IntPtr pGeo)
			: base(pGeo)
		{
			this.ipGeo = pGeo;
			InitializeComponent();

            // Handlers are attached after InitializeComponent, so the designer's own initial
            // settings, such as checking cells, do not run them.
            inputFileControl.TextChanged += new EventHandler(inputFileControl_TextChanged);
            wavelengthStart.Leave += new EventHandler(wavelengthStart_Leave);
            wavelengthEnd.Leave += new EventHandler(wavelengthEnd_Leave);
            wavelengthSub.Leave += new EventHandler(wavelengthSub_Leave);

            cells.CheckedChanged += new EventHandler(cells_CheckedChanged);
            meters.CheckedChanged += new EventHandler(meters_CheckedChanged);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override void InitializeForm()
		{
			// This is the OnRun function.  Any initialization before the dialog box appears
			// needs to be done here.  NOTE!!  This overrides the base InitializeForm method
			// and should always be called by using base.InitializeForm() before any other code
			// (except this comment block, its ok to put it before the base call)
			base.InitializeForm();

            // One buffer is reused for both the input and the output path read from the settings.
            string inputFilename = "";

            // Load files paths

            CSYS.GtString("DRCGX", "INPUTFILE", ref inputFilename);
            inputFileControl.SetFilePath(inputFilename);

            CSYS.GtString("DRCGX", "OUTPUTFILE", ref inputFilename);
            outputFileControl.SetFilePath(inputFilename);
            
			int start_ = CSYS.iGetInt("DRCGX", "WAVESTART");
            int end_ = CSYS.iGetInt("DRCGX", "WAVEEND");
            int sub_ = CSYS.iGetInt("DRCGX", "WAVESUB");
            // CELLMODE is 1 for cells and any other stored value for meters, matching what Execute
            // writes.
            int mode = CSYS.iGetInt("DRCGX", "CELLMODE");

            // iDUMMY (-2147483647) is what iGetInt returns for a key that is missing. In that
            // case the designer default stays in place: cells mode, 10, 10 and 1.
            if (mode != CSYS.iDUMMY)
            {
                // The mode is applied before the saved values. Checking a radio button runs its
                // CheckedChanged handler, which rescales and rebounds the values already in the
                // boxes, and the SetValue calls below then replace them with the saved ones.
                if (mode == 1) { cells.Checked = true; }
                else meters.Checked = true;
            }
           
			if(start_ != CSYS.iDUMMY) {wavelengthStart.SetValue(start_);}
            if(end_ != CSYS.iDUMMY) {wavelengthEnd.SetValue(end_);}
            if(sub_ != CSYS.iDUMMY) {wavelengthSub.SetValue(sub_);}

            // Rebuilds the wavelength list and sets whether Maximum is enabled, so both match the
            // restored values even if the user changes nothing.
            wavelengthSub_Leave(null, null);
		}

		/// <summary>
		/// Adds no checks of its own; the result is whatever the base validation returns.
		/// </summary>
		public override bool bValidateDialog( ref string strINIError, bool bUseErrorProvider )
		{
			// Validate the dialog contents before INI file is updated by base class CBaseForm. 
			// If all supplied information is OK, true is returned and INI file is updated by the 
			// base class.  If some information is bad, false is returned and INI file is not updated.
			System.Boolean bOkToTransfer = true;
			if( !base.bValidateDialog( ref strINIError, bUseErrorProvider ) )
				bOkToTransfer = false;

			return bOkToTransfer;
		}

		[CGXAttribute("")]
		public void Run()
		{
			// Starts as OK so that a non-interactive run, which never shows the dialog, goes
			// straight to Execute.
			DialogResult diagres = DialogResult.OK;
			try
			{
				InitializeForm();
				// If work is supposed to be interactive, show dialog
				// Otherwise jump to the execution
				if (CSYS.iInteractive() != 0)
					diagres = ShowDialog();
			}																			
			catch( ApplicationException expApp )	// Application (dialog class) initiated exception
			{
				// An ApplicationException with an empty message is treated as a quiet cancel,
				// while one with text aborts with that text.
				if( expApp.Message.Length > 0 )
					CSYS.Abort( expApp.Message ); // Any exception here triggers alert (below)
				else
					diagres = DialogResult.Cancel;
			}
			catch( Exception exp ) // Any exception here triggers Ixritra alert
			{
				CSYS.Abort( "Failure in the \"" + this.Name + "\" GX.NET Form (" + exp.Message + ")" );
			}

			// Work is done and dialog is closed.  Perform the actual work of the function
			if( diagres == DialogResult.OK )
			{
				try
				{
					Execute();
				}
				catch( Exception exp ) // Any exception here triggers Ixritra alert
				{
					if( exp.Message.Length > 0 )
						CSYS.Abort( exp.Message );
				}
			}
		}

		private void Execute()
		{
			string strINIError = string.Empty;

			// Validation runs again here because a non-interactive run skips the dialog and its OK
			// button.
			if( !bValidateDialog( ref strINIError, false ) )
				CSYS.Abort( strINIError );
			
			// Get the controls state
			string inputGrid = inputFileControl.strFilePath();
			string outputGrid = outputFileControl.strFilePath();
			int start_ = wavelengthStart.iGetValue();
            int end_ = wavelengthEnd.iGetValue();
			int sub_ = wavelengthSub.iGetValue();
			
			// Save the state to the INI file
			CSYS.SetString("DRCGX", "INPUTFILE" , inputGrid);
            CSYS.SetString("DRCGX", "OUTPUTFILE", outputGrid);
            CSYS.SetInt("DRCGX", "WAVESTART",  start_);
            CSYS.SetInt("DRCGX", "WAVEEND", end_);
            CSYS.SetInt("DRCGX", "WAVESUB", sub_);
            CSYS.SetInt("DRCGX", "CELLMODE", cells.Checked ? 1 : 0);
            
			if (meters.Checked)
			{
				start_ = start_ / cellScale;
				end_ = end_ / cellScale;
			}

            try
            {
                string[] outputArray;
                string strFolder = "", strDevice = "", strDocExt = "";
                string strFilename1 = "", strFilename = "";
                string strExt1 = "", strPath = "";

                // The output path is split into its parts once, and each output name below is
                // rebuilt from these parts with only the file name changed.
                CSTR.IFileNamePart(outputGrid, ref strDevice, 3);
                CSTR.IFileNamePart(outputGrid, ref strFolder, 2);
                CSTR.IFileNamePart(outputGrid, ref strDocExt, 4);

                CSTR.IFileNamePart(outputGrid, ref strFilename1, 0);
                CSTR.IFileNamePart(outputGrid, ref strExt1, 1);

                string extension = "";

                outputArray = new string[wavelengths.Count];
                int[] intArray = new int[wavelengths.Count];
                int index = 0;

                foreach (int size in wavelengths)
				{

                    // Each output gets the base file name plus an underscore and the formatted
                    // wavelength, giving one output path per list entry in list order.
                    CSTR.IStrcpy(ref strFilename, strFilename1);
                    CSTR.IStrcat(ref strFilename, "_");

                    CSTR.IFormatI(size, ref extension, 1040);
                    CSTR.IStrcat(ref strFilename, extension);

                    CSTR.IFileCombineParts(strDevice, strFolder, strFilename, strExt1, strDocExt, ref strPath);

                    // Any document already in the project under this path is removed before the
                    // native call writes the file.
                    CPROJ.iRemoveDocument(strPath);

                    outputArray[index] = strPath;
                    // The native routine receives wavelengths in cells. In meters mode each is
                    // divided by cellScale, so 300 m at 30 m per cell becomes 10.
                    intArray[index] = meters.Checked ? size / cellScale : size;
                
                    index += 1;
				}

                // Status 0 is treated as success and -10 gets an out-of-memory message below; any
                // other value only changes how outputs are added.
                int status = DRC.compressDynamicRangeGX(ipGeo, inputGrid, outputArray, intArray, wavelengths.Count);

				for (index = 0; index<wavelengths.Count; index++)
                {
                    // On success every output is added with flag 1, and a message is shown for
                    // each one that cannot be added.
                    if (status == 0)
                    {
                        if (CPROJ.iAddDocument(outputArray[index], "Grid", 1) != 0)
                        {
                            CSYS.DisplayMessage("Unable to add output grid to project", outputArray[index]);
                        }
                    }
                    else if (CSYS.iFileExist(outputArray[index]) == 1)
                    {
                        // On any other status only outputs that exist on disk are added, with flag
                        // 0 and no message.
                        CPROJ.iAddDocument(outputArray[index], "Grid", 0);
					}
				}

				if (status == -10)
                {
                     CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");

				}
            }
            catch (Exception exp)
            {
                // Exceptions are shown here rather than passed back to Run, so an error in this
                // block does not abort.
                CSYS.DisplayMessage("ERROR", exp.ToString());
            }
		}

		/// <summary>
		/// A validation failure sets DialogResult to None, which keeps the dialog open instead of
		/// closing with the button's OK result. An exception does the same after showing its
		/// message and clearing the error.
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
                if(!base.bValidateDialog()) {DialogResult = DialogResult.None; return;}
			}	
			catch ( Exception exp )
			{
				if( exp.Message.Length > 0 ) 
					System.Windows.Forms.MessageBox.Show( exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand );
				CSYS.iClearErrAP();
				DialogResult = DialogResult.None;
			}
		}

		protected override void ShowHelp()
		{
			Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "DynamicRangeCompression.html");
		}

        // Event Handlers

        private void inputFileControl_TextChanged(object sender, EventArgs e)
        {
            // The cell size is refreshed first because the Leave handlers below round to multiples
            // of cellScale.
            updateCellSize();

            // force start and end values to be valid
            wavelengthStart_Leave(null, null);
            wavelengthEnd_Leave(null, null);
        }

        private void cells_CheckedChanged(object sender, EventArgs e)
        {
            if (cells.Checked)
            {
                // Converts meter values back to cells by integer division, so 330 at 30 per cell
                // gives 11, then bounds both boxes to 10 through minWinSize cells.
                wavelengthStart.SetValue(wavelengthStart.iGetValue() / cellScale);
                wavelengthStart.MinimumValue = 10;
                wavelengthStart.MaximumValue = minWinSize;

                wavelengthEnd.SetValue(wavelengthEnd.iGetValue() / cellScale);
                wavelengthEnd.MinimumValue = 10;
                wavelengthEnd.MaximumValue = minWinSize;

                updateWaveRange();
            }
        }

        private void meters_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers run when the choice changes, but each acts only when its own
            // button becomes checked, so the conversion happens once.
            if (meters.Checked)
            {
                // Multiplies cell values by cellScale and bounds both boxes to 10 through
                // minWinSize cells expressed in meters, so 10 cells at 30 per cell becomes 300.
                wavelengthStart.SetValue(wavelengthStart.iGetValue() * cellScale);
                wavelengthStart.MinimumValue = cellScale * 10;
                wavelengthStart.MaximumValue = cellScale * minWinSize;

                wavelengthEnd.SetValue(wavelengthEnd.iGetValue() * cellScale);
                wavelengthEnd.MinimumValue = cellScale * 10;
                wavelengthEnd.MaximumValue = cellScale * minWinSize;

                updateWaveRange();
            }
        }

        private void wavelengthStart_Leave(object sender, EventArgs e)
        {
            if (meters.Checked)
            {
                // Rounds to the nearest multiple of cellScale, with exact halves going down. At 30
                // per cell, 320 leaves remainder 20, which is above 15, so it becomes 330, while
                // 315 stays at 300.
                int v = wavelengthStart.iGetValue();
                int c = v / cellScale;

                if ((v % cellScale) > cellScale / 2) c += 1;
                wavelengthStart.SetValue(c * cellScale);
            }
            updateWaveRange();
        }

        private void wavelengthEnd_Leave(object sender, EventArgs e)
        {
            if (meters.Checked)
            {
                // Same rounding as wavelengthStart_Leave, applied to Maximum.
                int v = wavelengthEnd.iGetValue();
                int c = v / cellScale;

                if ((v % cellScale) > cellScale / 2) c += 1;
                wavelengthEnd.SetValue(c * cellScale);
            }
            updateWaveRange();
        }

        private void wavelengthSub_Leave(object sender, EventArgs e)
        {
            updateWaveRange();

            // With one scale or fewer only Minimum is used, so Maximum is disabled.
            if (wavelengthSub.iGetValue() <= 1)
            {
                wavelengthEnd.Enabled = false;
            }
            else
            {
                wavelengthEnd.Enabled = true;
            }
        }


        /// <summary>
        /// Rebuilds wavelengths from the three boxes and writes it, followed by the unit name, to
        /// the result box. Equal Minimum and Maximum, or a scale count of 1 or less, give just
        /// Minimum, and Minimum above Maximum gives an empty list, shown as UNDEFINED.
        /// </summary>
        private void updateWaveRange()
        {
            string output = "";

            int start_ = wavelengthStart.iGetValue();
            int end_ = wavelengthEnd.iGetValue();
            int sub_ = wavelengthSub.iGetValue();

            wavelengths.Clear();
            if (start_ == end_ || wavelengthSub.iGetValue() <= 1)
            {
                wavelengths.Add(start_);
            }
            else if (start_ < end_)
            {
                if (sub_ == 0)
                {
                    wavelengths.Add(start_);
                }
                else
                {
                    // The spacing is geometric: ratio is end/start raised to 1/(sub-1). For start
                    // 10, end 40 and sub 3, the ratio is 2 and the waves are 10, 20, 40.
                    double ratio = Math.Exp(Math.Log(end_ / (double)start_) / (float)(sub_ - 1));

                    for (int i = 0; i < sub_; i++)
                    {
                        int wave = (int)Math.Round(start_ * Math.Pow(ratio, i));
                        // Rounding can make terms equal. For start 2, end 3 and sub 4, the ratio
                        // is about 1.145, giving 2, 2.29, 2.62, 3, which round to 2, 2, 3, 3, and
                        // the list becomes 2, 3. So the list can be shorter than the scale count.
                        if (!wavelengths.Contains(wave))
                        {
                            wavelengths.Add(wave);
                        }
                    }
                }
			}

            if (wavelengths.Count == 0)
            {
                output = "UNDEFINED ";
            }
            else
            {
                foreach (int i in wavelengths)
                {
                    output += i;
                    output += " ";
                }
            }

            if (meters.Checked)
                output += "meters";
            else
                output += "cells";

            resultWaves.Text = output;

        }

        private void updateCellSize()
        {
            // Returns with no changes when the path is not an existing file, so the previous
            // cellScale and bounds stay.
            string path = inputFileControl.strFilePath();
            CIMG img = null;
            if (CSYS.iFileExist(path) == 1)
            {
                img = CIMG.CreateFile(5, path, 0);
            }
            else
            {
                return;
            }

            double cellWidth = img.rQuery(Constant.IMG_QUERY_rDX);
            double cellHeight = img.rQuery(Constant.IMG_QUERY_rDY);

            // This also fixes the upper bound that the radio handlers apply when the units change.
            minWinSize = Math.Min(img.iNX(), img.iNY());

            if (cellWidth != cellHeight)
            {
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            }

            // Only the cell width is used, truncated to a whole number. A width below 1 gives a
            // scale of 1 so the divisions in this class stay valid.
            cellScale = Math.Max(1, (int)cellWidth);

            // The new lower bound is two cells in the current units: 2 in cells mode, or 2 ×
            // cellScale in meters mode.
            int _tmp = cells.Checked ? 1 : cellScale;
            wavelengthStart.MinimumValue = _tmp * 2;
            wavelengthEnd.MinimumValue = _tmp * 2;
            
            cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale.ToString() + " meters)";

            img.Dispose();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            this.wavelengthStart = new Ixritra.GX.Controls.EditIntControl();
            this.filterSizeGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.resultWaves = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wavelengthSub = new Ixritra.GX.Controls.EditIntControl();
            this.label2 = new System.Windows.Forms.Label();
            this.wavelengthEnd = new Ixritra.GX.Controls.EditIntControl();
            this.label1 = new System.Windows.Forms.Label();
            this.meters = new Ixritra.GX.Controls.RadioButtonControl();
            this.cells = new Ixritra.GX.Controls.RadioButtonControl();
            this.cellScaleString = new Ixritra.GX.Controls.LabelControl();
            this.label5 = new System.Windows.Forms.Label();
            this.m_panelButtons.SuspendLayout();
            this.filterSizeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 237);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(342, 47);
            this.m_panelButtons.TabIndex = 3;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(168, 12);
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
            this.m_btnCancel.Location = new System.Drawing.Point(247, 12);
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
            this.outputFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.OUTPUT_FILE_MUST_BE_WRITABLE;
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.OUTPUT_FILE_MAY_BE_CREATED;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.FILE_SAVE_DIALOG;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {Ixritra.GX.Controls.Helpers.FileFilters.GRID};
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(155, 36);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(175, 21);
            this.outputFileControl.TabIndex = 1;
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.INPUT_FILE_MUST_EXIST_AND_BE_UNIQUE;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {Ixritra.GX.Controls.Helpers.FileFilters.GRID};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(155, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(175, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(12, 37);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(21, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 10;
            this.inputLabel.Text = "Input Filename (grid)";
            // 
            // wavelengthStart
            // 
            this.wavelengthStart.DefaultValue = 10;
            this.wavelengthStart.ErrorProviderBuddy = null;
            this.wavelengthStart.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.wavelengthStart.Location = new System.Drawing.Point(69, 20);
            this.wavelengthStart.MaximumLength = 32767;
            this.wavelengthStart.MaximumValue = 999999999;
            this.wavelengthStart.MaximumValueInclusive = true;
            this.wavelengthStart.MinimumValue = 1;
            this.wavelengthStart.MinimumValueInclusive = true;
            this.wavelengthStart.Name = "wavelengthStart";
            this.wavelengthStart.Size = new System.Drawing.Size(55, 21);
            this.wavelengthStart.TabIndex = 2;
            // 
            // filterSizeGroup
            // 
            this.filterSizeGroup.Controls.Add(this.resultWaves);
            this.filterSizeGroup.Controls.Add(this.label4);
            this.filterSizeGroup.Controls.Add(this.label3);
            this.filterSizeGroup.Controls.Add(this.wavelengthSub);
            this.filterSizeGroup.Controls.Add(this.label2);
            this.filterSizeGroup.Controls.Add(this.wavelengthEnd);
            this.filterSizeGroup.Controls.Add(this.label1);
            this.filterSizeGroup.Controls.Add(this.meters);
            this.filterSizeGroup.Controls.Add(this.cells);
            this.filterSizeGroup.Controls.Add(this.wavelengthStart);
            this.filterSizeGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterSizeGroup.Location = new System.Drawing.Point(12, 81);
            this.filterSizeGroup.Name = "filterSizeGroup";
            this.filterSizeGroup.Size = new System.Drawing.Size(318, 113);
            this.filterSizeGroup.TabIndex = 2;
            this.filterSizeGroup.TabStop = false;
            this.filterSizeGroup.Text = "Wavelength Sequence";
            // 
            // resultWaves
            // 
            this.resultWaves.Location = new System.Drawing.Point(147, 83);
            this.resultWaves.Name = "resultWaves";
            this.resultWaves.ReadOnly = true;
            this.resultWaves.Size = new System.Drawing.Size(162, 22);
            this.resultWaves.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "Resulting Wavelengths";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(148, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "Number of Scales";
            // 
            // wavelengthSub
            // 
            this.wavelengthSub.DefaultValue = 1;
            this.wavelengthSub.ErrorProviderBuddy = null;
            this.wavelengthSub.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.wavelengthSub.Location = new System.Drawing.Point(255, 56);
            this.wavelengthSub.MaximumLength = 32767;
            this.wavelengthSub.MaximumValue = 999999999;
            this.wavelengthSub.MaximumValueInclusive = true;
            this.wavelengthSub.MinimumValue = 1;
            this.wavelengthSub.MinimumValueInclusive = true;
            this.wavelengthSub.Name = "wavelengthSub";
            this.wavelengthSub.Size = new System.Drawing.Size(55, 21);
            this.wavelengthSub.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Maximum";
            // 
            // wavelengthEnd
            // 
            this.wavelengthEnd.DefaultValue = 10;
            this.wavelengthEnd.ErrorProviderBuddy = null;
            this.wavelengthEnd.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.wavelengthEnd.Location = new System.Drawing.Point(69, 56);
            this.wavelengthEnd.MaximumLength = 32767;
            this.wavelengthEnd.MaximumValue = 999999999;
            this.wavelengthEnd.MaximumValueInclusive = true;
            this.wavelengthEnd.MinimumValue = 1;
            this.wavelengthEnd.MinimumValueInclusive = true;
            this.wavelengthEnd.Name = "wavelengthEnd";
            this.wavelengthEnd.Size = new System.Drawing.Size(55, 21);
            this.wavelengthEnd.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Minimum";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = -2147483647;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(230, 19);
            this.meters.MaximumSize = new System.Drawing.Size(0, 0);
            this.meters.MinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Name = "meters";
            this.meters.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meters.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Size = new System.Drawing.Size(58, 17);
            this.meters.TabIndex = 1;
            this.meters.Text = "meters";
            // 
            // cells
            // 
            this.cells.AutoSize = true;
            this.cells.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cells.Checked = true;
            this.cells.EnumValue = -2147483647;
            this.cells.ErrorProviderBuddy = null;
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cells.Location = new System.Drawing.Point(169, 19);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 0;
            this.cells.Text = "cells";
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(12, 64);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 47;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 197);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(321, 26);
            this.label5.TabIndex = 49;
            this.label5.Text = "We suggest that the output of this plugin be viewed with a linear \r\ngreyscale dis" +
                "play method.";
            // 
            // DRC
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 284);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.filterSizeGroup);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "DRC";
            this.Text = "Dynamic Range Compression";
            this.m_panelButtons.ResumeLayout(false);
            this.filterSizeGroup.ResumeLayout(false);
            this.filterSizeGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Native entry point using the C calling convention. outputPaths and waves are parallel
		/// arrays and numWaves is their length; Execute builds all three from the same wavelengths
		/// list.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("GARDERAGridAnalysisCore.dll", EntryPoint = "compressDynamicRangeGX", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int compressDynamicRangeGX(IntPtr GXPtr, string inputPath, string[] outputPaths, int[] waves, int numWaves);
	}
}
