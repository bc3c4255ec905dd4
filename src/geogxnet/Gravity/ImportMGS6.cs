/*
 * Imports delimited text gravity survey files into the current database as new lines through a
 * one-field file dialog. Run first makes sure a database with enough channel capacity is current:
 * in interactive mode it can create a new database or grow the current one. It then shows the
 * dialog and calls Execute. Execute writes a temporary import template for each chosen file and
 * runs impasc.gx with it. It then works only on lines that were not selected before the import: it
 * builds Date, Time and DateTime from the separate time-part channels and computes a Velocity
 * channel from projected X/Y positions. The isNewDB field, set in Execute before the import,
 * decides whether channel formats and protection are set fresh or put back as they were.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Gravity
{
    /// <summary>
    /// Dialog with one multi-file picker whose value is kept in the INI group IMPORTMGS6 as
    /// parameter FILE.
    /// </summary>
    [Translation("gravity", "GX")]
    public class ImportMGS6 : BaseForm
    {
        public ImportMGS6()
        {
            InitializeComponent();
        }

        /// <param name="pGeo"></param>
        public ImportMGS6(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        #region "Overrides"
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Run calls this only after the channel-capacity checks pass. Translation sits between
        /// Start and EndGrowFormDuringTranslation so that the form can resize around the translated
        /// text.
        /// </summary>
        protected override void InitializeForm()
        {
            this.StartGrowFormDuringTranslation();

            // translations for the form controls are performed here
            this.TranslateControls();

            // call this before initializing any controls
            base.InitializeForm();

            this.EndGrowFormDuringTranslation();

        }	

        /// <param name="strINIError"></param>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = true;

            // The form adds no checks of its own, so the result is exactly the base validation
            // result.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider)) bRet = false;


            return bRet;

        }
        #endregion

        #region "Events"

        /// <summary>
        /// Entry point. In interactive mode a 0 answer to "import into the current database"
        /// creates a new database through NewGDB instead. A yes answer on a database below 40
        /// channels offers to grow and reload it. With no current database a new one is always
        /// created.
        /// </summary>
        [CGX("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which never shows the dialog, still
            // reaches Execute.
            DialogResult dialogRet = DialogResult.OK;
            try
            {
                if (CSYS.iInteractive() == 1)
                {
                    // Check for active database
                    if (CEDB.iHaveCurrent() == 1)
                    {
                        if (CSYS.iDisplayQuestion(_("Import Database"), _("Import data into the current database ?")) == 0)
                        {
                            // CREATE/CHANNELS is set to 200 just before NewGDB runs, which is
                            // above both capacity thresholds checked in this method.
                            CSYS.SetInt(_n("CREATE"), _n("CHANNELS"), 200);
                            // Any non-zero result from running NewGDB leads to a cancel rather
                            // than importing.
                            if ((CSYS.iRunGX(_n("geogxnet.dll(Ixritra.GX.NewGDB.NewGDB;Run)"))) != 0)
                                CSYS.Cancel();
                        }
                        else if (!haveEnoughChannelsForImport(40))
                        {
                            // The database name is read before the grow command runs so that the
                            // same file can be reloaded by name afterwards.
                            string srFile = String.Empty;
                            CEDB currentDB = CEDB.Current();
                            currentDB.IGetName(ref srFile);
                            int continueImport = CSYS.iDisplayQuestion(_("Import Database"), _("Current database contains fewer than 40 channels. Database requires at least 40 channels for the data import to work. Do you want to grow the database?"));
                            if (continueImport == 0)
                            {
                                CSYS.Cancel();
                            }
                            // Reached when the answer is not 0; the grow command acts on the
                            // current database and the reload picks up the new capacity.
                            CSYS.DoCommand(_n("[ID] ID_FILE_GROW"));
                            // reload database
                            CEDB.Load(srFile);
                        }
                    }
                    else
                    {
                        CSYS.SetInt(_n("CREATE"), _n("CHANNELS"), 200);
                        if ((CSYS.iRunGX(_n("geogxnet.dll(Ixritra.GX.NewGDB.NewGDB;Run)"))) != 0)
                            CSYS.Cancel();
                    }
                }

                // Runs in every mode, including non-interactive, against whichever database is
                // current after the steps above, and requires a capacity of at least 100 channels.
                if (!haveEnoughChannelsForImport(100))
                {
                    CSYS.DisplayMessage(_("Import Database"), _("Database requires at least 100 channels for 3D IP data import to work."));
                    CSYS.Cancel();
                }


                InitializeForm();

                // The dialog is shown only when interactive; otherwise dialogRet keeps its initial
                // OK value.
                if (CSYS.iInteractive() != 0)
                    dialogRet = ShowDialog();
            }
            catch (ApplicationException appExcep)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel:
                // nothing is reported and Execute is skipped.
                if (appExcep.Message.Length > 0)
                {
                    CSYS.Abort(appExcep.Message);
                }
                else
                {
                    dialogRet = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                // Any other failure during setup aborts with the message wrapped by
                // CreateGXFailureMessage.
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // Execute runs only on OK. Its exceptions abort with their message, and an exception
            // with an empty message is dropped silently.
            if (dialogRet == DialogResult.OK)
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
        }

        /// <summary>
        /// Locks the current database only long enough to read iChansMax and compare it with
        /// maxChannles, so a capacity of 200 passes a check of 40 or 100. The finally unlocks even
        /// if the read throws. If CEDB.Current throws, currentDB stays null and no unlock is
        /// attempted.
        /// </summary>
        private bool haveEnoughChannelsForImport(int maxChannles)
        {
            bool haveEnough = false;
            CEDB currentDB = null;
            CDB db = null;
            try
            {
                currentDB = CEDB.Current();
                db = currentDB.Lock();
                if (db.iChansMax() >= maxChannles)
                    haveEnough = true;
            }
            finally
            {
                if (currentDB != null)
                    currentDB.UnLock();
            }
            return haveEnough;
        }

        /// <summary>
        /// The OK button's DialogResult would close the form. Setting DialogResult to None on a
        /// failed validation or an exception keeps the form open. On success the control values are
        /// written to the INI store.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // After the message is shown, the pending error state is cleared so that the same
                // error does not surface again later.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        #endregion

        /// <summary>
        /// Performs the import and post-processing. Validation is repeated here because
        /// non-interactive runs never pass through the OK button.
        /// </summary>
        private void Execute()
        {
            string srError = String.Empty;
            if (!bValidateDialog(ref srError, false))
            {
                CSYS.Abort(srError);
            }

            // The current interactive state is saved so that the finally at the end can restore it
            // after interaction is turned off for the import.
            int iInteractive = CSYS.iInteractive();

            CEDB currentDB = CEDB.Current();
            using (CREG impasc = CREG.Create(64))
            {
                // Holds the lines selected before the import. Both post-processing steps skip any
                // line named in it, so only newly imported lines are changed.
                using (CLST oldLineLST = CLST.Create(80))
                {
                    CDB db = null;
                    db = currentDB.Lock();
                    // isNewDB must be fixed before any data is imported; afterwards the database
                    // is no longer empty.
                    isNewDB = (db.iIsEmpty() == 1);
                    db.SelectedLineLST(oldLineLST);
                    // The lock is released before impasc.gx runs and is taken again only for the
                    // post-processing.
                    currentDB.UnLock();


                    db = null;

                    try
                    {
                        CSYS.SetInteractive(0);

                        string sMFile = this.fileControl.CurrentValue();
                        // The multi-file control holds paths joined by "|". For example,
                        // "a.dat|b.dat" gives a count of 2, and IGetMFile takes each path by its
                        // index.
                        int count = CSTR.iCountTokens(sMFile, _n("|"));
                        // The IMPASC group is captured before FILE and TEMPLATE are overwritten
                        // for each file. SetREG after the loop writes the captured values back.
                        CSYS.GetREG(impasc, _n("IMPASC"));
                        int importedFiles = 0;
                        for (int i = 0; i < count; i++)
                        {
                            string file = _n("");
                            CSTR.IGetMFile(sMFile, ref file, i);
                            // Paths that do not exist are skipped without any message and are not
                            // counted.
                            if (File.Exists(file))
                            {
                                CSYS.SetString(_n("IMPASC"), _n("FILE"), file);

                                string template = String.Empty;
                                // The finally deletes the temporary template even when the import
                                // throws. The empty check covers a WriteTemplate failure, when no
                                // path was ever assigned.
                                try
                                {
                                    template = WriteTemplate(file);
                                    CSYS.SetString(_n("IMPASC"), _n("TEMPLATE"), template);
                                    CSYS.iRunGX(_n("impasc.gx"));
                                    // The return value of iRunGX is not inspected, so a file
                                    // counts as imported once the call returns.
                                    importedFiles++;
                                }
                                finally
                                {
                                    if (!String.IsNullOrEmpty(template))
                                        File.Delete(template);
                                }
                            }
                        }
                        CSYS.SetREG(impasc);

                        // With no file imported, the database is left untouched apart from the
                        // IMPASC settings restore.
                        if (importedFiles > 0)
                        {
                            try
                            {
                                // Both post-processing methods release their own symbol locks, but
                                // the database lock taken here is released only in the finally
                                // below.
                                db = currentDB.Lock();

                                ConsolidateDateAndTimeChannels(db, oldLineLST);
                                CreateVelocityChannel(db, oldLineLST);
                            }
                            finally
                            {
                                if (db != null)
                                {
                                    currentDB.UnLock();
                                    // For a new database, all channels are unloaded and these five
                                    // are loaded before LoadAllChans brings in the rest.
                                    if (isNewDB)
                                    {
                                        currentDB.UnLoadAllChans();
                                        currentDB.LoadChan(_n("X"));
                                        currentDB.LoadChan(_n("Y"));
                                        currentDB.LoadChan(_n("Date"));
                                        currentDB.LoadChan(_n("Time"));
                                        currentDB.LoadChan(_n("Velocity"));
                                    }
                                    currentDB.LoadAllChans();
                                }
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        CSYS.Abort(CreateGXFailureMessage(e.Message));
                    }
                    finally
                    {
                        // Runs whether the import succeeded, failed or was cancelled, so the
                        // caller's interactive mode is always restored.
                        CSYS.SetInteractive(iInteractive);

                    }
                }
            }

        }




        /// <summary>
        /// Builds an import template in a new temporary .i3 file and returns its path; the caller
        /// deletes the file. The text is the fixed header, a LINENAME line, and a fixed block
        /// mapping source columns 0 to 24 to one channel each.
        /// </summary>
        private string WriteTemplate(string datafile)
        {
            string hdr = @"[IMPORT ARCHIVE]
FILEHEADER   56
RECORDFORM   DELIM,"" \t"","""","""",""""
SKIPSTRING ""/""";

            string data_and_chans = @"DATA   0,5,NORMAL,,,
CHAN   Year,DOUBLE,NORMAL,8,0,LABEL=""Year""
DATA   1,6,NORMAL,,,
CHAN   Month,DOUBLE,NORMAL,8,0,LABEL=""Month""
DATA   2,4,NORMAL,,,
CHAN   Day,DOUBLE,NORMAL,8,0,LABEL=""Day""
DATA   3,5,NORMAL,,,
CHAN   Hour,DOUBLE,NORMAL,8,0,LABEL=""Hour""
DATA   4,7,NORMAL,,,
CHAN   Minute,DOUBLE,NORMAL,8,0,LABEL=""Minute""
DATA   5,7,NORMAL,,,
CHAN   Second,DOUBLE,NORMAL,8,0,LABEL=""Second""
DATA   6,12,NORMAL,,,
CHAN   Millisecond,DOUBLE,NORMAL,12,0,LABEL=""Millisecond""
DATA   7,12,NORMAL,,,
CHAN   RawGravity,DOUBLE,NORMAL,12,4,UNITS=""mGal""
DATA   8,12,NORMAL,,,
CHAN   CorrGravity,DOUBLE,NORMAL,12,4,UNITS=""mGal""
DATA   9,16,NORMAL,,,
CHAN   FiltCorrGravity,DOUBLE,NORMAL,16,0,UNITS=""mGal""
DATA   10,10,NORMAL,,,
CHAN   LongLevel,DOUBLE,NORMAL,10,4,UNITS=""Gals""
DATA   11,11,NORMAL,,,
CHAN   CrossLevel,DOUBLE,NORMAL,11,5,UNITS=""Gals""
DATA   12,10,NORMAL,,,
CHAN   MeterTemp,DOUBLE,NORMAL,10,5,UNITS=""°C""
DATA   13,10,NORMAL,,,
CHAN   MeterPres,DOUBLE,NORMAL,10,3,UNITS=""mbar""
DATA   14,8,NORMAL,,,
CHAN   Beam,DOUBLE,NORMAL,8,3,UNITS=""V""
DATA   15,10,NORMAL,,,
CHAN   VCC,DOUBLE,NORMAL,10,6,LABEL=""VCC""
DATA   16,13,NORMAL,,,
CHAN   EötvösCorr,DOUBLE,NORMAL,13,6,UNITS=""mGal""
DATA   17,8,NORMAL,,,
CHAN   IGFCorr,DOUBLE,NORMAL,8,3,UNITS=""mGal""
DATA   18,12,NORMAL,,,
CHAN   CorrIGFGravity,DOUBLE,NORMAL,12,3,UNITS=""mGal""
DATA   19,10,NORMAL,,,
CHAN   Latitude,DOUBLE,NORMAL,10,6,UNITS=""dd""
DATA   20,10,NORMAL,,,
CHAN   Longitude,DOUBLE,NORMAL,10,6,UNITS=""dd""
DATA   21,7,NORMAL,,,
CHAN   Course,DOUBLE,NORMAL,8,3,UNITS=""deg""
DATA   22,6,NORMAL,,,
CHAN   Speed,DOUBLE,NORMAL,8,3,UNITS=""Knots""
DATA   23,12,NORMAL,,,
CHAN   MeterStatus,DOUBLE,NORMAL,12,0,UNITS=""Byte""
DATA   24,6,NORMAL,,,
CHAN   Timer,DOUBLE,NORMAL,8,0,UNITS=""ms""";


            string linename = String.Empty;
            // The file name without its extension is turned into a valid line symbol and then
            // prefixed with "L". For example, "survey01.dat" becomes "Lsurvey01" if
            // GenValidLineSymb leaves "survey01" unchanged.
            CDB.GenValidLineSymb(Path.GetFileNameWithoutExtension(datafile), ref linename);
            linename = String.Format(_n("L{0}"), linename);

            string template = String.Empty;
            CSYS.ITempFileExt(_n(".i3"), ref template);

            // The file is overwritten rather than appended to. UTF-8 keeps the non-ASCII text in
            // the channel block, such as EötvösCorr and °C.
            using (StreamWriter sw = new StreamWriter(template, false, Encoding.UTF8))
            {
                sw.WriteLine(hdr);
                sw.WriteLine(String.Format(_n("LINENAME {0}"), linename));
                sw.Write(data_and_chans);
            }
            return template;
        }

        /// <summary>
        /// On every line not listed in oldLineLST, replaces the seven imported time-part channels
        /// with Date, Time and DateTime. The finally deletes whichever of the seven were found,
        /// from the whole database, whether or not the processing succeeded.
        /// </summary>
        private void ConsolidateDateAndTimeChannels(CDB db, CLST oldLineLST)
        {

            int yearSymb = -1;
            int monthSymb = -1;
            int daySymb = -1;
            int secondSymb = -1;
            int millisecondSymb = -1;
            int hourSymb = -1;
            int minuteSymb = -1;
            try
            {
                yearSymb = db.FindChan(_n("Year"));
                monthSymb = db.FindChan(_n("Month"));
                daySymb = db.FindChan(_n("Day"));
                secondSymb = db.FindChan(_n("Second"));
                millisecondSymb = db.FindChan(_n("MilliSecond"));
                hourSymb = db.FindChan(_n("Hour"));
                minuteSymb = db.FindChan(_n("Minute"));

                db.LockSymb(yearSymb, 1, -1);
                db.LockSymb(monthSymb, 1, -1);
                db.LockSymb(daySymb, 1, -1);
                db.LockSymb(secondSymb, 1, -1);
                db.LockSymb(millisecondSymb, 1, -1);
                db.LockSymb(hourSymb, 1, -1);
                db.LockSymb(minuteSymb, 1, -1);

                // Date, Time and DateTime are reused if they already exist, so imports into an
                // existing database write into the same channels.
                int dateSymb = db.FindChan(_n("Date"));
                if (dateSymb == -1)
                {
                    dateSymb = db.CreateSymb(_n("Date"), 2, 1, 5);
                }
                int timeSymb = db.FindChan(_n("Time"));
                if (timeSymb == -1)
                {
                    timeSymb = db.CreateSymb(_n("Time"), 2, 1, 5);
                }
                int dateTimeSymb = db.FindChan(_n("DateTime"));
                if (dateTimeSymb == -1)
                {
                    dateTimeSymb = db.CreateSymb(_n("DateTime"), 2, 1, 5);
                }
                db.LockSymb(dateSymb, 1, -1);
                db.LockSymb(timeSymb, 1, -1);
                db.LockSymb(dateTimeSymb, 1, -1);

                // Each channel's protection is recorded and cleared so that the expressions can
                // write to it. It is restored at the end unless the database is new.
                int dateProtect = db.iGetChanProtect(dateSymb);
                db.SetChanProtect(dateSymb, 0);
                int timeProtect = db.iGetChanProtect(timeSymb);
                db.SetChanProtect(timeSymb, 0);
                int dateTimeProtect = db.iGetChanProtect(dateTimeSymb);
                db.SetChanProtect(dateTimeSymb, 0);

                string sEquation = _n("Date=date(Year,Month,Day);");    // Date
                // @C1 folds milliseconds into fractional seconds; for example, Second 12 and
                // Millisecond 250 give 12.25 before time() combines it with Hour and Minute.
                sEquation = String.Format(_n("{0}{1}"), sEquation, _n("@C1= Second+Millisecond/1000.0;"));
                sEquation = String.Format(_n("{0}{1}"), sEquation, _n("Time=time(Hour,Minute,@C1);"));

                // The expression treats the integer part of Date as the year. A year divisible by
                // 4 and not by 100, or divisible by 400, gets 366 days; any other year gets 365.
                // Time / 24 turns hours into days, so Time 12 in a leap year adds 12/24/366 to
                // Date.
                string sEquation2 = _n("@C1=FLOOR(Date);");
                sEquation2 = String.Format(_n("{0}{1}"), sEquation2, _n("@C2=(@C1==FLOOR(@C1/4)*4 && (@C1!=FLOOR(@C1/100)*100 || @C1==FLOOR(@C1/400)*400)) ? 366.0 : 365.0;"));    // days in the year
                sEquation2 = String.Format(_n("{0}{1}"), sEquation2, _n("DateTime=Date+Time/24.0/@C2;"));

                // Both expressions are compiled once and then applied line by line; the second
                // must run after the first because it reads the Date and Time the first writes.
                using (CLST symLST2 = CLST.Create(128))
                {
                    using (CEXP expression = CEXP.Create(db, sEquation, 256))
                    {
                        using (CEXP expression2 = CEXP.Create(db, sEquation2, 256))
                        {
                            db.SelectedLineLST(symLST2);
                            // iLine is read once, before the loop, from the selected line list.
                            for (int iLine = symLST2.iSize(), i = 0; i < iLine; i++)
                            {
                                string lineName = String.Empty;
                                int lineSymb = -1;

                                symLST2.GtSymbItem(i, ref lineName, ref lineSymb);
                                if (oldLineLST.iFindItem(0, lineName) == -1)
                                {
                                    CSYS.ProgName(String.Format(_("Processing line; {0}"), lineName), 0);
                                    // Progress is reported per line, and a stop request cancels
                                    // the whole run from inside the loop.
                                    CSYS.ProgUpdateL(i, iLine);
                                    if (CSYS.iCheckStop() == 1)
                                    {
                                        CSYS.Cancel();
                                    }

                                    CDU.Math(db, lineSymb, expression);
                                    CDU.Math(db, lineSymb, expression2);
                                }
                            }
                        }
                    }

                }


                // Only a new database gets fixed display formats, protection on, and a DateTime
                // width of 14 with 8 decimals. Latitude and Longitude are restyled here only if
                // they exist.
                if (isNewDB)
                {
                    db.SetChanFormat(dateSymb, 3);
                    db.SetChanFormat(timeSymb, 2);
                    db.SetChanFormat(dateTimeSymb, 0);
                    db.SetChanProtect(dateSymb, 1);
                    db.SetChanProtect(timeSymb, 1);
                    db.SetChanProtect(dateTimeSymb, 1);
                    db.SetChanWidth(dateTimeSymb, 14);
                    db.SetChanDecimal(dateTimeSymb, 8);

                    int latSymb = db.FindChan(_n("Latitude"));
                    if (latSymb != -1)
                    {
                        db.LockSymb(latSymb, 1, -1);
                        db.SetChanFormat(latSymb, 4);
                        db.SetChanDecimal(latSymb, 1);
                        db.SetChanWidth(latSymb, 12);
                    }

                    latSymb = db.FindChan(_n("Longitude"));
                    if (latSymb != -1)
                    {
                        db.LockSymb(latSymb, 1, -1);
                        db.SetChanFormat(latSymb, 4);
                        db.SetChanDecimal(latSymb, 1);
                        db.SetChanWidth(latSymb, 12);
                    }

                }
                else
                {
                    // In an existing database the protection recorded before the writes is put
                    // back unchanged.
                    db.SetChanProtect(dateSymb, dateProtect);
                    db.SetChanProtect(timeSymb, timeProtect);
                    db.SetChanProtect(dateTimeSymb, dateTimeProtect);
                }
            }
            finally
            {
                // A symbol of -1 means the channel was not found, so only channels that exist are
                // deleted.
                if (yearSymb != -1)
                    db.DeleteSymb(yearSymb);
                if (monthSymb != -1)
                    db.DeleteSymb(monthSymb);
                if (daySymb != -1)
                    db.DeleteSymb(daySymb);
                if (secondSymb != -1)
                    db.DeleteSymb(secondSymb);
                if (millisecondSymb != -1)
                    db.DeleteSymb(millisecondSymb);
                if (hourSymb != -1)
                    db.DeleteSymb(hourSymb);
                if (minuteSymb != -1)
                    db.DeleteSymb(minuteSymb);

                // Releases the symbol locks taken above; the database lock stays with the caller.
                db.UnLockAllSymb();
            }
        }

        /// <summary>
        /// Fills Velocity on every line not listed in oldLineLST. It first computes X/Y from
        /// Longitude and Latitude where a line's X is empty or the dummy search returns -1. If X or
        /// Y is missing from the database, both are first built for all selected lines by
        /// MakeProjectedXYChannels.
        /// </summary>
        private void CreateVelocityChannel(CDB db, CLST oldLineLST)
        {
            int xSymb = -1;
            int ySymb = -1;
            int timeSymb = -1;
            try
            {
                xSymb = db.FindChan(_n("X"));
                ySymb = db.FindChan(_n("Y"));
                timeSymb = db.FindChan(_n("Time"));

                if (xSymb == -1 || ySymb == -1)
                {
                    MakeProjectedXYChannels(db);
                    // The lookups are repeated because MakeProjectedXYChannels creates new X and Y
                    // channels.
                    xSymb = db.FindChan(_n("X"));
                    ySymb = db.FindChan(_n("Y"));
                }

                db.LockSymb(xSymb, 1, -1);
                db.LockSymb(ySymb, 1, -1);
                db.LockSymb(timeSymb, 1, -1);

                int VelSymb = db.FindChan(_n("Velocity"));
                if (VelSymb == -1)
                {
                    VelSymb = db.CreateSymb(_n("Velocity"), 2, 1, 5);
                }
                db.LockSymb(VelSymb, 1, -1);
                // Protection is recorded and cleared so that the expression can write Velocity; it
                // is restored at the end unless the database is new.
                int velProtect = db.iGetChanProtect(VelSymb);
                db.SetChanProtect(VelSymb, 0);


                int LatSymb = db.FindChan(_n("Latitude"));
                int LonSymb = db.FindChan(_n("Longitude"));
                db.LockSymb(LatSymb, 1, -1);
                db.LockSymb(LonSymb, 1, -1);


                // A central difference over 30 samples on each side of every point. If the time
                // window crosses midnight, @C1 is negative and gets 24 added: Time values of 23.99
                // and 0.01 give -23.98, then 0.02. The +24 treats Time as hours, so distance in
                // metres divided by hours times 1852 gives nautical miles per hour, matching the
                // kn unit set below.
                int Offset = 30;
                string sEquation = String.Format(_n("@C1 = Time.offset({0})-Time.offset(-{0});"), Offset);
                sEquation = String.Format(_n("{0}@C2 = (@C1 < 0) ? @C1 + 24 : @C1;"), sEquation);  // Adjust for midnight
                sEquation = String.Format(_n("{0}Velocity=(sqrt((X.offset({1})-X.offset(-{1}))**2+(Y.offset({1})-Y.offset(-{1}))**2))/(@C2*1852.0);"), sEquation, Offset);

                using (CLST lineLST = CLST.Create(128))
                {
                    using (CEXP expression = CEXP.Create(db, sEquation, 1024))
                    {
                        using (CVV vvX = CVV.Create(1, 0))
                        {
                            // The conversion runs from the Latitude channel's projection to the X
                            // channel's projection. It is built once for all lines, and this using
                            // block disposes it.
                            using (CPJ pPj = GetProjectionToXYChannels(db, xSymb, LatSymb))
                            {
                                using (CVV vvLat = CVV.Create(1, 0))
                                {
                                    using (CVV vvLon = CVV.Create(1, 0))
                                    {
                                        db.SelectedLineLST(lineLST);
                                        for (int iLine = lineLST.iSize(), i = 0; i < iLine; i++)
                                        {
                                            string lineName = String.Empty;
                                            int lineSymb = -1;

                                            lineLST.GtSymbItem(i, ref lineName, ref lineSymb);
                                            if (oldLineLST.iFindItem(0, lineName) == -1)
                                            {
                                                CSYS.ProgName(String.Format(_("Processing line; {0}"), lineName), 0);
                                                CSYS.ProgUpdateL(i, iLine);
                                                if (CSYS.iCheckStop() == 1)
                                                {
                                                    CSYS.Cancel();
                                                }

                                                // make x & y, if not already there
                                                db.GetChanVV(lineSymb, xSymb, vvLon);
                                                // When the check passes, Longitude and Latitude are
                                                // read into vvLon and vvLat and converted in place,
                                                // so the two vectors hold X and Y when they are
                                                // written back.
                                                int iLength = vvLon.iLength();
                                                if (iLength == 0 || (vvLon.iFindDum(0, iLength - 1, 1, 0)) == -1)
                                                {
                                                    db.GetChanVV(lineSymb, LonSymb, vvLon);
                                                    db.GetChanVV(lineSymb, LatSymb, vvLat);
                                                    pPj.ConvertVV(vvLon, vvLat);
                                                    db.PutChanVV(lineSymb, xSymb, vvLon);
                                                    db.PutChanVV(lineSymb, ySymb, vvLat);
                                                }

                                                // After the expression runs, Velocity is read back,
                                                // interpolated and clipped with CVVU, and written
                                                // back to the line.
                                                CDU.Math(db, lineSymb, expression);
                                                db.GetChanVV(lineSymb, VelSymb, vvX);
                                                CVVU.Interp(vvX, 4, 2);
                                                CVVU.Clip(vvX, 0.0, -1.0e32, 1);
                                                db.PutChanVV(lineSymb, VelSymb, vvX);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                // A new database gets protection and the kn unit; an existing one gets its
                // recorded protection back.
                if (isNewDB)
                {
                    db.SetChanProtect(VelSymb, 1);
                    db.SetChanUnit(VelSymb, _n("kn"));
                }
                else
                    db.SetChanProtect(VelSymb, velProtect);
            }
            finally
            {
                // Releases every symbol lock taken here; the database lock stays with the caller.
                db.UnLockAllSymb();
            }
        }

        /// <summary>
        /// Creates X and Y from Longitude and Latitude on every selected line. Unlike the other
        /// loops, lines that existed before the import are not skipped here. X and Y then become
        /// the database's current X/Y channels, in metres and protected.
        /// </summary>
        private void MakeProjectedXYChannels(CDB db)
        {
            double x1 = 0.0, y1 = 0.0, x2 = 0.0, y2 = 0.0;
            db.SetXYZChan(0, _n("Longitude"));
            db.SetXYZChan(1, _n("Latitude"));
            // RangeXY reads the current X/Y channels, which were just set to Longitude and
            // Latitude, so the range is the geographic extent used by MakeProjected.
            CDU.RangeXY(db, ref x1, ref y1, ref x2, ref y2);

            int xSymb = db.CreateSymb(_n("X"), 2, 1, 5);
            int ySymb = db.CreateSymb(_n("Y"), 2, 1, 5);
            db.LockSymb(xSymb, 1, -1);
            db.LockSymb(ySymb, 1, -1);

            int LatSymb = db.FindChan(_n("Latitude"));
            int LonSymb = db.FindChan(_n("Longitude"));
            db.LockSymb(LatSymb, 1, -1);
            db.LockSymb(LonSymb, 1, -1);

            using (CIPJ llProj = CIPJ.Create())
            {
                using (CIPJ prProj = CIPJ.Create())
                {
                    // prProj is set to WGS84 and assigned to Longitude/Latitude; llProj is a
                    // projected system built from that extent and assigned to X/Y.
                    prProj.MakeWGS84();
                    llProj.MakeProjected(x1, y1, x2, y2);
                    db.SetIPJ(LonSymb, LatSymb, prProj);
                    db.SetIPJ(xSymb, ySymb, llProj);

                    using (CLST lineLST = CLST.Create(128))
                    {
                        using (CPJ pPj = CPJ.CreateIPJ(prProj, llProj))
                        {
                            using (CVV vvLat = CVV.Create(1, 0))
                            {
                                using (CVV vvLon = CVV.Create(1, 0))
                                {
                                    db.SelectedLineLST(lineLST);
                                    for (int iLine = lineLST.iSize(), i = 0; i < iLine; i++)
                                    {
                                        string lineName = String.Empty;
                                        int lineSymb = -1;

                                        lineLST.GtSymbItem(i, ref lineName, ref lineSymb);
                                        CSYS.ProgName(String.Format(_("Processing line; {0}"), lineName), 0);
                                        CSYS.ProgUpdateL(i, iLine);
                                        if (CSYS.iCheckStop() == 1)
                                        {
                                            CSYS.Cancel();
                                        }

                                        // vvLat receives Longitude and vvLon receives Latitude.
                                        // After conversion they are written to X and Y in that
                                        // order.
                                        db.GetChanVV(lineSymb, LonSymb, vvLat);
                                        db.GetChanVV(lineSymb, LatSymb, vvLon);
                                        pPj.ConvertVV(vvLat, vvLon);

                                        db.PutChanVV(lineSymb, xSymb, vvLat);
                                        db.PutChanVV(lineSymb, ySymb, vvLon);
                                    }
                                }
                            }
                        }
                    }

                    // Only after every line is converted do X and Y replace Longitude and Latitude
                    // as the current X/Y channels.
                    db.SetXYZChan(0, _n("X"));
                    db.SetXYZChan(1, _n("Y"));
                    db.SetChanUnit(xSymb, _n("m"));
                    db.SetChanUnit(ySymb, _n("m"));
                    db.SetChanProtect(xSymb, 1);
                    db.SetChanProtect(ySymb, 1);
                }
            }
            // Releases the symbol locks; the database lock stays with the caller.
            db.UnLockAllSymb();
        }

        /// <summary>
        /// Reads the projection attached to the X channel and the one attached to the Latitude
        /// channel and returns a conversion from the Latitude one to the X one. The caller owns and
        /// disposes the returned object.
        /// </summary>
        private CPJ GetProjectionToXYChannels(CDB db, int XCh, int LatCh)
        {
            using (CIPJ pj1 = CIPJ.Create())
            {
                using (CIPJ pj2 = CIPJ.Create())
                {
                    db.GetIPJ(XCh, pj1);
                    db.GetIPJ(LatCh, pj2);
                    return CPJ.CreateIPJ(pj2, pj1);
                }
            }
        }

        #region "Windows Form Designer generated code"
        /// <summary>
        /// The ini component ties fileControl to the string parameter FILE in group IMPORTMGS6,
        /// which the OK handler saves with SyncDiskToMatchCurrentControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportMGS6));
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
        Ixritra.GX.Controls.Helpers.FileFilters.All};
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
            this.ini.GroupName = "IMPORTMGS6";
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
            // ImportMGS6
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileControl);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_gravity_importMGS6";
            this.Name = "ImportMGS6";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// True when the database was empty before this import. Execute and both post-processing
        /// methods read it to choose between first-time channel setup and restoring existing
        /// settings.
        /// </summary>
        private bool isNewDB;

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl fileControl;
        private Ixritra.GX.Controls.INI ini;
    }
}
