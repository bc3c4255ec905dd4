/*
 * Shows a read-only summary of one grid file, whose path comes from the GRIDSTAT/GRID setting.
 * InitializeForm adjusts the button panel and calls GetAndDisplayGridProperties, which fills the
 * numeric fields, projection and render value through native calls and then formats each into its
 * field. Run drives the dialog: it shows it when interactive, or only refreshes the INI-bound
 * controls when not. Execute runs only after an OK result with the exit flag set, and writes the
 * grid geometry and projection back to GRIDSTAT settings. The other buttons set a public flag for
 * the caller and sync the INI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GridUtils
{
    [Translation("core", "GX/Grid")]
    internal class GridProperties : BaseForm
    {
        /// <summary>
        /// Full grid path as read from the GRIDSTAT/GRID setting; shown unchanged in the file name
        /// field.
        /// </summary>
        private String sGrid = String.Empty;

        /// <summary>
        /// The fields from here through rComp are filled only by GridStatComp through ref
        /// arguments, so they hold zeros until GetAndDisplayGridProperties has run.
        /// </summary>
        private int iType;
        private int iX;
        private int iY;
        private int iKX;
        /// <summary>
        /// Value of img.iQuery(5); SetType reads it only for element type 3.
        /// </summary>
        private int iRender;

        private double rDx;
        private double rDy;
        private double rX0;
        private double rY0;
        private double rRot;
        private double rBase;
        private double rMult;
        private double rComp;
        /// <summary>
        /// Created in GetAndDisplayGridProperties and disposed in Dispose; Execute reads it, so
        /// Execute needs InitializeForm to have run first.
        /// </summary>
        private CIPJ ipj;

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnExit;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ButtonControl m_btnModify;
        private Ixritra.GX.Controls.ButtonControl m_btnBack;
        private Ixritra.GX.Controls.ButtonControl m_btnStats;
        private Ixritra.GX.Controls.EditStringControl editStringControlCompression;
        private Ixritra.GX.Controls.LabelControl labelControlOrientationZ;
        private Ixritra.GX.Controls.EditStringControl editStringControlCSUnits;
        private Ixritra.GX.Controls.EditStringControl editStringControlCS;
        private Ixritra.GX.Controls.EditStringControl editStringControlRotation;
        private Ixritra.GX.Controls.EditStringControl editStringControlYLocTopRightPoint;
        private Ixritra.GX.Controls.EditStringControl editStringControlXLocTopRightPoint;
        private Ixritra.GX.Controls.EditStringControl editStringControlYLocBottomLeftPoint;
        private Ixritra.GX.Controls.EditStringControl editStringControlXLocBottomLeftPoint;
        private Ixritra.GX.Controls.EditStringControl editStringControlGridRowOrientation;
        private Ixritra.GX.Controls.EditStringControl editStringControlYPointSeperation;
        private Ixritra.GX.Controls.EditStringControl editStringControlXPointSeperation;
        private Ixritra.GX.Controls.EditStringControl editStringControlNumCellsY;
        private Ixritra.GX.Controls.EditStringControl editStringControlNumCellsX;
        private Ixritra.GX.Controls.EditStringControl editStringControlElementType;
        private Ixritra.GX.Controls.EditStringControl editStringControlFileName;
        private Ixritra.GX.Controls.LabelControl labelControlCSUnits;
        private Ixritra.GX.Controls.LabelControl labelControlCS;
        private Ixritra.GX.Controls.LabelControl labelControlRotationZ;
        private Ixritra.GX.Controls.LabelControl labelControlYLocTopRightPoint;
        private Ixritra.GX.Controls.LabelControl labelControlXLocTopRightPoint;
        private Ixritra.GX.Controls.LabelControl labelControlYLocBottomLeft;
        private Ixritra.GX.Controls.LabelControl labelControlXLocBottomLeftPoint;
        private Ixritra.GX.Controls.LabelControl labelControlCellSizeY;
        private Ixritra.GX.Controls.LabelControl labelControlCellSizeX;
        private Ixritra.GX.Controls.LabelControl labelControlNumCellsZ;
        private Ixritra.GX.Controls.LabelControl labelControlNumCellsY;
        private Ixritra.GX.Controls.LabelControl labelControlNumCellsX;
        private Ixritra.GX.Controls.LabelControl labelControlElementType;
        private Ixritra.GX.Controls.LabelControl labelControlFileName;

        /// <summary>
        /// These flags are set by the button handlers and read by the caller after Run returns;
        /// none is ever reset to false here.
        /// </summary>
        public bool NeedBackButton { get; set; }
        public bool IsBackButtonPressed { get; set; }
        public bool IsStatsButtonPressed { get; set; }
        public bool IsModifyButtonPressed { get; set; }
        public bool IsExitButtonPressed { get; set; }
        public bool IsCancelRequested { get; set; }

        public GridProperties()
        {
            InitializeComponent();
            TranslateControls();
        }
        public GridProperties(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
            TranslateControls();
        }
        /// <summary>
        /// ipj is disposed whether or not disposing is true, before the base form is torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (ipj != null)
            {
                ipj.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();


            base.InitializeForm();

            // Starts true so that a dialog closed without any of the handled buttons reads as a
            // cancel; DoOkButtonHandling clears it.
            IsCancelRequested = true;

            // The Modify button stays only when this intrinsic check returns exactly 1. It is
            // removed before Back is, so RemoveModifyButton still sees m_btnBack and moves it.
            if (CSYS.iCheckIntrinsic(100, _n("OasisMontaj")) != 1)
            {
                RemoveModifyButton();
            }
            if (!this.NeedBackButton)
            {
                RemoveBackButton();
            }

            GetAndDisplayGridProperties();
            EndGrowFormDuringTranslation();

        }

        private void GetAndDisplayGridProperties()
        {
            CSYS.GtString(_n("GRIDSTAT"), _n("GRID"), ref this.sGrid);
            // Aborts before any native statistics call when the file does not exist.
            if (CSYS.iFileExist(this.sGrid) == 0)
            {
                CSYS.Abort("Grid File not found");
            }

            // Fills type, point counts, spacings, row order, origin, rotation, base, multiplier
            // and compression in one call.
            CIMU.GridStatComp(sGrid, ref iType, ref iX, ref iY, ref rDx, ref rDy, ref iKX, ref rX0, ref rY0, ref rRot, ref rBase, ref rMult, ref rComp);

            // The projection object must exist before img.GetIPJ fills it. The image is opened in
            // a using block, so its handle is released once the projection and render value are
            // read.
            ipj = CIPJ.Create();

            // now grab the parameters
            using (CIMG img = CIMG.CreateFile(4, this.sGrid, 0))
            {
                // For IPJ
                img.GetIPJ(this.ipj);

                //  has render information
                this.iRender = img.iQuery(5);
            }

            // SetType depends on iRender, which is set just above, so these calls must stay after
            // the image query.
            SetName();
            SetType();
            SetDimensions();
            SetRowOrientation();
            SetLocation();
            SetRotation();
            SetProjection();
            SetCompression();
        }

        private void SetCompression()
        {
            string sComp = string.Empty;
            // Values at or below 0.01 and at or above 99.9 both show None; for example 0.005 and
            // 100 show None, while 45.5 shows its formatted value followed by a percent sign.
            if (this.rComp <= 0.01 || this.rComp >= 99.9)
            {
                sComp = _n("None");
            }
            else
            {
                sComp = GridStat.FormatDouble(this.rComp, 12, 4) + _n("%");
            }

            editStringControlCompression.SetCurrentValue(sComp);
        }

        private void SetProjection()
        {
            string sPrj = string.Empty;

            // The same string is reused for both names; the first value is already pushed to its
            // field before the second call overwrites it.
            this.ipj.IGetName(0, ref sPrj);
            this.editStringControlCS.SetCurrentValue(sPrj);

            this.ipj.IGetName(7, ref sPrj);
            this.editStringControlCSUnits.SetCurrentValue(sPrj);
        }

        /// <summary>
        /// Rotation is in degrees, as SetLocation converts it with PI/180.
        /// </summary>
        private void SetRotation()
        {
            editStringControlRotation.SetCurrentValue(GridStat.FormatDouble(this.rRot, 12, 9));
        }

        private void SetLocation()
        {
            // The grid spans iX-1 spacings in X and iY-1 in Y. The far corner is that span rotated
            // by rRot about the origin. Example: origin (1000,2000), iX=101, rDx=10, iY=51, rDy=20
            // gives span (1000,1000). At rotation 0 the corner is (2000,3000); at 90 degrees cos
            // is 0 and sin is 1, so it is (0,3000).
            double dX0 = this.rDx * ((double)this.iX - 1.0);
            double dY0 = this.rDy * ((double)this.iY - 1.0);
            double radsPerDegree = System.Math.PI / 180.0;

            double dXE = this.rX0 + ((dX0 * Math.Cos(this.rRot * radsPerDegree)) - (dY0 * Math.Sin(this.rRot * radsPerDegree)));
            double dYE = this.rY0 + ((dX0 * Math.Sin(this.rRot * radsPerDegree)) + (dY0 * Math.Cos(this.rRot * radsPerDegree)));

            editStringControlXLocBottomLeftPoint.SetCurrentValue(GridStat.FormatDouble(this.rX0, 12, 9));
            editStringControlYLocBottomLeftPoint.SetCurrentValue(GridStat.FormatDouble(this.rY0, 12, 9));
            editStringControlXLocTopRightPoint.SetCurrentValue(GridStat.FormatDouble(dXE, 12, 9));
            editStringControlYLocTopRightPoint.SetCurrentValue(GridStat.FormatDouble(dYE, 12, 9));
        }

        private void SetRowOrientation()
        {
            string sKXEquals = string.Empty;

            // Only KX values of 1, -1, 2 and -2 get a description; anything else, including 0,
            // shows Not applicable.
            switch (this.iKX)
            {
                case 1: sKXEquals = this._("Bottom left to right (KX= 1)"); break;
                case -1: sKXEquals = this._("Left bottom to top   (KX=-1)"); break;
                case 2: sKXEquals = this._("Left top to bottom   (KX= 2)"); break;
                case -2: sKXEquals = this._("Top left to right    (KX=-2)"); break;
                default: sKXEquals = this._("Not applicable"); break;
            }

            editStringControlGridRowOrientation.SetCurrentValue(sKXEquals);
        }

        private void SetDimensions()
        {
            editStringControlNumCellsX.SetCurrentValue(GridStat.FormatInt(this.iX, 12));
            editStringControlNumCellsY.SetCurrentValue(GridStat.FormatInt(this.iY, 12));
            editStringControlXPointSeperation.SetCurrentValue(GridStat.FormatDouble(this.rDx, 12, 9));
            editStringControlYPointSeperation.SetCurrentValue(GridStat.FormatDouble(this.rDy, 12, 9));
        }

        private void SetType()
        {
            string sType = string.Empty;

            switch (this.iType)
            {
                case 0: sType = _n("BYTE"); break;
                case 1: sType = _n("USHORT"); break;
                case 2: sType = _n("SHORT"); break;
                case 3:
                    // Type 3 shows COLOUR only when the render query returned 2; otherwise it
                    // shows LONG.
                    if (this.iRender == 2)
                    {
                        sType = _n("COLOUR");
                    }
                    else
                    {
                        sType = _n("LONG");
                    }
                    break;

                case 4: sType = _n("FLOAT"); break;
                case 5: sType = _n("DOUBLE"); break;
                // An unknown type code triggers the assert, and sType stays empty for the field.
                default: CSYS.Assert(0); break;
            }

            editStringControlElementType.SetCurrentValue(sType);
        }

        private void SetName()
        {
            editStringControlFileName.SetCurrentValue(this.sGrid);
        }

        /// <summary>
        /// The field is set to null after removal so that code testing m_btnBack, as
        /// RemoveModifyButton does, treats it as gone.
        /// </summary>
        private void RemoveBackButton()
        {
            m_panelButtons.Controls.Remove(m_btnBack);
            m_btnBack = null;
        }

        /// <summary>
        /// Closes the gap left by Modify. Stats takes Modify's old position, and Back, when still
        /// present, takes the position Stats had.
        /// </summary>
        private void RemoveModifyButton()
        {
            Point oldModifyButtonLocation = this.m_btnStats.Location;
            Point oldBackButtonLocation = this.m_btnModify.Location;
            m_panelButtons.Controls.Remove(m_btnModify);
            this.m_btnModify = null;
            this.m_btnStats.Location = (Point)oldBackButtonLocation;
            if (this.m_btnBack != null)
            {
                this.m_btnBack.Location = (Point)oldModifyButtonLocation;
            }
        }

        /// <summary>
        /// Adds no checks of its own; the result is whatever the base validation returns.
        /// </summary>
        public override Boolean bValidateDialog(ref String strINIError, Boolean bUseErrorProvider)
        {
            Boolean bReturn = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bReturn = false;

            return bReturn;
        }
        public void Run()
        {
            // Starts as OK, so on the non-interactive path the outcome depends only on
            // IsExitButtonPressed, which no click can set there.
            DialogResult result = DialogResult.OK;
            try
            {
                this.InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
                else
                {
                    // Controls are refreshed from the INI without showing the form.
                    this.ini.RefreshControls(); // and don't display them
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is a quiet cancel; any non-empty
                // message aborts with that text.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    result = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Only the exit button leads to Execute; Back, Stats and Modify also close with OK but
            // leave their flags for the caller.
            if (result == DialogResult.OK && this.IsExitButtonPressed)
            {
                try
                {
                    this.Execute();
                }
                catch (Exception ex)
                {
                    // An exception with an empty message from Execute is swallowed.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string strError = string.Empty;
            if (!this.bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }

            // Writes the values read from the grid, not the text in the read-only fields.
            CSYS.SetReal(_n("GRIDSTAT"), "DX", this.rDx);
            CSYS.SetReal(_n("GRIDSTAT"), _n("DY"), this.rDy);
            CSYS.SetReal(_n("GRIDSTAT"), _n("X0"), this.rX0);
            CSYS.SetReal(_n("GRIDSTAT"), _n("Y0"), this.rY0);
            CSYS.SetReal(_n("GRIDSTAT"), _n("ROT"), this.rRot);

            // handle CS _ CS units, data and method
            // IPJ_NAME, IPJ_DATUM, IPJ_METHOD, IPJ_UNITS, IPJ_LOCALDATUM
            string sName = string.Empty;
            string sDatum = string.Empty;
            string sMethod = string.Empty;
            string sUnits = string.Empty;
            string sLocalDatum = string.Empty;

            // Fills name, datum, method, units and local datum in that order, matching the five
            // keys written below.
            this.ipj.IGetGXF(ref sName, ref sDatum, ref sMethod, ref sUnits, ref sLocalDatum);

            // A blank or whitespace-only name writes <unknown> and empties the other four keys, so
            // none of them keeps an earlier value.
            if (string.IsNullOrWhiteSpace(sName))
            {
                // handle empty strings case
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_NAME"), this._("<unknown>"));
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_DATUM"), _n(""));
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_METHOD"), _n(""));
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_UNITS"), _n(""));
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_LOCALDATUM"), _n(""));
            }
            else
            {
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_NAME"), sName);
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_DATUM"), sDatum);
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_METHOD"), sMethod);
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_UNITS"), sUnits);
                CSYS.SetString(_n("GRIDSTAT"), _n("IPJ_LOCALDATUM"), sLocalDatum);
            }
        }

        /// <summary>
        /// Wired to the exit button's Click; the flag is set before validation, so it stays true
        /// even if validation keeps the dialog open.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            this.IsExitButtonPressed = true;
            this.DoOkButtonHandling();
        }

        private void DoOkButtonHandling(bool dialogValidationRequested = true)
        {
            try
            {
                // Cleared before validation, so a click that then fails validation still no longer
                // counts as a cancel.
                this.IsCancelRequested = false;

                // WinForms sets the form's DialogResult from the button's OK before raising Click.
                // Setting None here cancels that close and keeps the dialog open.
                if (dialogValidationRequested && !base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Runs only after validation passes or is skipped, so a failed check writes
                // nothing to disk.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The native error state is cleared after the message is shown, so later native
                // calls do not see this failure.
                CSYS.iClearErrAP();

                this.DialogResult = DialogResult.None;
            }
        }

        private void m_btnBack_Click(object sender, EventArgs e)
        {
            this.IsBackButtonPressed = true;
            // Back skips validation but still syncs the INI and closes with OK.
            this.DoOkButtonHandling(dialogValidationRequested: false);
        }

        private void m_btnStats_Click(object sender, EventArgs e)
        {
            this.IsStatsButtonPressed = true;
            this.DoOkButtonHandling();
        }

        private void m_btnModify_Click(object sender, EventArgs e)
        {
            this.IsModifyButtonPressed = true;
            this.DoOkButtonHandling();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GridProperties));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnModify = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnBack = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnStats = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnExit = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.editStringControlCSUnits = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlCS = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlRotation = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlYLocTopRightPoint = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlXLocTopRightPoint = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlYLocBottomLeftPoint = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlXLocBottomLeftPoint = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlGridRowOrientation = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlYPointSeperation = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlXPointSeperation = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlNumCellsY = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlNumCellsX = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlElementType = new Ixritra.GX.Controls.EditStringControl();
            this.editStringControlFileName = new Ixritra.GX.Controls.EditStringControl();
            this.labelControlCSUnits = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCS = new Ixritra.GX.Controls.LabelControl();
            this.labelControlRotationZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlYLocTopRightPoint = new Ixritra.GX.Controls.LabelControl();
            this.labelControlXLocTopRightPoint = new Ixritra.GX.Controls.LabelControl();
            this.labelControlYLocBottomLeft = new Ixritra.GX.Controls.LabelControl();
            this.labelControlXLocBottomLeftPoint = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlCellSizeX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlNumCellsZ = new Ixritra.GX.Controls.LabelControl();
            this.labelControlNumCellsY = new Ixritra.GX.Controls.LabelControl();
            this.labelControlNumCellsX = new Ixritra.GX.Controls.LabelControl();
            this.labelControlElementType = new Ixritra.GX.Controls.LabelControl();
            this.labelControlFileName = new Ixritra.GX.Controls.LabelControl();
            this.editStringControlCompression = new Ixritra.GX.Controls.EditStringControl();
            this.labelControlOrientationZ = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // m_panelButtons
            //
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnModify);
            this.m_panelButtons.Controls.Add(this.m_btnBack);
            this.m_panelButtons.Controls.Add(this.m_btnStats);
            this.m_panelButtons.Controls.Add(this.m_btnExit);
            this.m_panelButtons.Name = "m_panelButtons";
            //
            // m_btnModify
            //
            resources.ApplyResources(this.m_btnModify, "m_btnModify");
            this.m_btnModify.BackColor = SystemColors.Control;
            this.m_btnModify.DialogResult = DialogResult.OK;
            this.m_btnModify.Name = "m_btnModify";
            this.m_btnModify.RealMaximumSize = new Size(1000, 23);
            this.m_btnModify.RealMinimumSize = new Size(20, 23);
            this.m_btnModify.UseVisualStyleBackColor = true;
            this.m_btnModify.Click += new EventHandler(this.m_btnModify_Click);
            //
            // m_btnBack
            //
            resources.ApplyResources(this.m_btnBack, "m_btnBack");
            this.m_btnBack.BackColor = SystemColors.Control;
            this.m_btnBack.DialogResult = DialogResult.OK;
            this.m_btnBack.Name = "m_btnBack";
            this.m_btnBack.RealMaximumSize = new Size(1000, 23);
            this.m_btnBack.RealMinimumSize = new Size(20, 23);
            this.m_btnBack.UseVisualStyleBackColor = true;
            this.m_btnBack.Click += new EventHandler(this.m_btnBack_Click);
            //
            // m_btnStats
            //
            resources.ApplyResources(this.m_btnStats, "m_btnStats");
            this.m_btnStats.BackColor = SystemColors.Control;
            this.m_btnStats.DialogResult = DialogResult.OK;
            this.m_btnStats.Name = "m_btnStats";
            this.m_btnStats.RealMaximumSize = new Size(1000, 23);
            this.m_btnStats.RealMinimumSize = new Size(20, 23);
            this.m_btnStats.UseVisualStyleBackColor = true;
            this.m_btnStats.Click += new EventHandler(this.m_btnStats_Click);
            //
            // m_btnExit
            //
            resources.ApplyResources(this.m_btnExit, "m_btnExit");
            this.m_btnExit.BackColor = SystemColors.Control;
            this.m_btnExit.DialogResult = DialogResult.OK;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.RealMaximumSize = new Size(1000, 23);
            this.m_btnExit.RealMinimumSize = new Size(20, 23);
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new EventHandler(this.m_btnOK_Click);
            //
            // ini
            //
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GROUPNAME";
            this.ini.GSColorParameters = new GSColorParameter[0];
            this.ini.IntParameters = new IntParameter[0];
            this.ini.RealParameters = new RealParameter[0];
            this.ini.StringParameters = new StringParameter[0];
            //
            // editStringControlCSUnits
            //
            resources.ApplyResources(this.editStringControlCSUnits, "editStringControlCSUnits");
            this.editStringControlCSUnits.DefaultValue = "";
            this.editStringControlCSUnits.DoValidation = false;
            this.editStringControlCSUnits.ErrorProviderBuddy = null;
            this.editStringControlCSUnits.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlCSUnits.Name = "editStringControlCSUnits";
            this.editStringControlCSUnits.ReadOnly = true;
            this.editStringControlCSUnits.Required = false;
            this.editStringControlCSUnits.UsePasswordChars = false;
            //
            // editStringControlCS
            //
            resources.ApplyResources(this.editStringControlCS, "editStringControlCS");
            this.editStringControlCS.DefaultValue = "";
            this.editStringControlCS.DoValidation = false;
            this.editStringControlCS.ErrorProviderBuddy = null;
            this.editStringControlCS.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlCS.Name = "editStringControlCS";
            this.editStringControlCS.ReadOnly = true;
            this.editStringControlCS.Required = false;
            this.editStringControlCS.UsePasswordChars = false;
            //
            // editStringControlRotation
            //
            resources.ApplyResources(this.editStringControlRotation, "editStringControlRotation");
            this.editStringControlRotation.DefaultValue = "";
            this.editStringControlRotation.DoValidation = false;
            this.editStringControlRotation.ErrorProviderBuddy = null;
            this.editStringControlRotation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlRotation.Name = "editStringControlRotation";
            this.editStringControlRotation.ReadOnly = true;
            this.editStringControlRotation.Required = false;
            this.editStringControlRotation.UsePasswordChars = false;
            //
            // editStringControlYLocTopRightPoint
            //
            resources.ApplyResources(this.editStringControlYLocTopRightPoint, "editStringControlYLocTopRightPoint");
            this.editStringControlYLocTopRightPoint.DefaultValue = "";
            this.editStringControlYLocTopRightPoint.DoValidation = false;
            this.editStringControlYLocTopRightPoint.ErrorProviderBuddy = null;
            this.editStringControlYLocTopRightPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlYLocTopRightPoint.Name = "editStringControlYLocTopRightPoint";
            this.editStringControlYLocTopRightPoint.ReadOnly = true;
            this.editStringControlYLocTopRightPoint.Required = false;
            this.editStringControlYLocTopRightPoint.UsePasswordChars = false;
            //
            // editStringControlXLocTopRightPoint
            //
            resources.ApplyResources(this.editStringControlXLocTopRightPoint, "editStringControlXLocTopRightPoint");
            this.editStringControlXLocTopRightPoint.DefaultValue = "";
            this.editStringControlXLocTopRightPoint.DoValidation = false;
            this.editStringControlXLocTopRightPoint.ErrorProviderBuddy = null;
            this.editStringControlXLocTopRightPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlXLocTopRightPoint.Name = "editStringControlXLocTopRightPoint";
            this.editStringControlXLocTopRightPoint.ReadOnly = true;
            this.editStringControlXLocTopRightPoint.Required = false;
            this.editStringControlXLocTopRightPoint.UsePasswordChars = false;
            //
            // editStringControlYLocBottomLeftPoint
            //
            resources.ApplyResources(this.editStringControlYLocBottomLeftPoint, "editStringControlYLocBottomLeftPoint");
            this.editStringControlYLocBottomLeftPoint.DefaultValue = "";
            this.editStringControlYLocBottomLeftPoint.DoValidation = false;
            this.editStringControlYLocBottomLeftPoint.ErrorProviderBuddy = null;
            this.editStringControlYLocBottomLeftPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlYLocBottomLeftPoint.Name = "editStringControlYLocBottomLeftPoint";
            this.editStringControlYLocBottomLeftPoint.ReadOnly = true;
            this.editStringControlYLocBottomLeftPoint.Required = false;
            this.editStringControlYLocBottomLeftPoint.UsePasswordChars = false;
            //
            // editStringControlXLocBottomLeftPoint
            //
            resources.ApplyResources(this.editStringControlXLocBottomLeftPoint, "editStringControlXLocBottomLeftPoint");
            this.editStringControlXLocBottomLeftPoint.DefaultValue = "";
            this.editStringControlXLocBottomLeftPoint.DoValidation = false;
            this.editStringControlXLocBottomLeftPoint.ErrorProviderBuddy = null;
            this.editStringControlXLocBottomLeftPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlXLocBottomLeftPoint.Name = "editStringControlXLocBottomLeftPoint";
            this.editStringControlXLocBottomLeftPoint.ReadOnly = true;
            this.editStringControlXLocBottomLeftPoint.Required = false;
            this.editStringControlXLocBottomLeftPoint.UsePasswordChars = false;
            //
            // editStringControlGridRowOrientation
            //
            resources.ApplyResources(this.editStringControlGridRowOrientation, "editStringControlGridRowOrientation");
            this.editStringControlGridRowOrientation.DefaultValue = "";
            this.editStringControlGridRowOrientation.DoValidation = false;
            this.editStringControlGridRowOrientation.ErrorProviderBuddy = null;
            this.editStringControlGridRowOrientation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlGridRowOrientation.Name = "editStringControlGridRowOrientation";
            this.editStringControlGridRowOrientation.ReadOnly = true;
            this.editStringControlGridRowOrientation.Required = false;
            this.editStringControlGridRowOrientation.UsePasswordChars = false;
            //
            // editStringControlYPointSeperation
            //
            resources.ApplyResources(this.editStringControlYPointSeperation, "editStringControlYPointSeperation");
            this.editStringControlYPointSeperation.DefaultValue = "";
            this.editStringControlYPointSeperation.DoValidation = false;
            this.editStringControlYPointSeperation.ErrorProviderBuddy = null;
            this.editStringControlYPointSeperation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlYPointSeperation.Name = "editStringControlYPointSeperation";
            this.editStringControlYPointSeperation.ReadOnly = true;
            this.editStringControlYPointSeperation.Required = false;
            this.editStringControlYPointSeperation.UsePasswordChars = false;
            //
            // editStringControlXPointSeperation
            //
            resources.ApplyResources(this.editStringControlXPointSeperation, "editStringControlXPointSeperation");
            this.editStringControlXPointSeperation.DefaultValue = "";
            this.editStringControlXPointSeperation.DoValidation = false;
            this.editStringControlXPointSeperation.ErrorProviderBuddy = null;
            this.editStringControlXPointSeperation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlXPointSeperation.Name = "editStringControlXPointSeperation";
            this.editStringControlXPointSeperation.ReadOnly = true;
            this.editStringControlXPointSeperation.Required = false;
            this.editStringControlXPointSeperation.UsePasswordChars = false;
            //
            // editStringControlNumCellsY
            //
            resources.ApplyResources(this.editStringControlNumCellsY, "editStringControlNumCellsY");
            this.editStringControlNumCellsY.DefaultValue = "";
            this.editStringControlNumCellsY.DoValidation = false;
            this.editStringControlNumCellsY.ErrorProviderBuddy = null;
            this.editStringControlNumCellsY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlNumCellsY.Name = "editStringControlNumCellsY";
            this.editStringControlNumCellsY.ReadOnly = true;
            this.editStringControlNumCellsY.Required = false;
            this.editStringControlNumCellsY.UsePasswordChars = false;
            //
            // editStringControlNumCellsX
            //
            resources.ApplyResources(this.editStringControlNumCellsX, "editStringControlNumCellsX");
            this.editStringControlNumCellsX.DefaultValue = "";
            this.editStringControlNumCellsX.DoValidation = false;
            this.editStringControlNumCellsX.ErrorProviderBuddy = null;
            this.editStringControlNumCellsX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlNumCellsX.Name = "editStringControlNumCellsX";
            this.editStringControlNumCellsX.ReadOnly = true;
            this.editStringControlNumCellsX.Required = false;
            this.editStringControlNumCellsX.UsePasswordChars = false;
            //
            // editStringControlElementType
            //
            resources.ApplyResources(this.editStringControlElementType, "editStringControlElementType");
            this.editStringControlElementType.DefaultValue = "";
            this.editStringControlElementType.DoValidation = false;
            this.editStringControlElementType.ErrorProviderBuddy = null;
            this.editStringControlElementType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlElementType.Name = "editStringControlElementType";
            this.editStringControlElementType.ReadOnly = true;
            this.editStringControlElementType.Required = false;
            this.editStringControlElementType.UsePasswordChars = false;
            //
            // editStringControlFileName
            //
            resources.ApplyResources(this.editStringControlFileName, "editStringControlFileName");
            this.editStringControlFileName.DefaultValue = "";
            this.editStringControlFileName.DoValidation = false;
            this.editStringControlFileName.ErrorProviderBuddy = null;
            this.editStringControlFileName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlFileName.Name = "editStringControlFileName";
            this.editStringControlFileName.ReadOnly = true;
            this.editStringControlFileName.Required = false;
            this.editStringControlFileName.UsePasswordChars = false;
            //
            // labelControlCSUnits
            //
            this.labelControlCSUnits.BuddyControl = this.editStringControlCSUnits;
            this.labelControlCSUnits.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlCSUnits, "labelControlCSUnits");
            this.labelControlCSUnits.Name = "labelControlCSUnits";
            //
            // labelControlCS
            //
            this.labelControlCS.BuddyControl = this.editStringControlCS;
            this.labelControlCS.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlCS, "labelControlCS");
            this.labelControlCS.Name = "labelControlCS";
            //
            // labelControlRotationZ
            //
            this.labelControlRotationZ.BuddyControl = this.editStringControlRotation;
            this.labelControlRotationZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlRotationZ, "labelControlRotationZ");
            this.labelControlRotationZ.Name = "labelControlRotationZ";
            //
            // labelControlYLocTopRightPoint
            //
            this.labelControlYLocTopRightPoint.BuddyControl = this.editStringControlYLocTopRightPoint;
            this.labelControlYLocTopRightPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlYLocTopRightPoint, "labelControlYLocTopRightPoint");
            this.labelControlYLocTopRightPoint.Name = "labelControlYLocTopRightPoint";
            //
            // labelControlXLocTopRightPoint
            //
            this.labelControlXLocTopRightPoint.BuddyControl = this.editStringControlXLocTopRightPoint;
            this.labelControlXLocTopRightPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlXLocTopRightPoint, "labelControlXLocTopRightPoint");
            this.labelControlXLocTopRightPoint.Name = "labelControlXLocTopRightPoint";
            //
            // labelControlYLocBottomLeft
            //
            this.labelControlYLocBottomLeft.BuddyControl = this.editStringControlYLocBottomLeftPoint;
            this.labelControlYLocBottomLeft.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlYLocBottomLeft, "labelControlYLocBottomLeft");
            this.labelControlYLocBottomLeft.Name = "labelControlYLocBottomLeft";
            //
            // labelControlXLocBottomLeftPoint
            //
            this.labelControlXLocBottomLeftPoint.BuddyControl = this.editStringControlXLocBottomLeftPoint;
            this.labelControlXLocBottomLeftPoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlXLocBottomLeftPoint, "labelControlXLocBottomLeftPoint");
            this.labelControlXLocBottomLeftPoint.Name = "labelControlXLocBottomLeftPoint";
            //
            // labelControlCellSizeY
            //
            this.labelControlCellSizeY.BuddyControl = this.editStringControlGridRowOrientation;
            this.labelControlCellSizeY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlCellSizeY, "labelControlCellSizeY");
            this.labelControlCellSizeY.Name = "labelControlCellSizeY";
            //
            // labelControlCellSizeX
            //
            this.labelControlCellSizeX.BuddyControl = this.editStringControlYPointSeperation;
            this.labelControlCellSizeX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlCellSizeX, "labelControlCellSizeX");
            this.labelControlCellSizeX.Name = "labelControlCellSizeX";
            //
            // labelControlNumCellsZ
            //
            this.labelControlNumCellsZ.BuddyControl = this.editStringControlXPointSeperation;
            this.labelControlNumCellsZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlNumCellsZ, "labelControlNumCellsZ");
            this.labelControlNumCellsZ.Name = "labelControlNumCellsZ";
            //
            // labelControlNumCellsY
            //
            this.labelControlNumCellsY.BuddyControl = this.editStringControlNumCellsY;
            this.labelControlNumCellsY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlNumCellsY, "labelControlNumCellsY");
            this.labelControlNumCellsY.Name = "labelControlNumCellsY";
            //
            // labelControlNumCellsX
            //
            this.labelControlNumCellsX.BuddyControl = this.editStringControlNumCellsX;
            this.labelControlNumCellsX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlNumCellsX, "labelControlNumCellsX");
            this.labelControlNumCellsX.Name = "labelControlNumCellsX";
            //
            // labelControlElementType
            //
            this.labelControlElementType.BuddyControl = this.editStringControlElementType;
            this.labelControlElementType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlElementType, "labelControlElementType");
            this.labelControlElementType.Name = "labelControlElementType";
            //
            // labelControlFileName
            //
            this.labelControlFileName.BuddyControl = this.editStringControlFileName;
            this.labelControlFileName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
            this.labelControlFileName.Name = "labelControlFileName";
            //
            // editStringControlCompression
            //
            resources.ApplyResources(this.editStringControlCompression, "editStringControlCompression");
            this.editStringControlCompression.DefaultValue = "";
            this.editStringControlCompression.DoValidation = false;
            this.editStringControlCompression.ErrorProviderBuddy = null;
            this.editStringControlCompression.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            this.editStringControlCompression.Name = "editStringControlCompression";
            this.editStringControlCompression.ReadOnly = true;
            this.editStringControlCompression.Required = false;
            this.editStringControlCompression.UsePasswordChars = false;
            //
            // labelControlOrientationZ
            //
            this.labelControlOrientationZ.BuddyControl = this.editStringControlCompression;
            this.labelControlOrientationZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FreeFormGrowth;
            resources.ApplyResources(this.labelControlOrientationZ, "labelControlOrientationZ");
            this.labelControlOrientationZ.Name = "labelControlOrientationZ";
            //
            // GridProperties
            //
            this.AcceptButton = this.m_btnExit;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnExit;
            this.Controls.Add(this.editStringControlCompression);
            this.Controls.Add(this.labelControlOrientationZ);
            this.Controls.Add(this.editStringControlCSUnits);
            this.Controls.Add(this.editStringControlCS);
            this.Controls.Add(this.editStringControlRotation);
            this.Controls.Add(this.editStringControlYLocTopRightPoint);
            this.Controls.Add(this.editStringControlXLocTopRightPoint);
            this.Controls.Add(this.editStringControlYLocBottomLeftPoint);
            this.Controls.Add(this.editStringControlXLocBottomLeftPoint);
            this.Controls.Add(this.editStringControlGridRowOrientation);
            this.Controls.Add(this.editStringControlYPointSeperation);
            this.Controls.Add(this.editStringControlXPointSeperation);
            this.Controls.Add(this.editStringControlNumCellsY);
            this.Controls.Add(this.editStringControlNumCellsX);
            this.Controls.Add(this.editStringControlElementType);
            this.Controls.Add(this.editStringControlFileName);
            this.Controls.Add(this.labelControlCSUnits);
            this.Controls.Add(this.labelControlCS);
            this.Controls.Add(this.labelControlRotationZ);
            this.Controls.Add(this.labelControlYLocTopRightPoint);
            this.Controls.Add(this.labelControlXLocTopRightPoint);
            this.Controls.Add(this.labelControlYLocBottomLeft);
            this.Controls.Add(this.labelControlXLocBottomLeftPoint);
            this.Controls.Add(this.labelControlCellSizeY);
            this.Controls.Add(this.labelControlCellSizeX);
            this.Controls.Add(this.labelControlNumCellsZ);
            this.Controls.Add(this.labelControlNumCellsY);
            this.Controls.Add(this.labelControlNumCellsX);
            this.Controls.Add(this.labelControlElementType);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "GXHELP.gridstat_gx";
            this.Name = "GridProperties";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
