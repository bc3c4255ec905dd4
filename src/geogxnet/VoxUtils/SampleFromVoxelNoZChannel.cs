using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System.IO;
using System.Drawing;
using Ixritra.GX.Controls.Helpers;

// Uses a voxel to sample channels.
namespace Ixritra.GX.VoxUtils
{
	[Translation("core", "GX/Voxel")]
	public class SampleFromVoxelNoZChannel : Ixritra.GX.Controls.BaseForm
	{
		private Ixritra.Desktop.GXNet.CEDB hEDB;
		private GeoEngine.Core.GXNet.CDB hDB;
		private bool isConstructing; // True when we are calling from the constructor
		private System.ComponentModel.IContainer components;
		private string overwriteChan = string.Empty; // We set it equal to the channel we want to overwrite
		private string overwriteTopoChan = string.Empty; // We set it equal to the channel we want to overwrite

		/// <summary>
		/// Called from the constructor, this where all of the controls get
		/// initialized for first use.
		/// </summary>
		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();

			TranslateControls();
			base.InitializeForm(); // Call this method normally before init'ing controls

			GeoEngine.Core.GXNet.CLST lstChannel = null;

			try
			{
				// isConstructing is set while the controls are filled. This keeps
				// voxel_FileTextChanged from overwriting the saved output name while settings are
				// restored.
				this.isConstructing = true;

				// Get a handle to the current EDB.
				this.hEDB = Ixritra.Desktop.GXNet.CEDB.Current();

				// Lock the EDB
				this.hDB = this.hEDB.Lock();

				// Fill the interpolation method combobox
				this.interpolationMethod.AddItem(_("Linear"), "L");
				this.interpolationMethod.AddItem(_("Nearest"), "N");

				ini.RefreshControl(this.interpolationMethod);

				// The list is only used to fill the combobox and is disposed in the finally block.
				lstChannel = GeoEngine.Core.GXNet.CLST.Create(128);
				this.hDB.ArrayLST(lstChannel);
				this.outputChannel.Init(lstChannel, 0);

				ini.RefreshControls();

				// When no saved output name exists, one is taken from the voxel file name.
				if (string.IsNullOrEmpty(this.outputChannel.strGetName()))
				{
					UpdateOutputChannelName();
				}
			}

			finally
			{
				// Cleanup.
				if (lstChannel != null)
					lstChannel.Dispose();

				this.isConstructing = false;
				this.EndGrowFormDuringTranslation();
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public SampleFromVoxelNoZChannel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// GX interop constructor.
		/// </summary>
		/// <param name="pGeo"></param>
		public SampleFromVoxelNoZChannel(IntPtr pGeo)
			: base(pGeo)
		{
			InitializeComponent();
		}

		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bValidated = true;

			// Let the base class do validations first before bothering ourselves.
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				bValidated = false;
			}

			if (bValidated)
			{
				string strOutputChannel = outputChannel.strGetName();
				 
				if (CDB.iIsChanName(strOutputChannel) == 0)
				{
					// Is the input valid ?
					bValidated = false;
					string strMessage = this._("The input value is not a valid channel name");

					if (bUseErrorProvider)
						this.ControlErrorProvider.SetError(this.outputChannel, strMessage);

					// Pass back the INI error message.
					strINIError += this.outputChannel.FormatINIErrorString(strMessage);
				}
			}

