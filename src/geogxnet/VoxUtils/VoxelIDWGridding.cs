/*
 * Collects parameters for 3D inverse-distance-weighted gridding of a database data channel into a
 * voxel file, and keeps them in the INI parameter group "3D_IDW_GRIDDING". InitializeForm wraps
 * either an open drill-hole project or the locked current database in a GridGXUtils, which then
 * supplies the channel list, defaults, data range and grid dimensions. Run initializes the form,
 * then shows the dialog when interactive or loads the stored settings otherwise. On OK, Execute
 * revalidates, builds the voxel through CreateVoxelFile and displays it. Dispose releases
 * whichever database handle InitializeForm took.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GridUtils;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.VoxUtils
{
	/// <summary>
	/// Form for IDW gridding of a 3D database
	/// </summary>
	[TranslationAttribute("core", "GX/Voxel")]
	public class VoxelIDWGridding : BaseForm
	{
		// These are initialized from current context, rather than from ini file
		protected CEDB hEDB;
		/// <summary>
		/// Set by locking the current database in InitializeForm, then reassigned from gridGXUtils
		/// inside CreateVoxelFile; CleanUpDBResources releases it.
		/// </summary>
		protected CDB hDB;
		/// <summary>
		/// Non-null only when a drill-hole project is open; its presence decides which handle the
		/// form works through and which one is released.
		/// </summary>
		protected CDH hDH;

		// Wrapper class that renders a CDB, CEDB, or a CDH into uniform objects
		private GridGXUtils gridGXUtils;

		#region Designer generated code
		private IContainer components = null;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private AdvancedButtonControl advancedButtonControl1;
		private EditRealControl m_EditReal_CellSizeZ;
		private LabelControl m_Label_CellSizeZ;
		private EditRealControl editRealControlCellSize;
		private LabelControl m_Label_CellSizeXY;
		private LabelControl m_Label_OutputVoxelFile;
		private FileEditControl m_FileEdit_OutputVoxelFile;
		private ComboBoxControl m_ComboBox_DataToGrid;
		private LabelControl m_Label_DataToGrid;
		/// <summary>
		/// Binds controls to named parameters: RefreshControl(s) loads stored values into controls
		/// and SyncDiskToMatchCurrentControls writes them back.
		/// </summary>
		private INI ini;

		private LabelControl labelControlWeightingPower;
		private EditRealControl editRealControlWeightingPower;

		private EditRealControl editRealControlWeightingSlope;
		private LabelControl labelControlWeightingSlope;

		private EditRealControl editRealControlSearchRadius;
		private LabelControl labelControlSearchRadius;

		private EditRealControl editRealControlBlankingDistance;

		private EditRealControl editRealControlLogMinimum;
		private ComboBoxControl comboBoxControlLogOption;
		private LabelControl labelControlLogMinimum;
		private LabelControl labelControlBlankingDistance;
		private LabelControl labelControlLogOption;
		private LabelControl labelControlCellsToExtend;
		private EditIntControl editIntControlCellsToExtend;
		#endregion

		/// <summary>
		/// VoxelIDWGridding constructor
		/// </summary>
		public VoxelIDWGridding()
		{
			InitializeComponent();
		}

		/// <summary>
		/// VoxelIDWGridding constructor for SWIG
		/// </summary>
		public VoxelIDWGridding(IntPtr pGeo)
			: base(pGeo)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Free any database handles
			CleanUpDBResources();

			// Free the designer-generated UI objects
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The drill-hole handle takes priority. The database branch runs only when both database
		/// handles were taken. A still-locked database is unlocked; otherwise hDB is disposed and
		/// set to null so a later call skips it.
		/// </summary>
		private void CleanUpDBResources()
		{
			if (null != hDH)
			{
				hDH.Dispose();
			}
			else if (null != hEDB && null != hDB)
			{
				if (hEDB.iIsLocked() == 1)
				{
					hEDB.UnLock();
				}
				else
				{
					hDB.Dispose();
					hDB = null;
				}
			}
		}

		/// <summary>
		/// Initialize the UI
		/// </summary>
		protected override void InitializeForm()
		{
			// Growing during translation must be ended by EndGrowFormDuringTranslation at the
			// close of this method.
			this.StartGrowFormDuringTranslation();
			this.TranslateControls();

			base.InitializeForm();
			hEDB = CEDB.Current();
			// Fills hDH by reference when a drill-hole project is open, leaving it null otherwise.
			GridGXUtils.GetDrillHoleProjectIfOpen(hEDB, ref hDH);
			if (null != hDH)
			{
				gridGXUtils = new GridGXUtils(hDH, GridDimension.VOXEL);
			}
			else
			{
				hEDB = CEDB.Current();
				// This lock is released by CleanUpDBResources when the form is disposed.
				hDB = hEDB.Lock();
				gridGXUtils = new GridGXUtils(hDB, GridDimension.VOXEL);
			}

			// Each combo box is filled before its INI refresh, so the stored selection is applied
			// to a populated list.
			gridGXUtils.PopulateDataComboBox(m_ComboBox_DataToGrid);
			ini.RefreshControl(m_ComboBox_DataToGrid);
			gridGXUtils.PopulateLogLinearOptions(comboBoxControlLogOption);
			ini.RefreshControl(comboBoxControlLogOption);

			// Runs after the INI refresh, so the button state reflects the restored data channel.
			EnableDisableButtonsBasedOnDataChannel();

			this.EndGrowFormDuringTranslation();
		}

		private void EnableDisableButtonsBasedOnDataChannel()
		{
			string nomDataChan = gridGXUtils.GetDataChannelName();
			// An empty data channel name turns off the calculator buttons on cell size, search
			// radius and blanking distance, whose handlers fill values from gridGXUtils defaults.
			bool dataChanIsAvailable = nomDataChan.Length > 0;

			editRealControlCellSize.BitmapButton = dataChanIsAvailable;
			editRealControlSearchRadius.BitmapButton = dataChanIsAvailable;
			editRealControlBlankingDistance.BitmapButton = dataChanIsAvailable;
		}

		/// <summary>
		/// Validate dialog box for IDW.
		/// </summary>
		/// <param name="strINIError">INI format of the parameter that failed validation, or empty string</param>
		/// <param name="bUseErrorProvider">Pass true to use the Error Provider, false to not use it.</param>
		/// <returns>True if dialog box validation succeeds.</returns>
		override public bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			// Each check runs only if everything before it passed, so at most one error from this
			// method is added to strINIError beyond what the base adds.
			bool bResult = true;

			// Validate the form
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				bResult = false;

			// If the current Z channel is an array channel or
			// the data channel (if any) is an array channel,
			// then both of them must be array channels with the same number of columns. 
			if (bResult && gridGXUtils.FoundArrayChannelSizeMismatchBetweenZandData())
			{
				bResult = false;
				string errString = _("If the either the current Z channel or the data channel is an array channel, then the other must also be an array channel with the same number of columns.");
				if (bUseErrorProvider)
					ControlErrorProvider.SetError(m_ComboBox_DataToGrid, errString);
				strINIError += m_ComboBox_DataToGrid.FormatINIErrorString(errString);
			}

			// Require that blanking distance < search radius
			if (bResult)
			{
				double searchRadius = editRealControlSearchRadius.dGetValue();
				double blankingDistance = editRealControlBlankingDistance.dGetValue();

				// The dummy value means the field is unset, so the comparison runs only when both
				// are given. Example: radius 100 and blanking 150 fails; blanking 50 or 100
				// passes, since the test is strictly greater.
				if (searchRadius != IXRITRA_CONSTANTS.rqDUMMY &&
					blankingDistance != IXRITRA_CONSTANTS.rqDUMMY &&
					blankingDistance > searchRadius)
				{
					bResult = false;
					string errString = _("The blanking distance should be set smaller than the search radius or it will have no effect.");
					if (bUseErrorProvider)
						ControlErrorProvider.SetError(editRealControlBlankingDistance, errString);
					strINIError += editRealControlBlankingDistance.FormatINIErrorString(errString);
				}
			}

			return bResult;
		}

		/// <summary>
		/// Translated from VOXIDWG.GX
		/// This method is SWIG-friendly
		/// </summary>
		[CGXAttribute("")]
		public void Run()
		{
			// Starts as OK so a non-interactive run, which shows no dialog, still goes on to
			// Execute.
			DialogResult result = System.Windows.Forms.DialogResult.OK;

			// Initialize
			try
			{
				this.InitializeForm();

				// Run dialog only if this an interactive call
				if (CSYS.iInteractive() != 0)
				{
					result = this.ShowDialog();
				}
				else
					ini.RefreshControls();
			}
			catch (ApplicationException exGX)
			{
				// An empty message marks a user cancel, which skips Execute; a non-empty one
				// aborts with that text.
				if (exGX.Message.Length > 0)
				{
					// Graphic task if not run, return
					CSYS.Abort(exGX.Message);
				}
				else
					result = DialogResult.Cancel; // User cancelled
			}
			catch (System.Exception ex)
			{
				// Any other exception aborts with a failure message built from its text.
				CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
			}

			// Execute
			if (result == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (System.Exception ex)
				{
					// Exceptions with an empty message end the run without an abort message.
					if (ex.Message.Length > 0)
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Does the actual work of the dialog box
		/// </summary>
		private void Execute()
		{
			// Make sure dialog box is validated
			string strError = String.Empty;
			// Validation repeats here because the non-interactive path never goes through the OK
			// click handler.
			if (!this.bValidateDialog(ref strError, false))
			{
				CSYS.Abort(strError);
			}

			// Get dialog box parameters from UI
			string voxelFilePath = m_FileEdit_OutputVoxelFile.strFilePath();

			// The previous progress state is restored at the end of Execute.
			int OldProgState = CSYS.iProgState();
			CSYS.Progress(1);
			CSYS.ProgName(_("3D Inverse-distance weighted gridding"), 1);

			try
			{
				// Maps stay locked while the voxel is rebuilt, and any loaded copy of the target
				// voxel is unloaded first so its file can be deleted and rewritten; the finally
				// block unlocks the maps even if creation fails.
				Utils.LockLoadedMaps();
				Utils.UnLoadVoxel(voxelFilePath);

				CreateVoxelFile();
			}
			finally
			{
				Utils.UnLockLoadedMaps(); // Unlock maps
			}

			// The voxel is displayed only if gridding actually produced the file.
			if (System.IO.File.Exists(voxelFilePath))
			{
				Utils.DisplayNewVoxel(voxelFilePath); // Load the voxel
			}

			gridGXUtils.SaveDatabaseUsedToParameters("GRIDVOX");

			CSYS.Progress(OldProgState);
		}

		/// <summary>
		/// Create the voxel
		/// </summary>
		private void CreateVoxelFile()
		{
			// Gather input 
			double inputCellSizeXY = editRealControlCellSize.dGetValue();
			double inputCellSizeZ = this.m_EditReal_CellSizeZ.dGetValue();
			double inputWtPower = editRealControlWeightingPower.dGetValue();
			double inputWtSlope = editRealControlWeightingSlope.dGetValue();
			double inputSearchRadius = editRealControlSearchRadius.dGetValue();
			double inputBlankingDistance = editRealControlBlankingDistance.dGetValue();
			// Cast to double so it can be compared against the integer dummy, which is cast the
			// same way below.
			double inputCellsToExtend = (double)this.editIntControlCellsToExtend.iGetValue();
			// The log option combo is bound by value with a stored default of "0"; Int32.Parse
			// throws if the stored value is not an integer.
			int inputLogOption =
				Int32.Parse(this.comboBoxControlLogOption.strGetValue());
			double inputLogMinimum = this.editRealControlLogMinimum.dGetValue();
			string outFileName = this.m_FileEdit_OutputVoxelFile.strFilePath();

			// Determine the input data's coordinate range
			XYZRange xyzRange = gridGXUtils.GetXYZRange();
			// A count of zero means no usable data points, and gridding stops here.
			if (xyzRange.Count == 0)
				CSYS.Abort(_("Unable to determine the XYZ range of the data."));

			// Set cell size XY to default value if -1e32
			if (inputCellSizeXY == IXRITRA_CONSTANTS.rqDUMMY)
			{
				inputCellSizeXY = gridGXUtils.DefaultCellSizeXYZ();
			}
			// The default can itself come back as the dummy value; gridding stops then.
			if (inputCellSizeXY == IXRITRA_CONSTANTS.rqDUMMY)
			{
				CSYS.Abort(_("Unable to determine the XYZ range of the data."));
			}
			// An unset Z cell size falls back to the XY cell size.
			if (inputCellSizeZ == IXRITRA_CONSTANTS.rqDUMMY)
				inputCellSizeZ = inputCellSizeXY;

			// Determine the image output parameters
			int nSamp, nLine, nLayer;
			double rO, rD, rV;
			// Returns the cell counts and the X, Y and Z origins for the data range at these cell
			// sizes.
			gridGXUtils.GetDimensions3D(inputCellSizeXY, inputCellSizeZ,
				out nSamp, out nLine, out nLayer, out rO, out rD, out rV);

			// Set search radius to default value if -1e32
			if (inputSearchRadius == IXRITRA_CONSTANTS.rqDUMMY)
				inputSearchRadius = gridGXUtils.DefaultSearchRadius(inputCellSizeXY);

			// Set cells to extend to default
			if (inputCellsToExtend == (double)IXRITRA_CONSTANTS.iDUMMY)
				inputCellsToExtend = 0;

			// Cocnert the dimensions to extended dims
			nSamp = nSamp + 2 * (int)inputCellsToExtend;
			// Padding adds the given number of cells on both sides of every axis. Example: 50
			// samples, 3 cells to extend, XY cell 10 and origin 100 gives 56 samples and an X
			// origin of 70. The Z origin shifts by the Z cell size instead.
			nLine = nLine + 2 * (int)inputCellsToExtend;
			nLayer = nLayer + 2 * (int)inputCellsToExtend;

			// The origins also shift by the extended distance
			rO -= (inputCellSizeXY * inputCellsToExtend);
			rD -= (inputCellSizeXY * inputCellsToExtend);
			rV -= (inputCellSizeZ * inputCellsToExtend);

			// Declare handles that need to be freed in the finally statement
			int xChan = -1;
			// The -1 values let the finally block unlock only channels that were found and locked.
			int yChan = -1;
			int zChan = -1;
			int nChan = -1;

			CPG pg = null;
			CIPJ hIPJ = null;
			CREG gridArgs = null;
			CVV gv = null;

			try
			{
				// Get the database handle
				hDB = gridGXUtils.GetDatabaseHandle();

				// Get the channel handles
				xChan = hDB.GetXYZChanSymb(0);
				if (xChan == -1)
					CSYS.Abort(_("The current X channel was not found in the current database."));

				hDB.LockSymb(xChan, 0, -1);
				yChan = hDB.GetXYZChanSymb(1);
				if (yChan == -1)
					CSYS.Abort(_("The current Y channel was not found in the current database."));

				hDB.LockSymb(yChan, 0, -1);
				zChan = hDB.GetXYZChanSymb(2);
				if (zChan == -1)
					CSYS.Abort(_("The current Z channel was not found in the current database."));

				hDB.LockSymb(zChan, 0, -1);

				// This holds the data channel name, not the Z channel.
				String zChanName = gridGXUtils.GetDataChannelName();
				nChan = hDB.FindChan(zChanName);
				if (nChan == -1)
				{
					String errString = String.Format(_("The data channel {0} was not found in the current database."),
						zChanName);
					CSYS.Abort(errString);
				}
				hDB.LockSymb(nChan, 0, -1);

				// Get the projection handle
				hIPJ = CIPJ.Create();
				// The projection is read from the X channel.
				hDB.GetIPJ(xChan, hIPJ);

				// Determine the log and log negate flags
				int logFlag = (inputLogOption == 0 ? 0 : 1);
				// Option 0 turns logging off; any other value turns it on, and only -2 or 2 also
				// set the negative flag. Example: -2 gives LOG 1 and LOG_NEGATIVE 1; 1 gives LOG 1
				// and LOG_NEGATIVE 0.
				int logNegateFlag = (inputLogOption == -2 || inputLogOption == 2 ? 1 : 0);

				// Fill in the grid args register
				gridArgs = CREG.Create(32);
				gridArgs.SetReal("X0", rO);
				gridArgs.SetReal("Y0", rD);
				gridArgs.SetReal("Z0", rV);
				gridArgs.SetInt("NX", nSamp);
				gridArgs.SetInt("NY", nLine);
				gridArgs.SetInt("NZ", nLayer);
				gridArgs.SetReal("DX", inputCellSizeXY);
				gridArgs.SetReal("DY", inputCellSizeXY);
				gridArgs.SetReal("DZ", inputCellSizeZ);
				gridArgs.SetReal("WT_POWER", inputWtPower);
				gridArgs.SetReal("WT_SLOPE", inputWtSlope);
				gridArgs.SetReal("SEARCH_RADIUS", inputSearchRadius);
				gridArgs.SetReal("BLANKING_DISTANCE", inputBlankingDistance);
				gridArgs.SetInt("LOG", logFlag);
				gridArgs.SetInt("LOG_OPTION", inputLogOption);
				gridArgs.SetInt("LOG_BASE", 0); // always 0
				gridArgs.SetInt("LOG_NEGATIVE", logNegateFlag);
				gridArgs.SetReal("LOG_MINIMUM", inputLogMinimum);

				// Delete the voxel if it exists
				if (File.Exists(outFileName))
					File.Delete(outFileName);

				// Interpolate
				CVOX.IDWGridDB(outFileName, hDB, xChan, yChan, zChan, nChan, gridArgs);
			}
			finally
			{
				// Turn off the gigant progress bar
				CSYS.Progress(0);

				// Release the locked symbols
				if (xChan != -1)
					hDB.UnLockSymb(xChan);
				// Unlocking runs even when gridding throws, so no channel stays locked.
				if (yChan != -1)
					hDB.UnLockSymb(yChan);
				if (zChan != -1)
					hDB.UnLockSymb(zChan);
				if (nChan != -1)
					hDB.UnLockSymb(nChan);

				//Dispose of CGXNET class handles
				if (gv != null)
					gv.Dispose();
				if (pg != null)
					pg.Dispose();
				if (hIPJ != null)
					hIPJ.Dispose();
			}
		}

		/// <summary>
		/// Returning DialogResult None keeps the dialog open, since the OK button would otherwise
		/// close it with OK.
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.bValidateDialog())
				{
					this.DialogResult = DialogResult.None;
					return;
				}

				// Save the ini file settings
				ini.SyncDiskToMatchCurrentControls();
			}
			catch (System.Exception ex)
			{
				// An empty exception message shows no box, but the dialog is still kept open.
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}

				// Blow through any accumulated GX errors
				CSYS.iClearErrAP();

				// Prevent the dialog from closing
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// The output path follows the chosen channel only while it is empty or still matches, by
		/// full path, the default built from the old channel; a user-typed path is kept. The old
		/// default must be generated before gridGXUtils.Data changes.
		/// </summary>
		private void m_ComboBox_DataToGrid_SelectedValueChanged(object sender, EventArgs e)
		{
			// If the current output file name was not customized, then update the output file name
			// for the new source channel name

			// Get the current grid name
			String fileOutputString = m_FileEdit_OutputVoxelFile.strFilePath();

			// Generate the name using the old source channel name
			String oldDefaultFileOutputString = gridGXUtils.GenerateOutputFileName();

			// Change the source channel name
			gridGXUtils.Data = m_ComboBox_DataToGrid.strGetName();

			// Generate the name using the new source channel name
			String newDefaultFileOutputString = gridGXUtils.GenerateOutputFileName();

			// If the current grid name was defaulted (it matches the old defaulted name), 
			// then update it.
			if ((fileOutputString.Length == 0) ||
				((oldDefaultFileOutputString.Length != 0) &&
				Path.GetFullPath(fileOutputString).Equals(Path.GetFullPath(oldDefaultFileOutputString))))
			{
				m_FileEdit_OutputVoxelFile.SetFilePath(newDefaultFileOutputString);
			}

			// Disable certain buttons if there is no data channel
			EnableDisableButtonsBasedOnDataChannel();
		}

		// cell size button click (aka "-1" button)
		private void m_EditReal_CellSizeXY_BtnClick(object sender, EventArgs e)
		{
			// A suggested size fills both the XY and Z fields; a dummy result leaves both
			// unchanged.
			double rqSuggestedSize = gridGXUtils.DefaultCellSizeXYZ();
			if (rqSuggestedSize != IXRITRA_CONSTANTS.rqDUMMY)
			{
				editRealControlCellSize.SetValue(rqSuggestedSize);
				m_EditReal_CellSizeZ.SetValue(rqSuggestedSize);
			}
		}

		/// <summary>
		/// Leaving the XY field copies its value into Z each time, replacing any Z value typed
		/// earlier.
		/// </summary>
		private void m_EditReal_CellSizeXY_Leave(object sender, EventArgs e)
		{
			this.m_EditReal_CellSizeZ.SetValue(
				this.editRealControlCellSize.dGetValue());
		}

		private void editRealControlSearchRadius_BtnClick(object sender, EventArgs e)
		{
			// Get the cell size
			double cellSize = editRealControlCellSize.dGetValue();
			// The suggestion is based on whatever XY cell size is currently entered, including an
			// unset one.
			double suggestedSearchRadius = gridGXUtils.DefaultSearchRadius(cellSize);
			editRealControlSearchRadius.SetValue(suggestedSearchRadius);
		}

		private void editRealControlBlankingDistance_BtnClick(object sender, EventArgs e)
		{
			// The blanking distance suggestion likewise uses the current XY cell size.
			double cellSize = editRealControlCellSize.dGetValue();
			this.editRealControlBlankingDistance.SetValue(
				gridGXUtils.DefaultBlankingDistance(cellSize));
		}

		/// <summary>
		/// Initialize the intreface controls
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources;

			this.components = new System.ComponentModel.Container();

			resources =
				new System.ComponentModel.ComponentResourceManager(typeof(VoxelIDWGridding));

			this.editRealControlCellSize = new Ixritra.GX.Controls.EditRealControl();
			this.m_EditReal_CellSizeZ = new Ixritra.GX.Controls.EditRealControl();
			this.m_FileEdit_OutputVoxelFile = new Ixritra.GX.Controls.FileEditControl();
			this.m_ComboBox_DataToGrid = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.m_Label_CellSizeZ = new Ixritra.GX.Controls.LabelControl();
			this.m_Label_CellSizeXY = new Ixritra.GX.Controls.LabelControl();
			this.m_Label_OutputVoxelFile = new Ixritra.GX.Controls.LabelControl();
			this.m_Label_DataToGrid = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.labelControlWeightingPower = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlWeightingPower = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlWeightingSlope = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlWeightingSlope = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlSearchRadius = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlSearchRadius = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlBlankingDistance = new Ixritra.GX.Controls.EditRealControl();
			this.editRealControlLogMinimum = new Ixritra.GX.Controls.EditRealControl();
			this.comboBoxControlLogOption = new Ixritra.GX.Controls.ComboBoxControl();
			this.labelControlLogMinimum = new Ixritra.GX.Controls.LabelControl();
			this.labelControlBlankingDistance = new Ixritra.GX.Controls.LabelControl();
			this.labelControlLogOption = new Ixritra.GX.Controls.LabelControl();
			this.labelControlCellsToExtend = new Ixritra.GX.Controls.LabelControl();
			this.editIntControlCellsToExtend = new Ixritra.GX.Controls.EditIntControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// editRealControlCellSize
			// 
			resources.ApplyResources(this.editRealControlCellSize, "editRealControlCellSize");
			this.editRealControlCellSize.BitmapButton = true;
			this.editRealControlCellSize.ButtonImage =
				Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlCellSize.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlCellSize.ErrorProviderBuddy = null;
			this.editRealControlCellSize.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.editRealControlCellSize.MaximumLength = 32767;
			this.editRealControlCellSize.MaximumValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlCellSize.MinimumValue = 0;
			this.editRealControlCellSize.MinimumValueInclusive = false;
			this.editRealControlCellSize.Name = "editRealControlCellSize";
			this.editRealControlCellSize.Required = false;
			this.editRealControlCellSize.BtnClick +=
				new System.EventHandler(this.m_EditReal_CellSizeXY_BtnClick);
			this.editRealControlCellSize.Leave +=
				new System.EventHandler(this.m_EditReal_CellSizeXY_Leave);
			// 
			// m_EditReal_CellSizeZ
			// 
			resources.ApplyResources(this.m_EditReal_CellSizeZ, "m_EditReal_CellSizeZ");
			this.m_EditReal_CellSizeZ.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.m_EditReal_CellSizeZ.ErrorProviderBuddy = null;
			this.m_EditReal_CellSizeZ.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.m_EditReal_CellSizeZ.MaximumLength = 32767;
			this.m_EditReal_CellSizeZ.MaximumValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.m_EditReal_CellSizeZ.MinimumValue = 0;
			this.m_EditReal_CellSizeZ.MinimumValueInclusive = false;
			this.m_EditReal_CellSizeZ.Name = "m_EditReal_CellSizeZ";
			this.m_EditReal_CellSizeZ.Required = false;
			// 
			// m_FileEdit_OutputVoxelFile
			// 
			resources.ApplyResources(this.m_FileEdit_OutputVoxelFile,
				"m_FileEdit_OutputVoxelFile");
			this.m_FileEdit_OutputVoxelFile.ErrorProviderBuddy = null;
			this.m_FileEdit_OutputVoxelFile.FileOpenSave =
				Ixritra.GX.Controls.FileOpenSaveEnum.OpenFileName;
			this.m_FileEdit_OutputVoxelFile.Filters =
				new Ixritra.GX.Controls.Helpers.FileFilters[] {
				Ixritra.GX.Controls.Helpers.FileFilters.VoxelFilter};
			this.m_FileEdit_OutputVoxelFile.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.m_FileEdit_OutputVoxelFile.Name = "m_FileEdit_OutputVoxelFile";
			// 
			// m_ComboBox_DataToGrid
			// 
			resources.ApplyResources(this.m_ComboBox_DataToGrid, "m_ComboBox_DataToGrid");
			this.m_ComboBox_DataToGrid.DataSource = null;
			this.m_ComboBox_DataToGrid.DefaultValue = "";
			this.m_ComboBox_DataToGrid.ErrorProviderBuddy = null;
			this.m_ComboBox_DataToGrid.Force = true;
			this.m_ComboBox_DataToGrid.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.m_ComboBox_DataToGrid.Name = "m_ComboBox_DataToGrid";
			this.m_ComboBox_DataToGrid.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.m_ComboBox_DataToGrid.Required = true;
			this.m_ComboBox_DataToGrid.SelectedValueChanged +=
				new System.EventHandler(this.m_ComboBox_DataToGrid_SelectedValueChanged);
			// 
			// m_panelButtons
			// 
			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.m_panelButtons.Name = "m_panelButtons";
			// 
			// advancedButtonControl1
			// 
			resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
			this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
			this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
			this.advancedButtonControl1.Name = "advancedButtonControl1";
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
			// m_Label_CellSizeZ
			// 
			this.m_Label_CellSizeZ.BuddyControl = this.m_EditReal_CellSizeZ;
			resources.ApplyResources(this.m_Label_CellSizeZ, "m_Label_CellSizeZ");
			this.m_Label_CellSizeZ.Name = "m_Label_CellSizeZ";
			// 
			// m_Label_CellSizeXY
			// 
			this.m_Label_CellSizeXY.BuddyControl = this.editRealControlCellSize;
			resources.ApplyResources(this.m_Label_CellSizeXY, "m_Label_CellSizeXY");
			this.m_Label_CellSizeXY.Name = "m_Label_CellSizeXY";
			// 
			// m_Label_OutputVoxelFile
			// 
			this.m_Label_OutputVoxelFile.BuddyControl = this.m_FileEdit_OutputVoxelFile;
			resources.ApplyResources(this.m_Label_OutputVoxelFile, "m_Label_OutputVoxelFile");
			this.m_Label_OutputVoxelFile.Name = "m_Label_OutputVoxelFile";
			// 
			// m_Label_DataToGrid
			// 
			this.m_Label_DataToGrid.BuddyControl = this.m_ComboBox_DataToGrid;
			resources.ApplyResources(this.m_Label_DataToGrid, "m_Label_DataToGrid");
			this.m_Label_DataToGrid.Name = "m_Label_DataToGrid";
			// 
			// labelControlWeightingPower
			// 
			this.labelControlWeightingPower.BuddyControl = this.editRealControlWeightingPower;
			resources.ApplyResources(this.labelControlWeightingPower,
				"labelControlWeightingPower");
			this.labelControlWeightingPower.Name = "labelControlWeightingPower";
			// 
			// editRealControlWeightingPower
			// 
			resources.ApplyResources(this.editRealControlWeightingPower,
				"editRealControlWeightingPower");
			this.editRealControlWeightingPower.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlWeightingPower.ErrorProviderBuddy = null;
			this.editRealControlWeightingPower.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.editRealControlWeightingPower.MaximumLength = 32767;
			this.editRealControlWeightingPower.MaximumValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlWeightingPower.MinimumValue = 0;
			this.editRealControlWeightingPower.Name = "editRealControlWeightingPower";
			// 
			// editRealControlWeightingSlope
			// 
			resources.ApplyResources(this.editRealControlWeightingSlope,
				"editRealControlWeightingSlope");
			this.editRealControlWeightingSlope.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlWeightingSlope.ErrorProviderBuddy = null;
			this.editRealControlWeightingSlope.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.editRealControlWeightingSlope.MaximumLength = 32767;
			this.editRealControlWeightingSlope.MaximumValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlWeightingSlope.MinimumValue = 0;
			this.editRealControlWeightingSlope.MinimumValueInclusive = false;
			this.editRealControlWeightingSlope.Name = "editRealControlWeightingSlope";
			// 
			// labelControlWeightingSlope
			// 
			this.labelControlWeightingSlope.BuddyControl = this.editRealControlWeightingSlope;
			resources.ApplyResources(this.labelControlWeightingSlope,
				"labelControlWeightingSlope");
			this.labelControlWeightingSlope.Name = "labelControlWeightingSlope";
			// 
			// editRealControlSearchRadius
			// 
			resources.ApplyResources(this.editRealControlSearchRadius,
				"editRealControlSearchRadius");
			this.editRealControlSearchRadius.BitmapButton = true;
			this.editRealControlSearchRadius.ButtonImage =
				Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlSearchRadius.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlSearchRadius.ErrorProviderBuddy = null;
			this.editRealControlSearchRadius.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.editRealControlSearchRadius.MaximumLength = 32767;
			this.editRealControlSearchRadius.MaximumValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlSearchRadius.MinimumValue = 0;
			this.editRealControlSearchRadius.MinimumValueInclusive = false;
			this.editRealControlSearchRadius.Name = "editRealControlSearchRadius";
			this.editRealControlSearchRadius.Required = false;
			this.editRealControlSearchRadius.BtnClick +=
				new System.EventHandler(this.editRealControlSearchRadius_BtnClick);
			// 
			// labelControlSearchRadius
			// 
			this.labelControlSearchRadius.BuddyControl = this.editRealControlSearchRadius;
			resources.ApplyResources(this.labelControlSearchRadius, "labelControlSearchRadius");
			this.labelControlSearchRadius.Name = "labelControlSearchRadius";
			// 
			// editRealControlBlankingDistance
			// 
			resources.ApplyResources(this.editRealControlBlankingDistance,
				"editRealControlBlankingDistance");
			this.editRealControlBlankingDistance.BitmapButton = true;
			this.editRealControlBlankingDistance.ButtonImage =
				Ixritra.GX.Properties.Resources.calculator2;
			this.editRealControlBlankingDistance.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlBlankingDistance.ErrorProviderBuddy = null;
			this.editRealControlBlankingDistance.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.editRealControlBlankingDistance.MaximumLength = 32767;
			this.editRealControlBlankingDistance.MaximumValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlBlankingDistance.MinimumValue = 0;
			this.editRealControlBlankingDistance.MinimumValueInclusive = false;
			this.editRealControlBlankingDistance.Name = "editRealControlBlankingDistance";
			this.editRealControlBlankingDistance.Required = false;
			this.editRealControlBlankingDistance.BtnClick +=
				new System.EventHandler(this.editRealControlBlankingDistance_BtnClick);
			// 
			// editRealControlLogMinimum
			// 
			resources.ApplyResources(this.editRealControlLogMinimum, "editRealControlLogMinimum");
			this.editRealControlLogMinimum.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlLogMinimum.ErrorProviderBuddy = null;
			this.editRealControlLogMinimum.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.editRealControlLogMinimum.MaximumLength = 32767;
			this.editRealControlLogMinimum.MaximumValue = IXRITRA_CONSTANTS.rqDUMMY;
			this.editRealControlLogMinimum.MinimumValue = 0;
			this.editRealControlLogMinimum.MinimumValueInclusive = false;
			this.editRealControlLogMinimum.Name = "editRealControlLogMinimum";
			// 
			// comboBoxControlLogOption
			// 
			resources.ApplyResources(this.comboBoxControlLogOption, "comboBoxControlLogOption");
			this.comboBoxControlLogOption.DataSource = null;
			this.comboBoxControlLogOption.DefaultValue = "";
			this.comboBoxControlLogOption.ErrorProviderBuddy = null;
			this.comboBoxControlLogOption.Force = true;
			this.comboBoxControlLogOption.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.comboBoxControlLogOption.Name = "comboBoxControlLogOption";
			this.comboBoxControlLogOption.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Value;
			// 
			// labelControlLogMinimum
			// 
			this.labelControlLogMinimum.BuddyControl = this.editRealControlLogMinimum;
			resources.ApplyResources(this.labelControlLogMinimum, "labelControlLogMinimum");
			this.labelControlLogMinimum.Name = "labelControlLogMinimum";
			// 
			// labelControlBlankingDistance
			// 
			this.labelControlBlankingDistance.BuddyControl =
				this.editRealControlBlankingDistance;
			resources.ApplyResources(this.labelControlBlankingDistance,
				"labelControlBlankingDistance");
			this.labelControlBlankingDistance.Name = "labelControlBlankingDistance";
			// 
			// labelControlLogOption
			// 
			this.labelControlLogOption.BuddyControl = this.comboBoxControlLogOption;
			resources.ApplyResources(this.labelControlLogOption, "labelControlLogOption");
			this.labelControlLogOption.Name = "labelControlLogOption";
			// 
			// labelControlCellsToExtend
			// 
			this.labelControlCellsToExtend.BuddyControl = this.editIntControlCellsToExtend;
			resources.ApplyResources(this.labelControlCellsToExtend,
				"labelControlCellsToExtend");
			this.labelControlCellsToExtend.Name = "labelControlCellsToExtend";
			// 
			// editIntControlCellsToExtend
			// 
			resources.ApplyResources(this.editIntControlCellsToExtend,
				"editIntControlCellsToExtend");
			this.editIntControlCellsToExtend.DefaultValue =
				IXRITRA_CONSTANTS.iDUMMY;
			this.editIntControlCellsToExtend.ErrorProviderBuddy = null;
			this.editIntControlCellsToExtend.GrowthAnchorFamilyBehaviour =
				Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LeftMostInFamily;
			this.editIntControlCellsToExtend.MaximumLength = 32767;
			this.editIntControlCellsToExtend.MaximumValue = IXRITRA_CONSTANTS.iDUMMY;
			this.editIntControlCellsToExtend.MinimumValue = 0;
			this.editIntControlCellsToExtend.Name = "editIntControlCellsToExtend";
			this.editIntControlCellsToExtend.Required = false;
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "3D_IDW_GRIDDING";
			this.ini.GSColorParameters =
				new Ixritra.GX.Controls.GSColorParameter[0];
			Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.RealParameter realParameter1 =
				new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter2 =
				new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter3 =
				new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter4 =
				new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter5 =
				new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter6 =
				new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realParameter7 =
				new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter stringParameter1 =
				new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 =
				new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter3 =
				new Ixritra.GX.Controls.StringParameter();
			// 
			// intParameter1
			// 
			intParameter1.BuddyControl = this.editIntControlCellsToExtend;
			intParameter1.DefaultValue = 0;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "CELLS_TO_EXTEND";
			this.ini.IntParameters =
				new Ixritra.GX.Controls.IntParameter[] { intParameter1 };
			// 
			// realParameter1
			// 
			realParameter1.BuddyControl = this.editRealControlCellSize;
			realParameter1.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			realParameter1.HelpDescription = "(none)";
			realParameter1.Name = "CELLSIZE";
			realParameter2.BuddyControl = this.m_EditReal_CellSizeZ;
			realParameter2.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			realParameter2.HelpDescription = "(none)";
			realParameter2.Name = "CELLSIZEZ";
			realParameter3.BuddyControl = this.editRealControlWeightingPower;
			realParameter3.DefaultValue = 2;
			realParameter3.HelpDescription = "(none)";
			realParameter3.Name = "WEIGHT_POWER";
			realParameter4.BuddyControl = this.editRealControlWeightingSlope;
			realParameter4.DefaultValue = 1.0;
			realParameter4.HelpDescription = "(none)";
			realParameter4.Name = "WEIGHT_SLOPE";
			realParameter5.BuddyControl = this.editRealControlSearchRadius;
			realParameter5.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			realParameter5.HelpDescription = "(none)";
			realParameter5.Name = "SEARCH_RADIUS";
			realParameter6.BuddyControl = this.editRealControlBlankingDistance;
			realParameter6.DefaultValue = IXRITRA_CONSTANTS.rqDUMMY;
			realParameter6.HelpDescription = "(none)";
			realParameter6.Name = "BLANKING_DISTANCE";
			realParameter7.BuddyControl = this.editRealControlLogMinimum;
			realParameter7.DefaultValue = 1;
			realParameter7.HelpDescription = "(none)";
			realParameter7.Name = "LOG_MINIMUM";
			this.ini.RealParameters =
				new Ixritra.GX.Controls.RealParameter[] {
				realParameter1,
				realParameter2,
				realParameter3,
				realParameter4,
				realParameter5,
				realParameter6,
				realParameter7};
			// 
			// stringParameter1
			// 
			stringParameter1.BuddyControl = this.m_FileEdit_OutputVoxelFile;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "VOXEL";
			stringParameter2.BuddyControl = this.m_ComboBox_DataToGrid;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "CHANNEL";
			stringParameter3.BuddyControl = this.comboBoxControlLogOption;
			stringParameter3.DefaultValue = "0";
			stringParameter3.HelpDescription = "(none)";
			stringParameter3.Name = "LOG_OPTION";
			this.ini.StringParameters =
				new Ixritra.GX.Controls.StringParameter[] {
				stringParameter1,
				stringParameter2,
				stringParameter3};
			// 
			// VoxelIDWGridding
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.labelControlWeightingPower);
			this.Controls.Add(this.editRealControlWeightingSlope);
			this.Controls.Add(this.labelControlWeightingSlope);
			this.Controls.Add(this.editRealControlWeightingPower);
			this.Controls.Add(this.editRealControlSearchRadius);
			this.Controls.Add(this.labelControlSearchRadius);
			this.Controls.Add(this.editRealControlBlankingDistance);
			this.Controls.Add(this.editRealControlLogMinimum);
			this.Controls.Add(this.comboBoxControlLogOption);
			this.Controls.Add(this.labelControlLogMinimum);
			this.Controls.Add(this.labelControlBlankingDistance);
			this.Controls.Add(this.labelControlLogOption);
			this.Controls.Add(this.labelControlCellsToExtend);
			this.Controls.Add(this.editIntControlCellsToExtend);
			this.Controls.Add(this.editRealControlCellSize);
			this.Controls.Add(this.m_Label_CellSizeXY);
			this.Controls.Add(this.m_Label_OutputVoxelFile);
			this.Controls.Add(this.m_ComboBox_DataToGrid);
			this.Controls.Add(this.m_Label_DataToGrid);
			this.Controls.Add(this.m_FileEdit_OutputVoxelFile);
			this.Controls.Add(this.m_EditReal_CellSizeZ);
			this.Controls.Add(this.m_Label_CellSizeZ);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_VoxelIDWGridding";
			this.Name = "VoxelIDWGridding";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
