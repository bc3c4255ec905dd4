/*
 * Fills gaps in one database channel and writes the result to another, across the selected lines,
 * with options that are also kept in the INI group. InitializeForm locks the current database,
 * fills the channel and method lists, and loads stored settings. Run shows the dialog when the
 * session is interactive, then calls Execute on OK or when no dialog is shown. Execute takes one
 * of two paths: a per-line gap interpolation, or, for geographic-format channels, interpolation
 * done on sine and cosine so angles wrap at 360. The database lock taken in InitializeForm is
 * released by Execute or, failing that, by Dispose.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Database
{
	/// <summary>
	/// Interpolate a Channel.
	/// </summary>
	public partial class InterpolateChannel : BaseForm
	{
        #region Fields

        /// <summary>
        /// Set together in InitializeForm; Dispose assumes hEDB is non-null whenever hDB is.
        /// </summary>
        private CEDB hEDB;
        private CDB hDB;
		CLST ChLST;

		/// <summary>
		/// Translated method names; each is both the stored item value in interpolationMethod and
		/// the text that InterpolationMethod compares against to pick a numeric code.
		/// </summary>
		private string Nearest = TranslateForm._n ("Nearest");
		private string MinimumCurvature = TranslateForm._n ("Minimum Curvature");
		private string Akima = TranslateForm._n ("Akima");
		private string Prediction = TranslateForm._n ("Prediction");
		private string Linear = TranslateForm._n ("Linear");

		/// <summary>
		/// Last edge choice for the Prediction list and for the other list; InitializeEdgeMethods
		/// restores the matching one when the method changes, and both start at 0.
		/// </summary>
		private int predictEdgeMethod;
		private int normalEdgeMethod;
        /// <summary>
        /// Set once the user answers Yes to the edge-items warning, so bValidateDialog does not ask
        /// again while this form lives.
        /// </summary>
        private bool warnedAboutGapAndExtensionValues = false;
        /// <summary>
        /// While true, the change handlers on extrapolationMethod and interpolationGap do nothing,
        /// so filling lists does not overwrite the saved edge choices.
        /// </summary>
        private bool isConstructing = true;

        #endregion

        #region Constructors and Destructors

        /// <summary>
		/// Interpolate a Channel.
		/// </summary>
        public InterpolateChannel ()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Interpolate a Channel.
		/// </summary>
        public InterpolateChannel (IntPtr pGeo)
			: base(pGeo)
		{
			InitializeComponent();
		}

        /// <summary>Dispose of the object, freeing up any unmanaged resources used locally in the class</summary> 
        /// <param name="disposing">True if the dispose is the result of user action, false if from the parent dispose method</param> 
        protected override void Dispose(bool disposing)
        { 
            // hDB is still set only when Execute did not reach its unlock step, so the lock taken
            // in InitializeForm is released here instead.
            if (hDB != null)
            {
                hDB.UnLockAllSymb();
                hEDB.UnLock();
            }

            if (ChLST != null)
                ChLST.Dispose();

            if (disposing && components != null)
            { 
                components.Dispose(); 
            }
            
            base.Dispose(disposing); 
        } 
        #endregion

        #region Form Initialization

        /// <summary>
        /// Initializes the controls on the form
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            try
            {
                // Lists are filled inside the try so the handlers stay muted even if a call
                // throws, and the finally turns them back on.
                isConstructing = true;

                using (CLST cstLST = CLST.Create(128))
                {
                    hEDB = CEDB.Current();
                    hDB = hEDB.Lock();
                    // Both channel combos are filled from the same channel list.
                    hDB.ChanLST(cstLST);

                    inputChannel.Init(cstLST, 0);
                    interpolatedChannel.Init(cstLST, 0);


                    interpolationMethod.AddItem(_("Linear"), Linear);
                    interpolationMethod.AddItem(_("Minimum Curvature"), MinimumCurvature);
                    interpolationMethod.AddItem(_("Akima"), Akima);
                    interpolationMethod.AddItem(_("Nearest"), Nearest);
                    interpolationMethod.AddItem(_("Prediction"), Prediction);

                    // These items are replaced straight away by InitializeEdgeMethods, which picks
                    // the list that suits the selected method.
                    extrapolationMethod.AddItem(_("None"), 0);
                    extrapolationMethod.AddItem(_("Same"), 1);
                    extrapolationMethod.AddItem(_("Nearest"), 2);
                    extrapolationMethod.AddItem(_("Linear"), 3);
                }

                InitializeEdgeMethods();
            }
            finally
            {
                isConstructing = false;
            }

            // Loads stored INI values into the controls, which can change the method and edge
            // selections after the lists are built.
            ini.RefreshControls();

            // Picks up the old settings
            string s = string.Empty;
            CSYS.GtString (ini.GroupName, "EDGE", ref s);
            // A stored EDGE of YES sets the edge method to 1 and the gap and edge items to
            // -2147483647; NO sets the edge method to 0 and the gap to -2147483647; any other text
            // leaves the INI values as loaded.
            if (s.ToUpper ().Equals (TranslateForm._n ("YES")))
            {
                interpolationGap.SetValue (-2147483647);
                extrapolationMethod.SetValue (1.ToString ());
                extrapolationItems.SetValue (-2147483647);
            } else if (s.ToUpper ().Equals (TranslateForm._n ("NO")))
            {
                interpolationGap.SetValue (-2147483647);
                extrapolationMethod.SetValue (0.ToString ());
            }

            SetRequiredFieldForEdgeItems();

            EndGrowFormDuringTranslation();
        }

        #endregion

        /// <summary>
        /// INI based dialog validation override which can test dependantComponents.  Called by bValidate
        /// to continue validation.  Can be overridden to provide further validation behaviour within a dialog.
        /// Opportunity to perform dependant Control validation
        /// </summary>
        /// <param name="strINIError">Error string</param> 
        /// <param name="bUseErrorProvider">True to hightlight problematic controls with error provider</param>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool ok = true;
            // Base failure is remembered but the gap check below still runs, so its error text can
            // be added too.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                ok = false;
            }

            int gap = interpolationGap.iGetValue();
            int edgeMethod = int.Parse(this.extrapolationMethod.strGetValue());
            
            // The warning appears only in an interactive session, with a gap other than
            // -2147483647, a non-zero edge method, and no earlier Yes.
            if (CSYS.iInteractive() == 1 && gap != -2147483647 && edgeMethod != 0 && !warnedAboutGapAndExtensionValues)
            {
                int extension = extrapolationItems.iGetValue();
                // Example: edge items 3 and gap 6 give 6 > 5, so the user is warned that gaps of 7
                // or less will all be filled; with gap 7, 6 > 6 fails and there is no warning.
                if (2 * extension > (gap - 1))
                {
                    string message = string.Format(_("The edge items value of {0} will result in all gaps of {1} or less being interpolated."), extension, 2 * extension + 1);
                    message = string.Format(_("{0} The number of edge items should be less than half of the gap value or the gap value will have no effect."), message);

                    message = string.Format(_("{0}\n\r\n\rDo you wish to continue?"), message);

                    // Answering No fails validation and flags extrapolationItems; Yes sets the
                    // flag so the question is skipped from then on.
                    if (MessageBox.Show(message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        string shortMessage = _("The number of edge items should be less than half of the gap value");
                        if (bUseErrorProvider)
                            this.ControlErrorProvider.SetError(extrapolationItems, shortMessage); 
                    
                        strINIError += extrapolationItems.FormatINIErrorString(shortMessage);
                        ok = false;
                    }
                    else
                        warnedAboutGapAndExtensionValues = true;
                }
            }

            return ok;
        }

        /// <summary>
        /// The external entry point into the dialog; validates, shows, loads and saves state as required
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that when the session is not interactive and no dialog is shown,
            // Execute still runs.
            DialogResult dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                    dlgResult = this.ShowDialog();
            }
            catch (ApplicationException err)
            {
                // An ApplicationException with an empty message cancels quietly and skips Execute;
                // one with text aborts with that text.
                if (err.Message.Length > 0)
                {
                    CSYS.Abort(err.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception err)
            {
                CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + err.Message + ")");
            }

            //the execute routine is outside the main try, because any legitimate exception thrown from there may not want
            //an "initilize form error" uppended to it
            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    this.Execute ();
                } catch (Exception err)
                {
                    // Exceptions from Execute that carry no message are swallowed.
                    if (err.Message.Length > 0)
                        CSYS.Abort(err.Message);
                }
            }
        }

        private void Execute ()
        {
            #region Validate

            string iniError = string.Empty;
            // Validation runs again here without the error provider, so a non-interactive run also
            // aborts on bad settings.
            if (!bValidateDialog (ref iniError, false))
                CSYS.Abort (iniError);

            // The input combo's value is parsed as the channel handle, while the output is taken
            // by name so a new channel can be created.
            int inCh = int.Parse (inputChannel.strGetValue ());
            string outChName = interpolatedChannel.strGetName ();

            bool isGeographic = hDB.iGetChanFormat(inCh) == 4;
            // A missing output channel is made by duplicating the input channel's symbol under the
            // new name.
            if (hDB.iExistChan (outChName) == 0)
                hDB.DupSymbNoLock (inCh, outChName);

            int outCh = hDB.FindChan (outChName);

            // When input and output are the same channel, only the lock below is taken on it.
            if (inCh != outCh)
                hDB.LockSymb (inCh, 0, -1);

            hDB.LockSymb (outCh, 1, -1);
            #endregion

            // Progress state is saved and put back after the work.
            int progressState = CSYS.iProgState ();
            CSYS.Progress (1);

            if (isGeographic)
                InterpolateGeographic(inCh, outCh);
            else
                Interpolate(inCh, outCh);

            if (hDB != null)
            {
                hDB.UnLockAllSymb ();
                hEDB.UnLock ();
                // Cleared after unlocking so Dispose does not unlock a second time.
                hDB = null;

                // The result channel is loaded only when not running from a script.
                if (CSYS.iScript () == 0)
                    hEDB.LoadChan (outChName);
            }
                
            CSYS.Progress (progressState);
        }

        private void Interpolate (int InCh, int OutCh)
        {
            // All settings are read once before the loop and used for every line.
            int method = this.InterpolationMethod;
            int edge = EdgeMethod;
            int gap = interpolationGap.iGetValue ();
            int extend = extrapolationItems.iGetValue ();

			using (CLST hWorkLst = CLST.Create (128))
			{
				// Only the selected lines are processed.
				hDB.SelectedLineLST (hWorkLst);
				int n = hWorkLst.iSize ();

				for (int i = 0; i < n; i++)
				{
					string szLineName = string.Empty;
					int line = -1;

					hWorkLst.GtSymbItem (i, ref szLineName, ref line);
					CSYS.ProgName(string.Format(_("Interpolate line; {0}"), szLineName), 0);
					CSYS.ProgUpdateL (i, n);

					// A stop request cancels between lines; lines already done keep their results.
					if (CSYS.iCheckStop () == 1)
						CSYS.Cancel ();

					// Each line is interpolated straight from the input channel into the output
					// channel.
					Ixritra.Desktop.GXNet.CDU.InterpGap (hDB, line, InCh, OutCh, method, edge, gap, extend);
				}
			}
        }

        private void InterpolateGeographic (int InCh, int OutCh)
        {

            #region Geographic_Specific_Variables

            // Chosen when the input channel format is 4; interpolation is done on sine and cosine
            // so a gap between 350 and 10 fills near 0 rather than near 180.
            int method = InterpolationMethod;
            int edge = EdgeMethod;
            int gap = interpolationGap.iGetValue ();
            int extend = extrapolationItems.iGetValue ();

            // -1 marks a temporary channel not yet created, so the finally block deletes only the
            // ones that exist.
            int sinCh = -1;
            int cosCh = -1;
			int atan2Ch = -1;
            #endregion

            try
            {
                #region Create_Temporary_Channels
				sinCh = hDB.CreateSymb(TranslateForm._n("TmpSinCh"), 2, 0, 5); 
				cosCh = hDB.CreateSymb(TranslateForm._n("TmpCosCh"), 2, 0, 5);
				atan2Ch = hDB.CreateSymb(TranslateForm._n("TmpAtan2Ch"), 2, 0, 5);


				hDB.LockSymb(sinCh, 1, -1); 
				hDB.LockSymb(cosCh, 1, -1);
				hDB.LockSymb(atan2Ch, 1, -1); 

                #endregion


                string sInCh = string.Empty;
                string sOutCh = string.Empty;
                hDB.IGetChanName(InCh, ref sInCh);
                hDB.IGetChanName(OutCh, ref sOutCh);

                // The expressions use the fixed names TmpSinCh, TmpCosCh and TmpAtan2Ch, matching
                // the temporary channels above, with the real channel names put in for the
                // placeholders.
                string deltaSin = TranslateForm._n("(TmpSinCh=Sin($sInCh*PI/180.0));(TmpCosCh=Cos($sInCh*PI/180.0));").Replace("$sInCh", sInCh);
                string deltaCos = TranslateForm._n("(TmpAtan2Ch=Atan2(TmpSinCh,TmpCosCh)*180.0/PI);");

                // Shifts negative atan2 results into 0 to 360; for example -10 becomes 350.
                string deltaCos2 = TranslateForm._n("(TmpAtan2Ch=(TmpAtan2Ch<0.0)? TmpAtan2Ch+360.0:TmpAtan2Ch);");
                
                // Keeps every input value that is not DUMMY and takes the rebuilt angle only where
                // the input is DUMMY, so known values pass through unchanged.
                string DeltaCos3 = TranslateForm._n("($sOutCh=($sInCh==DUMMY)? TmpAtan2Ch:$sInCh);").Replace("$sOutCh", sOutCh).Replace("$sInCh", sInCh);


                using (CLST hWorkLst = CLST.Create (128))
                {
                    using (CEXP pSin = CEXP.Create(hDB, deltaSin, 256))
                    {
                        using (CEXP pCos = CEXP.Create(hDB, deltaCos, 256))
                        {
                            using (CEXP pCos2 = CEXP.Create(hDB, deltaCos2, 256))
                            {
                                using (CEXP pCos3 = CEXP.Create(hDB, DeltaCos3, 256))
                                {

                                    using (CVV pVV = CVV.Create(1, 0))
                                    {
                                        using (CST pStats = CST.Create())
                                        {
                                            hDB.SelectedLineLST(hWorkLst);
                                            int n = hWorkLst.iSize();

                                            for (int i = 0; i < n; i++)
                                            {
                                                string szLineName = string.Empty;
                                                int line = -1;

                                                hWorkLst.GtSymbItem(i, ref szLineName, ref line);
                                                CSYS.ProgName(string.Format(_("Interpolate line; {0}"), szLineName), 0);
                                                CSYS.ProgUpdateL(i, n);

                                                if (CSYS.iCheckStop() == 1)
                                                    CSYS.Cancel();

                                                #region Check_Interpolation_Type

                                                // see if theres a wrap
                                                hDB.GetChanVV(line, InCh, pVV);
                                                pStats.Reset ();
                                                GeoEngine.Core.GXNet.CVV.Statistics (pStats, pVV);
                                                // Statistic 4 of the input values is kept as dRange
                                                // and decides below whether the 0 to 360 shift is
                                                // applied.
                                                double dRange = pStats.rGetInfo(4);


                                                // Order matters: sine and cosine are computed, their
                                                // gaps filled, then joined by atan2. Example midway
                                                // between 350 and 10: sine -0.1736 and 0.1736
                                                // average to 0, cosine stays about 0.985, and atan2
                                                // gives 0.
                                                Ixritra.Desktop.GXNet.CDU.Math(hDB, line, pSin);
                                                Ixritra.Desktop.GXNet.CDU.InterpGap(hDB, line, sinCh, sinCh, method, edge, gap, extend);
                                                Ixritra.Desktop.GXNet.CDU.InterpGap(hDB, line, cosCh, cosCh, method, edge, gap, extend);
                                                Ixritra.Desktop.GXNet.CDU.Math(hDB, line, pCos);

                                                // When dRange is 180 or less, atan2 output stays in
                                                // -180 to 180 with no shift.
                                                if (dRange > 180.0)
                                                    Ixritra.Desktop.GXNet.CDU.Math(hDB, line, pCos2);

                                                Ixritra.Desktop.GXNet.CDU.Math(hDB, line, pCos3);

                                                #endregion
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
                #region Clean_Up
                // Runs even when a line fails or the user cancels, so the temporary channels are
                // removed.
                if (sinCh != -1)
                    hDB.DeleteSymb(sinCh);
                if (cosCh != -1)
                    hDB.DeleteSymb(cosCh);
                if (atan2Ch != -1)
                    hDB.DeleteSymb(atan2Ch);
                #endregion
            }
        }


        #region ////CONTROL_EVENTS////

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // DialogResult None keeps the dialog open so the user can correct the inputs.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Values are written to the INI only after validation passes.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception Ex)
            {
                if (Ex.Message.Length > 0)
                    MessageBox.Show(Ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CSYS.iClearErrAP();
                // On an exception the error is shown, cleared, and the dialog stays open.
                this.DialogResult = DialogResult.None;
            }
        }

        private void extrapolationMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            // Throws if the edge value is not a whole number.
            var selectedEdgeType = int.Parse(this.extrapolationMethod.strGetValue());

            // Edge items are only editable when an edge method other than 0 is chosen.
            this.extrapolationItems.Enabled = (selectedEdgeType != 0);

            // Code 5 means the Prediction list is showing, so the choice is stored in the matching
            // field.
            if (this.InterpolationMethod == 5)
            {
                predictEdgeMethod = selectedEdgeType;
            }
            else
            {
                normalEdgeMethod = selectedEdgeType;
            }

            this.SetRequiredFieldForEdgeItems();
        }

        private void interpolationMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Muted so that clearing and refilling extrapolationMethod does not overwrite the
                // saved edge choices through its change handler.
                isConstructing = true;
                InitializeEdgeMethods();
            } finally
            {
                isConstructing = false;
            }
        }

        private void InitializeEdgeMethods ()
        {
            this.extrapolationMethod.Items.Clear();
            // Prediction has its own edge list; values 1 and 2 mean different things there than in
            // the other list.
            if (this.InterpolationMethod == 5)
            {
                this.extrapolationMethod.AddItem(_("None"), 0);
                this.extrapolationMethod.AddItem(_("Normal"), 1);
                this.extrapolationMethod.AddItem(_("Periodic"), 2);
                this.extrapolationMethod.SetValue(predictEdgeMethod.ToString());
            }
            else
            {
                this.extrapolationMethod.AddItem(_("None"), 0);
                this.extrapolationMethod.AddItem(_("Same"), 1);
                this.extrapolationMethod.AddItem(_("Nearest"), 2);
                this.extrapolationMethod.AddItem(_("Linear"), 3);
                this.extrapolationMethod.SetValue(normalEdgeMethod.ToString());
            }

            int selectedEdgeType = 0;
            // TryParse is used because after the list is rebuilt the value may not be a number;
            // the enabled state is then left as it was.
            if (int.TryParse(this.extrapolationMethod.strGetValue(), out selectedEdgeType))
            {
                this.extrapolationItems.Enabled = (selectedEdgeType != 0);
            }
        }

        private void interpolationGap_ValueChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            SetRequiredFieldForEdgeItems();
        }

        private void SetRequiredFieldForEdgeItems()
        {
            int interpolation = interpolationGap.iGetValue();
            int edgeMethod = int.Parse(this.extrapolationMethod.strGetValue());

            // Example: gap 10 and edge method 2 make edge items required; a gap of -2147483647 or
            // edge method 0 makes it optional.
            this.extrapolationItems.Required = (interpolation != -2147483647 && edgeMethod != 0);
        }

        public int InterpolationMethod
        {
            get
            {
                // Mapped codes: Nearest 1, Linear 2, Minimum Curvature 3, Akima 4; Prediction or
                // any unmatched value gives 5.
                string method = this.interpolationMethod.strGetValue();
                if (method.Equals(Nearest))
                    return 1;
                if (method.Equals(Linear))
                    return 2;
                if (method.Equals(MinimumCurvature))
                    return 3;
                if (method.Equals(Akima))
                    return 4;
                return 5;
            }
        }

        public int EdgeMethod
        {
            // Throws if the value is not a whole number; the meaning of the number depends on
            // which edge list is showing.
            get { return int.Parse(this.extrapolationMethod.strGetValue()); }
        }

        #endregion
    }
}