			// Does the output channel that I want to create already exist ?
			if (bValidated)
			{
				string strOutputChannel = outputChannel.strGetName();

				// A channel the user already agreed to overwrite is remembered, so pressing OK
				// again does not ask a second time. A different name that also exists asks again.
				if (hDB.iExistChan(strOutputChannel) == 1 && !strOutputChannel.Equals(this.overwriteChan))
				{
					// Ask the user: do you want to overwrite the channel?
					string strOverwriteMessage = string.Format(this._("The channel {0} already exists.\r\nDo you wish to overwrite it?"),
						strOutputChannel);
					if (MessageBox.Show(strOverwriteMessage, _("Sample a Voxel"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						// save the channel to overwrite so that we don't ask again if the user just successively press OK.
						this.overwriteChan = strOutputChannel;
					}
					else
					{
						// The user does not wish to overwrite => validation failed
						bValidated = false;
						string strMessage = this._("Channel name already exists");

						if (bUseErrorProvider)
							this.ControlErrorProvider.SetError(this.outputChannel, strMessage);

						// Pass back the INI error message.
						strINIError += this.outputChannel.FormatINIErrorString(strMessage);
					}

				}

				// Does the topography channel that I want to create already exist ?
				strOutputChannel = topoChannel.strGetName();

				// The topography channel gets the same check and is remembered on its own, so
				// either prompt can be declined by itself.
				if (hDB.iExistChan(strOutputChannel) == 1 && !strOutputChannel.Equals(this.overwriteTopoChan))
				{
					// Ask the user: do you want to overwrite the channel?
					string strOverwriteMessage = string.Format(this._("The channel {0} already exists.\r\nDo you wish to overwrite it?"),
						strOutputChannel);
					if (MessageBox.Show(strOverwriteMessage, _("Sample a Voxel"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						// save the channel to overwrite so that we don't ask again if the user just successively press OK.
						this.overwriteTopoChan = strOutputChannel;
					}
					else
					{
						// The user does not wish to overwrite => validation failed
						bValidated = false;
						string strMessage = this._("Channel name already exists");

						if (bUseErrorProvider)
							this.ControlErrorProvider.SetError(this.topoChannel, strMessage);

						// Pass back the INI error message.
						strINIError += this.topoChannel.FormatINIErrorString(strMessage);
					}

				}
			}

			return bValidated;
		}

		#region Run Function

		/// <summary>
		/// This is the entry point used by the GX engine.
		/// </summary>
		[CGXAttribute("01246217-8b16-4fb9-9a6a-912d653ceb44")]
		public void Run()
		{
			// Assume OK since we're not running the dialog in batch mode.
			DialogResult DlgResult = DialogResult.OK;
			try
			{
				// Initialize the form and its control manager.
				InitializeForm();
				
				// Check if we're in interactive mode...
				if (CSYS.iInteractive() != 0)
				{
					// ...if so, run the dialog.
					DlgResult = this.ShowDialog();
				}
			}

			// Ignore Application exceptions since we won't be here if we
			// already received and error from the dialog 
			catch (ApplicationException Ex)
			{
				if (Ex.Message.Length > 0)
				{
					CSYS.Abort(Ex.Message);
				}
				else
				{
					DlgResult = DialogResult.Cancel;
				}
			}

			// Display an error message if the dialog fails to initialize 
			catch (Exception Ex)
			{
				CSYS.Abort(this.CreateGXFailureMessage(Ex.Message));
			}

			// Do actual processing.  If this were batch mode, we would just
			// get the default INI values and start processing.  Since we're
			// in interactive mode, we need to check if the user cancelled
			// the dialog.
			if (DlgResult == DialogResult.OK)
			{
				try
				{
					Execute();
				}

				// Abort if there is an error
				catch (Exception Ex)
				{
					if (Ex.Message.Length > 0)
					{
						CSYS.Abort(Ex.Message);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Main method.  Executes our utility.
		/// </summary>
		private void Execute()
		{
			string strHandleMessage = string.Empty;

			// We implement this here because it makes calls into GX.NET methods as well as OBJ methods.
			if (!this.bValidateDialog(ref strHandleMessage, false))
			{
				// If for some reason, we did not get a chance to validate these controls earlier
				// we check it again here.
				CSYS.Abort(strHandleMessage);
			}

			int iDbXchan = -1;
			int iDbYchan = -1;
			int iDbSamplingChan = -1;

			// "L" selects method 0, linear. Any other value, including "N", selects 1.
			int iSampleMethod = interpolationMethod.strGetValue().Equals("L") ? 0 : 1;
			string strOutputChannel = outputChannel.strGetName();
			string strTopoChannel = topoChannel.strGetName();

			try
			{
				using (GeoEngine.Core.GXNet.CVOX hVox = GeoEngine.Core.GXNet.CVOX.Create(this.voxel.strFilePath()))
				using (CVV hVVZ = CVV.CreateExt(5, 0))
				using (CIPJ dbIPJ = CIPJ.Create())
				using (CLST selectedLineList = CLST.Create(80))
				{
					// Get the X and Y channel symbols the voxel will be sampling from.
					iDbXchan = this.hDB.GetXYZChanSymb(0);
					iDbYchan = this.hDB.GetXYZChanSymb(1);

					if (iDbXchan == -1)
						CSYS.Abort(_("The current X channel was not found in the current database."));

					if (iDbYchan == -1)
						CSYS.Abort(_("The current Y channel was not found in the current database."));


					// The X and Y symbols are locked read-only for the whole run. The finally
					// block unlocks only those whose symbol was found, so they must stay set to -1
					// until looked up.
					this.hDB.LockSymb(iDbXchan, 0);
					this.hDB.LockSymb(iDbYchan, 0);

					this.hDB.GetIPJ(iDbXchan, dbIPJ);

					double minZ; // The minimum Z value of the voxel
					double maxZ; // The maximum Z value of the voxel
					double cellSize; // The cell size of the voxel

					GetSamplingZInfo(hVox, dbIPJ, out minZ, out maxZ, out cellSize);

					// numSamples counts Z levels from maxZ down to minZ in steps of cellSize, both
					// ends included. For example, minZ -95.3, maxZ 12.7 and cellSize 10 give
					// Floor(108.0) / 10 = 10.8, truncated to 10, plus 1, so 11 samples.
					int numSamples = ((int)(Math.Floor(maxZ - minZ) / cellSize)) + 1;
					// minZ is moved up so that the range is a whole number of cells below maxZ.
					// With 11 samples and cell size 10, a maxZ of 12.7 gives a new minZ of -87.3,
					// not -95.3.
					minZ = maxZ - ((numSamples - 1) * cellSize); // Get the new minZ.

					hVVZ.SetLen(numSamples);

					using (CVV hVVs = CVV.Create(1, 2))
					{
						// The polynomial is maxZ - cellSize * index, so hVVZ runs from the top of
						// the voxel downward: 12.7, 2.7, -7.3 and so on.
						hVVs.SetReal(0, maxZ);
						hVVs.SetReal(1, -cellSize);

						// Z is the value we'll use to sample the data.
						CVVU.PolyFill(hVVZ, 1, hVVs);
					}

					// Prepare the database channels to receive the data.
					// if the channel name already exists, we have to delete the channel and recreate it.
					if (this.hDB.iExistChan(strOutputChannel) == 1)
					{
						// find its symbol
						int iOutputChannelSymb = this.hDB.FindChan(strOutputChannel);
						// lock it.
						this.hDB.LockSymb(iOutputChannelSymb, 1);
						// Delete the symbol.
						this.hDB.DeleteSymb(iOutputChannelSymb);
					}

					if (this.hDB.iExistChan(strTopoChannel) == 1)
					{
						// find its symbol
						int iTopoChannelSymb = this.hDB.FindChan(strTopoChannel);
						// lock it.
						this.hDB.LockSymb(iTopoChannelSymb, 1);
						// Delete the symbol.
						this.hDB.DeleteSymb(iTopoChannelSymb);
					}

					using (CVA.CreateExt(5, 0, numSamples))
					{
						// Iterate through all selected lines in the database.

						this.hDB.SelectedLineLST(selectedLineList);
						int numSelectedLines = selectedLineList.iSize(); // Loop with this
						int iBaseLine = -1; // Tells us where the lines in the database are
						string sLineName = string.Empty;

						// Initialize a progress bar
						CSYS.Progress(1);
						CSYS.ProgName(_("Sampling voxel"));

						for (int i = 0; i < numSelectedLines; i++)
						{
							selectedLineList.GtSymbItem(i, ref sLineName, ref iBaseLine);

							CSYS.ProgUpdateL(i, numSelectedLines);

							int iLineNumPts = this.hDB.iGetChannelLength(iBaseLine, iDbXchan);
							// Lines with no X data are skipped and do not stop the run.
							if (iLineNumPts == 0)
								continue;

							// Sample all of the channels from the voxel, and create them in the EDB.
							// Like CDB.SampleFromVoxel, but with the option not to use Z as a variable
							hVox.SampleCDIToTopography(this.hDB, iBaseLine, iDbXchan, iDbYchan, hVVZ, iSampleMethod, strOutputChannel, strTopoChannel);
												
						}

						#region Set the output channel's base coordinate system info

						// Get the units of the IPJ.
						string sUnits = string.Empty;
						double dRatio = 1.0;

						dbIPJ.IGetUnits(ref dRatio, ref sUnits);

						// Prepare the base coordinate system.
						using (CVV hVVXY = CVV.Create(1, 2))
						{
							hVVXY.SetReal(0, 0.0);
							hVVXY.SetReal(1, cellSize);

							// hVVZ is refilled here as 0, cellSize, 2*cellSize and so on. It then
							// becomes the element positions of the array channel's base coordinate
							// axis. This has to run after the line loop, because the loop sampled
							// at the elevations the vector held before.
							CVVU.PolyFill(hVVZ, 1, hVVXY);
						}
												
						// Obtain the symbol for the new channel.
						iDbSamplingChan = this.hDB.FindChan(strOutputChannel);

						// Lock the symbol.
						this.hDB.LockSymb(iDbSamplingChan, 1);

						// The output channel is locked for writing after the sampling has created
						// it. The finally block unlocks it once iDbSamplingChan is no longer -1.
						this.hDB.SetVABaseCoordinateInfo(iDbSamplingChan, 5, 0.0, hVVZ, sUnits, 1);
						#endregion

					}
				}
			}

			finally
			{
				if (this.hDB != null)
				{
					if (iDbXchan != -1)
						this.hDB.UnLockSymb(iDbXchan);

					if (iDbYchan != -1)
						this.hDB.UnLockSymb(iDbYchan);

					if (iDbSamplingChan != -1)
						this.hDB.UnLockSymb(iDbSamplingChan);

					// Clearing hDB after the unlock keeps Dispose from unlocking the database a
					// second time.
					this.hEDB.UnLock(); // Must be the last call, or we won't have an active DB to operate on.
					this.hDB = null;

					// Load the new channels if we are in interactive mode.
					if (CSYS.iScript() != CCNET.True)
					{
						this.hEDB.LoadChan(strOutputChannel);
						this.hEDB.LoadChan(strTopoChannel);
					}
				}
			}
		}

		#region GetSamplingZInfo
		private void GetSamplingZInfo(GeoEngine.Core.GXNet.CVOX hVOX, GeoEngine.Core.GXNet.CIPJ dbIPJ, 
			out double minZ, out double maxZ, out double cellSize)
		{
			using (GeoEngine.Core.GXNet.CVV hVVX = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0))
			using (GeoEngine.Core.GXNet.CVV hVVY = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0))
			using (GeoEngine.Core.GXNet.CVV hVVZ = GeoEngine.Core.GXNet.CVV.CreateExt(5, 0))
			{
				// Used GX functions here for clarity.

				// Get the location of the voxel in the 3D "model" or voxel matrix coordinate system. 
				double dOriginX = 0.0, dOriginY = 0.0, dOriginZ = 0.0;
				double dRealOriginX = 0.0, dRealOriginY = 0.0, dRealOriginZ = 0.0;
				double dRealRatioX = 0.0, dRealRatioY = 0.0, dRealRatioZ = 0.0;
				double dRealRotation = 0.0, dRealTilt = 0.0;
				double dRealDipAxisRatio = 0.0;
				hVOX.GetLocation(ref dOriginX, ref dOriginY, ref dOriginZ, hVVX, hVVY, hVVZ);

				// Then, we want to know where the voxel axes are located in its own vertical coordinate system.
				hVOX.GetRealLocation(ref dOriginX, ref dOriginY, ref dOriginZ,
													  ref dRealOriginX, ref dRealOriginY, ref dRealOriginZ,
													  ref dRealRatioX, ref dRealRatioY, ref dRealRatioZ,
													  ref dRealRotation, ref dRealTilt, ref dRealDipAxisRatio);

				double dMin = 0.0;
				double dMax = 0.0;
				cellSize = 0.0;

				// Check the voxel's cell resolution and sample with the smallest cell size
				hVVZ.RangeDouble(ref cellSize, ref dMax); // This vector wont be in order
				// X and Y cell sizes only count toward the sampling step when the absolute dip
				// axis ratio is not exactly 1. Otherwise the step is the smallest Z cell size
				// alone.
				if (Math.Abs(dRealDipAxisRatio) != 1.0)
				{
					hVVX.RangeDouble(ref dMin, ref dMax);
					if (dMin < cellSize)
						cellSize = dMin;

					hVVY.RangeDouble(ref dMin, ref dMax);
					if (dMin < cellSize)
						cellSize = dMin;
				}

				// Get the area of the voxel
				double dMinX = 0.0, dMinY = 0.0, dMaxX = 0.0, dMaxY = 0.0;
				minZ = 0.0; maxZ = 0.0;
				hVOX.GetArea(ref dMinX, ref dMinY, ref minZ, ref dMaxX, ref dMaxY, ref maxZ);

				// Compare the units of the voxel and the survey and convert the Z range if needed
				using (CIPJ dbVOXIPJ = CIPJ.Create())
				{
					hVOX.GetIPJ(dbVOXIPJ);

					string strChanUnits = string.Empty, strDbUnits = string.Empty;
					double dChanRatio = 1.0, dDbRatio = 1.0;

					// Get the unit ratios of both coordinate systems
					dbVOXIPJ.IGetUnits(ref dChanRatio, ref strChanUnits);
					dbIPJ.IGetUnits(ref dDbRatio, ref strDbUnits);

					// The voxel Z extents are scaled into the database's units so the sampling
					// elevations match the survey coordinates. The cell size found above is
					// scaled the same way.
					if (dChanRatio != dDbRatio)
					{
						// The ratio is voxel units over database units. For example, a voxel ratio
						// of 1 and a database ratio of 1000 give 0.001, so an extent of 500
						// becomes 0.5.
						double dRatio = dChanRatio / dDbRatio;

						// Z extents
						minZ = minZ * dRatio;
						maxZ = maxZ * dRatio;

						// Cell size
						cellSize = cellSize * dRatio;
					}
				} // Done with dbVOXIPJ
			}
		}
		#endregion

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Validate the dialog and save the control values to the INI.
				this.isConstructing = true;

				if (!bValidateDialog())
				{
					// Setting None keeps the dialog open after a failed validation, overriding the
					// button's OK result.
					DialogResult = DialogResult.None;
					return;
				}
				ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception err)
			{
				if (err.Message.Length > 0)
				{
					MessageBox.Show(err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// The GX error state is cleared so a caught error does not carry on into the next
				// OK attempt.
				CSYS.iClearErrAP();
				DialogResult = DialogResult.None;
			}
			finally
			{
				this.isConstructing = false;
			}
		}

		private void voxel_FileTextChanged(object sender, EventArgs e)
		{
			// Name updates made by code are ignored, and the flag also stops the handler from
			// calling itself again.
			if (this.isConstructing)
			{
				return;
			}
			this.isConstructing = true;

			UpdateOutputChannelName();

			this.isConstructing = false;
		}

		private void UpdateOutputChannelName()
		{
			string strInvoxFilePath = voxel.strFilePath();
			// An empty path leaves the current output name unchanged.
			if (string.IsNullOrEmpty(strInvoxFilePath))
				return;
			string strVoxelName = Path.GetFileNameWithoutExtension(strInvoxFilePath);
			string strValidChanSymb = string.Empty;

			// The voxel file name is turned into a valid channel symbol before it is used as the
			// default output name.
			CDB.GenValidChanSymb(strVoxelName, ref strValidChanSymb);
			// Clearing the selection first makes SetValue show the generated name rather than a
			// list item.
			outputChannel.SelectedIndex = -1;
			outputChannel.SetValue(strValidChanSymb);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// We are working on the database, so we have to dispose it
			if (this.hDB != null && this.hEDB != null && this.hEDB.bIsValid())
			{
				// The database is unlocked on disposal only if it is still locked, for example
				// when the dialog closed without Execute running.
				if (this.hEDB.iIsLocked() == (int)CCNET.True)
				{
					this.hEDB.UnLock();
				}
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleFromVoxelNoZChannel));
			Ixritra.GX.Controls.StringParameter voxelBinding = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter outputChannelBinding = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter interpolationMethodBinding = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter topoChannelBinding = new Ixritra.GX.Controls.StringParameter();
			this.voxel = new Ixritra.GX.Controls.FileEditControl();
			this.outputChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.interpolationMethod = new Ixritra.GX.Controls.ComboBoxControl();
			this.topoChannel = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.labelControlInterpolationMethod = new Ixritra.GX.Controls.LabelControl();
			this.labelControlVoxelFileName = new Ixritra.GX.Controls.LabelControl();
			this.labelControlDataChannel = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.topographyLabel = new Ixritra.GX.Controls.LabelControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// voxel
			// 
			resources.ApplyResources(this.voxel, "voxel");
			this.voxel.ErrorProviderBuddy = null;
			this.voxel.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
			this.voxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.VOX};
			this.voxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameFamilyLeftEdge;
			this.voxel.Name = "voxel";
			this.voxel.FileTextChanged += new System.EventHandler(this.voxel_FileTextChanged);
			// 
			// outputChannel
			// 
			resources.ApplyResources(this.outputChannel, "outputChannel");
			this.outputChannel.DataSource = null;
			this.outputChannel.DefaultValue = "";
			this.outputChannel.ErrorProviderBuddy = null;
			this.outputChannel.Force = false;
			this.outputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameFamilyLeftEdge;
			this.outputChannel.Name = "outputChannel";
			this.outputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.outputChannel.Required = true;
			// 
			// interpolationMethod
			// 
			resources.ApplyResources(this.interpolationMethod, "interpolationMethod");
			this.interpolationMethod.DataSource = null;
			this.interpolationMethod.DefaultValue = "";
			this.interpolationMethod.ErrorProviderBuddy = null;
			this.interpolationMethod.Force = true;
			this.interpolationMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameFamilyLeftEdge;
			this.interpolationMethod.Name = "interpolationMethod";
			this.interpolationMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
			// 
			// topoChannel
			// 
			resources.ApplyResources(this.topoChannel, "topoChannel");
			this.topoChannel.DataSource = null;
			this.topoChannel.DefaultValue = "";
			this.topoChannel.ErrorProviderBuddy = null;
			this.topoChannel.Force = false;
			this.topoChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameFamilyLeftEdge;
			this.topoChannel.Name = "topoChannel";
			this.topoChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.topoChannel.Required = true;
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
			// labelControlInterpolationMethod
			// 
			this.labelControlInterpolationMethod.BuddyControl = this.interpolationMethod;
			resources.ApplyResources(this.labelControlInterpolationMethod, "labelControlInterpolationMethod");
			this.labelControlInterpolationMethod.Name = "labelControlInterpolationMethod";
			// 
			// labelControlVoxelFileName
			// 
			this.labelControlVoxelFileName.BuddyControl = this.voxel;
			resources.ApplyResources(this.labelControlVoxelFileName, "labelControlVoxelFileName");
			this.labelControlVoxelFileName.Name = "labelControlVoxelFileName";
			// 
			// labelControlDataChannel
			// 
			this.labelControlDataChannel.BuddyControl = this.outputChannel;
			resources.ApplyResources(this.labelControlDataChannel, "labelControlDataChannel");
			this.labelControlDataChannel.Name = "labelControlDataChannel";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "SAMPLEVOXEL";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			voxelBinding.BuddyControl = this.voxel;
			voxelBinding.DefaultValue = "";
			voxelBinding.HelpDescription = "(none)";
			voxelBinding.Name = "VOXEL";
			outputChannelBinding.BuddyControl = this.outputChannel;
			outputChannelBinding.DefaultValue = "";
			outputChannelBinding.HelpDescription = "(none)";
			outputChannelBinding.Name = "OUTPUT_CHANNEL";
			interpolationMethodBinding.BuddyControl = this.interpolationMethod;
			interpolationMethodBinding.DefaultValue = "L";
			interpolationMethodBinding.HelpDescription = "(none)";
			interpolationMethodBinding.Name = "INTERP_METHOD";
			topoChannelBinding.BuddyControl = this.topoChannel;
			topoChannelBinding.DefaultValue = "Topo";
			topoChannelBinding.HelpDescription = "(none)";
			topoChannelBinding.Name = "TOPOGRAPHY_CHANNEL";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        voxelBinding,
        outputChannelBinding,
        interpolationMethodBinding,
        topoChannelBinding};
			// 
			// topographyLabel
			// 
			this.topographyLabel.BuddyControl = this.topoChannel;
			resources.ApplyResources(this.topographyLabel, "topographyLabel");
			this.topographyLabel.Name = "topographyLabel";
			// 
			// SampleFromVoxelNoZChannel
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.topoChannel);
			this.Controls.Add(this.topographyLabel);
			this.Controls.Add(this.outputChannel);
			this.Controls.Add(this.labelControlInterpolationMethod);
			this.Controls.Add(this.interpolationMethod);
			this.Controls.Add(this.voxel);
			this.Controls.Add(this.labelControlVoxelFileName);
			this.Controls.Add(this.labelControlDataChannel);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "selrivan.Ixritra_GX_VoxUtils_SampleFromVoxel";
			this.Name = "SampleFromVoxelNoZChannel";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private Ixritra.GX.Controls.ComboBoxControl outputChannel;
		private Ixritra.GX.Controls.LabelControl labelControlInterpolationMethod;
		private Ixritra.GX.Controls.ComboBoxControl interpolationMethod;
		private Ixritra.GX.Controls.FileEditControl voxel;
		private Ixritra.GX.Controls.LabelControl labelControlVoxelFileName;
		private Ixritra.GX.Controls.LabelControl labelControlDataChannel;
		private Ixritra.GX.Controls.INI ini;
		private Ixritra.GX.Controls.ComboBoxControl topoChannel;
		private Ixritra.GX.Controls.LabelControl topographyLabel;
		#endregion
	}
}
