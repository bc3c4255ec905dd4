/*
 * A modal dialog that takes an input grid, an output grid, a radius range, a mean-or-max mode and
 * an alpha value, runs the imported native transform fastRadSymTransformGX on the grid, and adds
 * the result grids to the project. Run calls InitializeForm to restore the last settings from the
 * RSTGX ini section, shows the dialog only in interactive mode, and calls Execute when the result
 * is OK. Execute saves the settings, converts metre radii to whole cells, writes derived file
 * names and radii into the THRESHGX and MCTGX sections, calls the native function and registers
 * its outputs. While the dialog is open, the handlers share cellScale and minWinSize, both read
 * from the input grid, to snap radii to whole cells, bound them and refresh the radii preview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using System.Runtime.InteropServices;

namespace Porphyry
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class CFT : BaseForm
    {
        /// <summary>
        /// Native entry point. It takes the host handle, the input path, the main output path and a
        /// second output path, plus radii in cells, alpha and a 1/0 mean flag. Execute treats a
        /// return of 0 as success and -10 as running out of memory.
        /// </summary>
        [DllImport("GARDERAPorphyryAnalysisCore.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fastRadSymTransformGX")]
        public static extern int fastRadSymTransformGX(IntPtr GXPtr, string inputPath, string outputPath, string outputPathMMR, int startRad, int endRad, int radInc, double alpha, int useMean);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Label inputLabel;
        private Label outputLabel;
        private FileEditControl inputFileControl;
        private FileEditControl outputFileControl;
        private RadioButtonControl meanRadioControl;
        private RadioButtonControl maxRadioControl;
        private GroupBox calcModeGroup;
        private GroupBox radialStrictGroup;
        private EditIntControl radInc;
        private EditIntControl startRad;
        private Label RadIncLabel;
        private Label EndRadLabel;
        private Label StartRadLabel;
        private EditIntControl endRad;
        private GroupBoxControl radiiGroup;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private LabelControl cellScaleString;
        private EditStringControl radiiRange;
        private LabelControl labelControl5;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private System.Windows.Forms.TrackBar alphaSlider;
        private EditRealControl alpha;
        /// <summary>
        /// Metres per cell, taken from the input grid's cell width and never below 1. It stays 1
        /// until updateCellSize reads a grid, so unit conversions do nothing before then.
        /// </summary>
        private int cellScale = 1;
        /// <summary>
        /// Smaller grid dimension in cells, used as the upper bound for the radii. It is 15 until a
        /// grid is read.
        /// </summary>
        private int minWinSize = 15;
        /// <summary>
        /// Host handle passed on to the native call. It stays zero when the parameterless
        /// constructor is used.
        /// </summary>
        private IntPtr ipGeo = System.IntPtr.Zero;

        //IMPORTANT. Provide an empty parameterless constructor.
        public CFT()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CFT(IntPtr pGeo)
            : base(pGeo)
        {
            // Stored so Execute can pass the same handle to the native function.
            ipGeo = pGeo;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //Do not load from INI at this point in the constructor
            //Otherwise error that "Component Designer must be an instance of 'Ixritra.GX.Controls.UI.BaseControl'."

            inputFileControl.TextChanged += new EventHandler(inputFileControl_NewFile);
            // The radius boxes snap their values to whole cells only when focus leaves them, not
            // on every keystroke.
            startRad.Leave += new EventHandler(startRad_Leave);
            endRad.Leave += new EventHandler(endRad_Leave);
            radInc.Leave += new EventHandler(radInc_Leave);
            // Each handler acts only when its own radio becomes checked, so a single switch
            // converts the values once.
            cells.CheckedChanged += new EventHandler(cells_CheckedChanged);
            meters.CheckedChanged += new EventHandler(meters_CheckedChanged);
            alpha.TextChanged += new EventHandler(alpha_TextChanged);
            // The slider and the alpha box update each other. The parameterless constructor wires
            // none of these handlers.
            alphaSlider.Scroll += new EventHandler(alphaSlider_ValueChanged);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here; the base form handles the
            // rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            base.InitializeForm();

            //Load the previous values from the ini settings and populate the form
            string strin = "";
            // GtString fills strin by reference, so one variable is reused for both file paths.
            CSYS.GtString("RSTGX", "INPUTFILE", ref strin);
            inputFileControl.SetFilePath(strin);
            CSYS.GtString("RSTGX", "OUTPUTFILE", ref strin);
            outputFileControl.SetFilePath(strin);

            // A stored value of iDUMMY (-2147483647) is skipped, so the designer default stays.
            if (CSYS.iGetInt("RSTGX", "USEMAX") != CSYS.iDUMMY)
            {
                // The calculation mode is restored before the radii, so any rescaling by the
                // cells/meters handlers acts on the old values and is then overwritten by the
                // stored radii.
                if (CSYS.iGetInt("RSTGX", "USEMAX") == 1)
                {
                    maxRadioControl.Checked = true;
                }
                else
                {
                    meanRadioControl.Checked = true;
                }
            }

            if (CSYS.iGetInt("RSTGX", "CELLMODE") != CSYS.iDUMMY)
            {
                if (CSYS.iGetInt("RSTGX", "CELLMODE") == 1)
                {
                    cells.Checked = true;
                }
                else
                {
                    meters.Checked = true;
                }
            }

            if (CSYS.iGetInt("RSTGX", "STARTRAD") != CSYS.iDUMMY)
            {
                startRad.SetValue(CSYS.iGetInt("RSTGX", "STARTRAD"));
            }
            if (CSYS.iGetInt("RSTGX", "ENDRAD") != CSYS.iDUMMY)
            {
                endRad.SetValue(CSYS.iGetInt("RSTGX", "ENDRAD"));
            }
            if (CSYS.iGetInt("RSTGX", "RADINC") != CSYS.iDUMMY)
            {
                radInc.SetValue(CSYS.iGetInt("RSTGX", "RADINC"));
            }
            // A stored rDUMMY (-1e32) is skipped, leaving alpha and the slider at their defaults.
            if (CSYS.rGetReal("RSTGX", "ALPHA") != CSYS.rDUMMY)
            {

                alpha.SetValue(CSYS.rGetReal("RSTGX", "ALPHA"));
                // The slider runs in tenths of alpha; for example, a stored 2.5 becomes slider
                // value 25.
                alphaSlider.Value = (int)(alpha.dGetValue() * 10);

            }

            // Rebuilt last so the preview reflects every restored value.
            updateRadiiRange();
        }


        /// <summary>
        /// Validates the dialog box controls.
        /// </summary>
        /// <param name="strINIError">The error string if validation fails.</param>
        /// <param name="bUseErrorProvider">Flag telling the function to use TWGX internal error handling if TRUE. Otherwise FALSE.</param>
        /// <returns>TRUE if dialog box controls validated properly, otherwise FALSE.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // No checks are added beyond the base form's validation; the result is false only if
            // the base check fails.
            bool bValidate = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValidate = false;
            }

            return bValidate;
        }

        /// <summary>
        /// Runs the form synchronously.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {

            // Starts as OK so that in batch mode, where no dialog is shown, Execute still runs
            // with the values InitializeForm restored.
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;

            try
            {
                // Initialize the form before showing it.
                InitializeForm();

                // Display the form as a modal dialog box only if we're not running in batch mode.
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
            }
            catch (System.ApplicationException appExc)
            {
                // An ApplicationException with a message aborts with that message; one with an
                // empty message counts as a cancel and skips Execute.
                if (appExc.Message.Length > 0)
                {
                    CSYS.Abort(appExc.Message);
                }
                else
                {
                    result = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (System.Exception e)
            {
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + e.Message + ")");
            }

            // Run synchronously if the dialog box was acknowledged properly.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception ex)
                {
                    // Exceptions with an empty message end the run without any report.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string dialogError = string.Empty;

            // Validated here as well because batch runs never pass through the Apply button
            // handler.
            if (!bValidateDialog(ref dialogError, false))
            {
                CSYS.Abort(dialogError);
            }

            string inPath = inputFileControl.strFilePath();
            string outPath = outputFileControl.strFilePath();

            bool useMeters = meters.Checked;

            string derfile = "";
            string newoutput = "";
            string derroot = "";
            string derdirectory = "";
            String ext = "";
            string filetoadd = "";

            int startRadint = startRad.iGetValue();
            int endRadint = endRad.iGetValue();
            int radIncint = radInc.iGetValue();

            double alpharad = alpha.dGetValue();

            int useMean = meanRadioControl.Checked ? 1 : 0;


            if (CSTR.iStrcmp(inPath, outPath, 0) == 0)
            {
                CSYS.DisplayMessage("Parameter Error", "Input and output files cannot be the same");
                CSYS.Cancel();
            }

            //When a parameter has a incorrect value, we can call DisplayMessage at some place and let the algorithm stop.
            if (endRadint < startRadint)
            {
                CSYS.DisplayMessage("Parameter Error", "End radius needs to be a larger than the starting radius");
                CSYS.Cancel();
            }

            // The settings are saved before the unit conversion, so the ini keeps the radii in the
            // unit the user chose.
            CSYS.SetInt("RSTGX", "USEMAX", maxRadioControl.Checked ? 1 : 0);
            CSYS.SetInt("RSTGX", "STARTRAD", startRadint);
            CSYS.SetInt("RSTGX", "ENDRAD", endRadint);
            CSYS.SetInt("RSTGX", "RADINC", radIncint);
            CSYS.SetReal("RSTGX", "ALPHA", alpharad);
            CSYS.SetString("RSTGX", "INPUTFILE", inPath);
            CSYS.SetString("RSTGX", "OUTPUTFILE", outPath);
            CSYS.SetInt("RSTGX", "CELLMODE", cells.Checked ? 1 : 0);

            // Integer division turns metres into whole cells. For example, with cellScale 10, 25 m
            // gives 2 cells and 5 m gives 0.
            if (useMeters)
            {
                startRadint /= cellScale;
                endRadint /= cellScale;
                radIncint /= cellScale;
            }

            // This run's output grid becomes the THRESHGX input.
            CSYS.SetString("THRESHGX", "INPUTFILE", outPath);
            derfile = outPath;
            //Strip Extension
            CSTR.IFileNamePart(derfile, ref derroot, 0);
            // A root such as grid_CFT becomes grid_CENTRES. A root without _CFT is left unchanged
            // by Replace and is handled on the next lines.
            newoutput = derroot.Replace("_CFT", "_CENTRES");

            if (newoutput == derroot)
            {
                // For example, a root of grid becomes grid_CENTRES, so the THRESHGX output never
                // equals this run's output.
                newoutput = derroot + "_CENTRES"; //Ensure it will never be a duolicate that isn't saved
            }

            CSTR.IFileNamePart(derfile, ref derdirectory, 3);
            CSTR.IFileNamePart(derfile, ref ext, 2);
            // The new root is recombined with the output's directory and extension to form the
            // THRESHGX output path.
            CSTR.IFileCombineParts(derdirectory, ext, newoutput, "", "", ref derfile);

            CSYS.SetString("THRESHGX", "OUTPUTFILE", derfile);

            CSYS.SetString("MCTGX", "INPUTFILE", inPath);
            derfile = inPath;
            CSTR.IFileNamePart(derfile, ref derroot, 0);
            filetoadd = derroot + "_ACT";
            // Every occurrence of the root in the full input path is replaced with root_ACT,
            // giving the MCTGX output name.
            CSTR.IReplaceMatchString(ref derfile, derroot, filetoadd);
            CSYS.SetString("MCTGX", "OUTPUTFILE", derfile);

            // When MCTGX last ran in metre mode, the cell radii are scaled back to metres. For
            // example, 25 m becomes 2 cells here and is then stored as 20 m.
            if (CSYS.iGetInt("MCTGX", "CELLMODE") != CSYS.iDUMMY && CSYS.iGetInt("MCTGX", "CELLMODE") != 1)
            {
                CSYS.SetInt("MCTGX", "STARTRAD", startRadint * cellScale);
                CSYS.SetInt("MCTGX", "ENDRAD", endRadint * cellScale);
                CSYS.SetInt("MCTGX", "RADINC", radIncint * cellScale);
            }
            else
            {
                CSYS.SetInt("MCTGX", "STARTRAD", startRadint);
                CSYS.SetInt("MCTGX", "ENDRAD", endRadint);
                CSYS.SetInt("MCTGX", "RADINC", radIncint);
            }

            //Run the native function which gives Ixritra control - then hand it back with the returned function.

            try
            {

                string dirpath = "";
                String directoryNoExt = "";
                string stripname = "";
                string wholedirNoExt = "";



                //Construct a RadiusOfMax GRID Based on the Filename of the Output with _MRR
                //Retrieve available information
                CSTR.IFileNamePart(outPath, ref stripname, 1);
                CSTR.IFileNamePart(outPath, ref dirpath, 3); //directory
                CSTR.IFileNamePart(outPath, ref ext, 2);
                CSTR.IFileNamePart(outPath, ref wholedirNoExt, 4);
                CSTR.IFileNamePart(outPath, ref directoryNoExt, 0);
                CSTR.IStrcat(ref directoryNoExt, "_MRR");
                // Builds the second output path from the output's root plus _MRR, using its
                // directory, extension and the other name parts.
                CSTR.IFileCombineParts(dirpath, ext, directoryNoExt, stripname, wholedirNoExt, ref directoryNoExt);


                CSYS.SetString("THRESHGX", "INPUTFILE", outPath);

                //Send a message to GX NET to remove the old document if it exists

                CPROJ.iRemoveDocument(directoryNoExt);
                // Both output documents are taken out of the project before the native call and
                // added back after it returns.
                CPROJ.iRemoveDocument(outPath);


                // The radii passed here are always in cells, because metre values were divided by
                // cellScale above.
                int ret = fastRadSymTransformGX(ipGeo, inPath, outPath, directoryNoExt, startRadint, endRadint, radIncint, alpharad, useMean);

                if (ret == 0)
                {
                    // A non-zero return from iAddDocument is reported as a failure to add the
                    // grid.
                    if (CPROJ.iAddDocument(outPath, "Grid", 1) != 0)
                        CSYS.DisplayMessage("Unable to add output grid to project", outPath);

                    if (CPROJ.iAddDocument(directoryNoExt, "Grid", 0) != 0)
                        CSYS.DisplayMessage("Unable to add maximum response radius information grid to project", directoryNoExt);

                }
                else
                {

                    // After a failed run, any output file that was still written is added to the
                    // project anyway.
                    if (CSYS.iFileExist(outPath) == 1)
                        CPROJ.iAddDocument(outPath, "Grid", 0);
                    if (CSYS.iFileExist(directoryNoExt) == 1)
                        CPROJ.iAddDocument(directoryNoExt, "Grid", 0);
                    // Only -10 gets a specific message; other non-zero codes produce no message
                    // here.
                    if (ret == -10)
                    {
                        CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions here are shown in a message instead of aborting.
                CSYS.DisplayMessage("ERROR", exc.ToString());
            }
        }

        /// <summary>
        /// Responds to <b>Apply</b> button press.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // The Apply button carries DialogResult.OK. Resetting DialogResult to None is what
            // keeps the modal form open when validation fails or throws.
            try
            {
                // Validate the dialog.
                if (!bValidateDialog())
                {
                    // Don't close the form if invalid.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    // Display a message box.
                    MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // The error is also cleared through CSYS.iClearErrAP before the form stays open.
                CSYS.iClearErrAP();

                // Don't close the form because of logic error detected.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        protected override void ShowHelp()
        {
            // Opens the page RadialSymmetryTransform.html in the help file at a path relative to
            // the running program.
            Help.ShowHelp(this, "../hlp/GARDERA_PorphyryHelp.chm", "RadialSymmetryTransform.html");
        }



        private void alphaSlider_ValueChanged(object sender, EventArgs e)
        {
            // Converts the integer slider position to alpha; for example, 25 becomes 2.5.
            alpha.SetValue(alphaSlider.Value / 10.0);
        }

        private void alpha_TextChanged(object sender, EventArgs e)
        {
            // Multiplies by 10 and truncates, then clamps to the slider's range. For example, 2.57
            // becomes 25, and 3.7 becomes 37 and is clamped to the maximum of 30.
            int val = (int)(alpha.dGetValue() * 10);
            val = (val <= alphaSlider.Maximum) ? val : alphaSlider.Maximum;
            val = (val >= alphaSlider.Minimum) ? val : alphaSlider.Minimum;
            alphaSlider.Value = val;
        }
        private void inputFileControl_NewFile(object sender, EventArgs e)
        {
            // A new input grid can change cellScale, so the radii are snapped again. The leave
            // handlers ignore their arguments, which makes the null arguments harmless.
            updateCellSize();

            startRad_Leave(null, null);
            endRad_Leave(null, null);
            radInc_Leave(null, null);
        }

        private void cells_CheckedChanged(object sender, EventArgs e)
        {

            // Converts metres to cells by integer division and bounds each box to 1..minWinSize.
            // For example, 50 m with cellScale 10 becomes 5.
            if (cells.Checked == true)
            {

                //Let's provide it with the cell remaining
                startRad.SetValue(startRad.iGetValue() / cellScale);
                startRad.MinimumValue = 1;
                startRad.MaximumValue = minWinSize;
                endRad.SetValue(endRad.iGetValue() / cellScale);
                endRad.MinimumValue = 1;
                endRad.MaximumValue = minWinSize;
                radInc.SetValue(radInc.iGetValue() / cellScale);
                radInc.MinimumValue = 1;
                radInc.MaximumValue = minWinSize;



            }
            updateRadiiRange();
        }

        private void meters_CheckedChanged(object sender, EventArgs e)
        {
            if (meters.Checked == true)
            {
                // Converts cells to metres and bounds each box to cellScale..cellScale*minWinSize.
                // For example, 5 cells with cellScale 10 becomes 50 m.
                startRad.SetValue(startRad.iGetValue() * cellScale);
                startRad.MinimumValue = cellScale;
                startRad.MaximumValue = cellScale * minWinSize;
                endRad.SetValue(endRad.iGetValue() * cellScale);
                endRad.MinimumValue = cellScale;
                endRad.MaximumValue = cellScale * minWinSize;
                radInc.SetValue(radInc.iGetValue() * cellScale);
                radInc.MinimumValue = cellScale;
                radInc.MaximumValue = cellScale * minWinSize;



            }
            updateRadiiRange();
        }

        private void startRad_Leave(object sender, EventArgs e)
        {
            // In metre mode the value is rounded to the nearest multiple of cellScale, with exact
            // halves rounded down. With cellScale 10, 37 becomes 40 and 35 becomes 30. Values of 0
            // or below, or at or above the maximum, are left as typed.
            if (meters.Checked == true && startRad.iGetValue() > 0 && startRad.iGetValue() < startRad.MaximumValue)
            {
                int val = startRad.iGetValue();
                int clstcell = val / cellScale;
                if ((val % cellScale) > cellScale / 2)
                {
                    clstcell += 1;
                }
                startRad.SetValue(clstcell * cellScale);
            }

            updateRadiiRange();
        }

        private void endRad_Leave(object sender, EventArgs e)
        {
            if (meters.Checked == true && endRad.iGetValue() > 0 && endRad.iGetValue() < endRad.MaximumValue)
            {
                int val = endRad.iGetValue();
                int clstcell = val / cellScale;
                if ((val % cellScale) > cellScale / 2)
                {
                    clstcell += 1;
                }
                endRad.SetValue(clstcell * cellScale);
            }

            //Check validity of the number
            updateRadiiRange();
        }

        private void radInc_Leave(object sender, EventArgs e)
        {
            if (meters.Checked == true && radInc.iGetValue() > 0 && radInc.iGetValue() < radInc.MaximumValue)
            {
                int val = radInc.iGetValue();
                int clstcell = val / cellScale;
                if ((val % cellScale) > cellScale / 2)
                {
                    clstcell += 1;
                }
                radInc.SetValue(clstcell * cellScale);
            }

            //Check validity of the number
            updateRadiiRange();
        }

        private void updateRadiiRange()
        {
            string updateStr = "";

            // Every value must be above 0 and strictly below its box's MaximumValue; otherwise
            // only INVALID PARAMETERS is shown.
            if (startRad.iGetValue() > 0 && startRad.iGetValue() < startRad.MaximumValue && endRad.iGetValue() > 0 && endRad.iGetValue() < endRad.MaximumValue && radInc.iGetValue() > 0 && radInc.iGetValue() < radInc.MaximumValue)
            {
                // Lists radii from start to end, including end, in steps of radInc. For example,
                // 5, 11 and 2 give "5 7 9 11 cells".
                if (startRad.iGetValue() < endRad.iGetValue())
                {
                    int index = startRad.iGetValue();

                    while (index <= endRad.iGetValue())
                    {
                        updateStr += index;
                        updateStr += " ";
                        index += radInc.iGetValue();
                    }

                    // Long lists are shortened to a head, "....", and a matching tail. Split
                    // leaves an empty last entry from the trailing space, so stopind is the last
                    // number. For 1 to 30 in steps of 1, pairs are added from both ends until ctr
                    // reaches 25 at the fifth pair, giving "1 2 3 4 5 .... 26 27 28 29 30".
                    if (updateStr.Length >= 30)
                    {
                        string[] strsplit = updateStr.Split();
                        int ctr = 0;
                        int strsz = strsplit.Length;
                        int stopind = strsz - 2;
                        int forind1 = 0;

                        for (int i = 0; i < strsz / 2; i++)
                        {
                            ctr += strsplit[i].Length + strsplit[stopind - i].Length + 2;

                            if (ctr >= 25)
                            {
                                // If ctr never reaches 25, forind1 stays 0 and only the first and
                                // last radii are shown.
                                forind1 = i;
                                break;
                            }

                        }

                        updateStr = "";

                        for (int i = 0; i <= forind1; i++)
                        {
                            updateStr += strsplit[i];
                            updateStr += " ";
                        }

                        updateStr += ".... ";

                        for (int i = forind1; i >= 0; i--)
                        {
                            updateStr += strsplit[stopind - i];
                            updateStr += " ";
                        }

                    }
                }
                else if (startRad.iGetValue() == endRad.iGetValue())
                {
                    // When start equals end there is a single radius.
                    updateStr = startRad.iGetValue() + " ";
                }
                else
                {
                    // When start is above end, the preview shows UNDEFINED followed by the unit.
                    updateStr = "UNDEFINED ";
                }

                if (meters.Checked == true)
                {
                    updateStr += "meters";
                }
                else
                {
                    updateStr += "cells";
                }

                radiiRange.SetValue(updateStr);
            }
            else
            {
                radiiRange.SetValue("INVALID PARAMETERS");
            }

        }
        private void updateCellSize()
        {
            //recalculate the cell scale
            string strip = inputFileControl.strFilePath();
            GeoEngine.Core.GXNet.CIMG image = null;

            // If no file exists at the path, cellScale, minWinSize and the bounds keep their
            // previous values.
            if (CSYS.iFileExist(strip) == 1)
            {
                image = GeoEngine.Core.GXNet.CIMG.CreateFile(5, strip, 0); //Original grid
            }
            else
            {
                //File was not found, so ignore the request
                return;
            }
            double cellwidth = image.rQuery(Constant.IMG_QUERY_rDX);
            double cellheight = image.rQuery(Constant.IMG_QUERY_rDY);

            // The smaller grid dimension in cells bounds all three radius boxes.
            minWinSize = Math.Min(image.iNX(), image.iNY());

            if (cellwidth != cellheight)
            {
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            }

            // Uses the truncated cell width, never below 1. For example, 25.7 gives 25 and 0.5
            // gives 1.
            cellScale = Math.Max(1, (int)cellwidth);
            // The lower bound is 1 cell in cell mode or one cell width in metres in metre mode;
            // the upper bound is that many units times minWinSize.
            int minCellScale = cells.Checked ? 1 : cellScale;


            startRad.MinimumValue = minCellScale;
            startRad.MaximumValue = minCellScale * minWinSize;
            endRad.MinimumValue = minCellScale;
            endRad.MaximumValue = minCellScale * minWinSize;
            radInc.MinimumValue = minCellScale;
            radInc.MaximumValue = minCellScale * minWinSize;

            cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale.ToString() + " meters)";


            // The grid is opened only to read its size and spacing, and is released once they are
            // read.
            image.Dispose();
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.inputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.outputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.meanRadioControl = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.inputLabel = new System.Windows.Forms.Label();
            this.outputLabel = new System.Windows.Forms.Label();
            this.maxRadioControl = new Ixritra.GX.Controls.RadioButtonControl();
            this.calcModeGroup = new System.Windows.Forms.GroupBox();
            this.radialStrictGroup = new System.Windows.Forms.GroupBox();
            this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.alphaSlider = new System.Windows.Forms.TrackBar();
            this.alpha = new Ixritra.GX.Controls.EditRealControl();
            this.radInc = new Ixritra.GX.Controls.EditIntControl();
            this.startRad = new Ixritra.GX.Controls.EditIntControl();
            this.RadIncLabel = new System.Windows.Forms.Label();
            this.EndRadLabel = new System.Windows.Forms.Label();
            this.StartRadLabel = new System.Windows.Forms.Label();
            this.endRad = new Ixritra.GX.Controls.EditIntControl();
            this.radiiGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.radiiRange = new Ixritra.GX.Controls.EditStringControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.meters = new Ixritra.GX.Controls.RadioButtonControl();
            this.cells = new Ixritra.GX.Controls.RadioButtonControl();
            this.cellScaleString = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.calcModeGroup.SuspendLayout();
            this.radialStrictGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alphaSlider)).BeginInit();
            this.radiiGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum._True;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraGrids};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(155, 11);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(192, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum._True;
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum._False;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SaveFile;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraGrids};
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(155, 36);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(192, 21);
            this.outputFileControl.TabIndex = 1;
            // 
            // meanRadioControl
            // 
            this.meanRadioControl.AutoSize = true;
            this.meanRadioControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meanRadioControl.Checked = true;
            this.meanRadioControl.EnumValue = 0;
            this.meanRadioControl.ErrorProviderBuddy = null;
            this.meanRadioControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meanRadioControl.Location = new System.Drawing.Point(87, 19);
            this.meanRadioControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.MinimumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.Name = "meanRadioControl";
            this.meanRadioControl.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.Size = new System.Drawing.Size(54, 18);
            this.meanRadioControl.TabIndex = 0;
            this.meanRadioControl.Text = "Mean";
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(0, 324);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(358, 47);
            this.m_panelButtons.TabIndex = 6;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(184, 12);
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
            this.m_btnCancel.Location = new System.Drawing.Point(267, 12);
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
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(21, 12);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 0;
            this.inputLabel.Text = "Input Filename (grid)";
            // 
            // outputLabel
            // 
            this.outputLabel.AutoSize = true;
            this.outputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputLabel.Location = new System.Drawing.Point(12, 37);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 2;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // maxRadioControl
            // 
            this.maxRadioControl.AutoSize = true;
            this.maxRadioControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.maxRadioControl.EnumValue = 1;
            this.maxRadioControl.ErrorProviderBuddy = null;
            this.maxRadioControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxRadioControl.Location = new System.Drawing.Point(188, 19);
            this.maxRadioControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.MinimumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.Name = "maxRadioControl";
            this.maxRadioControl.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.Size = new System.Drawing.Size(46, 18);
            this.maxRadioControl.TabIndex = 1;
            this.maxRadioControl.Text = "Max";
            // 
            // calcModeGroup
            // 
            this.calcModeGroup.Controls.Add(this.maxRadioControl);
            this.calcModeGroup.Controls.Add(this.meanRadioControl);
            this.calcModeGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calcModeGroup.Location = new System.Drawing.Point(11, 195);
            this.calcModeGroup.Name = "calcModeGroup";
            this.calcModeGroup.Size = new System.Drawing.Size(336, 46);
            this.calcModeGroup.TabIndex = 4;
            this.calcModeGroup.TabStop = false;
            this.calcModeGroup.Text = "Calculation Method";
            // 
            // radialStrictGroup
            // 
            this.radialStrictGroup.Controls.Add(this.labelControl8);
            this.radialStrictGroup.Controls.Add(this.labelControl7);
            this.radialStrictGroup.Controls.Add(this.alphaSlider);
            this.radialStrictGroup.Controls.Add(this.alpha);
            this.radialStrictGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radialStrictGroup.Location = new System.Drawing.Point(11, 247);
            this.radialStrictGroup.Name = "radialStrictGroup";
            this.radialStrictGroup.Size = new System.Drawing.Size(336, 71);
            this.radialStrictGroup.TabIndex = 5;
            this.radialStrictGroup.TabStop = false;
            this.radialStrictGroup.Text = "Circularity Constraint";
            // 
            // labelControl8
            // 
            this.labelControl8.BuddyControl = null;
            this.labelControl8.Location = new System.Drawing.Point(226, 46);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(26, 16);
            this.labelControl8.TabIndex = 41;
            this.labelControl8.Text = "3.0";
            // 
            // labelControl7
            // 
            this.labelControl7.BuddyControl = null;
            this.labelControl7.Location = new System.Drawing.Point(19, 46);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(26, 16);
            this.labelControl7.TabIndex = 40;
            this.labelControl7.Text = "1.0";
            // 
            // alphaSlider
            // 
            this.alphaSlider.AutoSize = false;
            this.alphaSlider.Location = new System.Drawing.Point(22, 22);
            this.alphaSlider.Maximum = 30;
            this.alphaSlider.Minimum = 10;
            this.alphaSlider.Name = "alphaSlider";
            this.alphaSlider.Size = new System.Drawing.Size(230, 25);
            this.alphaSlider.TabIndex = 38;
            this.alphaSlider.Value = 20;
            // 
            // alpha
            // 
            this.alpha.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.alpha.ButtonImage = null;
            this.alpha.DefaultValue = 2D;
            this.alpha.ErrorProviderBuddy = null;
            this.alpha.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.alpha.Location = new System.Drawing.Point(263, 22);
            this.alpha.MaximumLength = 32767;
            this.alpha.MaximumValue = 3;
            this.alpha.MinimumValue = 1;
            this.alpha.Name = "alpha";
            this.alpha.Size = new System.Drawing.Size(46, 21);
            this.alpha.TabIndex = 39;
            this.alpha.Units = "";
            // 
            // radInc
            // 
            this.radInc.DefaultValue = 2;
            this.radInc.ErrorProviderBuddy = null;
            this.radInc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radInc.Location = new System.Drawing.Point(281, 22);
            this.radInc.MaximumLength = 32767;
            this.radInc.MaximumValue = 999999999;
            this.radInc.MaximumValueInclusive = true;
            this.radInc.MinimumValue = 1;
            this.radInc.MinimumValueInclusive = true;
            this.radInc.Name = "radInc";
            this.radInc.Size = new System.Drawing.Size(44, 21);
            this.radInc.TabIndex = 2;
            // 
            // startRad
            // 
            this.startRad.DefaultValue = 5;
            this.startRad.ErrorProviderBuddy = null;
            this.startRad.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.startRad.Location = new System.Drawing.Point(88, 22);
            this.startRad.MaximumLength = 32767;
            this.startRad.MaximumValue = 999999999;
            this.startRad.MaximumValueInclusive = true;
            this.startRad.MinimumValue = 1;
            this.startRad.MinimumValueInclusive = true;
            this.startRad.Name = "startRad";
            this.startRad.Size = new System.Drawing.Size(89, 21);
            this.startRad.TabIndex = 0;
            // 
            // RadIncLabel
            // 
            this.RadIncLabel.AutoSize = true;
            this.RadIncLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadIncLabel.Location = new System.Drawing.Point(185, 25);
            this.RadIncLabel.Name = "RadIncLabel";
            this.RadIncLabel.Size = new System.Drawing.Size(91, 13);
            this.RadIncLabel.TabIndex = 17;
            this.RadIncLabel.Text = "Radius Increment";
            // 
            // EndRadLabel
            // 
            this.EndRadLabel.AutoSize = true;
            this.EndRadLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndRadLabel.Location = new System.Drawing.Point(21, 51);
            this.EndRadLabel.Name = "EndRadLabel";
            this.EndRadLabel.Size = new System.Drawing.Size(62, 13);
            this.EndRadLabel.TabIndex = 16;
            this.EndRadLabel.Text = "Max Radius";
            // 
            // StartRadLabel
            // 
            this.StartRadLabel.AutoSize = true;
            this.StartRadLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartRadLabel.Location = new System.Drawing.Point(25, 25);
            this.StartRadLabel.Name = "StartRadLabel";
            this.StartRadLabel.Size = new System.Drawing.Size(58, 13);
            this.StartRadLabel.TabIndex = 15;
            this.StartRadLabel.Text = "Min Radius";
            // 
            // endRad
            // 
            this.endRad.DefaultValue = 11;
            this.endRad.ErrorProviderBuddy = null;
            this.endRad.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.endRad.Location = new System.Drawing.Point(88, 48);
            this.endRad.MaximumLength = 32767;
            this.endRad.MaximumValue = 999999999;
            this.endRad.MaximumValueInclusive = true;
            this.endRad.MinimumValue = 1;
            this.endRad.MinimumValueInclusive = true;
            this.endRad.Name = "endRad";
            this.endRad.Size = new System.Drawing.Size(89, 21);
            this.endRad.TabIndex = 1;
            // 
            // radiiGroup
            // 
            this.radiiGroup.Controls.Add(this.radiiRange);
            this.radiiGroup.Controls.Add(this.labelControl5);
            this.radiiGroup.Controls.Add(this.meters);
            this.radiiGroup.Controls.Add(this.cells);
            this.radiiGroup.Controls.Add(this.endRad);
            this.radiiGroup.Controls.Add(this.StartRadLabel);
            this.radiiGroup.Controls.Add(this.EndRadLabel);
            this.radiiGroup.Controls.Add(this.RadIncLabel);
            this.radiiGroup.Controls.Add(this.startRad);
            this.radiiGroup.Controls.Add(this.radInc);
            this.radiiGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiiGroup.Location = new System.Drawing.Point(11, 81);
            this.radiiGroup.Name = "radiiGroup";
            this.radiiGroup.Size = new System.Drawing.Size(336, 108);
            this.radiiGroup.TabIndex = 3;
            this.radiiGroup.TabStop = false;
            this.radiiGroup.Text = "Radii Range";
            // 
            // radiiRange
            // 
            this.radiiRange.DefaultValue = "";
            this.radiiRange.Enabled = false;
            this.radiiRange.ErrorProviderBuddy = null;
            this.radiiRange.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radiiRange.Location = new System.Drawing.Point(88, 77);
            this.radiiRange.Name = "radiiRange";
            this.radiiRange.Size = new System.Drawing.Size(236, 21);
            this.radiiRange.TabIndex = 62;
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = null;
            this.labelControl5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Location = new System.Drawing.Point(6, 80);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(77, 13);
            this.labelControl5.TabIndex = 61;
            this.labelControl5.Text = "Resulting Radii";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = -2147483647;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(251, 48);
            this.meters.MaximumSize = new System.Drawing.Size(0, 0);
            this.meters.MinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Name = "meters";
            this.meters.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meters.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meters.Size = new System.Drawing.Size(58, 17);
            this.meters.TabIndex = 4;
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
            this.cells.Location = new System.Drawing.Point(202, 48);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 3;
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
            this.cellScaleString.TabIndex = 60;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // CFT
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(358, 371);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.radiiGroup);
            this.Controls.Add(this.radialStrictGroup);
            this.Controls.Add(this.calcModeGroup);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.outputLabel);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "../hlp/";
            this.Name = "CFT";
            this.Text = "Circular Feature Transform";
            this.m_panelButtons.ResumeLayout(false);
            this.calcModeGroup.ResumeLayout(false);
            this.calcModeGroup.PerformLayout();
            this.radialStrictGroup.ResumeLayout(false);
            this.radialStrictGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alphaSlider)).EndInit();
            this.radiiGroup.ResumeLayout(false);
            this.radiiGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
