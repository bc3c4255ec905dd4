using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using GeoEngine.Core.GXNet;
using GeoEngine.UTF8.Interop;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.CoordSysWizard;

namespace Ixritra.GX.VoxUtils
{
	[Translation("core", "GX/Voxel")]

	/// <summary>
	/// A tool for reprojecting voxels.
	/// </summary>
	public class ReprojectVoxel : BaseForm
	{
		/// <summary>
		/// This stays false until InitializeForm has run. File-change events raised while the
		/// designer fills controls therefore do not open voxels or touch the projection fields.
		/// </summary>
		bool init = false;

		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private GroupBoxControl groupBoxControlInput;
		private LabelControl labelControlUnitsIn;
		private LabelControl labelControlCSIn;
		private LabelControl labelControlInput;
		private FileEditControl fileEditControlInput;
		private EditStringControl editStringControlUnitsIn;
		private EditStringControl editStringControlCSIn;
		private GroupBoxControl groupBoxControlOutput;
		private LabelControl labelControlUnitsOut;
		private LabelControl labelControlCSOut;
		private LabelControl labelControlOutput;
		private FileEditControl fileEditControlOutput;
		private ButtonControl buttonControlModify;
		private EditStringControl editStringControlUnitsOut;
		private EditStringControl editStringControlCSOut;
		private INI ini1;
		private string previousInputVoxel = string.Empty;
		private string projection = string.Empty;
		private string datum = string.Empty;
		private string method = string.Empty;
		private string unit = string.Empty;
		private string localTransform = string.Empty;
	
		/// <summary>
		/// This is just here to avoid this being stripped out of the assembly by the Optimizing Linker!
		/// </summary>
		public ReprojectVoxel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Dirty constructor needed for Ixritra.GX.CoordSysWizard
		/// </summary>
		/// <param name="pGeo"></param>
		public ReprojectVoxel(IntPtr pGeo) : base(pGeo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && null != this.components)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		////////////////////////////////////////////////////////////////////////////
		// NOTE: Methods after InitializeForm are modifiable by the developer
		////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// This method is called by the base class just before the Form appears.
		/// Developer can override this method to change the look of the form.
		/// </summary>
		protected override void InitializeForm()
		{
			// Grow the form during translation due to the dynamic label length
			StartGrowFormDuringTranslation();
			// IMPORTANT - translate the controls - base class does it when its ready
			TranslateControls();
			
			base.InitializeForm();

			// The flag is set before the loads below, otherwise LoadInputProjection would return
			// immediately.
			init = true;

			LoadInputProjection();
			// Cached parameters are loaded after the input, and the output display is refreshed
			// from them. Changing the output file later may replace them with that file's
			// projection.
			LoadProjectionParameters();
			updateOutputProjection();

			EndGrowFormDuringTranslation();
		}

		private void LoadInputProjection()
		{
			if (!init)
				return;

			string voxel = fileEditControlInput.strFilePath();

			if ((voxel.Length > 0) && (File.Exists(voxel)))
			{
				using (CVOX vox = CVOX.Create(voxel))
				{
					using (CIPJ ipj = CIPJ.Create())
					{
						vox.GetIPJ(ipj);
						updateInputProjection(ipj);
					}
				}
			}
			else
			{
				editStringControlCSIn.SetValue("");
				editStringControlUnitsIn.SetValue("");				
			}
		}


		/// <summary>
		/// - Load the projection parameter from the current voxel
		/// - Only load if the current voxel is in a projected coordinate system
		/// - Only load if the output path is not empty and a valid file
		/// </summary>
		private void LoadOutputProjectionIfProjectedCS()
		{
			if (!init)
				return;

			// Only load the projection parameters if there's anything to load
			string voxel = fileEditControlOutput.strFilePath();
			if ((voxel.Length > 0) && File.Exists(voxel))
			{
				using (CVOX vox = CVOX.Create(voxel))
				{
					using (CIPJ ipj = CIPJ.Create())
					{
						vox.GetIPJ(ipj);
						// The output file's parameters are adopted only when the file is
						// projected, so a local or unknown system leaves the cached choice in
						// place.
						if (1 == ipj.iSourceType())
						{
							ipj.IGetGXF(ref projection, ref datum, ref method, ref unit, ref localTransform);
							updateOutputProjection();
						}
					}
				}
			}
		}

