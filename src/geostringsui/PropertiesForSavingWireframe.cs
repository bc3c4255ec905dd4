/*
 * Shows a dialog that collects a surface file path and, optionally, a multi-patch feature class
 * name, stored as the SURFACEFILE and MULTIPATCHFEATURECLASSNAME settings of the
 * PROPERTIESFORSAVINGWIREFRAME group through the ini component. Run initializes the form and
 * suggests a name from the FEATURE setting. It then shows the dialog when interactive, or
 * refreshes the controls from the ini component when not. Clicking OK validates the name and
 * writes the controls to disk before the dialog closes. On OK, Execute clears the stored name if
 * the multi-patch box is unchecked; on cancel, both settings are cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace GeostringsUI
{
	/// <summary>
	/// Summary description for PropertiesForSavingWireframe.
	/// </summary>
	/// <noindex />
	[TranslationAttribute( "core", "Geostrings" )]
	public class PropertiesForSavingWireframe : BaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private PanelControl m_panelButtons;
		private ButtonControl okButton;
		private ButtonControl m_btnCancel;
		private LabelControl fileLabel;
		private FileEditControl surfaceFileBox;
		private INI ini;
		private EditStringControl multiPatchFeatureClassNameBox;
		private LabelControl multiPatchFeatureClassNameLabel;
		private CheckBoxControl multiPatchCheckBox;
		private GroupBoxControl multiPatchGroupBox;
		/// <summary>
		/// Filled from the FEATURE setting in InitializeForm, and stays empty until then; it is
		/// used to build the suggested name and to reject a name equal to the active feature.
		/// </summary>
		private string m_featureName = String.Empty;

		public PropertiesForSavingWireframe()
		{
			//
			// Required for Windows Forms
			//
			InitializeComponent();
		}

		public PropertiesForSavingWireframe( IntPtr pGeo )
			: base( pGeo )
		{
			//
			// Required for Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();
			base.InitializeForm();
			EndGrowFormDuringTranslation();

			// Suggest a name for the multi-patch feature class.
			CSYS.GtString( "PROPERTIESFORSAVINGWIREFRAME", "FEATURE", ref m_featureName );
			// Example: a feature named "roads" gives the suggestion "roads_wireframe".
			String featureClassName = String.Format( "{0}_wireframe", m_featureName );
			this.multiPatchFeatureClassNameBox.SetCurrentValue( featureClassName );
		}

		public override bool bValidateDialog( ref string strINIError, bool bUseErrorProvider )
		{
			bool bOK = true;

			// Call the function in our base class.
			if( !base.bValidateDialog( ref strINIError, bUseErrorProvider ) )
			{
				bOK = false;
			}

			// Check that the multipatch feature class in the GDB does not already exist, and
			// that the user did not give the same name as the active feature being wireframed.
			if( bOK &&
				this.multiPatchCheckBox.Checked )
			{
				ControlErrorProvider.SetError( this.multiPatchFeatureClassNameBox, String.Empty );
				String multiPatchFeatureClassName = this.multiPatchFeatureClassNameBox.CurrentValue();
				// Spaces become underscores and are written back to the box, so the user sees the
				// stored form; the checks then use a lowercase copy, e.g. "My Pit" shows as
				// "My_Pit" and is checked as "my_pit".
				multiPatchFeatureClassName = multiPatchFeatureClassName.Replace( ' ', '_' );
				this.multiPatchFeatureClassNameBox.SetCurrentValue( multiPatchFeatureClassName );
				multiPatchFeatureClassName = this.multiPatchFeatureClassNameBox.CurrentValue().ToLower();
				if( String.IsNullOrEmpty( multiPatchFeatureClassName ) )
				{
					ControlErrorProvider.SetError( this.multiPatchFeatureClassNameBox, _( "The name is required." ) );
					bOK = false;
				}
				else if( String.Compare( multiPatchFeatureClassName, m_featureName, true ) == 0 )
				{
					ControlErrorProvider.SetError( this.multiPatchFeatureClassNameBox, _( "The name must be different from the name of the active feature being wireframed." ) );
					bOK = false;
				}
				else if( multiPatchFeatureClassName.StartsWith( Ixritra.GX.Controls.Helpers.TranslateForm._n( "gdb_" ) ) ||
						multiPatchFeatureClassName.StartsWith( Ixritra.GX.Controls.Helpers.TranslateForm._n( "sde_" ) ) ||
						multiPatchFeatureClassName.StartsWith( Ixritra.GX.Controls.Helpers.TranslateForm._n( "delta_" ) ))
				{
					ControlErrorProvider.SetError( this.multiPatchFeatureClassNameBox, _( "The name cannot start with \"gdb_\", \"sde_\" or \"delta_\"." ) );
					bOK = false;
				}
				else if( CARCDH.iIsValidFeatureClassName( multiPatchFeatureClassName ) == 0 )
				{
					ControlErrorProvider.SetError( this.multiPatchFeatureClassNameBox, _( "This name is not valid." ) );
					bOK = false;
				}
			}

			return bOK;
		}

		/// <summary>
		/// Main body of the interactive section of this script.
		/// </summary>
		[CGXAttribute( "" )]
		public void Run()
		{
			DialogResult dialogResult = DialogResult.OK;

			try
			{
				InitializeForm();

				// When not interactive, no dialog is shown and dialogResult stays OK, so Execute
				// still runs.
				if( CSYS.iInteractive() != 0 )
				{
					dialogResult = ShowDialog();
				}
				else
				{
					this.ini.RefreshControls();
				}
			}
			catch( ApplicationException ex )
			{
				// An ApplicationException with an empty message is treated as a quiet cancel; any
				// other message aborts.
				if( ex.Message.Length > 0 )
				{
					CSYS.Abort( ex.Message );
				}
				else
				{
					dialogResult = DialogResult.Cancel;
				}
			}
			catch( Exception ex )
			{
				CSYS.Abort( CreateGXFailureMessage( ex.Message ) );
			}

			if( dialogResult == DialogResult.OK )
			{
				try
				{
					// Call programs to do the real work in this (interactive) method here:
					Execute();
				}
				catch( Exception ex )
				{
					if( ex.Message.Length > 0 )
					{
						if( CSYS.iInteractive() == 0 )
						{
							CSYS.Abort( ex.Message );
						}
						else
						{
							MessageBox.Show( ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand );
						}
						// This sets the form's DialogResult property, not the local dialogResult.
						DialogResult = DialogResult.Abort;
					}
					else
					{
						DialogResult = DialogResult.Cancel;
					}
				}
			}
			else
			{
				// On cancel both settings are blanked, so nothing left from an earlier run is
				// picked up.
				CSYS.SetString( "PROPERTIESFORSAVINGWIREFRAME", "SURFACEFILE", "" );
				CSYS.SetString( "PROPERTIESFORSAVINGWIREFRAME", "MULTIPATCHFEATURECLASSNAME", "" );
			}
		}

		private void Execute()
		{
			if( !this.multiPatchCheckBox.Checked )
			{
				// With the option off, the name is blanked even though the controls were already
				// written to disk.
				CSYS.SetString( "PROPERTIESFORSAVINGWIREFRAME", "MULTIPATCHFEATURECLASSNAME", "" );
			}
		}

		private void m_btnOK_Click( object sender, EventArgs e )
		{
			try
			{
				if( !bValidateDialog() )
				{
					// okButton carries DialogResult.OK, so resetting to None keeps the dialog open
					// after a failed check.
					DialogResult = DialogResult.None;
					return;
				}
				ini.SyncDiskToMatchCurrentControls();
			}
			catch( Exception ex )
			{
				// Display the error message, and clear it in the reference system so more error messages can be displayed:
				if( ex.Message.Length > 0 )
				{
					MessageBox.Show( ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand );
				}
				// Clears the pending error so later errors can still be shown.
				CSYS.iClearErrAP();
				DialogResult = DialogResult.None;
			}
		}

		private void multiPatchCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			// The group box starts enabled because the check box is checked in
			// InitializeComponent.
			this.multiPatchGroupBox.Enabled = this.multiPatchCheckBox.Checked;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support -- do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PropertiesForSavingWireframe ) );
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			this.surfaceFileBox = new Ixritra.GX.Controls.FileEditControl();
			this.multiPatchFeatureClassNameBox = new Ixritra.GX.Controls.EditStringControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.okButton = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.fileLabel = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI( this.components );
			this.multiPatchCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
			this.multiPatchFeatureClassNameLabel = new Ixritra.GX.Controls.LabelControl();
			this.multiPatchGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
			this.m_panelButtons.SuspendLayout();
			this.multiPatchGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// surfaceFileBox
			//
			resources.ApplyResources( this.surfaceFileBox, "surfaceFileBox" );
			this.surfaceFileBox.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.NO;
			this.surfaceFileBox.ErrorProviderBuddy = null;
			this.surfaceFileBox.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.NO;
			this.surfaceFileBox.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE;
			this.surfaceFileBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
																							Ixritra.GX.Controls.Helpers.FileFilters.ALL};
			this.surfaceFileBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SHIFT;
			this.surfaceFileBox.Name = "surfaceFileBox";
			//
			// multiPatchFeatureClassNameBox
			//
			this.multiPatchFeatureClassNameBox.DefaultValue = "";
			this.multiPatchFeatureClassNameBox.ErrorProviderBuddy = null;
			resources.ApplyResources( this.multiPatchFeatureClassNameBox, "multiPatchFeatureClassNameBox" );
			this.multiPatchFeatureClassNameBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SHIFT;
			this.multiPatchFeatureClassNameBox.Name = "multiPatchFeatureClassNameBox";
			this.multiPatchFeatureClassNameBox.Required = false;
			this.multiPatchFeatureClassNameBox.UsePasswordChars = false;
			//
			// m_panelButtons
			//
			resources.ApplyResources( this.m_panelButtons, "m_panelButtons" );
			this.m_panelButtons.Controls.Add( this.okButton );
			this.m_panelButtons.Controls.Add( this.m_btnCancel );
			this.m_panelButtons.Name = "m_panelButtons";
			//
			// okButton
			//
			resources.ApplyResources( this.okButton, "okButton" );
			this.okButton.BackColor = System.Drawing.SystemColors.Control;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SHIFT;
			this.okButton.MaximumSize = new System.Drawing.Size( 1000, 23 );
			this.okButton.MinimumSize = new System.Drawing.Size( 20, 23 );
			this.okButton.Name = "okButton";
			this.okButton.RealMaximumSize = new System.Drawing.Size( 1000, 23 );
			this.okButton.RealMinimumSize = new System.Drawing.Size( 20, 23 );
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler( this.m_btnOK_Click );
			//
			// m_btnCancel
			//
			resources.ApplyResources( this.m_btnCancel, "m_btnCancel" );
			this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SHIFT;
			this.m_btnCancel.MaximumSize = new System.Drawing.Size( 1000, 23 );
			this.m_btnCancel.MinimumSize = new System.Drawing.Size( 20, 23 );
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size( 1000, 23 );
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size( 20, 23 );
			this.m_btnCancel.UseVisualStyleBackColor = true;
			//
			// fileLabel
			//
			this.fileLabel.BuddyControl = this.surfaceFileBox;
			resources.ApplyResources( this.fileLabel, "fileLabel" );
			this.fileLabel.Name = "fileLabel";
			//
			// ini
			//
			this.ini.ContainerControl = this;
			this.ini.GroupName = "PROPERTIESFORSAVINGWIREFRAME";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = this.surfaceFileBox;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "SURFACEFILE";
			stringParameter2.BuddyControl = this.multiPatchFeatureClassNameBox;
			stringParameter2.DefaultValue = "";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "MULTIPATCHFEATURECLASSNAME";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
																					  stringParameter1,
																					  stringParameter2};
			//
			// multiPatchCheckBox
			//
			resources.ApplyResources( this.multiPatchCheckBox, "multiPatchCheckBox" );
			this.multiPatchCheckBox.Checked = true;
			this.multiPatchCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.multiPatchCheckBox.ErrorProviderBuddy = null;
			this.multiPatchCheckBox.MaximumSize = new System.Drawing.Size( 0, 0 );
			this.multiPatchCheckBox.MinimumSize = new System.Drawing.Size( 0, 0 );
			this.multiPatchCheckBox.Name = "multiPatchCheckBox";
			this.multiPatchCheckBox.RealMaximumSize = new System.Drawing.Size( 0, 0 );
			this.multiPatchCheckBox.RealMinimumSize = new System.Drawing.Size( 0, 0 );
			this.multiPatchCheckBox.CheckedChanged += new System.EventHandler( this.multiPatchCheckBox_CheckedChanged );
			//
			// multiPatchFeatureClassNameLabel
			//
			this.multiPatchFeatureClassNameLabel.BuddyControl = this.multiPatchFeatureClassNameBox;
			resources.ApplyResources( this.multiPatchFeatureClassNameLabel, "multiPatchFeatureClassNameLabel" );
			this.multiPatchFeatureClassNameLabel.Name = "multiPatchFeatureClassNameLabel";
			//
			// multiPatchGroupBox
			//
			this.multiPatchGroupBox.Controls.Add( this.multiPatchFeatureClassNameBox );
			this.multiPatchGroupBox.Controls.Add( this.multiPatchFeatureClassNameLabel );
			this.multiPatchGroupBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SHIFT;
			resources.ApplyResources( this.multiPatchGroupBox, "multiPatchGroupBox" );
			this.multiPatchGroupBox.Name = "multiPatchGroupBox";
			this.multiPatchGroupBox.TabStop = false;
			//
			// PropertiesForSavingWireframe
			//
			this.AcceptButton = this.okButton;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add( this.multiPatchCheckBox );
			this.Controls.Add( this.multiPatchGroupBox );
			this.Controls.Add( this.surfaceFileBox );
			this.Controls.Add( this.fileLabel );
			this.Controls.Add( this.m_panelButtons );
			this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_savewireframe";
			this.Name = "PropertiesForSavingWireframe";
			this.m_panelButtons.ResumeLayout( false );
			this.multiPatchGroupBox.ResumeLayout( false );
			this.multiPatchGroupBox.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
	}
}
