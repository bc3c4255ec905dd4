/*
 * Collects an input grid, an output grid path, a radius range and a mean-or-max choice, then
 * passes them to a native transform in an unmanaged DLL. Settings are kept in the "MCTGX" section
 * through CSYS. Run calls InitializeForm to restore the saved values and shows the dialog only
 * when the session is interactive. Execute then converts meter radii to cells, derives a second
 * "_MRR" output path, calls the native function and adds the results to the project. cellScale and
 * minWinSize are shared state: updateCellSize sets them from the input grid, and the unit toggles,
 * the rounding handlers and Execute read them. Each handler ends by rebuilding the radii preview
 * text in updateRadiiRange.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices; // for unmanaged code usage
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System.ComponentModel;

namespace Porphyry
{
    public class ACT : BaseForm
    {
        /// <summary>
        /// Whole meters per grid cell, taken from the input grid's cell width and truncated to an
        /// int, never below 1. It stays 1 until an existing input grid has been read. It is used as
        /// a divisor in several places, so it must stay nonzero.
        /// </summary>
        private int cellScale = 1;               //assume no scale by default
        /// <summary>
        /// Smaller of the input grid's column and row counts once a grid has been read, 15 before
        /// that. It is the upper bound, in cells, for every radius field.
        /// </summary>
        private int minWinSize = 15;
        private IContainer components;

        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private FileEditControl outputFileControl;
        private FileEditControl inputFileControl;
        private Label outputLabel;
        private Label inputLabel;
        private GroupBoxControl radiiGroup;
        private GroupBox calcModeGroup;
        private RadioButtonControl maxRadioControl;
        private RadioButtonControl meanRadioControl;
        private EditStringControl radiiRange;
        private LabelControl labelControl5;
        private RadioButtonControl meters;
        private RadioButtonControl cells;
        private EditIntControl endRad;
        private Label StartRadLabel;
        private Label EndRadLabel;
        private Label RadIncLabel;
        private EditIntControl startRad;
        private EditIntControl radInc;
        private LabelControl cellScaleString;


        /// <summary>
        /// Native entry point. Radii arrive in cells and useMean is 1 for mean, 0 for max. Execute
        /// treats a return of 0 as success and -10 as out of memory.
        /// </summary>
        [DllImport("GARDERAPorphyryAnalysisCore.dll", EntryPoint = "magContrastTransformGX", CallingConvention = CallingConvention.Cdecl)]
        public static extern int magContrastTransformGX(System.IntPtr GXPtr, string inputPath, string outputPath, string outputPathMRR, int startRad, int endRad, int radInc, int useMean);

        /// <summary>
        /// Passed unchanged to the native call. It stays Zero when the parameterless constructor is
        /// used.
        /// </summary>
        private System.IntPtr ipGeo = System.IntPtr.Zero; //handle to ixritra object  (i.e. pGeo)

        /// <summary>
        /// This constructor wires none of the change handlers, so unit conversion, rounding and the
        /// preview update do not react to edits on a form built this way.
        /// </summary>
        public ACT()
        {
            this.InitializeComponent();
        }
        
        public ACT(System.IntPtr pGeo) : base(pGeo)
        {
            //Required to create a constructor that takes an IntPtr as the only parameter and calls
            //the Base class constructor. Begin by calling the InitializeComponents(); method,
            // followed by any initialization code.
            ipGeo = pGeo;
            // Must run before the handlers below are attached, because the controls are only
            // created inside InitializeComponent.
            this.InitializeComponent();

            //Attach a function to changes in the inputfile
            inputFileControl.TextChanged += new EventHandler(this.inputFileControl_NewFile);
            //Attach a function to changes in the cell size i.e. user is changing from cells to meters
            this.startRad.Leave += new EventHandler(this.startRad_Leave);
            this.endRad.Leave += new EventHandler(this.endRad_Leave);
            this.radInc.Leave += new EventHandler(this.radInc_Leave);
            // Switching units rescales the three radius fields by cellScale and resets their
            // limits. Both radio buttons are wired because either one may report the change.
            this.cells.CheckedChanged += new EventHandler(this.cells_CheckedChanged);
            this.meters.CheckedChanged += new EventHandler(this.meters_CheckedChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restores the last used settings. sTemp is reused for both paths, so each read overwrites
        /// the previous value before it is applied.
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();

            string sTemp = "";

            CSYS.GtString("MCTGX", "INPUTFILE", ref sTemp);
            this.inputFileControl.SetFilePath(sTemp);
            CSYS.GtString("MCTGX", "OUTPUTFILE", ref sTemp);
            this.outputFileControl.SetFilePath(sTemp);
            // A stored int of iDUMMY (-2147483647) counts as absent, and the designer default then stays in
            // place. Each key below follows the same rule.
            if (CSYS.iGetInt("MCTGX", "USEMAX") != CSYS.iDUMMY)
            {
                // Only a stored 1 selects max contrast. Any other present value selects mean.
                if (CSYS.iGetInt("MCTGX", "USEMAX") == 1)
                {
                    this.maxRadioControl.Checked = true;
                }
                else
                {
                    this.meanRadioControl.Checked = true;
                }
            }
            if (CSYS.iGetInt("MCTGX", "CELLMODE") != CSYS.iDUMMY)
            {
                if (CSYS.iGetInt("MCTGX", "CELLMODE") == 1)
                {
                    this.cells.Checked = true;
                }
                else
                {
                    this.meters.Checked = true;
                }
            }
            // Radii are restored after the unit mode. The stored radii are therefore the final
            // values even if changing the mode makes a unit handler rescale the fields.
            if (CSYS.iGetInt("MCTGX", "STARTRAD") != CSYS.iDUMMY)
            {
                this.startRad.SetValue(CSYS.iGetInt("MCTGX", "STARTRAD"));
            }
            if (CSYS.iGetInt("MCTGX", "ENDRAD") != CSYS.iDUMMY)
            {
                this.endRad.SetValue(CSYS.iGetInt("MCTGX", "ENDRAD"));
            }
            if (CSYS.iGetInt("MCTGX", "RADINC") != CSYS.iDUMMY)
            {
                this.radInc.SetValue(CSYS.iGetInt("MCTGX", "RADINC"));
            }
            // Refreshes the preview so it matches the restored values rather than the designer
            // defaults.
            updateRadiiRange();
        }

        /// <summary>
        /// Adds no checks of its own and returns the base class result unchanged.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValidated = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bValidated = false;

            return bValidated;
        }

        /// <summary>
        /// Entry point. When the session is not interactive the dialog is never shown, dlgResult
        /// stays OK, and Execute runs on the restored or default values.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult dlgResult = DialogResult.OK;

            try
            {
                this.InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    dlgResult = this.ShowDialog();
                }
            }
            catch (System.ApplicationException ex)  // not called if run via CRUN (i.e. great_surfer)
            {
                // An ApplicationException with an empty message is treated as a cancel. Any other
                // message aborts.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dlgResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + ex.Message + ")");
            }

            // Execute runs only for OK, which is the default when no dialog was shown.
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Validates the dialog, reads the fields, saves them to the settings, converts the radii
        /// to cells if needed, then calls the native transform and registers its output grids.
        /// </summary>
        private void Execute()
        {
            String validError = String.Empty;

            //check that dialog is validated
            if (!this.bValidateDialog(ref validError, false))
            {
                CSYS.Abort(validError);
            }


            String resGridPath = inputFileControl.strFilePath();
            String outputPath = outputFileControl.strFilePath();
            int startRad = this.startRad.iGetValue();
            int endRad = this.endRad.iGetValue();
            int radInc = this.radInc.iGetValue();
            int useMean = (meanRadioControl.Checked) ? 1 : 0;


            // Equal start and end radii are accepted. Only a reversed range aborts.
            if (endRad < startRad)
            {
                CSYS.Abort("End radius needs to be a larger than the starting radius");
            }


            //Store the current radiiRange in the .INI file for future dialogs
            CSYS.SetInt("MCTGX", "USEMAX", (maxRadioControl.Checked) ? 1 : 0);
            CSYS.SetInt("MCTGX", "STARTRAD", startRad);
            CSYS.SetInt("MCTGX", "ENDRAD", endRad);
            CSYS.SetInt("MCTGX", "RADINC", radInc);
            CSYS.SetString("MCTGX", "INPUTFILE", resGridPath);
            CSYS.SetString("MCTGX", "OUTPUTFILE", outputPath);
            CSYS.SetInt("MCTGX", "CELLMODE", (this.cells.Checked) ? 1 : 0);   //first option is cells

            //If in meters, convert the radii to cells for the transform
            if (meters.Checked == true)
            {
                // Integer division truncates. For example, cellScale 25 and 60 m give 2 cells. The
                // Leave handlers normally round meter values to multiples of cellScale first, so
                // the division is usually exact.
                startRad = startRad / cellScale;
                endRad = endRad / cellScale;
                radInc = radInc / cellScale;
            }

            //set encergyInput to the amplitude contrast transform
            CSYS.SetString("SNAKEGX", "ENERGYINPUTFILE", outputPath);

            //Execute C++ dll function 
            try
            {

                string outputPathMRR = "";

                string file_name = "";
                string file_name_mrr = "";

                CSTR.IFileNamePart(outputPath, ref file_name, 0);   //get filename without path
                // The second output file has "_MRR" appended to the file name part of the main
                // output path.
                file_name_mrr = file_name + "_MRR";
                outputPathMRR = outputPath;

                // Rewrites the matching text in the full output path to produce the MRR path. The
                // main path itself is left unchanged.
                CSTR.IReplaceMatchString(ref outputPathMRR, file_name, file_name_mrr);

                //Remove the documents from project if they exist
                CPROJ.iRemoveDocument(outputPathMRR);
                // Both documents are removed from the project before the native call writes them.
                // They are added back afterwards.
                CPROJ.iRemoveDocument(outputPath);

                int errCode = magContrastTransformGX(ipGeo, resGridPath, outputPath, outputPathMRR, startRad, endRad, radInc, useMean);

                if (errCode == 0)  //success
                {
                    // Only the main output grid is added with 1 as the third argument; the MRR
                    // grid uses 0. A nonzero return from iAddDocument is reported but does not
                    // stop the method.
                    if (CPROJ.iAddDocument(outputPath, "Grid", 1) != 0) { CSYS.DisplayMessage("Unable to add output grid to project", outputPath); }
                    if (CPROJ.iAddDocument(outputPathMRR, "Grid", 0) != 0 && errCode == 0) { CSYS.DisplayMessage("Unable to add maximum response radius information grid to project", outputPathMRR); }

                }
                else
                {
                    // On failure, any files the native call wrote are still added to the project
                    // with 0 as the third argument, and add failures are not reported.
                    if (CSYS.iFileExist(outputPath) == 1)
                    {
                        CPROJ.iAddDocument(outputPath, "Grid", 0);
                    }
                    if (CSYS.iFileExist(outputPathMRR) == 1)
                    {
                        CPROJ.iAddDocument(outputPathMRR, "Grid", 0);
                    }
                    // Only -10 gets a message. Any other nonzero code passes silently apart from
                    // the documents added above.
                    if (errCode == -10)
                    {
                        CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution." );
                    }
                }
            }
            catch (Exception excep)
            {
                // Exceptions from the native call or the project calls are shown in a message box.
                // They do not abort, so Run returns normally.
                CSYS.DisplayMessage("ERROR", excep.ToString());
            }
        }

        /// <summary>
        /// When validation fails, setting DialogResult to None keeps the form open even though the
        /// button's DialogResult is OK.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Clears the pending GX error after the message has been shown, so it does not
                // carry over to later calls.
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        protected override void ShowHelp()
        {
            System.Windows.Forms.Help.ShowHelp(this, "../hlp/GARDERA_PorphyryHelp.chm", "MagneticContrastTransform.html");
        }



        /// <summary>
        /// A new input file may change cellScale and minWinSize. Each Leave handler is then called
        /// directly with null arguments to re-round its field and refresh the preview. The handlers
        /// do not use their arguments.
        /// </summary>
        private void inputFileControl_NewFile(System.Object sender, System.EventArgs e)
        {
            updateCellSize();
            startRad_Leave(null, null);
            endRad_Leave(null, null);
            radInc_Leave(null, null);
        }

        /// <summary>
        /// Converts the meter values to cells by truncating division and sets the limits to
        /// 1..minWinSize. Example: cellScale 25 and 130 m give 5 cells.
        /// </summary>
        private void cells_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (cells.Checked == true)
            {
                //turn everything into cells
                this.startRad.SetValue(this.startRad.iGetValue() / cellScale);
                this.startRad.MinimumValue = 1;
                this.startRad.MaximumValue = minWinSize;

                this.endRad.SetValue(this.endRad.iGetValue() / cellScale);
                this.endRad.MinimumValue = 1;
                this.endRad.MaximumValue = minWinSize;

                this.radInc.SetValue(this.radInc.iGetValue() / cellScale);
                this.radInc.MinimumValue = 1;
                this.radInc.MaximumValue = minWinSize;
            }
            updateRadiiRange();
        }

        /// <summary>
        /// Converts the cell values to meters by multiplying and sets the limits to
        /// cellScale..cellScale*minWinSize. Example: 5 cells at cellScale 25 give 125 m. A round
        /// trip from 130 m therefore returns 125 m.
        /// </summary>
        private void meters_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (meters.Checked == true)
            {
                //turn everything into meters
                this.startRad.SetValue(this.startRad.iGetValue() * cellScale);
                this.startRad.MinimumValue = cellScale;
                this.startRad.MaximumValue = cellScale * minWinSize;

                this.endRad.SetValue(this.endRad.iGetValue() * cellScale);
                this.endRad.MinimumValue = cellScale;
                this.endRad.MaximumValue = cellScale * minWinSize;

                this.radInc.SetValue(this.radInc.iGetValue() * cellScale);
                this.radInc.MinimumValue = cellScale;
                this.radInc.MaximumValue = cellScale * minWinSize;
            }
            updateRadiiRange();
        }

        /// <summary>
        /// In meters mode, rounds to the nearest multiple of cellScale; an exact half rounds down.
        /// With cellScale 25, 137 leaves mod 12, which is not greater than 12, so the result is
        /// 125; 138 leaves mod 13, so the result is 150. Values at or above MaximumValue, or not
        /// positive, are left as they are.
        /// </summary>
        private void startRad_Leave(System.Object sender, System.EventArgs e)
        {
            //round startRad to nearest multiple of cellScale (only in "meters" mode)
            if (meters.Checked == true)
            {
                //only round values inside the valid range
                if ((startRad.iGetValue() > 0) && (startRad.iGetValue() < startRad.MaximumValue))
                {

                    int tempRad = startRad.iGetValue();

                    int quot = tempRad / cellScale;
                    int mod = tempRad % cellScale;

                    if (mod > (cellScale / 2))
                    {
                        quot += 1;   //round up
                    }

                    startRad.SetValue(quot * cellScale);
                }
            }
            updateRadiiRange();
        }

        /// <summary>
        /// Same rounding and range rule as startRad_Leave, applied to the end radius.
        /// </summary>
        private void endRad_Leave(System.Object sender, System.EventArgs e)
        {
            //round endRad to nearest multiple of cellScale (only in "meters" mode)
            if (meters.Checked == true)
            {
                //only round values inside the valid range
                if ((endRad.iGetValue() > 0) && (endRad.iGetValue() < endRad.MaximumValue))
                {
                    int tempRad = this.endRad.iGetValue();

                    int quot = tempRad / cellScale;
                    int mod = tempRad % cellScale;

                    if (mod > (cellScale / 2))
                    {
                        quot += 1;   //round up
                    }

                    this.endRad.SetValue(quot * cellScale);
                }
            }
            updateRadiiRange();
        }

        /// <summary>
        /// Same rounding and range rule as startRad_Leave, applied to the radius increment.
        /// </summary>
        private void radInc_Leave(System.Object sender, System.EventArgs e)
        {
            //round radInc to nearest multiple of cellScale (only in "meters" mode)
            if (meters.Checked == true)
            {
                //only round values inside the valid range
                if ((radInc.iGetValue() > 0) && (radInc.iGetValue() < radInc.MaximumValue))
                {
                    int tempRad = this.radInc.iGetValue();

                    int quot = tempRad / cellScale;
                    int mod = tempRad % cellScale;

                    if (mod > (cellScale / 2))
                    {
                        quot += 1;   //round up
                    }

                    this.radInc.SetValue(quot * cellScale);
                }
            }
            updateRadiiRange();
        }

        /// <summary>
        /// Builds the preview from start to end in steps of the increment and appends the unit.
        /// Example: 5, 11 and 2 give "5 7 9 11 cells". The end value is listed only if a step lands
        /// on it: 5, 10 and 2 give "5 7 9".
        /// </summary>
        private void updateRadiiRange()
        {
            //Get the radii range
            string temp_rad_range = "";

            // Every field must be positive and strictly below its MaximumValue. Otherwise the
            // preview shows INVALID PARAMETERS.
            if ((startRad.iGetValue() > 0) && (startRad.iGetValue() < startRad.MaximumValue) &&
                (endRad.iGetValue() > 0) && (endRad.iGetValue() < endRad.MaximumValue) &&
                (radInc.iGetValue() > 0) && (radInc.iGetValue() < radInc.MaximumValue))
            {
                if (startRad.iGetValue() < endRad.iGetValue() && radInc.iGetValue() > 0)
                {
                    int tempRad = startRad.iGetValue();

                    while (tempRad <= endRad.iGetValue())
                    {
                        temp_rad_range = temp_rad_range + tempRad;
                        temp_rad_range += " ";
                        tempRad = tempRad + radInc.iGetValue();
                    }

                    //Clip the temp_rad_range if too long
                    if (temp_rad_range.Length >= 30)
                    {
                        string[] tempRadArr = temp_rad_range.Split(' ');
                        int tempLength = 0;

                        int sectionLength = 25; //at how many characters across both halves of the range will we add the ".." 


                        //counts up to 25 (assumes the range of radii will be below 100000, i.e. under 5 digits)
                        int position = 0;   //how many elements on each side of the range we include prior to the "...'
                        // Split leaves an empty last element for the trailing space, so the last
                        // real value sits at Length - 2.
                        int descEndIndex = tempRadArr.Length - 2;   //accounts for the index being larger than the length - 1 and there being a trailing item 
                        for (int i = 0; i < tempRadArr.Length / 2; i++)
                        {
                            tempLength += tempRadArr[i].Length + tempRadArr[descEndIndex - i].Length + 2;  //add 2 to account for the separating spaces
                            if (tempLength >= sectionLength)
                            {
                                // If the pairs never reach 25 characters, position stays 0 and
                                // only the first and last values are kept.
                                position = i;
                                break;
                            }
                        }

                        temp_rad_range = "";
                        //Add the beginning elements
                        for (int i = 0; i <= position; i++)
                        {
                            temp_rad_range += tempRadArr[i];
                            temp_rad_range += " ";
                        }

                        temp_rad_range += ".... ";

                        //add the trailing elements
                        for (int i = position; i >= 0; i--)
                        {
                            temp_rad_range += tempRadArr[descEndIndex - i];
                            temp_rad_range += " ";
                        }
                    }
                }
                else if (startRad.iGetValue() == endRad.iGetValue())
                {
                    temp_rad_range = startRad.iGetValue() + " ";
                }
                else
                {
                    temp_rad_range = "UNDEFINED ";
                }

                if (meters.Checked == true)
                {
                    temp_rad_range += "meters";
                }
                else
                {
                    temp_rad_range += "cells";
                }
                radiiRange.SetValue(temp_rad_range);
            }
            else
            {
                radiiRange.SetValue("INVALID PARAMETERS");
            }
        }

        /// <summary>
        /// Reads the input grid's cell size and dimensions and resets the limits of all three
        /// radius fields. If the file does not exist, it returns early and leaves cellScale,
        /// minWinSize and the limits unchanged.
        /// </summary>
        private void updateCellSize()
        {

            string filePath = inputFileControl.strFilePath();
            CIMG image = null;

            if (CSYS.iFileExist(filePath) == 1)
            {
                image = CIMG.CreateFile(5, filePath, 0);   //double type, read only
            }
            else
            {
                return; //abort this method, the resulting grid does not exist
            }

            //read grid .GI to get cell size 
            double cellWidth = image.rQuery(Constant.IMG_QUERY_rDX);
            double cellHeight = image.rQuery(Constant.IMG_QUERY_rDY);

            // The smaller dimension caps the radius, in cells. For example, a 400 by 600 grid
            // allows at most 400 cells.
            minWinSize = Math.Min(image.iNX(), image.iNY());

            //error check to make sure that it has square pixels
            if (cellWidth != cellHeight)
            {
                CSYS.DisplayMessage("Warning", "Cell width does not match cell height. \nUsing cell width by default.");
            }

            // Truncates to whole meters. A width of 12.5 gives 12, and any width below 1 gives 1,
            // which keeps the divisor nonzero.
            this.cellScale = Math.Max(1, (int)cellWidth); //cells should be uniform, use cell height otherwise

            //Set minimum and max values for all radius for cells to be 1 and minWinSize, and for meters to be cellScale and cellScale * minWinSize

            int minVal = (cells.Checked == true) ? 1 : cellScale;

            // Limits follow the current unit. For example, with cellScale 25 and minWinSize 400 in
            // meters mode they are 25..10000; in cells mode they are 1..400. The field values
            // themselves are not changed here.
            this.startRad.MinimumValue = minVal;
            this.startRad.MaximumValue = minVal * minWinSize;

            this.endRad.MinimumValue = minVal;
            this.endRad.MaximumValue = minVal * minWinSize;

            this.radInc.MinimumValue = minVal;
            this.radInc.MaximumValue = minVal * minWinSize;

            //Update cellScaleString
            this.cellScaleString.Text = "Grid Cell Scale (1 cell : " + cellScale + " meters)";

            image.Dispose();

        }

        /// <summary>
        /// Designer layout. The defaults used when nothing is stored are a start radius of 5, an
        /// end of 11, an increment of 2, cells mode and mean contrast. Each radius field is limited
        /// to 1..999999999 until updateCellSize narrows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.inputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.outputFileControl = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.outputLabel = new System.Windows.Forms.Label();
            this.inputLabel = new System.Windows.Forms.Label();
            this.radiiGroup = new Ixritra.GX.Controls.GroupBoxControl();
            this.radiiRange = new Ixritra.GX.Controls.EditStringControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.meters = new Ixritra.GX.Controls.RadioButtonControl();
            this.cells = new Ixritra.GX.Controls.RadioButtonControl();
            this.endRad = new Ixritra.GX.Controls.EditIntControl();
            this.StartRadLabel = new System.Windows.Forms.Label();
            this.EndRadLabel = new System.Windows.Forms.Label();
            this.RadIncLabel = new System.Windows.Forms.Label();
            this.startRad = new Ixritra.GX.Controls.EditIntControl();
            this.radInc = new Ixritra.GX.Controls.EditIntControl();
            this.calcModeGroup = new System.Windows.Forms.GroupBox();
            this.maxRadioControl = new Ixritra.GX.Controls.RadioButtonControl();
            this.meanRadioControl = new Ixritra.GX.Controls.RadioButtonControl();
            this.cellScaleString = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.radiiGroup.SuspendLayout();
            this.calcModeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputFileControl
            // 
            this.inputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inputFileControl.BrowseQuery = "Select Input File";
            this.inputFileControl.ErrorProviderBuddy = null;
            this.inputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.File;
            this.inputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
            unchecked((Ixritra.GX.Controls.Helpers.FileFilters)(-1))};
            this.inputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.inputFileControl.Location = new System.Drawing.Point(155, 12);
            this.inputFileControl.Name = "inputFileControl";
            this.inputFileControl.Size = new System.Drawing.Size(193, 21);
            this.inputFileControl.TabIndex = 0;
            // 
            // outputFileControl
            // 
            this.outputFileControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputFileControl.BrowseQuery = "Select output filename";
            this.outputFileControl.ErrorProviderBuddy = null;
            this.outputFileControl.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.DirectoryWriteable;
            this.outputFileControl.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.None;
            this.outputFileControl.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
            unchecked((Ixritra.GX.Controls.Helpers.FileFilters)(-1))};
            this.outputFileControl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.outputFileControl.Location = new System.Drawing.Point(155, 37);
            this.outputFileControl.Name = "outputFileControl";
            this.outputFileControl.Size = new System.Drawing.Size(193, 21);
            this.outputFileControl.TabIndex = 1;
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Location = new System.Drawing.Point(1, 248);
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.Size = new System.Drawing.Size(359, 47);
            this.m_panelButtons.TabIndex = 4;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.m_btnOK.Location = new System.Drawing.Point(176, 12);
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
            this.m_btnCancel.Location = new System.Drawing.Point(262, 12);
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
            this.outputLabel.Location = new System.Drawing.Point(12, 38);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(138, 16);
            this.outputLabel.TabIndex = 28;
            this.outputLabel.Text = "Output Filename (grid)";
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputLabel.Location = new System.Drawing.Point(21, 13);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new System.Drawing.Size(129, 16);
            this.inputLabel.TabIndex = 27;
            this.inputLabel.Text = "Input Filename (grid)";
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
            this.radiiGroup.Location = new System.Drawing.Point(11, 80);
            this.radiiGroup.Name = "radiiGroup";
            this.radiiGroup.Size = new System.Drawing.Size(337, 104);
            this.radiiGroup.TabIndex = 2;
            this.radiiGroup.TabStop = false;
            this.radiiGroup.Text = "Radii Range";
            // 
            // radiiRange
            // 
            this.radiiRange.DefaultValue = "";
            this.radiiRange.Enabled = false;
            this.radiiRange.ErrorProviderBuddy = null;
            this.radiiRange.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radiiRange.Location = new System.Drawing.Point(91, 74);
            this.radiiRange.Name = "radiiRange";
            this.radiiRange.Size = new System.Drawing.Size(236, 21);
            this.radiiRange.TabIndex = 5;
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = null;
            this.labelControl5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Location = new System.Drawing.Point(9, 77);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(77, 13);
            this.labelControl5.TabIndex = 72;
            this.labelControl5.Text = "Resulting Radii";
            // 
            // meters
            // 
            this.meters.AutoSize = true;
            this.meters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meters.EnumValue = -2147483647;
            this.meters.ErrorProviderBuddy = null;
            this.meters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meters.Location = new System.Drawing.Point(255, 45);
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
            this.cells.Location = new System.Drawing.Point(206, 45);
            this.cells.MaximumSize = new System.Drawing.Size(0, 0);
            this.cells.MinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Name = "cells";
            this.cells.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.cells.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.cells.Size = new System.Drawing.Size(45, 17);
            this.cells.TabIndex = 3;
            this.cells.Text = "cells";
            // 
            // endRad
            // 
            this.endRad.DefaultValue = 11;
            this.endRad.ErrorProviderBuddy = null;
            this.endRad.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.endRad.Location = new System.Drawing.Point(91, 45);
            this.endRad.MaximumLength = 32767;
            this.endRad.MaximumValue = 999999999;
            this.endRad.MaximumValueInclusive = true;
            this.endRad.MinimumValue = 1;
            this.endRad.MinimumValueInclusive = true;
            this.endRad.Name = "endRad";
            this.endRad.Size = new System.Drawing.Size(87, 21);
            this.endRad.TabIndex = 1;
            // 
            // StartRadLabel
            // 
            this.StartRadLabel.AutoSize = true;
            this.StartRadLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartRadLabel.Location = new System.Drawing.Point(28, 22);
            this.StartRadLabel.Name = "StartRadLabel";
            this.StartRadLabel.Size = new System.Drawing.Size(58, 13);
            this.StartRadLabel.TabIndex = 67;
            this.StartRadLabel.Text = "Min Radius";
            // 
            // EndRadLabel
            // 
            this.EndRadLabel.AutoSize = true;
            this.EndRadLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndRadLabel.Location = new System.Drawing.Point(24, 48);
            this.EndRadLabel.Name = "EndRadLabel";
            this.EndRadLabel.Size = new System.Drawing.Size(62, 13);
            this.EndRadLabel.TabIndex = 68;
            this.EndRadLabel.Text = "Max Radius";
            // 
            // RadIncLabel
            // 
            this.RadIncLabel.AutoSize = true;
            this.RadIncLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadIncLabel.Location = new System.Drawing.Point(183, 22);
            this.RadIncLabel.Name = "RadIncLabel";
            this.RadIncLabel.Size = new System.Drawing.Size(91, 13);
            this.RadIncLabel.TabIndex = 69;
            this.RadIncLabel.Text = "Radius Increment";
            // 
            // startRad
            // 
            this.startRad.DefaultValue = 5;
            this.startRad.ErrorProviderBuddy = null;
            this.startRad.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.startRad.Location = new System.Drawing.Point(91, 19);
            this.startRad.MaximumLength = 32767;
            this.startRad.MaximumValue = 999999999;
            this.startRad.MaximumValueInclusive = true;
            this.startRad.MinimumValue = 1;
            this.startRad.MinimumValueInclusive = true;
            this.startRad.Name = "startRad";
            this.startRad.Size = new System.Drawing.Size(87, 21);
            this.startRad.TabIndex = 0;
            // 
            // radInc
            // 
            this.radInc.DefaultValue = 2;
            this.radInc.ErrorProviderBuddy = null;
            this.radInc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radInc.Location = new System.Drawing.Point(279, 19);
            this.radInc.MaximumLength = 32767;
            this.radInc.MaximumValue = 999999999;
            this.radInc.MaximumValueInclusive = true;
            this.radInc.MinimumValue = 1;
            this.radInc.MinimumValueInclusive = true;
            this.radInc.Name = "radInc";
            this.radInc.Size = new System.Drawing.Size(44, 21);
            this.radInc.TabIndex = 2;
            // 
            // calcModeGroup
            // 
            this.calcModeGroup.Controls.Add(this.maxRadioControl);
            this.calcModeGroup.Controls.Add(this.meanRadioControl);
            this.calcModeGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calcModeGroup.Location = new System.Drawing.Point(13, 190);
            this.calcModeGroup.Name = "calcModeGroup";
            this.calcModeGroup.Size = new System.Drawing.Size(335, 50);
            this.calcModeGroup.TabIndex = 3;
            this.calcModeGroup.TabStop = false;
            this.calcModeGroup.Text = "Calculation Method";
            // 
            // maxRadioControl
            // 
            this.maxRadioControl.AutoSize = true;
            this.maxRadioControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.maxRadioControl.EnumValue = 0;
            this.maxRadioControl.ErrorProviderBuddy = null;
            this.maxRadioControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxRadioControl.Location = new System.Drawing.Point(182, 21);
            this.maxRadioControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.MinimumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.Name = "maxRadioControl";
            this.maxRadioControl.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.maxRadioControl.Size = new System.Drawing.Size(90, 17);
            this.maxRadioControl.TabIndex = 1;
            this.maxRadioControl.Text = "Max Contrast";
            // 
            // meanRadioControl
            // 
            this.meanRadioControl.AutoSize = true;
            this.meanRadioControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.meanRadioControl.Checked = true;
            this.meanRadioControl.EnumValue = 1;
            this.meanRadioControl.ErrorProviderBuddy = null;
            this.meanRadioControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meanRadioControl.Location = new System.Drawing.Point(64, 21);
            this.meanRadioControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.MinimumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.Name = "meanRadioControl";
            this.meanRadioControl.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.meanRadioControl.Size = new System.Drawing.Size(96, 17);
            this.meanRadioControl.TabIndex = 0;
            this.meanRadioControl.Text = "Mean Contrast";
            // 
            // cellScaleString
            // 
            this.cellScaleString.BuddyControl = null;
            this.cellScaleString.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellScaleString.Location = new System.Drawing.Point(12, 63);
            this.cellScaleString.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cellScaleString.Name = "cellScaleString";
            this.cellScaleString.Size = new System.Drawing.Size(82, 14);
            this.cellScaleString.TabIndex = 75;
            this.cellScaleString.Text = "Grid Cell Scale";
            // 
            // ACT
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(359, 296);
            this.Controls.Add(this.cellScaleString);
            this.Controls.Add(this.radiiGroup);
            this.Controls.Add(this.calcModeGroup);
            this.Controls.Add(this.outputFileControl);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.inputFileControl);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.outputLabel);
            this.HelpTopicID = "../hlp/";
            this.Name = "ACT";
            this.Text = "Amplitude Contrast Transform";
            this.m_panelButtons.ResumeLayout(false);
            this.radiiGroup.ResumeLayout(false);
            this.radiiGroup.PerformLayout();
            this.calcModeGroup.ResumeLayout(false);
            this.calcModeGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
