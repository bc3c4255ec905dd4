/*
 * Drives a dialog that exports RES and/or IP data from the current database line by line into OBS
 * files, optional TOPO DAT files and optional .inp control files, in a version 3 or version 5
 * layout. Run fills m_hChanLST from the database, initializes the form, shows it when interactive,
 * and then calls Execute. Execute revalidates, locks the database and writes the files for each
 * chosen line. Validation checks the alphas text for the active version and, when interactive,
 * asks before overwriting; that check calls bFilesWillBeOverwritten, which rebuilds the same file
 * names Execute writes. The version radio buttons choose the V3 or V5 control writers, and the V5
 * writers turn each default/file/value radio group into a type code plus a string.
 */
using System;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.IP
{
    public partial class ExportUBC : BaseForm
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ExportUBC()
        {
            // m_hGxNet is not assigned here; only the IntPtr overload creates the CGXNETCore
            // wrapper that Dispose releases.
            InitializeComponent();
        }

        /// <summary>
        /// Oasis montaj constructor.
        /// </summary>
        /// <param name="pGeo">Pointer to oasis montaj session.</param>
        public ExportUBC(IntPtr pGeo)
        {
            // Wraps the session pointer in a CGXNETCore that this form owns and releases in
            // Dispose.
            m_hGxNet = new CGXNETCore(pGeo);
            InitializeComponent();
        }

        /// <summary>
        /// Dispose temporary files.
        /// </summary>
        /// <param name="disposing">True to dispose contents, otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // Locking the instance makes the release and the nulling of m_hGxNet one step. Because
            // the field is nulled, a second Dispose call skips the wrapper instead of disposing it
            // again.
            lock (this)
            {
                if (null != m_hGxNet)
                {
                    m_hGxNet.Dispose();
                }
                m_hGxNet = null;
            }
            // Designer components are released only on the explicit disposing path, while the
            // session wrapper above is released on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        protected override void InitializeForm()
        {
            // The grow bracket opened here is closed by EndGrowFormDuringTranslation as the last
            // step, so every control set up below falls inside it.
            base.StartGrowFormDuringTranslation();
            base.TranslateControls();
            base.InitializeForm();

            // One list is filled, passed to a combo, cleared and refilled. The type items use the
            // same text for name and value, and ExportRES and ExportIP compare against those
            // values. The line values A, S and D are what Execute and bFilesWillBeOverwritten
            // test.
            using (CLST hLST = CLST.Create(20))
            {
                hLST.AddItem(TranslateForm._n("RES"), TranslateForm._n("RES"));
                hLST.AddItem(TranslateForm._n("IP"), TranslateForm._n("IP"));
                hLST.AddItem(TranslateForm._n("RES and IP"), TranslateForm._n("RES and IP"));
                // Index 0 selects the RES entry as the starting type.
                m_cmbType.Init(hLST, 0);

                hLST.Clear();
                hLST.AddItem(_("All lines"), "A");
                hLST.AddItem(_("Selected lines"), "S");
                hLST.AddItem(_("Displayed line"), "D");
                // Index 1 selects Selected lines as the starting line choice.
                m_cmbLines.Init(hLST, 1);
            }


            // All three data combos and the four error combos share m_hChanLST, which Run fills
            // from the current database before calling this method.
            m_cmbVoltageChannel.Init(m_hChanLST, 0);
            m_cmbCurrentChannel.Init(m_hChanLST, 0);
            m_cmbIPChannel.Init(m_hChanLST, 0);

            errorChannel_RES_V3.Init(m_hChanLST, 0);
            errorChannel_RES_V5.Init(m_hChanLST, 0);
            errorChannel_IP_V3.Init(m_hChanLST, 0);
            errorChannel_IP_V5.Init(m_hChanLST, 0);

            // The VERSION setting that Execute saves selects version 5 only when it is exactly
            // 5.0; any other stored value selects version 3.
            double version = CSYS.rGetReal(ini.GroupName, TranslateForm._n("VERSION"));
            if (version == 5.0)
                version5.Checked = true;
            else
                version3.Checked = true;

            // Order matters: controls are refreshed from the ini group first, then the V3 and V5
            // values are loaded and the V5 IP and RES controls are set up. Only after that are the
            // output directory requirement and the tabs derived from the resulting state.
            ini.RefreshControls();

            LoadV3FromINI();
            LoadV5FromINI();
            Setup_IP_V5_Controls();
            Setup_RES_V5_Controls();

            // With separate directories checked, the output directory is optional, because Execute
            // and bFilesWillBeOverwritten replace an empty value with "." before appending the
            // line name.
            m_DirOutput.Required = !separateDirectories.Checked;

            SetupTabs();

            base.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Validate the form.
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns>False if the form was not valid.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base validation runs first and returns at once on failure, so the alphas checks and
            // the overwrite prompt only see a form that passed it.
            bool valid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                return false;

            // valid can only be lowered by the alphas checks, never raised; a false result returns
            // before any file check or prompt.
            ValidateAlphasValues(ref valid, ref strINIError, bUseErrorProvider);

            if (!valid)
                return valid;

            // if any output files already exist, warn
            if (CSYS.iInteractive() == 1)
            {
                // A Yes answer is remembered in m_bAllowFilesToBeOverwritten, so later
                // validations, including the one Execute runs after the dialog closes, skip both
                // the file scan and the prompt.
                if (!m_bAllowFilesToBeOverwritten)
                {
                    // This scan locks the database to read the line list, and in script mode it
                    // aborts if Displayed line is chosen.
                    bool exist = bFilesWillBeOverwritten();
                    if (exist)
                    {
                        // A No answer sets valid to false but adds nothing to strINIError.
                        if (DialogResult.No == System.Windows.Forms.MessageBox.Show(_("One or more existing files will be overwritten. Do you wish to continue?"),
                                                                     _("UBC IP Export"),
                                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            valid = false;
                        else
                            m_bAllowFilesToBeOverwritten = true;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Picks the alphas controls of the active version and checks one for each chosen data
        /// type. With RES and IP both controls are checked, and each can append its own message to
        /// strINIError.
        /// </summary>
        private void ValidateAlphasValues(ref bool valid, ref string strINIError, bool bUseErrorProvider)
        {
            if (version3.Checked)
            {
                if (ExportRES())
                    ValidateAlphasValues(alphasValue_RES_V3, ref valid, ref strINIError, bUseErrorProvider);

                if (ExportIP())
                    ValidateAlphasValues(alphasValue_IP_V3, ref valid, ref strINIError, bUseErrorProvider);
            }
            else
            {
                if (ExportRES())
                    ValidateAlphasValues(alphasValue_RES_V5, ref valid, ref strINIError, bUseErrorProvider);

                if (ExportIP())
                    ValidateAlphasValues(alphasValue_IP_V5, ref valid, ref strINIError, bUseErrorProvider);
            }
        }

        /// <summary>
        /// A disabled alphas control is skipped entirely. The radio setup methods decide which
        /// controls are enabled.
        /// </summary>
        private void ValidateAlphasValues(EditStringControl alphasValue, ref bool valid, ref string strINIError, bool bUseErrorProvider)
        {
            if (!alphasValue.Enabled)
                return;

            // Splitting on single spaces keeps empty entries. So "1 1  1" with a double space
            // gives four tokens and fails the version 3 count check, and an empty field gives one
            // empty token that fails the parse below.
            string[] values = alphasValue.strGetValue().Split(' ');
            // Version 3 needs exactly three values. Version 5 accepts two or three, which the V5
            // writers later tell apart by token count to pick the type code.
            if (version3.Checked && values.Length != 3)
            {
                valid = false;
                string msg = _("Three space-separated numeric values are required for alphas, alphax and alphaz");
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(alphasValue, msg);
                strINIError = strINIError + alphasValue.FormatINIErrorString(msg);
                return;
            }
            else if (version5.Checked && (values.Length != 2 && values.Length != 3))
            {
                valid = false;
                string msg = _("Enter either two length scale values \"L_x and L_z\", or the three alpha values \"a_s a_x a_z\"");
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(alphasValue, msg);
                strINIError = strINIError + alphasValue.FormatINIErrorString(msg);
                return;
            }

            // Each token must parse with Double.TryParse under the current culture. The first
            // failure reports its 1-based position, for example Value 2 for "1 x 3", and stops
            // checking.
            for (int i = 0; i < values.Length; i++)
            {
                double number;
                if (!Double.TryParse(values[i], out number))
                {
                    valid = false;
                    string msg = string.Format(_("Value {0} could not be interpreted as a number."), i + 1);
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(alphasValue, msg);
                    strINIError = strINIError + alphasValue.FormatINIErrorString(msg);
                    return;
                }
            }
        }

        /// <summary>
        /// Control entry point.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // dr starts as OK. A failure while reading the channel list sets it to None, but
            // ShowDialog overwrites it when a current database exists and the session is
            // interactive. In non-interactive mode the controls are only refreshed from the ini
            // and dr stays as it was.
            DialogResult dr = DialogResult.OK;
            try
            {
                try
                {
                    // The database is locked only long enough to fill m_hChanLST with its channel
                    // names, which InitializeForm hands to the channel combos.
                    CEDB pCEDB = CEDB.Current();
                    CDB pCDB = pCEDB.Lock();
                    m_hChanLST = CLST.Create(128);
                    pCDB.ChanLST(m_hChanLST);
                    pCEDB.UnLock();
                }
                catch
                {
                    dr = DialogResult.None;
                }

                if (CEDB.iHaveCurrent() == 1)
                {
                    InitializeForm();
                    if (1 == CSYS.iInteractive())
                        dr = ShowDialog();
                    else
                        ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException that carries a message aborts with that message. One
                // with an empty message counts as a cancel and keeps Execute from running.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dr = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                // Any other exception aborts with its message wrapped by CreateGXFailureMessage.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // just do the work
            if (dr == DialogResult.OK)
            {
                try
                {
                    // Export errors abort only when they carry a message; an exception with an
                    // empty message ends Run without a report.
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
        /// Revalidates without the error provider and aborts with the collected text on failure.
        /// All settings are then read before the database is locked, so they stay fixed for the
        /// whole line loop.
        /// </summary>
        private void Execute()
        {
            string strINIError = string.Empty;
            if (!this.bValidateDialog(ref strINIError, false))
                CSYS.Abort(strINIError);

            string resVoltageChannel = m_cmbVoltageChannel.strGetName();
            string resCurrentChannel = m_cmbCurrentChannel.strGetName();
            string ipChannel = m_cmbIPChannel.strGetName();
            string resErrorChannel = string.Empty;
            string ipErrorChannel = string.Empty;

            string exportLines = m_cmbLines.strGetValue();
            string tmpDir = m_DirOutput.CurrentValue();

            // Kept as 0 or 1, and tested against 1 both when deciding on a derived reference
            // conductivity and inside the line loop.
            int writeControlFiles = m_cbWriteControlFiles.Checked ? 1 : 0;

            // These are set only when the reference conductivity must be derived from ResCalc. The
            // value -1 marks a channel that was never locked, and the finally block relies on it
            // to skip unlocking.
            bool bCreateRefCondVals = false;
            int refValueChannel = -1, refValueChannelQC = -1;

            // The chosen version is saved back to the VERSION setting that InitializeForm reads,
            // and is passed as 5.0 or 3.0 to the OBS exporters.
            double version = version5.Checked ? 5.0 : 3.0;
            CSYS.SetReal(ini.GroupName, TranslateForm._n("VERSION"), version);

            bool bResChosen = ExportRES();
            bool bIPChosen = ExportIP();

            // The error channel names come from the IP_EXPORT_UBC settings group, not from the
            // error channel combos. An empty name skips the existence check below and is passed to
            // the exporter as is.
            if (bResChosen)
                CSYS.GtString("IP_EXPORT_UBC", "ERROR_CHAN_RES", ref resErrorChannel);
            if (bIPChosen)
                CSYS.GtString("IP_EXPORT_UBC", "ERROR_CHAN_IP", ref ipErrorChannel);

            // "A" and "D" are tested case-insensitively; any other value, including "S", falls
            // through to the selected lines.
            bool bUseDisplayedLine = exportLines.Equals("D", StringComparison.OrdinalIgnoreCase);

            // Displayed line depends on the editor's current line, so it is rejected in script
            // mode before anything is locked.
            if (1 == CSYS.iScript())
            {
                if (bUseDisplayedLine)
                    CSYS.Abort(_("Line selection 'Displayed line' cannot be used in OM script mode."));
            }

            // Both handles stay null until set, so the finally block can tell whether Lock was
            // reached. The current line name and symbol are read before locking.
            CEDB pCEDB = null;
            CDB pCDB = null;
            try
            {
                pCEDB = CEDB.Current();
                string strCurLine = string.Empty;
                int displayedLineSymb = 0;
                if (bUseDisplayedLine)
                {
                    pCEDB.IGetCurLine(ref strCurLine);
                    displayedLineSymb = pCEDB.GetCurLineSymb();
                }

                pCDB = pCEDB.Lock();

                using (CLST hLines = CLST.Create(128))
                {
                    // Five work vectors are created once and reused for every line. Only rTopo is
                    // used on every line; the other four serve the derived reference conductivity.
                    using (CVV rResistivity = CVV.CreateExt(5, 0))
                    {
                        using (CVV rResistivityQC = CVV.CreateExt(5, 0))
                        {
                            using (CVV rConductivity = CVV.CreateExt(5, 0))
                            {
                                using (CVV rOnes = CVV.CreateExt(5, 0))
                                {
                                    using (CVV rTopo = CVV.CreateExt(5, 0))
                                    {
                                        using (CST hStats = CST.Create())
                                        {
                                            using (CIP hCIP = CIP.Create())
                                            {
                                                // if relative errors and no RefValueChannel, create RefVal from ResCalc
                                                if (bResChosen && writeControlFiles == 1)
                                                {
                                                    // The reference conductivity is derived from data
                                                    // when the V3 field, or the V5 field with its value
                                                    // button checked, holds -1e+32. Under V5 with the
                                                    // default or file button checked, it is never
                                                    // derived.
                                                    if ((version3.Checked && referenceConductivity_RES_V3.dGetValue() == -1e+32)
                                                        || (version5.Checked && referenceConductivityValueRadioButton_RES_V5.Checked &&
                                                            referenceConductivityValue_RES_V5.dGetValue() == -1e+32))
                                                    {
                                                        bCreateRefCondVals = true;
                                                        // ResCalc must exist for the derived value. Its
                                                        // symbol stays locked for the whole export, and
                                                        // QC_RES is also locked when present so it can
                                                        // filter the resistivity per line.
                                                        if (0 == pCDB.iExistChan("ResCalc"))
                                                            CSYS.Abort(_("Unable to find the \"ResCalc\" channel of calculated apparent resistivity. You must enter a Reference conductivity value."));
                                                        refValueChannel = pCDB.FindChan("ResCalc");
                                                        pCDB.LockSymb(refValueChannel, 0, -1);
                                                        if (1 == pCDB.iExistChan("QC_RES"))
                                                        {
                                                            refValueChannelQC = pCDB.FindChan("QC_RES");
                                                            pCDB.LockSymb(refValueChannelQC, 0, -1);
                                                        }
                                                    }
                                                }

                                                // first check errors channels
                                                string msg;
                                                // Both error channels are checked once before any
                                                // file is written, so a missing one aborts without
                                                // partial output.
                                                if (bResChosen && resErrorChannel.Length > 0)
                                                {
                                                    if (0 == pCDB.iExistChan(resErrorChannel))
                                                    {
                                                        msg = string.Format(_("Unable to locate Error channel {0} in the current database."), resErrorChannel);
                                                        CSYS.Abort(msg);
                                                    }
                                                }

                                                if (bIPChosen && ipErrorChannel.Length > 0)
                                                {
                                                    if (0 == pCDB.iExistChan(ipErrorChannel))
                                                    {
                                                        msg = string.Format(_("Unable to locate Error channel {0} in the current database."), ipErrorChannel);
                                                        CSYS.Abort(msg);
                                                    }
                                                }

                                                // Get the lines to export
                                                if (bUseDisplayedLine)
                                                {
                                                    // A Displayed line export has exactly one entry,
                                                    // using the name and symbol read before the lock.
                                                    hLines.AddSymbItem(strCurLine, displayedLineSymb);
                                                }
                                                else if (exportLines.Equals("A", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    pCDB.LineLST(hLines);
                                                }
                                                else
                                                {
                                                    pCDB.SelectedLineLST(hLines);
                                                }

                                                // tmpSubDir starts as the output directory and
                                                // changes per line only in separate-directory mode.
                                                // Otherwise every line writes into one folder, and
                                                // the line name goes into each file prefix.
                                                string tmpSubDir = tmpDir;
                                                for (int i2 = 0, l2 = hLines.iSize(); i2 < l2; i2++)
                                                {
                                                    // get the line's output directory
                                                    int lineSymb = 0;
                                                    string strLine = string.Empty;
                                                    hLines.GtSymbItem(i2, ref strLine, ref lineSymb);
                                                    if (separateDirectories.Checked)
                                                    {
                                                        // An empty output directory becomes "." on the first
                                                        // line and stays so. For example, line L10 then
                                                        // writes into "." joined with L10 by the platform
                                                        // separator.
                                                        if (string.IsNullOrEmpty(tmpDir))
                                                            tmpDir = TranslateForm._n(".");
                                                        tmpSubDir = tmpDir + Path.DirectorySeparatorChar + strLine;
                                                    }

                                                    // create line subdirectory if it doesn't exist
                                                    if (0 == CSYS.iDirExist(tmpSubDir))
                                                        CSYS.iMakeDir(tmpSubDir);

                                                    // create the obs-file name
                                                    // and possible control file names
                                                    string resOBS = string.Empty;
                                                    // Both OBS names are built even when only one data
                                                    // type is exported; only the chosen exporter uses
                                                    // its name.
                                                    string ipOBS = string.Empty;
                                                    // In separate-directory mode the prefixes are plain
                                                    // RES and IP inside the line folder; otherwise they
                                                    // are the line name followed by _RES or _IP in the
                                                    // shared folder.
                                                    if (separateDirectories.Checked)
                                                    {
                                                        CSTR.IFileCombineParts("", tmpSubDir, TranslateForm._n("RES"), TranslateForm._n("OBS"), "", ref resOBS);
                                                        CSTR.IFileCombineParts("", tmpSubDir, TranslateForm._n("IP"), TranslateForm._n("OBS"), "", ref ipOBS);
                                                    }
                                                    else
                                                    {
                                                        CSTR.IFileCombineParts("", tmpSubDir, string.Format(TranslateForm._n("{0}_RES"), strLine), TranslateForm._n("OBS"), "", ref resOBS);
                                                        CSTR.IFileCombineParts("", tmpSubDir, string.Format(TranslateForm._n("{0}_IP"), strLine), TranslateForm._n("OBS"), "", ref ipOBS);
                                                    }

                                                    // get the topo channel
                                                    double dMin = 0.0, dMax = 0.0;
                                                    // GetTopoLine fills rTopo for the line. When the
                                                    // range minimum comes back as 1e+32, the topo name
                                                    // stays empty and the exporters get an empty string;
                                                    // otherwise a TOPO DAT name is built in the line's
                                                    // folder.
                                                    hCIP.GetTopoLine(pCDB, strLine, -1e+32, -1e+32, -1e+32, rTopo);
                                                    rTopo.RangeDouble(ref dMin, ref dMax);
                                                    string strTopoFile = string.Empty;
                                                    if (dMin == 1e+32)
                                                    {
                                                        strTopoFile = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        string filePrefix = separateDirectories.Checked ? TranslateForm._n("TOPO") : string.Format(TranslateForm._n("{0}_TOPO"), strLine);
                                                        CSTR.IFileCombineParts("", tmpSubDir, filePrefix, "DAT", "", ref strTopoFile);
                                                    }

                                                    // export the OBS file(s)
                                                    if (bResChosen)
                                                        hCIP.ExportUBCRes3(pCDB, strLine, resVoltageChannel, resCurrentChannel, resErrorChannel, resOBS, strTopoFile, version);

                                                    // The same topo file name, empty or not, goes to
                                                    // both the RES and the IP exporter for a line.
                                                    if (bIPChosen)
                                                        hCIP.ExportUBCIP3(pCDB, strLine, ipChannel, ipErrorChannel, ipOBS, strTopoFile, version);

                                                    // export the control file(s)
                                                    if (writeControlFiles == 1)
                                                    {
                                                        if (bResChosen)
                                                        {
                                                            string resControlFile;
                                                            // Control file prefixes follow the same rule as the
                                                            // OBS prefixes, so each .inp file sits beside its
                                                            // OBS file with the same base name.
                                                            if (separateDirectories.Checked)
                                                                resControlFile = TranslateForm._n("RES");
                                                            else
                                                                resControlFile = string.Format(TranslateForm._n("{0}_RES"), strLine);

                                                            string resControlFileName = string.Empty;
                                                            CSTR.IFileCombineParts("", tmpSubDir, resControlFile, TranslateForm._n("inp"), "", ref resControlFileName);

                                                            double referenceConductivityValue;
                                                            // The derived path reads ResCalc for this line and,
                                                            // when QC_RES exists, passes both vectors through
                                                            // CVVU.RemoveDummy2. It then inverts the resistivity
                                                            // and sets the reference to the first statistic plus
                                                            // 2.5 times the second, rounded to 6 significant
                                                            // digits.
                                                            if (bCreateRefCondVals)
                                                            {
                                                                pCDB.GetChanVV(lineSymb, refValueChannel, rResistivity);
                                                                if (refValueChannelQC != -1)
                                                                {
                                                                    pCDB.GetChanVV(lineSymb, refValueChannelQC, rResistivityQC);
                                                                    CVVU.RemoveDummy2(rResistivity, rResistivityQC);
                                                                }
                                                                // rOnes is resized to the line's length and filled
                                                                // with 1.0, so Divide gives 1/resistivity in
                                                                // rConductivity; for example, resistivity 200 gives
                                                                // 0.005.
                                                                rOnes.SetLen(rResistivity.iLength());
                                                                rOnes.FillReal(1.0);
                                                                rOnes.Divide(rResistivity, rConductivity);
                                                                // Reset is needed because hStats is shared across
                                                                // lines; without it the statistics would mix earlier
                                                                // lines in.
                                                                hStats.Reset();
                                                                hStats.DataVV(rConductivity);
                                                                double mean = hStats.rGetInfo(6);
                                                                double sigma = hStats.rGetInfo(11);
                                                                // Worked example: values 0.004 and 0.001 from info
                                                                // codes 6 and 11 give 0.004 + 2.5 × 0.001 = 0.0065.
                                                                referenceConductivityValue = mean + 2.5 * sigma;
                                                                referenceConductivityValue = Ixritra.Core.Data.LimitSignificantDigits(referenceConductivityValue, 6);
                                                                // A result of zero or less is replaced by -1e+32
                                                                // before it reaches the control file writer.
                                                                if (referenceConductivityValue <= 0.0)
                                                                    referenceConductivityValue = -1e+32;
                                                            }
                                                            else
                                                            {
                                                                // Otherwise the active version's field is passed
                                                                // unchanged, so under V5 with the default or file
                                                                // button checked it may still be -1e+32.
                                                                referenceConductivityValue = version3.Checked ? referenceConductivity_RES_V3.dGetValue() : referenceConductivityValue_RES_V5.dGetValue();
                                                            }

                                                            // The version check inside picks the V3 or V5
                                                            // writer; only the V5 writer treats this number as a
                                                            // fallback.
                                                            ExportResControlFile(resControlFileName, resOBS, strTopoFile, referenceConductivityValue);
                                                        }

                                                        if (bIPChosen)
                                                        {
                                                            string ipControlFile;
                                                            if (separateDirectories.Checked)
                                                                ipControlFile = TranslateForm._n("IP");
                                                            else
                                                                ipControlFile = string.Format(TranslateForm._n("{0}_IP"), strLine);

                                                            string ipControlFileName = string.Empty;
                                                            CSTR.IFileCombineParts("", tmpSubDir, ipControlFile, TranslateForm._n("inp"), "", ref ipControlFileName);

                                                            // The IP control file takes no computed reference
                                                            // value; all its settings come from the IP controls.
                                                            ExportIPControlFile(ipControlFileName, ipOBS, strTopoFile);
                                                        }
                                                    }
                                                }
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
                // Cleanup runs only if Lock returned. Channel symbols are unlocked first, using
                // the -1 marker to skip any that were never locked, and the database lock is
                // released last.
                if (pCDB != null)
                {
                    // Remove any locks
                    if (refValueChannel != -1)
                        pCDB.UnLockSymb(refValueChannel);
                    if (refValueChannelQC != -1)
                        pCDB.UnLockSymb(refValueChannelQC);

                    pCEDB.UnLock();
                }
            }
        }

        /// <summary>
        /// Reads the combo on every call, so validation, the overwrite scan and Execute all follow
        /// the current selection.
        /// </summary>
        private bool ExportRES()
        {
            string type = m_cmbType.strGetValue();
            // "RES" and "RES and IP" are both compared untranslated, which matches how the type
            // list items are created.
            return type.Equals("RES", StringComparison.OrdinalIgnoreCase) || type.Equals("RES and IP", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Mirrors ExportRES, so both return true for the combined choice and callers handle RES
        /// and IP independently.
        /// </summary>
        private bool ExportIP()
        {
            string type = m_cmbType.strGetValue();
            return type.Equals("IP", StringComparison.OrdinalIgnoreCase) || type.Equals("RES and IP", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Turns -1e+32 into an empty string. Any other value uses the round-trip "R" format under
        /// the invariant culture, so 0.1 is written as "0.1" with a dot whatever the session
        /// culture.
        /// </summary>
        private string GetStringFromRealControl(EditRealControl ctl)
        {
            double value = ctl.dGetValue();
            if (value == -1e+32)
                return string.Empty;
            else
                return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// version3.Checked picks the V3 writer; any other state uses V5.
        /// </summary>
        private void ExportResControlFile(string controlFile, string obsFile, string topoFile, double referenceConductivityValue)
        {
            if (version3.Checked)
                ExportResControlFileV3(controlFile, obsFile, topoFile, referenceConductivityValue);
            else
                ExportResControlFileV5(controlFile, obsFile, topoFile, referenceConductivityValue);
        }

        /// <summary>
        /// V3 passes file paths and the raw alphas text straight through, together with the
        /// reference conductivity number that Execute computed or read.
        /// </summary>
        private void ExportResControlFileV3(string controlFile, string obsFile, string topoFile, double referenceConductivityValue)
        {
            int iterations = iterations_RES_V3.iGetValue();
            int restartIteration = iterationRestart_RES_V3.iGetValue();
            double chiFactor = chiFactor_RES_V3.dGetValue();
            string meshFile = meshFile_RES_V3.strFilePath();
            string initialModelFile = initialModelFile_RES_V3.strFilePath();
            string alphas = alphasValue_RES_V3.strGetValue();
            string weightFile = weightFile_RES_V3.strFilePath();

            CIP.ExportUBCResControl(controlFile,
                                    iterations,
                                    restartIteration,
                                    chiFactor,
                                    obsFile,
                                    meshFile,
                                    topoFile,
                                    initialModelFile,
                                    referenceConductivityValue,
                                    alphas,
                                    weightFile);
        }

        /// <summary>
        /// Checks the buttons in the fixed order default, file, value, and the first checked one
        /// wins. If neither of the first two is checked, the value button's EnumValue is returned
        /// even when that button is not checked.
        /// </summary>
        private int GetTypeAndValueForExport(RadioButtonControl defaultButton, RadioButtonControl fileButton, RadioButtonControl valueButton, FileEditControl fileCtl, BaseEditControl valueCtl, out string value)
        {
            // value stays empty for the default case and for a value control that is neither a
            // string nor a real control.
            value = string.Empty;

            if (defaultButton.Checked)
                return defaultButton.EnumValue;

            if (fileButton.Checked)
            {
                value = fileCtl.strFilePath();
                return fileButton.EnumValue;
            }

            // else value, but may be string or real value        
            if (valueCtl is EditStringControl)
                value = (valueCtl as EditStringControl).strGetValue();
            else if (valueCtl is EditRealControl)
                value = GetStringFromRealControl(valueCtl as EditRealControl);

            return valueButton.EnumValue;
        }

        /// <summary>
        /// Each V5 setting becomes a type code plus a string. The number passed in from Execute is
        /// used only as a fallback for the reference conductivity.
        /// </summary>
        private void ExportResControlFileV5(string controlFile, string obsFile, string topoFile, double referenceConductivityValue)
        {
            int iterations = iterations_RES_V5.iGetValue();
            double chiFactor = chiFactor_RES_V5.dGetValue();

            string meshValue;
            int meshType = GetTypeAndValueForExport(meshDefaultRadioButton_RES_V5, meshFileRadioButton_RES_V5, meshValueRadioButton_RES_V5, meshFile_RES_V5, meshValue_RES_V5, out meshValue);

            string initialModelValue;
            int initialModelType = GetTypeAndValueForExport(initialModelDefaultRadioButton_RES_V5, initialModelFileRadioButton_RES_V5, initialModelValueRadioButton_RES_V5, initialModelFile_RES_V5, initialModelValue_RES_V5, out initialModelValue);

            string referenceConductivityValueStr;
            int referenceConductivityType = GetTypeAndValueForExport(referenceConductivityDefaultRadioButton_RES_V5, referenceConductivityFileRadioButton_RES_V5, referenceConductivityValueRadioButton_RES_V5, referenceConductivityFile_RES_V5, referenceConductivityValue_RES_V5, out referenceConductivityValueStr);
            // When the returned type is 2 and no text came back, the number from Execute, which
            // may have been derived from ResCalc, is written in round-trip invariant form instead.
            if (referenceConductivityType == 2 && string.IsNullOrEmpty(referenceConductivityValueStr))
                referenceConductivityValueStr = referenceConductivityValue.ToString("R", CultureInfo.InvariantCulture);

            string alphasValue;
            int alphasType = GetTypeAndValueForExport(alphasDefaultRadioButton_RES_V5, alphasFileRadioButton_RES_V5, alphasValueRadioButton_RES_V5, alphasFile_RES_V5, alphasValue_RES_V5, out alphasValue);
            // Exactly two space-separated tokens change the type from 2 to 3, matching the version
            // 5 check that accepts two or three values. For example, "10 5" becomes 3 while "1 1
            // 1" stays 2.
            if (alphasType == 2)
            {
                if (alphasValue.Split(' ').Length == 2)
                    alphasType = 3;
            }

            // filenames
            string weightFile = weightFile_RES_V5.strFilePath();

            CIP.ExportUBCResControlV5(controlFile,
                                      iterations,
                                      chiFactor,
                                      obsFile,
                                      topoFile,
                                      meshType,
                                      meshValue,
                                      initialModelType,
                                      initialModelValue,
                                      referenceConductivityType,
                                      referenceConductivityValueStr,
                                      alphasType,
                                      alphasValue,
                                      weightFile);
        }

        /// <summary>
        /// version3.Checked picks the V3 IP writer; any other state uses V5.
        /// </summary>
        private void ExportIPControlFile(string controlFile, string obsFile, string topoFile)
        {
            if (version3.Checked)
                ExportIPControlFileV3(controlFile, obsFile, topoFile);
            else
                ExportIPControlFileV5(controlFile, obsFile, topoFile);
        }

        /// <summary>
        /// V3 IP takes the conductivity, mesh, initial and reference models as file paths and
        /// passes the alphas text unchanged.
        /// </summary>
        private void ExportIPControlFileV3(string controlFile, string obsFile, string topoFile)
        {
            int iterations = iterations_IP_V3.iGetValue();
            int restartIteration = iterationRestart_IP_V3.iGetValue();
            double chiFactor = chiFactor_IP_V3.dGetValue();
            string conductivityFile = conductivityFile_IP_V3.strFilePath();
            string meshFile = meshFile_IP_V3.strFilePath();
            string initialModelFile = initialModelFile_IP_V3.strFilePath();
            string referenceModelFile = referenceModelFile_IP_V3.strFilePath();
            string alphas = alphasValue_IP_V3.strGetValue();
            string weightFile = weightFile_IP_V3.strFilePath();

            CIP.ExportUBCIPControl(controlFile,
                                   iterations,
                                   restartIteration,
                                   chiFactor,
                                   obsFile,
                                   conductivityFile,
                                   meshFile,
                                   topoFile,
                                   initialModelFile,
                                   referenceModelFile,
                                   alphas,
                                   weightFile);
        }

        /// <summary>
        /// Follows the RES V5 writer with an extra conductivity group. Here the reference
        /// conductivity comes only from the IP controls, with no fallback number.
        /// </summary>
        private void ExportIPControlFileV5(string controlFile, string obsFile, string topoFile)
        {
            int iterations = iterations_IP_V5.iGetValue();
            double chiFactor = chiFactor_IP_V5.dGetValue();

            string conductivityValue;
            int conductivityType = GetTypeAndValueForExport(conductivityDefaultRadioButton_IP_V5, conductivityFileRadioButton_IP_V5, conductivityValueRadioButton_IP_V5, conductivityFile_IP_V5, conductivityValue_IP_V5, out conductivityValue);

            string meshValue;
            int meshType = GetTypeAndValueForExport(meshDefaultRadioButton_IP_V5, meshFileRadioButton_IP_V5, meshValueRadioButton_IP_V5, meshFile_IP_V5, meshValue_IP_V5, out meshValue);

            string initialModelValue;
            int initialModelType = GetTypeAndValueForExport(initialModelDefaultRadioButton_IP_V5, initialModelFileRadioButton_IP_V5, initialModelValueRadioButton_IP_V5, initialModelFile_IP_V5, initialModelValue_IP_V5, out initialModelValue);

            string referenceConductivityValue;
            int referenceConductivityType = GetTypeAndValueForExport(referenceConductivityDefaultRadioButton_IP_V5, referenceConductivityFileRadioButton_IP_V5, referenceConductivityValueRadioButton_IP_V5, referenceConductivityFile_IP_V5, referenceConductivityValue_IP_V5, out referenceConductivityValue);

            string alphasValue;
            int alphasType = GetTypeAndValueForExport(alphasDefaultRadioButton_IP_V5, alphasFileRadioButton_IP_V5, alphasValueRadioButton_IP_V5, alphasFile_IP_V5, alphasValue_IP_V5, out alphasValue);
            // The same two-token rule as the RES V5 writer moves the alphas type from 2 to 3.
            if (alphasType == 2)
            {
                if (alphasValue.Split(' ').Length == 2)
                    alphasType = 3;
            }

            // filenames
            string weightFile = weightFile_IP_V5.strFilePath();

            CIP.ExportUBCIPControlV5(controlFile,
                                     iterations,
                                     chiFactor,
                                     obsFile,
                                     topoFile,
                                     conductivityType,
                                     conductivityValue,
                                     meshType,
                                     meshValue,
                                     initialModelType,
                                     initialModelValue,
                                     referenceConductivityType,
                                     referenceConductivityValue,
                                     alphasType,
                                     alphasValue,
                                     weightFile);
        }

        /// <summary>
        /// Rebuilds the names Execute writes for each chosen line and returns true at the first one
        /// that already exists. Lines after that are not checked.
        /// </summary>
        private bool bFilesWillBeOverwritten()
        {
            string strTmpDir = string.Empty;
            string strTmpSubDir = string.Empty;
            string strOBSFile = string.Empty;
            string strControlFile = string.Empty;
            string strTopoFile = string.Empty;
            string strFile = string.Empty;

            int writeControlFiles = m_cbWriteControlFiles.Checked ? 1 : 0;
            bool exportRES = ExportRES();
            bool exportIP = ExportIP();
            string lines = m_cmbLines.strGetValue();
            strTmpDir = m_DirOutput.Value;

            // An empty line choice is treated as S, the selected lines.
            if (lines.Length == 0)
                lines = "S";

            // The line choice is matched case-insensitively, as in Execute, so D, A and S choose
            // the same lines here and there.
            bool bUseDisplayedLine = lines.Equals("D", StringComparison.OrdinalIgnoreCase);

            if (1 == CSYS.iScript())
            {
                if (bUseDisplayedLine)
                    CSYS.Abort(_("Cannot selected displayed line in OM script mode."));
            }

            CEDB pCEDB = CEDB.Current();
            string strCurLine = string.Empty;
            int displayedLineSymb = 0;
            if (bUseDisplayedLine)
            {
                pCEDB.IGetCurLine(ref strCurLine);
                displayedLineSymb = pCEDB.GetCurLineSymb();
            }

            CDB pCDB = null;
            CLST hLines = null;
            try
            {
                // The lock is held only to read the line list and check file existence; the
                // finally block releases it even on an early true return.
                pCDB = pCEDB.Lock();
                hLines = CLST.Create(128);

                // Get the lines to export
                if (bUseDisplayedLine)
                {
                    hLines.AddSymbItem(strCurLine, displayedLineSymb);
                }
                else if (lines.Equals("A", StringComparison.OrdinalIgnoreCase))
                {
                    pCDB.LineLST(hLines);
                }
                else
                {
                    pCDB.SelectedLineLST(hLines);
                }

                string strLine = string.Empty;
                int lineSymb = 0;
                int nLines = hLines.iSize();
                // strTmpSubDir keeps the output directory unless separate directories gives each
                // line its own subfolder.
                strTmpSubDir = strTmpDir;
                for (int i = 0; i < nLines; i++)
                {
                    hLines.GtSymbItem(i, ref strLine, ref lineSymb);
                    if (separateDirectories.Checked)
                    {
                        // An empty directory becomes "." for this and all later lines, as in
                        // Execute.
                        if (string.IsNullOrEmpty(strTmpDir)) // in the current dir
                            strTmpDir = TranslateForm._n(".");
                        strTmpSubDir = strTmpDir + Path.DirectorySeparatorChar + strLine;
                    }

                    // create the obs-file name
                    // and possible control file names
                    if (separateDirectories.Checked)
                    {
                        CSTR.IFileCombineParts("", strTmpSubDir, TranslateForm._n("RES"), TranslateForm._n("OBS"), "", ref strOBSFile);
                        // strControlFile holds the IP OBS name here; the .inp names are built into
                        // strFile further down.
                        CSTR.IFileCombineParts("", strTmpSubDir, TranslateForm._n("IP"), TranslateForm._n("OBS"), "", ref strControlFile);
                    }
                    else
                    {
                        CSTR.IFileCombineParts("", strTmpSubDir, string.Format(TranslateForm._n("{0}_RES"), strLine), TranslateForm._n("OBS"), "", ref strOBSFile);
                        CSTR.IFileCombineParts("", strTmpSubDir, string.Format(TranslateForm._n("{0}_IP"), strLine), TranslateForm._n("OBS"), "", ref strControlFile);
                    }

                    // get the topo file name
                    string strTopoName;
                    // The TOPO DAT name is checked for each line here, whereas Execute builds it
                    // only when topography is found.
                    if (separateDirectories.Checked)
                        strTopoName = TranslateForm._n("TOPO");
                    else
                        strTopoName = string.Format(TranslateForm._n("{0}_TOPO"), strLine);
                    CSTR.IFileCombineParts("", strTmpSubDir, strTopoName, "DAT", "", ref strTopoFile);

                    // any of the 3 bad => return true
                    if (CSYS.iFileExist(strOBSFile) == 1 || CSYS.iFileExist(strControlFile) == 1 || CSYS.iFileExist(strTopoFile) == 1)
                        return true;

                    // The .inp names are checked only when control files will be written, and only
                    // for the chosen data types.
                    if (writeControlFiles == 1)
                    {
                        if (exportRES)
                        {
                            string resControlFile;
                            if (separateDirectories.Checked)
                                resControlFile = TranslateForm._n("RES");
                            else
                                resControlFile = string.Format(TranslateForm._n("{0}_RES"), strLine);

                            CSTR.IFileCombineParts("", strTmpSubDir, resControlFile, TranslateForm._n("inp"), "", ref strFile);
                            if (CSYS.iFileExist(strFile) == 1)
                                return true;
                        }

                        if (exportIP)
                        {
                            string ipControlFile;
                            if (separateDirectories.Checked)
                                ipControlFile = TranslateForm._n("IP");
                            else
                                ipControlFile = string.Format(TranslateForm._n("{0}_IP"), strLine);
                            CSTR.IFileCombineParts("", strTmpSubDir, ipControlFile, TranslateForm._n("inp"), "", ref strFile);
                            if (CSYS.iFileExist(strFile) == 1)
                                return true;
                        }
                    }
                }
            }
            finally
            {
                // Both the lock and the line list are released here, on normal exit and on an
                // early return alike.
                if (pCDB != null)
                    pCEDB.UnLock();
                if (hLines != null)
                    hLines.Dispose();
            }

            // False is returned only after every line's file names have been checked and none
            // exists.
            return false;
        }
    }
}
