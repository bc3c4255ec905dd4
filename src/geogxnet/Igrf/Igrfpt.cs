using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Igrf
{
    /// <summary>
    /// Form to use the IGRF/DGRF calculator.
    /// </summary>
    [TranslationAttribute("core", "GX/Geomagnetic")]
    public partial class Igrfpt : BaseForm
    {
        const int iFieldWidth = 16;
        const int iNumWidth = 14;
        const int iPrecisionWidth = 8;
        const double rDummy = -1e+32;
        const int iDummy = -2147483647;

        private double m_dDate;
        private string m_strCalcType;
        private int m_iModelYear;
        private double m_dLong;
        private double m_dLat;
        private int m_iElev;
        private double m_dFieldStrength;
        private double m_dInclination;
        private double m_dDeclination;
        private CWA m_waOutFile;
        private CIGRF m_oIgrf;

        /// <summary>
        /// Constructor without a controlling geo.
        /// </summary>
        public Igrfpt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with a controlling geo.
        /// </summary>
        /// <param name="pGeo">Geo to which the form should be attached to.</param>
        public Igrfpt(System.IntPtr pGeo)
            : base(pGeo)
        {
            m_waOutFile = null;
            InitializeComponent();
        }


        /// <summary>
        /// Override of BaseForm InitializeForm.
        /// </summary>
        protected override void InitializeForm()
        {
            // apply last to override any previous properties
            StartGrowFormDuringTranslation();
            TranslateControls();
                
            // specify date format
            Date.Mask = TranslateForm._n(@"^(19|20)\d\d[/](0[1-9]|1[012])[/](0[1-9]|[12][0-9]|3[01])$");
            Date.MaskValidationError = _("Enter a date in form 0000/00/00 from 1945 on.");

            base.InitializeForm();

            // initialize drop downs
            InitializeModel();
            InitializeModelYear();

            EndGrowFormDuringTranslation();
        }


        /// <summary>
        /// Function that updates the Date variable to today's date.
        /// </summary>
        private void UpdateDate()
        {
            string strDate = Date.strGetValue();
            if (strDate == "" || strDate == "    /  /")
            {
                double dDateNow = CSYS.rDate();
                string szFmt = "YYYY/MM/DD";
                CSTR.IFormatDate(dDateNow, ref szFmt, szFmt.Length, 1);
                Date.SetValue(szFmt);
            }
        }


        /// <summary>
        /// Function that initializes the model combo box with IGRF and DGRF.
        /// </summary>
        private void InitializeModel()
        {
            GRFCalcType.AddItem("IGRF");
            GRFCalcType.AddItem("DGRF");
        }


        /// <summary>
        /// Function that initializes the model year list and selects "auto" when nothing is selected.
        /// </summary>
        private void InitializeModelYear()
        {
            ModelYear.AddItem(_("auto"));
            ModelYear.AddItem("2015");
            ModelYear.AddItem("2010");
            ModelYear.AddItem("2005");
            ModelYear.AddItem("2000");
            ModelYear.AddItem("1995");
            ModelYear.AddItem("1990");
            ModelYear.AddItem("1985");
            ModelYear.AddItem("1980");
            ModelYear.AddItem("1975");
            ModelYear.AddItem("1970");
            ModelYear.AddItem("1965");
            ModelYear.AddItem("1960");
            ModelYear.AddItem("1955");
            ModelYear.AddItem("1950");
            ModelYear.AddItem("1945");

            // select "auto" when nothing is selected
            if (String.IsNullOrEmpty(ModelYear.strGetName()))
            {
                ModelYear.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Override of bValidateDialog.
        /// </summary>
        /// <param name="strINIError">Data validation errors</param>
        /// <param name="bUseErrorProvider">Update the error provider</param>
        /// <returns>True if no errors</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // initialize to pass return by default
            bool bValidateResult = true;

            // call to base
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValidateResult = false;
            }

            // verify number/format for date
            if (!bValidateDate(ref strINIError, bUseErrorProvider))
            {
                bValidateResult = false;
            }

            // verify number/format for latitude and longitude
            if (!bValidateLatLong(ref strINIError, bUseErrorProvider, ref Latitude, 90.0))
            {
                bValidateResult = false;
            }
            if (!bValidateLatLong(ref strINIError, bUseErrorProvider, ref Longitude, 180.0))
            {
                bValidateResult = false;
            }

            return bValidateResult;
        }


        /// <summary>
        /// Function that validates the date.
        /// </summary>
        /// <param name="strINIError">INI string errors.</param>
        /// <param name="bUseErrorProvider">Parameter passed through.</param>
        /// <returns>True if date is valid.</returns>
        private bool bValidateDate(ref string strINIError, bool bUseErrorProvider)
        {
            if (ControlErrorProvider.GetError(Date).Length > 0)
                return false;

            // Make sure the date is valid
            if (dGetDate() == rDummy)
            {
                string strError = _("Unable to parse date string. Please use date format: \"YYYY/MM/DD\".");
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(Date, strError);
                }

                strINIError = strINIError + Date.FormatINIErrorString(strError);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Function that validates latitude and longitude.
        /// </summary>
        /// <param name="strINIError">INI string errors.</param>
        /// <param name="bUseErrorProvider">Parameter passed through.</param>
        /// <param name="ctrl">Either Latitude or Longitude control.</param>
        /// <param name="dRange">Either 180 or 90, depending on control.</param>
        /// <returns>True if latitude/longitude are valid.</returns>
        private bool bValidateLatLong(ref string strINIError, bool bUseErrorProvider, ref EditStringControl ctrl, double dRange)
        {
            double dNum = dParseCoord(ctrl.strGetValue());
            bool bReturn = false;

            if (dNum != rDummy)
            {
                if (dNum < -dRange || dNum > dRange)
                {
                    string strError = String.Format(_("Coordinate must be between {0} and {1}"), -dRange, dRange);
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(ctrl, strError);
                    }

                    strINIError = strINIError + ctrl.FormatINIErrorString(strError);
                }
                else
                {
                    bReturn = true;
                }
            }
            else
            {
                string strError = _("Unable to parse coordinate.  Please use format 123.45678 or DD.MM.SS.SSS");
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(ctrl, strError);
                }

                strINIError = strINIError + ctrl.FormatINIErrorString(strError);
            }

            return bReturn;
        }


        /// <summary>
        /// Function that parses latitude or longitude.
        /// </summary>
        /// <param name="strNum">Coordinate input.</param>
        /// <returns>Number representing double (dummy if fail).</returns>
        private double dParseCoord(string strNum)
        {
            string strSymbol = "NUMTEST";
            double returnValue = rDummy;
            CSYS.SetString(ini.GroupName, strSymbol, strNum);
            returnValue = CSYS.rGetReal(ini.GroupName, strSymbol);
            CSYS.SetString(ini.GroupName, strSymbol, "");
            return returnValue;
        }


        /// <summary>
        /// Entry point of the GX.
        /// </summary>
        [CGX("")]
        public void Run()
        {
            DialogResult drResult = DialogResult.OK;
            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    drResult = ShowDialog();
                }
                else
                {
                    // non-interactive mode - refresh the control from ini to validate any parameters on the command string
                    ini.RefreshControls();
                }
            }
            catch (System.ApplicationException ex)
            {
                // raised when ini values do not validate
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    drResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (drResult == DialogResult.OK)
            {
                try
                {
                    Execute();

                    if (CSYS.iInteractive() != 0)
                    {
                        drResult = DialogResult.None;
                    }
                    else
                    {
                        drResult = DialogResult.OK;
                    }
                }
                catch (System.Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }


        /// <summary>
        /// Function that executes the code for IGRF calculator.
        /// </summary>
        private void Execute()
        {
            string strError = string.Empty;
            if (!bValidateDialog(ref strError, false))
            {
                strError = _("Data validation error");
                CSYS.Abort(strError);
            }

            // get the calc type
            m_strCalcType = GRFCalcType.strGetName();
            // model year
            string strModelYear = ModelYear.strGetName();
            // check for model year check-box
            if (m_strCalcType.Equals(TranslateForm._n("dgrf"), StringComparison.InvariantCultureIgnoreCase) || strModelYear.Equals(_("auto"), StringComparison.InvariantCultureIgnoreCase))
            {
                m_iModelYear = iDummy;
            }
            else
            {
                m_iModelYear = CSTR.iScanI(strModelYear);
            }

            // get the date
            m_dDate = dGetDate();

            // latitude/longitude
            m_dLong = dParseCoord(Longitude.strGetValue());
            m_dLat = dParseCoord(Latitude.strGetValue());

            // elevation
            m_iElev = Elevation.iGetValue();

            CalcIGRF();
        }


        /// <summary>
        /// Function that obtains and parses the date.
        /// </summary>
        /// <returns>Date as a floating point number.</returns>
        private double dGetDate()
        {
            // trim the date spec string, removing leading and trailing white space. 
            string strDate = Date.strGetValue().Trim();
            double dResult = rDummy;
            if (strDate.Length > 0)
            {
                dResult = CSTR.rScanDate(strDate, 1);

                if (dResult == rDummy)
                {
                    dResult = CSTR.rScanDate(strDate, 3);
                }

                if (dResult == rDummy)
                {
                    dResult = CSTR.rScanDate(strDate, 2);
                }
            }

            return m_dDate = dResult;
        }


        /// <summary>
        /// Function that calls IGRF code and outputs result.
        /// </summary>
        private void CalcIGRF()
        {
            // calc
            try
            {
                m_oIgrf = CIGRF.Create(m_dDate, m_iModelYear, m_strCalcType);
            }
            catch (Exception ex)
            {
                m_oIgrf = null;
                if ((ex.Message.Length > 0) && (CSYS.iInteractive() != 0))
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // assume failures
            m_dDeclination = rDummy;
            m_dInclination = rDummy;
            m_dFieldStrength = rDummy;

            // should output file be used for dumping data?
            string szFile = "";
            CSYS.GtString(ini.GroupName, "OUTPUT_FILE", ref szFile);

            // run it
            if (m_oIgrf != null)
            {
                if ((CSYS.iInteractive() == 0) && (szFile.Length != 0))
                {
                    TestNonInteractive(szFile);
                }
                else
                {
                    m_oIgrf.Calc(m_iElev, m_dLong, m_dLat, ref m_dFieldStrength, ref m_dInclination, ref m_dDeclination);
                    string szBuf = "  123456.1234";
                    CSTR.IFormatR2(m_dFieldStrength, ref szBuf, szBuf.Length, 4);
                    FieldStrength.SetValue(szBuf);
                    szBuf = "-12.12345678";
                    CSTR.IFormatR2(m_dInclination, ref szBuf, szBuf.Length, 8);
                    Inclination.SetValue(szBuf);
                    szBuf = "-123.12345678";
                    CSTR.IFormatR2(m_dDeclination, ref szBuf, szBuf.Length, 8);
                    Declination.SetValue(szBuf);

                    ini.SyncDiskToMatchCurrentControls();
                }

                m_oIgrf.Dispose();
            }

            m_oIgrf = null;
        }


        /// <summary>
        /// Writes output structure to file (i.e. Test mode).
        /// </summary>
        /// <param name="szFile">File where to push info.</param>
        private void TestNonInteractive(string szFile)
        {
            if (szFile.Length > 0)
            {
                m_waOutFile = CWA.Create(szFile, 0);
            }
            else
            {
                return;
            }

            // Write header
            WriteFileHeader();

            double dLat = -90.0;
            double dLong = -180.0;
            double[] aElev = { 1000.0, 3000.0 };
            for (dLong = -180.0; dLong <= 180.0; dLong += 5.0)
            {
                for (dLat = -90.0; dLat <= 90.0; dLat += 5.0)
                {
                    for (int i = 0; i < aElev.Length; i++)
                    {
                        m_oIgrf.Calc(aElev[i], dLong, dLat, ref m_dFieldStrength, ref m_dInclination, ref m_dDeclination);
                        WriteToFile(dLong, dLat, aElev[i], m_dFieldStrength, m_dInclination, m_dDeclination);
                    }
                }
            }

            m_waOutFile.Dispose();
        }


        /// <summary>
        /// Writes output structure header to file (i.e. Test mode).
        /// </summary>
        private void WriteFileHeader()
        {
            if (m_waOutFile == null)
            {
                return;
            }

            m_waOutFile.Puts("/");
            m_waOutFile.NewLine();
            m_waOutFile.Puts(TranslateForm._n(""));
            m_waOutFile.NewLine();
            m_waOutFile.Puts("/");
            m_waOutFile.NewLine();
            string szDate = TranslateForm._n("yyyy/mm/dd");
            CSTR.IFormatDate(m_dDate, ref szDate, szDate.Length, 1);
            string szBuff = String.Format(_("/ Model: {0} Date: {1} Model Year: {2}"), m_strCalcType, szDate, m_iModelYear.ToString());
            m_waOutFile.Puts(szBuff);
            m_waOutFile.NewLine();
            m_waOutFile.Puts("/");
            m_waOutFile.NewLine();
            szBuff = String.Format("/{0}", (JustifyString(_("Longitude"), 15) + JustifyString(_("Latitude"), iFieldWidth) + JustifyString(_("Elevation"), iFieldWidth) + JustifyString(_("FieldStrength"), iFieldWidth) + JustifyString(_("Inclination"), iFieldWidth) + JustifyString(_("Declination"), iFieldWidth)));
            m_waOutFile.Puts(szBuff);
            m_waOutFile.NewLine();
            m_waOutFile.Puts("/");
            m_waOutFile.NewLine();
        }


        /// <summary>
        /// Function that right justifies string given width.
        /// </summary>
        /// <param name="strIn">String to justify.</param>
        /// <param name="iWidth">Width.</param>
        /// <returns>Justified string.</returns>
        private string JustifyString(string strIn, int iWidth)
        {
            CSTR.IJustify(strIn, ref strIn, iWidth, 2);
            return strIn;
        }


        /// <summary>
        /// Function that writes element to structure file (i.e. Test mode).
        /// </summary>
        /// <param name="dLong">Longitude.</param>
        /// <param name="dLat">Latitude.</param>
        /// <param name="dElev">Elevation.</param>
        /// <param name="dFS">Field Strength.</param>
        /// <param name="dInc">Inclination.</param>
        /// <param name="dDec">Declination.</param>
        private void WriteToFile(double dLong, double dLat, double dElev, double dFS, double dInc, double dDec)
        {
            string strBuff = "";
            strBuff += DoubleToString(dLong);
            strBuff += DoubleToString(dLat);
            strBuff += DoubleToString(dElev);
            strBuff += DoubleToString(dFS);
            strBuff += DoubleToString(dInc);
            strBuff += DoubleToString(dDec);

            m_waOutFile.Puts(strBuff);
            m_waOutFile.NewLine();
        }


        /// <summary>
        /// Turns double to string.
        /// </summary>
        /// <param name="d">Double to convert.</param>
        /// <returns>Justified string of double.</returns>
        private string DoubleToString(double d)
        {
            string szBuff = new string(' ', iNumWidth);
            CSTR.IFormatR2(d, ref szBuff, szBuff.Length, iPrecisionWidth);
            CSTR.IJustify(szBuff, ref szBuff, iFieldWidth, 2);

            return szBuff;
        }


        /// <summary>
        /// Handles the Click event for the m_btnOK control.
        /// </summary>
        /// <param name="sender">Object invoking call.</param>
        /// <param name="e">See OnClick</param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // clear the previous results
                FieldStrength.SetValue("");
                Inclination.SetValue("");
                Declination.SetValue("");

                if (!base.bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
                Execute();

                DialogResult = DialogResult.None;
            }
            catch (Exception ex)
            {
                if ((ex.Message.Length > 0) && (CSYS.iInteractive() != 0))
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        private void Igrfpt_Activated(object sender, EventArgs e)
        {
            UpdateDate();
        }

        /// <summary>
        /// Handles the Click event for the m_btnCancel control.
        /// </summary>
        /// <param name="sender">Object invoking call.</param>
        /// <param name="e">See OnClick</param>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
