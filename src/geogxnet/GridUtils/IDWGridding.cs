using System;
using System.Windows.Forms;
using System.IO;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.GridUtils
{
	/// <summary>
	/// Application to create a grid by Inverse Distance Weighting. 
	/// </summary>
	[Translation("core", "GX/Grid")]
	public partial class IDWGridding : BaseForm
	{
        /// <summary>
        /// This is the dummy real value the controls use to mean "not set". Comparisons against it
        /// are exact equality.
        /// </summary>
        private const double DUMMY_REAL = -1.0e32;
        /// <summary>
        /// This is the dummy int used to mean "not set", which is the editIntControl default.
        /// </summary>
        private const int DUMMY_INT = -2147483647;
        private const int NULL_SYMBOL = -1;
        private const int CHANNEL_X = 0;
        private const int CHANNEL_Y = 1;
        private const int LOCK_READONLY = 0;
        private const int WAIT_INFINITY = -1;
        private const int PROGRESS_HEADER_NO_DISPLAY = 2;
        private const int REG_STRING_SIZE = 32;
        private const int GS_DOUBLE = 5;

        protected CEDB hEDB;
        protected CDB hDB;
        private GridGXUtils gridGXUtils;

		#region Constructors

        /// <summary>
        /// Constructs a new <c>IDWGridding</c> with a default constructor.
        /// </summary>
		public IDWGridding()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Constructs a new <c>IDWGridding</c> with a native GX pointer.
        /// </summary>
        /// <param name="pGeo"></param>
		public IDWGridding(IntPtr pGeo)
			: base(pGeo)
		{
			InitializeComponent();
		}

		#endregion Constructors
        
		#region Class Methods

        /// <summary>
        /// Dispose the form.
        /// </summary>
        /// <param name="disposing">boolean value.</param>
		protected override void Dispose(bool disposing)
		{
            CleanUpDBResources();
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
        /// The database is only disposed when it is not locked. When the lock is held, only the
        /// lock is released. The call runs on every Dispose, even when disposing is false.
        /// </summary>
        private void CleanUpDBResources()
        {
            if (null != hEDB && null != hDB)
            {
                // This must match the Lock taken in InitializeForm.
                if (1 == hEDB.iIsLocked())
                    hEDB.UnLock();
                else
                {
                    hDB.Dispose();
                    hDB = null;
                }
            }
        }

		/// <summary>
		/// Initialize the form called.
		/// </summary>
		protected override void InitializeForm()
		{
			// Starts the Growth code
			// If the form in a .Net Core based gxapplication; translation welnot be performed

			StartGrowFormDuringTranslation();
			// Perform translation
			TranslateControls();

			// Continues the Growth code
			// If the form in a .Net Core based gxapplication; this is where the as_new growth will occur
			base.InitializeForm();

            hEDB = CEDB.Current();
            hDB = hEDB.Lock();
            gridGXUtils = new GridGXUtils(hDB, GridDimension.GRID);

            // In a non-interactive session the channel combo is not forced, so a value that is not
            // in the list can still be used.
            if (1 != CSYS.iInteractive())  // Non-forced host?
                comboBoxControlChannel.Force = false;
            // The combo is filled before the ini refresh so that the saved CHANNEL value can be
            // matched against the list.
            gridGXUtils.PopulateDataComboBox(comboBoxControlChannel);
            ini.RefreshControl(comboBoxControlChannel);

            gridGXUtils.PopulateLogLinearOptions(comboBoxControlLogOption);
            ini.RefreshControl(comboBoxControlLogOption);

            // This runs after the refresh so that the calculator buttons reflect the restored
            // channel.
            EnableDisableButtonsBasedOnDataChannel();

			// Finishes the Growth code
			// If the form in a .Net Core based gxapplication; this is likely where the growth will complete
			EndGrowFormDuringTranslation();
		}

        private void EnableDisableButtonsBasedOnDataChannel()
        {
            string strDataChannelName = gridGXUtils.GetDataChannelName();
            // With no data channel chosen, the buttons that compute defaults are hidden, because
            // those defaults depend on the data.
            bool bEnableButtons = (strDataChannelName.Length > 0);

            editRealControlCellSize.BitmapButton = bEnableButtons;
            editRealControlSearchRadius.BitmapButton = bEnableButtons;
            editRealControlBlankingDistance.BitmapButton = bEnableButtons;
        }

		/// <summary>
		/// Validate dialog entries.
		/// </summary>
		/// <param name="strINIError">INI error code.</param>
		/// <param name="bUseErrorProvider"></param>
		/// <returns></returns>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bValid = true;

			// Call the base to validate entries that do not need explicit validation
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				bValid = false;
			}

			// Validate needed entries
			if (bValid) // Keep validating as needed
			{
                double dSearchRadius = this.editRealControlSearchRadius.dGetValue();
                double dBlankingDistance = this.editRealControlBlankingDistance.dGetValue();

                // The check only runs when both values are set. If either is still the dummy
                // value, it waits until Execute fills the defaults, and no error is raised.
                if (dSearchRadius != DUMMY_REAL && dBlankingDistance != DUMMY_REAL && dBlankingDistance > dSearchRadius)
                {
                    bValid = false;

                    string strError = _("The blanking distance should be set smaller than the search radius or it will have no effect.");
                    if (bUseErrorProvider)
                        ControlErrorProvider.SetError(
                            this.editRealControlBlankingDistance, strError);
                    strINIError += this.editRealControlBlankingDistance.FormatINIErrorString(strError);
                }
			}

			return bValid;
		}

		/// <summary>
		/// Run the application.
		/// </summary>
		[CGXAttribute("")]
		public void Run()
		{
			// OK is the starting value so that a non-interactive run, where no dialog is shown,
			// goes on to Execute.
			DialogResult dlgResult = DialogResult.OK;

			try
			{
				// Initialize the form
				InitializeForm();
				// Run dialog if not in silent mode
				if (0 != CSYS.iInteractive())
				{
					dlgResult = ShowDialog();
				}
				else // don't show our modal dialog, but make sure we refresh the values
				{
					// Without the dialog, the controls still need to be loaded from the stored
					// settings before Execute reads them.
					ini.RefreshControls();
				}
			}
			catch (ApplicationException rex)
			{
				// An ApplicationException with an empty message is treated as a cancel, not as an
				// abort.
				if (rex.Message.Length > 0)  // Propagate message
				{
                    CSYS.Abort(rex.Message);
				}
				else
					dlgResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				CSYS.Abort(CreateGXFailureMessage(ex.Message));
			}

			// Execute the application if OK was selected
			if (dlgResult == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception ex)
				{
					if (ex.Message.Length > 0) // Propagate message
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}


		/// <summary>
		/// First validates the dialog and then executes the application.
		/// </summary>
		private void Execute()
		{
			string strINIError = string.Empty;
			// Check parameters
			if (!bValidateDialog(ref strINIError, false))
			{
				CSYS.Abort(strINIError);
			}

            string strDataChannel = this.comboBoxControlChannel.strGetName();
            double dCellSize = this.editRealControlCellSize.dGetValue();
            double dWTPower = this.editRealControlWeightingPower.dGetValue();
            double dWTSlope = this.editRealControlWeightingSlope.dGetValue();
            double dSearchRadius = this.editRealControlSearchRadius.dGetValue();
            double dBlankingDistance = this.editRealControlBlankingDistance.dGetValue();
            int iCellsToExtend = this.editIntControlCellsToExtend.iGetValue();
            string strFnameOut = this.fileEditControlGrid.strFilePath();
            string strFname = strFnameOut;
            // The combo holds a numeric option code as its value. The saved default is "0", which
            // means no log transform.
            int iLogSelection = Int32.Parse(this.comboBoxControlLogOption.strGetValue());
            double dLogMinimum = this.editRealControlLogMinimum.dGetValue();

            // The existence check and delete work on this stripped name, while the file itself is
            // created from the qualified name in strFnameOut.
            FileUtil.strStripQualifiers(ref strFname);

            XYRange r = gridGXUtils.GetXYRange();
            // With no XY range, none of the derived defaults or dimensions can be computed.
            if (r.Count == 0)
                CSYS.Abort(_("Unable to determine the XY range of the data."));

            // A dummy cell size falls back to the default. This has to happen before
            // GetDimensions2D and before the default search radius, because both depend on it.
            if (dCellSize == DUMMY_REAL)
                dCellSize = gridGXUtils.DefaultCellSizeXY();

            int columns;
            int rows;
            double xMin;
            double yMin;
            gridGXUtils.GetDimensions2D(dCellSize, out columns, out rows, out xMin, out yMin);

            if (dSearchRadius == DUMMY_REAL)
                dSearchRadius = gridGXUtils.DefaultSearchRadius(dCellSize);

            // An unset extension means no extension.
            if (iCellsToExtend == DUMMY_INT)
                iCellsToExtend = 0;

            // Extending by N cells adds N on each side, so the counts grow by 2N and the origin
            // moves back by N cells. For example, 100 x 80 cells of size 10 with N = 2 gives 104 x
            // 84 cells, and X0 and Y0 each move down by 20.
            columns += 2 * iCellsToExtend;
            rows += 2 * iCellsToExtend;
            xMin -= dCellSize * iCellsToExtend;
            yMin -= dCellSize * iCellsToExtend;

            int hSymbX = NULL_SYMBOL, hSymbY = NULL_SYMBOL, hSymbZ = NULL_SYMBOL;
            CPG pg = null;
            CIPJ ipj = null;
            CIMG hImg = null;
            CREG hArgs = null;
            CVV hVV = null;
            try
            {
                CSYS.Progress(1);
                CSYS.ProgName(_("Inverse-distance weighted gridding"), PROGRESS_HEADER_NO_DISPLAY);

                // hDB is reassigned here, and the same handle is then used by the unlocks in the
                // finally block.
                hDB = gridGXUtils.GetDatabaseHandle();

                hSymbX = hDB.GetXYZChanSymb(CHANNEL_X);
                if (hSymbX == NULL_SYMBOL)
                    CSYS.Abort(_("The current X channel was not found in the current database."));
                // Each symbol is locked read-only as soon as it is found. The finally block
                // unlocks only the symbols that were assigned, so a failed lookup does not unlock
                // anything it never locked.
                hDB.LockSymb(hSymbX, LOCK_READONLY, WAIT_INFINITY);
                hSymbY = hDB.GetXYZChanSymb(CHANNEL_Y);
                if (hSymbY == NULL_SYMBOL)
                    CSYS.Abort(_("The current Y channel was not found in the current database."));
                hDB.LockSymb(hSymbY, LOCK_READONLY, WAIT_INFINITY);

                hSymbZ = hDB.FindChan(strDataChannel);
                if (hSymbZ == NULL_SYMBOL)
                {
                    String ErrMsg = String.Format(_("The data channel {0} was not found in the current database."), strDataChannel);
                    CSYS.Abort(ErrMsg);
                }
                hDB.LockSymb(hSymbZ, LOCK_READONLY, WAIT_INFINITY);

                // Specify the projection information for the grid file
                ipj = CIPJ.Create();
                // The grid takes its projection from the X channel.
                hDB.GetIPJ(hSymbX, ipj);

                // Set the arguments
                int log = iLogSelection == 0 ? 0 : 1;  // Whether to log or not
                // Options -2 and 2 are the negating variants. Any option other than 0 turns on
                // logging in the gridder.
                int negative = iLogSelection == -2 || iLogSelection == 2 ? 1 : 0;
                hArgs = CREG.Create(REG_STRING_SIZE);
                hArgs.SetReal("X0", xMin);
                hArgs.SetReal("Y0", yMin);
                hArgs.SetReal("DX", dCellSize);
                hArgs.SetReal("DY", dCellSize);
                hArgs.SetReal("WT_POWER", dWTPower);
                hArgs.SetReal("WT_SLOPE", dWTSlope);
                hArgs.SetReal("SEARCH_RADIUS", dSearchRadius);
                hArgs.SetReal("BLANKING_DISTANCE", dBlankingDistance);
                hArgs.SetInt("LOG", log);
                hArgs.SetInt("LOG_BASE", 0);
                hArgs.SetInt("LOG_NEGATIVE", negative);
                hArgs.SetReal("LOG_MINIMUM", dLogMinimum);

                // Create the pg
                // Note reversed.
                pg = CPG.Create(rows, columns, 5);

                // Do the grid
                CPGU.IDWGriddingDB(pg, hDB, hSymbX, hSymbY, hSymbZ, hArgs);

                // Take inverse of logarithms and negate if required.  Note that Ixritra gridders return an error if log
                // requested for negative data; and a -1 exponetial if the data is -1 or less.  So, there's nothing to undo.
                if (iLogSelection != 0 && iLogSelection != 1)
                {
                    hVV = CVV.CreateExt(5, 0);

                    // Rows and columns here are the extended counts, so the extension cells are
                    // rewritten too.
                    for (int i = 0; i < rows; i++)
                    {
                        pg.ReadRow(i, 0, columns, hVV);

                        if (iLogSelection == 2)     // negate
                        {
                            // For option 2 the values are put back through the inverse log and
                            // then logged again, with dLogMinimum passed to both calls.
                            hVV.InvLog(0, 1, dLogMinimum);
                            hVV.Log(0, 0, dLogMinimum);
                        }
                        else if (iLogSelection == -1)   // base 10
                        {
                            hVV.InvLog(0, 0, dLogMinimum);   // Base 10
                        }
                        else if (iLogSelection == -2)   // base 10, negate
                        {
                            hVV.InvLog(0, 1, dLogMinimum);   // Base 10
                        }

                        pg.WriteRow(i, 0, columns, hVV);
                    }
                }

                // Delete the old file if it exists
                if (File.Exists(strFname))
                {
                    File.Delete(strFname);
                }

                // Save the grid to its own file
                hImg = CIMG.CreateNewFile(GS_DOUBLE, 1, columns, rows, strFnameOut);
                hImg.SetPG(pg);
                // Set the grid file info
                hImg.SetInfo(dCellSize, dCellSize, xMin, yMin, 0);
                hImg.SetIPJ(ipj);
                // Disposing the image finishes writing the file. It is set to null so the finally
                // block does not dispose it a second time.
                hImg.Dispose();
                hImg = null;

                // Only add to the project when not scripting and the grid file exists
                var addToProject = CSYS.iScript() == 0 && File.Exists(strFname);
                // The display flag defaults to 1 and is overridden only when
                // ADD_TO_PROJECT_DISPLAY exists in this dialog's settings group.
                int add = 1;
                if (addToProject)
                {
                    if (CSYS.iExistString(this.ini.GroupName, "ADD_TO_PROJECT_DISPLAY") == 1)
                        add = CSYS.iGetInt(this.ini.GroupName, "ADD_TO_PROJECT_DISPLAY");
                    CPROJ.iAddDocument(strFnameOut, TranslateForm._n("Grid"), add);
                }
            }
            finally
            {
                CSYS.Progress(0);
                if (hSymbX != NULL_SYMBOL) hDB.UnLockSymb(hSymbX);
                if (hSymbY != NULL_SYMBOL) hDB.UnLockSymb(hSymbY);
                if (hSymbZ != NULL_SYMBOL) hDB.UnLockSymb(hSymbZ);
                if (hVV != null) hVV.Dispose();
                if (pg != null)
                    pg.Dispose();
                if (ipj != null)
                    ipj.Dispose();
                if (hImg != null)
                    hImg.Dispose();
            }
		}

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog()) // error in dialog, no exit
                {
                    // Setting DialogResult to None keeps the modal dialog open so the user can
                    // correct the entries.
                    DialogResult = DialogResult.None;
                    return;
                }

                // Ensure the ini instance is synced with the controls before exiting by clicking the OK button
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex) // should not happen
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // Pending errors are cleared so a failed OK does not leave an error behind for
                // later calls.
                CSYS.iClearErrAP(); // cross app, does not throw
                DialogResult = DialogResult.None;
            }
        }

        private void comboBoxControlChannel_SelectedValueChanged(object sender, EventArgs e)
        {
            // No output file name; or same as the default name, change it for the user
            string strGridName = this.fileEditControlGrid.strFilePath();
            // The old default name must be generated before Data changes, because the new name
            // depends on the channel.
            string strDefaultOldName = this.gridGXUtils.GenerateOutputFileName();
            this.gridGXUtils.Data = this.comboBoxControlChannel.strGetName();
            string strDefaultNewName = this.gridGXUtils.GenerateOutputFileName();

            // The output name is replaced only when it is empty or still equals the previous
            // default. A name the user typed is kept.
            if (strGridName.Length == 0 ||
                (strDefaultOldName.Length > 0 &&
                Path.GetFullPath(strGridName).Equals(Path.GetFullPath(strDefaultOldName))))
            {
                this.fileEditControlGrid.SetFilePath(strDefaultNewName);
            }

            EnableDisableButtonsBasedOnDataChannel();
        }

        private void editRealControlCellSize_BtnClick(object sender, EventArgs e)
        {
            editRealControlCellSize.SetValue(gridGXUtils.DefaultCellSizeXY());
        }

        private void editRealControlSearchRadius_BtnClick(object sender, EventArgs e)
        {
            // The default radius and blanking distance are based on the current cell size, which
            // may still be the dummy value.
            double dCellSize = editRealControlCellSize.dGetValue();
            double dSearchRadius = gridGXUtils.DefaultSearchRadius(dCellSize);
            editRealControlSearchRadius.SetValue(dSearchRadius);
        }

        private void editRealControlBlankingDistance_BtnClick(object sender, EventArgs e)
        {
            double dCellSize = editRealControlCellSize.dGetValue();
            editRealControlBlankingDistance.SetValue(gridGXUtils.DefaultBlankingDistance(dCellSize));
        }

        #endregion Class Methods


    }

}
