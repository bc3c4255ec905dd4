/*
 * Collects a grid path, a structures database, an output database path, a line deviation and two
 * display flags, then runs the native lineFitGX routine on them. InitializeForm fills the controls
 * from the LINEFITGX settings. Run shows the dialog only in interactive mode and then calls
 * Execute. Execute validates, forces a .gdb extension and writes the settings back. It also
 * derives grid names for two other tools, removes the old outputs from the project, calls the
 * native code and adds the results according to its return code. Changing the input grid caps the
 * deviation control.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace GridAnalysis
{
    public partial class Skel2Vec : BaseForm
    {
        /// <summary>
        /// Calls a C function with the same parameter as a named in the header file
        /// </summary>
        /// <returns>(c int)0 = Success, all other values indicate an error/returnCode</returns>
        [DllImport("GARDERAGridAnalysisCore.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int lineFitGX(IntPtr GXPtr, // GX in pointer
                                            string inputPath, // Path to the input image
                                            string inputDBPath, // Input database
                                            string outputDBPath, // Output database
                                            string outputMapPath, // Output map
                                            double deviation, // Deviation for line fitting
                                            int outputMap // Output map flag
                                            ); // return code

        /// <summary>
        /// Pointer passed to the second constructor and handed to lineFitGX; it stays IntPtr.Zero
        /// when the parameterless constructor is used.
        /// </summary>
        private IntPtr ipGeo = IntPtr.Zero;

        public Skel2Vec()
        {
            // This constructor does not subscribe to TextChanged, so the deviation maximum is
            // never recalculated for a form built this way.
            this.InitializeComponent();
        }

        public Skel2Vec(IntPtr pGeo) : base(pGeo)
        {
            ipGeo = pGeo;
            InitializeComponent();

            // Subscribed after InitializeComponent so that each later change to the grid path
            // re-caps dev.MaximumValue through inputFileControl_TextChanged.
            inputFileControl.TextChanged += new EventHandler(inputFileControl_TextChanged);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            // Initializes form

            base.InitializeForm();

            // Set INI params

            string sVal = "";

            CSYS.GtString("LINEFITGX", "INPUTFILE", ref sVal);
            // The same sVal is passed by ref to each of the three reads in turn.
            this.inputFileControl.SetFilePath(sVal);

            CSYS.GtString("LINEFITGX", "INPUTDBFILE", ref sVal);
            this.inputDBControl.SetFilePath(sVal);

            CSYS.GtString("LINEFITGX", "OUTPUTFILE", ref sVal);
            this.outputDBControl.SetFilePath(sVal);

            double d = CSYS.rGetReal("LINEFITGX", "DEVIATION");
            // rDUMMY (-1e32) is what rGetReal returns when no value is stored. In that case the designer
            // default of 3 is kept.
            if (d != CSYS.rDUMMY)
            {
                this.dev.SetValue(d);
            }

            int t = CSYS.iGetInt("LINEFITGX", "DISPLAYGDB");
            // iDUMMY (-2147483647) is what iGetInt returns when no value is stored. In that case the
            // checkbox keeps its designer state (checked).
            if (t != CSYS.iDUMMY)
            {
                // Any stored value other than 1 unchecks the box, not only 0.
                this.gdbOutput.Checked = (t == 1 ? true : false);
            }

            t = CSYS.iGetInt("LINEFITGX", "DISPLAYMAP");
            if (t != CSYS.iDUMMY)
            {
                this.mapOutput.Checked = (t == 1 ? true : false);
            }
        }

        /// <summary>
        /// Adds no checks of its own, so the result and strINIError come entirely from the base
        /// validation.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool b = true;

            // Validation of the base form

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                b = false;
            }

            return b;
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run (iInteractive returns 0) skips ShowDialog
            // and goes straight to Execute with the values loaded by InitializeForm.
            DialogResult UIreturnCode = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    UIreturnCode = ShowDialog();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a user cancel and
                // skips Execute; a non-empty message aborts.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else // User cancelled
                    UIreturnCode = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + ex.Message + ")");
            }

            // Perform processing here, when the user has pressed "Apply"
            // The if statement checks to see if the user pressed OK
            // exit from the ShowDialog()
            if (UIreturnCode == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Exceptions with an empty message are dropped without any report.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string errMsg = string.Empty;
            // Validation is repeated here because non-interactive runs never pass through the
            // Apply button handler.
            if (!bValidateDialog(ref errMsg, false))
            {
                CSYS.Abort(errMsg);
            }

            // Get the values from the controls that we need to pass into
            // the C method
            string inputPath = this.inputFileControl.strFilePath();
            string inputDBPath = this.inputDBControl.strFilePath();
            string outPathDBBase = this.outputDBControl.strFilePath();
            // Provisional value only; it is replaced by the .map form of the corrected database
            // path before the native call.
            string outPathMap = outPathDBBase;
            double dDev = this.dev.dGetValue();
            // outputGDB is not passed to lineFitGX; it only decides how the database is added to
            // the project afterwards.
            int outputGDB = this.gdbOutput.Checked ? 1 : 0;
            int outputMap = this.mapOutput.Checked ? 1 : 0;

            // Check for valid extension

            CSTR.IRemoveQualifiers(outPathDBBase, ref outPathDBBase);
            string sExt = "";
            CSTR.IFileNamePart(outPathDBBase, ref sExt, 1);

            // For example, an output named results.txt has the extension txt, so a message is
            // shown and the path becomes results.gdb.
            if (CSTR.iStrcmp(sExt, "gdb", 0) != 0)
            {
                CSYS.DisplayMessage("Corrected output filename extension", "Output database filename extension has been corrected to .GDB");

                CSTR.IFileExt(outPathDBBase, "gdb", ref outPathDBBase, 1);
            }

            // Set output params

            CSYS.SetString("LINEFITGX", "INPUTFILE", inputPath);
            CSYS.SetString("LINEFITGX", "INPUTDBFILE", inputDBPath);
            CSYS.SetString("LINEFITGX", "OUTPUTFILE", outPathDBBase);
            CSYS.SetReal("LINEFITGX", "DEVIATION", dDev);
            CSYS.SetInt("LINEFITGX", "DISPLAYGDB", outputGDB);
            CSYS.SetInt("LINEFITGX", "DISPLAYMAP", outputMap);

            // The final database path is also stored under the STRUCTCONTACTGX and ORIENTENTGX
            // sections.
            CSYS.SetString("STRUCTCONTACTGX", "GDBFILE", outPathDBBase);
            CSYS.SetString("ORIENTENTGX", "GDBFILE", outPathDBBase);

            string sFileName = outPathDBBase;
            string sRoot = "";
            string sPostfix = "";

            // Example: for C:\data\faults.gdb the root is faults, which is replaced by faults_OE,
            // and the extension is set to grd, giving C:\data\faults_OE.grd.
            CSTR.IFileNamePart(sFileName, ref sRoot, 0);
            sPostfix = sRoot + "_OE";
            CSTR.IReplaceMatchString(ref sFileName, sRoot, sPostfix);
            CSTR.IFileExt(sFileName, "grd", ref sFileName, 1);

            CSYS.SetString("ORIENTENTGX", "OUTPUTFILE", sFileName);

            // Reset because sFileName was rewritten by the _OE step; the same root is read again
            // and gets _COD instead.
            sFileName = outPathDBBase;

            CSTR.IFileNamePart(sFileName, ref sRoot, 0);
            sPostfix = sRoot + "_COD";
            CSTR.IReplaceMatchString(ref sFileName, sRoot, sPostfix);
            CSTR.IFileExt(sFileName, "grd", ref sFileName, 1);

            CSYS.SetString("STRUCTCONTACTGX", "OUTPUTFILE", sFileName);

            // Removing duplicate output names in case the user overwites the file

            CSTR.IFileExt(outPathDBBase, "map", ref outPathMap, 1);
            // The database path and the .map path built from it just above are removed from the
            // project before the native call writes to those files again.
            CPROJ.iRemoveDocument(outPathDBBase);
            CPROJ.iRemoveDocument(outPathMap);

            // CALL INTO C function here
            int returnCode = lineFitGX(ipGeo,               // GX in pointer
                                                inputPath,   // Input path
                                                inputDBPath, //Input dbase
                                                outPathDBBase,  //Output DBase
                                                outPathMap, // Map Output
                                                dDev, // line deviation
                                                outputMap); // Map Output flag

            // For -2 and -10, any database the native code already wrote is added with 0 as the
            // third argument. A message is then shown and the method returns, so neither branch
            // below runs and no map is added.
            if (returnCode == -2)
            {
                if (CSYS.iFileExist(outPathDBBase) == 1)
                {
                    CPROJ.iAddDocument(outPathDBBase, "Database", 0);
                }

                CSYS.DisplayMessage("Error: Data out of bounds", "Please check that the input grid is correctly matched to the input structures database.");
                return;
            }

            if (returnCode == -10)
            {
                if (CSYS.iFileExist(outPathDBBase) == 1)
                {
                    CPROJ.iAddDocument(outPathDBBase, "Database", 0);
                }

                CSYS.DisplayMessage("Error: Out of Memory", "The input grid exceeds the memory allocated to GARDERA Plugins. \nA potential solution is to sub-divide the dataset into smaller regions\nor reduce the resolution.");
                return;
            }

            // Add resulted database and map to project
            if (returnCode == 0 && outputGDB == 1)
            {
                // On success with display checked, the database is added with 1 as the third
                // argument; a non-zero result from iAddDocument only shows a message.
                if (CPROJ.iAddDocument(outPathDBBase, "Database", 1) != 0)
                {
                    CSYS.DisplayMessage("Unable to add output database to project", outPathDBBase);
                }
            }
            else
            {
                // Reached on any other non-zero code or when display is unchecked; the database is
                // added with 0 only if the file exists. Other error codes produce no message.
                if (CSYS.iFileExist(outPathDBBase) == 1)
                {
                    CPROJ.iAddDocument(outPathDBBase, "Database", 0);
                }
            }
            // The map is added only when the native call returned 0 and the map flag was set.
            if (returnCode == 0 && outputMap == 1)
            {
                if (CPROJ.iAddDocument(outPathMap, "Map", 1) != 0)
                {
                    CSYS.DisplayMessage("Unable to add output map to project", outPathMap);
                }
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {

                if (!base.bValidateDialog())
                {
                    // Setting None keeps the dialog open; otherwise the button's DialogResult of
                    // OK closes it and Run proceeds to Execute.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception exc)
            {
                if (exc.Message.Length > 0)
                    MessageBox.Show(exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error state is cleared after a validation exception so it does not carry
                // into the next Apply attempt.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void inputFileControl_TextChanged(object sender, EventArgs e)
        {
            string grid1 = inputFileControl.strFilePath();

            CIMG imgGridA = null;
            if (CSYS.iFileExist(grid1) == 1)
            {
                // The grid is opened in read mode only to read its dimensions for the cap below.
                imgGridA = CIMG.CreateFile((int)CIMG.EDataType.dIMG_FLOAT, grid1, (int)CIMG.EImageFileModes.IMG_CREATE_R);
            }
            else
            {
                // A path that does not exist leaves the previous maximum unchanged.
                return;
            }

            // Integer division of the smaller dimension: a 500 by 301 grid gives Math.Min = 301
            // and a maximum of 150.
            dev.MaximumValue = Math.Min(imgGridA.iNX(), imgGridA.iNY()) / 2;
        }
        protected override void ShowHelp()
        {
            // The help file path is relative, like the form's HelpTopicID.
            Help.ShowHelp(this, "../hlp/GARDERA_GridAnalysisHelp.chm", "Skel2Vectors.html");
        }
    }
}
