using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;


namespace Ixritra.GX.Gravity
{
    [TranslationAttribute("gravity","GX")]
    public class ImportP190 : BaseForm
    {
        bool isNewDB = false;
        bool projectionWarningIssued=false;
        int callerInteractive = 0;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl fileControl;
        private Ixritra.GX.Controls.INI ini;

        public ImportP190()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// This constructor is used for exes that plans to CreateGroup/GetParms/SetParms/DoIt instead of Run.
        /// </summary>
        /// <param name="pGeo">The GX environment object sent by meta data to the formed GX</param>
        public ImportP190(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Called when the form is initializing
        /// </summary>
        protected override void InitializeForm()
        {
            //Must be called to set up and grow the form correctly during translation.
            this.StartGrowFormDuringTranslation();

            //Translate all the controls on the form.
            TranslateControls();

            //Intialize the form just like in IxriTra
            base.InitializeForm();

            //Must be called to set up the form again after resizing controls
            this.EndGrowFormDuringTranslation();

        }


        /// <summary>
        /// Called when INI parameters are to validated. This is called
        /// automatically by Ixritra templates and should not be called by a normal GX.
        /// </summary>
        /// <param name="strINIError">An INI which is invalid</param>
        /// <param name="bUseErrorProvider">Use the error provider to note errors on controls</param>
        /// <returns>true if valid</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bResult = true;

            //Should be called first
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bResult = false;

            return bResult;

        }


