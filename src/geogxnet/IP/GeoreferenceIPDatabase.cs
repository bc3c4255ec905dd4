/*
 * Georeferences IP survey data: the user picks an IP database and a georeference database that
 * holds a position channel and X/Y/Z coordinate channels per line. Each electrode's position along
 * a line is then looked up in the reference line, and the interpolated coordinates are written to
 * output channels such as T1X_, T1Y_ and T1Z_. The reference database stays locked from
 * LoadReferenceDatabase until Dispose, and its line list and projection (hIPJ) are shared by the
 * projection display, validation and Execute. Run drives the order: InitializeForm, then the
 * dialog when interactive, then Execute. The constructing flag stops the change handlers from
 * reacting while controls are being filled in code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.CoordSysWizard;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.IP

{
	[Translation("ip", "GX")]
  public partial class GeoreferenceIPDatabase : Ixritra.GX.Controls.BaseForm
  {

    #region Locals

		/// <summary>
		/// Reference database handle. Its locked form hRefDB stays locked between
		/// LoadReferenceDatabase and Dispose, and is replaced whenever a different reference file
		/// is loaded.
		/// </summary>
		private CEDB hRefEDB;
		private CDB hRefDB;
		/// <summary>
		/// Lines of the reference database. Column 0 holds the line name used for matching, and
		/// column 1 holds the integer line symbol that Execute passes to GetChanVV.
		/// </summary>
		private CLST hRefLineLST;

    #endregion

    #region Private Fields

		/// <summary>
		/// Either "X" or "Y". Execute sets it per line from the LINEDIR setting, and
		/// ElectrodeChannelName and direction() read it.
		/// </summary>
		private String electrodeDirection = "X";
		/// <summary>
		/// Path of the reference database that is loaded now. It is set only after a load succeeds,
		/// is used to skip reloading the same file, and is passed to the coordinate system wizard.
		/// </summary>
		private String referenceDB = String.Empty;
		/// <summary>
		/// Projection read from the reference X (or Y) channel, possibly edited through the wizard.
		/// Execute writes it to every output coordinate pair and back to the reference X/Y
		/// channels.
		/// </summary>
		private CIPJ hIPJ;
		/// <summary>
		/// While true, the SelectedValueChanged and FileTextChanged handlers return at once, so
		/// filling the controls in code does not reload the projection or the database.
		/// </summary>
		private bool constructing;
		/// <summary>
		/// Cleared once the user answers Yes to the missing-lines prompt, so the validation that
		/// Execute repeats after OK does not ask a second time.
		/// </summary>
		private bool validateOnMissingLines = true;

    #endregion

    public GeoreferenceIPDatabase()
    {
			// The designer code wires the change handlers and applies resources, which can raise
			// those events, so they are suppressed here.
			constructing = true;

			InitializeComponent();

			constructing = false;
    }

    public GeoreferenceIPDatabase(IntPtr pGeo)
			: base(pGeo)
    {
			constructing = true;

			InitializeComponent();

			constructing = false;
    }

		/// <summary>
		/// Translates and initializes the base form, then restores the saved file paths and channel
		/// names. The reference line list must be created before LoadReferenceDatabase, which fills
		/// it.
		/// </summary>
		protected override void InitializeForm()
    {
			constructing = true;

			base.StartGrowFormDuringTranslation();
			this.TranslateControls();
			base.InitializeForm();

			constructing = false;

			hRefLineLST = CLST.Create(128);
			hIPJ = CIPJ.Create();

			// The reference path may already be filled in by the base initialization, and it is
			// loaded only when that file exists on disk.
			String db = electrodeLocations.strFilePath();
			if (!String.IsNullOrEmpty(db) && File.Exists(db))
				LoadReferenceDatabase(db);

			// Pushes the stored INI values into all the controls, including the channel combos
			// that were just populated.
			ini.RefreshControls();

			// With no IP database chosen, the current database is offered, unless it is the same
			// file as the reference database.
			String ipDB = database.strFilePath();
			if (String.IsNullOrEmpty(ipDB) && CEDB.iHaveCurrent() == 1)
			{
				CEDB cDB = CEDB.Current();
				cDB.IGetName(ref ipDB);
				if (!ipDB.Equals(db))
					database.SetFilePath(ipDB);
			}

			base.EndGrowFormDuringTranslation();
    }

		/// <summary>
		/// Load the reference database from a path
		/// </summary>
		/// <param name="db">Reference database form disk</param>
		private void LoadReferenceDatabase(String db)
		{
			// Suppresses the combo handlers while the lists and names are reset, because
			// LoadProjection is called explicitly once the names are settled.
			constructing = true;

			projection.Text = String.Empty;						// in case of failure

			CLST channelLST = null;

			try
			{
				// Releases the previously loaded reference before replacing the handle.
				if (hRefDB != null)
				{
					hRefEDB.UnLock();
				}
					
				hRefEDB = CEDB.Load(db);
				hRefDB = hRefEDB.Lock();
				hRefDB.LineLST(hRefLineLST);

				channelLST = CLST.Create(128);
				hRefDB.ChanLST(channelLST);

				// All four combos share the reference database's channel list, and the INI refresh
				// then reapplies any saved choice for each one.
				posChannel.Init(channelLST, 0);
				xChannel.Init(channelLST, 0);
				yChannel.Init(channelLST, 0);
				zChannel.Init(channelLST, 0);

				ini.RefreshControl(posChannel);
				ini.RefreshControl(xChannel);
				ini.RefreshControl(yChannel);
				ini.RefreshControl(zChannel);

				// Each check fires only while the name is still empty after the earlier tries. Z,
				// for example, tries the saved name, then the database's Z channel, then Alt, then
				// Altitude; the position channel falls back to Station, then Stn.
				String channel = String.Empty;
				if (String.IsNullOrEmpty(xChannel.strGetName()))
				{
					hRefDB.IGetXYZChan(0, ref channel);
					xChannel.SetName(channel);
				}

				if (String.IsNullOrEmpty(yChannel.strGetName()))
				{
					hRefDB.IGetXYZChan(1, ref channel);
					yChannel.SetName(channel);
				}

				if (String.IsNullOrEmpty(zChannel.strGetName()))
				{
					hRefDB.IGetXYZChan(2, ref channel);
					zChannel.SetName(channel);
				}

				if (String.IsNullOrEmpty(xChannel.strGetName()))
					xChannel.SetName(_n("Easting"));

				if (String.IsNullOrEmpty(yChannel.strGetName()))
					yChannel.SetName(_n("Northing"));

				if (String.IsNullOrEmpty(zChannel.strGetName()))
					zChannel.SetName(_n("Alt"));

				if (String.IsNullOrEmpty(zChannel.strGetName()))
					zChannel.SetName(_n("Altitude"));

				if (String.IsNullOrEmpty(posChannel.strGetName()))
					posChannel.SetName(_n("Station"));

				if (String.IsNullOrEmpty(posChannel.strGetName()))
					posChannel.SetName(_n("Stn"));

				LoadProjection();

				// Recorded only when the whole load succeeds. If it throws, the old path stays,
				// while projection.Text was already cleared above.
				referenceDB = db;
			}
			finally
			{
				// Runs on failure too, so the handlers are never left disabled.
				if (channelLST != null)
					channelLST.Dispose();

				constructing = false;
			}
		}

		/// <summary>
		/// Load the reference database projection and set the form prompt
		/// </summary>
		private void LoadProjection()
		{
			// Reads the projection from the chosen X channel, or from the Y channel if X is not
			// found, and returns quietly when neither name is set or found.
			String xCh = xChannel.strGetName();
			String yCh = yChannel.strGetName();
			if (String.IsNullOrEmpty(xCh) && String.IsNullOrEmpty(yCh))
				return;

			int hSymb = -1;
			try
			{
				hSymb = hRefDB.FindChan(xCh);
				if (hSymb == -1)
					hSymb = hRefDB.FindChan(yCh);
				if (hSymb == -1)
					return;

				// The channel is locked only while its projection is read, and the finally block
				// releases it.
				hRefDB.LockSymb(hSymb, 0, -1);
				hRefDB.GetIPJ(hSymb, hIPJ);
				String projectionName = String.Empty;
				hIPJ.IGetDisplayName(ref projectionName);

				projection.Text = projectionName;
				// The Set button is shown and enabled only when the channel has no projection,
				// letting the user assign one through the wizard.
				setProjectionButton.Enabled = hIPJ.iHasProjection() == 0;
				setProjectionButton.Visible = hIPJ.iHasProjection() == 0;
			}
			finally
			{
				if (hSymb != -1)
					hRefDB.UnLockSymb(hSymb);
			}
		}

		/// <summary>
		/// Assigns the selected Projection to the form prompt
		/// </summary>
		private void SetProjection()
		{
			String xCh = xChannel.strGetName();
			String yCh = yChannel.strGetName();
			if (String.IsNullOrEmpty(xCh) && String.IsNullOrEmpty(yCh))
				return;

			int hSymb = -1;
			try
			{
				hSymb = hRefDB.FindChan(xCh);
				if (hSymb == -1)
					hSymb = hRefDB.FindChan(yCh);

				hRefDB.LockSymb(hSymb, 0, -1);
				hRefDB.GetIPJ(hSymb, hIPJ);
				String projectionName = String.Empty;
				hIPJ.IGetDisplayName(ref projectionName);

				projection.Text = projectionName;
				// Unlike LoadProjection, this updates only the button's Enabled state and leaves
				// its visibility alone.
				setProjectionButton.Enabled = hIPJ.iHasProjection() == 0;
			}
			finally
			{
				if (hSymb != -1)
					hRefDB.UnLockSymb(hSymb);
			}
		}

		/// <summary>
		/// Validates that all form fields contain valid settings.  Displays the control's ErrorProvider and
		/// reports all errors if unable to validate.
		/// </summary>
		/// <param name="strINIError">The reported errors in INI format.</param>
		/// <param name="bUseErrorProvider">true to use the control's ErrorProvider to display a message.</param>
		/// <returns></returns>
		public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
		{
			// Each database check runs only while everything before it has passed, so one failure
			// skips the later file loads; messages accumulate in strINIError in INI form.
			bool valid = true;

			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				valid = false;
			}

			// The IP database must have room for the up to 12 electrode coordinate channels that
			// Execute creates.
			if (valid && !bEnoughChannelsInDatabase())
			{
				String msg = @_("The maximum number of database channels is too small to add the new georeference channels. Grow the database.");

				if (bUseErrorProvider)
					ControlErrorProvider.SetError(database, msg);

				strINIError += database.FormatINIErrorString(msg);
				valid = false;
			}

			if (valid && !bContainsElectrodeChannels())
			{
				String msg = @_("The IP database does not appear to contain any electrode position channels.");

				if (bUseErrorProvider)
					ControlErrorProvider.SetError(database, msg);

				strINIError += database.FormatINIErrorString(msg);
				valid = false;
			}

			// Each conflict is reported on the later control. X = Y = "Easting" flags yChannel,
			// and a Z that matches X or Y flags zChannel.
			if (valid)
			{
				String posCh = posChannel.strGetName();
				String xCh = xChannel.strGetName();
				String yCh = yChannel.strGetName();
				String zCh = zChannel.strGetName();

				if (posCh.Equals(xCh) || posCh.Equals(yCh) || posCh.Equals(zCh))
				{
					String msg = @_("The position channel must be different from the X, Y and Z channels.");

					if (bUseErrorProvider)
						ControlErrorProvider.SetError(posChannel, msg);

					strINIError += posChannel.FormatINIErrorString(msg);
					valid = false;
				}

				if (yCh.Equals(xCh))
				{
					String msg = @_("The X, Y and Z channels must be different.");

					if (bUseErrorProvider)
						ControlErrorProvider.SetError(yChannel, msg);

					strINIError += yChannel.FormatINIErrorString(msg);
					valid = false;
				}

				if (zCh.Equals(xCh) || zCh.Equals(yCh))
				{
					String msg = @_("The X, Y and Z channels must be different.");

					if (bUseErrorProvider)
						ControlErrorProvider.SetError(zChannel, msg);

					strINIError += zChannel.FormatINIErrorString(msg);
					valid = false;
				}
			}

			// Asked only when interactive. No fails validation and marks the georeference field;
			// Yes turns the prompt off for the rest of this form's life.
			if (valid && validateOnMissingLines && bIPDatabaseHasLinesNotInReferenceDatabase() &&
				CSYS.iInteractive() == 1)
			{
				String warning = @_("The IP database contains lines not found in the georeference database.");
				String msg = string.Format(@_("{0} \n\nDo you wish to continue?"), warning);
				if (MessageBox.Show(msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					if (bUseErrorProvider)
						ControlErrorProvider.SetError(electrodeLocations, warning);

					strINIError += electrodeLocations.FormatINIErrorString(warning);
					valid = false;
				}
				else
				{
					validateOnMissingLines = false;
				}

			}

			return valid;
		}

		/// <summary>
		/// Loads the IP database from its path and returns true at the first selected line whose
		/// name is not in the reference line list. The finally block unlocks even on that early
		/// return.
		/// </summary>
		private bool bIPDatabaseHasLinesNotInReferenceDatabase()
		{
			CEDB hEDB = null;
			CDB hDB = null;
			CLST hLST = null;

			try
			{
				hEDB = CEDB.Load(database.strFilePath());
				hDB = hEDB.Lock();
				hLST = CLST.Create(128);
				hDB.SelectedLineLST(hLST);

				int count = hLST.iSize();
				String line = String.Empty;
				for (int i = 0; i < count; i++)
				{
					hLST.GtItem(0, i, ref line);
					if (hRefLineLST.iFindItem(0, line) == -1)
						return true;
				}

				return false;
			}
			finally
			{
				if (hDB != null)
					hEDB.UnLock();

				if (hLST != null)
					hLST.Dispose();

			}
		}

		/// <summary>
		/// Counts the channels still to be created: 12 (T1, T2, R1, R2 times X_, Y_, Z_) minus
		/// those that already exist. With a maximum of 40, 30 used and T1X_/T1Y_/T1Z_ present, 9
		/// are needed and 30 + 9 &lt;= 40 passes.
		/// </summary>
		private bool bEnoughChannelsInDatabase()
		{
			CEDB hEDB = null;
			CDB hDB = null;
			CLST hLST = null;

			try
			{
				hEDB = CEDB.Load(database.strFilePath());
				hDB = hEDB.Lock();
				hLST = CLST.Create(128);
				hDB.ChanLST(hLST);

				int channelsMax = hDB.iChansMax();
				int usedChannels = hLST.iSize();
				int newChannels = 12;

				if (hDB.iExistChan(_n("T1X_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("T1Y_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("T1Z_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("T2X_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("T2Y_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("T2Z_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("R1X_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("R1Y_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("R1Z_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("R2X_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("R2Y_")) == 1)
					newChannels--;
				if (hDB.iExistChan(_n("R2Z_")) == 1)
					newChannels--;

				return channelsMax >= usedChannels + newChannels;
			}
			finally
			{
				if (hDB != null)
					hEDB.UnLock();

				if (hLST != null)
					hLST.Dispose();

			}
		}

		/// <summary>
		/// Any one of the eight electrode position channels is enough. These are the names
		/// ElectrodeChannelName builds: electrode plus X for E-W lines or Y for N-S lines.
		/// </summary>
		private bool bContainsElectrodeChannels()
		{
			CEDB hEDB = null;
			CDB hDB = null;

			try
			{
				hEDB = CEDB.Load(database.strFilePath());
				hDB = hEDB.Lock();

				if (hDB.iExistChan(_n("T1X")) == 1)
					return true;
				if (hDB.iExistChan(_n("T1Y")) == 1)
					return true;
				if (hDB.iExistChan(_n("T2X")) == 1)
					return true;
				if (hDB.iExistChan(_n("T2Y")) == 1)
					return true;
				if (hDB.iExistChan(_n("R1X")) == 1)
					return true;
				if (hDB.iExistChan(_n("R1Y")) == 1)
					return true;
				if (hDB.iExistChan(_n("R2X")) == 1)
					return true;
				if (hDB.iExistChan(_n("R2Y")) == 1)
					return true;
				return false;
			}
			finally
			{
				if (hDB != null)
					hEDB.UnLock();
			}
		}

    /// <summary>
    /// Entry point. Without interactive mode the dialog is skipped and result stays OK, so Execute
    /// runs on the stored settings. An ApplicationException with an empty message counts as a
    /// cancel.
    /// </summary>
    [CGX("")]
    public void Run()
    {
      DialogResult result = DialogResult.OK;

      try
      {
				InitializeForm();

        if (CSYS.iInteractive() != 0)
          result = this.ShowDialog();
      }
      catch (ApplicationException appEx)
      {
        if (appEx.Message.Length > 0)
					CSYS.Abort(appEx.Message);
        else
          result = DialogResult.Cancel;
      }
      catch (Exception ex)
      {
        CSYS.Abort(CreateGXFailureMessage(ex.Message));
      }

      if (result == DialogResult.OK)
      {
        try
        {
          // run the rest
          this.Execute();
        }
        catch (Exception ex)
        {
          if (ex.Message.Length > 0)
            CSYS.Abort(ex.Message);
        }
      }
    }

    private void Execute()
    {
			String strIniError = String.Empty;

			// Validation runs again because non-interactive runs never pass through the OK button.
			if (!bValidateDialog(ref strIniError, false))
			{
				// operation cancelled
				CSYS.Abort(strIniError);
			}

			CLST hLST = null;
			CVV hPosVV = null;
			CVV hXVV = null;
			CVV hYVV = null;
			CVV hZVV = null;
			CVV hIndexVV = null;

			int chP = -1;
			int chX = -1;
			int chY = -1;
			int chZ = -1;
			int chChk = -1;
			int chEnsureY = -1;
			int chStn = -1;
			int chEnsureX = -1;

			bool createStationLocations = false;

			Ixritra.Desktop.GXNet.CEDB ipEDB = null;
			CDB ipDB = null;

			List<string> skippedLines = new List<string>();
			List<string> missingLines = new List<string>();

			try
			{
				// Lock Databases
				ipEDB = CEDB.Load(database.strFilePath());
				ipDB = ipEDB.Lock();

				// Get the Selected Lines
				hLST = CLST.Create(128);
				ipDB.SelectedLineLST(hLST);

				if (hLST.iSize() == 0)
					CSYS.Abort(@_("No lines are selected in the current database."));

				// Get the first Electrode in the INI list
				String firstElectrode = String.Empty;
				ipDB.IGetXYZChan(0, ref firstElectrode);

				// if these are UTM, then we create max-form coordinates, if needed
				String firstUTMMaxFormSymb = String.Format(_n("__{0}"), firstElectrode);
				// When the first XYZ channel exists but its "__"-prefixed counterpart does not,
				// XYSAVE.GX is run with SAVE_Z set and interactive mode off. The IP database is
				// unlocked around that external call and relocked afterwards, and the caller's
				// interactive setting is restored.
				if (ipDB.iExistChan(firstElectrode) == 1 && ipDB.iExistChan(firstUTMMaxFormSymb) == 0)
				{
					ipEDB.UnLock();

					int cInteractive = CSYS.iInteractive();
					CSYS.SetInteractive(0);
					CSYS.SetInt("XYSAVE", "SAVE_Z", 1);
					CSYS.iRunGX("XYSAVE.GX");
					CSYS.SetInteractive(cInteractive);

					ipDB = ipEDB.Lock();
				}

				// These buffers are reused for every line; each GetChanVV call overwrites them.
				hPosVV = CVV.Create(1, 0);
				hXVV = CVV.Create(1, 0);
				hYVV = CVV.Create(1, 0);
				hZVV = CVV.Create(1, 0);
				hIndexVV = CVV.Create(0, 0);

				// Locate the channels in the soure ref. database
				chP = hRefDB.FindChan(posChannel.strGetName());
				chX = hRefDB.FindChan(xChannel.strGetName());
				chY = hRefDB.FindChan(yChannel.strGetName());
				chZ = hRefDB.FindChan(zChannel.strGetName());
				hRefDB.LockSymb(chP, 0, -1);
				hRefDB.LockSymb(chX, 0, -1);
				hRefDB.LockSymb(chY, 0, -1);
				hRefDB.LockSymb(chZ, 0, -1);

				// If stations are to be written out, look for the stations and X-Y channels in the ip database
				chStn = ipDB.FindChan(_n("Stn"));
				chEnsureX = ipDB.GetXYZChanSymb(0);
				chChk = ipDB.GetXYZChanSymb(2);
				chEnsureY = ipDB.GetXYZChanSymb(1);
				if (chStn != -1 && chEnsureX != -1 && chEnsureY != -1)
				{
					ipDB.LockSymb(chStn, 0, -1);
					ipDB.LockSymb(chEnsureX, 1, -1);
					ipDB.LockSymb(chEnsureY, 1, -1);
					createStationLocations = true;
				}

				// get the CurX etc. channels in the IP database
				if (chChk != -1)
					ipDB.LockSymb(chChk, 1, -1);

				// For each selected line....
				for (int i = 0; i < hLST.iSize(); i++)
				{
					String line = String.Empty;
					hLST.GtItem(0, i, ref line);
					int chIpLine = hLST.iGetInt(1, i);

					int iArrayType = ipDB.iGetRegSymbSetting(chIpLine, _n("IP_ARRAY"));
					if (iArrayType == -2147483647 || (iArrayType != 0 && iArrayType != 1 && iArrayType != 2 && iArrayType != 3))
					{
						skippedLines.Add(line);
						continue;
					}

					String electrodeDir = "E";
					ipDB.GetRegSymbSetting(chIpLine, _n("LINEDIR"), ref electrodeDir);
					if (String.IsNullOrEmpty(electrodeDir))
					{
						skippedLines.Add(line);
						continue;
					}

					electrodeDirection = electrodeDir.ToUpper().Equals(_n("N")) ? _n("Y") : _n("X");

					int iRefLine = hRefLineLST.iFindItem(0, line);
					if (iRefLine == -1)
					{
						missingLines.Add(line);
						continue;
					}

					// Column 1 of the reference list gives the reference line symbol that matches
					// this line name.
					int index = hRefLineLST.iGetInt(1, iRefLine);

					hRefDB.GetChanVV(index, chP, hPosVV);
					hRefDB.GetChanVV(index, chX, hXVV);
					hRefDB.GetChanVV(index, chY, hYVV);
					hRefDB.GetChanVV(index, chZ, hZVV);

					// X, Y and Z are re-sampled onto the position channel's fiducials, and all
					// four are then reordered by ascending position, so that SetupIndex below can
					// locate electrode positions in a sorted series.
					hXVV.ReFidVV(hPosVV);
					hYVV.ReFidVV(hPosVV);
					hZVV.ReFidVV(hPosVV);

					// create an index
					hPosVV.SortIndex1(hIndexVV, 0);

					hIndexVV.IndexOrder(hPosVV);
					hIndexVV.IndexOrder(hXVV);
					hIndexVV.IndexOrder(hYVV);
					hIndexVV.IndexOrder(hZVV);

					// Electrodes used per array type: 0 uses T1, T2, R1 and R2; 1 uses T1, R1 and
					// R2; 2 uses T1 and R1; 3 uses R1 and R2.
					bool t1 = (iArrayType == 0 || iArrayType == 1 || iArrayType == 2);   //Crossing = 0, CoLinear = 1, Offset_Pole = 2
					bool t2 = (iArrayType == 0);   //IP_ARRAY_CROSSING_LINE  Crossing = 0
					bool r1 = true;     //All Layouts
					bool r2 = (iArrayType == 0 || iArrayType == 1 || iArrayType == 3);   //Crossing = 0, CoLinear = 1, Offset_R = 3

					if (t1) LookupPositionsForElectrode(hPosVV, hXVV, hYVV, hZVV, ipDB, chIpLine, _n("T1"), line);
					if (t2) LookupPositionsForElectrode(hPosVV, hXVV, hYVV, hZVV, ipDB, chIpLine, _n("T2"), line);
					if (r1) LookupPositionsForElectrode(hPosVV, hXVV, hYVV, hZVV, ipDB, chIpLine, _n("R1"), line);
					if (r2) LookupPositionsForElectrode(hPosVV, hXVV, hYVV, hZVV, ipDB, chIpLine, _n("R2"), line);
					if (createStationLocations)
						LookupPositionsForStationLocations(hPosVV, hXVV, hYVV, hZVV,
							ipDB, chIpLine, chStn, chEnsureX, chEnsureY, chChk);
				}

				// setup the projection for the UTM type coordinates
				SetProjection(ipDB, _n("T1X_"), _n("T1Y_"));
				SetProjection(ipDB, _n("T2X_"), _n("T2Y_"));
				SetProjection(ipDB, _n("R1X_"), _n("R1Y_"));
				SetProjection(ipDB, _n("R2X_"), _n("R2Y_"));
				if (createStationLocations)
				{
					String chX2 = String.Empty;
					String chY2 = String.Empty;
					ipDB.IGetXYZChan(0, ref chX2);
					ipDB.IGetXYZChan(1, ref chY2);
					SetProjection(ipDB, chX2, chY2);
				}
			}
			finally
			{
				// Releases only what was created or locked: symbols are unlocked when found (or
				// when station output was set up), and the IP database when it was locked.
				if (hLST != null)
					hLST.Dispose();

				if (hPosVV != null)
					hPosVV.Dispose();

				if (hXVV != null)
					hXVV.Dispose();

				if (hYVV != null)
					hYVV.Dispose();

				if (hZVV != null)
					hZVV.Dispose();

				if (hIndexVV != null)
					hIndexVV.Dispose();

				if (chP != -1)
					hRefDB.UnLockSymb(chP);

				if (chX != -1)
					hRefDB.UnLockSymb(chX);

				if (chY != -1)
					hRefDB.UnLockSymb(chY);

				if (chZ != -1)
					hRefDB.UnLockSymb(chZ);

				if (createStationLocations)
					ipDB.UnLockSymb(chStn);

				if (createStationLocations)
					ipDB.UnLockSymb(chEnsureX);

				if (createStationLocations)
					ipDB.UnLockSymb(chEnsureY);

				if (chChk != -1)
					ipDB.UnLockSymb(chChk);

				if (ipDB != null)
					ipEDB.UnLock();
			}

			// finish up the reference database projection
			SetProjection(hRefDB, xChannel.strGetName(), yChannel.strGetName());
			
			// The summary is shown only when interactive. Skipped lines are listed first, then a
			// blank line, then the lines missing from the reference database.
			if (CSYS.iInteractive() == 1)
			{
				// message the skipped lines
				if (skippedLines.Count > 0 || missingLines.Count > 0)
				{
					String msg = String.Empty;

					if(skippedLines.Count > 0)
					{
						msg = @_("The following line(s) were not registered as DPDP, PLDP, PLPL or Gradient IP lines and skipped: \n\n");

						msg = AddLinesToMessage(skippedLines, msg);
						if (missingLines.Count > 0)
							msg = string.Format(_n("{0}\n\n"), msg);
					}

					if (missingLines.Count > 0)
					{
						msg = string.Format(@_("{0}The following line(s) were not found in the georeference database: \n\n"), msg);
						msg = AddLinesToMessage(missingLines, msg);
					}

					MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Joins line names with ", ". Once the pending text passes 40 characters it is moved to
		/// msg as its own row before the next name is added, so a row can run past 40. For example,
		/// "L100", "L200" gives "L100, L200".
		/// </summary>
		private static string AddLinesToMessage(List<string> skippedLines, string msg)
		{
			String lines = String.Empty;
			foreach (String s in skippedLines)
			{
				if (lines.Length > 40)
				{
					msg = string.Format(_n("{0}{1}\n"), msg, lines);
					lines = string.Empty;
				}

				if (lines.Length > 0)
					lines = string.Format(_n("{0}, "), lines);
				lines += s;
			}
			msg += lines;
			return msg;
		}

		/// <summary>
		/// Set the projection of channels xCh and yCh in database hDB from the current hIPJ
		/// </summary>
		/// <param name="hDB"></param>
		/// <param name="xCh"></param>
		/// <param name="yCh"></param>
		void SetProjection(CDB hDB, String xCh, String yCh)
		{
			// Both channels must exist. They are locked for the projection write and unlocked in
			// finally.
			int chX = hDB.FindChan(xCh);
			int chY = hDB.FindChan(yCh);

			if (chX == -1 || chY == -1)
				return;

			try
			{
				hDB.LockSymb(chX, 1, -1);
				hDB.LockSymb(chY, 1, -1);
				hDB.SetIPJ(chX, chY, hIPJ);
			}
			finally
			{
				hDB.UnLockSymb(chX);
				hDB.UnLockSymb(chY);
			}
		}

		/// <summary>
		/// Wording for the error message only: "E-W" for X-direction lines, "N-S" otherwise.
		/// </summary>
		string direction()
		{
			return electrodeDirection.Equals(_n("X")) ? _n("E-W") : _n("N-S");
		}
		/// <summary>
		/// Reads the electrode's position channel on the line (for example T1X). SetupIndex places
		/// each position against the sorted reference positions, and the resulting index then
		/// samples X, Y and Z into the output channels. The run aborts if the position channel is
		/// missing.
		/// </summary>
		void LookupPositionsForElectrode(CVV posVV, CVV xVV, CVV yVV, CVV zVV, CDB hDB, int line, String electrode, String lineName)
    {
			String colName = ElectrodeChannelName(electrode);
			String msg;
			if (hDB.iExistChan(colName) == 0)
			{
				msg = string.Format(@_("Line {0} is registered as a {1} line, but has no channel {2}"),
					lineName, direction(), colName);
				CSYS.Abort(msg);
			}

			int hSymb = -1;
			CVV hPosVV = null;
			CVV hElecPosVV = null;
			try
      {
        hPosVV = CVV.Create(1, 0);
        hElecPosVV = CVV.Create(1, 0);

				hSymb = hDB.FindChan(colName);
				hDB.LockSymb(hSymb, 0, -1);
				hDB.GetChanVV(line, hSymb, hPosVV);

        posVV.SetupIndex(hPosVV, hElecPosVV, 2, -1e32);

				SamplePositionsToXYZChannel(_n("X"), xVV, hDB, line, electrode, hElecPosVV);
				SamplePositionsToXYZChannel(_n("Y"), yVV, hDB, line, electrode, hElecPosVV);
				SamplePositionsToXYZChannel(_n("Z"), zVV, hDB, line, electrode, hElecPosVV);
			}
      finally
      {
        if (hPosVV != null)
          hPosVV.Dispose();

        if (hElecPosVV != null)
          hElecPosVV.Dispose();

				if (hSymb != -1)
					hDB.UnLockSymb(hSymb);
			}
    }

		/// <summary>
		/// Same lookup as for electrodes, but driven by the Stn channel, writing into the IP
		/// database's existing current X/Y channels, and into Z only when one exists.
		/// </summary>
		private void LookupPositionsForStationLocations(CVV posVV, CVV xVV, CVV yVV, CVV zVV, CDB hDB, int line, int chStn, int chCurX, int chCurY, int chCurZ)
		{
			CVV hStnVV = null;
			CVV hPosVV = null;

			try
			{
				hStnVV = CVV.Create(1, 0);
				hPosVV = CVV.Create(1, 0);

				hDB.GetChanVV(line, chStn, hStnVV);

				posVV.SetupIndex(hStnVV, hPosVV, 2, -1e32);

				SamplePositionsToChannel(hDB, line, xVV, hPosVV, chCurX);
				SamplePositionsToChannel(hDB, line, yVV, hPosVV, chCurY);
				if(chCurZ != -1)
					SamplePositionsToChannel(hDB, line, zVV, hPosVV, chCurZ);
			}
			finally
			{
				if (hStnVV != null)
					hStnVV.Dispose();

				if (hPosVV != null)
					hPosVV.Dispose();
			}
		}

		static void SamplePositionsToXYZChannel(String component, CVV hVV, CDB hDB, int line, String electrode, CVV indexVV)
		{
			int symb = -1;
			try
			{
				// For example, electrode "T1" with component "X" writes channel "T1X_".
				String outChannel = String.Format(_n("{0}{1}_"), electrode, component);// overwrite any existing
				symb = hDB.CreateSymb(outChannel, 2, 0, 5);
				hDB.LockSymb(symb, 1, -1);

				SamplePositionsToChannel(hDB, line, hVV, indexVV, symb);
			}
			finally
			{
				if (symb != -1)
					hDB.UnLockSymb(symb);
			}
		}

		/// <summary>
		/// Picks values of hVV at the positions in indexVV and writes the result to the given line
		/// and output channel.
		/// </summary>
		static void SamplePositionsToChannel(CDB hDB, int line, CVV hVV, CVV indexVV, int chOut)
		{
			CVV hOutVV = null;
			try
			{
				hOutVV = CVV.Create(1, 0);
				hVV.LookupIndex(indexVV, hOutVV);
				hDB.PutChanVV(line, chOut, hOutVV);
			}
			finally
			{
				if (hOutVV != null)
					hOutVV.Dispose();
			}
		}

		/// <summary>
		/// For example, "R2" on an N-S line gives "R2Y".
		/// </summary>
		String ElectrodeChannelName(String electrode)
		{
			return electrode + electrodeDirection;
		}

    #region Event Handlers

		/// <summary>
		/// A failed validation sets DialogResult to None, so the dialog stays open. Only a pass
		/// saves the controls to the INI file. Exceptions are shown, the pending error is cleared,
		/// and the dialog stays open.
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        if (!this.bValidateDialog())
          this.DialogResult = DialogResult.None;
        else
        {
          // synch the disk to the current form state
					ini.SyncDiskToMatchCurrentControls();
        }
      }
      catch (Exception ex)
      {
        // found error
        if (ex.Message.Length > 0)
          MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        CSYS.iClearErrAP();
        this.DialogResult = DialogResult.None;
      }
    }

		private void posChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (constructing)
				return;

			// Any channel change reloads the projection, because the X or Y channel it is read
			// from may have changed.
			LoadProjection();
		}

		private void xChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (constructing)
				return;

			LoadProjection();
		}

		private void yChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (constructing)
				return;

			LoadProjection();
		}
		private void zChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (constructing)
				return;

			LoadProjection();
		}
		private void electrodeLocations_FileTextChanged(object sender, EventArgs e)
		{
			if (constructing)
				return;

			// Reloads only for a non-blank path that differs from the reference already loaded.
			String db = electrodeLocations.strFilePath();
			if (String.IsNullOrWhiteSpace(db))
				return;

			if (!String.IsNullOrEmpty(referenceDB) && db.Equals(referenceDB))
				return;

			LoadReferenceDatabase(db);
		}

		private void setProjectionButton_Click(object sender, EventArgs e)
		{
			using (CoordSysWizardMain coordSys = new CoordSysWizardMain())
			{
				// The wizard edits hIPJ in place, so the new projection is what Execute later
				// writes to the output and reference channels.
				coordSys.bRun(hIPJ, true, 2, @_("GeoReference Database"), referenceDB);

				String projectionName = String.Empty;
				hIPJ.IGetDisplayName(ref projectionName);
				projection.Text = projectionName;
			}
		}
    #endregion
  }
}
