using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Globalization;

using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.CoordSysWizard;
using GeoEngine.Core.GXNet;

using GS = GeoEngine.Core.GXNet;
using GD = Ixritra.Desktop.GXNet;


namespace Ixritra.GX.Micromine
{
    /// <summary>
    /// Dialog that imports Micromine files into a map.
    /// </summary>
    [Translation("core", "GX/Micromine")]
    public partial class Micromine : Ixritra.GX.Controls.BaseForm
    {
        #region MicromineSyntax
        /// <summary>
        /// The maximum length of the title line on a Micromine data file
        /// </summary>
        private const int DATA_TITLE_LENGTH = 40;

        /// <summary>
        /// The maximum length of the number of variables line on a Micromine data file
        /// </summary>
        private const int DATA_NUMVARIABLES_LENGTH = 4;

        /// <summary>
        /// The maximum length of a variable name of a Micromine data file
        /// </summary>
        private const int DATA_VARIABLENAME_LENGTH = 10;

        /// <summary>
        /// The maximum length of a variable type of a Micromine data file
        /// </summary>
        private const int DATA_VARIABLETYPE_LENGTH = 1;

        /// <summary>
        /// The maximum length of a variable width of a Micromine data file
        /// </summary>
        private const int DATA_VARIABLEWIDTH_LENGTH = 3;

        /// <summary>
        /// The maximum length of a variable precision of a Micromine data file
        /// </summary>
        private const int DATA_VARIABLEPRECISION_LENGTH = 3;

        /// <summary>
        /// The minimum number of variables per a Micromine data file
        /// </summary>
        private const int DATA_NUMVARIABLES_MINVALUE = 0;

        /// <summary>
        /// The maximum number of variables per a Micromine data file
        /// </summary>
        private const int DATA_NUMVARIABLES_MAXVALUE = 250;

        /// <summary>
        /// The minimum width of a variable value in a Micromine data file
        /// </summary>
        private const int DATA_VARIABLEWIDTH_MINVALUE = 1;

        /// <summary>
        /// The maximum width of a variable value in a Micromine data file
        /// </summary>
        private const int DATA_VARIABLEWIDTH_MAXVALUE = 256;

        /// <summary>
        /// The minimum precision of a numeric variable in a Micromine data file
        /// </summary>
        private const int DATA_VARIABLEPRECISION_MINVALUE = 0;

        /// <summary>
        /// The maximum precision of a numeric variable in a Micromine data file
        /// </summary>
        private const int DATA_VARIABLEPRECISION_MAXVALUE = 9;
        #endregion

        #region ATM
        // The name of the table in a Micromine Triangulation file
        private const string TRIANGULATIONS_TABLE_NAME_IN_DATABASE = "TRIANGULATIONS";

        // The name of the column in the Triangulation table that contains the BLOB
        private const string TRIANGULATIONS_BLOB_COLUMN_NAME = "GEOMETRY";

        // The name of the column in the Triangulation table that contains the name
        private const string TRIANGULATIONS_NAME_COLUMN_NAME = "NAME";

        // The name of the column in the Triangulation table that contains the min X 
        private const string TRIANGULATIONS_XMIN_COLUMN_NAME = "XMIN";

        // The name of the column in the Triangulation table that contains the max X
        private const string TRIANGULATIONS_XMAX_COLUMN_NAME = "XMAX";

        // The name of the column in the Triangulation table that contains the min Y
        private const string TRIANGULATIONS_YMIN_COLUMN_NAME = "YMIN";

        // The name of the column in the Triangulation table that contains the max Y
        private const string TRIANGULATIONS_YMAX_COLUMN_NAME = "YMAX";

        // The name of the column in the Triangulation table that contains the min Z
        private const string TRIANGULATIONS_ZMIN_COLUMN_NAME = "ZMIN";

        // The name of the column in the Triangulation table that contains the max Z
        private const string TRIANGULATIONS_ZMAX_COLUMN_NAME = "ZMAX";

        // The value for a Micromine grid node that has no Z value
        private const double GRID_EMPTY_NODE_Z_VALUE = -100000000;
        #endregion

        /// <summary>
        /// Full path of the file being read. bValidateDialog takes it from the input control, while
        /// bGetExtents and bPlot take it from their argument, so the last caller decides which file
        /// the shared reader fields below describe.
        /// </summary>
        private string m_strInputFile = String.Empty;
        /// <summary>
        /// Lowercased extension including the dot, for example ".str" for "Pit.STR";
        /// strReadInputFile, bGetExtents, bPlot and the Plot and extent helpers branch on it, and
        /// Execute checks it for ".tdb".
        /// </summary>
        private string m_strInputFileExtension = String.Empty;
        /// <summary>
        /// Set once bValidateDialog has read the input file without error, so later validation
        /// passes reuse the parsed fields instead of reading again and, for a .tdb file with
        /// several objects, prompting again. The OK handler clears it so the path now in the
        /// control is read afresh.
        /// </summary>
        private bool m_bInputFileHasBeenRead = false;
        /// <summary>
        /// Starts true so an existing target map raises the overwrite question once; after a Yes
        /// answer, or in a non-interactive run, it is cleared and later validations accept the
        /// existing file without asking.
        /// </summary>
        private bool m_bDoMapExistenceCheck = true;

        #region ATM
        /// <summary>
        /// True when the import goes into the current map's 3D view. InitializeForm sets it from
        /// the current map when interactive or from the MICROMINE 3D setting otherwise, and Execute
        /// sets it again the same way before choosing the target view.
        /// </summary>
        private bool m_b3D = false;

        /// <summary>
        /// Variable count from the second header line; it sizes the four header arrays and the
        /// column dimension of m_strarrDataTable, and lies between 3 and 250 after a successful
        /// read.
        /// </summary>
        private int m_iDataNumVariables = 0;
        /// <summary>
        /// Number of text lines after the variable definitions, counted in a first pass before the
        /// cell table is allocated; at least 1 after a successful read.
        /// </summary>
        private int m_iDataNumTableRows = 0;
        /// <summary>
        /// Type codes accepted in the one-character type field of a definition; the comparison is
        /// case-sensitive, so a lowercase "n" is rejected.
        /// </summary>
        private readonly string[] DATA_VARIABLETYPE_ALLOWEDVALUES = {"C","N","D"};
        /// <summary>
        /// Header fields per variable, indexed by column. Names keep their padding to 10 characters
        /// and are trimmed and lowercased where they are matched; width and precision stay as their
        /// 3-character text and are converted with Convert.ToInt32 wherever they are used.
        /// </summary>
        private string[] m_strarrDataVariableName = null;
        private string[] m_strarrDataVariableType = null;
        private string[] m_strarrDataVariableWidth = null;
        private string[] m_strarrDataVariablePrecision = null;
        /// <summary>
        /// Raw cell text indexed [row, column], each cell cut at its fixed width. Values whose
        /// trimmed text starts with "&lt;" or "&gt;" are stored without their first character;
        /// other cells keep their padding and are trimmed by the readers.
        /// </summary>
        private string[,] m_strarrDataTable = null;

        /// <summary>
        /// Coordinate column indices found by name in strReadDataFile, -1 until found; for .stp and
        /// .sec files the Z index may be swapped with the Y or X index after the first data row is
        /// inspected.
        /// </summary>
        private int m_iXCol = -1;
        private int m_iYCol = -1;
        private int m_iZCol = -1;
        /// <summary>
        /// Indices of the columns named STRING and JOIN, -1 when absent; PlotSTR uses them to split
        /// rows into separate polylines, and PlotDAT sends a .dat file having either of them to
        /// PlotSTR.
        /// </summary>
        private int m_iSTRStringCol = -1;
        private int m_iSTRJoinCol = -1;

        /// <summary>
        /// Rows of the TRIANGULATIONS table read through OLE DB, one per triangulation object,
        /// holding its name, geometry BLOB and stored extents.
        /// </summary>
        private DataTable m_oTriangulationsTable = null;

        /// <summary>
        /// Per-object tables indexed like the rows of m_oTriangulationsTable.
        /// strReadTriangulationFile allocates an empty table for every object but fills only the
        /// one at m_iTriangulationObjectIndexToUse.
        /// </summary>
        private DataTable[] m_oTrianglesTable = null;
        private DataTable[] m_oPointsTable = null;
        /// <summary>
        /// Positions of the X, Y and Z columns inside each points table; they follow the attribute
        /// columns, so with two attributes they are 2, 3 and 4.
        /// </summary>
        private int[] m_iPointsTableXCol = null;
        private int[] m_iPointsTableYCol = null;
        private int[] m_iPointsTableZCol = null;
        /// <summary>
        /// Positions of the three vertex index columns in each triangles table, placed after the
        /// triangle attribute columns in the same way.
        /// </summary>
        private int[] m_iTrianglesTablePt1Col = null;
        private int[] m_iTrianglesTablePt2Col = null;
        private int[] m_iTrianglesTablePt3Col = null;
        /// <summary>
        /// Row of the TRIANGULATIONS table to import. A negative value makes
        /// strReadTriangulationFile use row 0 or, when interactive with several rows, ask the user;
        /// the public entry points overwrite it with their iTOI argument before reading.
        /// </summary>
        private int m_iTriangulationObjectIndexToUse = -1;
        /// <summary>
        /// Column positions in m_oTriangulationsTable, matched by upper-cased name and reset to -1
        /// before each read.
        /// </summary>
        private int m_iTriangulationsBLOBCol = -1;
        private int m_iTriangulationsNameCol = -1;
        private int m_iTriangulationsXMinCol = -1;
        private int m_iTriangulationsXMaxCol = -1;
        private int m_iTriangulationsYMinCol = -1;
        private int m_iTriangulationsYMaxCol = -1;
        private int m_iTriangulationsZMinCol = -1;
        private int m_iTriangulationsZMaxCol = -1;

        /// <summary>
        /// Grid header values kept as doubles; the node counts are cast to int where grids and
        /// arrays are sized, so a stored 10.7 yields 10 nodes.
        /// </summary>
        private double m_dNumGridNodesXDirection = 0;
        private double m_dNumGridNodesYDirection = 0;
        private double m_dDistanceBetweenXGridNodes = 0;
        private double m_dDistanceBetweenYGridNodes = 0;
        /// <summary>
        /// Grid extents from the header; bGetExtents returns them unchanged for .grd files and
        /// PlotGRD passes the minimum X and Y to the new grid's SetInfo.
        /// </summary>
        private double m_dGridMinX = 0;
        private double m_dGridMaxX = 0;
        private double m_dGridMinY = 0;
        private double m_dGridMaxY = 0;
        private double m_dGridMinZ = 0;
        private double m_dGridMaxZ = 0;
        /// <summary>
        /// Node Z values in file order, one row after another with m_dNumGridNodesXDirection values
        /// per row; Micromine's empty-node value has been replaced by CSYS.rDUMMY.
        /// </summary>
        private double[] m_dGridZValues = null;
        #endregion 

        /// <summary>
        /// Standard constructor
        /// </summary>
        public Micromine()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Attach handle: new Form1(new IntPtr(handle));
        /// </summary>
        /// <param name="pGeo"></param>
        public Micromine(IntPtr pGeo)
            : base(pGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Do form specific initialization here.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation runs inside the grow-form bracket that EndGrowFormDuringTranslation
            // closes at the end of this method, so the visibility and size changes below also
            // happen while the bracket is open.
            StartGrowFormDuringTranslation();      // on purpose nested with translation backup
            TranslateControls();
            base.InitializeForm();
            // Interactive sessions look at the current map: a current map shown in a 3D view
            // switches the dialog into 3D mode, and with no current map the flag stays false.
            if (GS.CSYS.iInteractive() != 0)
            {
                m_b3D = GD.CEMAP.iHaveCurrent() != 0 && GD.CEMAP.Current().iIs3DView() != 0 ? true : false;
            }
            else
            {
                // Non-interactive runs take the mode from the MICROMINE 3D setting, which Execute
                // writes during interactive runs; iNULL and 0 both mean 2D.
                int i3D = GS.CSYS.iGetInt("MICROMINE", "3D");
                m_b3D = ((i3D == GS.CSYS.iNULL) || (i3D == 0)) ? false : true;
            }

            // In 3D mode the import targets the current 3D view, so use-current is checked and the
            // map choice and the whole new-map group are hidden.
            if (m_b3D)
            {
                // Shrinks the form by the distance from the top of the map choice to the top of
                // the button panel, plus one pixel; with the panel at 200 and the radio button at
                // 60 the form loses 141 pixels.
                Height -= m_panelButtons.Top - radioButtonControl_CreateNewMap.Top + 1;
                radioButtonControl_UseCurrentMap.Checked = true;
                radioButtonControl_CreateNewMap.Visible = false;
                radioButtonControl_UseCurrentMap.Visible = false;
                gbMapDetailsNewMap.Visible = false;
                radioButtonControl_NSSectionView.Visible = false;
                radioButtonControl_EWSectionView.Visible = false;
                radioButtonControl_PlanView.Visible = false;
                label_MapName.Visible = false;
                fileEdit_MapName.Visible = false;
                label_MapScale.Visible = false;
                editReal_MapScale.Visible = false;

                fileEdit_MapName.Enabled = false;
            }
            else if (GD.CEMAP.iHaveCurrent() == 0)
            {
                // With no current map the only possible target is a new one, so the new-map choice
                // is forced and use-current is disabled.
                radioButtonControl_CreateNewMap.Checked = true;
                radioButtonControl_UseCurrentMap.Enabled = false;
            }
            // The map file box opens an existing file when the current map is used and asks for a
            // save name when a new map is created; NewOrCurrentMap_CheckedChanged keeps this in
            // step afterwards.
            fileEdit_MapName.FileOpenSave = (radioButtonControl_UseCurrentMap.Checked ?
              FileOpenSaveEnum.Open : FileOpenSaveEnum.Save);

            EndGrowFormDuringTranslation();
        }

        #region MicromineExportToS3DFunctions
        /// <summary>
        /// The function checks that all of the dialog controls/variables have valid values
        /// </summary>
        /// <param name="strINIError">Ini format error string</param>
        /// <param name="bUseErrorProvider">If true, use error provider control to flag errors</param>
        /// <returns>bool</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Stages run in order: base checks, input file read, then map checks. Each later stage
            // runs only while bGood is still true, so the first failing stage decides the messages
            // collected in strINIError.
            bool bGood = true;

            // invoke the base class validation first if not already valid
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bGood = false;
            }