        [CGX("")]
        public void Run()
        {
            DialogResult diagResult = DialogResult.OK;

            // Show dialog
            try
            {
                //do pre-validation before showing the dialog
                if (CSYS.iInteractive() == 1)
                {
                    // create a new database, if no current database exists
                    if (Ixritra.Desktop.GXNet.CEDB.iHaveCurrent() == 1)
                    {
                        //ask user if they want to import data into the current database
                        if (CSYS.iDisplayQuestion(_("Import Database"), _("Import data into the current database ?")) == 0)
                        {
                            //User selected NO -> create a new database
                            CSYS.SetInt("CREATE", "CHANNELS", 200);
                            // A nonzero result from creating the new database cancels the whole
                            // import.
                            if (CSYS.iRunGX("selrivan.dll(Ixritra.GX.NewGDB.NewGDB;Run)") != 0)
                            {
                                CSYS.Cancel();
                            }
                        }
                        else if (!haveEnoughChannelsForImport(100))
                        {
                            //User selected YES -> current database has too few channels
                            string dbFileName=String.Empty;
                            // The name is saved before growing so the same database can be
                            // reloaded afterwards.
                            Ixritra.Desktop.GXNet.CEDB.Current().IGetName(ref dbFileName);

                            int answer = CSYS.iDisplayQuestion(_("Import Database"), _("Current database contains fewer than 100 channels. Database requires at least 100 channels for the data import to work. Do you want to grow the database?"));
                            // Answer 0 cancels the import instead of growing.
                            if (answer == 0)
                            {
                                CSYS.Cancel();
                            }

                            //show a channel Grow dialog to increase the number of channels in the database
                            CSYS.DoCommand("[ID] ID_FILE_GROW");

                            // The database is reloaded by name after the grow command, so later
                            // steps work on the grown file.
                            Ixritra.Desktop.GXNet.CEDB.Load(dbFileName);
                        }
                    }
                    else
                    {
                        // create a new database with 200 channels
                        // This is done to ensure enough channels for the international file format
                        CSYS.SetInt("CREATE", "CHANNELS", 200);
                        if (CSYS.iRunGX("selrivan.dll(Ixritra.GX.NewGDB.NewGDB;Run)") != 0)
                        {
                            CSYS.Cancel();
                        }
                    }
                }

                // Final check on requirement for a database with at least 100 channels
                if (!haveEnoughChannelsForImport(100))
                {
                    CSYS.DisplayMessage(_("Import Database"), _("Database requires at least 100 channels for 3D IP data import to work."));
                    CSYS.Cancel();
                }

                InitializeForm();

                if (CSYS.iInteractive() != 0)
                    diagResult = (DialogResult)ShowDialog();
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a user cancel, so no
                // abort message is shown.
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
                else
                {
                    diagResult = DialogResult.Cancel;
                    //will exit
                }
            }
            catch (System.Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (diagResult == DialogResult.OK)
            {
                try
                {
                    //Run exiting code
                    Execute();
                }
                catch (System.Exception execException)
                {
                    // Exceptions with an empty message end the run silently.
                    if (execException.Message.Length > 0)
                    {
                        CSYS.Abort(execException.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Check if the current database has at least the indicated number of channels
        /// Used to ensure the database has enough channels for import
        /// </summary>
        /// <returns>True if the current database has enough chanels, false otherwise</returns>
        private bool haveEnoughChannelsForImport(int maxChannles)
        {
            bool result = false;

            Ixritra.Desktop.GXNet.CEDB gdbFile = null;
            CDB db = null;

            try
            {
                gdbFile = Ixritra.Desktop.GXNet.CEDB.Current();

                //Open the database
                db = gdbFile.Lock();

                // Compares the database's channel capacity, not the number of channels in use.
                if (db.iChansMax() >= maxChannles)
                {
                    result = true;
                }
            }
            finally
            {
                if (gdbFile != null)
                {
                    // Unlock runs even if Lock or the count throws, but only once the current
                    // database has been obtained.
                    gdbFile.UnLock();
                }
            }

            return result;
        }

        private void Execute()
        {
            string strError = String.Empty;
            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);

            int interactive = CSYS.iInteractive();
            callerInteractive = interactive;
            Ixritra.Desktop.GXNet.CEDB eDB = Ixritra.Desktop.GXNet.CEDB.Current();
            using (CREG reg = CREG.Create(64))
            using (CIPJ inputIPJ = CIPJ.Create())
            using (CIPJ outputIPJ = CIPJ.Create())
            {
                CDB db = null;

                db = eDB.Lock();
                // Whether the database was empty before import decides both the protection set on
                // DateTime and whether all channels are loaded into view at the end.
                isNewDB = (db.iIsEmpty() == 1);
                // This value is overwritten by each file's header. After the loop, date,
                // depthUnits and depthUnitsFactor hold the values from the last file read, and
                // those drive the Date and Elevation channels for all lines.
                double date = Math.Floor(CSYS.rDate());
                string depthUnits = string.Empty;
                double depthUnitsFactor = 1.0;

                try
                {
                    // Interactive mode is switched off so the per-file import and the channel math
                    // do not prompt. The finally block restores the caller's setting even on
                    // abort.
                    CSYS.SetInteractive(0);

                    string fileNames = fileControl.CurrentValue();

                    //count number of files to import
                    int nFiles = CSTR.iCountTokens(fileNames,"|");
                    
                    //loop over each file
                    int ixChan, iyChan;
                    // One log file is shared by every file's import and disposed after the loop.
                    using (CWA log = CWA.Create("ImportP190.log", 0))
                    for (int iFile = 0; iFile < nFiles; iFile++)
                    {
                        // Get the next file name
                        string csName = "";
                        CSTR.IGetMFile(fileNames, ref csName, iFile);

                        //read P190 header info
                        GetHeaderInfo(csName, out date, out depthUnits, out depthUnitsFactor, inputIPJ);

                        // The first file sets the reference projection. If the database already
                        // has X and Y channels, their projection must match it, or the import
                        // aborts before any data is written.
                        if (iFile == 0)
                        {
                            ixChan = db.GetXYZChanSymb(0);
                            iyChan = db.GetXYZChanSymb(1);
                            if (ixChan != -1 && iyChan != -1)
                            {
                                // The X channel must be locked to read its projection, and it is
                                // unlocked straight after so later steps can lock channels
                                // themselves.
                                db.LockSymb(ixChan, 1, -1);
                                db.GetIPJ(ixChan, outputIPJ);
                                db.UnLockSymb(ixChan);
                                if (inputIPJ.iCoordinateSystemsAreTheSameWithinASmallTolerance(outputIPJ) == 0)
                                {
                                    string abortMessage = String.Format(this._("Input file {0} has a different projection than the existing database projection. You must import to a new database."), csName);
                                    CSYS.Abort(abortMessage);
                                }
                            }

                            //Clone input IPJ (from the first file) to output IPJ
                            //This will be used to ensure all new XYZ channels get this projection
                            //and to check if coordinate systems are the same for each input file
                            inputIPJ.Copy(outputIPJ);
                        }
                        else if (inputIPJ.iCoordinateSystemsAreTheSameWithinASmallTolerance(outputIPJ) == 0)
                        {
                            string outputCSY = String.Empty;

                            // csName is reset to the first file's name, so the message names the
                            // file that set the reference projection.
                            CSTR.IGetMFile(fileNames, ref csName, 0);
                            string abortMessage = String.Format(this._("Input file {0} has a different projection than {1}. All input files must share the same projection."), csName, outputCSY);

                            CSYS.Abort(abortMessage);
                        }

                        //ready to read import file
                        Ixritra.Desktop.GXNet.CGU.ImportP190(db, csName, "",log);
                    }

                    //create Date/DateTime channel
                    CreateDateTimeChannel(db, date);

                    //creates RL channel from Bathymetry channel
                    CreateRLChannel(db, depthUnits, depthUnitsFactor);
                }
                catch (System.Exception err)
                {
                    CSYS.Abort(CreateGXFailureMessage(err.Message));
                }
                finally
                {
                    CSYS.SetInteractive(interactive);
                    // Runs even after an abort, so the database lock taken above is always
                    // released.
                    if(db!=null)
                    {
                        db.DelLine0();
                        db.UnLockAllSymb();
                        eDB.UnLock();
                    }
                    // Loads all channels only for a database that was empty before import.
                    if (isNewDB)
                    {
                        eDB.LoadAllChans();
                    }
                }
            }
        }

        /// <summary>
        /// Read P190 file header to extract year of the survey, depth units and projection
        /// </summary>
        /// <param name="inFileName">Input file to read the header info from</param>
        /// <param name="year">Year of the survey</param>
        /// <param name="depthUnits">Depth units of the data</param>
        /// <param name="ipj">GX IPJ output from projection</param>
        private void GetHeaderInfo(string inFileName,out double year,out string depthUnits,out double depthUnitsFactor, CIPJ ipj)
        {
            year = Math.Floor(CSYS.rDate()); ;
            depthUnits = "m";
            depthUnitsFactor = 1.0;
            
            using(CBF ipFile = CBF.Create(inFileName, 0))
            {
                string sHeader=String.Empty;
                // Only the first 8990 bytes of the file are read as the header. Any H record
                // beyond that point is not found, and the defaults set above are used instead.
                ipFile.IReadBinaryString(8990, 0, ref sHeader);

                //find the year of the survey
                int nYearPosition = sHeader.IndexOf("H0201");
                if(nYearPosition!=-1)
                {
                    // The year field sits 32 characters past the start of the H0201 record and
                    // spans 48 characters. After trimming, only its last four characters are kept,
                    // so a field ending in "... 2019" gives 2019. Substring throws if the header
                    // ends before the 48 characters or the trimmed text is shorter than four.
                    string sYear=sHeader.Substring(nYearPosition+32,48).Trim();
                    sYear=sYear.Substring(sYear.Length - 4, 4);

                    double dYear;
                    if (Double.TryParse(sYear, out dYear))
                    {
                        year=dYear;
                    }
                }

                //get XY projection info
                GetProjectionInfo(sHeader, ipj);

                //get depth units
                GetDepthUnits(sHeader, out depthUnits, out depthUnitsFactor);
            }
        }

        /// <summary>
        /// Read P190 header block and extract the specified parameter
        /// </summary>
        /// <param name="header">Header detail</param>
        /// <param name="codeID">General code ID</param>
        /// <param name="start">Start of feature description in the header block</param>
        /// <param name="length">Length of feature description in the header block</param>
        /// <param name="parameter">Feature string from the header block</param>
        /// <returns>True if found, false otherwise</returns>
        private bool GetParameter(string header,int codeID,int start,int length, out string parameter)
        {
            parameter=String.Empty;

            //token to search header for
            string token = String.Format("H{0}",codeID);

            //check if such token exists
            int tokenPosition = header.IndexOf(token);

            //if not exit
            if (tokenPosition == -1)
                return false;

            //found teh token
            //get the header substring
            string headerSubString= header.Substring(tokenPosition,80);

            //extract parameter
            parameter=headerSubString.Substring(start, length).Trim();

            //Done
            return true;
        }

        /// <summary>
        /// Read P190 header block and extract specified double value
        /// </summary>
        /// <param name="header">Header detail</param>
        /// <param name="codeID">General code ID</param>
        /// <param name="start">Start of feature description in the header block</param>
        /// <param name="length">Length of feature description in the header block</param>
        /// <param name="parameter">Feature value from the header block</param>
        /// <returns>True id found, false otherwise</returns>
        private bool GetDoubleParameter(string header, int codeID, int start, int length, out double parameter)
        {
            parameter=0;

            string nominalParameter;

            //if nothing comes back exit
            if (!GetParameter(header, codeID, start, length, out nominalParameter))
                return false;

            //convert to double
            if (!Double.TryParse(nominalParameter, out parameter))
                return false;

            //Done
            return true;
        }

        /// <summary>
        /// Read P190 header and extract XY channel units.
        /// </summary>
        /// <param name="header">Header detail</param>
        /// <param name="unitString">XY units</param>
        /// <returns>True if found, false otherwise</returns>
        private bool GetUnits(string header,out string unitString)
        {
            // Returned unchanged if the H2000 record is missing or its factor does not parse.
            unitString="m,1";

            //get unit detail
            string units = String.Empty;
            if (!GetParameter(header, 2000, 32, 24, out units))
                return false;

            //metres are the default
            if (units.Substring(0, 1).Equals("1"))
            {
                return true;
            }

            //inexact foot
            string nominalUnits = units.Substring(1).Trim().ToLower();
            if (nominalUnits.StartsWith("feet"))
            {
                // "feet" is shortened to "ft" and the trimmed text after "feet" is appended,
                // so "feet us" becomes "ftus".
                nominalUnits = String.Format("ft{0}",nominalUnits.Substring(4).Trim());
            }
            double nominalFactor = 1.0;
            if (!GetDoubleParameter(header, 2000, 56, 24,out nominalFactor))
                return false;

            //Done
            unitString =String.Format("{0},{1}",nominalUnits,nominalFactor);
            return true;
        }

        /// <summary>
        /// Read P190 file header block and extract depth units
        /// </summary>
        /// <param name="header">Header detail</param>
        /// <param name="units">Depth units</param>
        private bool GetDepthUnits(string header,out string units,out double unitsFactor)
        {
            // If H2001 is missing or marks metres, depth stays in metres with factor 1.
            units="m";
            unitsFactor = 1.0;

            //get unit detail
            string unitsString = String.Empty;
            if (!GetParameter(header, 2001, 32, 24, out unitsString))
                return false;

            //metres are the default
            if (unitsString.Substring(0, 1).Equals("1"))
            {
                return true;
            }

            //not metres - what's it then?
            units = unitsString.Substring(1).Trim().ToLower();

            // Same "feet" to "ft" rewrite as for XY units.
            if (units.StartsWith("feet"))
            {
                units = String.Format("ft{0}",units.Substring(4).Trim());
            }

            //scaling factor to apply to units to get metres
            if (!GetDoubleParameter(header, 2001, 56, 24, out unitsFactor))
                return false;

            //Done
            return true;
        }

        /// <summary>
        /// Read P190 header block and extract XY projection information
        /// </summary>
        /// <param name="header">Header detail</param>
        /// <param name="ipj">GX projection it to create</param>
        private void GetProjectionInfo(string header, CIPJ ipj)
        {
            //get projection code (H1800)
            string projectionCode;
            // If any required record is missing or unparsable, the projection is left as it was
            // when passed in.
            if (!GetParameter(header, 1800, 32, 3, out projectionCode))
                return;

            int nProjectionCode;
            if (!Int32.TryParse(projectionCode, out nProjectionCode))
                return;

            //Projection datum
            string datum=String.Empty;
            if (!GetParameter(header, 1400, 32,12,out datum))
                return;

            //for WGS remove the dash (WGS-XY->WGS XY)
            if (datum.StartsWith("WGS-"))
            {
                // "WGS-84" becomes "WGS 84".
                datum = String.Format("WGS {0}",datum.Substring(4));
            }

            //Default units
            string unitString = String.Empty;
            if (!GetUnits(header, out unitString))
                return;

            //default parameters
            string UTMZone = String.Empty;
            string projectionName = String.Empty;
            string projectionMethod = String.Empty;
            string projectionExtraParams = String.Empty;

            string[] utmcoords;

            //Derrived projection from projection code (1800)
            switch (nProjectionCode)
            {
                //UTM projection (zonal)
                case 1:
                case 2:
                    //UTM zone from UKOOA P1/90 9155 (H1900)
                    if (!GetParameter(header,1900,32,48,out projectionExtraParams))
                        return;
                    
                    //UTM zone format 'NN H'
                    utmcoords = projectionExtraParams.Split(' ');
                    // The zone text is split on spaces. The first part is the zone number, and the
                    // first letter of the second part is the hemisphere. For "31 N" this gives
                    // "31N" and a method of "UTM zone 31N". A value with no space makes
                    // utmcoords[1] throw.
                    UTMZone = String.Format("{0}{1}",utmcoords[0].Trim(),utmcoords[1].Substring(0,1)); 
                    projectionMethod = String.Format("UTM zone {0}",UTMZone);
                    break;

                //not yet supported projections
                case 3:
                    // Codes 3 to 11 are named only for the warning message. No projection is built
                    // for them.
                    projectionName = this._("Transverse Mercator (North Oriented)");
                    break;

                case 4:
                    projectionName = this._("Transverse Mercator (South Oriented)");
                    break;

                case 5:
                    projectionName = this._("Lambert Conic Conformal, one standard parallel");
                    break;

                case 6:
                    projectionName = this._("Lambert Conic Conformal, two standard parallels");
                    break;

                case 7:
                    projectionName = this._("Mercator");
                    break;

                case 8:
                    projectionName = this._("Cassini-Soldner");
                    break;

                case 9:
                    projectionName = this._("Skew Orthomorphic");
                    break;

                case 10:
                    projectionName = this._("Stereographic");
                    break;

                case 11:
                    projectionName = this._("New Zealand Map Grid");
                    break;

                default:
                    projectionName = this._("Unknown");
                    break;
            }

            //issue a warning on a projection that has not yet been added to the import code
            if (!String.IsNullOrEmpty(projectionName))
            {
                if (callerInteractive == 1 && !projectionWarningIssued)
                {
                    string message = String.Format(this._("The projection method \"{0}\" is not currently supported on import. Please set up XY channel projection manually"), projectionName);
                    MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    projectionWarningIssued = true;
                }
                return;
            }

            //Initialize output projection.
            ipj.iSetGXF("", datum, projectionMethod, unitString, "");
        }

        /// <summary>
        /// Create a DateTime channel for the data in a gdb
        /// </summary>
        /// <param name="db">GX database</param>
        /// <param name="date">The date of which the data is captured</param>
        private void CreateDateTimeChannel(CDB db, double date)
        {
            int nDayChan = -1;
            int nTimeChan = -1;
            try
            {
                nDayChan = db.FindChan("Day");
                nTimeChan = db.FindChan("Time");

                // Day and Time are read by the expression, so they are locked before the math
                // runs.
                db.LockSymb(nDayChan, 1, -1);
                db.LockSymb(nTimeChan, 1, -1);

                int nDateChan = db.FindChan("Date");

                //create Date channel...
                if (nDateChan == -1)
                {
                    nDateChan = db.CreateSymb("Date", 2, 1, 5);

                    //lock it
                    db.LockSymb(nDateChan, 1, -1);
                }
                else
                    //...or lock if it already exists
                    db.LockSymb(nDateChan, 1, -1);

                //set the Date channel as a date field
                db.SetChanFormat(nDateChan, 3);

                //width of the Date field
                db.SetChanWidth(nDateChan, 11);

                //create DateTime channel
                int nDateTimeChan = db.FindChan("DateTime");
                if (nDateTimeChan == -1)
                {
                    nDateTimeChan = db.CreateSymb("DateTime", 2, 1, 5);

                    //lock it
                    db.LockSymb(nDateTimeChan, 1, -1);
                }
                else
                    //...or lock if it already exists
                    db.LockSymb(nDateTimeChan, 1, -1);

                //set width of the DateTime field
                db.SetChanWidth(nDateTimeChan, 13);
                db.SetChanDecimal(nDateTimeChan, 7);

                //unprotect DateTime channel
                int nProtectDateTime = db.iGetChanProtect(nDateTimeChan);
                // The DateTime and Time channels are unprotected so the expression can write them.
                // Their previous states are kept so they can be restored for an existing database.
                db.SetChanProtect(nDateTimeChan, 0);

                //unprotect Time channel
                int nProtectTime = db.iGetChanProtect(nTimeChan);
                db.SetChanProtect(nTimeChan, 0);

                //length of the year - this makes adjustment for leep year
                int daysInYear = isLeapYear(date) ? 366 : 365;

                /*to calculate fractional date divide time by 24 (hours) and divide days by 365 or 366 (hours)*/
                string csTimeCalc = String.Format("DateTime=(Day - 1.0 + Time/24)/{1} + {0};", date, daysInYear);

                // Date is the same formula without the time of day. Day 61 of 2020 gives 60 / 366
                // + 2020 ≈ 2020.1639.
                csTimeCalc = String.Format("{0} Date=(Day - 1.0)/{2} + {1};", csTimeCalc, date, daysInYear);


                using (CLST lst = CLST.Create(128))
                using (Ixritra.Desktop.GXNet.CEXP expN = Ixritra.Desktop.GXNet.CEXP.Create(db, csTimeCalc, 256))
                {
                    // Only the selected lines are processed, one Math pass per line.
                    db.SelectedLineLST(lst);
                    int nrItemsLst = lst.iSize();
                    int ii = 0;

                    for (ii = 0; ii < nrItemsLst; ii++)
                    {
                        string lineName = String.Empty;
                        int nLine = -1;

                        lst.GtSymbItem(ii, ref lineName, ref nLine);

                        CSYS.ProgName(String.Format(this._("Processing line; {0}"), lineName), 0);
                        CSYS.ProgUpdateL(ii, nrItemsLst);
                        // A stop request cancels mid-loop. Lines already processed keep their new
                        // values.
                        if (CSYS.iCheckStop() == 1)
                            CSYS.Cancel();

                        Ixritra.Desktop.GXNet.CDU.Math(db, nLine, expN);
                    }
                }

                // A new database gets DateTime protected. An existing one gets DateTime and Time
                // returned to their earlier protection.
                if (isNewDB)
                {
                    //protect DateTime
                    db.SetChanProtect(nDateTimeChan, 1);
                }
                else
                {
                    //restore protect status
                    db.SetChanProtect(nDateTimeChan, nProtectDateTime);
                    db.SetChanProtect(nTimeChan, nProtectTime);

                }
            }
            finally
            {
                //unlock all channels locked by this metod
                db.UnLockAllSymb();
            }
        }

        private bool isLeapYear(double date)
        {
            // Only the whole-year part decides the leap year, so 2020.7 is treated as 2020.
            date = Math.Floor(date);

            // Gregorian rule: divisible by 4, except centuries unless divisible by 400. 2024 and
            // 2000 are leap years; 1900 is not.
            if (date % 4 != 0)
                return false;

            if (date % 100 != 0)
                return true;

            if (date % 400 != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Create an RL (minus bathymetry) channel based on Bathymetry channel
        /// </summary>
        /// <param name="db">GX database</param>
        private void CreateRLChannel(CDB db, string depthUnits, double depthUnitsFactor)
        {
            int nBathyChan = -1;
            try
            {
                //Find the Bathymetry channel
                nBathyChan = db.FindChan("Bathymetry");
                db.LockSymb(nBathyChan, 1, -1);

                //Set unit information for Bathymetry;
                db.SetChanUnit(nBathyChan, depthUnits);

                //create RL channel...
                int nRLChan = db.FindChan("Elevation");
                if (nRLChan == -1)
                {
                    nRLChan = db.CreateSymb("Elevation", 2, 1, 5);
                }
                //...and lock it
                db.LockSymb(nRLChan, 1, -1);

                //set width and decimal points
                db.SetChanWidth(nRLChan, 9);
                db.SetChanDecimal(nRLChan, 2);

                //set units for RL
                db.SetChanUnit(nRLChan, depthUnits);

                /*Formula to convert Baty to Geodetic*/
                string csTimeCalc = "Elevation=-Bathymetry;";

                using (CLST lst = CLST.Create(128))
                using (Ixritra.Desktop.GXNet.CEXP expN = Ixritra.Desktop.GXNet.CEXP.Create(db, csTimeCalc, 256))
                {
                    db.SelectedLineLST(lst);

                    int nrItemsLst = lst.iSize();
                    int ii = 0;

                    for (ii = 0; ii < nrItemsLst; ii++)
                    {
                        string lineName = String.Empty;
                        int nLine = -1;

                        lst.GtSymbItem(ii, ref lineName, ref nLine);

                        CSYS.ProgName(String.Format(this._("Processing line; {0}"), lineName), 0);
                        CSYS.ProgUpdateL(ii, nrItemsLst);
                        if (CSYS.iCheckStop() == 1)
                            CSYS.Cancel();

                        Ixritra.Desktop.GXNet.CDU.Math(db, nLine, expN);
                    }
                }
            }
            finally
            {
                db.UnLockAllSymb();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // Setting None keeps the dialog open after a failed validation.
                    DialogResult = DialogResult.None;
                    return;
                }

                // Saves the chosen files to the IMPORT_P190 settings group only after validation
                // passes.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception exception)
            {
                if (exception.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(exception.Message,
                                                    this.Text,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // Clears the pending error so the dialog can be retried.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportP190));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.fileControl = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileControl
            // 
            resources.ApplyResources(this.fileControl, "fileControl");
            this.fileControl.BrowseListItems = null;
            this.fileControl.ErrorProviderBuddy = null;
            this.fileControl.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.P190FILES};
            this.fileControl.INIComponent = null;
            this.fileControl.MultipleFiles = true;
            this.fileControl.Name = "fileControl";
            this.fileControl.RequiredFileExtension = "";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.fileControl;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IMPORT_P190";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileControl;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // ImportP190
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileControl);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.ixritra_gx_gravity_importP190";
            this.Name = "ImportP190";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