		private void updateInputProjection(CIPJ inputIPJ)
		{			
			if (fileEditControlInput.strFilePath().Length == 0)
			{
				editStringControlCSIn.SetValue("");
				editStringControlUnitsIn.SetValue("");
				return;
			}

			// Set the coordinate system
			string cs = string.Empty;
			inputIPJ.IGetDisplayName(ref cs);
			editStringControlCSIn.SetValue(cs);

			// Set the units
			string unitname = string.Empty;
			double unitmult = 1;
			inputIPJ.IGetUnits(ref unitmult, ref unitname);
			editStringControlUnitsIn.SetValue(unitname);
		}

		private void updateOutputProjection()
		{
			using (CIPJ ipj = CIPJ.Create())
			{
				// Update the output IPJ from the parameters
				// - Where we parse GXF, then we can set a valid projection to show to the user
				// - Ensure we have a valid GXF
				try
				{
					// On failure, all five GXF fields are cleared together so a later SetGXF never
					// sees a partial mix of old and new values.
					ipj.SetGXF(projection, datum, method, unit, localTransform);
				}
				catch (Exception e)
				{
					Ixritra.Core.ExceptionMethods.DisplayMessageException(Handle, _("Error setting up output projection."), _("Reproject a Voxel"), e);
					projection = string.Empty;
					datum = string.Empty;
					method = string.Empty;
					unit = string.Empty;
					localTransform = string.Empty;

					editStringControlCSOut.SetValue("");
					editStringControlUnitsOut.SetValue("");	
					return;
				}

				// Only show projection information if there's anything to show, blank if the output voxel is empty
				if (fileEditControlOutput.strFilePath().Length == 0)
				{
					editStringControlCSOut.SetValue("");
					editStringControlUnitsOut.SetValue("");
				}
				else
				{
					// Set the coordinate system
					string cs = string.Empty;
					ipj.IGetDisplayName(ref cs);
					editStringControlCSOut.SetValue(cs);

					// Set the units
					string unitname = string.Empty;
					double unitmult = 1;
					ipj.IGetUnits(ref unitmult, ref unitname);
					editStringControlUnitsOut.SetValue(unitname);
				}
			}
		}

		/// <summary>
		/// Used to check either the output projection is a projected coordinate system (not local)
		/// </summary>
		/// <returns></returns>
		private bool isValidOutputProjection()
		{
			bool returnValue = false;

			using (CIPJ ipj = CIPJ.Create())
			{
				// Unlike Execute, this uses SetGXF, so an invalid GXF throws out of validation
				// instead of returning false.
				ipj.SetGXF(projection, datum, method, unit, localTransform);
				returnValue = (1 == ipj.iSourceType());
			}

			return returnValue;
		}

		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool inputValid = true;

			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				inputValid = false;
  
