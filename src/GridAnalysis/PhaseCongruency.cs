/*
 * Collects the input and output grids, the smallest filter wavelength, the number of scales, the
 * orientation and the robustness, and passes them to a native phase congruency routine.
 * InitializeForm restores values saved under PHASECONGX. Run then hands control to Execute, which
 * saves the settings, converts metres to cells, prefills the follow-on tools, calls the routine
 * and adds the output grid to the project. The event handlers share cellScale and minWinSize, both
 * read from the input grid, to convert the filter size between cells and metres and to bound it.
 * After each change, updateFilterRange rebuilds the wavelength preview.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace GridAnalysis
{
	
	public class PhaseCongruency : BaseForm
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
        private LabelControl labelControl5;
        private EditStringControl filters;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private LabelControl cellScaleString;
		private GroupBoxControl orientGroup;
        private BetterComboBox orient;
		/// <summary>
		/// Whole-number cell width of the input grid, used as metres per cell. It starts at 1, so
		/// conversions change nothing until a grid has been read.
		/// </summary>
		private int cellScale = 1;
		/// <summary>
		/// Largest allowed smallest-wavelength in cells. It is 10 until updateCellSize sets it from
		/// the grid.
		/// </summary>
		private int minWinSize = 10;
        /// <summary>
        /// Handle given to the native routine. It stays zero when the parameterless constructor is
        /// used.
        /// </summary>
        private IntPtr ipGeo = IntPtr.Zero;

        /// <summary>
        /// Execute passes scales as nscale, the filter size in cells as minWaveLength, the
        /// orientation combo index (0 to 4) as orientation and robustness as k. Execute treats 0 as
        /// success and -10 as out of memory. The paths go through default string marshalling.
        /// </summary>
        [DllImport("GARDERAGridAnalysisCore.dll", CallingConvention = CallingConvention.Cdecl)]
		static public extern  Int32 phaseCongruencyGX(IntPtr GXPtr, string inputPath, string outputPath, Int32 nscale, Int32 minWaveLength, int orientation, double k);
        
		
		public PhaseCongruency()
		{
			this.InitializeComponent();
		}
		
		
		public PhaseCongruency(IntPtr pGeo)
			: base(pGeo)
		{
            // The handle is kept here for the native call, besides being given to the base form.
            ipGeo = pGeo;
			this.InitializeComponent();
			// These handlers are attached only in this constructor, so the parameterless form does
			// no unit conversion or live preview.
			inputFileControl.TextChanged += new EventHandler(inputFileControl_TextChanged);
			filterSize.Leave += new EventHandler(filterSize_Leave);
			scales.TextChanged += new EventHandler(scales_TextChanged);
			cells.CheckedChanged += new EventHandler(cells_CheckedChanged);
			meters.CheckedChanged += new EventHandler(meters_CheckedChanged);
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
		/// Reads each stored setting and applies it only when it differs from the dummy value, so
		/// controls without a stored setting keep their designer defaults.
		/// </summary>
		protected override void InitializeForm()
		{
			base.InitializeForm();
			
			string sTemp = "";
			
			// The same string is reused for both reads; GtString overwrites it each time.
			CSYS.GtString("PHASECONGX", "INPUTFILE", ref sTemp);
			inputFileControl.SetFilePath(sTemp);
			CSYS.GtString("PHASECONGX", "OUTPUTFILE", ref sTemp);
			outputFileControl.SetFilePath(sTemp);
			
			int iTemp1= CSYS.iGetInt("PHASECONGX", "MINSIZE");
			int iTemp2 = CSYS.iGetInt("PHASECONGX", "SCALES");
			int iTemp3 = CSYS.iGetInt("PHASECONGX", "ORIENT");
			double rTemp1 = CSYS.rGetReal("PHASECONGX", "ROBUSTNESS");
			int iTemp4 = CSYS.iGetInt("PHASECONGX", "CELLMODE");
			
			// A stored CELLMODE of 1 selects cells; any other stored value selects metres. With
			// nothing stored, the designer default (cells) is kept.
			if (iTemp4 != CSYS.iDUMMY)
			{
			if (iTemp4 == 1)
				cells.Checked = true;
				else
					meters.Checked = true;
			}
			
			// A stored orientation index is used as the combo index; otherwise "All Angles" is
			// chosen.
			if (iTemp3 != CSYS.iDUMMY)
			{
				orient.SelectedIndex = iTemp3;
			}
			else
			{
				orient.SelectedIndex = 0;
			}
						
			// The stored size is applied after the unit buttons are set. This way any rescaling
			// done by their CheckedChanged handlers is overwritten by the value as it was saved.
			if (iTemp1 != CSYS.iDUMMY)
			{
				filterSize.SetValue(iTemp1);
			}
			if (iTemp2 != CSYS.iDUMMY)
			{
				scales.SetValue(iTemp2);
			}
			if(rTemp1 != CSYS.rDUMMY)
			{
				robustness.SetValue(rTemp1);
			}
			
			// Refreshes the wavelength preview once the restored values are in place.
			updateFilterRange();
		}
		
		
		/// <summary>
		/// Adds no checks of its own; the result is the base form's validation.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bOK = true;
			
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				bOK = false;
			}

			return bOK;	//by default asume OK
		}
		
		
		[CGXAttribute("")]
		public void Run()
		{
			DialogResult dlgResult = DialogResult.OK;
			
			try
			{
				InitializeForm();
				// When not interactive, the stored settings are run without showing the dialog.
				if (CSYS.iInteractive() != 0)
				{
					dlgResult = ShowDialog();
				}
			}
			catch (ApplicationException exception)
			{
				// An ApplicationException with no message is treated as a cancel, not an abort.
				if (exception.Message.Length > 0)
					CSYS.Abort(exception.Message);
				else
					dlgResult = DialogResult.Cancel;
			}
			catch (Exception exception)
			{
				CSYS.Abort("Failure in the \"" + Name + "\" GX.NET Form (" + exception.Message + ")");
			}
			
			if (dlgResult == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception exception)
				{
					// An exception with an empty message ends the run silently.
					if (exception.Message.Length > 0)
						CSYS.Abort(exception.Message);
				}
			}
		
		}
		
		
		/// <summary>
		/// Must run after the dialog is accepted or skipped, because it reads every value from the
		/// controls.
		/// </summary>
		private void Execute()
		{
			string strError = string.Empty;
			if (!bValidateDialog(ref strError, false))
			{
				CSYS.Abort(strError);
			}
			
			string strInputFile = this.inputFileControl.strFilePath();
			string strOutputFile = this.outputFileControl.strFilePath();
			// Starts as the output path and is rewritten below into the threshold tool's output
			// name.
			string outputEdges = strOutputFile;
			string outputLines = "";
			string outputMeshFile = "";
			
			int iFilterWinSize = filterSize.iGetValue();
			int iScales = scales.iGetValue();
			int iOrientation = orient.SelectedIndex;
			double rRobustness = robustness.dGetValue();
			
			
			// Settings are stored before the unit conversion below, so the next dialog shows the
			// value as the user entered it, in the chosen unit.
			CSYS.SetString("PHASECONGX", "INPUTFILE", strInputFile);
			CSYS.SetString("PHASECONGX", "OUTPUTFILE", strOutputFile);
			CSYS.SetInt("PHASECONGX", "MINSIZE", iFilterWinSize);
			CSYS.SetInt("PHASECONGX", "SCALES", iScales);
			CSYS.SetInt("PHASECONGX", "ORIENT", iOrientation);
			CSYS.SetReal("PHASECONGX", "ROBUSTNESS", rRobustness);
			CSYS.SetInt("PHASECONGX", "CELLMODE", cells.Checked == true? 1 : 0);
		
			
			if (meters.Checked  == true)
			{
				// In metres mode the box holds metres, so dividing by cellScale gives the cells
				// the native routine expects; e.g. 250 m with 25 m cells gives 10 cells. Integer
				// division drops any remainder.
				iFilterWinSize = iFilterWinSize / cellScale;
			}
			
			//setup line fitting
			CSTR.IFileNamePart(outputEdges, ref outputMeshFile,  0);
			// The follow-on threshold tool writes to the output name with "_THRESH" appended to
			// its file-name part, e.g. edges.grd becomes edges_THRESH.grd.
			outputLines = outputMeshFile + "_THRESH";
			CSTR.IReplaceMatchString(ref outputEdges, outputMeshFile, outputLines);
			
			// Prefills the inputs of the follow-on tools, so they open with this run's grids.
			CSYS.SetString("NMSTHRESH", "INPUTFILE", strOutputFile);
			CSYS.SetString("NMSTHRESH", "OUTPUTFILE", outputEdges);
			CSYS.SetString("LINEFITGX", "INPUTFILE", strInputFile);
			CSYS.SetString("ORIENTENTGX", "INPUTFILE", strInputFile);
			CSYS.SetString("STRUCTCONTACTGX", "INPUTFILE", strInputFile);

			// Removes the output from the project before the native routine overwrites the file.
			Ixritra.Desktop.GXNet.CPROJ.iRemoveDocument(strOutputFile);
			// iFilterWinSize is in cells at this point, whichever unit the dialog showed.
			Int32 result = phaseCongruencyGX(ipGeo, strInputFile, strOutputFile, iScales, iFilterWinSize, iOrientation, rRobustness);
		
			if (result == 0)
			{
				// A nonzero return from adding the document is reported, and the method stops
				// there.
				if (CPROJ.iAddDocument(strOutputFile, "Grid", 1) != 0)
				{
					CSYS.DisplayMessage("Unable to add output grid to project", strOutputFile);
					return;
				}
			}
			else
			{
				// On failure, any partial output that exists is still added to the project.
				if(CSYS.iFileExist(strOutputFile) == 1)
					CPROJ.iAddDocument(strOutputFile, "Grid", 0);
			
				// -10 is the routine's out-of-memory code; other nonzero codes show no message.
				if (result == -10) //code for memory error
				{
					CSYS.DisplayMessage("Error: Out of Memory",
						"The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution." );
					return;                            
				}
			}
		}
		
		
		/// <summary>
		/// Run gets executed if user clicks OK in the dialog box
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
			// The OK button carries DialogResult.OK, so the form closes unless DialogResult is
			// reset to None, as both failure paths below do.
			try
			{
                // Keeps the dialog open on failed validation by clearing DialogResult.
                if (!base.bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
			catch (Exception exception)
			{
				//here we can handle the exception when user hits OK button   
				if (exception.Message.Length > 0)
				{
					MessageBox.Show(exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				CSYS.iClearErrAP();  //clear any previous errors
                this.DialogResult = System.Windows.Forms.DialogResult.None;
			}
			
			return;
		}
		
		
		/// <summary>
		/// Opens the PhaseCongruency page inside the relative help file path.
		/// </summary>
		protected override void ShowHelp()
		{
			string garderaHelp = "../hlp/GARDERA_GridAnalysisHelp.chm";
	        Help.ShowHelp(this, garderaHelp, "PhaseCongruency.html");
		}
		
		/// <summary>
		/// Runs on every change to the path text. updateCellSize returns early when no file exists
		/// at the path, leaving cellScale and the limits as they were.
		/// </summary>
		private void inputFileControl_TextChanged(object sender, EventArgs e)
		{
			updateCellSize();
			// A new input grid changes cellScale, so the filter size is re-snapped to it.
			filterSize_Leave(null, null);
		}
		
		/// <summary>
		/// A change in the scale count only refreshes the preview; the filter size limits stay as
		/// they are.
		/// </summary>
		private void scales_TextChanged(object sender, EventArgs e)
		{
			updateFilterRange();
			

		}
		
		/// <summary>
		/// Fires both when cells is checked and when it is unchecked. The conversion runs only on
		/// checking, for example 100 m with 25 m cells becomes 4 cells in the range 2 to
		/// minWinSize. The preview refresh runs either way.
		/// </summary>
		private void cells_CheckedChanged(object sender, EventArgs e)
		{
			if (cells.Checked == true)
			{
				// Converts the shown metres back to cells before narrowing the range, so the value
				// stays within the new limits.
				filterSize.SetValue(filterSize.iGetValue() / cellScale );
				filterSize.MinimumValue = 2;
				filterSize.MaximumValue = minWinSize;
			}
			updateFilterRange();
			
		}
		
		/// <summary>
		/// The maximum scales too: with minWinSize 200 and 25 m cells, the limit becomes 5000.
		/// </summary>
		private void meters_CheckedChanged(object sender, EventArgs e)
		{
			if (meters.Checked == true)
			{
				// Converts the shown cells to metres and scales the range to match, e.g. 4 cells
				// at 25 m becomes 100.
				filterSize.SetValue(filterSize.iGetValue() * cellScale );
				filterSize.MinimumValue = cellScale * 2;
				filterSize.MaximumValue = cellScale * minWinSize;
			}
			
			updateFilterRange();
		}

		private void filterSize_Leave(object sender, EventArgs e)
		{
			// Only metres mode needs snapping, because in cells mode the integer box already holds
			// whole cells. A remainder of exactly half rounds down: with cellScale 25, 262 leaves
			// 12, which is not above 12, so 250 is shown, while 263 gives 275.
			if (meters.Checked == true)
			{
				int filterSizeCells = filterSize.iGetValue();
				int filterSizeMeters = filterSizeCells / cellScale;
				// Rounds to the nearest whole number of cells, so the value stays a multiple of
				// cellScale; e.g. cellScale 25 and 260 gives 10 cells, 270 gives 11, so 275 is
				// shown.
				if (filterSizeCells % cellScale > cellScale/2)
					filterSizeMeters += 1;
				filterSize.SetValue(filterSizeMeters * cellScale);
			}
			
			updateFilterRange();
		}
		
		
		/// <summary>
		/// Lists each scale's wavelength in the current unit. Math.Pow yields a double, so the
		/// products are formatted as doubles, and whole values print with no decimals.
		/// </summary>
		private void updateFilterRange()
		{
            string filterValues = "";

            for (int s = 0; s < scales.iGetValue(); s++)
            {
                // Each scale doubles the wavelength: smallest 4 with 3 scales lists 4 8 16.
                filterValues += filterSize.iGetValue() * Math.Pow(2, s);
                filterValues += " ";
            }

            // shorten the range of filters due to space restriction
            if (filterValues.Length >= 25)
            {
                // The text ends in a space, so Split gives a trailing empty entry; that is why the
                // last two values sit at Length - 3 and Length - 2.
                string[] split = filterValues.Split();
                filterValues = "";
                filterValues += split[0] + " ";
                filterValues += split[1] + " ";
                filterValues += ".... ";
                filterValues += split[split.Length - 3] + " ";
                filterValues += split[split.Length - 2] + " ";
            }
            
			if (meters.Checked == true)
				filterValues += "meters";
			else
				filterValues += "cells";
			
			filters.SetValue(filterValues);
		}
		
		/// <summary>
		/// Sets cellScale, minWinSize, the filter size limits and the scale label from the input
		/// grid. It does not rescale the value in the box; filterSize_Leave re-snaps it afterwards.
		/// </summary>
		private void updateCellSize()
		{
            string inputFile = inputFileControl.strFilePath();
            CIMG Grid = null;
            if (CSYS.iFileExist(inputFile) == 1)
            {
                //setup grid from input grid
                Grid = CIMG.CreateFile(5, inputFile, 0);
            }
            else
            {
                return;
            }

            // Both sizes are read only to compare them; the width alone sets cellScale.
            double cellWidth = Grid.rQuery(Constant.IMG_QUERY_rDX);
            double cellHeight = Grid.rQuery(Constant.IMG_QUERY_rDY);

			// The largest smallest-wavelength allowed is the shorter grid side, in cells.
			minWinSize = Math.Min(Grid.iNX(), Grid.iNY());
			
            if (cellWidth != cellHeight)
            	CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
						
			// The cell width is truncated to a whole number, and anything below 1 is raised to 1,
			// so the divisions and modulo by cellScale never see zero.
			cellScale = (int)cellWidth;
			if (cellScale < 1)
				cellScale = 1;
			
			// The limits follow the current unit: in cells the minimum is 3, in metres it is 3
			// cells' worth, e.g. 75 with 25 m cells.
			int multiplyScale = (cells.Checked == true? 1 : cellScale);
			filterSize.MinimumValue = multiplyScale * 3;
			filterSize.MaximumValue = multiplyScale * minWinSize;
			
			cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale.ToString() + " meters)";
			
			Grid.Dispose();
		}
		
		/// <summary>
		/// Sets the designer defaults. The filter size defaults to 4 with limits 3 to 999999999
		/// until a grid is read, scales range 3 to 8 with a default of 3, robustness ranges 0 to
		/// 100 with a default of 5, and cells is checked. The five orientation entries supply the
		/// index that is saved and passed to the native routine. The Apply button is the
		/// AcceptButton and Cancel is the CancelButton.
		/// </summary>
		private void InitializeComponent() {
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
            this.cellScaleString = new Ixritra.GX.Controls.LabelControl();
            this.orientGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.orient = new Ixritra.GX.Controls.BetterComboBox();
            this.m_panelButtons.SuspendLayout();
            this.filterSizeGroup.SuspendLayout();
            this.robustnessGroup.SuspendLayout();
            this.orientGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 255);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(366, 47);
            this.m_panelButtons.TabIndex = 5;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(192, 12);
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
            this.m_btnCancel.Location = new System.Drawing.Point(271, 12);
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
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.No;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(-1))};
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(154, 36);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(200, 21);
            this.outputFileControl.TabIndex = 1;
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Yes;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(-1))};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(154, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(200, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(11, 37);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 13;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(20, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 10;
            this.inputLabel.Text = "Input Filename (grid)";
            // 
            // filterSize
            // 
            this.filterSize.DefaultValue = 4;
            this.filterSize.ErrorProviderBuddy = null;
            this.filterSize.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.filterSize.Location = new System.Drawing.Point(152, 19);
            this.filterSize.MaximumLength = 32767;
            this.filterSize.MaximumValue = 999999999;
            this.filterSize.MaximumValueInclusive = true;
            this.filterSize.MinimumValue = 3;
            this.filterSize.MinimumValueInclusive = true;
            this.filterSize.Name = "filterSize";
            this.filterSize.Size = new System.Drawing.Size(66, 21);
            this.filterSize.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(43, 22);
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
            this.filterSizeGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterSizeGroup.Location = new System.Drawing.Point(11, 87);
            this.filterSizeGroup.Name = "filterSizeGroup";
            this.filterSizeGroup.Size = new System.Drawing.Size(343, 106);
            this.filterSizeGroup.TabIndex = 2;
            this.filterSizeGroup.TabStop = false;
            this.filterSizeGroup.Text = "Filter Sizes";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = GeoEngine.Core.GXNet.CSYS.iDUMMY;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(277, 21);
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
            this.cells.EnumValue = GeoEngine.Core.GXNet.CSYS.iDUMMY;
            this.cells.ErrorProviderBuddy = null;
            this.cells.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cells.Location = new System.Drawing.Point(228, 21);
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
            this.filters.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.filters.Location = new System.Drawing.Point(152, 72);
            this.filters.Name = "filters";
            this.filters.Size = new System.Drawing.Size(180, 21);
            this.filters.TabIndex = 59;
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = null;
            this.labelControl5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Location = new System.Drawing.Point(3, 75);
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
            this.scales.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.scales.Location = new System.Drawing.Point(152, 45);
            this.scales.MaximumLength = 32767;
            this.scales.MaximumValue = 8;
            this.scales.MaximumValueInclusive = true;
            this.scales.MinimumValue = 3;
            this.scales.MinimumValueInclusive = true;
            this.scales.Name = "scales";
            this.scales.Size = new System.Drawing.Size(66, 21);
            this.scales.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = null;
            this.labelControl3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Location = new System.Drawing.Point(30, 48);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(117, 13);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "Number of Filter Scales";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = null;
            this.labelControl2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(13, 22);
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
            this.robustnessGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.robustnessGroup.Location = new System.Drawing.Point(11, 199);
            this.robustnessGroup.Name = "robustnessGroup";
            this.robustnessGroup.Size = new System.Drawing.Size(175, 51);
            this.robustnessGroup.TabIndex = 3;
            this.robustnessGroup.TabStop = false;
            this.robustnessGroup.Text = "Congruency Robustness";
            // 
            // robustness
            // 
            this.robustness.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.robustness.ButtonImage = null;
            this.robustness.DefaultValue = 5;
            this.robustness.ErrorProviderBuddy = null;
            this.robustness.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.robustness.Location = new System.Drawing.Point(90, 19);
            this.robustness.MaximumLength = 32767;
            this.robustness.MaximumValue = 100;
            this.robustness.MinimumValue = 0;
            this.robustness.Name = "robustness";
            this.robustness.Size = new System.Drawing.Size(42, 21);
            this.robustness.TabIndex = 0;
            this.robustness.Units = "";
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(11, 65);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 80;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // orientGroup
            // 
            this.orientGroup.Controls.Add(this.orient);
            this.orientGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orientGroup.Location = new System.Drawing.Point(192, 199);
            this.orientGroup.Name = "orientGroup";
            this.orientGroup.Size = new System.Drawing.Size(161, 50);
            this.orientGroup.TabIndex = 4;
            this.orientGroup.TabStop = false;
            this.orientGroup.Text = "Orientation";
            // 
            // orient
            // 
            this.orient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orient.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orient.FormattingEnabled = true;
            this.orient.Items.AddRange(new object[] {
            "All Angles",
            "N-S",
            "NE-SW",
            "E-W",
            "NW-SE"});
            this.orient.Location = new System.Drawing.Point(29, 19);
            this.orient.Name = "orient";
            this.orient.Size = new System.Drawing.Size(105, 22);
            this.orient.TabIndex = 0;
            // 
            // PhaseCongruency
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(366, 302);
            this.Controls.Add(this.orientGroup);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.robustnessGroup);
            this.Controls.Add(this.filterSizeGroup);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "PhaseCongruency";
            this.Text = "Phase Congruency (Edges)";
            this.m_panelButtons.ResumeLayout(false);
            this.filterSizeGroup.ResumeLayout(false);
            this.filterSizeGroup.PerformLayout();
            this.robustnessGroup.ResumeLayout(false);
            this.robustnessGroup.PerformLayout();
            this.orientGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