            // validate the Micromine file only if the base class validation to this point is fine and the file has not already been read/validated
            if (bGood && !m_bInputFileHasBeenRead)
            {
                // Reached only when the base checks pass and no successful read is cached; the
                // extension is lowercased so ".DAT" and ".dat" take the same reader.
                m_strInputFile = fileEdit_InputFile.strFilePath();
                m_strInputFileExtension = Path.GetExtension(m_strInputFile).ToLower();
                // An empty string means the file was parsed and the shared fields now describe it;
                // any other text is the reason it was rejected.
                string sRV = strReadInputFile();
                if (!string.IsNullOrEmpty(sRV))
                {
                    bGood = false;
                    string sError = string.Format(_("Invalid. {0}"), sRV);
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(fileEdit_InputFile, sError);
                    }
                    // The message is appended to strINIError in the control's INI format whether
                    // or not the error provider is used, so non-interactive callers also receive
                    // it.
                    strINIError += fileEdit_InputFile.FormatINIErrorString(sError);
                }
                else
                {
                    m_bInputFileHasBeenRead = true;
                }
            }

            // validate the map
            if (bGood)
            {
                // Map checks apply only in 2D mode; in 3D mode the target is the current 3D view,
                // which Execute checks when it opens it.
                if (!m_b3D)
                {
                    if (radioButtonControl_CreateNewMap.Checked)
                    {
                        // The path is lowercased before the checks, so the ".map" test below
                        // ignores case and a path written back into the control comes back in
                        // lowercase.
                        string sMapName = fileEdit_MapName.strFilePath().ToLower();
                        if (File.Exists(sMapName))
                        {
                            // An existing file is questioned once. In interactive mode a No answer
                            // fails validation; a Yes answer, or any non-interactive run, clears
                            // m_bDoMapExistenceCheck so later passes accept the file, which
                            // Execute then deletes and recreates.
                            if (m_bDoMapExistenceCheck)
                            {
                                if ((1 == GS.CSYS.iInteractive()) && (DialogResult.No == MessageBox.Show(string.Format(_("{0} already exists. Overwrite it?"), sMapName), _("Micromine Import"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                                {
                                    bGood = false;
                                }
                                else
                                {
                                    m_bDoMapExistenceCheck = false;
                                }
                            }
                        }
                        else // if we're here, the file doesn't exist yet...
                        {
                            // A new name without the ".map" extension gets it appended:
                            // "c:\maps\pit" becomes "c:\maps\pit.map" and "pit.txt" becomes
                            // "pit.txt.map".
                            if (!Path.GetExtension(sMapName).Equals(".map"))
                            {
                                // Writing the name back means Execute, which reads the path from
                                // the control again, creates the map under the extended name.
                                fileEdit_MapName.SetFilePath(string.Format("{0}.map", sMapName));
                            }
                        }
                    }
                    else // using current map
                    {
                        // Using the current map requires a view named Data in it; the map is
                        // locked only long enough to ask, and the finally block unlocks and
                        // disposes it even if the check throws.
                        CEMAP eMap = null;
                        CMAP hMAP = null;

                        try
                        {
                            // CEMAP.Current is used directly; InitializeForm disabled the
                            // use-current choice when no current map exists.
                            eMap = CEMAP.Current();
                            hMAP = eMap.Lock();
                            if (hMAP.iExistView("*Data") == 0)
                            {
                                string sError = _("The current map does not contain a \"Data\" view.");
                                if (bUseErrorProvider)
                                {
                                    ControlErrorProvider.SetError(fileEdit_InputFile, sError);
                                }
                                strINIError += fileEdit_InputFile.FormatINIErrorString(sError);
                                bGood = false;
                            }
                        }
                        finally
                        {
                            if (eMap != null)
                            {
                                eMap.UnLock();
                            }
                            if (hMAP != null)
                            {
                                hMAP.Dispose();
                            }
                        }
                    }
                }
            }

            return bGood;
        }


        /// <summary>
        /// Shows the dialog (when interactive) and runs the import
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Defaults to OK so a non-interactive run, which never shows the form, goes straight
            // on to Execute.
            DialogResult eResult = DialogResult.OK;
            try
            {
                // Runs first because it sets m_b3D and the control states that the dialog,
                // validation and Execute depend on.
                InitializeForm();

                if (GS.CSYS.iInteractive() != 0)
                {
                    eResult = ShowDialog();
                }
                else
                {
                    // Without a dialog the controls are refreshed through the ini component, whose
                    // parameters the designer places under the MICROMINE group, and Execute then
                    // reads its values from those controls.
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException appex)
            {
                // An ApplicationException with text aborts with that text; one with an empty
                // message is treated as a cancel, which skips Execute.
                if (appex.Message.Length > 0)
                {
                    GS.CSYS.Abort(appex.Message);
                }
                else
                {
                    eResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // Any other failure during setup aborts with the message wrapped by
                // CreateGXFailureMessage.
                GS.CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Execute runs after an OK result or in non-interactive mode; its exceptions abort
            // with their message, and an exception with an empty message is dropped without a
            // report.
            if (eResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                    {
                        GS.CSYS.Abort(ex.Message);
                    }
                }
            }
        }


        #region MINCurExpandORMinMaxOP
        /// <summary>
        /// Get the min X of the input file
        /// </summary>
        /// <param name="strFile">Input file name</param>
        /// <returns>double</returns>
        [CGXAttribute("")]
        public double dMinX(string strFile, int iTOI)
        {
            // Returns CSYS.rDUMMY when the file cannot be read. dNoUse is passed for the five
            // unwanted bounds, so all of them write the same throw-away local.
            double dVal = CSYS.rDUMMY;
            double dNoUse = CSYS.rDUMMY;
            // Set before reading so a .tdb file reads object iTOI; a negative iTOI lets
            // strReadTriangulationFile use row 0 or prompt.
            m_iTriangulationObjectIndexToUse = iTOI;

            // bGetExtents returns an empty string on success, and dVal sits in the first bounds
            // slot, the minimum X.
            if (string.IsNullOrEmpty(bGetExtents(strFile, ref dVal, ref dNoUse, ref dNoUse, ref dNoUse, ref dNoUse, ref dNoUse)))
            {
                return dVal;
            }
            else
            {
                return CSYS.rDUMMY;
            }
        }


        /// <summary>
        /// Get the max X of the input file
        /// </summary>
        /// <param name="strFile">Input file name</param>
        /// <returns>double</returns>
        [CGXAttribute("")]
        public double dMaxX(string strFile, int iTOI)
        {
            double dVal = CSYS.rDUMMY;
            double dNoUse = CSYS.rDUMMY;
            m_iTriangulationObjectIndexToUse = iTOI;

            // Same pattern as dMinX, with dVal in the second bounds slot so it receives the
            // maximum X; the whole file is read again on every call.
            if (string.IsNullOrEmpty(bGetExtents(strFile, ref dNoUse, ref dVal, ref dNoUse, ref dNoUse, ref dNoUse, ref dNoUse)))
            {
                return dVal;
            }
            else
            {
                return CSYS.rDUMMY;
            }
        }


        /// <summary>
        /// Get the min Y of the input file
        /// </summary>
        /// <param name="strFile">Input file name</param>
        /// <returns>double</returns>
        [CGXAttribute("")]
        public double dMinY(string strFile, int iTOI)
        {
            double dVal = CSYS.rDUMMY;
            double dNoUse = CSYS.rDUMMY;
            m_iTriangulationObjectIndexToUse = iTOI;

            // dVal sits in the third bounds slot and receives the minimum Y.
            if (string.IsNullOrEmpty(bGetExtents(strFile, ref dNoUse, ref dNoUse, ref dVal, ref dNoUse, ref dNoUse, ref dNoUse)))
            {
                return dVal;
            }
            else
            {
                return CSYS.rDUMMY;
            }
        }


        /// <summary>
        /// Get the max Y of the input file
        /// </summary>
        /// <param name="strFile">Input file name</param>
        /// <returns>double</returns>
        [CGXAttribute("")]
        public double dMaxY(string strFile, int iTOI)
        {
            double dVal = CSYS.rDUMMY;
            double dNoUse = CSYS.rDUMMY;
            m_iTriangulationObjectIndexToUse = iTOI;

            // dVal sits in the fourth bounds slot and receives the maximum Y.
            if (string.IsNullOrEmpty(bGetExtents(strFile, ref dNoUse, ref dNoUse, ref dNoUse, ref dVal, ref dNoUse, ref dNoUse)))
            {
                return dVal;
            }
            else
            {
                return CSYS.rDUMMY;
            }
        }


        /// <summary>
        /// Get the min Z of the input file
        /// </summary>
        /// <param name="strFile">Input file name</param>
        /// <returns>double</returns>
        [CGXAttribute("")]
        public double dMinZ(string strFile, int iTOI)
        {
            double dVal = CSYS.rDUMMY;
            double dNoUse = CSYS.rDUMMY;
            m_iTriangulationObjectIndexToUse = iTOI;

            // dVal sits in the fifth bounds slot and receives the minimum Z.
            if (string.IsNullOrEmpty(bGetExtents(strFile, ref dNoUse, ref dNoUse, ref dNoUse, ref dNoUse, ref dVal, ref dNoUse)))
            {
                return dVal;
            }
            else
            {
                return CSYS.rDUMMY;
            }
        }


        /// <summary>
        /// Get the max Z of the input file
        /// </summary>
        /// <param name="strFile">Input file name</param>
        /// <returns>double</returns>
        [CGXAttribute("")]
        public double dMaxZ(string strFile, int iTOI)
        {
            double dVal = CSYS.rDUMMY;
            double dNoUse = CSYS.rDUMMY;
            m_iTriangulationObjectIndexToUse = iTOI;

            // dVal sits in the sixth bounds slot and receives the maximum Z.
            if (string.IsNullOrEmpty(bGetExtents(strFile, ref dNoUse, ref dNoUse, ref dNoUse, ref dNoUse, ref dNoUse, ref dVal)))
            {
                return dVal;
            }
            else
            {
                return CSYS.rDUMMY;
            }
        }


        /// <summary>
        /// Helper function
        /// </summary>
        /// <param name="strFile"></param>
        /// <param name="dMinX"></param>
        /// <param name="dMaxX"></param>
        /// <param name="dMinY"></param>
        /// <param name="dMaxY"></param>
        /// <param name="dMinZ"></param>
        /// <param name="dMaxZ"></param>
        /// <returns></returns>
        private string bGetExtents(string strFile, ref double dMinX, ref double dMaxX, ref double dMinY, ref double dMaxY, ref double dMinZ, ref double dMaxZ)
        {
            // Overwrites the shared input path and extension, so after this call the reader fields
            // describe strFile rather than the file chosen in the dialog.
            m_strInputFile = strFile;
            m_strInputFileExtension = Path.GetExtension(m_strInputFile).ToLower();
            // Unlike bValidateDialog this reads unconditionally and ignores
            // m_bInputFileHasBeenRead.
            string sRV = strReadInputFile();
            if (!string.IsNullOrEmpty(sRV))
            {
                return string.Format(_("Invalid. {0}"), sRV);
            }

            // A .tdb file reports the selected object's stored extents, falling back to its
            // points; a .grd file reports its header values unchanged; the five text formats scan
            // the cell table.
            if (m_strInputFileExtension.Equals(".tdb"))
            {
                GetTriangulationPointsExtents(ref dMinX, ref dMaxX, ref dMinY, ref dMaxY, ref dMinZ, ref dMaxZ);
            }
            else if (m_strInputFileExtension.Equals(".grd"))
            {
                dMinX = m_dGridMinX;
                dMaxX = m_dGridMaxX;
                dMinY = m_dGridMinY;
                dMaxY = m_dGridMaxY;
                dMinZ = m_dGridMinZ;
                dMaxZ = m_dGridMaxZ;
            }
            else
            {
                // Reached for .dat, .str, .svy, .sec and .stp, the only other extensions
                // strReadInputFile accepts without error.
                GetDataTableExtents(ref dMinX, ref dMaxX, ref dMinY, ref dMaxY, ref dMinZ, ref dMaxZ);
            }

            return string.Empty;
        }
        #endregion


        #region MINCurExpandOP
        /// <summary>
        /// Plot a Micromine file
        /// </summary>
        /// <param name="strFile">Micromine input file name</param>
        /// <param name="hMAP">Map handle</param>
        /// <param name="strViewName">View name</param>
        /// <returns>bool</returns>
        [CGXAttribute("")]
        public bool bPlot(string strFile, CMAP hMAP, string strViewName, int iTOI)
        {
            // Stored first so a .tdb read uses object iTOI; a negative value triggers the default
            // or interactive choice inside the reader.
            m_iTriangulationObjectIndexToUse = iTOI;

            m_strInputFile = strFile;
            m_strInputFileExtension = Path.GetExtension(m_strInputFile).ToLower();
            string sRV = strReadInputFile();
            if (!string.IsNullOrEmpty(sRV))
            {
                // A read failure returns true without creating a view or drawing anything; false
                // is returned after plotting.
                return true;
            }

            CMVIEW hMVIEW = CMVIEW.Create(hMAP, strViewName, 2);

            string strGroupName = string.Empty;

            // Grids are added by PlotGRD as an aggregate or through the V3DIMG settings, so the
            // group and colour setup below is skipped for .grd files.
            if (!m_strInputFileExtension.Equals(".grd"))
            {
                // The generated group name, built from "Micromine" and the file name without
                // extension, is also passed to PlotTDB for its 3D surface.
                CSTR.IGenGroupName("Micromine", Path.GetFileNameWithoutExtension(strFile), string.Empty, ref strGroupName);
                hMVIEW.StartGroup(strGroupName, 1);

                // Lines, fills and symbols start in the same colour "B", so polylines, triangle
                // polygons and point symbols share it.
                hMVIEW.LineColor(CMVIEW.iColor("B"));
                hMVIEW.FillColor(CMVIEW.iColor("B"));
                hMVIEW.SymbColor(CMVIEW.iColor("B"));
            }

            // The extension has passed strReadInputFile, so it is one of these seven cases.
            switch (m_strInputFileExtension)
            {
                case ".dat":
                    PlotDAT(hMVIEW);
                    break;
                case ".str":
                    PlotSTR(hMVIEW);
                    break;
                case ".svy":
                    PlotSVY(hMVIEW);
                    break;
                case ".sec":
                    PlotSEC(hMVIEW);
                    break;
                case ".stp":
                    PlotSTP(hMVIEW);
                    break;
                case ".tdb":
                    PlotTDB(strFile, hMVIEW, strGroupName);
                    break;
                case ".grd":
                    PlotGRD(hMVIEW);
                    break;
            }

            hMVIEW.Dispose();

            return false;
        }
        #endregion

        #region RunAndExecute
        private void Execute()
        {
            // Validation is repeated without the error provider, which also covers non-interactive
            // runs where the OK handler never ran; on failure the collected INI-format messages go
            // to Abort.
            string s = string.Empty;
            if (bValidateDialog(ref s, false) == false)
            {
                GS.CSYS.Abort(s);
            }

            // Handles are declared outside the try so the finally block can release whichever ones
            // were created before a failure.
            CEMAP eMap = null;
            CMAP hMAP = null;
            CMVIEW hMVIEW = null;
            CIPJ hIPJ = null;
            CGIS hGIS = null;
            try
            {
                string sInputFile = String.Empty;
                string sViewName = String.Empty;
                // The path is read from the control rather than from m_strInputFile, which the
                // extent and plot entry points overwrite with their own arguments.
                fileEdit_InputFile.GetFilePath(ref sInputFile);

                // The loading itself happens later through LoadMAPEx; for a .tdb file the CGIS is
                // told which triangulation object was chosen during validation.
                hGIS = CGIS.Create(sInputFile, string.Empty, 7);
                if (m_strInputFileExtension.Equals(".tdb"))
                {
                    hGIS.SetTriangulationObjectIndex(m_iTriangulationObjectIndexToUse);
                }

                // When the file's projection reports source type 4 the coordinate system wizard is
                // offered, and its result replaces the projection only when bRun returns true.
                hIPJ = hGIS.GetIPJ();
                if (hIPJ.iSourceType() == 4)
                {
                    using (CoordSysWizardMain frm = new CoordSysWizardMain())
                    {
                        if (frm.bRun(hIPJ, true, 0, "Micromine", Path.GetFileName(sInputFile)))
                        {
                            hGIS.SetIPJ(hIPJ);
                        }
                    }
                }

                // Interactive runs record the 3D flag and the 3D view name in the MICROMINE
                // settings; non-interactive runs read them back, so they target the view recorded
                // by an earlier interactive run.
                if (GS.CSYS.iInteractive() != 0)
                {
                    if (m_b3D)
                    {
                        eMap = CEMAP.Current();
                        GS.CSYS.SetInt("MICROMINE", "3D", 1);
                        eMap.IGet3DViewName(ref sViewName);
                        GS.CSYS.SetString("MICROMINE", "VIEW3DNAME", sViewName);
                    }
                    else
                    {
                        GS.CSYS.SetInt("MICROMINE", "3D", 0);
                    }
                }
                else
                {
                    int i3D = GS.CSYS.iGetInt("MICROMINE", "3D");
                    m_b3D = ((i3D == GS.CSYS.iNULL) || (i3D == 0)) ? false : true;
                    if (m_b3D)
                    {
                        // The view name is read only when the recorded flag says 3D; otherwise
                        // sViewName stays empty and the Data view is used.
                        GS.CSYS.GtString("MICROMINE", "VIEW3DNAME", ref sViewName);
                    }
                }

                // In 3D mode the new-map branch below is skipped whatever this flag holds; the
                // flag still decides further down whether the view gets a working projection.
                bool bNewMapRequired = radioButtonControl_CreateNewMap.Checked;
                if (!m_b3D)
                {
                    if (bNewMapRequired)
                    {
                        string sMapName = fileEdit_MapName.strFilePath();

                        // An existing file, already accepted during validation, is unloaded from
                        // the session if it is loaded and then deleted, so CreateMap2D starts from
                        // a fresh file.
                        if (1 == GS.CSYS.iFileExist(sMapName))
                        {
                            if (1 == CEMAP.iLoaded(sMapName))
                            {
                                CEMAP.UnLoad(sMapName);
                            }
                            GS.CSYS.iDeleteFile(sMapName);
                        }

                        // Rotation 0 is plan; 1 and 2 equal the EnumValue of the east-west and
                        // north-south radio buttons. A disabled section button is ignored, so a
                        // .grd input, which disables both, gets plan.
                        int iRotate = 0;
                        if (radioButtonControl_EWSectionView.Checked && radioButtonControl_EWSectionView.Enabled)
                        {
                            iRotate = 1;
                        }
                        else if (radioButtonControl_NSSectionView.Checked && radioButtonControl_NSSectionView.Enabled)
                        {
                            iRotate = 2;
                        }
                        hGIS.CreateMap2D(sMapName, editReal_MapScale.dGetValue(), hIPJ, iRotate);
                        // The new map is loaded and its handle kept, so the fallback to the
                        // current map just below does not apply.
                        eMap = CEMAP.Load(sMapName);
                    }
                }

                // Falls back to the current map for the use-current choice and for non-interactive
                // 3D runs; interactive 3D runs and new maps have already set eMap.
                if (eMap == null)
                {
                    eMap = CEMAP.Current();
                }

                // The map stays locked until LoadMAPEx has finished; on failure the finally block
                // unlocks and disposes it.
                hMAP = eMap.Lock();
                string strViewName = string.Empty;
                if (m_b3D)
                {
                    // 3D imports target the recorded view name, and a view there that is not 3D
                    // aborts the run with its name.
                    hMVIEW = CMVIEW.Create(hMAP, sViewName, 2);
                    strViewName = sViewName;
                    if (hMVIEW.iIsView3D() == 0)
                    {
                        GS.CSYS.Abort(string.Format(_("Importing to 3D View '{0}' but it is not a 3D view"), sViewName));
                    }
                }
                else
                {
                    // 2D imports target the Data view; its actual name is read back and passed to
                    // LoadMAPEx.
                    hMVIEW = CMVIEW.Create(hMAP, "*Data", 2);
                    hMVIEW.IGetName(ref strViewName);
                }

                // A new map was created with hIPJ already, so only an existing map's view gets the
                // file's projection as its working projection.
                if (!bNewMapRequired)
                {
                    hMVIEW.SetWorkingIPJ(hIPJ);
                }
                // The 3D state is read before the view handle is disposed, because it decides
                // after loading whether the view is activated.
                bool bIsView3D = false;
                if(1 == hMVIEW.iIsView3D())
                {
                    bIsView3D = true;
                }
                hMVIEW.Dispose();
                // Loading works from the locked map and the view name, not from the view handle
                // released just above.
                hGIS.LoadMAPEx(hMAP, strViewName);

                if (1 == eMap.iIsLocked())
                {
                    eMap.UnLock();
                }

                // Only interactive imports into a 3D view bring that view forward.
                if (1 == GS.CSYS.iInteractive())
                {
                    if (bIsView3D)
                    {
                        eMap.ActivateView(strViewName);
                    }
                }
                eMap.Dispose();
                hMAP.Dispose();
                // Clearing hMAP tells the finally block that the map has already been unlocked and
                // released.
                hMAP = null;
            }
            catch (Exception ex)
            {
                // Any failure inside the import aborts with its message; the finally block still
                // releases the handles created so far.
                GS.CSYS.Abort(ex.Message);
            }
            finally
            {
                if (hMAP != null)
                {
                    // Reached with hMAP set only when the import failed after the lock, so the
                    // map is unlocked here as well.
                    if (1 == eMap.iIsLocked())
                    {
                        eMap.UnLock();
                    }
                    hMAP.Dispose();
                }
                if (hMVIEW != null)
                {
                    hMVIEW.Dispose();
                }
                if (hIPJ != null)
                {
                    hIPJ.Dispose();
                }
                if (hGIS != null)
                {
                    hGIS.Dispose();
                }
            }
        }
        #endregion


        #region EventHandlers
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared so validation reads the input file again with the path now in the
                // control instead of reusing a read made earlier in the dialog.
                m_bInputFileHasBeenRead = false;
                if (!bValidateDialog())
                {
                    // DialogResult.None cancels the close that the OK button's DialogResult would
                    // otherwise cause, keeping the dialog open for correction.
                    DialogResult = DialogResult.None;
                    return;
                }
                // Control values are written back through the ini component only after validation
                // succeeds.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // After an exception the message is shown, the error state is cleared with
                // iClearErrAP and the dialog stays open.
                GS.CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }


        private void NewOrCurrentMap_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the new-map radio button's CheckedChanged, which fires both when it gains
            // and when it loses the check; the new-map group is shown and enabled only while
            // use-current is unchecked.
            gbMapDetailsNewMap.Enabled = !radioButtonControl_UseCurrentMap.Checked;
            gbMapDetailsNewMap.Visible = !radioButtonControl_UseCurrentMap.Checked;
            fileEdit_MapName.FileOpenSave = (radioButtonControl_UseCurrentMap.Checked ?
              FileOpenSaveEnum.Open : FileOpenSaveEnum.Save);
        }


        private void fileEdit_InputFile_TextChanged(object sender, EventArgs e)
        {
            // Lowercased so "PIT.GRD" also counts as a grid.
            string sExtension = Path.GetExtension(fileEdit_InputFile.strFilePath().ToLower());
            // Checking plan and disabling both section choices means Execute, which ignores
            // disabled section buttons, creates an unrotated map for a grid.
            if (sExtension.Equals(".grd"))
            {
                // grids can only be plotted in plan view
                radioButtonControl_PlanView.Checked = true;
                radioButtonControl_PlanView.Enabled = true;
                radioButtonControl_NSSectionView.Enabled = false;
                radioButtonControl_EWSectionView.Enabled = false;
                return;
            }
            // Any other extension, including an empty or unknown one, re-enables the three view
            // choices that an earlier .grd entry may have disabled.
            radioButtonControl_PlanView.Enabled = true;
            radioButtonControl_NSSectionView.Enabled = true;
            radioButtonControl_EWSectionView.Enabled = true;
        }
        #endregion


        #region MicromineExportToS3DReadingOP
        /// <summary>
        /// Determines the type of file being validated and calls the appropriate function that validates it
        /// </summary>
        /// <returns>Error string</returns>
        private string strReadInputFile()
        {
            // Dispatches on the lowercased extension; each reader fills the shared fields and
            // returns an empty string on success or a message on failure.
            switch (m_strInputFileExtension)
            {
                case ".dat":
                case ".str":
                case ".svy":
                case ".sec":
                case ".stp":
                    return strReadDataFile();
                case ".tdb":
                    return strReadTriangulationFile();
                case ".grd":
                    return bReadGridFile();
                default:
                    // Unknown extensions are rejected before any file is opened.
                    return _("Unrecognized file extension. Must be one of: .dat, .str, .svy, .sec, .stp, .tdb, .grd");
            }
        }


        #region MicromineDataFileValidation
        /// <summary>
        /// Validates a Micromine Data file (.dat, .str, .svy, .sec, .stp)
        /// </summary>
        /// <returns>Error string</returns>
        private string strReadDataFile()
        {
            // Opened before the try and closed in the finally; it is reopened once further down,
            // and the finally closes whichever instance is current at that point.
            StreamReader streamReader = File.OpenText(m_strInputFile);

            try
            {
                // Layout expected: a 40-character title, a line whose first 4 characters hold the
                // variable count, one 17-character definition per variable, then the fixed-width
                // data rows.
                string strLine = streamReader.ReadLine(); // read the title line
                if (null == strLine)
                {
                    return _("The file is empty");                   
                }
                // The title must be exactly 40 characters, neither shorter nor longer.
                if (strLine.Length != DATA_TITLE_LENGTH)
                {
                    return string.Format(_("The 1st line (title line) must be {0} characters long"), Convert.ToString(DATA_TITLE_LENGTH));                   
                }


                strLine = streamReader.ReadLine(); // get the variable definitions line
                if (null == strLine)
                {
                    return _("Not enough lines");
                }
                if (strLine.Length < DATA_NUMVARIABLES_LENGTH)
                {
                    return string.Format(_("The 2nd line requires at least {0} characters"), Convert.ToString(DATA_NUMVARIABLES_LENGTH));                  
                }
                // Only the first 4 characters count: "   5 anything" gives 5 variables.
                // NumberStyles.Integer allows the leading spaces and a sign.
                string strDataNumVariables = strLine.Substring(0, DATA_NUMVARIABLES_LENGTH);
                if (!bIsNumeric(strDataNumVariables, NumberStyles.Integer))
                {
                    return string.Format(_("The first {0} characters of the 2nd line must contain a number"), Convert.ToString(DATA_NUMVARIABLES_LENGTH));                  
                }
                m_iDataNumVariables = Convert.ToInt32(strDataNumVariables);
                // The range check reports 0 to 250; a count of 0, 1 or 2 passes it and is then
                // rejected by the separate minimum of 3, matching the three coordinate columns
                // required later.
                if ((m_iDataNumVariables < DATA_NUMVARIABLES_MINVALUE) || (m_iDataNumVariables > DATA_NUMVARIABLES_MAXVALUE))
                {
                    return string.Format(_("The specified number of variables on the 2nd line must be between {0} and {1}"), Convert.ToString(DATA_NUMVARIABLES_MINVALUE), Convert.ToString(DATA_NUMVARIABLES_MAXVALUE));                   
                }
                else if (m_iDataNumVariables < 3)
                {
                    return _("At least 3 variables must be specified in the file");                   
                }


                // Header arrays are replaced on each read that gets this far, so definitions from
                // an earlier file do not carry over.
                m_strarrDataVariableName = new string[m_iDataNumVariables];
                m_strarrDataVariableType = new string[m_iDataNumVariables];
                m_strarrDataVariableWidth = new string[m_iDataNumVariables];
                m_strarrDataVariablePrecision = new string[m_iDataNumVariables];

                // Sum of the variable widths, which is the exact length required of each data row.
                int iTotalWidth = 0;
                for (int iColNumber = 0; iColNumber < m_iDataNumVariables; iColNumber++)
                {
                    strLine = streamReader.ReadLine(); 
                    if (null == strLine)
                    {
                        return _("Not enough lines");
                    }
                    // A definition is 10 name characters, 1 type character, 3 width characters and
                    // 3 precision characters, 17 in all; "EAST      N 10  3" defines a numeric
                    // variable EAST of width 10 and precision 3.
                    if (strLine.Length != ( (DATA_VARIABLENAME_LENGTH + DATA_VARIABLETYPE_LENGTH) + (DATA_VARIABLEWIDTH_LENGTH + DATA_VARIABLEPRECISION_LENGTH) ))
                    {
                        return string.Format(_("All variable definition lines must be {0} characters long"), Convert.ToString( (DATA_VARIABLENAME_LENGTH + DATA_VARIABLETYPE_LENGTH) + (DATA_VARIABLEWIDTH_LENGTH + DATA_VARIABLEPRECISION_LENGTH) ) );                       
                    }
                    m_strarrDataVariableName[iColNumber] = strLine.Substring(0, DATA_VARIABLENAME_LENGTH);
                    m_strarrDataVariableType[iColNumber] = strLine.Substring(DATA_VARIABLENAME_LENGTH, DATA_VARIABLETYPE_LENGTH);

                    // Linear search of the allowed codes; a type outside C, N and D rejects the
                    // file, naming the 1-based variable number.
                    bool bValidType = false;
                    foreach (string value in DATA_VARIABLETYPE_ALLOWEDVALUES)
                    {
                        if (value.Equals(m_strarrDataVariableType[iColNumber]))
                        {
                            bValidType = true;
                            break;
                        }
                    }
                    if (!bValidType)
                    {
                        return string.Format(_("The Type of variable #{0} is invalid"), Convert.ToString(iColNumber + 1));                    
                    }

                    // Width occupies zero-based characters 11 to 13 and must parse as an integer
                    // between 1 and 256.
                    m_strarrDataVariableWidth[iColNumber] = strLine.Substring(DATA_VARIABLENAME_LENGTH + DATA_VARIABLETYPE_LENGTH, DATA_VARIABLEWIDTH_LENGTH);
                    if (!bIsNumeric(m_strarrDataVariableWidth[iColNumber], NumberStyles.Integer))
                    {
                        return string.Format(_("The Width of variable #{0} must be a number"), Convert.ToString(iColNumber + 1));                      
                    }
                    if ((Convert.ToInt32(m_strarrDataVariableWidth[iColNumber]) < DATA_VARIABLEWIDTH_MINVALUE) || (Convert.ToInt32(m_strarrDataVariableWidth[iColNumber]) > DATA_VARIABLEWIDTH_MAXVALUE))
                    {
                        return string.Format(_("The Width of variable #{0} must be between {1} and {2}"), Convert.ToString(iColNumber + 1), Convert.ToString(DATA_VARIABLEWIDTH_MINVALUE), Convert.ToString(DATA_VARIABLEWIDTH_MAXVALUE));                     
                    }
                    // Running total used to check each data row; widths 10, 10 and 8 require rows
                    // of 28 characters.
                    iTotalWidth += Convert.ToInt32(m_strarrDataVariableWidth[iColNumber]);

                    // Precision occupies the last three characters, 14 to 16 zero-based. A C
                    // variable must have precision 0, and every precision must lie between 0 and
                    // 9.
                    m_strarrDataVariablePrecision[iColNumber] = strLine.Substring( (DATA_VARIABLENAME_LENGTH + DATA_VARIABLETYPE_LENGTH) + DATA_VARIABLEWIDTH_LENGTH, DATA_VARIABLEPRECISION_LENGTH);
                    if (!bIsNumeric(m_strarrDataVariablePrecision[iColNumber], NumberStyles.Integer))
                    {
                        return string.Format(_("The Precision of variable #{0} must be a number"), Convert.ToString(iColNumber + 1));                 
                    }
                    if ((m_strarrDataVariableType[iColNumber].Equals("C")) && (Convert.ToInt32(m_strarrDataVariablePrecision[iColNumber]) != 0))
                    {
                        return string.Format(_("The Precision of variable #{0} must be 0 if its type is \"C\""), Convert.ToString(iColNumber + 1));                    
                    }
                    if ((Convert.ToInt32(m_strarrDataVariablePrecision[iColNumber]) < DATA_VARIABLEPRECISION_MINVALUE) || (Convert.ToInt32(m_strarrDataVariablePrecision[iColNumber]) > DATA_VARIABLEPRECISION_MAXVALUE))
                    {
                        return string.Format(_("The Precision of variable #{0} must be between {1} and {2}"), Convert.ToString(iColNumber + 1), Convert.ToString(DATA_VARIABLEPRECISION_MINVALUE), Convert.ToString(DATA_VARIABLEPRECISION_MAXVALUE));                      
                    }
                }

                // A variable named "string" or "join", ignoring case and padding, marks the column
                // used to split rows into separate lines.
                m_iSTRStringCol = -1;
                m_iSTRJoinCol = -1;
                m_iXCol = -1;
                m_iYCol = -1;
                m_iZCol = -1;
                for (int i = 0; i < m_iDataNumVariables; i++ )
                {
                    if (m_strarrDataVariableName[i].Trim().ToLower().Equals(_n("string")))
                    {
                        m_iSTRStringCol = i;
                    }
                    if (m_strarrDataVariableName[i].Trim().ToLower().Equals(_n("join")))
                    {
                        m_iSTRJoinCol = i;
                    }
                    // The search stops as soon as both have been found; until then a later column
                    // with the same name replaces an earlier match.
                    if (m_iSTRStringCol != -1 && m_iSTRJoinCol != -1)
                    {
                        break;
                    }
                }
                // A .str file needs at least one of the two columns; other formats may lack both,
                // and a .dat file having either is drawn as lines by PlotDAT.
                if (m_strInputFileExtension.Equals(".str") && (m_iSTRStringCol == -1 && m_iSTRJoinCol == -1))
                {
                    return _("This .str file must contain a STRING variable or JOIN variable");
                }
                

                // First pass over the rows: count them so the cell table can be sized exactly; a
                // file with a header but no rows is rejected.
                m_iDataNumTableRows = 0;
                strLine = streamReader.ReadLine();
                if (strLine == null)
                {
                    return _("There are no rows in the data table");
                }
                while (strLine != null)
                {
                    m_iDataNumTableRows++;
                    strLine = streamReader.ReadLine();
                }

                // The column indices are fields that persist across files, so they are reset
                // before being looked up for this file.
                m_strarrDataTable = new string[m_iDataNumTableRows, m_iDataNumVariables];

                streamReader.Close();
                streamReader = File.OpenText(m_strInputFile);
                // Second pass from the start of the reopened file: skips the title line, the count
                // line and one definition per variable, 6 lines for four variables.
                for (int i = 0; i < 2 + m_iDataNumVariables; i++ )
                {
                    streamReader.ReadLine();
                }
                // Each counted row is read again; the count from the first pass bounds the loop.
                for (int iRowNumber = 0; iRowNumber < m_iDataNumTableRows; iRowNumber++)
                {
                    strLine = streamReader.ReadLine();
                    // Rows must be exactly iTotalWidth characters; trailing spaces count, so a row
                    // with its trailing spaces removed is rejected.
                    if (strLine.Length != iTotalWidth)
                    {
                        return string.Format(_("Table line #{0} must be {1} characters long"), Convert.ToString(iRowNumber + 1), Convert.ToString(iTotalWidth));                      
                    }
                    for (int iColNumber = 0; iColNumber < m_iDataNumVariables; iColNumber++)
                    {
                        // The start offset is the sum of the widths before this column; widths 8,
                        // 10, 10 and 6 put column 2 at 18 and column 3 at 28.
                        int iSubstringStartIndex = 0;
                        for (int i = 0; i < iColNumber; i++)
                        {
                            iSubstringStartIndex += Convert.ToInt32(m_strarrDataVariableWidth[i]);
                        }
                        string sool = strLine.Substring(iSubstringStartIndex, Convert.ToInt32(m_strarrDataVariableWidth[iColNumber]));
                        // Blank cells skip the numeric test and are stored as they are; the plot
                        // and extent code later repeats the previous row's value for them.
                        if (sool.Trim().Length > 0)
                        {
                            // A non-blank cell in a column whose type is not C fails only if all
                            // hold: it does not parse as a number; it is not a .sec value ending
                            // in N or E; and it is not "<" or ">" followed by a number. So "12.5",
                            // "<0.05" and, in a .sec file, "6500N" pass, while "abc" fails.
                            if (
                                (!m_strarrDataVariableType[iColNumber].Trim().ToLower().Equals(_n("c"))) 
                                && 
                                (!bIsNumeric(sool.Trim(), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint)) 
                                && 
                                ( !m_strInputFileExtension.Equals(_n(".sec")) || (!(sool.Trim().ToLower().EndsWith(_n("n"))) && !(sool.Trim().ToLower().EndsWith(_n("e"))) ) )
                                &&
                                (
                                    (sool.Trim().Length <= 1)
                                    ||
                                    ( 
                                       (!(sool.Trim().ToLower().Substring(0, 1).Equals("<") || sool.Trim().ToLower().Substring(0, 1).Equals(">")) )
                                       ||
                                       (!bIsNumeric(sool.Trim().ToLower().Substring(1, sool.Trim().Length - 1), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint))
                                    )
                                )
                            )
                            {
                                return string.Format(_("Value #{0} of column #{1} is non-numeric, but this column is defined to be numeric"), Convert.ToString(iRowNumber + 1), Convert.ToString(iColNumber + 1));
                            }
                        }
                        if (sool.Trim().Length > 1)
                        {
                            // Cells whose trimmed text starts with "<" or ">" are stored without
                            // the field's first character and with a space added at the end; a
                            // field "<0.05" becomes "0.05 ".
                            if (sool.Trim().ToLower().Substring(0, 1).Equals("<") || sool.Trim().ToLower().Substring(0, 1).Equals(">"))
                            {
                                m_strarrDataTable[iRowNumber, iColNumber] = string.Format("{0} ", sool.Substring(1));
                                continue;
                            }
                        }
                        m_strarrDataTable[iRowNumber, iColNumber] = sool;
                    }
                }
                // X is the first column named "x" or whose name contains "east", such as EASTING;
                // the loop below picks Y as "y" or a name containing "north".
                for (int i = 0; i < m_iDataNumVariables; i++ )
                {
                    if (m_strarrDataVariableName[i].Trim().ToLower().Equals(_n("x")) || m_strarrDataVariableName[i].Trim().ToLower().Contains(_n("east")))
                    {
                        m_iXCol = i;
                        break;
                    }
                }
                for (int i = 0; i < m_iDataNumVariables; i++)
                {
                    if (m_strarrDataVariableName[i].Trim().ToLower().Equals(_n("y")) || m_strarrDataVariableName[i].Trim().ToLower().Contains(_n("north")))
                    {
                        m_iYCol = i;
                        break;
                    }
                }
                // Z is the first column named "z" or whose name contains "rl" or "section".
                for (int i = 0; i < m_iDataNumVariables; i++)
                {
                    if (m_strarrDataVariableName[i].Trim().ToLower().Equals(_n("z")) || m_strarrDataVariableName[i].Trim().ToLower().Contains(_n("rl")) || m_strarrDataVariableName[i].Trim().ToLower().Contains(_n("section")))
                    {
                        m_iZCol = i;
                        break;
                    }
                }
                // All three coordinate columns are required in every data format, before the
                // extension-specific swaps below.
                if ((-1 == m_iXCol) || (-1 == m_iYCol) || (-1 == m_iZCol))
                {
                    return _("Could not find the X,Y,Z columns in the file.");
                }
                // For .stp files a first-row Z value of exactly 1 swaps the Y and Z indices, so
                // PlotSTP splits lines by the column that was found as Z.
                if (m_strInputFileExtension.Equals(".stp") && (1.00 == Convert.ToDouble(m_strarrDataTable[0, m_iZCol].Trim())))
                {
                    int iTemp = m_iYCol;
                    m_iYCol = m_iZCol;
                    m_iZCol = iTemp;
                }
                // For .sec files the suffix of the first row's Z value shows which axis that
                // column holds: "N" swaps it with Y and "E" with X. With EAST, NORTH and SECTION
                // at 0, 1 and 2 and "6500N" in SECTION, Y becomes 2 and Z becomes 1.
                if (m_strInputFileExtension.Equals(_n(".sec")))
                {
                    if (m_strarrDataTable[0, m_iZCol].Trim().ToLower().EndsWith(_n("n")))
                    {
                        int iTemp = m_iYCol;
                        m_iYCol = m_iZCol;
                        m_iZCol = iTemp;
                    }
                    else if (m_strarrDataTable[0, m_iZCol].Trim().ToLower().EndsWith(_n("e")))
                    {
                        int iTemp = m_iXCol;
                        m_iXCol = m_iZCol;
                        m_iZCol = iTemp;
                    }
                }
            }
            finally
            {
                // Closes the current reader whether the method returns an error, returns normally
                // or throws.
                streamReader.Close();
            }

            return string.Empty;
        }
        #endregion

        #region MicromineTriangulationFileValidation
        /// <summary>
        /// Validates a Micromine Triangulation file (.tdb)
        /// </summary>
        /// <returns>Error string</returns>
        private string strReadTriangulationFile()
        {
            OleDbConnection connection = null;
            CLST hUserInterfaceList = null;
            CLST hSelectedItemsList = null;
            try
            {
                // Opens the .tdb file through the ACE OLE DB provider; the adapter below fills
                // m_oTriangulationsTable with every column of the TRIANGULATIONS table.
                connection = new OleDbConnection(string.Format(_n("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0}"), m_strInputFile));
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(string.Format(_n("SELECT * FROM {0}"), TRIANGULATIONS_TABLE_NAME_IN_DATABASE), connection);
                m_oTriangulationsTable = new DataTable();
                dataAdapter.Fill(m_oTriangulationsTable);
                dataAdapter.Dispose();

                // Positions are reset before matching; names are compared upper-cased, so a column
                // called "Geometry" matches GEOMETRY.
                m_iTriangulationsBLOBCol = -1;
                m_iTriangulationsNameCol = -1;
                m_iTriangulationsXMinCol = -1;
                m_iTriangulationsXMaxCol = -1;
                m_iTriangulationsYMinCol = -1;
                m_iTriangulationsYMaxCol = -1;
                m_iTriangulationsZMinCol = -1;
                m_iTriangulationsZMaxCol = -1;
                bool bAllColumnsFound = false;
                for (int i = 0; i < m_oTriangulationsTable.Columns.Count; i++)
                {
                    switch (m_oTriangulationsTable.Columns[i].ColumnName.ToUpper())
                    {
                        case TRIANGULATIONS_BLOB_COLUMN_NAME:
                            m_iTriangulationsBLOBCol = i;
                            break;
                        case TRIANGULATIONS_NAME_COLUMN_NAME:
                            m_iTriangulationsNameCol = i;
                            break;
                        case TRIANGULATIONS_XMIN_COLUMN_NAME:
                            m_iTriangulationsXMinCol = i;
                            break;
                        case TRIANGULATIONS_XMAX_COLUMN_NAME:
                            m_iTriangulationsXMaxCol = i;
                            break;
                        case TRIANGULATIONS_YMIN_COLUMN_NAME:
                            m_iTriangulationsYMinCol = i;
                            break;
                        case TRIANGULATIONS_YMAX_COLUMN_NAME:
                            m_iTriangulationsYMaxCol = i;
                            break;
                        case TRIANGULATIONS_ZMIN_COLUMN_NAME:
                            m_iTriangulationsZMinCol = i;
                            break;
                        case TRIANGULATIONS_ZMAX_COLUMN_NAME:
                            m_iTriangulationsZMaxCol = i;
                            break;
                    }
                    // The scan stops once all eight columns are found; a missing one leaves
                    // bAllColumnsFound false and the file is rejected with the full list of
                    // required names.
                    if ((-1 != m_iTriangulationsBLOBCol) && (-1 != m_iTriangulationsNameCol) && (-1 != m_iTriangulationsXMinCol) && (-1 != m_iTriangulationsXMaxCol) && (-1 != m_iTriangulationsYMinCol)
                        && (-1 != m_iTriangulationsYMaxCol) && (-1 != m_iTriangulationsZMinCol) && (-1 != m_iTriangulationsZMaxCol))
                    {
                        bAllColumnsFound = true;
                        break;
                    }
                }
                if (!bAllColumnsFound)
                {
                    return string.Format(_("One or more of the following columns were not found in the {0} table: {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}"), TRIANGULATIONS_TABLE_NAME_IN_DATABASE, TRIANGULATIONS_BLOB_COLUMN_NAME,
                        TRIANGULATIONS_NAME_COLUMN_NAME, TRIANGULATIONS_XMIN_COLUMN_NAME, TRIANGULATIONS_XMAX_COLUMN_NAME, TRIANGULATIONS_YMIN_COLUMN_NAME, TRIANGULATIONS_YMAX_COLUMN_NAME,
                        TRIANGULATIONS_ZMIN_COLUMN_NAME, TRIANGULATIONS_ZMAX_COLUMN_NAME);
                }

                string strTriangulationObjectName = string.Empty;
                // A negative index means no object was chosen yet: row 0 is used unless an
                // interactive session with more than one object lets the user pick.
                if (m_iTriangulationObjectIndexToUse < 0)
                {
                    m_iTriangulationObjectIndexToUse = 0;
                    if ((m_oTriangulationsTable.Rows.Count > 1) && (1 == GS.CSYS.iInteractive()))
                    {
                        hUserInterfaceList = CLST.Create(128);
                        hSelectedItemsList = CLST.Create(128);
                        for (int i = 0; i < m_oTriangulationsTable.Rows.Count; i++)
                        {
                            // Each list entry pairs the object's name with its row index as text,
                            // which is how the choice is mapped back to a row.
                            hUserInterfaceList.AddItem(Convert.ToString( m_oTriangulationsTable.Rows[i][m_iTriangulationsNameCol] ), Convert.ToString(i));
                        }
                        // A zero result from the selection dialog is taken as confirmed; exactly
                        // one selected item is required, and any other outcome rejects the file
                        // with a message.
                        if ( GD.CGUI.iTwoPanelSelection(this, hUserInterfaceList, hSelectedItemsList, string.Format(_("{0} triangulation objects were found. Please select one to plot."), Convert.ToString(m_oTriangulationsTable.Rows.Count))) == 0 )
                        {
                            if ( 1 == hSelectedItemsList.iSize() )
                            {
                                string strTemp = string.Empty;
                                // Column 1 of the selected entry returns the index text added
                                // above and column 0 the name, which is kept for the corruption
                                // messages below.
                                hSelectedItemsList.GtItem(1, 0, ref strTemp);
                                hSelectedItemsList.GtItem(0, 0, ref strTriangulationObjectName);
                                strTriangulationObjectName = strTriangulationObjectName.Trim();
                                // The index text becomes the row used by the rest of this read
                                // and, through the CGIS, by Execute.
                                m_iTriangulationObjectIndexToUse = Convert.ToInt32(strTemp);
                            }
                            else
                            {
                                return _("You can only select one triangulation object to plot");
                            }
                        }
                        else
                        {
                            return _("You did not select any triangulation objects to plot");
                        }
                        hSelectedItemsList.Dispose();
                        hUserInterfaceList.Dispose();
                    }
                }

                // Per-object arrays are sized to the number of objects so they can be indexed by
                // row, although only the selected row receives data.
                m_oPointsTable = new DataTable[m_oTriangulationsTable.Rows.Count];
                m_iPointsTableXCol = new int[m_oTriangulationsTable.Rows.Count];
                m_iPointsTableYCol = new int[m_oTriangulationsTable.Rows.Count];
                m_iPointsTableZCol = new int[m_oTriangulationsTable.Rows.Count];
                m_oTrianglesTable = new DataTable[m_oTriangulationsTable.Rows.Count];
                m_iTrianglesTablePt1Col = new int[m_oTriangulationsTable.Rows.Count];
                m_iTrianglesTablePt2Col = new int[m_oTriangulationsTable.Rows.Count];
                m_iTrianglesTablePt3Col = new int[m_oTriangulationsTable.Rows.Count];
                for (int i = 0; i < m_oTriangulationsTable.Rows.Count; i++)
                {
                    m_oPointsTable[i] = new DataTable();
                }
                for (int i = 0; i < m_oTriangulationsTable.Rows.Count; i++)
                {
                    m_oTrianglesTable[i] = new DataTable();
                }

                // A second query reads only the geometry column; its rows are counted as they
                // arrive and the one at the selected index is parsed.
                OleDbCommand myCommand = new OleDbCommand( string.Format(_n("SELECT {0} FROM {1}"), m_oTriangulationsTable.Columns[m_iTriangulationsBLOBCol].ColumnName, TRIANGULATIONS_TABLE_NAME_IN_DATABASE ), connection);
                connection.Open();
                // SequentialAccess streams each BLOB; GetBytes is then called with explicit
                // offsets tracked in iPosition.
                OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.SequentialAccess);
                int iTableIndexPosition = 0;
                while (myReader.Read())
                {
                    // Rows before the selected index only advance the counter; after the selected
                    // row is parsed the counter moves past it, so no later row matches.
                    if (iTableIndexPosition != m_iTriangulationObjectIndexToUse)
                    {
                        iTableIndexPosition++;
                    }
                    else
                    {
                        long iPosition = 0;
                        long lBlobLength = 0;
                        int iPointsTableNumCols;
                        try
                        {
                            // GetBytes with a null buffer returns the total BLOB length, which
                            // bounds the count checks below; if reading the length or the first
                            // count throws, the value is reported as empty or corrupt.
                            lBlobLength = myReader.GetBytes(0, 0, null, 0, 0);
                            // BLOB layout as read here: point attribute count and descriptions,
                            // triangle attribute count and descriptions, then a 4-byte point count
                            // with the point records and a 4-byte triangle count with the triangle
                            // records.
                            iPointsTableNumCols = iReadCIntFromBLOB(myReader, ref iPosition);
                        }
                        catch
                        {
                            return string.Format(_("The {0} value for the triangulation object {1} is empty or corrupt. It must contain a valid BLOB to describe the object's geometry."), TRIANGULATIONS_BLOB_COLUMN_NAME, strTriangulationObjectName);
                        }
                        // A count that is negative or larger than the bytes left cannot fit and
                        // stops the read before any columns are added.
                        if ((iPointsTableNumCols < 0) || (iPointsTableNumCols > lBlobLength - iPosition))
                        {
                            return string.Format(_("The {0} value for the triangulation object {1} is empty or corrupt. It must contain a valid BLOB to describe the object's geometry."), TRIANGULATIONS_BLOB_COLUMN_NAME, strTriangulationObjectName);
                        }
                        // i, and j below, are declared outside their loops because their final
                        // values, the attribute counts, place the X, Y, Z and vertex columns.
                        int i = 0;
                        for (; i < iPointsTableNumCols; i++)
                        {
                            m_oPointsTable[iTableIndexPosition].Columns.Add(new DataColumn());
                            // Each column description is read as a 4-byte length (skipped), the
                            // name scanned byte by byte, a 4-byte type (skipped), 4 more bytes
                            // (skipped) and a 4-byte float default.
                            iReadCIntFromBLOB(myReader, ref iPosition); // skip the Name length
                            m_oPointsTable[iTableIndexPosition].Columns[i].Caption = strReadCStringFromBLOB(myReader, ref iPosition);
                            // strReadCStringFromBLOB consumes the byte that ended the name;
                            // stepping back one makes that byte the start of the next field.
                            iPosition -= 1; // just read the first byte of the next field to find the end of the Column/Field's Name
                            iReadCIntFromBLOB(myReader, ref iPosition); // skip the type of column/field
                            // Every attribute column is given Decimal type, and the row loops
                            // below test that type to read each attribute as a 4-byte float.
                            m_oPointsTable[iTableIndexPosition].Columns[i].DataType = System.Type.GetType("System.Decimal"); // default data types to Decimal...
                            iReadCIntFromBLOB(myReader, ref iPosition); // skip the default val
                            string strDefaultVal = Convert.ToString(fReadCFloatFromBLOB(myReader, ref iPosition));
                        }
                        // The triangle attribute descriptions follow straight after the point ones
                        // and are read the same way.
                        int iTrianglesTableNumCols = iReadCIntFromBLOB(myReader, ref iPosition);
                        // Same bound as for the point attribute count.
                        if ((iTrianglesTableNumCols < 0) || (iTrianglesTableNumCols > lBlobLength - iPosition))
                        {
                            return string.Format(_("The {0} value for the triangulation object {1} is empty or corrupt. It must contain a valid BLOB to describe the object's geometry."), TRIANGULATIONS_BLOB_COLUMN_NAME, strTriangulationObjectName);
                        }
                        int j = 0;
                        for (; j < iTrianglesTableNumCols; j++)
                        {
                            m_oTrianglesTable[iTableIndexPosition].Columns.Add(new DataColumn());
                            iReadCIntFromBLOB(myReader, ref iPosition); // skip the Name length
                            m_oTrianglesTable[iTableIndexPosition].Columns[j].Caption = strReadCStringFromBLOB(myReader, ref iPosition);
                            iPosition -= 1; // just read the first byte of the next field to find the end of the Column/Field's Name
                            iReadCIntFromBLOB(myReader, ref iPosition); // skip the type of column/field
                            m_oTrianglesTable[iTableIndexPosition].Columns[j].DataType = System.Type.GetType("System.Decimal"); // default data types to Decimal...
                            iReadCIntFromBLOB(myReader, ref iPosition); // skip the default val
                            string strDefaultVal = Convert.ToString(fReadCFloatFromBLOB(myReader, ref iPosition));
                        }

                        // X, Y and Z are appended after the attribute columns; after its loop i
                        // equals the attribute count, so with 2 attributes they land at 2, 3 and
                        // 4.
                        m_oPointsTable[iTableIndexPosition].Columns.Add(new DataColumn());
                        m_iPointsTableXCol[iTableIndexPosition] = i++;
                        m_oPointsTable[iTableIndexPosition].Columns.Add(new DataColumn());
                        m_iPointsTableYCol[iTableIndexPosition] = i++;
                        m_oPointsTable[iTableIndexPosition].Columns.Add(new DataColumn());
                        m_iPointsTableZCol[iTableIndexPosition] = i;
                        // A points table with no rows rejects the file.
                        long iPointsTableNumRows = lReadCLongFromBLOB(myReader, ref iPosition);
                        if (0 == iPointsTableNumRows)
                        {
                            return _("There are no points in the Points table");
                        }
                        // Each point takes 24 bytes for three doubles plus 4 bytes per attribute;
                        // with 2 attributes and 3200 bytes left, at most 100 points fit, and a
                        // larger count is reported as corrupt.
                        if (iPointsTableNumRows > (lBlobLength - iPosition) / (24L + 4L * iPointsTableNumCols))
                        {
                            return string.Format(_("The {0} value for the triangulation object {1} is empty or corrupt. It must contain a valid BLOB to describe the object's geometry."), TRIANGULATIONS_BLOB_COLUMN_NAME, strTriangulationObjectName);
                        }
                        long l = 0;
                        for (; l < iPointsTableNumRows; l++)
                        {
                            m_oPointsTable[iTableIndexPosition].Rows.Add(m_oPointsTable[iTableIndexPosition].NewRow());
                            // Coordinates come first in each point record, then the attributes in
                            // column order.
                            m_oPointsTable[iTableIndexPosition].Rows[(int)l][m_iPointsTableXCol[iTableIndexPosition]] = dReadCDoubleFromBLOB(myReader, ref iPosition);
                            m_oPointsTable[iTableIndexPosition].Rows[(int)l][m_iPointsTableYCol[iTableIndexPosition]] = dReadCDoubleFromBLOB(myReader, ref iPosition);
                            m_oPointsTable[iTableIndexPosition].Rows[(int)l][m_iPointsTableZCol[iTableIndexPosition]] = dReadCDoubleFromBLOB(myReader, ref iPosition);
                            int k = 0;
                            for (; k < iPointsTableNumCols; k++)
                            {
                                if (m_oPointsTable[iTableIndexPosition].Columns[k].DataType.Equals( System.Type.GetType("System.Decimal") ))
                                {
                                    m_oPointsTable[iTableIndexPosition].Rows[(int)l][k] = fReadCFloatFromBLOB(myReader, ref iPosition);
                                }
                                else
                                {
                                    m_oPointsTable[iTableIndexPosition].Rows[(int)l][k] = strReadCStringFromBLOB(myReader, ref iPosition);
                                    iPosition -= 1;
                                }
                            }
                        }

                        // Vertex index columns follow the triangle attributes the same way, since
                        // j equals the triangle attribute count after its loop.
                        m_oTrianglesTable[iTableIndexPosition].Columns.Add(new DataColumn());
                        m_iTrianglesTablePt1Col[iTableIndexPosition] = j++;
                        m_oTrianglesTable[iTableIndexPosition].Columns.Add(new DataColumn());
                        m_iTrianglesTablePt2Col[iTableIndexPosition] = j++;
                        m_oTrianglesTable[iTableIndexPosition].Columns.Add(new DataColumn());
                        m_iTrianglesTablePt3Col[iTableIndexPosition] = j;
                        // A triangles table with no rows rejects the file.
                        long iTrianglesTableNumRows = lReadCLongFromBLOB(myReader, ref iPosition);
                        if (0 == iTrianglesTableNumRows)
                        {
                            return _("There are no triangles in the Triangles table");
                        }
                        // Each triangle takes 12 bytes for three 4-byte vertex indices plus 4
                        // bytes per attribute; with no attributes and 1200 bytes left, at most 100
                        // triangles fit.
                        if (iTrianglesTableNumRows > (lBlobLength - iPosition) / (12L + 4L * iTrianglesTableNumCols))
                        {
                            return string.Format(_("The {0} value for the triangulation object {1} is empty or corrupt. It must contain a valid BLOB to describe the object's geometry."), TRIANGULATIONS_BLOB_COLUMN_NAME, strTriangulationObjectName);
                        }
                        long n = 0;
                        for (; n < iTrianglesTableNumRows; n++)
                        {
                            m_oTrianglesTable[iTableIndexPosition].Rows.Add(m_oTrianglesTable[iTableIndexPosition].NewRow());
                            // Vertex indices are 4-byte integers widened to long; the 2D path of
                            // PlotTDB uses them as positions in the point VVs, which are filled
                            // from point row 0.
                            m_oTrianglesTable[iTableIndexPosition].Rows[(int)n][m_iTrianglesTablePt1Col[iTableIndexPosition]] = lReadCLongFromBLOB(myReader, ref iPosition);
                            m_oTrianglesTable[iTableIndexPosition].Rows[(int)n][m_iTrianglesTablePt2Col[iTableIndexPosition]] = lReadCLongFromBLOB(myReader, ref iPosition);
                            m_oTrianglesTable[iTableIndexPosition].Rows[(int)n][m_iTrianglesTablePt3Col[iTableIndexPosition]] = lReadCLongFromBLOB(myReader, ref iPosition);
                            j = 0;
                            for (; j < iTrianglesTableNumCols; j++)
                            {
                                if (m_oTrianglesTable[iTableIndexPosition].Columns[j].DataType.Equals( System.Type.GetType("System.Decimal") ))
                                {
                                    m_oTrianglesTable[iTableIndexPosition].Rows[(int)n][j] = fReadCFloatFromBLOB(myReader, ref iPosition);
                                }
                                else
                                {
                                    m_oTrianglesTable[iTableIndexPosition].Rows[(int)n][j] = strReadCStringFromBLOB(myReader, ref iPosition);
                                    iPosition -= 1;
                                }
                            }
                        }

                        iTableIndexPosition++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the provider, the queries or the BLOB reads becomes the error
                // text, so a missing TRIANGULATIONS table is reported in the provider's own words.
                return ex.Message;
            }
            finally
            {
                // The connection is closed here if the BLOB query opened it; the adapter's Fill
                // opens and closes it by itself.
                if ((connection != null) && (connection.State.Equals(ConnectionState.Open)))
                {
                    connection.Close();
                }
                if (null != hUserInterfaceList)
                {
                    hUserInterfaceList.Dispose();
                }
                if (null != hSelectedItemsList)
                {
                    hSelectedItemsList.Dispose();
                }
            }

            return string.Empty;
        }


        /// <summary>
        /// Helper function that reads a Micromine 4 byte integer from a Triangulation BLOB
        /// </summary>
        /// <param name="oReader"></param>
        /// <param name="iPosition"></param>
        /// <returns></returns>
        private static int iReadCIntFromBLOB(OleDbDataReader oReader, ref long iPosition)
        {
            // Reads 4 bytes at iPosition, advances iPosition by 4 and decodes them with
            // BitConverter in the machine's byte order.
            byte[] iBuffer = new byte[4];
            oReader.GetBytes(0, iPosition, iBuffer, 0, 4);
            iPosition += 4;
            return BitConverter.ToInt32(iBuffer, 0);
        }


        /// <summary>
        /// Helper function that reads a Micromine 4 byte long from a Triangulation BLOB
        /// </summary>
        /// <param name="oReader"></param>
        /// <param name="iPosition"></param>
        /// <returns></returns>
        private static long lReadCLongFromBLOB(OleDbDataReader oReader, ref long iPosition)
        {
            // Same 4-byte read as iReadCIntFromBLOB; the value is widened to long, so it always
            // lies within int range.
            byte[] iBuffer = new byte[4];
            oReader.GetBytes(0, iPosition, iBuffer, 0, 4);
            iPosition += 4;
            return (long) BitConverter.ToInt32(iBuffer, 0);
        }


        /// <summary>
        /// Helper function that reads a Micromine 4 byte float from a Triangulation BLOB
        /// </summary>
        /// <param name="oReader"></param>
        /// <param name="iPosition"></param>
        /// <returns></returns>
        private static float fReadCFloatFromBLOB(OleDbDataReader oReader, ref long iPosition)
        {
            // 4-byte single-precision float at iPosition; iPosition advances by 4.
            byte[] fBuffer = new byte[4];
            oReader.GetBytes(0, iPosition, fBuffer, 0, 4);
            iPosition += 4;
            return BitConverter.ToSingle(fBuffer, 0);
        }


        /// <summary>
        /// Helper function that reads a Micromine 8 byte double from a Triangulation BLOB
        /// </summary>
        /// <param name="oReader"></param>
        /// <param name="iPosition"></param>
        /// <returns></returns>
        private static double dReadCDoubleFromBLOB(OleDbDataReader oReader, ref long iPosition)
        {
            // 8-byte double at iPosition; iPosition advances by 8.
            byte[] dBuffer = new byte[8];
            oReader.GetBytes(0, iPosition, dBuffer, 0, 8);
            iPosition += 8;
            return BitConverter.ToDouble(dBuffer, 0);
        }


        /// <summary>
        /// Helper function that reads a Micromine name string from a Triangulation BLOB without knowing its length
        /// </summary>
        /// <param name="oReader"></param>
        /// <param name="iPosition"></param>
        /// <returns></returns>
        private static string strReadCStringFromBLOB(OleDbDataReader oReader, ref long iPosition)
        {
            // Reads a name byte by byte into a 100-byte buffer, remembering the starting offset in
            // iTemp so buffer slots follow the bytes read.
            long iTemp = iPosition;
            const int iBufferSize = 100;
            byte[] iBuffer = new byte[iBufferSize];

            // A zero first byte means an empty name: the loop below is skipped, an empty string is
            // returned and iPosition ends one past the zero byte.
            oReader.GetBytes(0, iPosition, iBuffer, 0, 1);
            bool bCondition = true;
            int j;
            for (j = 0; j < 1; j++)
            {
                if (iBuffer[j] != 0)
                {
                    bCondition = false;
                    break;
                }
            }
            iPosition += 1;
            // Reads one byte at a time until one falls outside space, ASCII letters, digits and
            // underscore; the first byte itself is not tested against that set.
            while (!bCondition)
            {
                oReader.GetBytes(0, iPosition, iBuffer, (int)(iPosition - iTemp), 1);
                bCondition = true;
                for (int i = (int)(iPosition - iTemp); i < (iPosition - iTemp) + 1; i++)
                {
                    if (" abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_".Contains( Convert.ToString( Convert.ToChar(iBuffer[i]) ) ))
                    {
                        bCondition = false;
                        break;
                    }
                }
                // iPosition moves past each byte read, including the one that ends the name.
                iPosition += 1;
            }

            string str = string.Empty;
            // Copies the bytes read except the terminating one; for 'X', 'Y', 0x05 starting at 0,
            // iPosition ends at 3, two bytes are copied and "XY" is returned. Callers step back
            // one to land on 0x05.
            for (long i = 0; i < iPosition - iTemp - 1; i++)
            {
                str = str + Convert.ToString(Convert.ToChar(iBuffer[i]));
            }
            return str;
        }
        #endregion

        #region MicromineGridFileValidation
        /// <summary>
        /// Validates a Micromine grid file (.grd)
        /// </summary>
        /// <returns>Error string</returns>
        private string bReadGridFile()
        {
            FileStream aFileStream = null;
            BinaryReader aBinaryReader = null;
            try
            {
                // The header is ten little-endian doubles: node counts in X and Y, node spacing in
                // X and Y, then minimum and maximum X, Y and Z, followed by a 512-character block.
                aFileStream = new FileStream(m_strInputFile, FileMode.Open, FileAccess.Read);
                aBinaryReader = new BinaryReader(aFileStream);
                m_dNumGridNodesXDirection = aBinaryReader.ReadDouble();
                m_dNumGridNodesYDirection = aBinaryReader.ReadDouble();
                m_dDistanceBetweenXGridNodes = aBinaryReader.ReadDouble();
                m_dDistanceBetweenYGridNodes = aBinaryReader.ReadDouble();
                m_dGridMinX = aBinaryReader.ReadDouble();
                m_dGridMaxX = aBinaryReader.ReadDouble();
                m_dGridMinY = aBinaryReader.ReadDouble();
                m_dGridMaxY = aBinaryReader.ReadDouble();
                m_dGridMinZ = aBinaryReader.ReadDouble();
                m_dGridMaxZ = aBinaryReader.ReadDouble();
                // The block is read and discarded; node Z values start right after it.
                aBinaryReader.ReadChars(512); // skip the history header info
                // Negative counts, counts above int range and NaN are rejected; NaN fails every
                // comparison, so the negated ">= 0" test catches it.
                if (!(m_dNumGridNodesXDirection >= 0) || !(m_dNumGridNodesYDirection >= 0) || (m_dNumGridNodesXDirection > int.MaxValue) || (m_dNumGridNodesYDirection > int.MaxValue))
                {
                    return _("The grid dimensions in the file header are invalid");
                }
                // Counts are truncated to int before being multiplied as long, so 100 by 50 nodes
                // gives 5000 without overflow.
                long lNumGridNodes = (long)(int)m_dNumGridNodesXDirection * (int)m_dNumGridNodesYDirection;
                // The node count must fit an int and each node needs 8 bytes after the header;
                // 5000 nodes need at least 40000 remaining bytes, so a short file is rejected
                // before the array is allocated.
                if ((lNumGridNodes > int.MaxValue) || (lNumGridNodes > (aFileStream.Length - aFileStream.Position) / 8))
                {
                    return _("The grid dimensions in the file header do not match the size of the file");
                }
                // Allocated only after the size check; values are stored in file order.
                m_dGridZValues = new double[ (int)m_dNumGridNodesXDirection * (int)m_dNumGridNodesYDirection];
                for (int i = 0; i < (int)m_dNumGridNodesXDirection * (int)m_dNumGridNodesYDirection; i++)
                {
                    double db = aBinaryReader.ReadDouble();
                    // Micromine's empty-node value, -100000000, becomes CSYS.rDUMMY; other values
                    // are kept as read.
                    m_dGridZValues[i] = ((GRID_EMPTY_NODE_Z_VALUE == db) ? CSYS.rDUMMY : db); // change from Micromine's null representation to ours
                }
            }
            catch (Exception ex)
            {
                // Read errors, such as the file ending inside the header, return the exception
                // text as the error.
                return ex.Message;
            }
            finally
            {
                if (aFileStream != null)
                {
                    aFileStream.Close();
                }
                if (aBinaryReader != null)
                {
                    aBinaryReader.Close();
                }
            }

            return string.Empty;
        }
        #endregion

        #region MicromineConversionDataFiles
        /// <summary>
        /// Plots a Micromine data file (.dat) as symbols into the destination view.
        /// </summary>
        /// <param name="hMVIEW">Destination view handle</param>
        private void PlotDAT(CMVIEW hMVIEW) // .dat file
        {
            // A .dat file with a STRING or JOIN column is drawn as polylines by PlotSTR; .svy
            // files reach here through PlotSVY and fail the extension test, so they are drawn as
            // points.
            if ((m_strInputFileExtension.Equals(".dat")) && ((-1 != m_iSTRStringCol) || (-1 != m_iSTRJoinCol)))
            {
                PlotSTR(hMVIEW);
                return;
            }
            // One VV per axis, one entry per data row.
            CVV xCoords = CVV.Create(1, m_iDataNumTableRows);
            CVV yCoords = CVV.Create(1, m_iDataNumTableRows);
            CVV zCoords = CVV.Create(1, m_iDataNumTableRows);
            // Blank cells repeat the previous row's value, and a blank in the first row gives
            // CSYS.rDUMMY; X cells 12, blank, 15 give 12, 12, 15.
            double dPrevX = CSYS.rDUMMY;
            double dPrevY = CSYS.rDUMMY;
            double dPrevZ = CSYS.rDUMMY;
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                double dThisX = (m_strarrDataTable[i, m_iXCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iXCol].Trim()) : dPrevX);
                double dThisY = (m_strarrDataTable[i, m_iYCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iYCol].Trim()) : dPrevY);
                double dThisZ = (m_strarrDataTable[i, m_iZCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iZCol].Trim()) : dPrevZ);
                xCoords.SetReal(i, dThisX);
                yCoords.SetReal(i, dThisY);
                zCoords.SetReal(i, dThisZ);
                dPrevX = dThisX;
                dPrevY = dThisY;
                dPrevZ = dThisZ;
            }
            // The layout comes from the MICROMINE settings NEWMAP and NEWMAPDETAILSMODE, not from
            // the controls; a NEWMAP of 1 with a section mode selects a section layout.
            int xyztages = CSYS.iGetInt("MICROMINE", "NEWMAP");
            string strDetailsMode = string.Empty;
            CSYS.GtString("MICROMINE","NEWMAPDETAILSMODE", ref strDetailsMode);
            // 3D views get the points as a 3D object; 2D views get symbols, Y against Z for
            // north-south sections, X against Z for east-west sections and X against Y otherwise.
            if (1 == hMVIEW.iIsView3D()) // plotting (as points) into a 3D view
            {
                hMVIEW.DrawObject3D(0, 1, xCoords.iLength(), 0, xCoords, yCoords, zCoords, null, null, null, null, null, null);
            }
            else if (1 == xyztages && strDetailsMode.Equals("NSSECTION"))// plotting onto a new 2D section map (North-South)
            {
                hMVIEW.Symbols(yCoords, zCoords);
            }
            else if (1 == xyztages && strDetailsMode.Equals("EWSECTION"))// plotting onto a new 2D section map (East-West)
            {
                hMVIEW.Symbols(xCoords, zCoords);
            }
            else // plain old 2D plane plotting
            {
                hMVIEW.Symbols(xCoords, yCoords);
            }
            xCoords.Dispose();
            yCoords.Dispose();
            zCoords.Dispose();
        }


        /// <summary>
        /// Plots a Micromine string file (.str) as polylines into the destination view.
        /// </summary>
        /// <param name="hMVIEW">Destination view handle</param>
        private void PlotSTR(CMVIEW hMVIEW) // .str file
        {
            // bMarks flags the rows that start a new polyline; rows between two flags belong to
            // the line started by the first of them.
            bool[] bMarks = new bool[m_iDataNumTableRows];
            for (int i=0; i<m_iDataNumTableRows; i++ )
            {
                bMarks[i] = false;
            }
            if (-1 != m_iSTRStringCol)
            {
                if (-1 != m_iSTRJoinCol)
                {
                    // With both columns, a non-blank STRING cell starts a line when it differs
                    // from the row above, and a blank STRING cell falls back to the JOIN rule; the
                    // first row starts a line in both cases.
                    for (int i = 0; i < m_iDataNumTableRows; i++)
                    {
                        if (m_strarrDataTable[i, m_iSTRStringCol].Trim().Length > 0)
                        {
                            if ((i == 0) || (!(m_strarrDataTable[i, m_iSTRStringCol].Equals(m_strarrDataTable[i - 1, m_iSTRStringCol]))))
                            {
                                bMarks[i] = true;
                            }
                        }
                        else if ((i == 0) || (!(m_strarrDataTable[i, m_iSTRJoinCol].Equals(m_strarrDataTable[i - 1, m_iSTRJoinCol]))) || (m_strarrDataTable[i, m_iSTRJoinCol].Contains("~")))
                        {
                            bMarks[i] = true;
                        }
                    }
                }
                else
                {
                    // STRING only: a change in value starts a line, so values 1, 1, 1, 2, 2 give
                    // lines of 3 and 2 points.
                    for (int i = 0; i < m_iDataNumTableRows; i++)
                    {
                        if ((i == 0) || (!(m_strarrDataTable[i, m_iSTRStringCol].Equals(m_strarrDataTable[i - 1, m_iSTRStringCol]))))
                        {
                            bMarks[i] = true;
                        }
                    }
                }
            }
            else if (-1 != m_iSTRJoinCol)
            {
                // JOIN only: a change in value, or a value containing "~", starts a line, so
                // consecutive "~" rows each start their own line.
                for (int i = 0; i < m_iDataNumTableRows; i++)
                {
                    if ((i == 0) || (!(m_strarrDataTable[i, m_iSTRJoinCol].Equals(m_strarrDataTable[i - 1, m_iSTRJoinCol]))) || (m_strarrDataTable[i, m_iSTRJoinCol].Contains("~")))
                    {
                        bMarks[i] = true;
                    }
                }
            }

            // Section layout is read from the same MICROMINE settings as in PlotDAT.
            int xyztages = CSYS.iGetInt("MICROMINE", "NEWMAP");
            string strDetailsMode = string.Empty;
            CSYS.GtString("MICROMINE", "NEWMAPDETAILSMODE", ref strDetailsMode);

            CVV xCoords = null;
            CVV yCoords = null;
            CVV zCoords = null;
            int count = 0;
            // Previous values carry across line boundaries, so a blank in the first row of a line
            // repeats the last value of the line before.
            double dPrevX = CSYS.rDUMMY;
            double dPrevY = CSYS.rDUMMY;
            double dPrevZ = CSYS.rDUMMY;
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                if (bMarks[i])
                {
                    int iTemp = 1;
                    // Counts the rows up to the next flag to size the VVs; with flags at rows 0
                    // and 3 the first line gets 3 entries.
                    for (int j = i + 1; (j < m_iDataNumTableRows) && (!bMarks[j]); j++)
                    {
                        iTemp++;
                    }
                    xCoords = CVV.Create(1, iTemp);
                    yCoords = CVV.Create(1, iTemp);
                    zCoords = CVV.Create(1, iTemp);
                    count = 0;
                }
                // Rows before the first flag have no VVs yet and are skipped; when no row is
                // flagged nothing is drawn.
                if ((xCoords != null) && (yCoords != null) && (zCoords != null))
                {
                    double dTempX = CSYS.rDUMMY;
                    dTempX = m_strarrDataTable[i, m_iXCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iXCol].Trim()) : dPrevX;
                    xCoords.SetReal(count, dTempX);
                    double dTempY = CSYS.rDUMMY;
                    dTempY = m_strarrDataTable[i, m_iYCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iYCol].Trim()) : dPrevY;
                    yCoords.SetReal(count, dTempY);
                    double dTempZ = CSYS.rDUMMY;
                    dTempZ = m_strarrDataTable[i, m_iZCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iZCol].Trim()) : dPrevZ;
                    zCoords.SetReal(count, dTempZ);
                    dPrevX = dTempX;
                    dPrevY = dTempY;
                    dPrevZ = dTempZ;
                    count++;

                    // The line is drawn and its VVs released when the next row starts a new line
                    // or the last row is reached; the test on i comes first so bMarks[i + 1] is
                    // not read past the end.
                    if ((i == m_iDataNumTableRows - 1) || (bMarks[i + 1]))
                    {
                        if (1 == hMVIEW.iIsView3D())
                        {
                            // Axis pairs follow PlotDAT: all three coordinates in a 3D view, Y and
                            // Z for north-south, X and Z for east-west, X and Y otherwise.
                            hMVIEW.PolyLine3D(xCoords, yCoords, zCoords);
                        }
                        else if (1 == xyztages && strDetailsMode.Equals("NSSECTION"))// plotting onto a new 2D section map (North-South)
                        {
                            hMVIEW.PolyLine(0, yCoords, zCoords);
                        }
                        else if (1 == xyztages && strDetailsMode.Equals("EWSECTION"))// plotting onto a new 2D section map (East-West)
                        {
                            hMVIEW.PolyLine(0, xCoords, zCoords);
                        }
                        else
                        {
                            hMVIEW.PolyLine(0, xCoords, yCoords);
                        }
                        xCoords.Dispose();
                        yCoords.Dispose();
                        zCoords.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Plots a Micromine survey file (.svy) into the destination view.
        /// </summary>
        /// <param name="hMVIEW">Destination view handle</param>
        private void PlotSVY(CMVIEW hMVIEW) // .svy file
        {
            // Survey files are drawn as points by PlotDAT and do not take its STRING/JOIN route,
            // which is reserved for the .dat extension.
            PlotDAT(hMVIEW);
        }


        /// <summary>
        /// Plots a Micromine section file (.sec) as polylines into the destination view.
        /// </summary>
        /// <param name="hMVIEW">Destination view handle</param>
        private void PlotSEC(CMVIEW hMVIEW) // .sec file
        {
            bool[] bMarks = new bool[m_iDataNumTableRows];
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                bMarks[i] = false;
            }

            // Lines are split where the Y column's value changes, or the X column's when the first
            // row's X value ends in "E".
            int yColToUse = m_iYCol;
            if (m_strarrDataTable[0, m_iXCol].Trim().ToLower().EndsWith(_n("e")))
            {
                yColToUse = this.m_iXCol;
            }
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                if ((i == 0) || (!(m_strarrDataTable[i, yColToUse].Equals(m_strarrDataTable[i - 1, yColToUse]))))
                {
                    bMarks[i] = true;
                }
            }

            int xyztages = CSYS.iGetInt("MICROMINE", "NEWMAP");
            string strDetailsMode = string.Empty;
            CSYS.GtString("MICROMINE", "NEWMAPDETAILSMODE", ref strDetailsMode);

            CVV xCoords = null;
            CVV yCoords = null;
            CVV zCoords = null;
            int count = 0;
            double dPrevX = CSYS.rDUMMY;
            double dPrevY = CSYS.rDUMMY;
            double dPrevZ = CSYS.rDUMMY;
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                if (bMarks[i])
                {
                    int iTemp = 1;
                    for (int j = i + 1; (j < m_iDataNumTableRows) && (!bMarks[j]); j++)
                    {
                        iTemp++;
                    }
                    xCoords = CVV.Create(1, iTemp);
                    yCoords = CVV.Create(1, iTemp);
                    zCoords = CVV.Create(1, iTemp);
                    count = 0;
                }
                if ((xCoords != null) && (yCoords != null) && (zCoords != null))
                {
                    double dTempX = CSYS.rDUMMY;
                    // X values may carry an "E" suffix, removed before conversion so "6500E" gives
                    // 6500; blanks repeat the previous X.
                    dTempX = m_strarrDataTable[i, m_iXCol].Trim().Length > 0 ? ( m_strarrDataTable[i, m_iXCol].Trim().ToLower().EndsWith(_n("e")) ? Convert.ToDouble(m_strarrDataTable[i, m_iXCol].Trim().Substring(0, m_strarrDataTable[i, m_iXCol].Trim().Length - 1)) : Convert.ToDouble(m_strarrDataTable[i, m_iXCol].Trim()) ) : dPrevX;
                    xCoords.SetReal(count, dTempX);
                    double dTempY = CSYS.rDUMMY;
                    // Y values may carry an "N" suffix, removed the same way so "7200N" gives
                    // 7200.
                    dTempY = m_strarrDataTable[i, m_iYCol].Trim().Length > 0 ? ( m_strarrDataTable[i, m_iYCol].Trim().ToLower().EndsWith(_n("n")) ? Convert.ToDouble(m_strarrDataTable[i, m_iYCol].Trim().Substring(0, m_strarrDataTable[i, m_iYCol].Trim().Length - 1)) : Convert.ToDouble(m_strarrDataTable[i, m_iYCol].Trim()) ) : dPrevY;
                    yCoords.SetReal(count, dTempY);
                    double dTempZ = CSYS.rDUMMY;
                    dTempZ = m_strarrDataTable[i, m_iZCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iZCol].Trim()) : dPrevZ;
                    zCoords.SetReal(count, dTempZ);
                    dPrevX = dTempX;
                    dPrevY = dTempY;
                    dPrevZ = dTempZ;
                    count++;

                    // Drawing and release follow PlotSTR, with the same axis pairs for section
                    // layouts and 3D views.
                    if ((i == m_iDataNumTableRows - 1) || (bMarks[i + 1]))
                    {
                        if (1 == hMVIEW.iIsView3D())
                        {
                            hMVIEW.PolyLine3D(xCoords, yCoords, zCoords);
                        }
                        else if (1 == xyztages && strDetailsMode.Equals("NSSECTION"))// plotting onto a new 2D section map (North-South)
                        {
                            hMVIEW.PolyLine(0, yCoords, zCoords);
                        }
                        else if (1 == xyztages && strDetailsMode.Equals("EWSECTION"))// plotting onto a new 2D section map (East-West)
                        {
                            hMVIEW.PolyLine(0, xCoords, zCoords);
                        }
                        else
                        {
                            hMVIEW.PolyLine(0, xCoords, yCoords);
                        }
                        xCoords.Dispose();
                        yCoords.Dispose();
                        zCoords.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Plots a Micromine strip file (.stp) as polylines into the destination view.
        /// </summary>
        /// <param name="hMVIEW">Destination view handle</param>
        private void PlotSTP(CMVIEW hMVIEW) // .stp file
        {
            bool[] bMarks = new bool[m_iDataNumTableRows];
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                bMarks[i] = false;
            }
            // Lines are split wherever the Y column changes; where strReadDataFile swapped Y and
            // Z, that is the column first found as Z.
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                if ((i == 0) || (!(m_strarrDataTable[i, m_iYCol].Equals(m_strarrDataTable[i - 1, m_iYCol]))))
                {
                    bMarks[i] = true;
                }
            }

            int xyztages = CSYS.iGetInt("MICROMINE", "NEWMAP");
            string strDetailsMode = string.Empty;
            CSYS.GtString("MICROMINE", "NEWMAPDETAILSMODE", ref strDetailsMode);

            CVV xCoords = null;
            CVV zCoords = null;
            CVV yCoords = null;
            int count = 0;
            double dPrevX = CSYS.rDUMMY;
            double dPrevY = CSYS.rDUMMY;
            double dPrevZ = CSYS.rDUMMY;
            // Filling, carry-over of previous values and drawing match PlotSTR.
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                if (bMarks[i])
                {
                    int iTemp = 1;
                    for (int j = i + 1; (j < m_iDataNumTableRows) && (!bMarks[j]); j++)
                    {
                        iTemp++;
                    }
                    xCoords = CVV.Create(1, iTemp);
                    yCoords = CVV.Create(1, iTemp);
                    zCoords = CVV.Create(1, iTemp);
                    count = 0;
                }
                if ((xCoords != null) && (yCoords != null) && (zCoords != null))
                {
                    double dTempX = CSYS.rDUMMY;
                    dTempX = m_strarrDataTable[i, m_iXCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iXCol].Trim()) : dPrevX;
                    xCoords.SetReal(count, dTempX);
                    double dTempY = CSYS.rDUMMY;
                    dTempY = m_strarrDataTable[i, m_iYCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iYCol].Trim()) : dPrevY;
                    yCoords.SetReal(count, dTempY);
                    double dTempZ = CSYS.rDUMMY;
                    dTempZ = m_strarrDataTable[i, m_iZCol].Trim().Length > 0 ? Convert.ToDouble(m_strarrDataTable[i, m_iZCol].Trim()) : dPrevZ;
                    zCoords.SetReal(count, dTempZ);
                    dPrevX = dTempX;
                    dPrevY = dTempY;
                    dPrevZ = dTempZ;
                    count++;

                    if ((i == m_iDataNumTableRows - 1) || (bMarks[i + 1]))
                    {
                        if (1 == hMVIEW.iIsView3D())
                        {
                            hMVIEW.PolyLine3D(xCoords, yCoords, zCoords);
                        }
                        else if (1 == xyztages && strDetailsMode.Equals("NSSECTION"))// plotting onto a new 2D section map (North-South)
                        {
                            hMVIEW.PolyLine(0, yCoords, zCoords);
                        }
                        else if (1 == xyztages && strDetailsMode.Equals("EWSECTION"))// plotting onto a new 2D section map (East-West)
                        {
                            hMVIEW.PolyLine(0, xCoords, zCoords);
                        }
                        else
                        {
                            hMVIEW.PolyLine(0, xCoords, yCoords);
                        }
                        xCoords.Dispose();
                        yCoords.Dispose();
                        zCoords.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Plots a Micromine triangulation file (.tdb) into the destination view.
        /// </summary>
        /// <param name="inputFile">Input triangulation file</param>
        /// <param name="hMVIEW">Destination view handle</param>
        /// <param name="strGroupName">Destination group name</param>
        private void PlotTDB(string inputFile, CMVIEW hMVIEW, string strGroupName) // .tdb file
        {
            // Coordinates of the selected object's points go into three VVs whose positions equal
            // the point row numbers, which the triangle vertex indices refer to.
            CVV xVV = CVV.Create(1, m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count);
            CVV yVV = CVV.Create(1, m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count);
            CVV zVV = CVV.Create(1, m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count);
            for (int i = 0; i < m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count; i++)
            {
                xVV.SetReal(i, Convert.ToDouble(m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iPointsTableXCol[m_iTriangulationObjectIndexToUse]]));
                yVV.SetReal(i, Convert.ToDouble(m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iPointsTableYCol[m_iTriangulationObjectIndexToUse]]));
                zVV.SetReal(i, Convert.ToDouble(m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iPointsTableZCol[m_iTriangulationObjectIndexToUse]]));
            }

            if (1 == hMVIEW.iIsView3D()) // plotting the triangles in a 3d way
            {
                // 3D views draw a surface; these three VVs hold the first, second and third vertex
                // index of each triangle, one triangle per position.
                CVV xPt1VV = CVV.Create(0, m_oTrianglesTable[m_iTriangulationObjectIndexToUse].Rows.Count);
                CVV xPt2VV = CVV.Create(0, m_oTrianglesTable[m_iTriangulationObjectIndexToUse].Rows.Count);
                CVV xPt3VV = CVV.Create(0, m_oTrianglesTable[m_iTriangulationObjectIndexToUse].Rows.Count);
                for (int i = 0; i < m_oTrianglesTable[m_iTriangulationObjectIndexToUse].Rows.Count; i++)
                {
                    xPt1VV.SetInt(i, Convert.ToInt32(m_oTrianglesTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iTrianglesTablePt1Col[m_iTriangulationObjectIndexToUse]]));
                    xPt2VV.SetInt(i, Convert.ToInt32(m_oTrianglesTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iTrianglesTablePt2Col[m_iTriangulationObjectIndexToUse]]));
                    xPt3VV.SetInt(i, Convert.ToInt32(m_oTrianglesTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iTrianglesTablePt3Col[m_iTriangulationObjectIndexToUse]]));
                }

                // Three VVs of the point count, filled with 1, are passed to DrawSurface3DEx
                // alongside the coordinates.
                CVV iVArrayV1 = CVV.Create(1, m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count);
                CVV iVArrayV2 = CVV.Create(1, m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count);
                CVV iVArrayV3 = CVV.Create(1, m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count);

                iVArrayV1.FillReal(1);
                iVArrayV2.FillReal(1);
                iVArrayV3.FillReal(1);

                CGIS hGIS = null;
                CIPJ hIPJ = null;
                try
                {
                    // A separate CGIS on the same input file supplies the projection passed to
                    // DrawSurface3DEx; both are released in the finally block.
                    hGIS = CGIS.Create(inputFile, string.Empty, 7);
                    hIPJ = hGIS.GetIPJ();
                    // The surface is added under the group name generated in bPlot.
                    hMVIEW.DrawSurface3DEx(strGroupName, xVV, yVV, zVV, iVArrayV1, iVArrayV2, iVArrayV3, null,
                        0, xPt1VV, xPt2VV, xPt3VV, hIPJ);
                }
                finally
                {
                    if (hIPJ != null)
                    {
                        hIPJ.Dispose();
                    }
                    if (hGIS != null)
                    {
                        hGIS.Dispose();
                    }
                }

                xPt1VV.Dispose();
                xPt2VV.Dispose();
                xPt3VV.Dispose();
                iVArrayV1.Dispose();
                iVArrayV2.Dispose();
                iVArrayV3.Dispose();
            }
            else // plotting the triangles in a 2d/section way
            {
                // In 2D views each triangle becomes a three-vertex polygon, with the axis pair
                // chosen from the same MICROMINE settings as the other plot methods.
                int xyztages = CSYS.iGetInt("MICROMINE", "NEWMAP");
                string strDetailsMode = string.Empty;
                CSYS.GtString("MICROMINE", "NEWMAPDETAILSMODE", ref strDetailsMode);

                // v3 and v4 are reused for each triangle, holding the horizontal and vertical
                // coordinates of its three vertices.
                CPLY hPLY = CPLY.Create();
                CVV v3 = CVV.Create(1, 3);
                CVV v4 = CVV.Create(1, 3);
                // In 2D, polygons are built from the triangles table, using each triangle's three
                // vertex indices into the points.
                DataTable oTri = m_oTrianglesTable[m_iTriangulationObjectIndexToUse];
                // Vertex indices flattened three per triangle: triangle t occupies entries 3t,
                // 3t+1 and 3t+2.
                int[] iTriPts = new int[oTri.Rows.Count * 3];
                for (int t = 0; t < oTri.Rows.Count; t++)
                {
                    iTriPts[3 * t] = Convert.ToInt32(oTri.Rows[t][m_iTrianglesTablePt1Col[m_iTriangulationObjectIndexToUse]]);
                    iTriPts[3 * t + 1] = Convert.ToInt32(oTri.Rows[t][m_iTrianglesTablePt2Col[m_iTriangulationObjectIndexToUse]]);
                    iTriPts[3 * t + 2] = Convert.ToInt32(oTri.Rows[t][m_iTrianglesTablePt3Col[m_iTriangulationObjectIndexToUse]]);
                }
                if ((1 == xyztages && strDetailsMode.Equals("NSSECTION")))// plotting onto a new 2D section map (North-South)
                {
                    for (int i = 0; i < iTriPts.Length; i++)
                    {
                        // At each third entry a triangle is complete; for triangle 1, i is 5 and
                        // entries 3, 4 and 5 give its vertices.
                        if (((i + 1) % 3) == 0)
                        {
                            v3.SetReal(0, yVV.rGetReal(iTriPts[i - 2]));
                            v3.SetReal(1, yVV.rGetReal(iTriPts[i - 1]));
                            v3.SetReal(2, yVV.rGetReal(iTriPts[i]));
                            v4.SetReal(0, zVV.rGetReal(iTriPts[i - 2]));
                            v4.SetReal(1, zVV.rGetReal(iTriPts[i - 1]));
                            v4.SetReal(2, zVV.rGetReal(iTriPts[i]));
                            // Polygons accumulate in hPLY and are drawn in one call below.
                            hPLY.AddPolygon(v3, v4);
                        }
                    }
                }
                else if ((1 == xyztages && strDetailsMode.Equals("EWSECTION")))// plotting onto a new 2D section map (East-West)
                {
                    for (int i = 0; i < iTriPts.Length; i++)
                    {
                        if (((i + 1) % 3) == 0)
                        {
                            v3.SetReal(0, xVV.rGetReal(iTriPts[i - 2]));
                            v3.SetReal(1, xVV.rGetReal(iTriPts[i - 1]));
                            v3.SetReal(2, xVV.rGetReal(iTriPts[i]));
                            v4.SetReal(0, zVV.rGetReal(iTriPts[i - 2]));
                            v4.SetReal(1, zVV.rGetReal(iTriPts[i - 1]));
                            v4.SetReal(2, zVV.rGetReal(iTriPts[i]));
                            hPLY.AddPolygon(v3, v4);
                        }
                    }
                }
                else // 2D plotting
                {
                    for (int i = 0; i < iTriPts.Length; i++)
                    {
                        if (((i + 1) % 3) == 0)
                        {
                            v3.SetReal(0, xVV.rGetReal(iTriPts[i - 2]));
                            v3.SetReal(1, xVV.rGetReal(iTriPts[i - 1]));
                            v3.SetReal(2, xVV.rGetReal(iTriPts[i]));
                            v4.SetReal(0, yVV.rGetReal(iTriPts[i - 2]));
                            v4.SetReal(1, yVV.rGetReal(iTriPts[i - 1]));
                            v4.SetReal(2, yVV.rGetReal(iTriPts[i]));
                            hPLY.AddPolygon(v3, v4);
                        }
                    }
                }
                // Draws the collected triangle polygons with the line and fill colours set in
                // bPlot.
                hMVIEW.PolygonPLY(hPLY);
                hPLY.Dispose();
            }
            xVV.Dispose();
            yVV.Dispose();
            zVV.Dispose();
        }


        /// <summary>
        /// Converts a Micromine grid file (.grd) into a grid file and adds it to the destination view.
        /// </summary>
        private void PlotGRD(CMVIEW hMVIEW) // .grd file
        {
            string strOutGridFileName;

            // Interactive runs write the converted grid next to the input as
            // "<name>_imported.grd"; non-interactive runs use that name with no directory.
            if (1 == GS.CSYS.iInteractive())
            {
                strOutGridFileName = Path.Combine(Path.GetDirectoryName(m_strInputFile), string.Format("{0}_imported.grd", Path.GetFileNameWithoutExtension(m_strInputFile)));
            }
            else
            {
                strOutGridFileName = string.Format("{0}_imported.grd", Path.GetFileNameWithoutExtension(m_strInputFile));
            }
            // An existing output grid is deleted first, so each import replaces it.
            if (1 == GS.CSYS.iFileExist(strOutGridFileName))
            {
                GS.CSYS.iDeleteFile(strOutGridFileName);
            }
            CIMG hOutGrid = null;
            CVV hVV = null;
            CAGG hAGG = null;
            try
            {
                // The new grid is sized from the node counts truncated to int, and SetInfo takes
                // the header spacing and the minimum X and Y.
                hOutGrid = CIMG.CreateNewFile(5, 1, (int)m_dNumGridNodesXDirection, (int)m_dNumGridNodesYDirection, strOutGridFileName);
                hOutGrid.SetInfo(m_dDistanceBetweenXGridNodes, m_dDistanceBetweenYGridNodes, m_dGridMinX, m_dGridMinY, 0);
                // One VV holds one row of nodes and is written out each time it fills.
                hVV = CVV.Create(1, hOutGrid.iNX());
                int iRowNumVVSet = 0;
                // Loops over nx times ny elements of m_dGridZValues, which the reader sized to
                // exactly that count.
                for ( int iGridElementNum = 0; iGridElementNum < hOutGrid.iNX() * hOutGrid.iNY(); iGridElementNum++ )
                {
                    hVV.SetReal(iRowNumVVSet++, m_dGridZValues[iGridElementNum]);
                    // After element e, (e + 1) % nx is zero at the end of a row and the row index
                    // is (e + 1) / nx - 1; with nx = 4, elements 0 to 3 write row 0 and elements 4
                    // to 7 write row 1.
                    if (((iGridElementNum + 1) % hOutGrid.iNX()) == 0)
                    {
                        hOutGrid.WriteY((((iGridElementNum + 1) / hOutGrid.iNX()) - 1), 0, 0, hVV);
                        iRowNumVVSet = 0;
                    }
                }
                // The grid is closed before it is displayed, so its file is complete when it is
                // read back.
                hOutGrid.Dispose();
                if (1 == hMVIEW.iIsView3D()) 
                {
                    string strThisViewName = string.Empty;
                    hMVIEW.IGetName(ref strThisViewName);
                    // For a 3D view the V3DIMG settings are filled to show the new grid in this
                    // view, with the same file as both grid and image.
                    CSYS.SetString("V3DIMG", "GRID", strOutGridFileName);
                    CSYS.SetString("V3DIMG", "IMAGE", strOutGridFileName);
                    CSYS.SetString("V3DIMG", "METHOD", "0");
                    CSYS.SetString("V3DIMG", "CONTOUR", "");
                    CSYS.SetString("V3DIMG", "BRIGHT", "0");
                    CSYS.SetString("V3DIMG", "PLANEBASE", "0.0");
                    CSYS.SetString("V3DIMG", "GRIDBASE", "0.0");
                    CSYS.SetString("V3DIMG", "GRIDSCALE", "1.0");
                    CSYS.SetString("V3DIMG", "GRIDMIN", "");
                    CSYS.SetString("V3DIMG", "GRIDMAX", "");
                    CSYS.SetString("V3DIMG", "GRIDSAMPLE", "128");
                    CSYS.SetString("V3DIMG", "VIEW", strThisViewName);
                    // The view handle is released before the v3dimg GX runs.
                    hMVIEW.Dispose();
                    // The current mode is saved so it can be restored after v3dimg returns.
                    int system_mode = CSYS.iInteractive();
                    CSYS.SetInteractive(0);// Our interactive context here is Zero, to prevent a file dialog from opening in V3DIMG
                    CSYS.iRunGX("v3dimg");
                    // Interactive mode is set back to 1 only when it was 1 before.
                    if (1 == system_mode)
                    {
                        CSYS.SetInteractive(1);
                    }
                }
                else 
                {
                    // For a 2D view the grid is layered into an aggregate that is added to the
                    // view as "Micromine_<name>".
                    hAGG = CAGG.Create();
                    hAGG.LayerIMG(strOutGridFileName, 0, "", CSYS.rDUMMY);
                    hMVIEW.Aggregate(hAGG, string.Format("Micromine_{0}", Path.GetFileNameWithoutExtension(m_strInputFile)));
                    hAGG.Dispose();
                }
            }
            finally
            {
                if (hOutGrid != null)
                {
                    hOutGrid.Dispose();
                }
                if (hVV != null)
                {
                    hVV.Dispose();
                }
                if (hAGG != null)
                {
                    hAGG.Dispose();
                }
            }
        }
        #endregion



        #region MicromineExportToS3DEndJunk
        /// <summary>
        /// Gets the data table's extents
        /// </summary>
        /// <param name="dMinX"></param>
        /// <param name="dMaxX"></param>
        /// <param name="dMinY"></param>
        /// <param name="dMaxY"></param>
        /// <param name="dMinZ"></param>
        /// <param name="dMaxZ"></param>
        private void GetDataTableExtents(ref double dMinX, ref double dMaxX, ref double dMinY, ref double dMaxY, ref double dMinZ, ref double dMaxZ)
        {
            // Builds full coordinate arrays with blanks filled in, then sorts each one and takes
            // its first and last entries as the minimum and maximum.
            double[] XArray = new double[m_iDataNumTableRows];
            double[] YArray = new double[m_iDataNumTableRows];
            double[] ZArray = new double[m_iDataNumTableRows];
            // Blanks repeat the previous value, but a blank in the first row counts as 0 here,
            // where the plot methods use CSYS.rDUMMY.
            double dPrevX = 0;
            double dPrevY = 0;
            double dPrevZ = 0;
            for (int i = 0; i < m_iDataNumTableRows; i++)
            {
                // For .sec files the "E" suffix is removed from X values and the "N" suffix from Y
                // values, as PlotSEC does.
                if (m_strInputFileExtension.Equals(".sec"))
                {
                    if (m_strarrDataTable[i, m_iXCol].Trim().Length == 0)
                    {
                        XArray[i] = dPrevX;
                    }
                    else if (m_strarrDataTable[i, m_iXCol].Trim().ToLower().EndsWith(_n("e")))
                    {
                        XArray[i] = Convert.ToDouble(m_strarrDataTable[i, m_iXCol].Trim().Substring(0, m_strarrDataTable[i, m_iXCol].Trim().Length - 1));
                    }
                    else
                    {
                        XArray[i] = Convert.ToDouble(m_strarrDataTable[i, m_iXCol]);
                    }

                    if (m_strarrDataTable[i, m_iYCol].Trim().Length == 0)
                    {
                        YArray[i] = dPrevY;
                    }
                    else if (m_strarrDataTable[i, m_iYCol].Trim().ToLower().EndsWith(_n("n")))
                    {
                        YArray[i] = Convert.ToDouble(m_strarrDataTable[i, m_iYCol].Trim().Substring(0, m_strarrDataTable[i, m_iYCol].Trim().Length - 1));
                    }
                    else
                    {
                        YArray[i] = Convert.ToDouble(m_strarrDataTable[i, m_iYCol]);
                    }

                    if (m_strarrDataTable[i, m_iZCol].Trim().Length == 0)
                    {
                        ZArray[i] = dPrevZ;
                    }
                    else
                    {
                        ZArray[i] = Convert.ToDouble(m_strarrDataTable[i, m_iZCol]);
                    }
                }
                else
                {
                    // Other formats convert the raw cells directly; "<" and ">" prefixes were
                    // already removed when the table was read.
                    XArray[i] = (m_strarrDataTable[i, m_iXCol].Trim().Length == 0) ? dPrevX : Convert.ToDouble(m_strarrDataTable[i, m_iXCol]);
                    YArray[i] = (m_strarrDataTable[i, m_iYCol].Trim().Length == 0) ? dPrevY : Convert.ToDouble(m_strarrDataTable[i, m_iYCol]);
                    ZArray[i] = (m_strarrDataTable[i, m_iZCol].Trim().Length == 0) ? dPrevZ : Convert.ToDouble(m_strarrDataTable[i, m_iZCol]);
                }
                dPrevX = XArray[i];
                dPrevY = YArray[i];
                dPrevZ = ZArray[i];
            }

            // X values 5, blank, 3 become 5, 5, 3 and sort to 3, 5, 5, giving a minimum of 3 and a
            // maximum of 5; a successful read leaves at least one row, so index 0 exists.
            Array.Sort(XArray);
            Array.Sort(YArray);
            Array.Sort(ZArray);
            dMinX = XArray[0];
            dMaxX = XArray[m_iDataNumTableRows - 1];
            dMinY = YArray[0];
            dMaxY = YArray[m_iDataNumTableRows - 1];
            dMinZ = ZArray[0];
            dMaxZ = ZArray[m_iDataNumTableRows - 1];
        }


        /// <summary>
        /// Gets the selected triangulation object's points extents
        /// </summary>
        /// <param name="dMinX"></param>
        /// <param name="dMaxX"></param>
        /// <param name="dMinY"></param>
        /// <param name="dMaxY"></param>
        /// <param name="dMinZ"></param>
        /// <param name="dMaxZ"></param>
        private void GetTriangulationPointsExtents(ref double dMinX, ref double dMaxX, ref double dMinY, ref double dMaxY, ref double dMinZ, ref double dMaxZ)
        {
            try
            {
                // Uses the extents stored in the selected object's row; if any of the six cannot
                // be converted, such as a DBNull cell, the catch computes them from the points
                // instead.
                dMinX = Convert.ToDouble(m_oTriangulationsTable.Rows[m_iTriangulationObjectIndexToUse][m_iTriangulationsXMinCol]);
                dMaxX = Convert.ToDouble(m_oTriangulationsTable.Rows[m_iTriangulationObjectIndexToUse][m_iTriangulationsXMaxCol]);
                dMinY = Convert.ToDouble(m_oTriangulationsTable.Rows[m_iTriangulationObjectIndexToUse][m_iTriangulationsYMinCol]);
                dMaxY = Convert.ToDouble(m_oTriangulationsTable.Rows[m_iTriangulationObjectIndexToUse][m_iTriangulationsYMaxCol]);
                dMinZ = Convert.ToDouble(m_oTriangulationsTable.Rows[m_iTriangulationObjectIndexToUse][m_iTriangulationsZMinCol]);
                dMaxZ = Convert.ToDouble(m_oTriangulationsTable.Rows[m_iTriangulationObjectIndexToUse][m_iTriangulationsZMaxCol]);
            }
            catch
            {
                // Fallback: copies the selected object's point coordinates per axis and sorts
                // them, taking the first and last entries.
                double[] XArray = new double[m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count];
                double[] YArray = new double[m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count];
                double[] ZArray = new double[m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count];
                for (int i = 0; i < m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count; i++ )
                {
                    XArray[i] = Convert.ToDouble(m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iPointsTableXCol[m_iTriangulationObjectIndexToUse]]);
                    YArray[i] = Convert.ToDouble(m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iPointsTableYCol[m_iTriangulationObjectIndexToUse]]);
                    ZArray[i] = Convert.ToDouble(m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows[i][m_iPointsTableZCol[m_iTriangulationObjectIndexToUse]]);
                }
                Array.Sort(XArray);
                Array.Sort(YArray);
                Array.Sort(ZArray);
                dMinX = XArray[0];
                dMaxX = XArray[m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count - 1];
                dMinY = YArray[0];
                dMaxY = YArray[m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count - 1];
                dMinZ = ZArray[0];
                dMaxZ = ZArray[m_oPointsTable[m_iTriangulationObjectIndexToUse].Rows.Count - 1];
            }
        }


        /// <summary>
        /// Helper function that tests whether a string is numeric
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="NumberStyle"></param>
        /// <returns></returns>
        private static bool bIsNumeric(string sInput, NumberStyles NumberStyle)
        {
            double dTemp;
            // Parses with the current culture, so the decimal separator follows the machine's
            // settings: with a style that allows a decimal point, "12,5" parses only where the
            // comma is the decimal separator.
            return (double.TryParse(sInput, NumberStyle, CultureInfo.CurrentCulture, out dTemp));
        }
        #endregion
        #endregion
        #endregion
    }
}
