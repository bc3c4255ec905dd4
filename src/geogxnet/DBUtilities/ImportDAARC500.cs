/*
 * Lets a user pick one DAARC500 data file, finds sibling files by replacing the first letter of
 * its name, and imports each kind that is present into database lines. Run shows the dialog, or
 * only refreshes stored settings when not interactive, and then calls Execute. Execute imports
 * magnetometer data first through rms.gx and records the created line in sMagLine and importMag.
 * The analog, serial and Ethernet imports that follow may merge their lines onto that magnetometer
 * line through CombineLines, so the magnetometer step has to run before them. Binary imports are
 * driven by temporary template files that WriteCHAN builds from shared protected fields, while
 * change handlers keep each group's controls enabled to match the sibling files found.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using System.Runtime.InteropServices;
using System.IO;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DBUtilities
{
	[Translation("core", "GX/Database")]
	public partial class ImportDAARC500 : BaseForm
	{
        /// <summary>
        /// Integer codes passed straight to database, VV, list and interpolation calls in place of
        /// named values; each must match what the receiving call expects. rDUMMY is both the dummy
        /// value handed to ImportBIN2 and the initial template factor.
        /// </summary>
        private const int DB_SYMB_INVALID = -1;
        private const int DB_CAT_LINE = 1;
        private const int DB_SIGN_UNKNOWN = 1;
        private const int DB_LOCK_READONLY = 0;
        private const int DB_LOCK_READWRITE = 1;
        private const int DB_WAIT_INFINITY = -1;
        private const int DB_PROTECT_NONE = 0;
        private const int DB_CHAN_LIST = 84;
        private const int GS_I4 = 3;
        private const int GS_R8 = 5;
        private const int GS_CSTR = -16;
        private const int IDX_SORTED_DESCENDING = 0;
        private const int IDX_LAGGED = 3;
        private const int IDX_SORTED_ASCENDING = 4;
        private const int DATA_TYPE_MITCHELL_ANTI_ALIAS = 1;
        private const int DATA_TYPE_LINEAR = 4;
        private const int BA_ALWAYS = 0;
        private const double rDUMMY = -1.0e32;

        /// <summary>
        /// start through units hold the running state of the template writer. Each WriteCHAN call
        /// reads all of them and then advances start by length, so a template method sets them once
        /// and afterwards changes only what differs for the next channel.
        /// </summary>
        protected int start;
        protected int length;
        protected string chantype;
        protected string format;
        protected int width;
        protected int dec;
        protected string units;
        /// <summary>
        /// Becomes true only after a magnetometer import finishes without errors; later steps check
        /// it before lagging GPS fids or merging any line onto sMagLine.
        /// </summary>
        protected bool importMag;
        protected string datatype = string.Empty;
        protected double factor = rDUMMY;
        /// <summary>
        /// sMagLine and sAnalogLine receive the line names that rms.gx reports back through
        /// CREATED_LINE; sMagLine is the destination line for every merge.
        /// </summary>
        protected string sMagLine = string.Empty;
        protected string sAnalogLine = string.Empty;
        protected string sGPSLine = string.Empty;
        protected string sSpecLine = string.Empty;

		public ImportDAARC500()
		{
			InitializeComponent();
		}

		/// <summary>
		/// pGeo goes to the BaseForm constructor before the designer controls are built.
		/// </summary>
		public ImportDAARC500(IntPtr pGeo)
			: base(pGeo)
		{
			InitializeComponent();
		}

        /// <summary>
        /// Disposing the designer container also covers the INI component, because that component
        /// was constructed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        #region Initialization

		/// <summary>
		/// Initialize form data.
		/// </summary>
		protected override void  InitializeForm()
		{
			// Growth starts before the texts are translated and items added, and it ends at
			// EndGrowFormDuringTranslation at the bottom of this method, so all of these text
			// changes fall inside that bracket.
			this.StartGrowFormDuringTranslation();
			TranslateControls();
			                        
			base.InitializeForm();

            // Each item pairs display text with the enum value converted to a string;
            // ImportSerialData later turns the selected value back into an int with int.Parse.
            AddDataTypeItemToComboBoxes(_("Unknown/Do not import"), (int)DAARC500SerialType.DAARC500_SERIAL_NO_DATA);
            AddDataTypeItemToComboBoxes(_("Generic ASCII data"), (int)DAARC500SerialType.DAARC500_SERIAL_GENERIC_DATA);
            AddDataTypeItemToComboBoxes(_("Raw GPS strings"), (int)DAARC500SerialType.DAARC500_SERIAL_RAW_GPS);
            AddDataTypeItemToComboBoxes(_("GR820 256-Down"), (int)DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN);
            AddDataTypeItemToComboBoxes(_("GR820 256-Down, 256-Up"), (int)DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN_UP);
            AddDataTypeItemToComboBoxes(_("GR820 512-Down, 512-Up"), (int)DAARC500SerialType.DAARC500_SERIAL_GR820_512_DOWN_UP);
            AddDataTypeItemToComboBoxes(_("Navigation with line numbers"), (int)DAARC500SerialType.DAARC500_SERIAL_NAV_WITH_LINE);

            // The stored S1 to S8 types are applied only after the items exist, so each combo box
            // has entries for RefreshControl to select.
            ini.RefreshControl(this.comboBoxControlS1);
            ini.RefreshControl(this.comboBoxControlS2);
            ini.RefreshControl(this.comboBoxControlS3);
            ini.RefreshControl(this.comboBoxControlS4);
            ini.RefreshControl(this.comboBoxControlS5);
            ini.RefreshControl(this.comboBoxControlS6);
            ini.RefreshControl(this.comboBoxControlS7);
            ini.RefreshControl(this.comboBoxControlS8);

            // The Ethernet combo box gets its own three items from DAARC500GR820Channels; Execute
            // parses the selected value and passes it to CreateGR820Template.
            this.comboBoxControlTGR820Channels.AddItem(_("256-Down"), ((int)DAARC500GR820Channels.DAARC500_GR820_CHANNELS_DOWN).ToString());
            this.comboBoxControlTGR820Channels.AddItem(_("256-Down, 256-Up"), ((int)DAARC500GR820Channels.DAARC500_GR820_CHANNELS_DOWN_UP).ToString());
            this.comboBoxControlTGR820Channels.AddItem(_("512-Down, 512-Up"), ((int)DAARC500GR820Channels.DAARC500_GR820_CHANNELS_512).ToString());
            ini.RefreshControl(this.comboBoxControlTGR820Channels);

            // With no file chosen, all four groups are disabled and titled None. Otherwise their
            // state is left to the file-changed handler, which runs when the file text changes.
            string path = this.fileEditControlData.strFilePath();
            if (string.IsNullOrEmpty(path))
                ClearFileNames();

			// Dependent controls are enabled from the check boxes' current state, which by this
			// point includes any loaded settings.
			EnableMagControlsBasedOnCheck();
			EnableAnalogControlsBasedOnCheck();
            EnableSerialControlsBasedOnCheck();
            EnableEthernetGR820ControlsBasedOnCheck();

			EndGrowFormDuringTranslation();
		}

        /// <summary>
        /// Adds the same item to all eight serial combo boxes so their lists stay identical; the
        /// order of the calls sets the item order.
        /// </summary>
        protected void AddDataTypeItemToComboBoxes(string item, int value)
        {
            comboBoxControlS1.AddItem(item, value.ToString());
            comboBoxControlS2.AddItem(item, value.ToString());
            comboBoxControlS3.AddItem(item, value.ToString());
            comboBoxControlS4.AddItem(item, value.ToString());
            comboBoxControlS5.AddItem(item, value.ToString());
            comboBoxControlS6.AddItem(item, value.ToString());
            comboBoxControlS7.AddItem(item, value.ToString());
            comboBoxControlS8.AddItem(item, value.ToString());
        }

		/// <summary>
		/// Adds no checks of its own; the result is whatever the base validation returns.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
            bool bRet = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				bRet = false;

			return bRet;
		}
        #endregion Initialization

        #region Execution

		/// <summary>
		/// Application execution
		/// 
		/// This section of code is executed when the GX is run. The order of
		/// call is:
		/// 
		///     a)	constructor - creates the form, initialize members
		///     b)  InitializeForm - initialized the form class data
		///     c)	ShowDialog - starts the dialog if interactive
		///     
		/// InitializeForm     - initializes the form controls
		/// Run                - dialog and GX run control
		/// Execute            - does the work.
		/// </summary>
		[CGXAttribute("")]
		public void Run()
		{
			// result starts as OK so that a run that is not interactive, and so skips ShowDialog,
			// still goes on to Execute.
			DialogResult result = DialogResult.OK;
		    try
			{
				// Initialize dialog
				InitializeForm();
				// When not interactive, the controls are only refreshed from stored settings
				// rather than shown to the user.
				if (CSYS.iInteractive() != 0)
				{
					result = ShowDialog();
				}
				else
				{
					ini.RefreshControls();
				}
			}
			catch (ApplicationException e)
			{
                // An ApplicationException with an empty message counts as a quiet cancel: result
                // becomes Cancel and Execute is skipped. With a message, the run aborts and shows
                // it.
                if (e.Message.Length > 0)
				    CSYS.Abort(e.Message);
                else
                    result = DialogResult.Cancel;
			}
			catch (Exception e)
			{
				// Any other exception aborts the run with a failure message built from the
				// exception text.
				CSYS.Abort(CreateGXFailureMessage(e.Message));
			}

			if (result == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception e)
				{
                    // Exceptions from Execute that have an empty message are swallowed without
                    // aborting.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
				}	
			}
		}


		/// <summary>
		/// Do the work
		/// </summary>
		private void Execute()
		{
			// Final validation (will throw if invalid)
			string strOutError = String.Empty;
			// Validation runs again here, without an error provider, because a run that is not
			// interactive never passes through the OK button.
			if (!bValidateDialog(ref strOutError,false))
			{
				CSYS.Abort(strOutError);
			}

            CEDB cedb = null;
            CDB hDB = null;
            CWA hLogFile = null;

            try
            {
                // Saved so that each nested rms.gx run can be forced to non-interactive mode and
                // the previous mode put back afterwards.
                int oldInteractive = CSYS.iInteractive();

                CSYS.Progress(1);
                CSYS.ProgName( _("Importing DAARC500 data") , 1);
                               					
                //---------------------------------------------------
                //       get input data name
                //---------------------------------------------------

                string datafile = string.Empty;
                bool is_empty = true;
                // For a new database, NewGDB runs and the database named in CREATE.NAME is loaded.
                // For an existing one, only its emptiness is recorded.
                if (dualChoiceRadioControl2.CurrentValue() == (int)IMPORT_RESULT.IMPORT_RESULT_NEW)
                {
                    // The channel count for creation is raised to at least 100. For example, a
                    // stored 50 or a dummy value is replaced by 100, while 250 is left unchanged.
                    int channels = CSYS.iGetInt("CREATE", "CHANNELS");
                    if ((channels == IntegerDefines.iDUMMY) || (channels < 100))
                        CSYS.SetInt("CREATE", "CHANNELS", 100);

                    NewGDB.NewGDB newgdb = new NewGDB.NewGDB();
                    newgdb.Run();

                    // The name of the database that NewGDB created is read back from CREATE.NAME
                    // and then loaded.
                    CSYS.GtString("CREATE", "NAME", ref datafile);
                    cedb = CEDB.Load(datafile);
                }
                else
                {
                    // The current database is locked only long enough to learn whether it is
                    // empty; that flag later decides the final cleanup.
                    cedb = CEDB.Current();
                    hDB = cedb.Lock();
                    is_empty = hDB.iIsEmpty() == IntegerDefines.iYES;
                    cedb.UnLock();
                    hDB = null;
                }

                string dataPath =  string.Empty;
                string letter;
                // dataPath is the magnetometer sibling: the chosen file name with its first letter
                // replaced by d and its extension dropped.
                dataPath = GetAuxFilePath(TranslateForm._n("d"), out letter);

                // Runs only when the sibling exists and the box is checked. It writes a template
                // for the chosen channel counts, then hands the data path, template, date and
                // error-log name to rms.gx through the RMS settings.
                if (File.Exists(dataPath) && checkBoxControlMag.Checked)
                {
                    //create the template
                    string template = string.Empty;
                    CSYS.ITempFileName("MagImport.i2", ref template);
                    CreateMagTemplate(template, editIntControlDTotFieldChannels.iGetValue(), editIntControlDGradients.iGetValue());
                    // The date string is the chosen file name without its first character. The
                    // analog step passes its sibling path instead, which gives the same tail
                    // because only the first letter differs.
                    string dateString = GetDateStringFromFileName(fileEditControlData.strFilePath());

                    CSYS.SetString("RMS", "DATA", dataPath);
                    CSYS.SetString("RMS", "TEMPLATE", template);
                    CSYS.SetString("RMS", "FLIGHT", string.Empty);
                    CSYS.SetString("RMS", "LINE", string.Empty);
                    CSYS.SetString("RMS", "DATE", dateString);
                    CSYS.SetString("RMS", "ERRORLOG", "Mag_ImportErrors.log");

                    // rms.gx runs with interactive mode off so it shows no dialog, and the saved
                    // mode is restored straight after.
                    CSYS.SetInteractive(0);
                    CSYS.iRunGX("rms.gx");
                    CSYS.SetInteractive(oldInteractive);

                    // The created line name is read back into sMagLine. The temporary template is
                    // deleted before the error check, so it is removed even when errors were
                    // registered.
                    CSYS.GtString("RMS", "CREATED_LINE", ref sMagLine);
                    File.Delete(template);

                    // Any error registered during the run is shown and cleared, and then CSYS.Exit
                    // is called before any later import step.
                    if (CSYS.iNumErrorsAP() != 0)
                    {
                        CSYS.ShowError();
                        CSYS.iClearErrAP();
                        CSYS.Exit();
                    }

                    // Set only after the error check passes; all later merges and GPS lagging
                    // depend on it.
                    importMag = true;
                }

                dataPath = GetAuxFilePath(TranslateForm._n("a"), out letter);
                if (File.Exists(dataPath) && checkBoxControlAnalog.Checked)
                {
                    CSYS.ProgName(_("Importing analog data"), 1);
                    string template = string.Empty;
                    CSYS.ITempFileName("AnalogImport.i2", ref template);
                    // The template is built for 16 analog values when the radio choice equals
                    // IMPORT_DAARC500_17, and for 32 otherwise.
                    CreateAnalogTemplate(template, dualChoiceRadioControl1.CurrentValue()==(int)IMPORT_DAARC500_17_OR_33_channel.IMPORT_DAARC500_17 );
                    string dateString = GetDateStringFromFileName(dataPath);
                    // Unlike the magnetometer step, the analog step passes a line name (LAnalog)
                    // to rms.gx. The name actually created is read back into sAnalogLine
                    // afterwards and used for the merge.
                    sAnalogLine = TranslateForm._n("LAnalog");

                    CSYS.SetString("RMS", "DATA", dataPath);
                    CSYS.SetString("RMS", "TEMPLATE", template);
                    CSYS.SetString("RMS", "FLIGHT", string.Empty);
                    CSYS.SetString("RMS", "LINE", sAnalogLine);
                    CSYS.SetString("RMS", "DATE", dateString);
                    CSYS.SetString("RMS", "ERRORLOG", "Analog_ImportErrors.log");

                    CSYS.SetInteractive(0);
                    CSYS.iRunGX("rms.gx");
                    CSYS.SetInteractive(oldInteractive);

                    CSYS.GtString("RMS", "CREATED_LINE", ref sAnalogLine);
                    File.Delete(template);

                    if (CSYS.iNumErrorsAP() != 0)
                    {
                        CSYS.ShowError();
                        CSYS.iClearErrAP();
                        CSYS.Exit();
                    }
                   
                    //Combine lines
                    if (importMag && checkBoxControlMergeAnalog.Checked)
                        CombineLines(sAnalogLine, sMagLine, TranslateForm._n("analog"), false);
                }

                // Only the file's existence is checked here. Each channel's check box and selected
                // type are tested inside ImportSerialData, with channels handled in order 1 to 8.
                dataPath = GetAuxFilePath(TranslateForm._n("s"), out letter);
                if (File.Exists(dataPath))
                {
                    ImportSerialData(1, checkBoxControlS1, comboBoxControlS1);
                    ImportSerialData(2, checkBoxControlS2, comboBoxControlS2);
                    ImportSerialData(3, checkBoxControlS3, comboBoxControlS3);
                    ImportSerialData(4, checkBoxControlS4, comboBoxControlS4);
                    ImportSerialData(5, checkBoxControlS5, comboBoxControlS5);
                    ImportSerialData(6, checkBoxControlS6, comboBoxControlS6);
                    ImportSerialData(7, checkBoxControlS7, comboBoxControlS7);
                    ImportSerialData(8, checkBoxControlS8, comboBoxControlS8);
                }

                dataPath = GetAuxFilePath(TranslateForm._n("t"), out letter);
                // The selected channel layout is parsed and a template with Ethernet offsets is
                // built. The file is then converted to a temporary binary file and imported into
                // line LGR820 with ImportBIN2.
                if (File.Exists(dataPath) && checkBoxControlEthernetGR820.Checked)
                {
                    CSYS.ProgName(_("Importing Ethernet GR820 spectrometer data"), 1);

                    int dataType = int.Parse(comboBoxControlTGR820Channels.strGetValue());
                    string template = CreateGR820Template(dataType, true);

                    int num_fids = 0;
                    string binFile = string.Empty;
                    CSYS.ITempFileName(TranslateForm._n("GR820.bin"), ref binFile);
                    CGU.ImportDAARC500Ethernet(dataPath, binFile, ref num_fids);

                    // The database stays locked only around ImportBIN2. hDB and hLogFile are set
                    // to null once released so the finally block does not release them a second
                    // time.
                    hDB = cedb.Lock();
                    string specLineName = TranslateForm._n("LGR820");
                    hLogFile = CWA.Create("EthernetGR820_ImportErrors.log", BA_ALWAYS);
                    CDU.ImportBIN2(hDB, binFile, template, specLineName, IntegerDefines.iDUMMY, rDUMMY, hLogFile);
	                cedb.UnLock();
                    hDB = null;
                    hLogFile.Dispose();
                    hLogFile = null;

                    // Both temporary files are deleted before the error check, so they are removed
                    // even when the import registered errors.
                    File.Delete(template);
                    File.Delete(binFile);

                    if (CSYS.iNumErrorsAP() != 0)
                    {
                        CSYS.ShowError();
                        CSYS.iClearErrAP();
                        CSYS.Exit();
                    }

                    if (importMag && checkBoxControlMergeEthernet.Checked)
                        CombineLines(specLineName, sMagLine, TranslateForm._n("GR820"), true);
                }

                //cleanup
                if (is_empty || (dualChoiceRadioControl2.CurrentValue() == (int)IMPORT_RESULT.IMPORT_RESULT_NEW))
                {
                    // For a new database or one that was empty beforehand, all channels are loaded
                    // and DelLine0 is called on the current database.
                    cedb = CEDB.Current();
                    cedb.LoadAllChans();
                    cedb.DelLine0();
                }
            }
            finally
            { 
                //Cleanup 
                if (hDB != null)
                {
                    // Reached with hDB not null only when an exception left the database locked
                    // partway through an import. All symbol locks are released first, then the
                    // database lock.
                    hDB.UnLockAllSymb();
                    cedb.UnLock();
                }

                if (hLogFile != null)
                    hLogFile.Dispose();

                // The log files are removed on every exit path; DeleteFile catches and ignores any
                // exception raised while deleting.
                DeleteFile("import.log");
                DeleteFile("import_error.log");
            }
        }

        /// <summary>
        /// Deletes the file if it exists; every exception from the existence check or the delete is
        /// caught and dropped.
        /// </summary>
        private void DeleteFile(string file)
        {
            try
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Imports one channel of the s sibling. It returns early when the check box is disabled
        /// (the last scan found no data), unchecked, or the selected type is 0. GR820 types are
        /// converted to binary and imported into LGR820; other types are imported by
        /// CDU.ImportDAARC500Serial into a newly created line.
        /// </summary>
        private void ImportSerialData(int channel, CheckBoxControl checkBoxControl, ComboBoxControl comboBoxControl)
        {
            CEDB cedb = null;
            CDB hDB = null;
            CWA hLogFile = null;

            if (!checkBoxControl.Enabled)
                return;

            if (!checkBoxControl.Checked)
                return;

            // The combo value is the enum value as a string, parsed back to an int here. This
            // local datatype hides the template field of the same name.
            int datatype = int.Parse(comboBoxControl.strGetValue());
            if (datatype == 0)
                return;

            string letter;
            string dataPath = GetAuxFilePath(TranslateForm._n("s"), out letter);

            // The literal values 3, 4 and 5 select the GR820 path, while the else branch compares
            // against named DAARC500SerialType members.
            if (datatype == 3 || datatype == 4 || datatype == 5)//GR820 Channels
            {
                CSYS.ProgName(_("Importing serial GR820 spectrometer data"), 1);

                int num_fids = 0;
                string binFile = string.Empty;
                CSYS.ITempFileName(TranslateForm._n("GR820.bin"), ref binFile);
                // Extracts this channel's records from the serial file into the temporary binary
                // file, which is then imported with ImportBIN2.
                CGU.ImportDAARC500Serial(dataPath, channel, binFile, ref num_fids);

                bool bEthernet = false;
                // bEthernet false selects the serial layout: a header offset of 4 and a base
                // record size of 70.
                string template = CreateGR820Template(datatype, bEthernet);

                cedb = CEDB.Current();
                hDB = cedb.Lock();
                string specLineName = TranslateForm._n("LGR820");
                hLogFile = CWA.Create("SerialGR820_ImportErrors.log", BA_ALWAYS);
                CDU.ImportBIN2(hDB, binFile, template, specLineName, IntegerDefines.iDUMMY, rDUMMY, hLogFile);
                cedb.UnLock();
                hDB = null;
                hLogFile.Dispose();
                hLogFile = null;

                File.Delete(binFile);
                File.Delete(template);

                if (CSYS.iNumErrorsAP() != 0)
                {
                    CSYS.ShowError();
                    CSYS.iClearErrAP();
                    CSYS.Exit();
                }

                // Merged with forceExact true, so the spectra are resampled onto the magnetometer
                // fids without interpolation.
                if (importMag && checkBoxControlMergeSerial.Checked)
                    CombineLines(specLineName, sMagLine, TranslateForm._n("GR820"), true);
            }
            else //other data types are imported directly into a new line
            {
                // lineSymb starts invalid so that the finally block unlocks it only once a symbol
                // has been created.
                int lineSymb = DB_SYMB_INVALID;
                try
                {
                    cedb = CEDB.Current();
                    hDB = cedb.Lock();

                    string lineName;
                    // The line name is LGPS for raw GPS and LNAV for navigation with line numbers.
                    // Any other type gets LS plus the channel number, for example LS3 for channel
                    // 3.
                    if (datatype == (int)DAARC500SerialType.DAARC500_SERIAL_RAW_GPS)
                    {
                        lineName = TranslateForm._n("LGPS");
                        CSYS.ProgName(_("Importing serial GPS data"), 1);
                    }
                    else if(datatype == (int)DAARC500SerialType.DAARC500_SERIAL_NAV_WITH_LINE )
                    {
                        lineName = TranslateForm._n("LNAV");
                        CSYS.ProgName(_("Importing serial GPS data"), 1);
                    }
                    else
                    {
                        lineName = string.Format(TranslateForm._n("LS{0}"), channel.ToString());
                        CSYS.ProgName(_("Importing serial Generic ASCII data"), 1);
                    }

                    // The line is created and locked read-write before CDU.ImportDAARC500Serial
                    // writes into it, and it is unlocked right after.
                    lineSymb = hDB.CreateSymb(lineName, DB_CAT_LINE, DB_SIGN_UNKNOWN, 100);
                    hDB.LockSymb(lineSymb, DB_LOCK_READWRITE, DB_WAIT_INFINITY);
                    
                    CDU.ImportDAARC500Serial(hDB, lineSymb, dataPath, channel, datatype);
                    hDB.UnLockSymb(lineSymb);

                    // Raw GPS fids are lagged against the magnetometer events while the database
                    // is still locked, before any merge moves the GPS data.
                    if (importMag && datatype == (int)DAARC500SerialType.DAARC500_SERIAL_RAW_GPS)
                    {
                        //lags if needed
                        CSYS.ProgName(_("Lagging serial GPS data"), 1);
                        CreateLaggedGPSFidChannel(hDB, sMagLine, lineName);
                    }

                    // The database lock is released before CombineLines, which takes its own lock.
                    // hDB is set to null so the finally block skips the release.
                    cedb.UnLock();
                    hDB = null;

                    // Merged with forceExact false, so the copied channels are interpolated onto
                    // the magnetometer fids.
                    if (importMag && checkBoxControlMergeSerial.Checked)
                        CombineLines(lineName, sMagLine, TranslateForm._n("Serial"), false);
                }
                finally
                {
                    if (hDB != null)
                    {
                        if(lineSymb != DB_SYMB_INVALID)
                            hDB.UnLockSymb(lineSymb);

                        cedb.UnLock();
                    }
                    if (hLogFile != null)
                        hLogFile.Dispose();
                }
            }
        }

        /// <summary>
        /// Rewrites the GPS line's Fid channel with lagged values. The GPS Fid and the magnetometer
        /// Fid and Event channels are read into VVs, and the original GPS fids are copied into a
        /// GPSFidOrig channel. LagDAARC500GPS is then called with all three VVs, and vvFidGPS as it
        /// is left is written back to Fid. The parameters hide the fields with the same names.
        /// </summary>
        private void CreateLaggedGPSFidChannel(CDB hDB, string sMagLine, string sGPSLine)
        {
            int lineGPS = DB_SYMB_INVALID;
            int lineMag = DB_SYMB_INVALID;
            int chanFid = DB_SYMB_INVALID;
            int chanFidTmp = DB_SYMB_INVALID;
            int chanEvent = DB_SYMB_INVALID;
            CVV vvFidGPS = null;
            CVV vvFidMag = null;
            CVV vvEvent = null;

            try
            {
                vvFidGPS = CVV.CreateExt(GS_R8, 0);
                vvFidMag = CVV.CreateExt(GS_R8, 0);
                vvEvent = CVV.CreateExt(GS_I4, 0);

                //get Fid symbol
                chanFid = hDB.FindChan(TranslateForm._n("Fid"));
                // Fid is locked read-write because it is rewritten; Event is only read, so it is
                // locked read-only.
                hDB.LockSymb(chanFid, DB_LOCK_READWRITE, DB_WAIT_INFINITY);

                chanEvent = hDB.FindChan(TranslateForm._n("Event"));
                hDB.LockSymb(chanEvent, DB_LOCK_READONLY, DB_WAIT_INFINITY);

                //get gps line symbol
                lineGPS = hDB.FindSymb(sGPSLine, DB_CAT_LINE);
                hDB.LockSymb(lineGPS, DB_LOCK_READWRITE, DB_WAIT_INFINITY);
                lineMag = hDB.FindSymb(sMagLine, DB_CAT_LINE);
                hDB.LockSymb(lineMag, DB_LOCK_READWRITE, DB_WAIT_INFINITY);

                //get fids
                hDB.GetChanVV(lineGPS, chanFid, vvFidGPS);
                hDB.GetChanVV(lineMag, chanFid, vvFidMag);
                hDB.GetChanVV(lineMag, chanEvent, vvEvent);

                //duplicat the gps fids in case any lagging fails (internal use)
                chanFidTmp = hDB.DupSymb(chanFid, "GPSFidOrig");
                hDB.SetChanDecimal(chanFidTmp, 1);
                hDB.PutChanVV(lineGPS, chanFidTmp, vvFidGPS);

                Ixritra.Desktop.GXNet.CGU.LagDAARC500GPS(vvFidMag, vvEvent, vvFidGPS);
                // The channel's protection setting is saved, cleared only for the write, and then
                // put back to its saved value.
                int protect = hDB.iGetChanProtect(chanFid);
                hDB.SetChanProtect(chanFid, DB_PROTECT_NONE);
                hDB.PutChanVV(lineGPS, chanFid, vvFidGPS);
                hDB.SetChanProtect(chanFid, protect);
            }
            finally
            {
                // Each symbol is unlocked only if its lookup was reached; the VVs are disposed
                // whichever step failed.
                if(lineGPS != DB_SYMB_INVALID)
                    hDB.UnLockSymb(lineGPS);
                if (lineMag != DB_SYMB_INVALID)
                    hDB.UnLockSymb(lineMag);
                if (chanFidTmp != DB_SYMB_INVALID)
                    hDB.UnLockSymb(chanFidTmp);
                if (chanFid != DB_SYMB_INVALID)
                    hDB.UnLockSymb(chanFid);
                if (chanEvent != DB_SYMB_INVALID)
                    hDB.UnLockSymb(chanEvent);

                if (vvFidGPS != null)
                    vvFidGPS.Dispose();
                if (vvFidMag != null)
                    vvFidMag.Dispose();
                if (vvEvent != null)
                    vvEvent.Dispose();
            }
        }

        /// <summary>
        /// Clears protection on a channel found by name, holding its lock only for that change.
        /// </summary>
        private void UnProtect(CDB hDB, string chan)
        {
            int symb = hDB.FindChan(chan);
            hDB.LockSymb(symb, DB_LOCK_READWRITE, DB_WAIT_INFINITY);
            hDB.SetChanProtect(symb, DB_PROTECT_NONE);
            hDB.UnLockSymb(symb);
        }

        /// <summary>
        /// Looks up a channel by name, locks it read-write and deletes it.
        /// </summary>
        private void DeleteChan(CDB hDB, string chan)
        {
            int symb = hDB.FindChan(chan);
            hDB.LockSymb(symb, DB_LOCK_READWRITE, DB_WAIT_INFINITY);
            hDB.DeleteSymb(symb);
        }

        /// <summary>
        /// Copies the unit string held in the first element of the line's Altitude_Units channel
        /// onto the Altitude channel's units. chAltUnits is reused for the Altitude channel after
        /// the first symbol is unlocked, so the finally block releases whichever one is held.
        /// </summary>
        private void SetAltitudeUnits(CDB hDB, int iLine)
        {
            CVV vvUnits = null;
            int chAltUnits = DB_SYMB_INVALID;
            try
            {
                //if the altitude units channel is != blank, set the units channel for Altitude to
                //that value
                chAltUnits = hDB.FindChan("Altitude_Units");
                hDB.LockSymb(chAltUnits, DB_LOCK_READWRITE, DB_WAIT_INFINITY);
                vvUnits = CVV.CreateExt(GS_CSTR, 0);
                hDB.GetChanVV(iLine, chAltUnits, vvUnits);

                string units = string.Empty;
                // Only element 0 is read, so later values along the line are ignored.
                vvUnits.IGetString(0, ref units);

                hDB.UnLockSymb(chAltUnits);
                chAltUnits = hDB.FindChan("Altitude");
                hDB.LockSymb(chAltUnits, DB_LOCK_READWRITE, DB_WAIT_INFINITY);
                hDB.SetChanUnit(chAltUnits, units);
            }
            finally
            {
                if (chAltUnits != DB_SYMB_INVALID)
                    hDB.UnLockSymb(chAltUnits);
                if (vvUnits != null)
                    vvUnits.Dispose();
            }
        }

        /// <summary>
        /// Writes an import-binary template for the magnetometer file. The record size is 34 plus
        /// 12 bytes per total-field channel plus 4 bytes per gradient channel. For example, the INI
        /// defaults of 3 and 0 give 34 + 36 = 70.
        /// </summary>
        private void CreateMagTemplate(string filename, int numTotFields, int numGradients)
        {
            using (StreamWriter w = File.CreateText(filename))
            {
                int size = 34 + numTotFields * 12 + numGradients * 4;
                w.WriteLine(TranslateForm._n("[IMPORT BINARY]"));
                w.WriteLine(TranslateForm._n("FILEHEADER      0                / no file header"));
                w.WriteLine(string.Format(TranslateForm._n("BLOCKSIZE       {0}"), size.ToString()));
                w.WriteLine(TranslateForm._n("BLOCKHEADER     0                / \"RmS\" block prefix"));
                w.WriteLine(string.Format(TranslateForm._n("RECORDSIZE      {0}"), size.ToString()));
                w.WriteLine(TranslateForm._n("RECORDSPERBLOCK 1"));
                w.WriteLine("");

                // Channels are laid out end to end from offset 0: Fid at 0 to 3, Event at 4 to 7
                // and VectorMag X, Y and Z at 8 to 19. Then come the Raw, UnComp and Comp groups
                // at 4 bytes per channel, then the gradients and a 12-byte Time. With 3
                // total-field channels and 0 gradients, Time starts at 56.
                start = 0;
                length = 4;
                datatype = TranslateForm._n("long");
                // A factor of 0.001 is written as the fourth DATA field. Event resets the factor
                // to 1, so its DATA line has no factor.
                factor = 0.001;
                chantype = TranslateForm._n("double");
                format = TranslateForm._n("normal");
                width = 12;
                dec = 1;
                units = string.Empty;
                WriteCHAN(w, TranslateForm._n("Fid"));

                factor = 1;
                length = 4;
                datatype = TranslateForm._n("long");
                chantype = TranslateForm._n("ulong");
                width = 8;
                dec = 0;
                WriteCHAN(w, TranslateForm._n("Event"));
               
                factor = 0.0001;
                length = 4;
                datatype = TranslateForm._n("long");
                chantype = TranslateForm._n("double");
                width = 14;
                dec = 3;
                // nT stays in force for all the vector, Mag and Grad channels until units is reset
                // to empty before Time.
                units = TranslateForm._n("nT");
                WriteCHAN(w, TranslateForm._n("VectorMag_X"));
                WriteCHAN(w, TranslateForm._n("VectorMag_Y"));
                WriteCHAN(w, TranslateForm._n("VectorMag_Z"));

                // Three separate loops group the channels by kind: Mag1Raw, Mag2Raw and Mag3Raw
                // come before Mag1UnComp, and all UnComp channels come before the Comp ones.
                for (int tot = 1; tot <= numTotFields; tot++)
                {
                    string chan = string.Format(TranslateForm._n("Mag{0}Raw"), tot.ToString());
                    WriteCHAN(w, chan);
                }

                for (int tot = 1; tot <= numTotFields; tot++)
                {
                    string chan = string.Format(TranslateForm._n("Mag{0}UnComp"), tot.ToString());
                    WriteCHAN(w, chan);
                }

                for (int tot = 1; tot <= numTotFields; tot++)
                {
                    string chan = string.Format(TranslateForm._n("Mag{0}Comp"), tot.ToString());
                    WriteCHAN(w, chan);
                }

                for (int grad = 1; grad <= numGradients; grad++)
                {
                    string chan = string.Format(TranslateForm._n("Grad{0}Comp"), grad.ToString());
                    WriteCHAN(w, chan);
                }

                // Time is read as 12 bytes of the time type, at whatever offset the previous
                // channels left in start.
                length = 12;
                datatype = TranslateForm._n("time");
                factor = 1;
                chantype = TranslateForm._n("double");
                format = TranslateForm._n("TIME");
                width = 13;
                dec = 1;
                units = string.Empty;
                WriteCHAN(w, TranslateForm._n("Time"));

                w.Close();
            }
        }

        /// <summary>
        /// Writes the analog template. Records start at offset 2, with Fid at 2 to 5, AnEvent at 6
        /// to 9 and 2-byte shorts from 10. A 16-element array ends at 10 + 32 = 42 and a 32-element
        /// one at 10 + 64 = 74, matching the chosen size.
        /// </summary>
        private void CreateAnalogTemplate(string filename, bool is16Channel)
        {
            using (StreamWriter w = File.CreateText(filename))
            {
                int size = is16Channel ? 42 : 74;
                w.WriteLine(TranslateForm._n("[IMPORT BINARY]"));
                w.WriteLine(TranslateForm._n("FILEHEADER      0                / no file header"));
                w.WriteLine(string.Format(TranslateForm._n("BLOCKSIZE       {0}"), size.ToString()));
                w.WriteLine(TranslateForm._n("BLOCKHEADER     0                / \"RmS\" block prefix"));
                w.WriteLine(string.Format(TranslateForm._n("RECORDSIZE      {0}"), size.ToString()));
                w.WriteLine(TranslateForm._n("RECORDSPERBLOCK 1"));
                w.WriteLine("");

                start = 2;
                length = 4;
                datatype = TranslateForm._n("long");
                factor = 0.001;
                chantype = TranslateForm._n("double");
                format = TranslateForm._n("normal");
                width = 12;
                dec = 3;
                units = string.Empty;
                WriteCHAN(w, TranslateForm._n("Fid"));

                // AnEvent keeps the 4-byte long data type from Fid and starts at 6, where Fid left
                // start.
                factor = 1;
                chantype = TranslateForm._n("ulong");
                width = 8;
                dec = 0;
                WriteCHAN(w, TranslateForm._n("AnEvent"));

                length = 2;
                datatype = TranslateForm._n("SHORT");
                // Each short is scaled by this factor, which is written on the DATA line because
                // it is not 1.
                factor = 0.15259255;
                chantype = TranslateForm._n("DOUBLE");
                format = TranslateForm._n("normal");
                width = 14;
                dec = 4;
                units = string.Empty;

                // The number in braces gives the element count of the array channel.
                string channel = is16Channel ? TranslateForm._n("Analog{16}") : TranslateForm._n("Analog{32}");
                WriteCHAN(w, channel);
                w.Close();
            }
        }

        /// <summary>
        /// Builds a temporary GR820 template and returns its path; the caller deletes it. The base
        /// record size is 72 for Ethernet and 70 for serial, plus 512 bytes for 256-Down, 1024 for
        /// 256-Down/Up or 2048 for 512-Down/Up. A dataType matching none of these leaves the base
        /// size.
        /// </summary>
        private string CreateGR820Template(int dataType, bool bEthernet)
        {
            //create the template
            string template = string.Empty;
            CSYS.ITempFileName(TranslateForm._n("SpecImport.i2"), ref template);

            int size = bEthernet ? 72 : 70; 
            if (dataType == (int)DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN)
                size += 256 * 2;
            else if (dataType == (int)DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN_UP)
                size += 512 * 2;
            else if (dataType == (int)DAARC500SerialType.DAARC500_SERIAL_GR820_512_DOWN_UP)
                size += 1024 * 2;

            using (StreamWriter w = File.CreateText(template))
            {
                w.WriteLine(TranslateForm._n("[IMPORT BINARY]"));
                w.WriteLine(TranslateForm._n("FILEHEADER      0                / no file header"));
                w.WriteLine(string.Format(TranslateForm._n("BLOCKSIZE     {0}"), size.ToString()));
                w.WriteLine(TranslateForm._n("BLOCKHEADER     0                / \"RmS\" block prefix"));
                w.WriteLine(string.Format(TranslateForm._n("RECORDSIZE    {0}"), size.ToString()));
                w.WriteLine(TranslateForm._n("RECORDSPERBLOCK 1"));
                w.WriteLine("");

                // Shifts every header field from Status1 on, by 6 for Ethernet and 4 for serial.
                // Fid and SpecEvent stay at offsets 0 and 4.
                int iEthernetOffset = bEthernet ? 2 + 2 + 2 : 4;

                start = 0;
                length = 4;
                datatype = TranslateForm._n("long");
                factor = 0.001;
                chantype = TranslateForm._n("double");
                format = TranslateForm._n("normal");
                width = 12;
                dec = 3;
                units = string.Empty;
                WriteCHAN(w, TranslateForm._n("Fid"));

                factor = 1;
                chantype = TranslateForm._n("ulong");
                width = 8;
                dec = 0;
                WriteCHAN(w, TranslateForm._n("SpecEvent"));

                length = 1;
                datatype = TranslateForm._n("BYTE");
                chantype = TranslateForm._n("SHORT");
                format = TranslateForm._n("normal");
                factor = 1;
                width = 8;
                dec = -1;
                // The overload sets explicit offsets. For example, Status1 lands at 10 for serial
                // and at 12 for Ethernet.
                WriteCHAN(w, TranslateForm._n("Status1"), 6 + iEthernetOffset, 1);
                WriteCHAN(w, TranslateForm._n("Status2"), 7 + iEthernetOffset, 1);
                
                datatype = TranslateForm._n("DATE");
                chantype = TranslateForm._n("DOUBLE");
                format = TranslateForm._n("DATE");
                factor = 1;
                width = 10;
                dec = 0;
                units = string.Empty;
                // RTDate takes 6 bytes, and RTTime follows directly in the next 6.
                WriteCHAN(w, TranslateForm._n("RTDate"), 10 + iEthernetOffset, 6);

                datatype = TranslateForm._n("TIME_2");
                chantype = TranslateForm._n("DOUBLE");
                format = TranslateForm._n("TIME");
                factor = 1;
                width = 10;
                dec = 1;
                units = string.Empty;
                WriteCHAN(w, TranslateForm._n("RTTime"), 16 + iEthernetOffset, 6);

                length = 1;
                datatype = TranslateForm._n("BYTE");
                chantype = TranslateForm._n("SHORT");
                format = TranslateForm._n("NORMAL");
                factor = 1;
                width = 8;
                // A dec value of -1 leaves the decimals field out of the CHAN line.
                dec = -1;
                WriteCHAN(w, TranslateForm._n("NumDown"), 22 + iEthernetOffset, 1);

                datatype = TranslateForm._n("BYTE");
                chantype = TranslateForm._n("SHORT");
                format = TranslateForm._n("NORMAL");
                factor = 1;
                width = 8;                
                WriteCHAN(w, TranslateForm._n("NumUp"), 23 + iEthernetOffset, 1);
                
                length = 2;
                datatype = TranslateForm._n("SHORT");
                factor = 1;
                chantype = TranslateForm._n("LONG");
                width = 8;
                dec = 0;
                units = TranslateForm._n("msec");
                // SampleT and LiveT are 2-byte shorts stored as longs with msec units.
                WriteCHAN(w, TranslateForm._n("SampleT"), 24 + iEthernetOffset, 2);
                WriteCHAN(w, TranslateForm._n("LiveT"), 26 + iEthernetOffset, 2);
                
                factor = 1;
                chantype = TranslateForm._n("SHORT");
                dec = -1;
                units = string.Empty;
                // units is reset so that Cosmic and the later channels carry no units.
                WriteCHAN(w, TranslateForm._n("Cosmic"), 28 + iEthernetOffset, 2);

                // Eight 4-byte ROI channels run from 34 + offset up to 66 + offset, where the
                // spectra begin. For serial data that is 38 to 69.
                start = 34 + iEthernetOffset;
                length = 4;
                datatype = TranslateForm._n("LONG");
                factor = 1;
                chantype = TranslateForm._n("LONG");
                width = 6;
                dec = -1;
                units = string.Empty;

                for (int i = 1; i <= 8; i++)
                {
                    string chan = string.Format(TranslateForm._n("ROI{0}"), i.ToString());
                    WriteCHAN(w, chan);
                }

                datatype = TranslateForm._n("SHORT");
                chantype = TranslateForm._n("USHORT");
                width = 12;

                // SpecDown starts at 66 + offset. 256 shorts take 512 bytes, so SpecUp{256} starts
                // at 578 + offset; 512 shorts take 1024 bytes, so SpecUp{512} starts at 1090 +
                // offset. For serial 256-Down, the record ends at 70 + 512 = 582, which equals the
                // size.
                if (dataType == (int)DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN)
                {
                    WriteCHAN(w, TranslateForm._n("SpecDown{256}"), 66 + iEthernetOffset, 2);
                }
                else if (dataType == (int)DAARC500SerialType.DAARC500_SERIAL_GR820_256_DOWN_UP)
                {
                    WriteCHAN(w, TranslateForm._n("SpecDown{256}"), 66 + iEthernetOffset, 2);
                    WriteCHAN(w, TranslateForm._n("SpecUp{256}"), 578 + iEthernetOffset, 2);
                }
                else
                {
                    // Any dataType other than the first two GR820 types writes the 512-element
                    // layout.
                    WriteCHAN(w, TranslateForm._n("SpecDown{512}"), 66 + iEthernetOffset, 2);
                    WriteCHAN(w, TranslateForm._n("SpecUp{512}"), 1090 + iEthernetOffset, 2);
                }

                w.Close();
            }
            return template;
        }

        /// <summary>
        /// Sets start and length, then writes the pair; afterwards start equals s + l.
        /// </summary>
        private void WriteCHAN(StreamWriter writer, string name, int s, int l)
        {
            start = s;
            length = l;
            WriteCHAN(writer, name);
        }

        /// <summary>
        /// Writes one DATA line, one CHAN line and a blank line. For example, start 0, length 4,
        /// long, factor 0.001, double, normal, width 12 and dec 1 give "DATA    0,4,long,0.001" and
        /// "CHAN    Fid,double,normal,12,1", and start becomes 4.
        /// </summary>
        private void WriteCHAN(StreamWriter writer, string name)
        {
            string line = string.Format(TranslateForm._n("DATA    {0},{1},{2}"), start.ToString(), length.ToString(), datatype);
            // The factor field is omitted only when the factor is exactly 1.
            if (factor != 1)
                line = string.Format("{0},{1}", line, factor.ToString());
            writer.WriteLine(line);     
            
            line = string.Format(TranslateForm._n("CHAN    {0},{1},{2},{3}"), name, chantype, format, width.ToString());
            if (dec != -1)
                line = string.Format(TranslateForm._n("{0},{1}"), line, dec.ToString());
            if (units.Length > 0)
            {
                // With no decimals but with units, an extra comma keeps an empty decimals slot.
                // For example, width 8, dec -1 and units msec end in "8,,units=msec".
                if (dec == -1)
                    line = string.Format("{0},", line);
                line = string.Format(TranslateForm._n("{0},units={1}"), line, units);
            }
            writer.WriteLine(line);     
            writer.WriteLine(""); 

            // Advancing start lets the next call without offsets continue directly after this
            // channel.
            start += length;
        }

        /// <summary>
        /// Returns the file name without extension, minus its first character; "dABCDEFG.x" gives
        /// "ABCDEFG". An empty name makes Substring(1) throw ArgumentOutOfRangeException.
        /// </summary>
        private string GetDateStringFromFileName(string p)
        {
            string name = Path.GetFileNameWithoutExtension(p);
            return name.Substring(1);
        }

        /// <summary>
        /// Copies the source line's channels onto the destination line, aligned by Fid, and then
        /// deletes the source line. forceExact true copies looked-up values only; false also
        /// interpolates them. The Fid, both lines and each channel in turn are locked, and
        /// everything is released in the finally block.
        /// </summary>
        private void CombineLines(string sourceLine, string destLine, string dataType, bool forceExact)
        {
            CEDB cedb = null;
            CDB hDB = null;
            int srcSymb = DB_SYMB_INVALID;
            int destSymb = DB_SYMB_INVALID;
            int currentSymb = DB_SYMB_INVALID;
            CVV destFid = null;
            CVV srcFid = null;
            CVV sortedSrcIndex = null;
            CVV sortedDestIndex = null;
            CVV sortedSrcFid = null;
            int fidSymb = DB_SYMB_INVALID;
            CVV vvDest = null;
            CVV vvSrcFid = null;
            CVA vvDestArr = null;
            CVA vvSrcFidArr = null;
            CLST lst = null;
            string currentChannelName = string.Empty;
            bool deleteSource = true;

            try
            {
                cedb = CEDB.Current();
                hDB = cedb.Lock();
                srcFid = CVV.CreateExt(GS_R8, 0);
                destFid = CVV.CreateExt(GS_R8, 0);
                sortedSrcIndex = CVV.CreateExt(GS_R8, 0);
                sortedDestIndex = CVV.CreateExt(GS_R8, 0);
                sortedSrcFid = CVV.CreateExt(GS_R8, 0);

                fidSymb = hDB.FindChan(TranslateForm._n("Fid"));
                hDB.LockSymb(fidSymb, DB_LOCK_READWRITE, DB_WAIT_INFINITY);

                //get the original line's fid, the split line's Fid and lookup index.
                srcSymb = hDB.FindSymb(sourceLine, DB_CAT_LINE);
                hDB.LockSymb(srcSymb, DB_LOCK_READWRITE, DB_WAIT_INFINITY);
                destSymb = hDB.FindSymb(destLine, DB_CAT_LINE);
                hDB.LockSymb(destSymb, DB_LOCK_READWRITE, DB_WAIT_INFINITY);

                hDB.GetChanVV(srcSymb, fidSymb, srcFid);
                hDB.GetChanVV(destSymb, fidSymb, destFid);
                // Builds three index VVs from the source and destination fids with different
                // modes; only sortedDestIndex is used below to resample channels.
                srcFid.SetupIndex(destFid, sortedSrcIndex, IDX_SORTED_ASCENDING, 1.0);
                srcFid.SetupIndex(destFid, sortedDestIndex, IDX_SORTED_DESCENDING, 1.0);
                srcFid.SetupIndex(destFid, sortedSrcFid, IDX_LAGGED, 1.0);

                //list all channels
                lst = CLST.Create(DB_CHAN_LIST);
                // Lists every channel. A channel is copied only if it has data on the source and
                // none on the destination, which skips Fid and anything already present on both
                // lines.
                hDB.ChanLST(lst);
                int nChannels = lst.iSize();
                string template = string.Format(_("Merging {0} data: "), dataType);
                CSYS.ProgName(template, 1);

                for (int chan = 0; chan < nChannels; chan++)
                {
                    lst.GtSymbItem(chan, ref currentChannelName, ref currentSymb);
                    hDB.LockSymb(currentSymb, DB_LOCK_READWRITE, DB_WAIT_INFINITY);

                    //Skip the fid and anything in both lines
                    if (hDB.iGetChannelLength(srcSymb, currentSymb) > 0 && hDB.iGetChannelLength(destSymb, currentSymb) == 0)
                    {
                        template = string.Format(_("Merging {0} data: {1}"), dataType, currentChannelName);
                        CSYS.ProgUpdateL(chan, nChannels);
                        CSYS.ProgName(template, 0);
                        // Stop requests are checked once per copied channel, and CSYS.Cancel is
                        // called when one is found.
                        if (CSYS.iCheckStop() == 1)
                            CSYS.Cancel();

                        int type = hDB.iGetChanType(currentSymb);
                        int colVA = hDB.iGetColVA(currentSymb);
                        // The channel's protection setting is saved, cleared for the write, and
                        // restored after the copy.
                        int protect = hDB.iGetChanProtect(currentSymb);
                        hDB.SetChanProtect(currentSymb, DB_PROTECT_NONE);

                        // Single-column channels go through a VV. Multi-column channels go through
                        // a VA with colVA columns, using the same lookup.
                        if (colVA == 1)
                        {
                            vvDest = CVV.CreateExt(type, 0);
                            hDB.GetChanVV(srcSymb, currentSymb, vvDest);

                            vvSrcFid = CVV.CreateExt(type, 0);
                            // The source values are looked up through sortedDestIndex, which gives
                            // a VV aligned with the destination fids, and that VV is written to
                            // the destination line.
                            vvDest.LookupIndex(sortedDestIndex, vvSrcFid);
                            hDB.PutChanVV(destSymb, currentSymb, vvSrcFid);

                            // Without forceExact, gaps are interpolated, except in channels whose
                            // name contains Event and in GPSFidOrig, which keep the looked-up
                            // values. Line, NumSat, HDOP and GPS_Quality use
                            // DATA_TYPE_MITCHELL_ANTI_ALIAS; every other channel uses linear
                            // interpolation.
                            if (!forceExact && !currentChannelName.Contains(TranslateForm._n("Event")) && !currentChannelName.Equals(TranslateForm._n("GPSFidOrig")))
                            {
                                if (currentChannelName.Equals( TranslateForm._n("Line"),StringComparison.InvariantCultureIgnoreCase) 
                                  || currentChannelName.Contains(TranslateForm._n("NumSat"))
                                  || currentChannelName.Contains(TranslateForm._n("HDOP"))
                                  || currentChannelName.Equals(TranslateForm._n("GPSFidOrig"))
                                  || currentChannelName.Equals(TranslateForm._n("GPS_Quality"))
                                )
                                {
                                    CDU.Interp(hDB, destSymb, currentSymb, currentSymb, DATA_TYPE_MITCHELL_ANTI_ALIAS, 0);
                                }
                                else
                                {
                                    CDU.Interp(hDB, destSymb, currentSymb, currentSymb, DATA_TYPE_LINEAR, 0);
                                }
                            }
                            vvDest.Dispose();
                            vvDest = null;
                            vvSrcFid.Dispose();
                            vvSrcFid = null;
                        }
                        else
                        {
                            vvDestArr = CVA.CreateExt(type, 0, colVA);
                            hDB.GetChanVA(srcSymb, currentSymb, vvDestArr);

                            vvSrcFidArr = CVA.CreateExt(type, 0, colVA);
                            vvDestArr.LookupIndex(sortedDestIndex, vvSrcFidArr);
                            hDB.PutChanVA(destSymb, currentSymb, vvSrcFidArr);

                            // Array channels are interpolated linearly whenever forceExact is
                            // false, whatever their name.
                            if (!forceExact)
                                CDU.Interp(hDB, destSymb, currentSymb, currentSymb, DATA_TYPE_LINEAR, 0);

                            vvDestArr.Dispose();
                            vvDestArr = null;
                            vvSrcFidArr.Dispose();
                            vvSrcFidArr = null;
                        }
                        hDB.SetChanProtect(currentSymb, protect);
                    }
                    // Each channel is unlocked within its own loop pass. Resetting currentSymb
                    // means the finally block unlocks only a channel that was still locked when an
                    // exception struck.
                    hDB.UnLockSymb(currentSymb);
                    currentSymb = DB_SYMB_INVALID;
                }

                CSYS.ProgUpdate(100);
                // deleteSource is always true here, so the source line is deleted. srcSymb is
                // reset so that the finally block does not try to unlock the deleted symbol.
                if (deleteSource)
                {
                    hDB.DeleteSymb(srcSymb);
                    srcSymb = DB_SYMB_INVALID;
                }
            }
            finally
            {
                if (srcSymb != DB_SYMB_INVALID)
                    hDB.UnLockSymb(srcSymb);
                if (destSymb != DB_SYMB_INVALID)
                    hDB.UnLockSymb(destSymb);
                if (currentSymb != DB_SYMB_INVALID)
                    hDB.UnLockSymb(currentSymb);
                if (fidSymb != DB_SYMB_INVALID)
                    hDB.UnLockSymb(fidSymb);
                // The database is unlocked only if the lock was obtained.
                if (hDB != null)
                    cedb.UnLock();
                if (vvDest != null)
                    vvDest.Dispose();
                if (vvSrcFid != null)
                    vvSrcFid.Dispose();
                if (vvDestArr != null)
                    vvDestArr.Dispose();
                if (vvSrcFidArr != null)
                    vvSrcFidArr.Dispose();
                if (srcFid != null)
                    srcFid.Dispose();
                if (destFid != null)
                    destFid.Dispose();
                if (sortedSrcIndex != null)
                    sortedSrcIndex.Dispose();
                if (sortedDestIndex != null)
                    sortedDestIndex.Dispose();
                if (sortedSrcFid != null)
                    sortedSrcFid.Dispose();
                if (lst != null)
                    lst.Dispose();
            }
        }
        #endregion Execution

        #region Event Handlers
        
        /// <summary>
        /// When validation fails, DialogResult is set to None so the dialog stays open. When it
        /// passes, the control values are written to the INI file on disk before the dialog closes
        /// as OK. Exceptions are shown if they carry a message, registered errors are cleared, and
        /// the dialog stays open.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!bValidateDialog())
				{
					this.DialogResult = DialogResult.None;
					return;
				}

				// Update the INI file even if the user hits Cancel later
				ini.SyncDiskToMatchCurrentControls();
			}
			catch(Exception ex)
			{
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;   // don't close the app
			}
		}

        #endregion Event Handlers

        #region Event Handlers

        /// <summary>
        /// Builds a sibling path by replacing the first character of the selected file name with
        /// letter and dropping the extension; label returns the bare name. For example,
        /// "C:\data\x1234567.dat" with "d" gives label "d1234567" and path "C:\data\d1234567". The
        /// length test applies to the full path: 7 characters or fewer give the bare name. An empty
        /// file name makes Substring throw.
        /// </summary>
        private string GetAuxFilePath(string letter, out string label)
        {
            string datafile = fileEditControlData.strFilePath();
            string rootName = Path.GetFileNameWithoutExtension(datafile);
            
            label = letter + rootName.Substring(1) ;
            string auxPath;
            // The sibling file is placed in the same directory as the data file.
            if (datafile.Length > 7)
                auxPath = Path.Combine(Path.GetDirectoryName(datafile) ?? string.Empty, label);
            else
                auxPath = label;

            return auxPath;
        }

        /// <summary>
        /// Disables all four groups and titles them None; a disabled group box also disables the
        /// controls it contains.
        /// </summary>
        private void ClearFileNames()
        {
            groupBoxControlD.Text = _("Magnetometer/Compensation Data: None");
            groupBoxControlD.Enabled =false;
            
            groupBoxControlA.Text = _("Analog Data: None");
            groupBoxControlA.Enabled = false;
            
            groupBoxControlS.Text = _("Serial Data: None");
            groupBoxControlS.Enabled = false;
            
            groupBoxControlT.Text = _("Ethernet Data: None");
            groupBoxControlT.Enabled = false;
        }

        /// <summary>
        /// When the root name has exactly 7 characters, each group is enabled only if its sibling
        /// exists and is titled with the sibling's name; otherwise all groups are cleared. For any
        /// name that is not blank, the serial and Ethernet siblings are then scanned to enable
        /// channels, and the dependent controls are reapplied.
        /// </summary>
        private void fileEditControlD_FileTextChanged(object sender, EventArgs e)
        {
            string datafile = fileEditControlData.strFilePath();
            string rootName = Path.GetFileNameWithoutExtension(datafile);
            if (rootName.Length == 7)
            {
                string auxPath;
                string letter;

                //Does the matching d file exist?
                //  y => Enable group and show name
                //  n => disable group 
                auxPath = GetAuxFilePath( TranslateForm._n("d"), out letter);
                if (File.Exists(auxPath))
                {
                    groupBoxControlD.Text = string.Format( _("Magnetometer/Compensation Data: {0}"), letter);
                    groupBoxControlD.Enabled = true;
                }
                else
                {
                    groupBoxControlD.Text = _("Magnetometer/Compensation Data: None");
                    groupBoxControlD.Enabled =false;
                }

                //Does the matching a file exist?
                //  y => Enable group and show name
                //  n => disable group 
                auxPath = GetAuxFilePath(TranslateForm._n("a"), out letter);
                if (File.Exists(auxPath))
                {
                    groupBoxControlA.Text = string.Format( _("Analog Data: {0}"), letter);
                    groupBoxControlA.Enabled = true;
                }
                else
                {
                    groupBoxControlA.Text = _("Analog Data: None");
                    groupBoxControlA.Enabled = false;
                }

                //Does the matching s file exist?
                //  y => Enable group and show name
                //  n => disable group 
                auxPath = GetAuxFilePath(TranslateForm._n("s"), out letter);
                if (File.Exists(auxPath))
                {
                    groupBoxControlS.Text = string.Format( _("Serial Data: {0}"), letter);
                    groupBoxControlS.Enabled = true;
                }
                else
                {
                    groupBoxControlS.Text = _("Serial Data: None");
                    groupBoxControlS.Enabled = false;
                }

                //Does the matching t file exist?
                //  y => Enable group and show name
                //  n => disable group 
                auxPath = GetAuxFilePath(TranslateForm._n("t"), out letter);
                if (File.Exists(auxPath))
                {
                    groupBoxControlT.Text = string.Format( _("Ethernet Data: {0}"), letter); 
                    groupBoxControlT.Enabled = true;
                }
                else
                {
                    groupBoxControlT.Text = _("Ethernet Data: None");
                    groupBoxControlT.Enabled = false;
                }
            }
            else
            {
                ClearFileNames();
            }

            // A blank name stops here, before the calls to GetAuxFilePath, which would throw on an
            // empty name.
            if (string.IsNullOrWhiteSpace(rootName))
                return;

            string dataPath;
            string _letter;
            dataPath = GetAuxFilePath(TranslateForm._n("s"), out _letter);
            if (File.Exists(dataPath))
            {
                CVV vvType = null;
                CVV vvLen = null;
                try
                {
                    vvType = CVV.CreateExt(GS_I4, 0);
                    vvLen = CVV.CreateExt(GS_I4, 0);
                    // ScanDAARC500Serial fills one type and one length per serial channel; the
                    // helper reads them by index channel - 1.
                    CGU.ScanDAARC500Serial(dataPath, vvType, vvLen);

                    EnableSerialChannelControlsBasedOnData(1, vvType, vvLen, checkBoxControlS1, comboBoxControlS1);
                    EnableSerialChannelControlsBasedOnData(2, vvType, vvLen, checkBoxControlS2, comboBoxControlS2);
                    EnableSerialChannelControlsBasedOnData(3, vvType, vvLen, checkBoxControlS3, comboBoxControlS3);
                    EnableSerialChannelControlsBasedOnData(4, vvType, vvLen, checkBoxControlS4, comboBoxControlS4);
                    EnableSerialChannelControlsBasedOnData(5, vvType, vvLen, checkBoxControlS5, comboBoxControlS5);
                    EnableSerialChannelControlsBasedOnData(6, vvType, vvLen, checkBoxControlS6, comboBoxControlS6);
                    EnableSerialChannelControlsBasedOnData(7, vvType, vvLen, checkBoxControlS7, comboBoxControlS7);
                    EnableSerialChannelControlsBasedOnData(8, vvType, vvLen, checkBoxControlS8, comboBoxControlS8);
                }
                finally
                {
                    if (vvType != null)
                        vvType.Dispose();
                    if (vvLen != null)
                        vvLen.Dispose();
                }
            }
            
            dataPath = GetAuxFilePath(TranslateForm._n("t"), out _letter);
            if (File.Exists(dataPath))
            {
                int type = 0, len = 0;
                // The Ethernet scan returns a single type and length for the whole stream.
                CGU.ScanDAARC500Ethernet(dataPath, ref type, ref len);
                EnableEthernetControlsBasedOnData(type, len, checkBoxControlEthernetGR820, comboBoxControlTGR820Channels);
            }

            // Runs last so that the dependent controls reflect the group and channel enables set
            // just above.
            EnableMagControlsBasedOnCheck();
            EnableAnalogControlsBasedOnCheck();
            EnableSerialControlsBasedOnCheck();
            EnableEthernetGR820ControlsBasedOnCheck();
        }

        /// <summary>
        /// Channel numbers are 1-based, so channel 3 reads element 2. A length of 0 disables both
        /// controls and leaves the combo value unchanged; a positive length preselects the detected
        /// type.
        /// </summary>
        private void EnableSerialChannelControlsBasedOnData(int channel, CVV hVVtype, CVV hVVlen, CheckBoxControl checkBoxControl, ComboBoxControl comboBoxControl)
        {
            int type = hVVtype.iGetInt(channel - 1);
            int len = hVVlen.iGetInt(channel - 1);

            checkBoxControl.Enabled = (len > 0);
            comboBoxControl.Enabled = (len > 0);
            if (len > 0)
                comboBoxControl.SetValue(type.ToString());
        }

        /// <summary>
        /// Same rule for the single Ethernet stream: the controls are enabled only for a positive
        /// length, which also preselects the detected type.
        /// </summary>
        private void EnableEthernetControlsBasedOnData(int type, int len, CheckBoxControl checkBoxControl, ComboBoxControl comboBoxControl)
        {
            checkBoxControl.Enabled = (len > 0);
            comboBoxControl.Enabled = (len > 0);
            if (len > 0)
                comboBoxControl.SetValue(type.ToString());
        }

        /// <summary>
        /// Does nothing while the serial group is disabled. Each combo box follows its check box's
        /// Enabled state (data present), not its Checked state, and the merge box needs the
        /// magnetometer box to be both enabled and checked.
        /// </summary>
        private void EnableSerialControlsBasedOnCheck()
        {
            if (!groupBoxControlS.Enabled)
                return;

            comboBoxControlS1.Enabled = checkBoxControlS1.Enabled ;
            comboBoxControlS2.Enabled = checkBoxControlS2.Enabled ;
            comboBoxControlS3.Enabled = checkBoxControlS3.Enabled ;
            comboBoxControlS4.Enabled = checkBoxControlS4.Enabled ;
            comboBoxControlS5.Enabled = checkBoxControlS5.Enabled ;
            comboBoxControlS6.Enabled = checkBoxControlS6.Enabled ;
            comboBoxControlS7.Enabled = checkBoxControlS7.Enabled ;
            comboBoxControlS8.Enabled = checkBoxControlS8.Enabled ;
            checkBoxControlMergeSerial.Enabled = checkBoxControlMag.Enabled && checkBoxControlMag.Checked ;
        }

        private void checkBoxControlEthernetGR820_CheckedChanged(object sender, EventArgs e)
        {
            EnableEthernetGR820ControlsBasedOnCheck();
        }


        /// <summary>
        /// The channel combo box is usable only when the Ethernet box is both enabled and checked;
        /// the merge box follows the magnetometer box.
        /// </summary>
        private void EnableEthernetGR820ControlsBasedOnCheck()
        {
            bool Checked = checkBoxControlEthernetGR820.Enabled && checkBoxControlEthernetGR820.Checked;
            comboBoxControlTGR820Channels.Enabled = Checked;
            checkBoxControlMergeEthernet.Enabled = checkBoxControlMag.Enabled && checkBoxControlMag.Checked;
        }

        private void checkBoxControlAnalog_CheckedChanged(object sender, EventArgs e)
        {
            EnableAnalogControlsBasedOnCheck();
        }

        /// <summary>
        /// The channel-count radio control is usable only when the analog box is both enabled and
        /// checked.
        /// </summary>
        private void EnableAnalogControlsBasedOnCheck()
        {
            bool Checked = checkBoxControlAnalog.Enabled && checkBoxControlAnalog.Checked;
            dualChoiceRadioControl1.Enabled = Checked;
            checkBoxControlMergeAnalog.Enabled = checkBoxControlMag.Enabled && checkBoxControlMag.Checked;
        }

        /// <summary>
        /// Here each merge box also needs its own group to be enabled, a condition the
        /// EnableAnalog, EnableSerial and EnableEthernet methods do not test.
        /// </summary>
        private void checkBoxControlMag_CheckedChanged(object sender, EventArgs e)
        {
            EnableMagControlsBasedOnCheck();
            checkBoxControlMergeAnalog.Enabled = groupBoxControlA.Enabled && checkBoxControlMag.Enabled && checkBoxControlMag.Checked;
            checkBoxControlMergeSerial.Enabled = groupBoxControlS.Enabled && checkBoxControlMag.Enabled && checkBoxControlMag.Checked;
            checkBoxControlMergeEthernet.Enabled = groupBoxControlT.Enabled && checkBoxControlMag.Enabled && checkBoxControlMag.Checked;
        }

        /// <summary>
        /// The channel-count labels and edit boxes are usable only while the magnetometer box is
        /// both enabled and checked.
        /// </summary>
        private void EnableMagControlsBasedOnCheck()
        {
            bool Checked = checkBoxControlMag.Enabled && checkBoxControlMag.Checked;
            labelControlDTotField.Enabled = Checked;
            editIntControlDTotFieldChannels.Enabled = Checked;
            labelControlDGradientChannels.Enabled = Checked;
            editIntControlDGradients.Enabled = Checked;
        }
        #endregion Event Handlers
    }
}