			if (inputValid)
			{
				// Check if the voxel is in a projected coordinate system
				string inputVoxel = fileEditControlInput.strFilePath();

				// The input must pass this check before the output is looked at. The method
				// returns on the first input failure, so only one message is reported for it.
				if (! IsGetVoxelInProjectedCS(inputVoxel))
				{
					inputValid = false;
					string errStr = _("The input voxel must have a projected coordinate system.");

					if (bUseErrorProvider)
						ControlErrorProvider.SetError(fileEditControlInput, errStr);

					strINIError += fileEditControlInput.FormatINIErrorString(errStr);

					return inputValid;
				}
			
				// Warn if they outputted to the input file
				string outputVoxel = Path.ChangeExtension(fileEditControlOutput.strFilePath(),
					isVectorVoxel(inputVoxel) ? TranslateForm._n("ixritra_vectorvoxel") : TranslateForm._n("ixritra_voxel"));
				if (string.Equals(inputVoxel, outputVoxel, StringComparison.OrdinalIgnoreCase))
				{
					inputValid = false;
					string errStr = _("The output voxel must not be the same as the input voxel.");

					if (bUseErrorProvider)
						ControlErrorProvider.SetError(fileEditControlOutput, errStr);

					strINIError += fileEditControlOutput.FormatINIErrorString(errStr);
					return inputValid;
				}
				
				// Must be in a projected system now
				// If this is an existing voxel, it can't already be in a projected coordinate system
				// Local is okay for the file we're creating
				{
					inputVoxel = fileEditControlOutput.strFilePath();
					bool voxelInvalid = false;
					// An existing output file must already be projected. A path that does not
					// exist yet is judged only by the chosen output projection.
					if ((inputVoxel.Length > 0) && File.Exists(inputVoxel))
					{
						if (!IsGetVoxelInProjectedCS(inputVoxel))
						{
							voxelInvalid = true;
						}
					}

					if (!isValidOutputProjection())
						voxelInvalid = true;

					if (voxelInvalid)
					{
						inputValid = false;
						string errStr = _("You must define a projected coordinate system for the output voxel.");

						if (bUseErrorProvider)
							ControlErrorProvider.SetError(fileEditControlOutput, errStr);

						strINIError += fileEditControlOutput.FormatINIErrorString(errStr);
					}
				}
			}

			return inputValid;
		}

		/// <summary>
		/// Call to run this form, modal or do the work and return if we are running shelled.
		/// </summary>
		[CGXAttribute("")]
		public void Run()
		{
			DialogResult result = DialogResult.OK;

			try
			{
				// Don't show form when GX is shelled
				InitializeForm();

				// When non-interactive, the dialog is not shown. The controls are refreshed from
				// the INI values, and the projection comes from the values
				// LoadProjectionParameters already cached.
				if (CSYS.iInteractive() != 0)
				{
					result = ShowDialog();
				}
				else
				{
					ini1.RefreshControls();
				}
			}
			catch (ApplicationException exc)
			{
				// We could just be trying to abort the GX, to exit this checks to see if there's a message to show
				// else we pretend there was a cancel
				if (0<exc.Message.Length)
					GeoEngine.Core.GXNet.CSYS.Abort(exc.Message);
				else
					result = DialogResult.Cancel;
			}
			catch (Exception exThrown)
			{
				GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(exThrown.Message));
			}

