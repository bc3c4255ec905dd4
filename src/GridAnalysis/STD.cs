/*
 * Runs the native stdDevFilterGX routine on an input grid and writes the result to an output grid.
 * Run restores the previous inputs through InitializeForm, shows the dialog only in interactive
 * mode, then calls Execute. Execute saves the settings, converts a window size given in meters to
 * cells, and calls the DLL. The window size can be typed in cells or meters. updateCellSize reads
 * cellScale and minWinSize from the input grid, and the radio-button and Leave handlers rescale
 * the value and its bounds using them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixritra.GX.Controls;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace GridAnalysis
{
    public partial class STD : BaseForm
    {
        #region Imports
        /// <summary>
        /// A return of 0 means success. Execute shows a specific message for -10 and treats any
        /// other nonzero value as failure. Both paths are marshalled as ANSI strings.
        /// </summary>
        [DllImport("GARDERAGridAnalysisCore.dll",CallingConvention = CallingConvention.Cdecl)] public static extern int stdDevFilterGX(
            IntPtr GXPtr, [MarshalAs(UnmanagedType.LPStr)] string inputPath, [MarshalAs(UnmanagedType.LPStr)] string outputPath, [MarshalAs(UnmanagedType.I4)] int windowSize);
        #endregion
        /// <summary>
        /// Stored integers equal to this value are skipped when the form is restored.
        /// </summary>
        const int gxDummyInt = -2147483647;
        /// <summary>
        /// Passed to rQuery in updateCellSize to read the cell width; the next constant reads the
        /// cell height.
        /// </summary>
        const int queryCellWidth = 13;
        const int queryCellHeight = 14;
        /// <summary>
        /// Grid units per cell: the cell width truncated to an int, never below 1.
        /// </summary>
        int cellScale = 1;
        /// <summary>
        /// Upper window bound in cells: the smaller of the grid's column and row counts, or 10
        /// until a grid has been read.
        /// </summary>
        int minWinSize = 10;
        #region Constructors

        /// <summary>Initializes a new instance of this class</summary>
        public STD() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this constructor if you are using a form within an GX.NET application,
        /// replace MyForm with the name of this form
        ///
        /// for example
        /// 	  using System;
        ///	   using System.Collections.Generic;
        ///	   using System.Text;
        ///	   using System.Windows.Forms;
        ///	   using GeoEngine.Core.GXNet;
        ///	   using Ixritra.GX.Controls;
        ///
        ///    namespace MyGXNet
        ///    {
        ///       public class Class1
        ///       {
        ///          [CGXAttribute("My test")]
        ///          public void Run()
        ///          {
        ///             using (MyForm frm = new MyForm(ipGeo))
        ///             {
        ///                frm.ShowDialog();
        ///             }
        ///          }
        ///       }
        ///    }
        ///
        /// </summary>
        /// <param name="pGeo">The pGeo passed in the Run method</param>
        public STD(IntPtr pGeo) : base(pGeo)
        {
            ipGeo = pGeo;
            InitializeComponent();
            // The handlers are wired only in this constructor, so a form built with the
            // parameterless constructor never rescales the window size.
            inputFileControl.TextChanged += new EventHandler(inputFileControl_TextChanged);
            filterSize.Leave += new EventHandler(filterSize_Leave);
            cells.CheckedChanged += new EventHandler(cells_CheckedChanged);
            meters.CheckedChanged += new EventHandler(meters_CheckedChanged);
        }

        #endregion
        #region Member Vars
        IntPtr ipGeo = System.IntPtr.Zero;
        #endregion

        #region Dispose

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

        #endregion

        #region Form Methods

        /// <summary>
        /// Restores the last-used values from the STDGX group. The radio button is set before the
        /// size, so the stored size overwrites whatever the CheckedChanged handlers rescaled.
        /// </summary>
        protected override void InitializeForm()
        {

            base.InitializeForm();

            string unused = "";

            // The same string buffer receives each stored value by ref.
            CSYS.GtString("STDGX", "INPUTFILE", ref unused);
            inputFileControl.SetFilePath(unused);

            CSYS.GtString("STDGX", "OUTPUTFILE", ref unused);
            outputFileControl.SetFilePath(unused);

            int fs = CSYS.iGetInt("STDGX", "FILTERSIZE");
            int cellMode = CSYS.iGetInt("STDGX", "CELLMODE");

            if (cellMode != gxDummyInt)
            {
                // A stored CELLMODE of 1 selects cells; any other stored value selects meters.
                if (cellMode == 1)
                {
                    //cells
                    cells.Checked = true;
                }
                else
                {
                    //meters
                    meters.Checked = true;
                }
            }

            if (fs != gxDummyInt)
                filterSize.SetValue(fs);

        }

        /// <summary>
        /// Adds no checks of its own and defers entirely to the base validation.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, System.Boolean bUseErrorProvider)
        {
            bool bOk = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOk = false;
            }

            return bOk;
        }

        #endregion

        [CGXAttribute("")]
        public void Run()
        {
            DialogResult rslt = DialogResult.OK;

            try
            {
                InitializeForm();

                // When not interactive, rslt stays OK, so Execute runs with the restored values.
                if (CSYS.iInteractive() != 0)
                {
                    rslt = this.ShowDialog();
                }
            }
            catch (ApplicationException err)
            {
                if (err.Message.Length > 0)
                {
                    CSYS.Abort(err.Message);
                }
                else
                {
                    // User clicked Cancel (Abort would have set a message that we must catch and ignore)
                    rslt = DialogResult.Cancel;
                }
            }
            catch (Exception err)
            {
                // The first catch handles ApplicationException, so this one receives every other
                // exception type.
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + err.Message + ")");
            }

            if (rslt == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception err)
                {
                    // Exceptions with an empty message end Execute silently.
                    if (err.Message.Length > 0)
                    {
                        CSYS.Abort(err.Message);
                    }
                }
            }
        }

        #region Application Methods

        private void Execute()
        {
            string strINIError = string.Empty;
            if (!this.bValidateDialog(ref strINIError, false)) CSYS.Abort(strINIError);

            //read inputs
            string inputFile = inputFileControl.strFilePath();
            string outputFile = outputFileControl.strFilePath();

            string outputFile_PS = outputFile;
            string name = "", ext = "";

            int filterSizeI = filterSize.iGetValue();

            // The size is stored before the meter conversion, so it is kept in the unit the user
            // chose.
            CSYS.SetString("STDGX", "INPUTFILE", inputFile);
            CSYS.SetString("STDGX", "OUTPUTFILE", outputFile);
            CSYS.SetInt("STDGX", "FILTERSIZE", filterSizeI);
            CSYS.SetInt("STDGX", "CELLMODE", cells.Checked ? 1 : 0);

            //convert to grid file reference if metres were selected
            if(meters.Checked)
                {
                // Integer division truncates; for example, 75 meters with a cellScale of 30 gives
                // 2 cells.
                filterSizeI = filterSizeI / cellScale;
                }

            // Takes part 0 of the output path and replaces it with the same text plus "_PS". For
            // example, "mag" becomes "mag_PS". This forms the second tool's output path.
            CSTR.IFileNamePart(outputFile_PS, ref name, 0);
            ext = name + "_PS";
            CSTR.IReplaceMatchString(ref outputFile_PS, name, ext);

            // Seeds other tools' settings: this run's output becomes PHASESYMGX's input, and this
            // run's input becomes the input for the remaining three tools.
            CSYS.SetString("PHASESYMGX", "INPUTFILE", outputFile);
            CSYS.SetString("PHASESYMGX", "OUTPUTFILE", outputFile_PS);
            CSYS.SetString("LINEFITGX", "INPUTFILE", inputFile);
            CSYS.SetString("ORIENTENTGX", "INPUTFILE", inputFile);
            CSYS.SetString("STRUCTCONTACTGX", "INPUTFILE", inputFile);

            // Removes any existing output document from the project before the DLL writes the file
            // again.
            CPROJ.iRemoveDocument(outputFile);

            int success = stdDevFilterGX(ipGeo, inputFile, outputFile, filterSizeI);

            if (success == 0)
            {
                if (CPROJ.iAddDocument(outputFile, "Grid", 1) != 0)
                {
                    CSYS.DisplayMessage("Unable to add output grid to project", outputFile);
                    return;
                }
            }
            else
            {
                // A file written despite the failure is still added, but with 0 instead of 1 as
                // the last argument.
                if (CSYS.iFileExist(outputFile) == 1)
                    CPROJ.iAddDocument(outputFile, "Grid",0);

                // Only -10 gets a message; other failure codes return without one.
                if (success == -10)
                {
                    CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \n" +
                        "A potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                }
            }
        }

        #endregion

        #region Event Sinks

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open when validation fails or
                // throws.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                }
            }
            catch (Exception err)
            {
                if (err.Message.Length > 0)
                {
                    MessageBox.Show(err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Clears the error state after the message box is shown.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void ShowHelp()
        {
            Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "StandardDeviation.html");
        }

        #endregion
        /// <summary>
        /// Re-reads the cell scale for the new grid, then re-snaps the current value to a multiple
        /// of it.
        /// </summary>
        void inputFileControl_TextChanged(object sender, EventArgs e)
        {
            updateCellSize();
            filterSize_Leave(null,null);
        }
        /// <summary>
        /// Converts meters back to cells by integer division; for example, 90 meters with a
        /// cellScale of 30 gives 3. The value is set before the bounds change to 2..minWinSize.
        /// </summary>
        void cells_CheckedChanged(object sender, EventArgs e)
        {
            if(cells.Checked)
            {
                //cell mode was selected
                filterSize.SetValue(filterSize.iGetValue() / cellScale);
                filterSize.MinimumValue = 2;
                filterSize.MaximumValue = minWinSize;
            }
        }
        /// <summary>
        /// Converts cells to meters; for example, 3 cells with a cellScale of 30 gives 90. The
        /// bounds become 2 to minWinSize cells, expressed in meters.
        /// </summary>
        void meters_CheckedChanged(object sender, EventArgs e)
        {
            if(meters.Checked)
            {
                //meter mode selected
                filterSize.SetValue(filterSize.iGetValue() * cellScale);
                filterSize.MinimumValue = cellScale * 2;
                filterSize.MaximumValue = cellScale * minWinSize;
            }
        }
        /// <summary>
        /// Snaps a meter value to the nearest multiple of cellScale, with exact halves rounding
        /// down. With a cellScale of 30: 100 gives 90, 110 gives 120, and 105 gives 90, because a
        /// remainder of 15 is not greater than 15.
        /// </summary>
        void filterSize_Leave(object sender, EventArgs e)
        {
            if(meters.Checked)
            {
                int rVal = filterSize.iGetValue();
                int tRVal = rVal / cellScale;
                if (rVal % cellScale > cellScale / 2)
                    tRVal++;
                filterSize.SetValue(tRVal * cellScale);
            }
        }
        /// <summary>
        /// Returns early when the file does not exist, which keeps the previous cellScale,
        /// minWinSize and bounds.
        /// </summary>
        void updateCellSize()
        {
            string file = inputFileControl.strFilePath();
            CIMG tIMG = null;
            if (CSYS.iFileExist(file) == 1)
                tIMG = CIMG.CreateFile(5, file, 0);
            else return;
            double cX = tIMG.rQuery(queryCellWidth),cY = tIMG.rQuery(queryCellHeight);
            minWinSize = Math.Min(tIMG.iNX(), tIMG.iNY());
            if (cX != cY)
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            // A cell width below 1 gives 1, and fractional widths are truncated; for example, 12.5
            // gives 12.
            cellScale = Math.Max(1, (int)cX);
            // In cell mode the bounds stay in cells; in meter mode they are multiplied by
            // cellScale.
            int rat = cells.Checked ? 1 : cellScale;

            this.filterSize.MinimumValue = rat * 2;
            this.filterSize.MaximumValue = rat * minWinSize;
            this.cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale + " meters)";
            tIMG.Dispose();
        }
    }
}
