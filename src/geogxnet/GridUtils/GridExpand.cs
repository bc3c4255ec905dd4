/*
 * Collects an input grid path, an output grid path, a minimum fill percentage, X and Y expansion
 * counts and an output shape, then passes them to the engine's grid expansion. Run initializes the
 * form and shows it when interactive, or otherwise loads the stored settings into the controls. It
 * calls Execute only when the result is OK. Execute validates, maps the shape key to 1 or 0, opens
 * the input grid as an image, writes the expanded grid, and adds it to the project when
 * interactive. The INI component keeps every control tied to a stored setting under the group
 * GRIDXPND, and errors end in CSYS.Abort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GridUtils
{
	/// <summary>
	/// Dialog that expands a grid.
	/// </summary>
	[Translation("core", "GX/GRID")]
	public class GridExpand : BaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private Ixritra.GX.Controls.FileEditControl fileInputGrid;
		private Ixritra.GX.Controls.FileEditControl fileOutputGrid;
		private Ixritra.GX.Controls.EditRealControl editRealMinimum;
		private Ixritra.GX.Controls.ComboBoxControl comboBoxGridShape;
		private Ixritra.GX.Controls.EditIntControl editIntXExpand;
		private Ixritra.GX.Controls.EditIntControl editIntYExpand;
		/// <summary>
		/// Binds the controls to the stored settings XDIM, YDIM, MINPER, GRDIN, GRDOUT and SHAPE.
		/// It is created in InitializeComponent, so InitializeForm and Run both depend on the
		/// constructor having run first.
		/// </summary>
		private INI ini;

		public GridExpand()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		public GridExpand( IntPtr pGeo ) : base( pGeo )
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();

			base.InitializeForm();

			// Each item pairs a translated display text with the untranslated key from _n, so the
			// stored value does not depend on the user's language.
			this.comboBoxGridShape.AddItem( base._( "Square" ), Ixritra.GX.Controls.Helpers.TranslateForm._n( "SQUARE" ) );
			this.comboBoxGridShape.AddItem( base._( "Rectangle" ), Ixritra.GX.Controls.Helpers.TranslateForm._n( "RECTANGLE" ) );
			this.comboBoxGridShape.NameOrAlias = ListItemEnum.Alias;

			// Items are added after the base initialization, so the stored SHAPE value is
			// reapplied here to select one of them; with Alias set, the combo value is the
			// untranslated key compared in Execute.
			ini.RefreshControl( this.comboBoxGridShape );

			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Adds no checks of its own: the result is false exactly when the base validation fails,
		/// and strINIError carries the base's message.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bValid = true;
			if(!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				bValid = false;
			return bValid;
		}

		[CGX("")]
		public void Run()
		{
			// Starts as OK so that the non-interactive path, which never shows the dialog, goes on
			// to Execute unless an exception changes the result.
			DialogResult dialogResult = DialogResult.OK;

			#region Initialize
			// Initialize the form
			try
			{
				this.InitializeForm();
				if (CSYS.iInteractive() != 0)
				{
					dialogResult = this.ShowDialog();
				}
				else
				{
					// Without a user, no dialog is shown; the controls are filled from the stored
					// settings and used as they are.
					this.ini.RefreshControls();
				}
			}
			catch( System.ApplicationException ae )
			{
				// An ApplicationException with no message is treated as a cancel rather than an
				// abort.
				if (ae.Message.Length > 0)
					CSYS.Abort(ae.Message);
				else
					dialogResult = DialogResult.Cancel;
			}
			catch (System.Exception gxe)
			{
				// Any other exception aborts with its message, even when that message is empty.
				CSYS.Abort(gxe.Message);
			}

			if (dialogResult != DialogResult.OK)
				return;
			#endregion

			try
			{
				Execute();
			}
			catch (System.Exception gxe)
			{
				// An exception with an empty message ends Run quietly, with no abort and no
				// output.
				if (gxe.Message.Length > 0)
					CSYS.Abort(gxe.Message);
			}
		}

		private void Execute()
		{
			#region Initialize Verify all the settings from the Dialog

			string strInputError = string.Empty;
			// The non-interactive path never passes through the OK handler, so the settings are
			// validated here as well.
			if (!this.bValidateDialog(ref strInputError, false))
				CSYS.Abort(strInputError);

			try
			{

				// Parse settings into local variables
				string strGridInput = this.fileInputGrid.strFilePath();
				string strGridOutput = this.fileOutputGrid.strFilePath();
				// MINPER defaults to 10, and the control is configured to accept values from 0 to
				// 1E+32.
				double dMinimumFill = this.editRealMinimum.dGetValue();          // Percent
				// XDIM and YDIM both default to 0, and their controls are configured with a
				// minimum of 0.
				int expandX = this.editIntXExpand.iGetValue();                      // Number of Columns to Expand
				int expandY = this.editIntYExpand.iGetValue();                      // Number of Rows to Expand

				// Get shape to Disk Value (IMGU_SHAPE_RECT or IMGU_SHAPE_SQUARE)
				int iGridShape = 1;
				string strTemp = this.comboBoxGridShape.strGetValue();
				if (strTemp.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("SQUARE")))
				{
					// GridExpand takes 1 for a square output and 0 for a rectangle; the initial 1
					// matches the stored default SQUARE.
					iGridShape = 1;
				}
				else if (strTemp.Equals(Ixritra.GX.Controls.Helpers.TranslateForm._n("RECTANGLE")))
				{
					iGridShape = 0;
				}
				else
				{
					// Reached only if the stored SHAPE value is neither key, for example a
					// hand-edited setting on the non-interactive path.
					CSYS.Abort(base._("Output Grid Shape is Invalid! Must be 'Square' or 'Rectangle'."));
				}

				#endregion

				#region Expand the Grid

				// The progress display is switched on for image creation and expansion and
				// switched off once GridExpand returns.
				CSYS.Progress(1);
				CSYS.ProgName(base._("Creating Images..."), 1);

				// Create Ras Image of Grid File
				CIMG hImgInput = GeoEngine.Core.GXNet.CIMG.CreateFile(5, strGridInput, 0);

				CSYS.ProgName(base._("Expanding Grid..."), 1);

				// Expand the Grid
				GeoEngine.Core.GXNet.CIMU.GridExpand(hImgInput, strGridOutput, dMinimumFill, iGridShape, expandX, expandY);

				CSYS.Progress(0);

				// Non-interactive runs only write the output file, without opening it as a
				// document.
				if (CSYS.iInteractive() != 0)
				{
					// Add new grid to the project
					CPROJ.iAddDocument(strGridOutput, "Grid", 1);
				}

				#endregion

			}
			catch (Exception)
			{
				// Failures during expansion are passed on to Run, which aborts with the message.
				throw;
			}
		}

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.bValidateDialog() == false)
				{
					// The OK button closes the dialog with OK by default; None keeps it open so
					// the entry can be corrected.
					this.DialogResult = DialogResult.None;
					return;
				}

				// Settings are written only after validation passes, so rejected values are not
				// remembered for the next run.
				this.ini.SyncDiskToMatchCurrentControls();
			}
			catch (System.Exception gxe)
			{
				// An empty message shows no box, but the error state is still cleared and the
				// dialog stays open.
				if (gxe.Message.Length > 0)
					System.Windows.Forms.MessageBox.Show(gxe.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				//clear error
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridExpand));
			Ixritra.GX.Controls.IntParameter intparameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intparameter2 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.RealParameter realparameter1 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter stringparameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringparameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringparameter3 = new Ixritra.GX.Controls.StringParameter();
			this.editIntXExpand = new Ixritra.GX.Controls.EditIntControl();
			this.editIntYExpand = new Ixritra.GX.Controls.EditIntControl();
			this.editRealMinimum = new Ixritra.GX.Controls.EditRealControl();
			this.fileInputGrid = new Ixritra.GX.Controls.FileEditControl();
			this.fileOutputGrid = new Ixritra.GX.Controls.FileEditControl();
			this.comboBoxGridShape = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// editIntXExpand
			// 
			this.editIntXExpand.DefaultValue = -2147483647;
			this.editIntXExpand.ErrorProviderBuddy = null;
			resources.ApplyResources(this.editIntXExpand, "editIntXExpand");
			this.editIntXExpand.MaximumLength = 10;
			this.editIntXExpand.MaximumValue = 2147483647;
			this.editIntXExpand.MinimumValue = 0;
			this.editIntXExpand.Name = "editIntXExpand";
			// 
			// editIntYExpand
			// 
			this.editIntYExpand.DefaultValue = -2147483647;
			this.editIntYExpand.ErrorProviderBuddy = null;
			resources.ApplyResources(this.editIntYExpand, "editIntYExpand");
			this.editIntYExpand.MaximumLength = 10;
			this.editIntYExpand.MaximumValue = 2147483647;
			this.editIntYExpand.MinimumValue = 0;
			this.editIntYExpand.Name = "editIntYExpand";
			// 
			// editRealMinimum
			// 
			this.editRealMinimum.ErrorProviderBuddy = null;
			resources.ApplyResources(this.editRealMinimum, "editRealMinimum");
			this.editRealMinimum.MaximumLength = 16;
			this.editRealMinimum.MaximumValue = 1E+32;
			this.editRealMinimum.MinimumValue = 0;
			this.editRealMinimum.Name = "editRealMinimum";
			this.editRealMinimum.Value = -1E+32;
			// 
			// fileInputGrid
			// 
			resources.ApplyResources(this.fileInputGrid, "fileInputGrid");
			this.fileInputGrid.ErrorProviderBuddy = null;
			this.fileInputGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.OpenAll};
			this.fileInputGrid.Name = "fileInputGrid";
			// 
			// fileOutputGrid
			// 
			resources.ApplyResources(this.fileOutputGrid, "fileOutputGrid");
			this.fileOutputGrid.ErrorProviderBuddy = null;
			this.fileOutputGrid.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
			this.fileOutputGrid.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.OpenAll};
			this.fileOutputGrid.Name = "fileOutputGrid";
			// 
			// comboBoxGridShape
			// 
			this.comboBoxGridShape.DataSource = null;
			this.comboBoxGridShape.DefaultValue = "";
			this.comboBoxGridShape.ErrorProviderBuddy = null;
			resources.ApplyResources(this.comboBoxGridShape, "comboBoxGridShape");
			this.comboBoxGridShape.Force = true;
			this.comboBoxGridShape.Name = "comboBoxGridShape";
			this.comboBoxGridShape.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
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
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "GRIDXPND";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intparameter1.BuddyControl = this.editIntXExpand;
			intparameter1.DefaultValue = 0;
			intparameter1.HelpDescription = "(none)";
			intparameter1.Name = "XDIM";
			intparameter2.BuddyControl = this.editIntYExpand;
			intparameter2.DefaultValue = 0;
			intparameter2.HelpDescription = "(none)";
			intparameter2.Name = "YDIM";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intparameter1,
        intparameter2};
			realparameter1.BuddyControl = this.editRealMinimum;
			realparameter1.DefaultValue = 10;
			realparameter1.HelpDescription = "(none)";
			realparameter1.Name = "MINPER";
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realparameter1};
			stringparameter1.BuddyControl = this.fileInputGrid;
			stringparameter1.DefaultValue = "";
			stringparameter1.HelpDescription = "(none)";
			stringparameter1.Name = "GRDIN";
			stringparameter2.BuddyControl = this.fileOutputGrid;
			stringparameter2.DefaultValue = "";
			stringparameter2.HelpDescription = "(none)";
			stringparameter2.Name = "GRDOUT";
			stringparameter3.BuddyControl = this.comboBoxGridShape;
			stringparameter3.DefaultValue = "SQUARE";
			stringparameter3.HelpDescription = "(none)";
			stringparameter3.Name = "SHAPE";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringparameter1,
        stringparameter2,
        stringparameter3};
			// 
			// GridExpand
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.editIntYExpand);
			this.Controls.Add(this.editIntXExpand);
			this.Controls.Add(this.comboBoxGridShape);
			this.Controls.Add(this.editRealMinimum);
			this.Controls.Add(this.fileOutputGrid);
			this.Controls.Add(this.fileInputGrid);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_GridUtils_GridExpand";
			this.Name = "GridExpand";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