			if (result == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception e)
				{
					if (0 < e.Message.Length)
						GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
					//else we pretend there was a cancel
				}
			}
		}

		/// <summary>
		/// Do 'the work' ....
		/// </summary>
		private void Execute()
		{
			string strINIError = string.Empty;
			// When run shelled, no OK click happened, so validation is repeated here and a failure
			// aborts with the collected INI error text.
			if (!bValidateDialog(ref strINIError, false))
			{
				GeoEngine.Core.GXNet.CSYS.Abort(strINIError);
			}

			// Prep in the vox files
			string inputFile = fileEditControlInput.strFilePath();
			string outputFile = fileEditControlOutput.strFilePath();

			// Initialize some objects up front to dispose in a finally block
			CIPJ inputVoxIpj = null;
			CIPJ outputVoxIpj = null;
			CIPJ requestedIpj = null;
			CPJ vox2Model = null;
			CPJ model2Vox = null;
			CVOX inputVox = null;
			CVOX outputVox = null;
			CTPAT thematicTable = null;
			try
			{
				// Set the correct outputfile extension
				if (isVectorVoxel(inputFile))
				{
					outputFile = Path.ChangeExtension(outputFile, TranslateForm._n("ixritra_vectorvoxel"));
				}
				else
				{
					outputFile = Path.ChangeExtension(outputFile, TranslateForm._n("ixritra_voxel"));
				}

				// Vox needs to be locked for the whole operation
				Utils.LockLoadedMaps();
				
				// Copy the vox file, and copy its IPJ file
				Utils.UnLoadVoxel(outputFile);

				// File.Copy without an overwrite flag throws if the target exists, so an existing
				// output is deleted first. It is unloaded just before so that no open map still
				// holds the file.
				if (File.Exists(outputFile))
					File.Delete(outputFile);
				File.Copy(inputFile, outputFile);

				// Get the current vox handle, so we can pull locations from it
				inputVox = CVOX.Create(fileEditControlInput.strFilePath());

				// IPJ information
				inputVoxIpj = CIPJ.Create();
				inputVox.GetIPJ(inputVoxIpj);

				// Thematic information, if we need it
				if (inputVox.iIsThematic()==1)
				{
					thematicTable = CTPAT.Create();
					inputVox.GetTPAT(thematicTable);
				}

				// Get a modifiable copy of the input IPJ
				outputVoxIpj = CIPJ.Create();
				inputVox.GetIPJ(outputVoxIpj);

				// Normalize the rotation for 2d mode
				outputVoxIpj.ClearOrientation();

				requestedIpj = CIPJ.Create();
				// This uses the checking setter, so a bad cached or wizard GXF aborts here before
				// any conversion objects are built.
				if (requestedIpj.iSetGXF(projection, datum, method, unit, localTransform)==0)
					CSYS.Abort(_("Error setting output projection"));

				// Only creating 2d IPJs during the work flow
				vox2Model = CPJ.CreateIPJ(outputVoxIpj, requestedIpj);

				// retrieve original surface
				double ox = 0.0, oy = 0.0, oz = 0.0, dip = 0.0, strike = 0.0, rotation = 0.0;
				inputVox.GetSimpleLocation(ref ox, ref oy, ref oz, ref dip, ref strike, ref rotation);

				// retrieve original 3D view (x,y,z,yaw,pitch,roll,xs,ys,zs,yf,zf)
				double viewx = 0.0, viewy = 0.0, viewz = 0.0,
					viewyaw = 0.0, viewpitch = 0.0, viewroll = 0.0,
					viewxs = 1.0, viewys = 1.0, viewzs = 1.0;
				int viewForeground = 0, viewBackground = 0;

				// Reproject just the 3d locations, a 2d voxel doesn't contain this information to reproject
				if (inputVoxIpj.iGetOrientation() == 4)
				{
					inputVoxIpj.Get3DViewEx(ref viewx, ref viewy, ref viewz,
						ref viewyaw, ref viewpitch, ref viewroll,
						ref viewxs, ref viewys, ref viewzs,
						ref viewForeground, ref viewBackground);

					// If there's no surface, create one with the first location of the 3d view
					if (ox == 0 && oy == 0 && oz == 0)
					{
						ox = viewx;
						oy = viewy;
						oz = viewz;
					}
					else // else reproject it
					{
						// This moves the origin out of the oriented input IPJ into the flattened
						// one, so that vox2Model below receives coordinates in the system it
						// expects.
						model2Vox = CPJ.CreateIPJ(inputVoxIpj, outputVoxIpj);
						model2Vox.ConvertXYFromXYZ(ref ox, ref oy, oz);
					}
				}

				// reproject the original surface and apply rotation to
				// 3d view (if we don't do this step TU cannot import the reprojected voxel)
				double rotation1 = outputVoxIpj.rGetNorthAzimuth(ox, oy);
				vox2Model.ConvertXY(ref ox, ref oy);
				double rotation2 = requestedIpj.rGetNorthAzimuth(ox, oy);
				viewroll += rotation2 - rotation1;

				string unitname = string.Empty;
				double unitmult = 1;
				double unitmult2 = 1;
				inputVoxIpj.IGetUnits(ref unitmult, ref unitname);
				// Both calls write into unitname, so afterwards it holds the requested IPJ's unit
				// name. Only the multipliers are used.
				requestedIpj.IGetUnits(ref unitmult2, ref unitname);

				// Rescale simple view, each file can have different units, sort that out
				double zscaler = unitmult / unitmult2;
				oz *= zscaler;

				outputVox = CVOX.Create(outputFile);

				// set the origin to 0,0 just incase and then we can just "move" the voxel to the correct 3d location afterwards
				outputVox.SetOrigin(0, 0, 0, 0);

				requestedIpj.Set3DViewEx(ox, oy, oz, viewyaw, viewpitch, viewroll,
					viewxs, viewys, viewzs, viewForeground, viewBackground);

				outputVox.SetIPJ(requestedIpj);

				// This ensures that after the projection all cells are still in cube form
				outputVox.RescaleCellSizes(zscaler);

				if (thematicTable != null)
				{
					outputVox.SetTPAT(thematicTable);
				}

				((CHANDLE)outputVox).Dispose();
				outputVox = null;
			}
			finally
			{
				if (inputVox != null)
					inputVox.Dispose();

				if (outputVox != null)
					((CHANDLE)outputVox).Dispose();

				if (vox2Model != null)
					((CHANDLE)vox2Model).Dispose();

				if (model2Vox != null)
					((CHANDLE)model2Vox).Dispose();

				if (inputVoxIpj != null)
					((CHANDLE)inputVoxIpj).Dispose();

				if (outputVoxIpj != null)
					((CHANDLE)outputVoxIpj).Dispose();

				if (requestedIpj != null)
					((CHANDLE)requestedIpj).Dispose();

				if (thematicTable != null)
					((CHANDLE)thematicTable).Dispose();

				// This runs even when an abort or exception leaves the try early, so the map lock
				// from LockLoadedMaps is always released once the lock call has been reached.
				Utils.UnLockLoadedMaps();
			}

			Utils.DisplayNewVoxel(outputFile);
		}

		private bool isVectorVoxel(string voxelName)
		{
			CVOX vox = null;
			try
			{
				vox = CVOX.Create(voxelName);
				return 1 == vox.iIsVectorVoxel();
			}
			finally
			{
				if (vox != null)
				{
					((CHANDLE)vox).Dispose();
				}
			}
		}

		/// <summary>
		/// Allows us to keep any parameterizeable projection setting during a single program run.
		/// </summary>
		private void SaveProjectionParameters()
		{
			CSYS.SetString("VOXEL_REPROJECT", "IPJ_NAME", projection);
			CSYS.SetString("VOXEL_REPROJECT", "IPJ_DATUM", datum);
			CSYS.SetString("VOXEL_REPROJECT", "IPJ_METHOD", method);
			CSYS.SetString("VOXEL_REPROJECT", "IPJ_UNITS", unit);
			CSYS.SetString("VOXEL_REPROJECT", "IPJ_LOCALDATUM", localTransform);
		}

		/// <summary>
		/// Load the projection parameters we cached for this program
		/// </summary>
		private void LoadProjectionParameters()
		{
			projection = string.Empty;
			datum = string.Empty;
			method = string.Empty;
			unit = string.Empty;
			localTransform = string.Empty;

			// Only IPJ_NAME is checked for existence. The other four keys are read on the
			// assumption that SaveProjectionParameters always writes all five together.
			if (CSYS.iExistString("VOXEL_REPROJECT", "IPJ_NAME")==1)
			{
				CSYS.GtString("VOXEL_REPROJECT", "IPJ_NAME", ref projection);
				CSYS.GtString("VOXEL_REPROJECT", "IPJ_DATUM", ref datum);
				CSYS.GtString("VOXEL_REPROJECT", "IPJ_METHOD", ref method);
				CSYS.GtString("VOXEL_REPROJECT", "IPJ_UNITS", ref unit);
				CSYS.GtString("VOXEL_REPROJECT", "IPJ_LOCALDATUM", ref localTransform);
			}

		}

		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!bValidateDialog())
				{
					// Setting None keeps the dialog open even though the button's DialogResult is
					// OK.
					DialogResult = DialogResult.None;
					return;
				}

				// If unmodified, this should be blank
				SaveProjectionParameters();

				ini1.SyncDiskToMatchCurrentControls();
			}
			catch(Exception exc)
			{
				if(exc.Message.Length > 0)
					MessageBox.Show(exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The error state is cleared so that the next OK attempt does not fail on a
				// leftover error.
				CSYS.iClearErrAP();
				DialogResult = DialogResult.None;
			}
		}

		private void fileEditControlInput_FileTextChanged(object sender, System.EventArgs e)
		{
			LoadInputProjection();
		}

		private bool IsGetVoxelInProjectedCS(string file)
		{
			bool returnValue = false;

			using (CIPJ ipj = CIPJ.Create())
			{
				using (CVOX vox = CVOX.Create(file))
				{
					vox.GetIPJ(ipj);
					returnValue = (1 == ipj.iSourceType());
				}
			}

			return returnValue;
		}

		private void buttonControlModify_Click(object sender, System.EventArgs e)
		{
			using (CoordSysWizardMain cswMain = new CoordSysWizardMain())
			{
				string vname = Path.GetFileName(fileEditControlOutput.strFilePath());

				if (string.IsNullOrEmpty(vname))
					vname = _("Not yet defined");

				using (CIPJ ipj = CIPJ.Create())
				{
					ipj.SetGXF(projection, datum, method, unit, localTransform);

					// The IPJ is filled from the current fields first, so the wizard opens on the
					// present choice. The fields are replaced only when the wizard returns true.
					if (cswMain.bRun(ipj, true, 2, _("Output Voxel"), vname))
					{
						// retrieve selected IPJ
						ipj.IGetGXF(ref projection, ref datum, ref method, ref unit, ref localTransform);
						updateOutputProjection();
					}
				}
			}	
		}

		private void fileEditControlOutput_FileTextChanged(object sender, System.EventArgs e)
		{
			string voxel = fileEditControlOutput.strFilePath();

			// Ignore empty filenames
			if (string.IsNullOrEmpty(voxel))
				return;

			// When the input voxel is selected, it should load from that,
			// It might load from the output then as the last step though
			// if the output voxel has been set, load from that file instead.
			LoadOutputProjectionIfProjectedCS();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprojectVoxel));
            Ixritra.GX.Controls.StringParameter stringParameterInput = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameterOutput = new Ixritra.GX.Controls.StringParameter();
            this.components = new System.ComponentModel.Container();
            this.fileEditControlInput = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditControlOutput = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.groupBoxControlInput = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlUnitsIn = new Ixritra.GX.Controls.LabelControl();
            this.editStringControlUnitsIn = new Ixritra.GX.Controls.EditStringControl();
            this.labelControlCSIn = new Ixritra.GX.Controls.LabelControl();
            this.editStringControlCSIn = new Ixritra.GX.Controls.EditStringControl();
            this.labelControlInput = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControlOutput = new Ixritra.GX.Controls.GroupBoxControl();
            this.labelControlUnitsOut = new Ixritra.GX.Controls.LabelControl();
            this.editStringControlUnitsOut = new Ixritra.GX.Controls.EditStringControl();
            this.labelControlCSOut = new Ixritra.GX.Controls.LabelControl();
            this.editStringControlCSOut = new Ixritra.GX.Controls.EditStringControl();
            this.labelControlOutput = new Ixritra.GX.Controls.LabelControl();
            this.buttonControlModify = new Ixritra.GX.Controls.ButtonControl();
            this.ini1 = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControlInput.SuspendLayout();
            this.groupBoxControlOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlInput
            // 
            resources.ApplyResources(this.fileEditControlInput, "fileEditControlInput");
            this.fileEditControlInput.ErrorProviderBuddy = null;
            this.fileEditControlInput.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel,
        Ixritra.GX.Controls.Helpers.FileFilters.VoxelVector};
            this.fileEditControlInput.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalSingle;
            this.fileEditControlInput.Name = "fileEditControlInput";
            this.fileEditControlInput.FileTextChanged += new System.EventHandler(this.fileEditControlInput_FileTextChanged);
            // 
            // fileEditControlOutput
            // 
            resources.ApplyResources(this.fileEditControlOutput, "fileEditControlOutput");
            this.fileEditControlOutput.ErrorProviderBuddy = null;
            this.fileEditControlOutput.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.fileEditControlOutput.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Voxel};
            this.fileEditControlOutput.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalSingle;
            this.fileEditControlOutput.Name = "fileEditControlOutput";
            this.fileEditControlOutput.FileTextChanged += new System.EventHandler(this.fileEditControlOutput_FileTextChanged);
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
            // groupBoxControlInput
            // 
            resources.ApplyResources(this.groupBoxControlInput, "groupBoxControlInput");
            this.groupBoxControlInput.Controls.Add(this.labelControlUnitsIn);
            this.groupBoxControlInput.Controls.Add(this.labelControlCSIn);
            this.groupBoxControlInput.Controls.Add(this.labelControlInput);
            this.groupBoxControlInput.Controls.Add(this.editStringControlUnitsIn);
            this.groupBoxControlInput.Controls.Add(this.editStringControlCSIn);
            this.groupBoxControlInput.Controls.Add(this.fileEditControlInput);
            this.groupBoxControlInput.Name = "groupBoxControlInput";
            this.groupBoxControlInput.TabStop = false;
            // 
            // labelControlUnitsIn
            // 
            resources.ApplyResources(this.labelControlUnitsIn, "labelControlUnitsIn");
            this.labelControlUnitsIn.BuddyControl = this.editStringControlUnitsIn;
            this.labelControlUnitsIn.Name = "labelControlUnitsIn";
            // 
            // editStringControlUnitsIn
            // 
            resources.ApplyResources(this.editStringControlUnitsIn, "editStringControlUnitsIn");
            this.editStringControlUnitsIn.DefaultValue = "";
            this.editStringControlUnitsIn.ErrorProviderBuddy = null;
            this.editStringControlUnitsIn.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalSingle;
            this.editStringControlUnitsIn.Name = "editStringControlUnitsIn";
            this.editStringControlUnitsIn.ReadOnly = true;
            this.editStringControlUnitsIn.Required = false;
            this.editStringControlUnitsIn.UsePasswordChars = false;
            // 
            // labelControlCSIn
            // 
            resources.ApplyResources(this.labelControlCSIn, "labelControlCSIn");
            this.labelControlCSIn.BuddyControl = this.editStringControlCSIn;
            this.labelControlCSIn.Name = "labelControlCSIn";
            // 
            // editStringControlCSIn
            // 
            resources.ApplyResources(this.editStringControlCSIn, "editStringControlCSIn");
            this.editStringControlCSIn.DefaultValue = "";
            this.editStringControlCSIn.ErrorProviderBuddy = null;
            this.editStringControlCSIn.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalSingle;
            this.editStringControlCSIn.Name = "editStringControlCSIn";
            this.editStringControlCSIn.ReadOnly = true;
            this.editStringControlCSIn.Required = false;
            this.editStringControlCSIn.UsePasswordChars = false;
            // 
            // labelControlInput
            // 
            resources.ApplyResources(this.labelControlInput, "labelControlInput");
            this.labelControlInput.BuddyControl = this.fileEditControlInput;
            this.labelControlInput.Name = "labelControlInput";
            // 
            // groupBoxControlOutput
            // 
            resources.ApplyResources(this.groupBoxControlOutput, "groupBoxControlOutput");
            this.groupBoxControlOutput.Controls.Add(this.labelControlUnitsOut);
            this.groupBoxControlOutput.Controls.Add(this.labelControlCSOut);
            this.groupBoxControlOutput.Controls.Add(this.labelControlOutput);
            this.groupBoxControlOutput.Controls.Add(this.buttonControlModify);
            this.groupBoxControlOutput.Controls.Add(this.editStringControlUnitsOut);
            this.groupBoxControlOutput.Controls.Add(this.editStringControlCSOut);
            this.groupBoxControlOutput.Controls.Add(this.fileEditControlOutput);
            this.groupBoxControlOutput.Name = "groupBoxControlOutput";
            this.groupBoxControlOutput.TabStop = false;
            // 
            // labelControlUnitsOut
            // 
            resources.ApplyResources(this.labelControlUnitsOut, "labelControlUnitsOut");
            this.labelControlUnitsOut.BuddyControl = this.editStringControlUnitsOut;
            this.labelControlUnitsOut.Name = "labelControlUnitsOut";
            // 
            // editStringControlUnitsOut
            // 
            resources.ApplyResources(this.editStringControlUnitsOut, "editStringControlUnitsOut");
            this.editStringControlUnitsOut.DefaultValue = "";
            this.editStringControlUnitsOut.ErrorProviderBuddy = null;
            this.editStringControlUnitsOut.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalSingle;
            this.editStringControlUnitsOut.Name = "editStringControlUnitsOut";
            this.editStringControlUnitsOut.ReadOnly = true;
            this.editStringControlUnitsOut.Required = false;
            this.editStringControlUnitsOut.UsePasswordChars = false;
            // 
            // labelControlCSOut
            // 
            resources.ApplyResources(this.labelControlCSOut, "labelControlCSOut");
            this.labelControlCSOut.BuddyControl = this.editStringControlCSOut;
            this.labelControlCSOut.Name = "labelControlCSOut";
            // 
            // editStringControlCSOut
            // 
            resources.ApplyResources(this.editStringControlCSOut, "editStringControlCSOut");
            this.editStringControlCSOut.DefaultValue = "";
            this.editStringControlCSOut.ErrorProviderBuddy = null;
            this.editStringControlCSOut.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalSingle;
            this.editStringControlCSOut.Name = "editStringControlCSOut";
            this.editStringControlCSOut.ReadOnly = true;
            this.editStringControlCSOut.Required = false;
            this.editStringControlCSOut.UsePasswordChars = false;
            // 
            // labelControlOutput
            // 
            resources.ApplyResources(this.labelControlOutput, "labelControlOutput");
            this.labelControlOutput.BuddyControl = this.fileEditControlOutput;
            this.labelControlOutput.Name = "labelControlOutput";
            // 
            // buttonControlModify
            // 
            resources.ApplyResources(this.buttonControlModify, "buttonControlModify");
            this.buttonControlModify.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlModify.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.HorizontalSingle;
            this.buttonControlModify.Name = "buttonControlModify";
            this.buttonControlModify.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlModify.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlModify.UseVisualStyleBackColor = true;
            this.buttonControlModify.Click += new System.EventHandler(this.buttonControlModify_Click);
            // 
            // ini1
            // 
            this.ini1.ContainerControl = this;
            this.ini1.GroupName = "VOXEL_REPROJECT";
            this.ini1.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini1.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini1.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameterInput.BuddyControl = this.fileEditControlInput;
            stringParameterInput.DefaultValue = "";
            stringParameterInput.HelpDescription = "(none)";
            stringParameterInput.Name = "INPUT";
            stringParameterOutput.BuddyControl = this.fileEditControlOutput;
            stringParameterOutput.DefaultValue = "";
            stringParameterOutput.HelpDescription = "(none)";
            stringParameterOutput.Name = "OUTPUT";
            this.ini1.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterInput,
        stringParameterOutput};
            // 
            // ReprojectVoxel
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.groupBoxControlOutput);
            this.Controls.Add(this.groupBoxControlInput);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_VoxUtils_ReprojectVoxel";
            this.Name = "ReprojectVoxel";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControlInput.ResumeLayout(false);
            this.groupBoxControlInput.PerformLayout();
            this.groupBoxControlOutput.ResumeLayout(false);
            this.groupBoxControlOutput.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
