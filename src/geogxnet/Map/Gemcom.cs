/*
 * Imports a Gemcom file into a map, either in 2D (BT2 files only, into the current map's "*Data"
 * view or a newly created map) or in 3D (BT2, BPR or BPR2 files, into the current 3D view). Run2D
 * or Run sets m_b3D and then calls RunInternal, which calls InitializeForm to adapt the controls,
 * shows the dialog or loads the controls from saved settings, and then calls Execute. The ini
 * component ties each control to a value in the "GEMCOM" settings group, and Execute reads NEWMAP,
 * 3D, VIEW3DNAME and MODELS back from that group. Validation runs both on the OK click and again
 * at the start of Execute, so it must tolerate being called twice.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Ixritra.Desktop.GXNet;
using Ixritra.GX.CoordSysWizard;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Map
{
	/// <summary>
	/// Gemcom import dialog.
	/// </summary>
	[TranslationAttribute("core", "GX/Map")]
	public class Gemcom : BaseForm
	{
		/// <summary>
		/// Set by Run or Run2D before InitializeForm, and it picks the layout and the validation
		/// branch; in a non-interactive Execute it is overwritten from the saved GEMCOM/3D setting.
		/// </summary>
		private bool m_b3D;
		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private LabelControl label_InputFile;
		private FileEditControl fileEdit_InputFile;
		private GroupBoxControl gbMapDetailsNewMap;
		private LabelControl label_MapScale;
		private EditRealControl editReal_MapScale;
		private LabelControl label_MapName;
		private FileEditControl fileEdit_MapName;
		private INI ini;
		private RadioButtonControl radioButtonControl_NSSectionView;
		private RadioButtonControl radioButtonControl_EWSectionView;
		private RadioButtonControl radioButtonControl_PlanView;
		private RadioButtonControl radioButtonControl_UseCurrentMap;
		private RadioButtonControl radioButtonControl_CreateNewMap;
		/// <summary>
		/// Cleared once the user agrees to overwrite an existing map, or at once when not
		/// interactive, so the revalidation in Execute does not ask the same question again.
		/// </summary>
		private bool m_bDoMapExistenceCheck = true;
		
		#region Constructors & Destructors

    /// <summary>
    /// Constructor
    /// </summary>
    public Gemcom()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
		}

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="pGeo">The geo pointer.</param>
    public Gemcom( IntPtr pGeo ) : base( pGeo ) 
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
    }

    /// <summary>
    /// Disposes this instance.
    /// </summary>
    /// <param name="disposing">if true [disposing].</param>
    protected override void Dispose( bool disposing )
		{
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }
		#endregion
 
		#region Framework Generated Code
		
		/// <summary>
		/// The control changes sit between StartGrowFormDuringTranslation and
		/// EndGrowFormDuringTranslation so the form can resize around translated text, and the
		/// 3D/2D branch must run after base.InitializeForm.
		/// </summary>
		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();

			TranslateControls();
			base.InitializeForm();

			if (m_b3D)
			{
				// Removes the height taken by the hidden controls, from the top of CreateNewMap
				// down to the button panel, plus one pixel; e.g. with the panel top at 200 and the
				// radio top at 40 the form shrinks by 161.
				Height -= m_panelButtons.Top - radioButtonControl_CreateNewMap.Top + 1;
				// Checked before hiding so the NEWMAP value saved from the radio pair is "current
				// map"; Execute then reads NEWMAP as zero and applies the working projection to
				// the 3D view.
				radioButtonControl_UseCurrentMap.Checked = true;
				radioButtonControl_CreateNewMap.Visible = false;
				radioButtonControl_UseCurrentMap.Visible = false;
				gbMapDetailsNewMap.Visible = false;
				radioButtonControl_NSSectionView.Visible = false;
				radioButtonControl_EWSectionView.Visible = false;
				radioButtonControl_PlanView.Visible = false;
				label_MapName.Visible = false;
				fileEdit_MapName.Visible = false;
				label_MapScale.Visible = false;
				editReal_MapScale.Visible = false;
				fileEdit_MapName.Enabled = false;

				FileFilters[] fileFilters = { FileFilters.GemcomBT2, FileFilters.GemcomBPR, FileFilters.GemcomBPR2 };
				this.fileEdit_InputFile.Filters = fileFilters;
			}
			else
			{
				// With no current map, only "create new map" can work, so it is forced and the
				// other choice is disabled.
				if (CEMAP.iHaveCurrent() == 0)
				{
					this.radioButtonControl_CreateNewMap.Checked = true;
					this.radioButtonControl_UseCurrentMap.Enabled = false;
				}
				// Only BT2 is offered in 2D, and the title is changed to match.
				FileFilters[] fileFilters = { FileFilters.GemcomBT2 };
				this.fileEdit_InputFile.Filters = fileFilters;
				this.Text = _("Gemcom BT2 Import");
			}

			this.EndGrowFormDuringTranslation();
		}


    /// <summary>
    /// Validate against the ini.
    /// </summary>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool bValid = true;

      // On failure for any control, we still will do all the
      // rest of the sub sequent controls.
      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
      {
        bValid = false;
      }

      // When the base check fails, the map checks are skipped and false is returned.
      if (bValid)
      {
        // A new-map name is read in lower case; an existing file needs confirmation, and a missing
        // one gets ".map" appended, e.g. "C:\Maps\Area" becomes "c:\maps\area.map".
        if (!m_b3D && radioButtonControl_CreateNewMap.Checked)
        {
          // Ixritra map name check
          string strMapFileName = this.fileEdit_MapName.strFilePath().ToLower();
          if (File.Exists(strMapFileName))
          {
            // Do a map existence check if not doing so already.
            if (m_bDoMapExistenceCheck)
            {
              // Ask user for confirmation.
              if (1 == CSYS.iInteractive() &&
                DialogResult.No == MessageBox.Show(string.Format(_("{0} already exists. Overwrite it?"), strMapFileName), _("Gemcom Import"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                bValid = false;
              else // Dialog validation doesn't trigger any more.
                m_bDoMapExistenceCheck = false;
            }
          }
          else
          {
            // If the map file extension is not ".map", append it.
            if (!Path.GetExtension(strMapFileName).Equals(".map"))
            {
              fileEdit_MapName.SetFilePath(string.Format("{0}.map", strMapFileName));
            }
          }
        }
        else
        {
          // Covers 3D and "use current map"; only the 2D case needs a "*Data" view, and the map is
          // unlocked in finally even if the view check throws.
          CEMAP cEMAP = null;
          CMAP cMAP = null;

          try
          {
            if (!m_b3D)
            {
              cEMAP = CEMAP.Current();
              cMAP = cEMAP.Lock();
              if (cMAP.iExistView("*Data") == 0)
              {
                if (1 == CSYS.iInteractive())
                  MessageBox.Show(_("The current map does not contain a \"Data\" view."), _("Gemcom Import"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                bValid = false;
              }
            }
          }
          finally
          {
            if (null != cEMAP) cEMAP.UnLock();
            if (null != cMAP) cMAP.Dispose();
          }

        }

      }
      return bValid;
    }

    [CGXAttribute("")]
    public void Run2D()
		{
			m_b3D = false;
			RunInternal();
		}

    [CGXAttribute("")]
    public void Run()
		{
			m_b3D = true;
			RunInternal();
		}

		/// <summary>
		/// Non-interactive runs skip the dialog, and RefreshControls fills the controls from saved
		/// settings, so dr stays OK and Execute runs. An ApplicationException with an empty message
		/// counts as a cancel, and any other exception aborts.
		/// </summary>
		public void RunInternal()
		{
			DialogResult dr = System.Windows.Forms.DialogResult.OK;
			try
			{
				this.InitializeForm();

				if (CSYS.iInteractive() != 0)
                    dr = ShowDialog();
				else
					this.ini.RefreshControls();
			}
			catch (System.ApplicationException ex)
			{
				if (ex.Message.Length > 0)
				{
					CSYS.Abort(ex.Message);
				}
				else
				{
					dr = DialogResult.Cancel;
				}
			}

			catch (System.Exception ex)
			{
				CSYS.Abort(CreateGXFailureMessage(ex.Message));
			}

			if (dr == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (System.Exception ex)
				{
					if (ex.Message.Length > 0)
					{
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// The ini bindings map CreateNewMap/UseCurrentMap (EnumValue 1/0) to NEWMAP, and
		/// PlanView/EWSectionView/NSSectionView (0/1/2) to NEWMAPDETAILSMODE. They also map the
		/// scale to MAPSCALE, the input file to INPUTFILE and the map file to MAPNAME.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gemcom));
			IntParameter intParameter1 = new IntParameter();
			IntParameter intParameter2 = new IntParameter();
			RealParameter realParameter1 = new RealParameter();
			StringParameter stringParameter1 = new StringParameter();
			StringParameter stringParameter2 = new StringParameter();
			this.radioButtonControl_CreateNewMap = new RadioButtonControl();
			this.radioButtonControl_PlanView = new RadioButtonControl();
			this.editReal_MapScale = new EditRealControl();
			this.fileEdit_InputFile = new FileEditControl();
			this.fileEdit_MapName = new FileEditControl();
			this.m_panelButtons = new PanelControl();
			this.m_btnOK = new ButtonControl();
			this.m_btnCancel = new ButtonControl();
			this.label_InputFile = new LabelControl();
			this.gbMapDetailsNewMap = new GroupBoxControl();
			this.radioButtonControl_NSSectionView = new RadioButtonControl();
			this.label_MapScale = new LabelControl();
			this.radioButtonControl_EWSectionView = new RadioButtonControl();
			this.label_MapName = new LabelControl();
			this.ini = new INI(this.components);
			this.radioButtonControl_UseCurrentMap = new RadioButtonControl();
			this.m_panelButtons.SuspendLayout();
			this.gbMapDetailsNewMap.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonControl_CreateNewMap
			// 
			resources.ApplyResources(this.radioButtonControl_CreateNewMap, "radioButtonControl_CreateNewMap");
			this.radioButtonControl_CreateNewMap.Checked = true;
			this.radioButtonControl_CreateNewMap.EnumValue = 1;
			this.radioButtonControl_CreateNewMap.ErrorProviderBuddy = null;
			this.radioButtonControl_CreateNewMap.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.NoGrow;
			this.radioButtonControl_CreateNewMap.MaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_CreateNewMap.MinimumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_CreateNewMap.Name = "radioButtonControl_CreateNewMap";
			this.radioButtonControl_CreateNewMap.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_CreateNewMap.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_CreateNewMap.CheckedChanged += new System.EventHandler(this.NewOrCurrentMap_CheckedChanged);
			// 
			// radioButtonControl_PlanView
			// 
			resources.ApplyResources(this.radioButtonControl_PlanView, "radioButtonControl_PlanView");
			this.radioButtonControl_PlanView.Checked = true;
			this.radioButtonControl_PlanView.EnumValue = 0;
			this.radioButtonControl_PlanView.ErrorProviderBuddy = null;
			this.radioButtonControl_PlanView.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.NoGrow;
			this.radioButtonControl_PlanView.MaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_PlanView.MinimumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_PlanView.Name = "radioButtonControl_PlanView";
			this.radioButtonControl_PlanView.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_PlanView.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// editReal_MapScale
			// 
			resources.ApplyResources(this.editReal_MapScale, "editReal_MapScale");
			this.editReal_MapScale.ButtonImage = null;
			this.editReal_MapScale.DefaultValue = -1E+32D;
			this.editReal_MapScale.ErrorProviderBuddy = null;
			this.editReal_MapScale.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
			this.editReal_MapScale.MaximumLength = 32767;
			this.editReal_MapScale.MaximumValue = -1E+32D;
			this.editReal_MapScale.MinimumValue = -1E+32D;
			this.editReal_MapScale.Name = "editReal_MapScale";
			this.editReal_MapScale.Required = false;
			// 
			// fileEdit_InputFile
			// 
			resources.ApplyResources(this.fileEdit_InputFile, "fileEdit_InputFile");
			this.fileEdit_InputFile.ErrorProviderBuddy = null;
			this.fileEdit_InputFile.FileMustExist = FileMustExistEnum.Yes;
			this.fileEdit_InputFile.Filters = new FileFilters[1];
			this.fileEdit_InputFile.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
			this.fileEdit_InputFile.Name = "fileEdit_InputFile";
			this.fileEdit_InputFile.FileTextChanged += new System.EventHandler(this.fileEdit_InputFile_FileTextChanged);
			this.fileEdit_InputFile.Load += new System.EventHandler(this.fileEdit_InputFile_Load);
			// 
			// fileEdit_MapName
			// 
			resources.ApplyResources(this.fileEdit_MapName, "fileEdit_MapName");
			this.fileEdit_MapName.ErrorProviderBuddy = null;
			this.fileEdit_MapName.FileMustExist = FileMustExistEnum.No;
			this.fileEdit_MapName.Filters = new FileFilters[] { FileFilters.Map };
			this.fileEdit_MapName.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.Grow;
			this.fileEdit_MapName.Name = "fileEdit_MapName";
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
			this.m_btnOK.BuddyControl = null;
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
			this.m_btnCancel.BuddyControl = null;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// label_InputFile
			// 
			this.label_InputFile.BuddyControl = this.fileEdit_InputFile;
			resources.ApplyResources(this.label_InputFile, "label_InputFile");
			this.label_InputFile.Name = "label_InputFile";
			// 
			// gbMapDetailsNewMap
			// 
			resources.ApplyResources(this.gbMapDetailsNewMap, "gbMapDetailsNewMap");
			this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_NSSectionView);
			this.gbMapDetailsNewMap.Controls.Add(this.label_MapScale);
			this.gbMapDetailsNewMap.Controls.Add(this.editReal_MapScale);
			this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_EWSectionView);
			this.gbMapDetailsNewMap.Controls.Add(this.label_MapName);
			this.gbMapDetailsNewMap.Controls.Add(this.radioButtonControl_PlanView);
			this.gbMapDetailsNewMap.Controls.Add(this.fileEdit_MapName);
			this.gbMapDetailsNewMap.Name = "gbMapDetailsNewMap";
			this.gbMapDetailsNewMap.TabStop = false;
			// 
			// radioButtonControl_NSSectionView
			// 
			resources.ApplyResources(this.radioButtonControl_NSSectionView, "radioButtonControl_NSSectionView");
			this.radioButtonControl_NSSectionView.EnumValue = 2;
			this.radioButtonControl_NSSectionView.ErrorProviderBuddy = null;
			this.radioButtonControl_NSSectionView.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.NoGrow;
			this.radioButtonControl_NSSectionView.MaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_NSSectionView.MinimumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_NSSectionView.Name = "radioButtonControl_NSSectionView";
			this.radioButtonControl_NSSectionView.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_NSSectionView.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// label_MapScale
			// 
			this.label_MapScale.BuddyControl = this.editReal_MapScale;
			resources.ApplyResources(this.label_MapScale, "label_MapScale");
			this.label_MapScale.Name = "label_MapScale";
			// 
			// radioButtonControl_EWSectionView
			// 
			resources.ApplyResources(this.radioButtonControl_EWSectionView, "radioButtonControl_EWSectionView");
			this.radioButtonControl_EWSectionView.EnumValue = 1;
			this.radioButtonControl_EWSectionView.ErrorProviderBuddy = null;
			this.radioButtonControl_EWSectionView.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.NoGrow;
			this.radioButtonControl_EWSectionView.MaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_EWSectionView.MinimumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_EWSectionView.Name = "radioButtonControl_EWSectionView";
			this.radioButtonControl_EWSectionView.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_EWSectionView.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// label_MapName
			// 
			this.label_MapName.BuddyControl = this.fileEdit_MapName;
			resources.ApplyResources(this.label_MapName, "label_MapName");
			this.label_MapName.Name = "label_MapName";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "GEMCOM";
			this.ini.GSColorParameters = new GSColorParameter[0];
			intParameter1.BuddyControl = this.radioButtonControl_CreateNewMap;
			intParameter1.DefaultValue = 1;
			intParameter1.HelpDescription = "(none)";
			intParameter1.Name = "NEWMAP";
			intParameter2.BuddyControl = this.radioButtonControl_PlanView;
			intParameter2.DefaultValue = 0;
			intParameter2.HelpDescription = "(none)";
			intParameter2.Name = "NEWMAPDETAILSMODE";
			this.ini.IntParameters = new IntParameter[] { intParameter1, intParameter2 };
			realParameter1.BuddyControl = this.editReal_MapScale;
			realParameter1.DefaultValue = -1E+32D;
			realParameter1.HelpDescription = "(none)";
			realParameter1.Name = "MAPSCALE";
			this.ini.RealParameters = new RealParameter[] { realParameter1 };
			stringParameter1.BuddyControl = this.fileEdit_InputFile;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "INPUTFILE";
			stringParameter2.BuddyControl = this.fileEdit_MapName;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "MAPNAME";
			this.ini.StringParameters = new StringParameter[] { stringParameter1, stringParameter2 };
			// 
			// radioButtonControl_UseCurrentMap
			// 
			resources.ApplyResources(this.radioButtonControl_UseCurrentMap, "radioButtonControl_UseCurrentMap");
			this.radioButtonControl_UseCurrentMap.EnumValue = 0;
			this.radioButtonControl_UseCurrentMap.ErrorProviderBuddy = null;
			this.radioButtonControl_UseCurrentMap.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.NoGrow;
			this.radioButtonControl_UseCurrentMap.MaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_UseCurrentMap.MinimumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_UseCurrentMap.Name = "radioButtonControl_UseCurrentMap";
			this.radioButtonControl_UseCurrentMap.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.radioButtonControl_UseCurrentMap.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// Gemcom
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.radioButtonControl_UseCurrentMap);
			this.Controls.Add(this.radioButtonControl_CreateNewMap);
			this.Controls.Add(this.label_InputFile);
			this.Controls.Add(this.fileEdit_InputFile);
			this.Controls.Add(this.gbMapDetailsNewMap);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "selrivan.Ixritra_GX_Map_Gemcom";
			this.Name = "Gemcom";
			this.m_panelButtons.ResumeLayout(false);
			this.gbMapDetailsNewMap.ResumeLayout(false);
			this.gbMapDetailsNewMap.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

 		#region Executor
		
		/// <summary>
		/// Creates the GIS reader, resolves the model selection and projection, and settles the
		/// 2D/3D mode. It then opens or creates the target map and draws the file into a new group
		/// in the chosen view.
		/// </summary>
		private void Execute()
		{

			string strError = string.Empty; 
			// In non-interactive runs this is the only validation, so errors abort here instead of
			// showing in the dialog.
			if (!this.bValidateDialog(ref strError, false /*Show Errors in Dialog*/))
				CSYS.Abort(strError);

			CEMAP cEMAP = null;               // CEMAP object of the native map.
			CMAP cNativeMap = null;           // CMAP object of the native map.
			CMVIEW m_CMVIEWNativeView = null; // CMVIEW object of the native view.
			CIPJ pj = null;
			CGIS cGIS = null;

			try
			{
				string strInputFile = string.Empty;
				string strView3DName = string.Empty;
				fileEdit_InputFile.GetFilePath(ref strInputFile);
				cGIS = CGIS.Create( strInputFile, "", 6 /*GIS_SUBTYPE_GEMCOM_BT2*/);
				CSYS.Progress(1);
				string strProgress = string.Format(_("Importing {0}"), strInputFile );
				CSYS.ProgName(strProgress, 1);

				string strExtension = string.Empty;
				// The extension is compared here without a leading dot ("BPR"), unlike the
				// Path.GetExtension check in ChangeFileTypes.
				CSTR.IFileNamePart(strInputFile, ref strExtension, 1);

				if ( strExtension.ToUpper().Equals("BPR") || strExtension.ToUpper().Equals("BPR2") )
				{		
					CLST cLMODEL = CLST.Create(256);
					cGIS.GetBPRModelsLST(strInputFile, cLMODEL);

					CLST cLSelection = CLST.Create(256);
					string strselectedModelsString = string.Empty;

					// Do model selection in gui.
					if ( CSYS.iInteractive() == 1 )
					{
					
						// Get user to select models to translate in gui.
						if( CGUI.iTwoPanelSelection( cLMODEL, cLSelection, _("Select block models for import")) == 1 ) // 0 -- OK 1 -- Cancel
						{						
							CSYS.Cancel();	// user hit cancel
						}

						// Put results in csv setting for reuse later.
						cLSelection.IConvertToCSVString(ref strselectedModelsString);
						// Saved as CSV so a later non-interactive run can pick the same models by
						// name.
						CSYS.SetString( "GEMCOM", "MODELS", strselectedModelsString );
					}
					else		// Non-interactive mode, read settings variable.
					{
						CSYS.GtString( "GEMCOM", "MODELS", ref strselectedModelsString );
						cLMODEL.SelectCSVStringItems( strselectedModelsString, cLSelection );

						// If no saved names match the models in the file, the import aborts
						// instead of loading nothing.
						if ( cLSelection.iSize() == 0 )
						{
							CSYS.Abort(_("No models were selected for import."));
						}
					}

					// Add results to GIS object for import.
					cGIS.SetLST( cLSelection );
				}

				pj = cGIS.GetIPJ();

				// Unknown projection
				if ( pj.iSourceType() == 4 /*kCOORD_UNKNOWN*/ )
				{	
					using (Ixritra.GX.CoordSysWizard.CoordSysWizardMain coordSysWizard = new Ixritra.GX.CoordSysWizard.CoordSysWizardMain())
					{
						if (coordSysWizard.bRun(pj, true, 0, "Gemcom", Path.GetFileName(strInputFile)))
						{
							cGIS.SetIPJ(pj);
						}
					}
				}

				// Interactive runs record the 3D flag and current 3D view name. Non-interactive
				// runs read them back, and a value of 0 or -2147483647 means 2D.
				if (CSYS.iInteractive() != 0)
				{
					if (m_b3D)
					{
						cEMAP = CEMAP.Current();
						CSYS.SetInt("GEMCOM", "3D", 1);
						cEMAP.IGet3DViewName(ref strView3DName);
						CSYS.SetString("GEMCOM", "VIEW3DNAME", strView3DName);
					}
					else
					{
						CSYS.SetInt("GEMCOM", "3D", 0);
					}
				}
				else
				{
					int iParameterValue = CSYS.iGetInt("GEMCOM", "3D");
					m_b3D = iParameterValue != -2147483647 && iParameterValue != 0;
					if ( m_b3D )
					{
						CSYS.GtString("GEMCOM", "VIEW3DNAME", ref strView3DName);
					}
				}

				bool bNewMap = (0 != CSYS.iGetInt("GEMCOM", "NEWMAP"));

				if (!m_b3D)
				{
					if (bNewMap)
					{
						string strMapFileName = fileEdit_MapName.strFilePath();
						// An existing map file is unloaded if open and deleted, so CreateMap2D
						// writes a fresh map under that name.
						if (1 == CSYS.iFileExist(strMapFileName))
						{
							if (1 == CEMAP.iLoaded(strMapFileName))
							{
								CEMAP.UnLoad(strMapFileName);
							}
							CSYS.iDeleteFile(strMapFileName);
						}

						int iMapDetailsMode = 0 /*plan view*/;
						// A section mode counts only if its radio is both checked and enabled;
						// otherwise plan view (0) is used.
						if (radioButtonControl_EWSectionView.Checked && radioButtonControl_EWSectionView.Enabled)
						{
							iMapDetailsMode = 1 /*E-W section*/;
						}
						else if (radioButtonControl_NSSectionView.Checked && radioButtonControl_NSSectionView.Enabled)
						{
							iMapDetailsMode = 2 /*N-S section*/;
						}

						cGIS.CreateMap2D(strMapFileName, editReal_MapScale.dGetValue(), pj, iMapDetailsMode);
						cEMAP = CEMAP.Load(strMapFileName);
					}
				}

				// Reached for 3D runs that are not interactive and for "use current map"; in both
				// cases the current map is the target.
				if (null == cEMAP)
				{
					cEMAP = CEMAP.Current();
				}
				cNativeMap = cEMAP.Lock();

				{

					string strNativeViewName = string.Empty;
					if (m_b3D)
					{
						// The 3D view is opened by its saved name, and the import aborts if that
						// view is not 3D.
						m_CMVIEWNativeView = CMVIEW.Create(cNativeMap, strView3DName, 2);
						strNativeViewName = strView3DName;

						if (m_CMVIEWNativeView.iIsView3D() == 0)
						{
							CSYS.Abort(string.Format(_("Importing to 3D View '{0}' but it is not a 3D view"), strView3DName));
						}

					}
					else
					{
						m_CMVIEWNativeView = CMVIEW.Create(cNativeMap, "*Data", 2);
						m_CMVIEWNativeView.IGetName(ref strNativeViewName);
					}

					// A new map is already created with the file's projection, so only an existing
					// view gets it as the working projection.
					if (!bNewMap)
					{
						m_CMVIEWNativeView.SetWorkingIPJ(pj);
					}

					m_CMVIEWNativeView.GroupClipMode(1);
					string strGroupName = string.Empty;
					// The group name is built from the input file's base name, so each import
					// lands in its own group.
					CSTR.IGenGroupName("Gemcom", Path.GetFileNameWithoutExtension(fileEdit_InputFile.strFilePath()), "", ref strGroupName);
					m_CMVIEWNativeView.StartGroup(strGroupName, 1);

					cGIS.LoadMAP(m_CMVIEWNativeView);

					bool bWasView3D = false;
					if (1 == m_CMVIEWNativeView.iIsView3D())
					{
						bWasView3D = true;
					}

					// The view is released before the map is unlocked, and activation of a 3D view
					// happens only after the unlock.
					m_CMVIEWNativeView.Dispose();

					if (1 == cEMAP.iIsLocked())
					{
						cEMAP.UnLock();
					}

					if (1 == CSYS.iInteractive())
					{
						if (bWasView3D)
						{
							cEMAP.ActivateView(strNativeViewName);
						}
					}

					// Set to null so the finally block does not dispose these objects a second
					// time.
					cEMAP.Dispose();
					cEMAP = null;
					cNativeMap.Dispose();
					cNativeMap = null;
				}


			}
			catch (System.Exception ex)
			{
				if (ex.Message.Length > 0)
				{
					CSYS.Abort(ex.Message);
				}
			}
			finally
			{
				if (m_CMVIEWNativeView != null) m_CMVIEWNativeView.Dispose();
				// Releases whatever the try block left open, and unlocks only when both map
				// objects exist and the map is still locked.
				if (cEMAP != null && cNativeMap != null && 1 == cEMAP.iIsLocked()) cEMAP.UnLock();
				if (cNativeMap != null) cNativeMap.Dispose();
				if (cEMAP != null) cEMAP.Dispose();
				if (pj != null) pj.Dispose();
				if (cGIS != null) cGIS.Dispose();
			}
		}
		
		#endregion

 		#region Control Event Handlers

		/// <summary>
		/// Setting DialogResult to None keeps the dialog open after a failed validation or an
		/// exception. On success the controls are written to the settings before the dialog closes,
		/// and Execute reads them from there.
		/// </summary>
		private void m_btnOK_Click (object sender, System.EventArgs e)
		{
			try
			{
				if (!bValidateDialog())
				{
					this.DialogResult = DialogResult.None;
					return;
				}

				// 
				// Sync Disk to Controls since the Controls
				// could have changed if the user clicked Cancel.
				//
				this.ini.SyncDiskToMatchCurrentControls();
			}


			catch (System.Exception ex)
			{
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}

		}
    #endregion

    #region Control Event Handlers part 2

    /// <summary>
    /// The new-map details group is shown and usable only while "use current map" is unchecked.
    /// </summary>
    private void NewOrCurrentMap_CheckedChanged(object sender, EventArgs e)
    {
      gbMapDetailsNewMap.Enabled = !radioButtonControl_UseCurrentMap.Checked;
      gbMapDetailsNewMap.Visible = !radioButtonControl_UseCurrentMap.Checked;
    }

    /// <summary>
    /// BPR and BPR2 (in any case) can only go into the current map, so that choice is forced and
    /// "create new map" is disabled. Any other extension re-enables it. Called both on load and on
    /// every change to the file name.
    /// </summary>
    private void ChangeFileTypes()
    {
        string strInputFile = Path.GetExtension(fileEdit_InputFile.strFilePath());
        if (strInputFile.ToUpper().Equals(".BPR") || strInputFile.ToUpper().Equals(".BPR2"))
        {
            this.radioButtonControl_UseCurrentMap.Checked = true;
            this.radioButtonControl_CreateNewMap.Enabled = false;
        }
        else
        {
            this.radioButtonControl_CreateNewMap.Enabled = true;
        }
    }

    private void fileEdit_InputFile_Load(object sender, EventArgs e)
    {
        ChangeFileTypes();
    }

    private void fileEdit_InputFile_FileTextChanged(object sender, EventArgs e)
    {
        ChangeFileTypes();
    }
    #endregion
	}
}
