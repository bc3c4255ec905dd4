/*
 * A Windows dialog, built on BaseForm, for composing math expressions over channels, grids or
 * voxels. InitializeForm translates and lays out the form, then starts it collapsed. For channel
 * runs it locks the current database, gathers scalar channel names and drops the String tab when
 * no string channel exists. It then prepares the identifier collections and restores trig units,
 * expression text and expression file path from MATHEXPRESSIONBUILDER parameters. The static
 * Get/SetVoxelMathParameters pair reads and writes the eight voxel parameters in one fixed order,
 * and Dispose releases controls before the database and list handles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GUI;
using GeoEngine.Core.GXNet;
using Ixritra.DotNetTools;

namespace Ixritra.GX.MathExpressionBuilder
{
    ///<summary>
    ///MathExpressionBuilder constructs and evaluates mathematical expressions.
    ///</summary>
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Math")]
    public partial class MathExpressionBuilder : BaseForm
    {
        #region apository
        /// <summary>
        /// Parameterless constructor; it only builds the designer controls, so the base form gets
        /// no instance pointer from this path.
        /// </summary>
        public MathExpressionBuilder()
        {
            InitializeComponent();
        }

        /// <summary>
        ///Constructor
        /// </summary>
        /// <param name="pGeo">pointer to the ixritra instance, this will be passed on to the base
        /// form (which is a DotNetForm) so that SetGeo will pass it to the CGSimpleDialog class</param>
        public MathExpressionBuilder(IntPtr pGeo)
            : base(pGeo)
        {
            // Same control setup as the parameterless constructor, after the base form has
            // received pGeo.
            InitializeComponent();
        }

        /// <summary>
        /// Dispose of the form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Controls are removed first, so the database and list handles are released only after
            // nothing on the form can still reach them.
            RemoveAllControls();

            // hDB holds the lock taken on the current database in InitializeForm; it stays null
            // for grid and voxel runs, hence the check.
            if (hDB != null)
                hDB.Dispose();

            if (hLST != null)
                hLST.Dispose();

            // Designer components are released only on an explicit Dispose, not from a finalizer
            // path, while the handles above are released in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after every member this class owns has been released.
            base.Dispose(disposing);
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// Used to save values of all parameters to use when Application.Run is called.
        /// </summary>
        public static string[] GetVoxelMathParameters()
        {
            // Eight slots, one per parameter key below; the index order here must match
            // SetVoxelMathParameters so a returned array can be handed straight back to restore
            // the same values.
            string[] savedVoxelParameterValues = new string[8];

            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELINPUTBOX", ref savedVoxelParameterValues[0]);
            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELEXPRESSIONFILE", ref savedVoxelParameterValues[1]);
            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELSTOREDID0", ref savedVoxelParameterValues[2]);
            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELSTOREDVALUE0", ref savedVoxelParameterValues[3]);
            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELSTOREDID1", ref savedVoxelParameterValues[4]);
            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELSTOREDVALUE1", ref savedVoxelParameterValues[5]);
            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELNUMSTORED", ref savedVoxelParameterValues[6]);
            // Index 7 holds the voxel trig units, the same key that InitializeForm reads as
            // sRunType upper-cased plus "TRIGUNITS" when the run type is "voxel".
            CSYS.GtString("MATHEXPRESSIONBUILDER", "VOXELTRIGUNITS", ref savedVoxelParameterValues[7]);

            // Slots whose parameter was never read stay as whatever GtString leaves in them, so
            // callers should not assume non-null entries.
            return savedVoxelParameterValues;
        }

        /// <summary>
        /// Resets values of all parameters so that the next run will not crash.
        /// </summary>
        /// <param name="savedVoxelParameterValues">original mep parameters</param>
        public static void SetVoxelMathParameters(string[] savedVoxelParameterValues)
        {
            // Writes back by the same indices GetVoxelMathParameters uses; an array with fewer
            // than eight entries throws IndexOutOfRangeException and a null array throws
            // NullReferenceException before any later key is written.
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELINPUTBOX", savedVoxelParameterValues[0]);
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELEXPRESSIONFILE", savedVoxelParameterValues[1]);
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELSTOREDID0", savedVoxelParameterValues[2]);
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELSTOREDVALUE0", savedVoxelParameterValues[3]);
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELSTOREDID1", savedVoxelParameterValues[4]);
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELSTOREDVALUE1", savedVoxelParameterValues[5]);
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELNUMSTORED", savedVoxelParameterValues[6]);
            // The trig-units key is written last, so a failure on an earlier index leaves it
            // unchanged.
            CSYS.SetString("MATHEXPRESSIONBUILDER", "VOXELTRIGUNITS", savedVoxelParameterValues[7]);
        }
        #endregion

        #region Translation
        /// <summary>
        /// Static so that field initializers, which run before any constructor body, can translate
        /// text; the form's own type is passed as the translation context.
        /// </summary>
        protected static string @_(string stringToBeTranslated)
        {
            return Ixritra.GX.Controls.Helpers.LanguageUtil.Translate(stringToBeTranslated, typeof(MathExpressionBuilder));
        }
        #endregion

        #region Modifiable Data Members
        // The character which fills in noneditable text boxes in the expression box
        private const char cFiller = '#';
        /// <summary>
        /// The filler character is disallowed in typed text so real input can never be confused
        /// with placeholder filler in the expression box.
        /// </summary>
        private const string sDisallowedCharacters = "#"; // Other disallowed characters are added depending on sRunType
        /// <summary>
        /// Channel runs add no extra characters, while grid and voxel runs below both add square
        /// brackets.
        /// </summary>
        private const string sChannelDisallowedCharacters = "";
        private const string sGridDisallowedCharacters = "[]";
        private const string sVoxelDisallowedCharacters = "[]";
        /// <summary>
        /// Standard C whitespace set: space, tab, newline, vertical tab, form feed and carriage
        /// return.
        /// </summary>
        private const string sWhiteSpace = " \t\n\v\f\r";
        /// <summary>
        /// Single characters only; two-character operators such as "&lt;=" or "&amp;&amp;" are made
        /// of characters from this set.
        /// </summary>
        private const string sOperators = "()!*/%+-<=>&|?:";
        /// <summary>
        /// Function names separated by '|', so splitting on that character yields one name per
        /// entry, including the _deg variants of the trig functions.
        /// </summary>
        private const string sAllFunctions = "in|out|abs|acos|asin|atan|atan2|ceil|cos|cosh|div|exp|exp10|floor|log|log10|max|min"
                                            + "|round|sign|sin|sinh|sqrt|tan|tanh|window|clip|date|date_to_long|date_from_long"
                                            + "|date_year|date_month|date_day|time|time_to_long|time_from_long|time_hour|time_min"
                                            + "|time_sec|time_to_seconds|time_from_seconds|strcmp|strncmp|stricmp|strnicmp|strlen|catstr"
                                            + "|substr|findstr|findrow|tablelookup|sin_deg|sinh_deg|asin_deg|cos_deg|cosh_deg|acos_deg|tan_deg"
                                            + "|tanh_deg|atan_deg|atan2_deg|randbetween";
        private const char cPi = 'π';
        private const char cExp = '℮';
        private const string sPiToEvaluate = "@PI";
        private const string sExpToEvaluate = "@E";
        /// <summary>
        /// Character placed between parts of an assignment-table identifier.
        /// </summary>
        private const char cAssignmentTableIDSplitter = '-';
        /// <summary>
        /// Pixel thickness allowed for a horizontal scroll bar in layout calculations.
        /// </summary>
        private const int iHorizontalScrollBarThickness = 17;
        /// <summary>
        /// Current database editor handle, obtained only for channel runs.
        /// </summary>
        CEDB hEDB = null;
        CDB hDB = null;
        /// <summary>
        /// Reused for two temporary lists in InitializeForm, each disposed after use.
        /// </summary>
        CLST hLST = null;
        List<string> lsIdentifiers;
        List<string> lsOutputIDs;
        List<string> lsOutputChannels; // written back to database
        List<string> lsOutputChannelsThatAreSetToSelf;
        /// <summary>
        /// Identifiers carried over from a previous run, filled by GetOldStoredIdentifiers after
        /// this table is created.
        /// </summary>
        Hashtable htStoredIdentifiers;
        bool bUseOnTheFlyValidation;
        bool bAllowChoosingSelectedCells = false;
        /// <summary>
        /// Set true only when the interactive editor reports a marked fid range, whose start, end
        /// and increment land in the three fields below.
        /// </summary>
        bool bProcessEntireChannel = false;
        double dCurrentChannelFidStart;
        double dCurrentChannelFidEnd;
        double dCurrentChannelFidInc;
        bool bSetToSelf = false;
        bool bFormulaContainsOutput = false;
        /// <summary>
        /// Defaults to "channel"; every comparison in InitializeForm uses the same TranslateForm._n
        /// call, so the default and the checks stay equal.
        /// </summary>
        string sRunType = Ixritra.GX.Controls.Helpers.TranslateForm._n("channel");
        /// <summary>
        /// Formats seven translated task names into one '|'-separated string, for example "Add 2
        /// channels|Divide 2 channels|...|True/False statement", which can be split into one entry
        /// per task.
        /// </summary>
        string sChannelCommonTasks = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}|{1}|{2}|{3}|{4}|{5}|{6}"),
                                       @_("Add 2 channels"), @_("Divide 2 channels"), @_("Multiply 2 channels"),
                                       @_("Multiply channel by factor 2"), @_("Remove 5000 from channel"),
                                       @_("Subtract 2 channels"), @_("True/False statement"));
        /// <summary>
        /// Grid version of the same seven-entry task list, in the same order.
        /// </summary>
        string sGridCommonTasks = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}|{1}|{2}|{3}|{4}|{5}|{6}"),
                                    @_("Add 2 grids"), @_("Divide 2 grids"), @_("Multiply 2 grids"),
                                    @_("Multiply grid by factor 2"), @_("Remove 5000 from grid"),
                                    @_("Subtract 2 grids"), @_("True/False statement"));
        /// <summary>
        /// Voxel version of the same seven-entry task list, in the same order.
        /// </summary>
        string sVoxelCommonTasks = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}|{1}|{2}|{3}|{4}|{5}|{6}"),
                                    @_("Add 2 voxels"), @_("Divide 2 voxels"), @_("Multiply 2 voxels"),
                                    @_("Multiply voxel by factor 2"), @_("Remove 5000 from voxel"),
                                    @_("Subtract 2 voxels"), @_("True/False statement"));
        /// <summary>
        /// Read from the run type's LOADFILENONINTERACTIVE parameter; a value of "1" lets a
        /// non-interactive run continue with no stored expression.
        /// </summary>
        string FileLoad = "";
        string sExplicitMasterInput = "";
        string sCurrentChannel = "";
        bool bDoOutputFileExistenceCheck = true;
        /// <summary>
        /// Semicolon-terminated names of scalar channels only; for example, channels A and B of
        /// array size 1 give "A;B;".
        /// </summary>
        string sChannelsList = "";
        string sMasterGridID = Ixritra.GX.Controls.Helpers.TranslateForm._n("MasterGrid");
        string sMasterVoxelID = Ixritra.GX.Controls.Helpers.TranslateForm._n("MasterVoxel");
        string sMasterChannelID = Ixritra.GX.Controls.Helpers.TranslateForm._n("MasterChannel");
        string strTempDirectory = Ixritra.GX.Controls.Helpers.TranslateForm._n("TempDir");
        string sTempOutputVariableName = Ixritra.GX.Controls.Helpers.TranslateForm._n("tempoutputvariablename");
        string sTempOutputGridFile = "MEB_TempOutputGridFile.grd";
        string sTempOutputVoxelFile = "MEB_TempOutputVoxelFile.ixritra_voxel";
        private string sExpressionBoxValidationErrorForNonInteractive = "";
        /// <summary>
        /// Starts true to match InitializeForm, which always opens the form in its collapsed size.
        /// </summary>
        bool bCollapsed = true;
        bool bInputContainsAllStringChannels = true;
        bool bNoInputChannels = true;
        /// <summary>
        /// Fixed at 428 in InitializeForm and then used as the collapsed height and the basis for
        /// the maximum height.
        /// </summary>
        int iOriginalFormHeight;
        int iOriginalFormWidth;
        bool allowMultipleAssignments = false;
        bool constructing;
        bool analyzingInput;
        Dictionary<Button, string> statsButtonFuncDict;
        Dictionary<string, string> statsToolTipDict;
        Dictionary<string, string> surfaceToolTipDict;
        Dictionary<Button, string> surfaceButtonFuncDict;
        int iIdentifierRowNum;
        string sPrevMasterID;
        string sPrevRunType;
        List<string> lsPreviousIdentifiers = new List<string>();
        #endregion

        #region Form Controls
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private TabPage tpSpecial;
        private TabPage tpStandard;
        private Button btnNot;
        private Button btnOpenParentheses;
        private Button btnCloseParentheses;
        private Button btnTrueFalse1;
        private Button btnOr;
        private Button btnGreaterThanOrEqualTo;
        private Button btnEqualTo;
        private Button btnNotEqualTo;
        private Button btnAnd;
        private Button btnMinus;
        private Button btnLessThan;
        private Button btnLessThanOrEqualTo;
        private Button btnGreaterThan;
        private Button btnDivision;
        private Button btnMultiplication;
        private Button btnModularDivision;
        private Button btnPlus;
        private TabControl tcMathButtons;
        private RichTextBox rtbInput;
        private Label lbInput;
        private FileEditControl fileEdit_ExpressionFile;
        private LabelControl label_ExpressionFile;
        private Button btnLoad;
        private Button btnSave;
        private Button btnSign;
        private Button btnMin;
        private Button btnMax;
        private Button btnFloor;
        private Button btnCeil;
        private Button btnClip;
        private Button btnWindow;
        private TabPage tpDate;
        private Button btnDateDay;
        private Button btnDateMonth;
        private Button btnDateYear;
        private Button btnDateToLong;
        private Button btnDate;
        private Button btnDateFromLong;
        private TabPage tpTime;
        private Button btnTimeFromSeconds;
        private Button btnTimeToSeconds;
        private Button btnTimeSec;
        private Button btnTimeMin;
        private Button btnTimeHour;
        private Button btnTimeFromLong;
        private Button btnTimeToLong;
        private Button btnTime;
        private Panel pAssignIdentifiers;
        private Panel pMathButtons;
        private ErrorProvider epInput;
        private Button btnRound;
        private Button btnDiv;
        private Button btnLog10;
        private Button btnLog;
        private Button btnExp10;
        private Button btnExp;
        private TabPage tpTrig;
        private Button btnTanh;
        private Button btnTan;
        private Button btnSinh;
        private Button btnSin;
        private Button btnCosh;
        private Button btnCos;
        private Button btnAtan;
        private Button btnAsin;
        private Button btnAcos;
        private Button btnExponent;
        private Button btnAbs;
        private Button btnSqrt;
        private Button btnEqual;
        private RadioButton rbRadians;
        private RadioButton rbDegrees;
        private Button btnAddVoxel;
        private Button btnAddGrid;
        private Button btnAddChannel;
        private Button btnE;
        private Button btnPi;
        private Button btnAddVar;
        private Button btnDummy;
        private GroupBox gbBuildExpression;
        private ToolTip tt;
        private Label lbTrigonometric;
        private Label lbHyperbolic;
        private Label lbInverse;
        private Label lbMathFunctions;
        private Label lbData;
        private Label lbConditionalStatement;
        private Label lbExponential;
        private Label lbLogarithmic;
        private Label lbOperators;
        private Label lbDateConverstionFunctions;
        private Label lbYear;
        private Label lbYearFormat;
        private Label lbDayFormat;
        private Label lbDay;
        private Label lbMonthFormat;
        private Label lbMonth;
        private Label lbFractionalDateFormat1;
        private Label lbFractionalDate1;
        private Label label1;
        private Label lbJulianDate;
        private Label lbFractionalDateFormat2;
        private Label lbFractionalDate2;
        private Label lbTimeConversionFunctions;
        private Label lbSecondFormat;
        private Label lbSecond;
        private Label lbMinuteFormat;
        private Label lbMinute;
        private Label lbHourFormat;
        private Label lbHour;
        private Label lbFractionalTimeFormat1;
        private Label lbFractionalTime1;
        private Label lbIntegerSecondFormat;
        private Label lbIntegerSecond;
        private Label lbFractionalTimeFormat3;
        private Label lbFractionalTime3;
        private Label lbFractionalTimeFormat2;
        private Label lbFractionalTime2;
        private Label lbSecondTimeFormat;
        private Label lbSecondTime;
        private Label lbCommonTasks;
        private ComboBox cmbCommonTasks;
        private Button btnClear;
        private RichTextBox rtbInstructions1;
        private RichTextBox rtbInstructions2;
        private Button btnCollapse;
        private GroupBox gbSeparator1;
        private GroupBox gbSeparator2;
        private Panel pBottomSection;
        private INI ini;
        private RichTextBox definitionTableLabel;
        private Button btnAddSurface;
        private Button btnRandBetween;
        private TabPage tpStats;
        private TabPage tpSurfaces;
        private TabPage tpString;
        private Button btnFindstr;
        private Button btnSubstr;
        private Button btnStrlen;
        private Label lbStringManipulationAndQuery;
        private Label label2;
        private TabPage tpOffset;
        private Button btnStrNICmp;
        private Button btnStrICmp;
        private Button btnStrNCmp;
        private Button btnStrCmp;
        private Button btnCatStr;
        private ComboBoxControl cmbChannelStats;
        private Button btnStSum4;
        private Button btnStSum3;
        private Button btnStMean;
        private Button btnStMax;
        private Button btnStSum2;
        private Button btnStSum;
        private Button btnStMinPos;
        private Button btnStMin;
        private Button btnStCount;
        private Button btnStCountDum;
        private Button btnStStdErr;
        private Button btnStStdDev;
        private Button btnStVariance;
        private Button btnStRange;
        private LabelControl labelChannelStatsOpt;
        private Label label4;
        private Label label3;
        private Button btnOffset;
        private Button btnLast;
        private Button btnFirst;
        private Button btnAt;
        private Button btnStCountPos;
        private Button btnStCountZero;
        private Button btnStGeoMean;
        private Button btnSideDist;
        private Button btnInsideDist;
        private Button btnDist;
        private Button btnSide;
        private Button btnInside;
        private Button btnIntersect;
        private Label label6;
        private Button btnApply;
        private Button btnAtan2;
        #endregion

        #region Form Controller
        protected override void InitializeForm()
        {
            // Translation can widen controls, so growth is enabled here and closed by
            // EndGrowFormDuringTranslation at the end of this method.
            StartGrowFormDuringTranslation();
            TranslateControls();
            SetHelpTopic();

            // Load last used coordinates for this form
            base.InitializeForm();
           
            // Layout is customized after the base restores saved coordinates, so the width
            // captured next reflects the customized layout.
            this.CustomizeFormLayout();

            // calculate original form height and width before collapsing
            iOriginalFormHeight = 428;
            // Width is taken from the live form, while the collapsed height is the fixed 428
            // above.
            iOriginalFormWidth = this.Size.Width;

            // collapse the form
            this.Size = new Size(this.Size.Width, iOriginalFormHeight);
            btnCollapse.Image = Ixritra.GX.Properties.Resources.downcenter;
            // The bottom section moves up 234 pixels to sit directly under the visible part of the
            // collapsed form.
            pBottomSection.Location = new Point(pBottomSection.Location.X, pBottomSection.Location.Y - 234);
            // Anchoring runs after the move so anchors are measured from the collapsed positions.
            AnchorControls();

            // set form minimum and maximum size constraints
            this.MinimumSize = this.Size;
            // Width may grow to double the original, and height up to 428 + 135 = 563 pixels,
            // while the minimum stays at the collapsed size.
            this.MaximumSize = new Size(iOriginalFormWidth * 2, iOriginalFormHeight + 135);

            // Load and Save start disabled for every run type.
            btnLoad.Enabled = false;
            btnSave.Enabled = false;

            // this allows the Julian date label text to be translated correctly in the correct format
            if (lbJulianDate.Text != Ixritra.GX.Controls.Helpers.TranslateForm._n("Julian date"))
            {
                // A translated label has its spaces turned into line breaks so it wraps inside its
                // fixed area; the untranslated text is left as it is.
                lbJulianDate.Text = lbJulianDate.Text.Replace(' ', '\n');
            }
            //////////////////////////////////////////////////////////////////////////////////
            // Initialize a database handle
            //////////////////////////////////////////////////////////////////////////////////
            if (sRunType.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("channel")))
            {
                hEDB = CEDB.Current();
                // Editor state such as the current channel and marked range is read only in
                // interactive sessions.
                if (1 == CSYS.iInteractive())
                {
                    hEDB.IGetCurChan(ref sCurrentChannel);
                    // The three fid fields are filled and the entire-channel flag set only when
                    // this call returns 1.
                    if (1 == hEDB.iGetCurMark(ref dCurrentChannelFidStart, ref dCurrentChannelFidEnd, ref dCurrentChannelFidInc))
                        bProcessEntireChannel = true;
                }
                // Lock returns the database handle that all later channel work and Dispose depend
                // on.
                hDB = hEDB.Lock();

                hLST = CLST.Create(4096);
                // Fills the list with the database's channel names, which the loop below reads
                // from column 0.
                hDB.ChanLST(hLST);

                int iSize = hLST.iSize();
                // An empty database stops an interactive run after a message; a non-interactive
                // run with no channels falls through to the iIsEmpty check further down.
                if (0 == iSize && 1 == CSYS.iInteractive())
                {
                    MessageBox.Show(@_("The database is empty. Please populate it with some data and try again."), @_("Math Expression Builder"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The empty message aborts form initialization; the user already saw the
                    // reason in the message box.
                    throw new ApplicationException(""); 
                }
                else if (0 < iSize)
                {
                    // iSize is re-read each pass, so the loop bound follows the list as it stands.
                    for (int i = 0; i < hLST.iSize(); i++)
                    {
                        string sName = "";
                        hLST.GtItem(0, i, ref sName);
                        int lChan = hDB.FindChan(sName);
                        // Only channels with an array size of 1 go into the scalar channel list,
                        // each followed by ';'.
                        if (1 == hDB.iGetChanArraySize(lChan))
                            sChannelsList += sName + ";";
                    }
                }
                // The channel list is released here, and hLST is reassigned to a new list in the
                // string-channel check below.
                hLST.Dispose();

                if (hDB == null)
                {
                    hDB = hEDB.Lock();
                }

                // A non-interactive channel run on an empty database aborts without any message.
                if (0 == CSYS.iInteractive() && 1 == hDB.iIsEmpty())
                {
                    throw new ApplicationException("");
                }
            }

            if (sRunType.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("channel")))
            {
                // disable string functions if no string channels exist in the database
                bool bHasStringChannel = false;
                hLST = CLST.Create(4096);
                // Fills a fresh list with channel symbols, which are scanned below for a string
                // channel.
                hDB.SymbLST(hLST, 2);
                for (int i = 0; i < hLST.iSize(); i++)
                {
                    string sChannelName = "";
                    hLST.GtItem(0, i, ref sChannelName);
                    int chan = hDB.FindChan(sChannelName);
                    // Each channel is locked before its type is read, and unlocked on both exit
                    // paths below.
                    hDB.LockSymb(chan, 0, -1);
                    // A negative channel type is what this code treats as a string channel; one is
                    // enough to keep string functions.
                    if (hDB.iGetChanType(chan) < 0)
                    {
                        bHasStringChannel = true;
                        hDB.UnLockSymb(chan);
                        // Stops at the first string channel; the unlock just above keeps every
                        // locked symbol paired with an unlock.
                        break;
                    }
                    hDB.UnLockSymb(chan);
                }
                hLST.Dispose();

                // Without a string channel the String tab is removed from the tab control, so its
                // function buttons are never shown.
                if (!bHasStringChannel)
                    tcMathButtons.Controls.Remove(tpString);
            }

            /////////////////////////////////////////////////////////////////
            // Initializing Alphabetized List of Identifers
            /////////////////////////////////////////////////////////////////
            lsIdentifiers = new List<string>();

            // Output IDs list
            lsOutputIDs = new List<string>();

            /////////////////////////////////////////////////////////////////
            // Initializing Hashtable of stored identifiers
            /////////////////////////////////////////////////////////////////
            htStoredIdentifiers = new Hashtable();

            /////////////////////////////////////////////////////////////////
            // Loading identifiers from previous run, from the ini file
            /////////////////////////////////////////////////////////////////
            GetOldStoredIdentifiers();

            /////////////////////////////////////////////////////////////////
            // Initializing Program Output List
            /////////////////////////////////////////////////////////////////
            lsOutputChannels = new List<string>();

            // Every collection above is created fresh on each initialization, so nothing carries
            // over from an earlier form instance except what GetOldStoredIdentifiers loads.
            lsOutputChannelsThatAreSetToSelf = new List<string>();

            /////////////////////////////////////////////////////////////////
            // Activate Trigonometric Units
            /////////////////////////////////////////////////////////////////
            string sRunTypeModified = sRunType.ToUpper();
            string trigUnits = "";
            // The key is the upper-cased run type plus "TRIGUNITS", for example
            // "CHANNELTRIGUNITS"; any stored value other than the translated "Degrees", including
            // an empty one, selects radians.
            CSYS.GtString("MATHEXPRESSIONBUILDER", sRunTypeModified + "TRIGUNITS", ref trigUnits);
            if (trigUnits.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("Degrees")))
                rbDegrees.Checked = true;
            else
                rbRadians.Checked = true;

            /////////////////////////////////////////////////////////////////
            // Load expression inputbox field from a file
            /////////////////////////////////////////////////////////////////
            CSYS.GtString("MATHEXPRESSIONBUILDER", sRunTypeModified + "LOADFILENONINTERACTIVE", ref FileLoad);

            string inputName = "";
            // The saved expression for this run type, stored as one line with ';' between
            // statements.
            CSYS.GtString("MATHEXPRESSIONBUILDER", sRunTypeModified + "INPUTBOX", ref inputName);


            // A stored expression wins; otherwise a non-interactive run aborts unless FileLoad is
            // "1", and an interactive run gets a starter assignment for its run type.
            if (inputName.Length > 0)
            {
                // Change all occurances of @PI and @E over to the proper symbols
                inputName = inputName.Replace(sPiToEvaluate, System.Convert.ToString(cPi));
                // Spellings of @PI in any case ("@PI", "@pi", "@Pi", "@pI") become π; e has only
                // "@E" and "@e" forms, so for example "G0 = @pi*@e" becomes "G0 = π*℮".
                inputName = inputName.Replace("@pi", System.Convert.ToString(cPi));
                inputName = inputName.Replace("@Pi", System.Convert.ToString(cPi));
                inputName = inputName.Replace("@pI", System.Convert.ToString(cPi));
                inputName = inputName.Replace(sExpToEvaluate, System.Convert.ToString(cExp));
                inputName = inputName.Replace("@e", System.Convert.ToString(cExp));

                // Break up the expression into separate lines
                inputName = inputName.Replace(";", ";\r\n");
                // Each ';' gains a line break so statements show one per line, and Trim removes
                // the break left after a final ';'; "C0=1;C1=2;" becomes "C0=1;\r\nC1=2;".
                inputName = inputName.Trim();
                
                // The input box is still empty here, so inserting at the caret places the whole
                // expression at the start.
                rtbInput.SelectedText = inputName;
            }
            else if (0 == CSYS.iInteractive() && "1" != FileLoad)
            {
                // The exception carries no message; the run simply ends when a non-interactive
                // caller supplied neither an expression nor FileLoad "1".
                throw new ApplicationException("");
            }
            else if (sRunType.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("channel")))
            {
                // Channel runs start from "C0 = ", grids from "G0 = " and anything else, such as
                // voxel runs, from "V0 = ".
                rtbInput.SelectedText = Ixritra.GX.Controls.Helpers.TranslateForm._n("C0 = ");
            }
            else if (sRunType.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("grid")))
            {
                rtbInput.SelectedText = Ixritra.GX.Controls.Helpers.TranslateForm._n("G0 = ");
            }
            else
            {
                rtbInput.SelectedText = Ixritra.GX.Controls.Helpers.TranslateForm._n("V0 = ");
            }


            /////////////////////////////////////////////////////////////////
            // Load the saved file name
            /////////////////////////////////////////////////////////////////
            string sExpressionFile = "";
            CSYS.GtString("MATHEXPRESSIONBUILDER", sRunTypeModified + "EXPRESSIONFILE", ref sExpressionFile);
            // The path is restored even when empty, so the file box reflects whatever was last
            // saved for this run type.
            fileEdit_ExpressionFile.SetFilePath(sExpressionFile);

            // Closes the growth window opened at the top, after every control that translation
            // could resize has been set up.
            EndGrowFormDuringTranslation();
        }
        #endregion
    }
}
