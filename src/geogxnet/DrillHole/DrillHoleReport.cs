/*
 * Builds a fixed-width text report of drill hole collars, listing hole ID, east, north, RL, dip,
 * azimuth and bottom depth for the holes whose value in a chosen collar channel is in a selected
 * set of values. InitializeForm fills the channel combo and loads the saved value set. Changing
 * the channel fills the two list boxes with that channel's unique values. OK writes the file, the
 * channel and the output list to the settings group, and Execute later reads that saved list back
 * rather than the list box. GenerateReport's steps run in a fixed order: create the VVs, lock and
 * read the channels, build the match index, then write the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DrillHole
{
    /// <summary>
    /// Dialog that generates normal drill hole report.
    /// </summary>
    public class DrillHoleReport : BaseForm
    {
        #region Private Data

        /// <summary>
        /// Drill hole project taken from CDH.Current in InitializeForm; its collar database
        /// supplies the channel names and data, and Dispose releases it.
        /// </summary>
        private CDH hDH;

        /// <summary>
        /// Channel handles returned by FindChan in LockRequiredChannels; each is locked there and
        /// released in UnlockRequiredChannels.
        /// </summary>
        private int holeID, east, north, rl, dip, azimuth, filterChannel, depth;
        /// <summary>
        /// GenerateCSVReport reads all of these with the same row index i, so they act as parallel
        /// columns of the collar line.
        /// </summary>
        private CVV holeIDVV, eastVV, northVV, rlVV, dipVV, azimuthVV, filterChannelVV, catageoriesVV, indexVV, depthVV;

        /// <summary>
        /// Fixed-point format such as "F2", set only when the filter channel has type code 4 or 5;
        /// CreateFilterIndex uses it to rewrite the selected values with the channel's decimal
        /// count before matching.
        /// </summary>
        private string strDecimals = string.Empty;

        /// <summary>
        /// Buffer reused by IGetString in GenerateCSVReport, both for the width scan and for each
        /// written row.
        /// </summary>
        private string strholeID = string.Empty;
        private string strEast = string.Empty;
        private string strNorth = string.Empty;
        private string strRl = string.Empty;
        private string strDip = string.Empty;
        private string strAzimuth = string.Empty;
        private string strDepth = string.Empty;

        private CDB database;
        /// <summary>
        /// Open only inside GenerateCSVReport's using block.
        /// </summary>
        private StreamWriter writer;
        /// <summary>
        /// Saved selected values, used as a lookup by the channel change handler; null whenever no
        /// saved selection should be applied to the list boxes.
        /// </summary>
        private Dictionary<string, int> outputValues;

        #endregion

        #region Designer variables

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private DragDropListBoxSelectionSpecifierControlEx selectionSpecifier;
        private Panel panel3;
        private Panel panel1;
        private DragDropListBox dragDropListBoxInput;
        private DragDropListBox dragDropListBoxOutput;
        private FileEditControl fileEditControlReportFile;
        private LabelControl labelControl2;
        /// <summary>
        /// Settings group holding REPORTFILE and CHANNEL; its GroupName is also used directly for
        /// the SELECTEDVALUES entry.
        /// </summary>
        private INI ini;
        private ComboBoxControl comboBoxControlChannels;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        #endregion

        /// <summary>
        /// Construct the dialog.
        /// </summary>
        public DrillHoleReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor from a base GX object.
        /// </summary>
        /// <param name="pGeo">Pointer to the existing native dialog object</param>
        public DrillHoleReport(IntPtr pGeo)
            : base(pGeo)
        {
            // Wraps an existing native dialog object passed in by the host.
            InitializeComponent();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form"/> and
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
                components.Dispose();

            // The CDH and CVV handles are released whatever the value of disposing; each stays
            // null until InitializeForm or CreateVVs sets it, which the null checks cover.
            if (hDH != null)
                hDH.Dispose();

            if (holeIDVV != null)
                holeIDVV.Dispose();

            if (eastVV != null)
                eastVV.Dispose();

            if (northVV != null)
                northVV.Dispose();

            if (rlVV != null)
                rlVV.Dispose();

            if (dipVV != null)
                dipVV.Dispose();

            if (azimuthVV != null)
                azimuthVV.Dispose();

            if (filterChannelVV != null)
                filterChannelVV.Dispose();

            if (catageoriesVV != null)
                catageoriesVV.Dispose();

            if (indexVV != null)
                indexVV.Dispose();

            if (depthVV != null)
                depthVV.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the dialog form.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();
            this.hDH = CDH.Current();
            string collarTable = string.Empty;
            // The collar table name is filled by reference and loaded into CEDB before any collar
            // channel is read.
            hDH.IGetCollarTableDB(ref collarTable);
            CEDB.Load(collarTable);
            // The combo must hold the channel names before RefreshControl applies the settings to
            // it, and LoadOutputValues runs first so a change event raised by that refresh can
            // place saved values in the output list.
            this.LoadSelectionChannels();
            this.LoadOutputValues();
            this.ini.RefreshControl(comboBoxControlChannels);
            // From here on outputValues is null, so any later channel change puts every value in
            // the input list.
            outputValues = null;
        }

        /// <summary>
        /// Reads the comma-separated SELECTEDVALUES entry into a set. An empty entry gives one
        /// empty key, which never matches because the change handler skips blank values; a repeated
        /// value would make Add throw ArgumentException.
        /// </summary>
        private void LoadOutputValues()
        {
            string values = string.Empty;
            CSYS.GtString(ini.GroupName, Ixritra.GX.Controls.Helpers.TranslateForm._n("SELECTEDVALUES"), ref values);
            string[] arrValues = values.Split(',');

            this.outputValues = new Dictionary<string, int>();
            foreach (var value in arrValues)
            {
                outputValues.Add(value, 0);
            }
        }

        /// <summary>
        /// Fills the channel combo with the collar database's channel names that isChannelAllowed
        /// accepts, in list order. The list is disposed in finally, so an exception while reading
        /// still frees it.
        /// </summary>
        private void LoadSelectionChannels()
        {
            CDB cDB = null;
            CLST cLst = null;
            try
            {
                cDB = this.hDH.hCollarDB();
                cLst = CLST.Create(128);
                cDB.ChanLST(cLst);
                string channelName = "";
                for (int i = 0; i < cLst.iSize(); i++)
                {
                    // Column 0 of each list row holds the channel name.
                    cLst.GtItem(0, i, ref channelName);
                    cLst.iGetInt(1, i);
                    if (this.isChannelAllowed(channelName))
                    {
                        this.comboBoxControlChannels.Items.Add(channelName);
                    }
                }
            }
            finally
            {
                if (cLst != null)
                {
                    cLst.Dispose();
                }
            }
        }

        /// <summary>
        /// A name starting with DH_ passes only if it is DH_Azimuth, DH_Dip or DH_Descr, Mask is
        /// rejected, and every other name passes; so DH_East is dropped while Au_ppm is kept.
        /// </summary>
        private bool isChannelAllowed(string ChannelName)
        {
            bool allowed = false;

            if (ChannelName.StartsWith(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_")))
            {
                if (ChannelName == Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_Azimuth") ||
                    ChannelName == Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_Dip") ||
                    ChannelName == Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_Descr"))
                {
                    allowed = true;
                }
            }
            else if (ChannelName == Ixritra.GX.Controls.Helpers.TranslateForm._n("Mask"))
            {
                allowed = false;
            }
            else
            {
                allowed = true;
            }

            return allowed;
        }



        /// <summary>
        /// Overridden to show the error stateus of the form.
        /// </summary>
        /// <returns>False if error on form, true otherwise.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Adds no checks of its own; the result is the base class's validation.
            bool bResult = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bResult = false;

            return bResult;
        }

        /// <summary>
        /// Display and handle the dialog.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which never shows the dialog, still goes
            // on to Execute with the saved settings.
            DialogResult dialogResult = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    dialogResult = ShowDialog();
                }
            }
            catch (ApplicationException exception)
            {
                // An ApplicationException with an empty message cancels quietly; one with a
                // message aborts.
                if(exception.Message.Length > 0)
                    CSYS.Abort(exception.Message);
                else
                    dialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex2)
                {
                    // Errors from report generation abort only when they carry a message; an empty
                    // message ends the run with no further action.
                    if(ex2.Message.Length > 0)
                        CSYS.Abort(ex2.Message);
                }
            }
        }

        private void Execute()
        {
            string path = string.Empty;
            // On failure the ref argument receives the error text, which is passed to Abort.
            if (!bValidateDialog(ref path, false))
            {
                CSYS.Abort(path);
            }

            this.GenerateReport();

            // The report opens in the editor only when iInteractive returns exactly 1, while Run
            // shows the dialog for any non-zero value.
            if (CSYS.iInteractive() == 1)
            {
                this.OpenReport();
            }
        }

        private void OpenReport()
        {
            // Nothing opens if the report file does not exist.
            string reportFile = this.fileEditControlReportFile.CurrentValue();
            if (File.Exists(reportFile))
            {                
                // Both EDIT settings are written before edit.gx is launched through iRunGX.
                CSYS.SetString(Ixritra.GX.Controls.Helpers.TranslateForm._n("EDIT"), Ixritra.GX.Controls.Helpers.TranslateForm._n("CHILD"), "DrillHoleReport");
                CSYS.SetString(Ixritra.GX.Controls.Helpers.TranslateForm._n("EDIT"), Ixritra.GX.Controls.Helpers.TranslateForm._n("FILE"), reportFile);
                CSYS.iRunGX("edit.gx");
            }
        }

        /// <summary>
        /// Called when OK button is pushed.  Validate and save the parameters.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate the dialog.
                if (!bValidateDialog())
                {
                    // Because the OK button's DialogResult is OK, resetting it to None keeps the
                    // dialog open after a failed validation.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Save INI file.
                ini.SyncDiskToMatchCurrentControls();
                // The output list is stored after the INI sync as SELECTEDVALUES; Execute later
                // reads this entry, not the list box, to choose rows.
                SetSelectedValuesToINI();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // After showing the error, the pending GX error is cleared and the dialog is kept
                // open.
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Lists the unique collar values of the newly chosen channel. Blank values are skipped;
        /// while outputValues is set, values found in it go to the output list and the rest to the
        /// input list, otherwise all go to the input list.
        /// </summary>
        private void comboBoxControlChannels_SelectedValueChanged(object sender, EventArgs e)
        {
            using (CVV cvvChannelData = CVV.CreateExt(-1024, 0))
            {
                string value = string.Empty;
                this.hDH.GetUniqueChannelItemsFromCollar(this.comboBoxControlChannels.CurrentValue(), 0, cvvChannelData);
                this.dragDropListBoxInput.Items.Clear();
                this.dragDropListBoxOutput.Items.Clear();
                int iLength = cvvChannelData.iLength();
                if (iLength > 0)
                {
                    // Dummy entries are removed before the values are read.
                    CVVU.RemoveDummy(cvvChannelData);
                    for (int i = 0; i < iLength; i++)
                    {
                        cvvChannelData.IGetString(i, ref value);
                        if(String.IsNullOrWhiteSpace(value) == false)
                        {
                            if (outputValues != null)
                            {
                                if (outputValues.ContainsKey(value))
                                {
                                    this.dragDropListBoxOutput.Items.Add(value);
                                }
                                else
                                {
                                    this.dragDropListBoxInput.Items.Add(value);
                                }
                            }
                            else
                            {
                                this.dragDropListBoxInput.Items.Add(value);
                            }
                        }                        
                    }
                }
            }
        }

        private void GenerateReport()
        {
            // The steps depend on each other: the channel reads need the VVs, the filter index
            // needs the filter channel data and the strDecimals set while locking, and the writer
            // needs indexVV.
            database = hDH.hCollarDB();

            CreateVVs();

            ReadChannelData();

            CreateFilterIndex();

            GenerateCSVReport();            
        }

        private void GenerateCSVReport()
        {
            // Rows are counted from indexVV, and every other VV is read with the same index.
            Int32 dataLength =  indexVV.iLength();
            double dTotalLength = 0.0;

            using(this.writer = new StreamWriter(this.fileEditControlReportFile.CurrentValue()))
            {
                try
                {
                    // 0 indicates left justify
                    int intIdpos = 0;
                    // work out the width of the first field to use, default in -10
                    for (int i = 0; i < dataLength; i++)
                    {
                        holeIDVV.IGetString(i, ref strholeID);
                        // Scans every row, matched or not, for the longest hole ID.
                        if (strholeID.Length > intIdpos)
                        {
                            intIdpos = strholeID.Length;
                        }
                    }

                    // IDs shorter than 8 characters get a fixed 10-character column, longer ones
                    // their length plus 2. The negative width makes composite formatting
                    // left-justify, so a longest ID of 12 gives {0, -14}.
                    if (intIdpos < 8)
                    {
                        intIdpos = -10;
                    }
                    else
                    {
                        intIdpos += 2;
                        intIdpos = -intIdpos;
                    }

                    // With intIdpos at -10, format1 becomes {0,
                    // -10}{1,12}{2,12}{3,10}{4,10}{5,10}{6,10}; format2 has the same widths with
                    // each number shown to one decimal place.
                    string formatLeftAlign = String.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n(@"{{{0}, {1}}}"), 0, intIdpos);
                    string format1 = String.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n(@"{0}{1}"), formatLeftAlign, @"{1,12}{2,12}{3,10}{4,10}{5,10}{6,10}");
                    string format2 = String.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n(@"{0}{1}"), formatLeftAlign, @"{1,12:0.0}{2,12:0.0}{3,10:0.0}{4,10:0.0}{5,10:0.0}{6,10:0.0}");

                    // Header
                    this.writer.WriteLine(format1,
                        Ixritra.GX.Controls.Helpers.TranslateForm._n("Hole ID"),
                        Ixritra.GX.Controls.Helpers.TranslateForm._n("East"),
                        Ixritra.GX.Controls.Helpers.TranslateForm._n("North"),
                        Ixritra.GX.Controls.Helpers.TranslateForm._n("RL"),
                        Ixritra.GX.Controls.Helpers.TranslateForm._n("Dip"),
                        Ixritra.GX.Controls.Helpers.TranslateForm._n("Azimuth"),
                        Ixritra.GX.Controls.Helpers.TranslateForm._n("Depth"));

                    this.writer.WriteLine();

                    // Progress is shown while rows are written and turned off after the total
                    // line.
                    CSYS.Progress(1);
                    CSYS.ProgName(_("Writing Report"), 1);
                    for (int i = 0; i < dataLength; i++)
                    {
                        int index = indexVV.iGetInt(i);
                        // Rows whose index entry is -1 are left out of the report and its total,
                        // but still advance the progress bar.
                        if (index != -1)
                        {
                            this.holeIDVV.IGetString(i, ref this.strholeID);
                            double dEast = this.eastVV.rGetReal(i);
                            double dNorth = this.northVV.rGetReal(i);
                            double dRL = this.rlVV.rGetReal(i);
                            double dDip = this.dipVV.rGetReal(i);
                            double dAzimuth = this.azimuthVV.rGetReal(i);
                            double dDepth = this.depthVV.rGetReal(i);
                            // The total sums the bottom depth of written rows only.
                            dTotalLength += dDepth;

                            this.writer.WriteLine(format2,
                                                strholeID,
                                                dEast,
                                                dNorth,
                                                dRL,
                                                dDip,
                                                dAzimuth,
                                                dDepth);

                        }
                        CSYS.ProgUpdateL(i, dataLength);
                    }

                    string unit = string.Empty;
                    double foldFactor = 0.0;
                    // The unit name from the project is printed after the total.
                    hDH.IGetUnits(ref unit, ref foldFactor);

                    this.writer.WriteLine();
                    writer.WriteLine(_("Total length of all holes in report: {0} {1} "), dTotalLength, unit);

                    CSYS.Progress(0);
                }
                catch (Exception ex)
                {
                    // Write errors are shown in a message box only in interactive mode; in either
                    // case the exception stops here, the file keeps what was already written, and
                    // Execute goes on.
                    if (CSYS.iInteractive() == 1)
                    {
                        MessageBox.Show(ex.Message, _("Exception writing report file"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the saved selected values into the index that picks report rows. Each value is
        /// stored in catageoriesVV at its position. When strDecimals is set, the value is parsed
        /// with the invariant culture and rewritten in that format, so "3.1" with F2 becomes
        /// "3.10", and a value that fails to parse becomes 0 in that format. FindStringItems then
        /// fills indexVV from catageoriesVV and filterChannelVV, and GenerateCSVReport skips
        /// entries of -1.
        /// </summary>
        private void CreateFilterIndex()
        {
            string strValues = string.Empty;
            CSYS.GtString(ini.GroupName, Ixritra.GX.Controls.Helpers.TranslateForm._n("SELECTEDVALUES"), ref strValues);
            string[] arrValues = strValues.Split(',');
            for (int i = 0; i < arrValues.Length; i++)
            {
                strValues = arrValues[i];
                if (!string.IsNullOrEmpty(this.strDecimals))
                {
                    double dValue = 0.0;
                    double.TryParse(strValues, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dValue);
                    strValues = dValue.ToString(this.strDecimals);
                }
                catageoriesVV.SetString(i, strValues);
            }

            CVVU.FindStringItems(catageoriesVV, filterChannelVV, 0, 0, 0, indexVV);
        }

        /// <summary>
        /// The collar line is locked before LockRequiredChannels and released before the channels.
        /// Each GetChanVV copies one channel of that line into its VV, and a missing channel aborts
        /// inside LockRequiredChannels before any data is read.
        /// </summary>
        private void ReadChannelData()
        {
            int symb = hDH.hCollarSymb();
            database.LockSymb(symb, 1, -1);

            LockRequiredChannels();

            database.GetChanVV(symb, holeID, holeIDVV);
            database.GetChanVV(symb, east, eastVV);
            database.GetChanVV(symb, north, northVV);
            database.GetChanVV(symb, rl, rlVV);
            database.GetChanVV(symb, dip, dipVV);
            database.GetChanVV(symb, azimuth, azimuthVV);
            database.GetChanVV(symb, filterChannel, filterChannelVV);
            database.GetChanVV(symb, depth, depthVV);

            database.UnLockSymb(symb);

            UnlockRequiredChannels();
        }

        /// <summary>
        /// Creates fresh buffers for each report; the hole ID, filter and category buffers are used
        /// as strings, indexVV as integers and the rest as reals.
        /// </summary>
        private void CreateVVs()
        {
            holeIDVV         = CVV.CreateExt(-1028, 0);
            eastVV           = CVV.CreateExt(5, 0);
            northVV          = CVV.CreateExt(5, 0);
            rlVV             = CVV.CreateExt(5, 0);
            dipVV            = CVV.CreateExt(5, 0);
            azimuthVV        = CVV.CreateExt(5,0);
            filterChannelVV  = CVV.CreateExt(-1028, 0);
            catageoriesVV    = CVV.CreateExt(-1028, 0);
            indexVV          = CVV.CreateExt(3, 0);
            depthVV          = CVV.CreateExt(5, 0);
        }

        /// <summary>
        /// Releases every channel locked by LockRequiredChannels, including the filter channel.
        /// </summary>
        private void UnlockRequiredChannels()
        {
            database.UnLockSymb(holeID);
            database.UnLockSymb(east);
            database.UnLockSymb(north);
            database.UnLockSymb(rl);
            database.UnLockSymb(dip);
            database.UnLockSymb(azimuth);
            database.UnLockSymb(depth);
            database.UnLockSymb(filterChannel);
        }

        private void LockRequiredChannels()
        {
            // Predefined drill hole channels
            if ((this.holeID = database.FindChan(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_Hole"))) == -1)
                CSYS.Abort(_("Channel not found"));

            // Each channel is locked right after FindChan finds it; a result of -1 aborts with the
            // same message whichever channel is missing.
            this.database.LockSymb(holeID, 0, -1);
            if ((this.east = database.FindChan(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_East"))) == -1)
                CSYS.Abort(_("Channel not found"));

            this.database.LockSymb(east, 0, -1);
            if ((this.north = database.FindChan(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_North"))) == -1)
                CSYS.Abort(_("Channel not found"));

            this.database.LockSymb(north, 0, -1);
            if ((this.rl = database.FindChan(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_RL"))) == -1)
                CSYS.Abort(_("Channel not found"));

            this.database.LockSymb(rl, 0, -1);
            if ((this.dip = database.FindChan(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_Dip"))) == -1)
                CSYS.Abort(_("Channel not found"));

            this.database.LockSymb(dip, 0, -1);
            if ((this.azimuth = database.FindChan(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_Azimuth"))) == -1)
                CSYS.Abort(_("Channel not found"));

            this.database.LockSymb(azimuth, 0, -1);
            // The report's depth column comes from DH_Bottom.
            if ((this.depth = database.FindChan(Ixritra.GX.Controls.Helpers.TranslateForm._n("DH_Bottom"))) == -1)
                CSYS.Abort(_("Channel not found"));

            this.database.LockSymb(depth, 0, -1);
            // The filter channel is the one currently chosen in the combo.
            if ((this.filterChannel = database.FindChan(this.comboBoxControlChannels.CurrentValue())) == -1)
                CSYS.Abort(_("Channel not found"));

            this.database.LockSymb(filterChannel, 0, -1);

            // determine decimal places for channel if this is a real channel
            int iChanType = database.iGetChanType(filterChannel);
            // Only type codes 4 and 5 set strDecimals; a channel with 3 decimals gives "F3".
            if (iChanType > 0)
            {
                if (iChanType == 5 || iChanType == 4)
                {
                    int intDecimals = database.iGetChanDecimal(filterChannel);
                    strDecimals = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n(@"F{0}"), intDecimals);
                }
            }
        }

        private void SetSelectedValuesToINI()
        {
            this.SaveListBox(this.dragDropListBoxOutput, Ixritra.GX.Controls.Helpers.TranslateForm._n("SELECTEDVALUES"), false);
        }

        /// <summary>
        /// Joins the list items with commas and stores them under parameter in the INI group: items
        /// a, b, c build ",a,b,c", and the leading comma is cut to give "a,b,c". An empty list
        /// stores an empty string.
        /// </summary>
        private void SaveListBox(DragDropListBox listbox,string parameter, bool saveOnlyChanged)
        {
            string strValues = string.Empty;
            foreach (string item in listbox.Items)
            {
                strValues = string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0},{1}"), strValues, item);
            }
            if (strValues.Length > 0)
                strValues = strValues.Substring(1);
            CSYS.SetString(ini.GroupName, parameter, strValues);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrillHoleReport));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlReportFile = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlChannels = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dragDropListBoxInput = new Ixritra.GX.Controls.DragDropListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dragDropListBoxOutput = new Ixritra.GX.Controls.DragDropListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.selectionSpecifier = new Ixritra.GX.Controls.DragDropListBoxSelectionSpecifierControlEx();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlReportFile
            // 
            resources.ApplyResources(this.fileEditControlReportFile, "fileEditControlReportFile");
            this.fileEditControlReportFile.ErrorProviderBuddy = null;
            this.fileEditControlReportFile.FileMustBeWriteable = Ixritra.GX.Controls.FileMustBeWriteableEnum.Yes;
            this.fileEditControlReportFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlReportFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Document_Nonspecific};
            this.fileEditControlReportFile.Name = "fileEditControlReportFile";
            // 
            // comboBoxControlChannels
            // 
            this.comboBoxControlChannels.DataSource = null;
            this.comboBoxControlChannels.DefaultValue = "";
            this.comboBoxControlChannels.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlChannels, "comboBoxControlChannels");
            this.comboBoxControlChannels.Force = true;
            this.comboBoxControlChannels.Name = "comboBoxControlChannels";
            this.comboBoxControlChannels.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlChannels.SelectedValueChanged += new System.EventHandler(this.comboBoxControlChannels_SelectedValueChanged);
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.comboBoxControlChannels;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dragDropListBoxInput);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // dragDropListBoxInput
            // 
            this.dragDropListBoxInput.AllowDrop = true;
            this.dragDropListBoxInput.AllowReorder = false;
            resources.ApplyResources(this.dragDropListBoxInput, "dragDropListBoxInput");
            this.dragDropListBoxInput.FormattingEnabled = true;
            this.dragDropListBoxInput.IsDragDropCopySource = false;
            this.dragDropListBoxInput.IsDragDropMoveSource = false;
            this.dragDropListBoxInput.IsDragDropTarget = false;
            this.dragDropListBoxInput.Name = "dragDropListBoxInput";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dragDropListBoxOutput);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dragDropListBoxOutput
            // 
            this.dragDropListBoxOutput.AllowDrop = true;
            this.dragDropListBoxOutput.AllowReorder = false;
            resources.ApplyResources(this.dragDropListBoxOutput, "dragDropListBoxOutput");
            this.dragDropListBoxOutput.FormattingEnabled = true;
            this.dragDropListBoxOutput.IsDragDropCopySource = false;
            this.dragDropListBoxOutput.IsDragDropMoveSource = false;
            this.dragDropListBoxOutput.IsDragDropTarget = false;
            this.dragDropListBoxOutput.Name = "dragDropListBoxOutput";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.selectionSpecifier);
            this.panel2.Name = "panel2";
            // 
            // selectionSpecifier
            // 
            resources.ApplyResources(this.selectionSpecifier, "selectionSpecifier");
            this.selectionSpecifier.InputListBox = this.dragDropListBoxInput;
            this.selectionSpecifier.Name = "selectionSpecifier";
            this.selectionSpecifier.OutputListBox = this.dragDropListBoxOutput;
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.fileEditControlReportFile;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "DHREPORT";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlReportFile;
            stringParameter1.DefaultValue = "Drill Hole Summary Report.txt";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "REPORTFILE";
            stringParameter2.BuddyControl = this.comboBoxControlChannels;
            stringParameter2.DefaultValue = "DH_Descr";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CHANNEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // DrillHoleReport
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBoxControlChannels);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.fileEditControlReportFile);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_DrillHole_DHDrillHoleReport";
            this.Name = "DrillHoleReport";
            this.m_panelButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
