/*
 * Reads a grid's current 3D orientation, shows it in a dialog as a reference point with an azimuth
 * and dip, and writes the chosen plan or section orientation back to the grid's projection. Run
 * may prompt for a grid first. It then calls InitializeForm, which fills the combo lists and calls
 * LoadValues, shows the dialog, and calls Execute on OK. LoadValues, Execute and the Default
 * button share the fields below. Each fills the grid geometry and angles, then runs
 * CalculateSinesAndCosines and CalculateUnitVectorsXAndYAxes before
 * CalculateGridCoordinatesOfInputReferencePoint, which converts between the orientation origin and
 * the chosen reference point.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Orient a grid in a 3D volume.
    /// </summary>
    [Translation("core", "GX/Grid")]
    public partial class GridOrient3D : BaseForm
    {
        /// <summary>
        /// Working state shared by LoadValues, Execute and the Default button; iOrient is 0 for
        /// plan and 1 for section, and iRefType is the reference point combo index 0 to 3.
        /// </summary>
        private int iOrient;
        private int iRefType;
        private int iNX;
        private int iNY;
        private double rDip;
        private double rAz;
        private double rRefX;
        private double rRefY;
        private double rRefZ;
        private double rRot;
        private double rSwing;
        /// <summary>
        /// Orientation origin as GetOrientationInfo returned it in LoadValues; the Default button
        /// rebuilds the reference point from these.
        /// </summary>
        private double rRefX0;
        private double rRefY0;
        private double rRefZ0;
        private double rConst;
        private double rSinA;
        private double rCosA;
        private double rCosD;
        private double rSinD;
        private double rX;
        private double rY;
        /// <summary>
        /// Unit vectors of the grid X and Y axes in the oriented coordinate system, filled by
        /// CalculateUnitVectorsXAndYAxes.
        /// </summary>
        private double rXX;
        private double rXY;
        private double rXZ;
        private double rYX;
        private double rYY;
        private double rYZ;
        /// <summary>
        /// Cell sizes and grid origin from CIMG.GetInfo, used to place the corner or centre
        /// reference points.
        /// </summary>
        private double rDx;
        private double rDy;
        private double rXo;
        private double rYo;

        /// <summary>
        /// Constructor
        /// </summary>
        public GridOrient3D() : base()
        {
            InitializeComponent();
            TranslateControls();
        }
        public GridOrient3D(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
            TranslateControls();
        }
        /// <summary>
        /// Dispose of the dialog and its components
        /// </summary>
        /// <param name="disposing">true if called from IDisposable.Dispose, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }
        /// <summary>
        /// Initialize the form
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // Items are added after base.InitializeForm and before LoadValues, so its
            // ini.RefreshControls can select among them; the second argument is the stored value,
            // matching the ORIENTATION and REFTYPE defaults of "0".
            comboBoxControlOrientation.AddItem(_("Plan"), _("0"));
            comboBoxControlOrientation.AddItem(_("Section"), _("1"));

            comboBoxControlReferencePoint.AddItem(_("Grid axis origin"), _("0"));
            comboBoxControlReferencePoint.AddItem(_("Top left corner"), _("1"));
            comboBoxControlReferencePoint.AddItem(_("Bottom left corner"), _("2"));
            comboBoxControlReferencePoint.AddItem(_("Grid top centre"), _("3"));

            LoadValues();

            EndGrowFormDuringTranslation();
        }
        private void LoadValues()
        {
            string strFile = string.Empty;
            // The grid named in the stored GRID setting is opened to read its present orientation.
            CSYS.GtString(TranslateForm._n("IMGORIENT3D"), TranslateForm._n("GRID"), ref strFile);

            fileEditControlGrid.SetCurrentValue(strFile);

            int iIPJ;
            using (CIMG img = CIMG.CreateFile(-32767, strFile, 3))
            {
                using (CIPJ ipj = CIPJ.Create())
                {
                    // get grid info
                    img.GetInfo(ref rDx, ref rDy, ref rXo, ref rYo, ref rRot);
                    iNX = img.iNX();
                    iNY = img.iNY();

                    img.GetIPJ(ipj);


                    // Defaults for a grid with no orientation: plan view, dip 90, azimuth 0,
                    // reference at the axis origin.
                    iOrient = 0;
                    rDip = 90.0;
                    rAz = 0.0;
                    iRefType = 0;
                    rRefX = 0.0;
                    rRefY = 0.0;
                    rRefZ = 0.0;

                    iIPJ = ipj.iGetOrientation();
                    ipj.GetOrientationInfo(ref rRefX0, ref rRefY0, ref rRefZ0, ref rAz, ref rSwing);
                    // Orientation code 2 is handled as a section; swing becomes dip, e.g. a swing
                    // of 30 gives a dip of 60, the inverse of the conversion in Execute.
                    if (iIPJ == 2)
                    {
                        rDip = 90.0 - rSwing;
                        iOrient = 1;
                    }
                    // Only an oriented grid writes its values into the settings; otherwise the
                    // settings keep what they held and ReloadValuesFromDisk shows those.
                    if (iIPJ != 0)
                    {
                        iRefType = CSYS.iGetInt("IMGORIENT3D", "REFTYPE");
                        // An out-of-range stored REFTYPE falls back to the axis origin.
                        if (iRefType < 0 || iRefType > 3)
                            iRefType = 0;

                        rRefX = rRefX0;
                        rRefY = rRefY0;
                        rRefZ = rRefZ0;
                        // For a corner or centre reference, the orientation origin is moved to
                        // that point so the edit boxes show it.
                        if (iRefType != 0)
                        {
                            CalculateSinesAndCosines();
                            CalculateUnitVectorsXAndYAxes();
                            GetGridCoordinatesOfInputReferencePoint();
                        }

                        CSYS.SetInt("IMGORIENT3D", "ORIENTATION", iOrient);
                        CSYS.SetReal("IMGORIENT3D", "REFX", rRefX);
                        CSYS.SetReal("IMGORIENT3D", "REFY", rRefY);
                        CSYS.SetReal("IMGORIENT3D", "REFZ", rRefZ);
                        CSYS.SetReal("IMGORIENT3D", "AZIMUTH", rAz);
                        CSYS.SetReal("IMGORIENT3D", "DIP", rDip);
                    }
                }
            }

            // Controls are refreshed from the settings just written, so this must follow the
            // SetInt and SetReal calls.
            ini.ReloadValuesFromDisk();
            ini.RefreshControls();
        }

        private void CalculateUnitVectorsXAndYAxes()
        {
            //unit vector along the X axis in orenting coordinate system
            if (iOrient == 0) // plan view
            {
                rXX = 1.0;
                rXY = 0.0;
                rXZ = 0.0;
                rYX = 0.0;
                rYY = 1.0;
                rYZ = 0.0;
                return;
            }
            // For a section, X runs horizontally along the azimuth and Y tilts with the dip; e.g.
            // azimuth 0 and dip 90 give X = (0, 1, 0) and Y = (about 0, 0, 1).
            rXX = rSinA;
            rXY = rCosA;
            rXZ = 0.0;

            // unit vector along the Y axis in orienting coordinate system
            rYX = -rCosD * rCosA;
            rYY = rCosD * rSinA;
            rYZ = rSinD;
        }
        /// <summary>
        /// Moves between the orientation origin and the chosen reference point by adding or
        /// subtracting rX times the X vector plus rY times the Y vector, where rX and rY are the
        /// point's grid coordinates. Callers use it only for iRefType 1 to 3; with 0, rX and rY
        /// keep earlier values. Example: rXo 100, rYo 200, rDy 10, iNY 11 with top left gives rX
        /// 100 and rY 300; plan view then adds (100, 300, 0), and a section at azimuth 0, dip 90
        /// adds (0, 100, 300).
        /// </summary>
        private void CalculateGridCoordinatesOfInputReferencePoint( int sign =1)// sign= -1 to be used for reversing the transformation
        {
            if (iRefType == 1) //Top left corner
            {
                rX = rXo;
                rY = rYo + rDy * (iNY - 1.0);
            }
            else if (iRefType == 2) // bottom left corner
            {
                rX = rXo;
                rY = rYo;
            }
            else if (iRefType == 3) // grid top centre
            {
                rX = rXo + 0.5 * rDx * (iNX - 1.0);
                rY = rYo + rDy * (iNY - 1.0);
            }
            // Sign 1 starts from rRefX0 to rRefZ0; sign -1 starts from the point entered in the
            // dialog and yields the point handed to SetPlanView or SetNormalSectionView.
            if (sign == 1)
            {
                rRefX = rRefX0 + (rX * rXX + rY * rYX);
                rRefY = rRefY0 + (rX * rXY + rY * rYY);
                rRefZ = rRefZ0 + (rX * rXZ + rY * rYZ);
            }
            else
            {
                rRefX = rRefX - (rX * rXX + rY * rYX);
                rRefY = rRefY - (rX * rXY + rY * rYY);
                rRefZ = rRefZ - (rX * rXZ + rY * rYZ);
            }
        }
        /// <summary>
        /// Validate the dialog
        /// </summary>
        /// <param name="strINIError">Error string on fail validation.</param>
        /// <param name="bUseErrorProvider">True to use an error provider.</param>
        /// <returns>True if dialog data is valid, false otherwise.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Only the base checks apply here; Execute makes the range checks on the inputs.
            bool bOK = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOK = false;
            }

            return bOK;
        }
        /// <summary>
        /// Method called by GX system to provide the GX dialog functionality.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;

            try
            {
                if (CSYS.iInteractive() != 0)
                {
                    // GETGRID is read and normalised to 0 or 1, then set to 1 so later runs prompt
                    // again.
                    int getGrid = CSYS.iGetInt(TranslateForm._n("IMGORIENT3D"), TranslateForm._n("GETGRID"));
                    if (getGrid != 0)
                        getGrid = 1;
                    CSYS.SetInt(TranslateForm._n("IMGORIENT3D"), TranslateForm._n("GETGRID"), 1);

                    // The grid picker appears only when the interactive level is exactly 1;
                    // cancelling it cancels the whole run.
                    if (CSYS.iInteractive() == 1 && getGrid == 1)
                    {
                        OpenGrid open = new OpenGrid();

                        open.DialogTitle = _("Orient a Grid");
                        open.GXGroupName = TranslateForm._n("IMGORIENT3D");
                        open.OKButtonText = _("&OK");
                        open.CancelButtonText = _("&Cancel");
                        open.HelpTopicID = TranslateForm._n("GXHELP.imgorient3d_gx");
                        open.Run();
                        if (open.DialogResult == DialogResult.Cancel)
                            CSYS.Cancel();
                    }
                }

                // InitializeForm also loads the grid's orientation, so a non-interactive run still
                // fills the controls through ini.RefreshControls.
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                    result = ShowDialog();
                else
                    ini.RefreshControls();
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is taken as a cancel rather than
                // an error.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // Execute runs only on OK, which is also the result when not interactive.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                        CSYS.Abort(e.Message);
                }
            }
            else if (result == DialogResult.Cancel)
                CSYS.Cancel();
        }
        private void Execute()
        {
            string strINIError = string.Empty;
            if (!bValidateDialog(ref strINIError, false))
                CSYS.Abort(strINIError);


            string strGrid = string.Empty;

            strGrid = fileEditControlGrid.CurrentValue();


            // The combo indices are used as codes, so the item order in InitializeForm must stay 0
            // Plan, 1 Section and reference types 0 to 3.
            iOrient = comboBoxControlOrientation.SelectedIndex;

            iRefType = comboBoxControlReferencePoint.SelectedIndex;

            rRefX = editRealControlRefX.CurrentValue();

            rRefY = editRealControlRefY.CurrentValue();

            rRefZ = editRealControlRefZ.CurrentValue();

            rAz = editRealControlSectionAzimuth.CurrentValue();

            rDip = editRealControlSectionDip.CurrentValue();

            if (string.IsNullOrWhiteSpace(strGrid))
                CSYS.Abort(_("No input grid specified"));
            if (iOrient != 0 && iOrient != 1)
                CSYS.Abort(_("Orientation must be 0 (Plan) or 1 (Section)"));
            if (iRefType < 0 || iRefType > 3)
                CSYS.Abort(_("Invalid reference point"));
            // -1e+32 is the value the edit boxes start with, so an untouched box counts as
            // undefined.
            if (rRefX == -1e+32 || rRefY == -1e+32 || rRefZ == -1e+32)
                CSYS.Abort(_("Reference point location not fully defined."));
            if (rAz < -360.0 || rAz > 360.0)
                CSYS.Abort(_("Azimuth/rotation must be in range -360 < Azimuth < 360."));
            // Dip 0 and 180 are rejected here, while the edit box allows them.
            if (rDip <= 0.0 || rDip >= 180.0)
                CSYS.Abort(_("Dip must be in range 0 > dip > 180"));


            using (CIMG img = CIMG.CreateFile(-32767, strGrid, 3))
            {
                using (CIPJ ipj = CIPJ.Create())
                {
                    // get grid info
                    img.GetInfo(ref rDx, ref rDy, ref rXo, ref rYo, ref rRot);
                    iNX = img.iNX();
                    iNY = img.iNY();

                    img.GetIPJ(ipj);

                    // A corner or centre point is converted back to the point the orientation is
                    // set at, using the grid geometry just read.
                    if (iRefType != 0)
                    {
                        CalculateSinesAndCosines();
                        CalculateUnitVectorsXAndYAxes();
                        SetGridCoordinatesOfInputReferencePoint();
                    }

                    // Any warp and earlier orientation are cleared before the new one is set and
                    // written back with img.SetIPJ.
                    ipj.ClearWarp();
                    ipj.ClearOrientation();
                    if (iOrient == 0)
                        ipj.SetPlanView(rRefX, rRefY, rRefZ, 0.0);
                    else
                    {
                        // Dip converts to swing; e.g. dip 60 gives swing 30, and the default dip
                        // 90 gives swing 0.
                        rSwing = 90.0 - rDip;
                        ipj.SetNormalSectionView(rRefX, rRefY, rRefZ, rAz, rSwing);
                    }
                    img.SetIPJ(ipj);
                }
            }
        }
        private void SetGridCoordinatesOfInputReferencePoint()
        {
            CalculateGridCoordinatesOfInputReferencePoint( -1);
        }
        private void GetGridCoordinatesOfInputReferencePoint()
        {
            CalculateGridCoordinatesOfInputReferencePoint();
        }

        private void CalculateSinesAndCosines()
        {
            // arccos(-1) is pi, so rConst converts degrees to radians; rAz and rDip must be set
            // before this call.
            rConst = CMATH.rArcCos(-1.0) / 180.0;
            rSinA = CMATH.rSin(rAz * rConst);
            rCosA = CMATH.rCos(rAz * rConst);
            rSinD = CMATH.rSin(rDip * rConst);
            rCosD = CMATH.rCos(rDip * rConst);

        }

        #region Message Handlers

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open when input is invalid.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Saves the control values to the settings so the next run starts from them.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception xc)
            {
                if (xc.Message.Length > 0)
                    MessageBox.Show(xc.Message, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                CSYS.iClearErrAP();

                DialogResult = DialogResult.None;
            }
        }

        private void m_btnDefault_Click(object sender, EventArgs e)
        {
            if (!bValidateDialog())
                return;


            // Rebuilds the reference point from the origin read in LoadValues, using the current
            // orientation, reference type and angles, and writes it to the edit boxes. The combo
            // values are parsed as integers, and the grid geometry is whatever LoadValues last
            // read.
            iOrient = int.Parse(comboBoxControlOrientation.CurrentValue());
            iRefType = int.Parse(comboBoxControlReferencePoint.CurrentValue());

            rAz = editRealControlSectionAzimuth.CurrentValue();
            rDip = editRealControlSectionDip.CurrentValue();
            rRefX = rRefX0;
            rRefY = rRefY0;
            rRefZ = rRefZ0;

            if (iRefType != 0)
            {
                CalculateSinesAndCosines();
                CalculateUnitVectorsXAndYAxes();
                GetGridCoordinatesOfInputReferencePoint();
            }

            editRealControlRefX.SetValue(rRefX);
            editRealControlRefY.SetValue(rRefY);
            editRealControlRefZ.SetValue(rRefZ);
        }

        #endregion
    }
}
