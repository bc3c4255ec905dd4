/*
 * Merges bathymetry from a second database into the selected lines of the current database by
 * matching values of a reference channel in each. InitializeForm fills the channel lists.
 * Validation runs from the OK button, or from Execute when no dialog was shown. It reads every
 * line of the bathymetry database into cached time and value vectors, rejects lines whose time
 * ranges overlap, and sorts the lines by start time. Execute then goes through each selected line,
 * gathers the cached lines whose ranges meet that line's widened range, and looks up a bathymetry
 * value for each reference time, writing the result to a channel it creates. Run ties these steps
 * together, and the caches stay owned by the form until the next import or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using System.IO;
using System.ComponentModel;
using Ixritra.Desktop;


namespace Ixritra.GX.Gravity
{
    /// <summary>
    /// The combo boxes hold channel symbols as their values, which ImportBathymetry and Execute
    /// parse back to integers with Int32.Parse.
    /// </summary>
    [Translation("gravity","GX")]
    public class BathymetryCrossDatabaseLookup : BaseForm
    {
        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControl1;
        private FileEditControl bathymetryDatabase;
        /// <summary>
        /// Binds the controls to the MERGE_BATHYMETRY parameters; RefreshControls fills them and
        /// SyncDiskToMatchCurrentControls writes them back.
        /// </summary>
        private INI ini;
        private LabelControl labelControl4;
        private ComboBoxControl bathymetryChannel;
        private LabelControl labelControl3;
        private ComboBoxControl gravityReferenceChannel;
        private LabelControl labelControl2;
        private ComboBoxControl bathymetryReferenceChannel;
        private LabelControl labelControl6;
        /// <summary>
        /// Search window in seconds, stored as SEARCH_WINDOW and converted to years in Execute.
        /// </summary>
        private EditRealControl searchRadius;

        /// <summary>
        /// Name of the database that is current when InitializeForm runs; used by the
        /// self-reference checks and reloaded by Execute and ImportBathymetry.
        /// </summary>
        String currentDB = String.Empty;

        /// <summary>
        /// Keeps the file-change handler idle until InitializeForm has finished its own setup;
        /// cleared in a finally block.
        /// </summary>
        bool isConstructing = true;

        /// <summary>
        /// Set by a successful bValidateDialog so that Execute does not import the bathymetry a
        /// second time after an interactive OK.
        /// </summary>
        bool imported = false;

        /// <summary>
        /// Line symbols of the bathymetry database in ascending start time; Execute's scan depends
        /// on this order to stop early.
        /// </summary>
        List<int> LinesInOrder = new List<int>();

        /// <summary>
        /// First reference time of each bathymetry line after dummy removal, keyed by line symbol.
        /// </summary>
        Dictionary<int, double> StartTime = new Dictionary<int, double>();

        /// <summary>
        /// Last reference time of each bathymetry line after dummy removal, keyed by line symbol.
        /// </summary>
        Dictionary<int, double> EndTime = new Dictionary<int, double>();

        /// <summary>
        /// Line names, kept only for the overlap error message.
        /// </summary>
        Dictionary<int, string> LineName = new Dictionary<int, string>();

        /// <summary>
        /// Reference-time VVs per line, owned by this form and disposed in ImportBathymetry and
        /// Dispose.
        /// </summary>
        Dictionary<int, CVV> Times = new Dictionary<int, CVV>();

        /// <summary>
        /// Bathymetry-value VVs per line, entry for entry aligned with the matching Times VV.
        /// </summary>
        Dictionary<int, CVV> Bathymetry = new Dictionary<int, CVV>();

        /// <summary>
        /// Default constructor wit no arguments for non-visible use of database lookup Dialog.
        /// Call <see cref="Run"/> to launch the dialog, visibly, or to execute the dialog non-visibly.
        /// </summary>
        public BathymetryCrossDatabaseLookup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used when the dialog is constructed from within GX code.
        /// </summary>
        /// <param name="pGeo">pointer to unmanaged C++ _GX_GEO struct</param>
        public BathymetryCrossDatabaseLookup(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The VVs cached by ImportBathymetry belong to this form, so they are released
            // together with the designer components, only when disposing and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
                foreach (var pair in Times)
                {
                    CVV cvv = pair.Value;
                    cvv.Dispose();
                }
                foreach (var pair in Bathymetry)
                {
                    CVV cvv = pair.Value;
                    cvv.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the dialog, and its controls
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            try
            {
                // get the currently loaded database
                CEDB currentCEDB = CEDB.Current();
                // currentDB must be set before the setup steps, since the channel list and the
                // self-reference checks both read it.
                currentCEDB.IGetName(ref currentDB);

                //set up the channel controls for the current database
                SetupCurrentDatabase();

                //initialize the INI
                ini.RefreshControls();


                // set reference database to the selected file in INI or pick the first database from the list (if file not found)
                SetupReferenceDatabase();
                // Copies the gravity reference channel name into the bathymetry reference channel
                // only if the latter is still empty after setup.
                SetDefaultBathymetryReferenceChannel();
            }
            finally
            {
                // In finally so the file-change handler starts working even if setup throws.
                isConstructing = false;
            }

            base.InitializeForm();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Overridden in order to cross-register additional control validations for specific channels and files.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool valid = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                valid = false;

            // The database checks and the import run only when base validation passed.
            if (valid)
            {
                // The chosen file is rejected if it matches the current database either by its
                // full name or by the relative form from CSYS.IRelativeFileName, both compared
                // without regard to case.
                string db = bathymetryDatabase.strFilePath();
                string errMsg;

                // check that the extra database is not the same as the current database
                if (db.Equals(currentDB, StringComparison.InvariantCultureIgnoreCase))
                {
                    errMsg = _("The current database cannot be selected as the bathymetry database.");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(bathymetryDatabase, errMsg);
                    strINIError += bathymetryDatabase.FormatINIErrorString(errMsg);
                    return false;
                }


                String relativeDB = String.Empty;
                CSYS.IRelativeFileName(currentDB, ref relativeDB);

                if (db.Equals(relativeDB, StringComparison.InvariantCultureIgnoreCase))
                {
                    errMsg = _("The current database cannot be selected as the bathymetry database.");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(bathymetryDatabase, errMsg);
                    strINIError += bathymetryDatabase.FormatINIErrorString(errMsg);
                    return false;
                }


                // process it
                if (!ImportBathymetry(db, out errMsg))
                {
                    // The message from ImportBathymetry, such as an overlap between two named
                    // lines, goes to the error provider and into the INI error text.
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(bathymetryDatabase, errMsg);

                    strINIError += bathymetryDatabase.FormatINIErrorString(errMsg);
                    return false;
                }
                else
                {
                    // A successful import with zero lines, for instance from a database with no
                    // lines, still fails, since Execute would have nothing to look up.
                    if (LinesInOrder.Count == 0)
                    {
                        errMsg = _("The bathymetry data could not be set up for merging. Either no data is available, or lines have overlapping times.");
                        if (bUseErrorProvider)
                            ControlErrorProvider.SetError(bathymetryDatabase, errMsg);

                        strINIError += bathymetryDatabase.FormatINIErrorString(errMsg);
                        return false;
                    }
                }

                imported = true;

            }

            return valid;
        }

        /// <summary>
        /// This is the main launch method where the dialog is instantiated, either visible or non-visible.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which shows no dialog, goes straight on
            // to Execute.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                // run visibly if interactive
                if (CSYS.iInteractive() != 0)
                    result = ShowDialog();
            }
            catch (ApplicationException err)
            {
                // used for program flow, but not a true error
                if (err.Message.Length > 0)
                    CSYS.Abort(err.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception exception)
            {
                // comes here from InitializeForm
                CSYS.Abort(CreateGXFailureMessage(exception.Message));
            }

            // An ApplicationException with an empty message becomes Cancel and skips Execute; any
            // other setup exception has already been passed to CSYS.Abort.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception exc)
                {
                    // An exception with an empty message is dropped without an abort.
                    if (exc.Message.Length > 0)
                        CSYS.Abort(exc.Message);
                }
            }
        }

        /// <summary>
        /// Dialog code to run if OK is hit
        /// </summary>
        private void Execute()
        {
            string strINIError = string.Empty;

            // In a non-interactive run the OK handler never ran, so validation and the import
            // happen here, and a failure passes the gathered INI error text to CSYS.Abort.
            if (!imported)
            {
                if (!bValidateDialog(ref strINIError, false))
                    CSYS.Abort(strINIError);
            }

            double searchWindow = this.searchRadius.dGetValue();


            // The current database stays locked for the whole run and is unlocked in finally,
            // after which the output channel is loaded.
            CEDB db = CEDB.Load(currentDB);
            CDB cdb = null;
            try
            {
                cdb = db.Lock();

                // The gravity reference combo value is a channel symbol; the output channel takes
                // the name chosen in the bathymetry channel combo and its symbol comes from
                // CreateSymb in the current database.
                int referenceChannelSymbol = Int32.Parse(gravityReferenceChannel.strGetValue());
                int gdbChannelSymbol = cdb.CreateSymb(bathymetryChannel.strGetName(), 2, 1, 5);

                // The reference and output channels are locked with different mode arguments;
                // UnLockAllSymb in finally releases both.
                cdb.LockSymb(referenceChannelSymbol, 0, -1);
                cdb.LockSymb(gdbChannelSymbol, 1, -1);

                // process all selected lines
                using (CLST lstLines = CLST.Create(128))
                {
                    // Only the lines selected in the current database are processed.
                    cdb.SelectedLineLST(lstLines);

                    int totalLines = lstLines.iSize();

                    for (int line = 0; line < totalLines; line++)
                    {
                        CSYS.ProgUpdateL(line, totalLines);

                        using (CVV dbTimeVV = CVV.Create(1, 0))
                        using (CVV dbBathyVV = CVV.Create(1, 0))
                        {

                        int iLine = lstLines.iGetInt(1, line);
                        cdb.GetChanVV(iLine, referenceChannelSymbol, dbTimeVV);

                        // find gx dummy value
                        int iDummy = CVVU.iFindDummy(dbTimeVV, 0, 1, 0, -1);

                        // The two iFindDummy calls differ only in their second argument and give
                        // the indices read below as the line's start and end times; a -1 from the
                        // first leaves the line unwritten.
                        int iErr = CVVU.iFindDummy(dbTimeVV, 1, 1, 0, -1);

                        if (iDummy != -1)
                        {
                            double start = dbTimeVV.rGetReal(iDummy);
                            double end = dbTimeVV.rGetReal(iErr);

                            // Convert the search window from seconds to years and widen the time range by it
                            double dSearchWindow = searchWindow / 86400 / (isLeapYear(start) ? 366 : 365);

                            // The leap test takes the integer part of start as a year, so times
                            // are handled as decimal years. With the default 10 seconds and a
                            // start of 2021.5, dSearchWindow is 10 / 86400 / 365 ≈ 3.17e-7, and
                            // each end of the range moves out by that much.
                            start = start - dSearchWindow;
                            end = end + dSearchWindow;

                            using (CVV compiledTimes = CVV.Create(1, 0))
                            {
                                using (CVV compiledMeasurements = CVV.Create(1, 0))
                                {
                                    using (CVV indicesVV = CVV.Create(1, 0))
                                    {
                                        using (CVV intermediateBathyVV = CVV.Create(1, 0))
                                        {
                                            foreach (int x in LinesInOrder)
                                            {
                                                double checkstart = StartTime[x];
                                                double checkend = EndTime[x];

                                                if ((checkend < start))
                                                    continue;
                                                else if (checkstart > end)
                                                    break;

                                                // Appending both vectors in the same order keeps
                                                // compiledTimes and compiledMeasurements aligned
                                                // entry for entry, with lines in start-time order.
                                                compiledTimes.Append(Times[x]);
                                                compiledMeasurements.Append(Bathymetry[x]);
                                            }


                                            // SetupIndex relates each time in dbTimeVV to
                                            // positions in compiledTimes, with dSearchWindow
                                            // passed as the window. LookupIndex reads
                                            // compiledMeasurements through those indices into
                                            // dbBathyVV, which becomes this line's output channel.
                                            compiledTimes.SetupIndex(dbTimeVV, indicesVV, 4, dSearchWindow);
                                            compiledMeasurements.LookupIndex(indicesVV, dbBathyVV);
                                            cdb.PutChanVV(iLine, gdbChannelSymbol, dbBathyVV);
                                        }
                                    }
                                }
                            }
                        }
                        }
                    }
                }
            }
            finally
            {
                // Symbol locks are released before the database lock, and LoadChan runs only when
                // the lock was obtained.
                if (cdb != null)
                {

                    cdb.UnLockAllSymb();
                    db.UnLock();

                    db.LoadChan(bathymetryChannel.strGetName());
                }
            }
        }

        /// <summary>
        /// Applies the Gregorian leap-year rule to the integer part of a decimal year: 2024.3 gives
        /// true, 1900.0 gives false (divisible by 100 but not 400), and 2000.9 gives true.
        /// </summary>
        private bool isLeapYear(double date)
        {
            date = Math.Floor(date);

            if (date % 4 != 0) return false;
            else if (date % 100 != 0) return true;
            else if (date % 400 != 0) return false;
            else return true;
        }

        /// <summary>
        /// Clicked on OK button
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None overrides the button's own OK result and keeps the
            // dialog open. The INI is written to disk only after validation has passed, which also
            // leaves the import caches filled for Execute.
            try
            {
                // validate the dialog
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // sync disk files with actual control states
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception error)
            {
                // Any exception, including one thrown during the import, is shown in a message
                // box, CSYS.iClearErrAP is called, and the dialog stays open.
                if (error.Message.Length > 0)
                    MessageBox.Show(error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Wired to both Browsed and FileTextChanged. It is ignored during InitializeForm, which
        /// runs the same two steps itself once the INI has filled the controls.
        /// </summary>
        private void bathymetryDatabase_FileTextChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            SetupReferenceDatabase();
            SetDefaultBathymetryReferenceChannel();
        }

        /// <summary>
        /// Fills only an empty bathymetry reference channel, so a name already chosen is kept;
        /// nothing happens if the gravity reference channel is empty too.
        /// </summary>
        private void SetDefaultBathymetryReferenceChannel()
        {
            string gravityReferenceChannelString = gravityReferenceChannel.strGetName();

            string bathymetryReferenceChannelString = bathymetryReferenceChannel.strGetName();

            if (String.IsNullOrEmpty(bathymetryReferenceChannelString) &&
                !String.IsNullOrEmpty(gravityReferenceChannelString))
                bathymetryReferenceChannel.SetName(gravityReferenceChannelString);
        }

        /// <summary>
        /// Set up the controls initially for the current database
        /// </summary>
        void SetupCurrentDatabase()
        {
            LoadCurrentChannelControls();
        }

        /// <summary>
        /// Initialize the channel list controls
        /// </summary>
        void LoadCurrentChannelControls()
        {
            // Locks the current database only to read its channel list into the gravity reference
            // combo; the unlock in finally runs only if Lock returned.
            CEDB db = CEDB.Load(currentDB);

            CDB cdb = null;

            try
            {
                cdb = db.Lock();

                using (CLST lst = CLST.Create(128))
                {
                    cdb.ChanLST(lst);
                    gravityReferenceChannel.Init(lst, (int)ListItemEnum.Name);
                }
            }
            finally
            {
                if (cdb != null){
                    db.UnLock();
                }
            }
        }

        /// <summary>
        /// Set up the controls for the selected reference database
        /// </summary>
        void SetupReferenceDatabase()
        {
            // Both bathymetry combos are cleared and disabled first, so every early return below
            // leaves them empty until a usable file is picked.
            bathymetryChannel.Enabled = false;
            bathymetryReferenceChannel.Enabled = false;

            bathymetryChannel.Items.Clear();
            bathymetryReferenceChannel.Items.Clear();

            // must have a file
            string dbFile = bathymetryDatabase.strFilePath();
            // A blank or missing path returns without a message.
            if (String.IsNullOrEmpty(dbFile) || !File.Exists(dbFile))
                return;

            // not a reference to self
            if (dbFile.Equals(currentDB, StringComparison.InvariantCultureIgnoreCase))
            {
                // Unlike validation, the self-reference case shows a message box at once, both for
                // the full name and for the relative name.
                MessageBox.Show("The current database cannot be selected as the bathymetry database.",
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string relativeDB = String.Empty;
            CSYS.IRelativeFileName(currentDB, ref relativeDB);

            if (dbFile.Equals(relativeDB, StringComparison.InvariantCultureIgnoreCase))
            {
                MessageBox.Show("The current database cannot be selected as the bathymetry database.",
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadReferenceChannelControls(dbFile);
        }

        /// <summary>
        /// Initialize the channel list controls
        /// </summary>
        /// <param name="dbFile">Bathymetry database file</param>
        void LoadReferenceChannelControls(string dbFile)
        {
            // A database already loaded in the session is locked through its CEDB; otherwise it is
            // opened with CDB.Open, and the finally block unlocks or disposes to match.
            bool isLoaded = (CEDB.iLoaded(dbFile) == 1); // EDB already loaded?

            CEDB db = null;
            CDB cdb = null;

            if (isLoaded)
            {
                db = CEDB.Load(dbFile);
                cdb = db.Lock();
            }
            else
            {
                cdb = CDB.Open(dbFile, _n("Super"), "");
            }

            try
            {
                using (CLST lst = CLST.Create(128))
                {
                    cdb.ChanLST(lst);
                    // Both combos get the same channel list, since the value and reference
                    // channels come from the same database.
                    bathymetryChannel.Init(lst, (int)ListItemEnum.Name);
                    bathymetryReferenceChannel.Init(lst, (int)ListItemEnum.Name);
                    bathymetryChannel.Enabled = true;
                    bathymetryReferenceChannel.Enabled = true;
                }
            }
            finally
            {
                if (cdb != null)
                {
                    if (isLoaded)
                    {
                        db.UnLock();
                    }
                    else
                    {
                        cdb.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Imports channel data from database.
        /// </summary>
        /// <returns>True if it succeeds, false if it fails.</returns>
        bool ImportBathymetry(string dbFile, out string errMsg)
        {
            // Earlier caches are disposed and cleared first, so each import starts from empty.
            errMsg = string.Empty;

            foreach (var pair in Times)
                pair.Value.Dispose();
            foreach (var pair in Bathymetry)
                pair.Value.Dispose();
            StartTime.Clear();
            EndTime.Clear();
            LineName.Clear();
            Times.Clear();
            Bathymetry.Clear();
            LinesInOrder.Clear();

            // Opened the same way as in LoadReferenceChannelControls, and released to match in
            // finally.
            bool isLoaded = (CEDB.iLoaded(dbFile) == 1); // EDB already loaded?

            CEDB db = null;
            CDB cdb = null;

            if (isLoaded)
            {
                db = CEDB.Load(dbFile);
                cdb = db.Lock();
            }
            else
            {
                cdb = CDB.Open(dbFile, _n("Super"), "");
            }

            try
            {
                CSYS.Progress(1);
                CSYS.ProgName(_("Scanning bathymetry"), 1);

                // Both combo values are channel symbols in the bathymetry database; they are
                // locked for reading and released by UnLockAllSymb in finally.
                int referenceChannelSymbol = Int32.Parse(this.bathymetryReferenceChannel.strGetValue());

                int valueChannelSymbol = Int32.Parse(this.bathymetryChannel.strGetValue());

                cdb.LockSymb(referenceChannelSymbol, 0, -1);
                cdb.LockSymb(valueChannelSymbol, 0, -1);

                using (CLST lstLines = CLST.Create(128))
                {
                    using (CVV lineOrder = CVV.Create(1, 0))
                    {
                        cdb.LineLST(lstLines);

                        int totalLines = lstLines.iSize();

                        lineOrder.SetLen(totalLines);

                        for (int line = 0; line < totalLines; line++)
                        {
                            CSYS.ProgUpdateL(line, totalLines);

                            // Not disposed here: once stored in Times and Bathymetry they are
                            // owned by the form until the next import or Dispose.
                            CVV dbTimeVV = CVV.Create(1, 0);
                            CVV dbValueVV = CVV.Create(1, 0);

                            int lineHandle = -1;
                            string lineName = string.Empty;

                            // Gives the line name for messages and the line symbol used as the key
                            // of every cache.
                            lstLines.GtSymbItem(line, ref lineName, ref lineHandle);

                            cdb.GetChanVV(lineHandle, referenceChannelSymbol, dbTimeVV);

                            cdb.GetChanVV(lineHandle, valueChannelSymbol, dbValueVV);

                            dbValueVV.ReFidVV(dbTimeVV); // Conform VV's to same FID space before dummy removal. Safe since both vv's are the same REAL type 

                            // Removes dummies from the two VVs together, so each remaining time
                            // keeps its value.
                            CVVU.RemoveDummy2(dbTimeVV, dbValueVV);

                            int iErr = dbTimeVV.iLength() - 1;

                            // start and end are the first and last remaining times, at index 0 and
                            // length - 1.
                            double start = dbTimeVV.rGetReal(0);
                            double end = dbTimeVV.rGetReal(iErr);

                            foreach (var startSorted in StartTime)
                            {
                                double checkstart = (double)startSorted.Value;

                                double checkend = (double)EndTime[startSorted.Key];

                                if (start <= checkend && end >= checkstart)
                                {
                                    errMsg = string.Format(_("Lines {0} and {1} contain overlapping reference times."), lineName, LineName[startSorted.Key]);
                                    return false;
                                }
                            }

                            // Dictionary.Add throws if a line symbol repeats.
                            StartTime.Add(lineHandle, start);
                            EndTime.Add(lineHandle, end);

                            LineName.Add(lineHandle, lineName);
                            Times.Add(lineHandle, dbTimeVV);
                            Bathymetry.Add(lineHandle, dbValueVV);
                        }
                    }
                }

                // LinesInOrder lists line symbols by ascending start time, the order Execute's
                // skip-and-break scan needs.
                foreach (var pair in StartTime.OrderBy(key => key.Value))
                {
                    LinesInOrder.Add(pair.Key);
                }
            }
            finally
            {
                if (cdb != null)
                {
                    cdb.UnLockAllSymb();
                    if (isLoaded)
                        db.UnLock();
                    else
                        cdb.Dispose();
                }

                // Runs on every exit, after the bathymetry database has been released.
                CEDB.Load(currentDB);
            }

            return true;
        }

        /// <summary>
        /// Designer layout. The INI group MERGE_BATHYMETRY stores FILE, REFERENCE_SOURCE and
        /// REFERENCE_DESTINATION (both defaulting to "DateTime"), CHANNEL (defaulting to
        /// "Elevation"), and SEARCH_WINDOW (defaulting to 10). searchRadius must be greater than
        /// zero.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BathymetryCrossDatabaseLookup));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            this.searchRadius = new Ixritra.GX.Controls.EditRealControl();
            this.bathymetryDatabase = new Ixritra.GX.Controls.FileEditControl();
            this.bathymetryReferenceChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.gravityReferenceChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.bathymetryChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchRadius
            // 
            this.searchRadius.ErrorProviderBuddy = null;
            resources.ApplyResources(this.searchRadius, "searchRadius");
            this.searchRadius.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.searchRadius.INIComponent = null;
            this.searchRadius.MaximumLength = 32767;
            this.searchRadius.MinimumValue = 0D;
            this.searchRadius.MinimumValueInclusive = false;
            this.searchRadius.Name = "searchRadius";
            this.searchRadius.Value = -1E+32D;
            // 
            // bathymetryDatabase
            // 
            resources.ApplyResources(this.bathymetryDatabase, "bathymetryDatabase");
            this.bathymetryDatabase.BrowseListItems = null;
            this.bathymetryDatabase.ErrorProviderBuddy = null;
            this.bathymetryDatabase.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Database};
            this.bathymetryDatabase.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.bathymetryDatabase.INIComponent = null;
            this.bathymetryDatabase.MultipleFiles = true;
            this.bathymetryDatabase.Name = "bathymetryDatabase";
            this.bathymetryDatabase.RequiredFileExtension = "";
            this.bathymetryDatabase.Browsed += new System.EventHandler(this.bathymetryDatabase_FileTextChanged);
            this.bathymetryDatabase.FileTextChanged += new System.EventHandler(this.bathymetryDatabase_FileTextChanged);
            // 
            // bathymetryReferenceChannel
            // 
            this.bathymetryReferenceChannel.DataSource = null;
            this.bathymetryReferenceChannel.DefaultValue = "";
            resources.ApplyResources(this.bathymetryReferenceChannel, "bathymetryReferenceChannel");
            this.bathymetryReferenceChannel.ErrorProviderBuddy = null;
            this.bathymetryReferenceChannel.Force = true;
            this.bathymetryReferenceChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.bathymetryReferenceChannel.INIComponent = null;
            this.bathymetryReferenceChannel.Name = "bathymetryReferenceChannel";
            this.bathymetryReferenceChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.bathymetryReferenceChannel.Required = true;
            // 
            // gravityReferenceChannel
            // 
            this.gravityReferenceChannel.DataSource = null;
            this.gravityReferenceChannel.DefaultValue = "";
            this.gravityReferenceChannel.ErrorProviderBuddy = null;
            resources.ApplyResources(this.gravityReferenceChannel, "gravityReferenceChannel");
            this.gravityReferenceChannel.Force = true;
            this.gravityReferenceChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.gravityReferenceChannel.INIComponent = null;
            this.gravityReferenceChannel.Name = "gravityReferenceChannel";
            this.gravityReferenceChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.gravityReferenceChannel.Required = true;
            // 
            // bathymetryChannel
            // 
            this.bathymetryChannel.DataSource = null;
            this.bathymetryChannel.DefaultValue = "";
            resources.ApplyResources(this.bathymetryChannel, "bathymetryChannel");
            this.bathymetryChannel.ErrorProviderBuddy = null;
            this.bathymetryChannel.Force = true;
            this.bathymetryChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.bathymetryChannel.INIComponent = null;
            this.bathymetryChannel.Name = "bathymetryChannel";
            this.bathymetryChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.bathymetryChannel.Required = true;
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
            this.labelControl1.BuddyControl = this.bathymetryDatabase;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "MERGE_BATHYMETRY";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.searchRadius;
            realParameter1.DefaultValue = 10D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "SEARCH_WINDOW";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.bathymetryDatabase;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            stringParameter2.BuddyControl = this.bathymetryReferenceChannel;
            stringParameter2.DefaultValue = "DateTime";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "REFERENCE_SOURCE";
            stringParameter3.BuddyControl = this.gravityReferenceChannel;
            stringParameter3.DefaultValue = "DateTime";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "REFERENCE_DESTINATION";
            stringParameter4.BuddyControl = this.bathymetryChannel;
            stringParameter4.DefaultValue = "Elevation";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "CHANNEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4};
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.bathymetryReferenceChannel;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.gravityReferenceChannel;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.bathymetryChannel;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.searchRadius;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // BathymetryCrossDatabaseLookup
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.searchRadius);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.bathymetryChannel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.gravityReferenceChannel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.bathymetryReferenceChannel);
            this.Controls.Add(this.bathymetryDatabase);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_gravity_BathymetryCrossDatabaseLookup";
            this.Name = "BathymetryCrossDatabaseLookup";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
