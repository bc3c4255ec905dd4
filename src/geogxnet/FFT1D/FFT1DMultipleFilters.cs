/*
 * Runs a dialog where the user chooses an input channel, an output channel and up to six FFT
 * filters, then filters every selected line of the current database. InitializeForm locks the
 * database and fills the channel and filter lists. It then restores saved settings. Each filter
 * combo change builds a filter control into its collapse panel and stores it in the filters array,
 * which validation, the OK button, help lookup and Execute all read. Run shows the dialog when
 * interactive and then calls Execute. For each line, Execute builds a distance-based fiducial,
 * resamples to a regular increment, passes the FFT through each chosen filter in slot order,
 * inverts it, resamples back and masks dummies. The database lock taken in InitializeForm is
 * released by Dispose, or by Execute when running interactively.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.FFT1D.Filters;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.FFT1D
{
    /// <summary>
    /// This form applies multiple 1D FFT filters to a database channel.
	/// </summary>
    public class FFT1DMultipleFilters : BaseForm
    {
        /// <summary>
        /// Stays false while InitializeForm restores saved settings, so panels built then are not
        /// expanded at once; it is set true at the end so that later user choices expand their
        /// panel straight away.
        /// </summary>
        private bool autoExpand;
        /// <summary>
        /// Held from InitializeForm onward; Dispose unlocks it only while both this and Data are
        /// non-null.
        /// </summary>
        private CEDB eDB;
        /// <summary>
        /// Locked database handle; Execute sets it to null after its own interactive unlock, so
        /// Dispose does not unlock a second time.
        /// </summary>
        private GeoEngine.Core.GXNet.CDB Data;
        private System.ComponentModel.IContainer components = null;

        #region Constants
        /// <summary>
        /// Component indices passed to IGetXYZChan and GetXYZChanSymb.
        /// </summary>
        private const int CHAN_X = 0;
        private const int CHAN_Y = 1;
        private const int CHAN_Z = 2;
        /// <summary>
        /// Lock modes passed as the second argument of LockSymb.
        /// </summary>
        private const int LOCK_READONLY = 0;
        private const int LOCK_READWRITE = 1;
        private const int SYMB_CHAN = 2;
        private const int CATEGORY_CHAN_DOUBLE = 5;
        /// <summary>
        /// Dummy value, used as the "not set" marker for the sample increment and for fiducial
        /// start and increment, and passed to CDU.ReFid.
        /// </summary>
        private const double DUMMY_REAL = -1e+32;
        private const int LINE_VV_TYPE = 1;
        private const int FIND_NON_DUMMY = 1;
        /// <summary>
        /// Interpolation options for CDU.ReFid, chosen from the FFTSAMP METHOD setting in Execute.
        /// </summary>
        private const int REFID_LINEAR = 0;
        private const int REFID_MINCURV = 1;
        private const int REFID_AKIMA = 2;
        #endregion

        #region Private Variables
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl labelControl2;
        private ComboBoxControl filter1ComboBox;
        private Ixritra.GX.Controls.CollapsePanelControl collapsePanelControl1;
        private Ixritra.GX.Controls.CollapsePanelButtonControl collapsePanelButtonControl1;
        /// <summary>
        /// Slot i holds the control for combo i+1, or null when that combo is empty or holds an
        /// unknown code; every loop over it uses the literal 6.
        /// </summary>
        private FFT1DFilterUserControl[] filters = new FFT1DFilterUserControl[6];
        private CollapsePanelButtonControl collapsePanelButtonControl2;
        private CollapsePanelControl collapsePanelControl2;
        private ComboBoxControl filter2ComboBox;
        private LabelControl labelControl6;
        private CollapsePanelButtonControl collapsePanelButtonControl3;
        private CollapsePanelControl collapsePanelControl3;
        private ComboBoxControl filter3ComboBox;
        private LabelControl labelControl7;
        private CollapsePanelButtonControl collapsePanelButtonControl4;
        private CollapsePanelControl collapsePanelControl4;
        private ComboBoxControl filter4ComboBox;
        private LabelControl labelControl8;
        private CollapsePanelButtonControl collapsePanelButtonControl5;
        private CollapsePanelControl collapsePanelControl5;
        private ComboBoxControl filter5ComboBox;
        private LabelControl labelControl9;
        private CollapsePanelButtonControl collapsePanelButtonControl6;
        private CollapsePanelControl collapsePanelControl6;
        private ComboBoxControl filter6ComboBox;
        private LabelControl labelControl10;
        private ButtonControl buttonControlClear;
        private INI ini1;
        private GroupBoxControl filtersGroupBoxControl;
        private LabelControl inputChannellabelControl;
        private ComboBoxControl inputChannelControl;
        private string[] headerLines = new string[5];
        private LabelControl outputChannelLabelControl;
        private ComboBoxControl outputChannelControl;
        #endregion

        #region Constructor
        /// <summary>
		/// Constructor for the designer.
		/// </summary>
		public FFT1DMultipleFilters()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor for GX.
        /// </summary>
        /// <param name="pGeo"></param>
        public FFT1DMultipleFilters(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                // Clean up any components being used.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The lock is released whatever the value of disposing.
            if (eDB != null && Data != null)
            {
                Data.UnLockAllSymb();
                eDB.UnLock();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Form Initialization
        /// <summary>
        /// Initilizing the form
        /// - Reads from the database.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            //
            // bind and populate input channel control with db channels
            //
            eDB = CEDB.Current();
            // The lock stays held until Dispose, or until Execute unlocks before reloading
            // channels.
            Data = eDB.Lock();
            CLST lst = null;
            try
            {
                // The native list is disposed in finally even if filling or Init throws; both
                // channel combos are initialised from the same list.
                lst = CLST.Create(128);
                Data.ChanLST(lst);
                RemoveXYZChannelsFromLST(lst);
                inputChannelControl.Init(lst, 0);
                outputChannelControl.Init(lst, 0);
            }
            finally
            {
                if (lst != null)
                    lst.Dispose();
            }

            // Only the first combo lacks an empty entry, so slot 1 must hold a filter; an empty
            // entry in slots 2–6 maps to no filter because GetFilter returns null for it.
            LoadComboBoxWithFilterChoices(filter1ComboBox, false);
            LoadComboBoxWithFilterChoices(filter2ComboBox, true);
            LoadComboBoxWithFilterChoices(filter3ComboBox, true);
            LoadComboBoxWithFilterChoices(filter4ComboBox, true);
            LoadComboBoxWithFilterChoices(filter5ComboBox, true);
            LoadComboBoxWithFilterChoices(filter6ComboBox, true);

            // Any filter combo value changed by this call runs its SelectedValueChanged handler
            // while autoExpand is still false; the Shown handler expands those panels later.
            ini1.SyncCurrentControlsToMatchDisk();

            autoExpand = true;

            EndGrowFormDuringTranslation();
        }

		/// <summary>
		/// Removes the current X, Y and Z channels, so none of them can be picked as input or
		/// output.
		/// </summary>
		private void RemoveXYZChannelsFromLST(CLST lst)
		{
			RemoveCurrentChanFromLST(lst, CHAN_X);
			RemoveCurrentChanFromLST(lst, CHAN_Y);
			RemoveCurrentChanFromLST(lst, CHAN_Z);
		}

		/// <summary>
		/// Looks up the current channel name for the component; when it is not in the list (pos is
		/// -1) the list is left unchanged.
		/// </summary>
		private void RemoveCurrentChanFromLST(CLST lst, int component)
		{
			string chanName = string.Empty;
			Data.IGetXYZChan(component, ref chanName);
			int pos = lst.iFindItem(0, chanName);
			if (pos != -1)
			{
				lst.DelItem(pos);
			}
		}

		/// <summary>
		/// The stored values are the four-letter codes that GetFilter switches on; the visible text
		/// goes through _ and is translated.
		/// </summary>
		private void LoadComboBoxWithFilterChoices(ComboBoxControl filter, bool emptyFirst)
        {
			if (emptyFirst)
			{
				filter.AddItem(_(""), TranslateForm._n(""));
			}
			filter.AddItem(_("Apparent density calculation"), TranslateForm._n("DENS"));
            filter.AddItem(_("Apparent susceptibility calculation"), TranslateForm._n("SUSC"));
            filter.AddItem(_("Bandpass"), TranslateForm._n("BPAS"));
            filter.AddItem(_("Butterworth"), TranslateForm._n("BTWR"));
            filter.AddItem(_("Continuation"), TranslateForm._n("CONT"));
            filter.AddItem(_("Cosine roll-off"), TranslateForm._n("COSN"));
            filter.AddItem(_("Gaussian"), TranslateForm._n("GAUS"));
            filter.AddItem(_("Horizontal derivative"), TranslateForm._n("HDRV"));
            filter.AddItem(_("Horizontal integration"), TranslateForm._n("HINT"));
            filter.AddItem(_("High-pass"), TranslateForm._n("HPAS"));
            filter.AddItem(_("Low-pass"), TranslateForm._n("LPAS"));
            filter.AddItem(_("Reduce to magnetic pole"), TranslateForm._n("REDP"));
            filter.AddItem(_("Vertical derivative"), TranslateForm._n("VDRV"));
            filter.AddItem(_("Vertical integration"), TranslateForm._n("VINT"));
        }
        #endregion

        #region Validation
        /// <summary>
		/// Validation override for this dialog.
		/// </summary>
		/// <param name="strINIError"></param>
		/// <param name="bUseErrorProvider"></param>
		/// <returns></returns>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Filters are checked only if the base validation passes; every failing filter adds
            // its error, because the loop does not stop at the first one.
            bool valid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                valid = false;
            }
            if (valid)
            {
                for (int i = 0; i < 6; i++)
                {
                    string error;
                    BaseControl errorControl;
                    if (filters[i] != null && !filters[i].bValidateFilter(out errorControl,out error))
                    {
                        valid = false;
                        if (bUseErrorProvider)
                        {
                            ControlErrorProvider.SetError(errorControl, error);
                        }
                        // The accumulated string is what Execute passes to CSYS.Abort when
                        // validation fails there.
                        strINIError += errorControl.FormatINIErrorString( error );
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// Compares every pair i&lt;j of non-null slots by FilterCode, and empty slots never clash.
        /// Example: slots 1 and 3 both holding GAUS return false. Only m_btnOK_Click calls this.
        /// </summary>
        private bool bValidateFiltersUnique()
        {
            for (int i = 0; i < 6; i++)
            {
                if (filters[i] != null)
                {
                    for (int j = i + 1; j < 6; j++)
                    {
                        if (filters[j] != null && filters[i].FilterCode == filters[j].FilterCode)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #endregion

        #region Run
        /// <summary>
        /// Runs the dialog and other interactive features.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
		{
            // Starts as OK, so a non-interactive run, which shows no dialog, goes straight on to
            // Execute.
            DialogResult result = DialogResult.OK;
            try
            {
				InitializeForm();
				if (CSYS.iInteractive() != 0)
				{
					result = ShowDialog();
				}
			}
			catch (ApplicationException e)
			{
                // An ApplicationException with an empty message counts as a cancel; one with text
                // goes to CSYS.Abort.
                if (e.Message.Length > 0)
				{
					CSYS.Abort(e.Message);
			    }
			    else
			    {
				    result = DialogResult.Cancel;
			    }
			}
			catch (Exception e)
            {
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
                    // Exceptions from Execute with an empty message are dropped without an abort.
                    if (e.Message.Length > 0)
					{
						CSYS.Abort(e.Message);
					}
				}
            }
        }
        #endregion

        #region Execute
        /// <summary>
        /// Execute method - this function will 
        /// - Loop through all the lines in the database
        /// - Calculate the distance for the current line
        /// - Create a fiducial channel if there is none
        /// - Re-fid all the channels in the dataset so that they are in sync
        /// - Perform the FFT on the given channel and line
        /// </summary>
        private void Execute()
        {
			string strINIError = string.Empty;
			// Validates again without the error provider, because non-interactive runs never pass
			// through the OK handler.
			if (!bValidateDialog(ref strINIError, false))
            {
				CSYS.Abort(strINIError);
			}

            // Writes each active filter's parameters to the system settings before any line is
            // processed.
            SaveCurrentSettings();

			string inputChannelName = inputChannelControl.strGetName();
			string outputChannelName = outputChannelControl.strGetName();
            int channelSymX = -1, channelSymY = -1; // X and Y symbols (current data)
            int channelDistanceSym = -1;    // Symbol of the distance channel
			int channelFIDSym = -1;         // Symbol of the fiducial channel
            int channelResampleSym = -1;    // Symbol of the resample channel
            int lineChannelSym = -1;        // Symbol of the channel that contains the data.
            int outputChannelSym = -1;      // Symbol of the output channel
            CVV vvLine = null;
            CVV filteredVV = null;
            CFFT fft1d = null;

            try
            {
				#region Get X and Y symbols

				// Current X and Y are needed because the distance along each line is computed from
				// them.
				channelSymX = Data.GetXYZChanSymb(CHAN_X);
                channelSymY = Data.GetXYZChanSymb(CHAN_Y);

                if (channelSymX == -1 || channelSymY == -1)
                {
                    CSYS.Abort(_("Current X and Y channels are required for distance calculation."));
                }

                Data.LockSymb(channelSymX, LOCK_READONLY, -1);
                Data.LockSymb(channelSymY, LOCK_READONLY, -1);

				#endregion

				#region Calculate distance and fiducial symbols

				// Get the distance symbol, checking if we need to insert it into the database
				string distanceChannel = TranslateForm._n("_Distance");
                // The distance channel is created when missing and is kept after the run; it is
                // not among the channels deleted at the end.
                if (Data.iExistSymb(distanceChannel, SYMB_CHAN) == 0)
                {
                    Data.CreateSymb(distanceChannel, SYMB_CHAN, 0, CATEGORY_CHAN_DOUBLE);
                }
                channelDistanceSym = Data.FindChan(distanceChannel);
                Data.LockSymb(channelDistanceSym, LOCK_READWRITE, -1);

                // Create the new fiducal symbol.
                string fiducialChannelName = string.Format(TranslateForm._n("{0}_fid"), inputChannelName);
                if (Data.iExistSymb(fiducialChannelName, SYMB_CHAN) == 0)
                {
                    Data.CreateSymb(fiducialChannelName, SYMB_CHAN, 0, CATEGORY_CHAN_DOUBLE);
                }
                channelFIDSym = Data.FindChan(fiducialChannelName);
                Data.LockSymb(channelFIDSym, LOCK_READWRITE, -1);

                // Create the resample symbol.
                string resampleChannelName = string.Format(TranslateForm._n("{0}_Res"), inputChannelName);
                if (Data.iExistSymb(resampleChannelName, SYMB_CHAN) == 0)
                {
                    Data.CreateSymb(resampleChannelName, SYMB_CHAN, 0, CATEGORY_CHAN_DOUBLE);
                }
                channelResampleSym = Data.FindChan(resampleChannelName);
                Data.LockSymb(channelResampleSym, LOCK_READWRITE, -1);

				#endregion

				#region Get channel symbols and validate

                lineChannelSym = Data.FindChan(inputChannelName);
                // Channels with more than one column (array channels) are rejected.
                if (Data.iGetColVA(lineChannelSym) > 1)
                {
                    CSYS.Abort(_("1D-FFT does not support array channel filtering!"));
                }
				// Output equal to input, ignoring case, means filtering in place: the input is
				// locked read-write and also serves as output. An existing different output is
				// locked read-write with the input read-only. Otherwise the input symbol is
				// duplicated under the output name.
				bool createOutputChannel = !inputChannelName.Equals(outputChannelName, StringComparison.InvariantCultureIgnoreCase);

				if (!createOutputChannel)
                {
					outputChannelSym = lineChannelSym;
					Data.LockSymb(lineChannelSym, LOCK_READWRITE, -1);
                }
                else if (Data.iExistSymb(outputChannelName, SYMB_CHAN) == 1)
                {
					outputChannelSym = Data.FindChan(outputChannelName);
					Data.LockSymb(outputChannelSym, LOCK_READWRITE, -1);
					Data.LockSymb(lineChannelSym, LOCK_READONLY, -1);
                }
				else
				{
					outputChannelSym = Data.DupSymb(lineChannelSym, outputChannelName);
					Data.LockSymb(lineChannelSym, LOCK_READONLY, -1);
				}

				#endregion

				#region Read in system properties

				// When SAMPINCR is not set, the dummy value is passed to ReFid as the sample
				// increment.
				double rSampleInc;
				if (CSYS.iExistReal("FFTSAMP", "SAMPINCR") == 1)
				{
					rSampleInc = CSYS.rGetReal("FFTSAMP", "SAMPINCR");
				}
				else
				{
					rSampleInc = DUMMY_REAL;
				}
				
				int interpOption;
				string regressionType = string.Empty;
				// The METHOD text is compared ignoring case: "linear" gives REFID_LINEAR, "AKIMA"
				// gives REFID_AKIMA, and an empty or unrecognised value falls back to
				// REFID_MINCURV.
				CSYS.GtString("FFTSAMP", "METHOD", ref regressionType);
				if (regressionType.Equals(TranslateForm._n("Linear"), StringComparison.InvariantCultureIgnoreCase))
				{
					interpOption = REFID_LINEAR;
				}
				else if (regressionType.Equals(TranslateForm._n("Akima"), StringComparison.InvariantCultureIgnoreCase))
				{
					interpOption = REFID_AKIMA;
				}
				else
				{
					interpOption = REFID_MINCURV;
				}

				#endregion

				#region Iterate through each line

				// Both VVs are created once and reused for every line; SetLen resizes filteredVV
				// per line.
				vvLine = CVV.Create(LINE_VV_TYPE, 0);
				filteredVV = CVV.Create(LINE_VV_TYPE, 0);
				int progress = 0, selectedLineCount = Data.iCountSelLines();
                CSYS.Progress(1);
                CSYS.ProgName("", 1); 
                // Walks selected lines until NextSelLine returns a symbol iIsLineValid rejects;
                // progress counts lines for ProgUpdateL.
                int lineSym = Data.FirstSelLine();
                while (Data.iIsLineValid(lineSym) == 1)
                {
                    // The line symbol is locked only long enough to read its name for the progress
                    // text.
                    Data.LockSymb(lineSym, LOCK_READONLY, -1);
                    string lineName = string.Empty;
                    Data.IGetSymbName(lineSym, ref lineName);
                    Data.UnLockSymb(lineSym);

					string progressName = string.Format(_("Filter line: {0}"), lineName);
                    CSYS.ProgName(progressName, 0);
                    CSYS.ProgUpdateL(progress, selectedLineCount);

                    // Get start of line and increment
                    double fidStart = Data.rGetFidStart(lineSym, lineChannelSym);
                    double fidIncr = Data.rGetFidIncr(lineSym, lineChannelSym);

                    // Dummy start and increment become 0 and 1, so a line with both dummy is
                    // treated as samples at 0, 1, 2 and so on.
                    if (fidStart == DUMMY_REAL)
                    {
                        fidStart = 0.0;
                    }
                    if (fidIncr == DUMMY_REAL)
                    {
                        fidIncr = 1.0;
                    }

                    // create fiducial channel: Allows us to make sense of where we are. 
					CDU.Distance( Data, lineSym, channelSymX, channelSymY, channelDistanceSym );
					CDU.MakeFid( Data, lineSym, channelDistanceSym, channelFIDSym );

					// resample the input and fiducial channels
					CDU.ReFid( Data, lineSym, lineChannelSym, channelDistanceSym, channelResampleSym, interpOption, DUMMY_REAL, rSampleInc, DUMMY_REAL );
					CDU.ReFid(Data, lineSym, channelFIDSym, channelDistanceSym, channelFIDSym, interpOption, DUMMY_REAL, rSampleInc, DUMMY_REAL);

					// Folds the direction, e.g. 270 becomes -90, before it is given to filters
					// that take line direction.
					double lineDirection = CDU.rDirection(Data, lineSym, channelSymX, channelSymY);
					if (lineDirection > 180.0)
					{
						lineDirection -= 360.0;
					}

					// Reads the resampled data, not the original input, so the FFT sees a regular
					// sample spacing.
					Data.GetChanVV( lineSym, channelResampleSym, vvLine );
                    int nElements = vvLine.iLength();
					filteredVV.SetLen(nElements);
                    int found_dummy = 0;

                    // Searches with FIND_NON_DUMMY; an empty line or a -1 result skips filtering
                    // and leaves the output for that line unchanged.
                    if (nElements > 0 )
                    {
                        found_dummy = vvLine.iFindDum(0, nElements - 1, FIND_NON_DUMMY, 0);
                    }

                    if (nElements > 0 && found_dummy != -1)
                    {
                        // Copies the resampled fiducial start and increment to filteredVV so the
                        // inverse output keeps the regular sampling; that increment is also the
                        // sampling rate given to the FFT.
                        double fidStartResample = vvLine.rGetFidStart();
                        double fidIncrResample = vvLine.rGetFidIncr();
                        filteredVV.SetFidStart(fidStartResample);
                        filteredVV.SetFidIncr(fidIncrResample);
                        double rateSampling = vvLine.rGetFidIncr();

						// The previous line's FFT object is disposed before a new one is made; the
						// last one is disposed in finally.
						if (fft1d != null)
						{
							fft1d.Dispose();
							fft1d = null;
						}
						fft1d = CFFT.Create(vvLine, rateSampling, 2);
						// Filters run in slot order on the same FFT object, so their effects
						// combine; empty slots are skipped. A filter that needs the fiducial
						// increment is handled that way even if it also takes line direction.
						for (int n = 0; n < 6; n++)
						{
							if (filters[n] != null)
							{
								string filterName = string.Format(_("Processing: {0}"), filters[n].FilterName);
								CSYS.ProgName(filterName, 1);
								if (filters[n].RequiresFiducialIncrementForProcessing)
								{
									filters[n].ProcessWithFiducialIncrement(fft1d, rateSampling);
								}
								else if (filters[n].TakesLineDirectionForProcessing)
								{
									filters[n].Process(fft1d, lineDirection);
								}
								else
								{
									filters[n].Process(fft1d);
								}
							}
						}
						fft1d.Inverse(filteredVV, vvLine);
						// output the VV into the resample channel
                        Data.PutChanVV(lineSym, channelResampleSym, filteredVV);
                        // resample resulting channel back to original fid
                        CDU.ReFid(Data, lineSym, channelResampleSym, channelFIDSym, outputChannelSym, interpOption, fidStart, fidIncr, DUMMY_REAL);

                        // apply dummy mask in output distorted by fft1D
                        Data.GetChanVV(lineSym, lineChannelSym, vvLine);
						Data.GetChanVV(lineSym, outputChannelSym, filteredVV);
						CVVU.Mask(filteredVV, vvLine);
						Data.PutChanVV(lineSym, outputChannelSym, filteredVV);
					}


					// go to the next line
					lineSym = Data.NextSelLine( lineSym );
                    progress++;

                } // line WHILE loop

				#endregion

				#region Update database

				// A list of settings group names recorded with the output channel through
				// EasyMakerSymb.
				string metadata = TranslateForm._n("FFT1MULT;FFTSAMP;FFTBANDPMULT;FFTHIGHPMULT;FFTLOWPMULT;FFTBUTTWMULT;FFTGAUSSMULT;FFTCOSNMULT;FFTCONTMULT;FFTHZDRVMULT;FFTVDRVMULT;FFTRPOLEMULT;FFTSUSCMULT;FFTDENSMULT;");
				Data.EasyMakerSymb(outputChannelSym, _("FFT Multiple filters"), metadata);

                 // Cleanup
                Data.DeleteSymb(channelFIDSym);
                Data.DeleteSymb(channelResampleSym);

                //
                // Reload channels if interactive by reloading the db and re-adding the channels
                //
                if (CSYS.iInteractive() == 1)
                {
                    // All symbol locks and the database lock are released and Data is set to null
                    // before loading the output and distance channels, so Dispose does not unlock
                    // again.
                    Data.UnLockAllSymb();
                    eDB.UnLock();
                    Data = null;
                    eDB.LoadChan(outputChannelName);
                    eDB.LoadChan(distanceChannel);
                }

				#endregion
			}
			finally
			{
				#region Cleanup

				// Native objects are disposed here even when an abort or a filter throws during
				// the loop.
				if (fft1d != null)
				{
					fft1d.Dispose();
				}
				if (vvLine != null)
				{
                    vvLine.Dispose();
				}
				if (filteredVV != null)
				{
                    filteredVV.Dispose();
                }

				#endregion
			}
        }
        #endregion


        #region Events

        /// <summary>
        /// The OK button carries DialogResult.OK, so setting None keeps the dialog open. Settings
        /// are saved to disk only after both the uniqueness check and dialog validation pass.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateFiltersUnique())
                {
                    MessageBox.Show(_("Filters must be unique."), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                ini1.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // After showing the message, the GX error state is cleared and the dialog stays
                // open.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Expands panels for filters built during InitializeForm, since autoExpand was false when
        /// they were created.
        /// </summary>
        private void FFT1DControlFile_Shown(object sender, EventArgs e)
        {
            ExpandCurrentFilters();
        }

        /// <summary>
        /// A null filter leaves the panel as it is; otherwise the panel is sized to the filter
        /// control and shown.
        /// </summary>
        private void ExpandFilter(FFT1DFilterUserControl filter, CollapsePanelControl panel)
        {
            if (filter != null)
            {
                panel.StartCollapsed = false;
                panel.Size = new Size(filter.Width, filter.Height);
                panel.ShowControls();
            }
        }

        private void ExpandCurrentFilters()
        {
            ExpandFilter(filters[0], collapsePanelControl1);
            ExpandFilter(filters[1], collapsePanelControl2);
            ExpandFilter(filters[2], collapsePanelControl3);
            ExpandFilter(filters[3], collapsePanelControl4);
            ExpandFilter(filters[4], collapsePanelControl5);
            ExpandFilter(filters[5], collapsePanelControl6);
        }

        /// <summary>
        /// Each handler rebuilds its own slot from its combo and then refreshes the Clear button.
        /// </summary>
        private void filter_SelectedValueChanged1(object sender, EventArgs e)
        {
            filters[0] = SetupFilterCollapsePanel(filter1ComboBox, collapsePanelControl1, collapsePanelButtonControl1);
            EnableDisableClearButton();
        }

        private void filter_SelectedValueChanged2(object sender, EventArgs e)
        {
            filters[1] = SetupFilterCollapsePanel(filter2ComboBox, collapsePanelControl2, collapsePanelButtonControl2);
            EnableDisableClearButton();
        }

        private void filter_SelectedValueChanged3(object sender, EventArgs e)
        {
            filters[2] = SetupFilterCollapsePanel(filter3ComboBox, collapsePanelControl3, collapsePanelButtonControl3);
            EnableDisableClearButton();
        }

        private void filter_SelectedValueChanged4(object sender, EventArgs e)
        {
            filters[3] = SetupFilterCollapsePanel(filter4ComboBox, collapsePanelControl4, collapsePanelButtonControl4);
            EnableDisableClearButton();
        }

        private void filter_SelectedValueChanged5(object sender, EventArgs e)
        {
            filters[4] = SetupFilterCollapsePanel(filter5ComboBox, collapsePanelControl5, collapsePanelButtonControl5);
            EnableDisableClearButton();
        }

        private void filter_SelectedValueChanged6(object sender, EventArgs e)
        {
            filters[5] = SetupFilterCollapsePanel(filter6ComboBox, collapsePanelControl6, collapsePanelButtonControl6);
            EnableDisableClearButton();
        }

        /// <summary>
        /// ClearFilters sets each combo's SelectedIndex to -1, and the slots follow through
        /// whichever SelectedValueChanged handlers that fires.
        /// </summary>
        private void buttonControlClear_Click(object sender, EventArgs e)
        {
            ClearFilters();
        }



        #endregion

        /// <summary>
        /// Answers by building a new filter control for the code and discarding it.
        /// </summary>
        private bool FilterExists(string filterCode)
        {
            return (GetFilter(filterCode) != null);
        }

        /// <summary>
        /// Returns a new control on each call; the code is upper-cased first, so case does not
        /// matter, and an empty or unknown code gives null.
        /// </summary>
        private FFT1DFilterUserControl GetFilter(string filterCode)
        {
            FFT1DFilterUserControl filter = null;
            switch (filterCode.ToUpper())
            {
                case "DENS":
                    filter = new ApparentDensityFilter();
                    break;
                case "SUSC":
                    filter = new ApparentSusceptibilityFilter();
                    break;
                case "BPAS":
                    filter = new BandPassFilter();
                    break;
                case "BTWR":
                   filter = new ButterworthFilter();
                    break;
                case "CONT":
                   filter = new ContinuationFilter();
                    break;
                case "COSN":
                    filter = new CosineRolloffFilter();
                    break;
                case "GAUS":
                   filter = new GaussianFilter();
                    break;
                case "HDRV":
                    filter = new HorizontalDerivativeFilter();
                    break;
                case "HINT":
                    filter = new HorizontalIntegrationFilter();
                    break;
                case "HPAS":
                    filter = new HighPassFilter();
                    break;
                case "LPAS":
                    filter = new LowPassFilter();
                    break;
                case "REDP":
                    filter = new ReduceToMagneticPoleFilter();
                    break;
                case "VDRV":
                    filter = new VerticalDerivativeFilter();
                    break;
                case "VINT":
                    filter = new VerticalIntegrationFilter();
                    break;
            }
            return filter;
        }

        /// <summary>
        /// Panel and button are reset first, removing any earlier filter, with -1 given to the
        /// button when no filter is chosen. A chosen filter is fitted to the panel width, expanded
        /// only when autoExpand is true, and loads its saved system properties. The result,
        /// possibly null, goes into the caller's slot.
        /// </summary>
        private FFT1DFilterUserControl SetupFilterCollapsePanel(ComboBoxControl filterComboBoxControl, CollapsePanelControl panel, CollapsePanelButtonControl button)
        {
            FFT1DFilterUserControl selectedFilter = GetFilter(filterComboBoxControl.strGetValue());

            panel.ReInitialize();
            button.ReInitialize(-1);
            if (selectedFilter != null)
            {
                selectedFilter.Width = panel.Width;
                panel.Controls.Add(selectedFilter);
                button.ReInitialize(selectedFilter.Height);
                if (autoExpand)
                {
                    panel.StartCollapsed = false;
                    panel.Size = new Size(selectedFilter.Width, selectedFilter.Height);
                    panel.ShowControls();
                }
                selectedFilter.GetSYSProperties();
            }
            return selectedFilter;
        }

        /// <summary>
        /// Numbers outside 1..6 throw; otherwise it sets the combo value and returns whatever slot
        /// filterNum-1 holds afterwards, which the combo's change handler fills.
        /// </summary>
        private FFT1DFilterUserControl SelectFilter(string filterCode, int filterNum)
        {
            if (filterNum < 1 || filterNum > 6)
            {
                throw new ArgumentException(TranslateForm._n("Invalid combo box selection"));
            }
            else if (filterNum == 1)
            {
                filter1ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 2)
            {
                filter2ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 3)
            {
                filter3ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 4)
            {
                filter4ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 5)
            {
                filter5ComboBox.SetValue(filterCode);
            }
            else if (filterNum == 6)
            {
                filter6ComboBox.SetValue(filterCode);
            }
            return filters[filterNum - 1];
        }

        private void ClearFilters()
        {
            filter1ComboBox.SelectedIndex = -1;
            filter2ComboBox.SelectedIndex = -1;
            filter3ComboBox.SelectedIndex = -1;
            filter4ComboBox.SelectedIndex = -1;
            filter5ComboBox.SelectedIndex = -1;
            filter6ComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// The Clear button is enabled exactly when at least one slot holds a filter.
        /// </summary>
        private void EnableDisableClearButton()
        {
            bool atLeastOneEnabled = false;
            for (int i = 0; i < 6; i++)
            {
                if (filters[i] != null)
                {
                    atLeastOneEnabled = true;
                    break;
                }
            }
            buttonControlClear.Enabled = atLeastOneEnabled;
        }

        /// <summary>
        /// Execute calls this after validation and before processing, so the filters run with the
        /// parameters just saved.
        /// </summary>
        private void SaveCurrentSettings()
        {
            for (int i = 0; i < 6; i++)
            {
                if (filters[i] != null)
                {
                    filters[i].SetSYSProperties();
                }
            }
        }

        /// <summary>
        /// The help topic is chosen from the current focus just before the base shows help.
        /// </summary>
        protected override void ShowHelp()
        {
            SetHelpTopicForFocusedControl();
            base.ShowHelp();
        }

        /// <summary>
        /// The first filter in slot order that contains the focus supplies its own HelpLink;
        /// otherwise the dialog's own topic is used.
        /// </summary>
        private void SetHelpTopicForFocusedControl()
        {
            for (int i = 0; i < 6; i++)
            {
                if (filters[i] != null && filters[i].ContainsFocus)
                {
                    HelpTopicID = filters[i].HelpLink;
                    return;
                }
            }
            HelpTopicID = TranslateForm._n("GXHELP.fft1mult");
        }

        #region Generated Code
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFT1DMultipleFilters));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter6 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter7 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter8 = new Ixritra.GX.Controls.StringParameter();
            this.inputChannelControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.outputChannelControl = new Ixritra.GX.Controls.ComboBoxControl();
            this.filter1ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.filter2ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.filter3ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.filter4ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.filter5ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.filter6ComboBox = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.buttonControlClear = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelControl1 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.collapsePanelButtonControl1 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelButtonControl2 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl2 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl3 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl3 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl4 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl4 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl5 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl5 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
            this.collapsePanelButtonControl6 = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.collapsePanelControl6 = new Ixritra.GX.Controls.CollapsePanelControl();
            this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
            this.ini1 = new Ixritra.GX.Controls.INI(this.components);
            this.filtersGroupBoxControl = new Ixritra.GX.Controls.GroupBoxControl();
            this.inputChannellabelControl = new Ixritra.GX.Controls.LabelControl();
            this.outputChannelLabelControl = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputChannelControl
            // 
            this.inputChannelControl.DataSource = null;
            this.inputChannelControl.DefaultValue = "";
            this.inputChannelControl.ErrorProviderBuddy = null;
            resources.ApplyResources(this.inputChannelControl, "inputChannelControl");
            this.inputChannelControl.Force = true;
            this.inputChannelControl.Name = "inputChannelControl";
            this.inputChannelControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.inputChannelControl.Required = true;
            // 
            // outputChannelControl
            // 
            this.outputChannelControl.DataSource = null;
            this.outputChannelControl.DefaultValue = "";
            this.outputChannelControl.ErrorProviderBuddy = null;
            resources.ApplyResources(this.outputChannelControl, "outputChannelControl");
            this.outputChannelControl.Force = false;
            this.outputChannelControl.Name = "outputChannelControl";
            this.outputChannelControl.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.outputChannelControl.Required = true;
            // 
            // filter1ComboBox
            // 
            resources.ApplyResources(this.filter1ComboBox, "filter1ComboBox");
            this.filter1ComboBox.DataSource = null;
            this.filter1ComboBox.DefaultValue = "";
            this.filter1ComboBox.ErrorProviderBuddy = null;
            this.filter1ComboBox.Force = true;
            this.filter1ComboBox.Name = "filter1ComboBox";
            this.filter1ComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.filter1ComboBox.Required = true;
            this.filter1ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged1);
            // 
            // filter2ComboBox
            // 
            resources.ApplyResources(this.filter2ComboBox, "filter2ComboBox");
            this.filter2ComboBox.DataSource = null;
            this.filter2ComboBox.DefaultValue = "";
            this.filter2ComboBox.ErrorProviderBuddy = null;
            this.filter2ComboBox.Force = true;
            this.filter2ComboBox.Name = "filter2ComboBox";
            this.filter2ComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.filter2ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged2);
            // 
            // filter3ComboBox
            // 
            resources.ApplyResources(this.filter3ComboBox, "filter3ComboBox");
            this.filter3ComboBox.DataSource = null;
            this.filter3ComboBox.DefaultValue = "";
            this.filter3ComboBox.ErrorProviderBuddy = null;
            this.filter3ComboBox.Force = true;
            this.filter3ComboBox.Name = "filter3ComboBox";
            this.filter3ComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.filter3ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged3);
            // 
            // filter4ComboBox
            // 
            resources.ApplyResources(this.filter4ComboBox, "filter4ComboBox");
            this.filter4ComboBox.DataSource = null;
            this.filter4ComboBox.DefaultValue = "";
            this.filter4ComboBox.ErrorProviderBuddy = null;
            this.filter4ComboBox.Force = true;
            this.filter4ComboBox.Name = "filter4ComboBox";
            this.filter4ComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.filter4ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged4);
            // 
            // filter5ComboBox
            // 
            resources.ApplyResources(this.filter5ComboBox, "filter5ComboBox");
            this.filter5ComboBox.DataSource = null;
            this.filter5ComboBox.DefaultValue = "";
            this.filter5ComboBox.ErrorProviderBuddy = null;
            this.filter5ComboBox.Force = true;
            this.filter5ComboBox.Name = "filter5ComboBox";
            this.filter5ComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.filter5ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged5);
            // 
            // filter6ComboBox
            // 
            resources.ApplyResources(this.filter6ComboBox, "filter6ComboBox");
            this.filter6ComboBox.DataSource = null;
            this.filter6ComboBox.DefaultValue = "";
            this.filter6ComboBox.ErrorProviderBuddy = null;
            this.filter6ComboBox.Force = true;
            this.filter6ComboBox.Name = "filter6ComboBox";
            this.filter6ComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.filter6ComboBox.SelectedValueChanged += new System.EventHandler(this.filter_SelectedValueChanged6);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.buttonControlClear);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // buttonControlClear
            // 
            this.buttonControlClear.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonControlClear, "buttonControlClear");
            this.buttonControlClear.MaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlClear.MinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlClear.Name = "buttonControlClear";
            this.buttonControlClear.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlClear.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlClear.UseVisualStyleBackColor = true;
            this.buttonControlClear.Click += new System.EventHandler(this.buttonControlClear_Click);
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
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.filter1ComboBox;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // collapsePanelControl1
            // 
            resources.ApplyResources(this.collapsePanelControl1, "collapsePanelControl1");
            this.collapsePanelControl1.Name = "collapsePanelControl1";
            // 
            // collapsePanelButtonControl1
            // 
            resources.ApplyResources(this.collapsePanelButtonControl1, "collapsePanelButtonControl1");
            this.collapsePanelButtonControl1.CollapsePanel = this.collapsePanelControl1;
            this.collapsePanelButtonControl1.MaximumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl1.MinimumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl1.Name = "collapsePanelButtonControl1";
            // 
            // collapsePanelButtonControl2
            // 
            resources.ApplyResources(this.collapsePanelButtonControl2, "collapsePanelButtonControl2");
            this.collapsePanelButtonControl2.CollapsePanel = this.collapsePanelControl2;
            this.collapsePanelButtonControl2.MaximumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl2.MinimumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl2.Name = "collapsePanelButtonControl2";
            // 
            // collapsePanelControl2
            // 
            resources.ApplyResources(this.collapsePanelControl2, "collapsePanelControl2");
            this.collapsePanelControl2.Name = "collapsePanelControl2";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // collapsePanelButtonControl3
            // 
            resources.ApplyResources(this.collapsePanelButtonControl3, "collapsePanelButtonControl3");
            this.collapsePanelButtonControl3.CollapsePanel = this.collapsePanelControl3;
            this.collapsePanelButtonControl3.MaximumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl3.MinimumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl3.Name = "collapsePanelButtonControl3";
            // 
            // collapsePanelControl3
            // 
            resources.ApplyResources(this.collapsePanelControl3, "collapsePanelControl3");
            this.collapsePanelControl3.Name = "collapsePanelControl3";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // collapsePanelButtonControl4
            // 
            resources.ApplyResources(this.collapsePanelButtonControl4, "collapsePanelButtonControl4");
            this.collapsePanelButtonControl4.CollapsePanel = this.collapsePanelControl4;
            this.collapsePanelButtonControl4.MaximumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl4.MinimumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl4.Name = "collapsePanelButtonControl4";
            // 
            // collapsePanelControl4
            // 
            resources.ApplyResources(this.collapsePanelControl4, "collapsePanelControl4");
            this.collapsePanelControl4.Name = "collapsePanelControl4";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // collapsePanelButtonControl5
            // 
            resources.ApplyResources(this.collapsePanelButtonControl5, "collapsePanelButtonControl5");
            this.collapsePanelButtonControl5.CollapsePanel = this.collapsePanelControl5;
            this.collapsePanelButtonControl5.MaximumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl5.MinimumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl5.Name = "collapsePanelButtonControl5";
            // 
            // collapsePanelControl5
            // 
            resources.ApplyResources(this.collapsePanelControl5, "collapsePanelControl5");
            this.collapsePanelControl5.Name = "collapsePanelControl5";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // collapsePanelButtonControl6
            // 
            resources.ApplyResources(this.collapsePanelButtonControl6, "collapsePanelButtonControl6");
            this.collapsePanelButtonControl6.CollapsePanel = this.collapsePanelControl6;
            this.collapsePanelButtonControl6.MaximumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl6.MinimumSize = new System.Drawing.Size(23, 23);
            this.collapsePanelButtonControl6.Name = "collapsePanelButtonControl6";
            // 
            // collapsePanelControl6
            // 
            resources.ApplyResources(this.collapsePanelControl6, "collapsePanelControl6");
            this.collapsePanelControl6.Name = "collapsePanelControl6";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // ini1
            // 
            this.ini1.ContainerControl = this;
            this.ini1.GroupName = "FFT1MULT";
            this.ini1.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini1.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini1.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.inputChannelControl;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "IN";
            stringParameter2.BuddyControl = this.outputChannelControl;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUT";
            stringParameter3.BuddyControl = this.filter1ComboBox;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "FILTER1";
            stringParameter4.BuddyControl = this.filter2ComboBox;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "FILTER2";
            stringParameter5.BuddyControl = this.filter3ComboBox;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "FILTER3";
            stringParameter6.BuddyControl = this.filter4ComboBox;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "FILTER4";
            stringParameter7.BuddyControl = this.filter5ComboBox;
            stringParameter7.DefaultValue = "";
            stringParameter7.HelpDescription = "(none)";
            stringParameter7.Name = "FILTER5";
            stringParameter8.BuddyControl = this.filter6ComboBox;
            stringParameter8.DefaultValue = "";
            stringParameter8.HelpDescription = "(none)";
            stringParameter8.Name = "FILTER6";
            this.ini1.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5,
        stringParameter6,
        stringParameter7,
        stringParameter8};
            // 
            // filtersGroupBoxControl
            // 
            resources.ApplyResources(this.filtersGroupBoxControl, "filtersGroupBoxControl");
            this.filtersGroupBoxControl.Name = "filtersGroupBoxControl";
            this.filtersGroupBoxControl.SeparatorLook = true;
            this.filtersGroupBoxControl.TabStop = false;
            // 
            // inputChannellabelControl
            // 
            this.inputChannellabelControl.BuddyControl = this.inputChannelControl;
            resources.ApplyResources(this.inputChannellabelControl, "inputChannellabelControl");
            this.inputChannellabelControl.Name = "inputChannellabelControl";
            // 
            // outputChannelLabelControl
            // 
            this.outputChannelLabelControl.BuddyControl = this.outputChannelControl;
            resources.ApplyResources(this.outputChannelLabelControl, "outputChannelLabelControl");
            this.outputChannelLabelControl.Name = "outputChannelLabelControl";
            // 
            // FFT1DMultipleFilters
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.outputChannelLabelControl);
            this.Controls.Add(this.outputChannelControl);
            this.Controls.Add(this.inputChannellabelControl);
            this.Controls.Add(this.inputChannelControl);
            this.Controls.Add(this.filtersGroupBoxControl);
            this.Controls.Add(this.collapsePanelControl6);
            this.Controls.Add(this.collapsePanelControl5);
            this.Controls.Add(this.collapsePanelControl4);
            this.Controls.Add(this.collapsePanelControl3);
            this.Controls.Add(this.collapsePanelControl2);
            this.Controls.Add(this.collapsePanelButtonControl6);
            this.Controls.Add(this.filter6ComboBox);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.collapsePanelButtonControl5);
            this.Controls.Add(this.filter5ComboBox);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.collapsePanelButtonControl4);
            this.Controls.Add(this.filter4ComboBox);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.collapsePanelButtonControl3);
            this.Controls.Add(this.filter3ComboBox);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.collapsePanelButtonControl2);
            this.Controls.Add(this.filter2ComboBox);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.collapsePanelButtonControl1);
            this.Controls.Add(this.collapsePanelControl1);
            this.Controls.Add(this.filter1ComboBox);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.m_panelButtons);
            this.Name = "FFT1DMultipleFilters";
            this.Shown += new System.EventHandler(this.FFT1DControlFile_Shown);
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
