/*
 * A dialog for editing a section view's origin, width and height, plus a reference-grid flag. A
 * caller supplies the parent dialog, section extent and elevation range through write-only
 * properties, then calls Run with the new-map flag and template name. Run shows the form only in
 * interactive mode; otherwise it returns OK with whatever values were preset. The reset button
 * fills the four fields either from the parent dialog's template layout or from a box picked on
 * the current map. OK runs bValidateDialog, which for a new map checks the origin against the
 * template's media size and keeps the form open on failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.CrookedSections
{
	[TranslationAttribute("core", "GX/CrookedSection")]
	public class CrookedSection_ViewLocationAndSize: BaseForm
	{
		/// <summary>
		/// Supplies template lookup, media size and layout values. It must be set through
		/// CrookedSectionDialog before Run, because validation and the reset button dereference it
		/// directly.
		/// </summary>
		private CrookedSection parentDialog;

		/// <summary>
		/// Set only by Run. It is read by validation and by the reset button to find the template.
		/// </summary>
		private string templateName = String.Empty;

		/// <summary>
		/// These are kept only to pass to the reference-grid dialog, and they stay rDUMMY unless
		/// the caller sets them.
		/// </summary>
		private double sectionStart = Constant.rDUMMY;
		private double sectionEnd = Constant.rDUMMY;

		private double dataMinElevation = Constant.rDUMMY;
		private double dataMaxElevation = Constant.rDUMMY;

		/// <summary>
		/// Set by Run. It chooses the reset button's source and whether validation checks the
		/// origin against the page.
		/// </summary>
		private bool newMap;

		private System.ComponentModel.IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private EditRealControl editRealControlHeight;
		private LabelControl labelControlNewHeight;
		private EditRealControl editRealControlWidth;
		private LabelControl labelControlNewWidth;
		private EditRealControl editRealControlOriginY;
		private LabelControl labelControlNewOriginY;
		private EditRealControl editRealControlOriginX;
		private LabelControl labelControlNewOriginX;
		private ButtonControl buttonControlRefGrid;
		private CheckBoxControl checkBoxControlRefGrid;
		private System.Windows.Forms.Button buttonControlResetFromLayout;

		public CrookedSection_ViewLocationAndSize()
		{
			InitializeComponent();
		}

		public CrookedSection_ViewLocationAndSize(int iGeo) : base(iGeo)
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		public CrookedSection CrookedSectionDialog
		{
			set
			{
				parentDialog = value;
			}
		}

		/// <summary>
		/// The view properties read and write the edit controls directly. Values set before Run
		/// become the initial field values, and values read after Run include the user's edits.
		/// </summary>
		public double ViewXOrigin
		{
			get
			{
				return editRealControlOriginX.dGetValue();
			}
			set
			{
				editRealControlOriginX.SetValue(value);
			}
		}

		public double ViewYOrigin
		{
			get
			{
				return editRealControlOriginY.dGetValue();
			}
			set
			{
				editRealControlOriginY.SetValue(value);
			}
		}

		public double ViewWidth
		{
			get
			{
				return editRealControlWidth.dGetValue();
			}
			set
			{
				editRealControlWidth.SetValue(value);
			}
		}


		public double ViewHeight
		{
			get
			{
				return editRealControlHeight.dGetValue();
			}
			set
			{
				editRealControlHeight.SetValue(value);
			}
		}


		public bool ReferenceGrid
		{
			get
			{
				return checkBoxControlRefGrid.Checked;
			}
			set
			{
				checkBoxControlRefGrid.Checked = value;
			}
		}

		public double SectionStart
		{
			set
			{
				this.sectionStart = value;
			}
		}

		public double SectionEnd
		{
			set
			{
				this.sectionEnd = value;
			}
		}


		public double DataMinElevation
		{
			set
			{
				this.dataMinElevation = value;
			}
		}

		public double DataMaxElevation
		{
			set
			{
				this.dataMaxElevation = value;
			}
		}


		/// <summary>
		/// Run calls this before showing the form, so translation and base initialisation complete
		/// before the dialog appears.
		/// </summary>
		protected override void InitializeForm()
		{
			this.StartGrowFormDuringTranslation();

			TranslateControls();

			base.InitializeForm();

			// This syncs the reference grid button with the checkbox, since CheckedChanged does
			// not fire for the initial designer value.
			buttonControlRefGrid.Enabled = checkBoxControlRefGrid.Checked;

			this.EndGrowFormDuringTranslation();
		}


		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			// Failures are collected rather than returned early, so both the X and Y origin errors
			// can be flagged in one pass.
			bool ok = true;

			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				ok = false;
			}

			string message;

			// This must run after Run has set templateName, because parentDialog and the template
			// name are only set from outside.
			int iTemplateIndex = parentDialog.GetTemplateIndexFromName(templateName);
			double dH, dW;
			// dH and dW come back as the template's media height and width. They are used only in
			// the new-map check below.
			parentDialog.GetMediaString(iTemplateIndex, out dH, out dW);

			double dXmm = editRealControlOriginX.dGetValue();
			double dXSmm = editRealControlWidth.dGetValue();
			double dYmm = editRealControlOriginY.dGetValue();
			double dYSmm = editRealControlHeight.dGetValue();

			// The page-bounds check runs only when the base validation passed, and only for a new
			// map. Width and height are read but never checked against the page here.
			if (ok)
			{
				if (newMap)
				{
					// Media sizes from GetMediaString are scaled by 10 to compare with the
					// millimetre origin, so they are taken to be in centimetres. For example, a
					// width of 27.9 gives a limit of 279 mm, and the extra 0.1 lets a value
					// rounded to one decimal still pass.
					if (dXmm > (10.0 * dW + 0.1))
					{
						ok = false;

						// The message reports the limit without the 0.1 tolerance, for example 279
						// for a width of 27.9.
						message = String.Format(_("The X origin must not exceed the map width: {0}mm."), (10.0 * dW));
						this.ControlErrorProvider.SetError(editRealControlOriginX, message);
					}

					if (dYmm > (10.0 * dH + 0.1))
					{
						ok = false;

						message = String.Format(_("The Y origin must not exceed the map height: {0}mm."), (10.0 * dH));
						this.ControlErrorProvider.SetError(editRealControlOriginY, message);
					}
				}
			}

			return ok;
		}


		/// <summary>
		/// newMap chooses between resetting from the template layout and picking a box on the
		/// current map.
		/// </summary>
		public DialogResult Run(bool _newMap, string _templateName)
		{
			// The default is OK, so a non-interactive run returns OK without the form ever being
			// shown.
			DialogResult dialogResult = DialogResult.OK;

			newMap = _newMap;
			templateName = _templateName;

			// The label follows the same newMap flag that buttonControlResetFromLayout_Click uses
			// to pick its source.
			if (newMap)
				this.buttonControlResetFromLayout.Text = _("Reset from Layout");
			else
				this.buttonControlResetFromLayout.Text = _("Locate on Map");

			try
			{
				InitializeForm();

				// The dialog is shown only in interactive mode. Otherwise the preset values are
				// returned with OK.
				if (CSYS.iInteractive() != 0)
				{
					dialogResult = base.ShowDialog();
				}
			}
			catch (ApplicationException gxe)
			{
				// An ApplicationException with an empty message is treated as a user cancel, while
				// any other failure aborts.
				if (gxe.Message.Length > 0)
					GeoEngine.Core.GXNet.CSYS.Abort(gxe.Message);
				else
					dialogResult = DialogResult.Cancel;
			}
			catch (Exception e)
			{
				// Any other failure aborts with a message built from the exception text.
				GeoEngine.Core.GXNet.CSYS.Abort(CreateGXFailureMessage(e.Message));
			}

			return dialogResult;
		}

		/// <summary>
		/// The designer gives the OK button DialogResult.OK, so the form closes unless this handler
		/// sets DialogResult back to None.
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!bValidateDialog())
				{
					//Propagate out validation
					this.DialogResult = DialogResult.None;
				}
			}
			catch (Exception ex)
			{
				if (ex.Message.Length > 0)
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

				// The error state is cleared so a later validation attempt starts from a clean
				// state.
				CSYS.iClearErrAP();
				// An exception raised during validation also keeps the form open.
				this.DialogResult = DialogResult.None;
			}
		}

		private void buttonControlResetFromLayout_Click(object sender, EventArgs e)
		{
			double dX, dY, dXS, dYS;

			if (newMap)
			{
				parentDialog.GetViewOriginAndDimensions(templateName, out dX, out dY, out dXS, out dYS);
			}
			else
			{
				LocateView(out dX, out dY, out dXS, out dYS);
			}

			// LocateView leaves dX as rDUMMY when the user cancels the box selection. In that case
			// the four fields keep their current values rather than taking its fallback of
			// 0/100/100.
			if (dX != Constant.rDUMMY)
			{
				editRealControlOriginX.SetValue(dX);
				editRealControlOriginY.SetValue(dY);
				editRealControlWidth.SetValue(dXS);
				editRealControlHeight.SetValue(dYS);
			}
		}

		/// <summary>
		/// Both dialogs are hidden so the user can drag a box on the map. They are shown again
		/// afterwards whether or not the pick succeeded.
		/// </summary>
		private void LocateView(out double dXmm, out double dYmm, out double dXSmm, out double dYSmm)
		{
			double dLX1 = 0.0;
			double dLY1 = 0.0;
			double dLX2 = 0.0;
			double dLY2 = 0.0;

			//view dialog
			this.Hide();

			//crookedSection dialog
			parentDialog.Hide();

			CEMAP map = CEMAP.Current();
			// The box is picked in the "*Base" view, so its coordinates are page millimetres
			// rather than data units.
			map.iSetCurrentView("*Base");
			map.MakeCurrent();

			// These are the results if iGetBox fails. Only dXmm being rDUMMY marks the failure for
			// the caller.
			dXmm = Constant.rDUMMY;
			dYmm = 0.0;
			dXSmm = 100.0;
			dYSmm = 100.0;

			this.BringToFront();
			if (map.iGetBox(_("Select the location and size for the new section view on the current map."), ref dLX1, ref dLY1, ref dLX2, ref dLY2) == 0)
			{
				// For example, corners (20.04, 35.0) and (120.06, 85.0) give an origin of 20.0,
				// 35.0, a width of 100.0 (100.02 rounded) and a height of 50.0.
				dXmm = Math.Round(dLX1, 1);
				dYmm = Math.Round(dLY1, 1);
				// Width and height are the corner differences, rounded to 0.1 mm. They can be
				// negative if the second corner lies left of or below the first.
				dXSmm = Math.Round(dLX2 - dLX1, 1);
				dYSmm = Math.Round(dLY2 - dLY1, 1);
			}

			parentDialog.Show();
			this.Show();
		}


		/// <summary>
		/// The arguments go in the order start, minimum elevation, end, maximum elevation. Any
		/// value the caller never set is passed as rDUMMY.
		/// </summary>
		private void buttonControlRefGrid_Click(object sender, EventArgs e)
		{
			CrookedSectionReferenceGrid dlg = new CrookedSectionReferenceGrid();

			dlg.SetWindow(this.sectionStart, this.dataMinElevation, this.sectionEnd, this.dataMaxElevation);

			dlg.Run();
		}

		/// <summary>
		/// The grid settings button stays enabled only while the checkbox is checked.
		/// InitializeForm sets the first state.
		/// </summary>
		private void checkBoxControlRefGrid_CheckedChanged(object sender, EventArgs e)
		{
			buttonControlRefGrid.Enabled = checkBoxControlRefGrid.Checked;
		}

		/// <summary>
		/// The designer sets defaults of 10 for both origins, 100 for the width and 50 for the
		/// height. Width and height exclude zero through a non-inclusive minimum, and the
		/// reference-grid checkbox starts checked. The OK and Cancel buttons are the form's accept
		/// and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrookedSection_ViewLocationAndSize));
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.buttonControlResetFromLayout = new System.Windows.Forms.Button();
			this.editRealControlHeight = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlNewHeight = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlWidth = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlNewWidth = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlOriginY = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlNewOriginY = new Ixritra.GX.Controls.LabelControl();
			this.editRealControlOriginX = new Ixritra.GX.Controls.EditRealControl();
			this.labelControlNewOriginX = new Ixritra.GX.Controls.LabelControl();
			this.buttonControlRefGrid = new Ixritra.GX.Controls.ButtonControl();
			this.checkBoxControlRefGrid = new Ixritra.GX.Controls.CheckBoxControl();
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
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
			// buttonControlResetFromLayout
			// 
			resources.ApplyResources(this.buttonControlResetFromLayout, "buttonControlResetFromLayout");
			this.buttonControlResetFromLayout.Name = "buttonControlResetFromLayout";
			this.buttonControlResetFromLayout.UseVisualStyleBackColor = true;
			this.buttonControlResetFromLayout.Click += new System.EventHandler(this.buttonControlResetFromLayout_Click);
			// 
			// editRealControlHeight
			// 
			resources.ApplyResources(this.editRealControlHeight, "editRealControlHeight");
			this.editRealControlHeight.ButtonImage = null;
			this.editRealControlHeight.DefaultValue = 50D;
			this.editRealControlHeight.ErrorProviderBuddy = null;
			this.editRealControlHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.editRealControlHeight.MaximumLength = 32767;
			this.editRealControlHeight.MaximumValue = -1E+32;
			this.editRealControlHeight.MinimumValue = 0D;
			this.editRealControlHeight.MinimumValueInclusive = false;
			this.editRealControlHeight.Name = "editRealControlHeight";
			// 
			// labelControlNewHeight
			// 
			this.labelControlNewHeight.BuddyControl = this.editRealControlHeight;
			resources.ApplyResources(this.labelControlNewHeight, "labelControlNewHeight");
			this.labelControlNewHeight.Name = "labelControlNewHeight";
			// 
			// editRealControlWidth
			// 
			resources.ApplyResources(this.editRealControlWidth, "editRealControlWidth");
			this.editRealControlWidth.ButtonImage = null;
			this.editRealControlWidth.DefaultValue = 100D;
			this.editRealControlWidth.ErrorProviderBuddy = null;
			this.editRealControlWidth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.editRealControlWidth.MaximumLength = 32767;
			this.editRealControlWidth.MaximumValue = -1E+32;
			this.editRealControlWidth.MinimumValue = 0D;
			this.editRealControlWidth.MinimumValueInclusive = false;
			this.editRealControlWidth.Name = "editRealControlWidth";
			// 
			// labelControlNewWidth
			// 
			this.labelControlNewWidth.BuddyControl = this.editRealControlWidth;
			resources.ApplyResources(this.labelControlNewWidth, "labelControlNewWidth");
			this.labelControlNewWidth.Name = "labelControlNewWidth";
			// 
			// editRealControlOriginY
			// 
			resources.ApplyResources(this.editRealControlOriginY, "editRealControlOriginY");
			this.editRealControlOriginY.ButtonImage = null;
			this.editRealControlOriginY.DefaultValue = 10D;
			this.editRealControlOriginY.ErrorProviderBuddy = null;
			this.editRealControlOriginY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.editRealControlOriginY.MaximumLength = 32767;
			this.editRealControlOriginY.MaximumValue = -1E+32;
			this.editRealControlOriginY.MinimumValue = 0D;
			this.editRealControlOriginY.Name = "editRealControlOriginY";
			// 
			// labelControlNewOriginY
			// 
			this.labelControlNewOriginY.BuddyControl = this.editRealControlOriginY;
			resources.ApplyResources(this.labelControlNewOriginY, "labelControlNewOriginY");
			this.labelControlNewOriginY.Name = "labelControlNewOriginY";
			// 
			// editRealControlOriginX
			// 
			resources.ApplyResources(this.editRealControlOriginX, "editRealControlOriginX");
			this.editRealControlOriginX.ButtonImage = null;
			this.editRealControlOriginX.DefaultValue = 10D;
			this.editRealControlOriginX.ErrorProviderBuddy = null;
			this.editRealControlOriginX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
			this.editRealControlOriginX.MaximumLength = 32767;
			this.editRealControlOriginX.MaximumValue = -1E+32;
			this.editRealControlOriginX.MinimumValue = 0D;
			this.editRealControlOriginX.Name = "editRealControlOriginX";
			// 
			// labelControlNewOriginX
			// 
			this.labelControlNewOriginX.BuddyControl = this.editRealControlOriginX;
			resources.ApplyResources(this.labelControlNewOriginX, "labelControlNewOriginX");
			this.labelControlNewOriginX.Name = "labelControlNewOriginX";
			// 
			// buttonControlRefGrid
			// 
			resources.ApplyResources(this.buttonControlRefGrid, "buttonControlRefGrid");
			this.buttonControlRefGrid.BackColor = System.Drawing.SystemColors.Control;
			this.buttonControlRefGrid.BuddyControl = null;
			this.buttonControlRefGrid.MaximumSize = new System.Drawing.Size(10000, 23);
			this.buttonControlRefGrid.MinimumSize = new System.Drawing.Size(20, 23);
			this.buttonControlRefGrid.Name = "buttonControlRefGrid";
			this.buttonControlRefGrid.RealMaximumSize = new System.Drawing.Size(10000, 23);
			this.buttonControlRefGrid.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.buttonControlRefGrid.UseVisualStyleBackColor = true;
			this.buttonControlRefGrid.Click += new System.EventHandler(this.buttonControlRefGrid_Click);
			// 
			// checkBoxControlRefGrid
			// 
			resources.ApplyResources(this.checkBoxControlRefGrid, "checkBoxControlRefGrid");
			this.checkBoxControlRefGrid.Checked = true;
			this.checkBoxControlRefGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxControlRefGrid.ErrorProviderBuddy = null;
			this.checkBoxControlRefGrid.MaximumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlRefGrid.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlRefGrid.Name = "checkBoxControlRefGrid";
			this.checkBoxControlRefGrid.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlRefGrid.RealMinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxControlRefGrid.CheckedChanged += new System.EventHandler(this.checkBoxControlRefGrid_CheckedChanged);
			// 
			// CrookedSection_ViewLocationAndSize
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.editRealControlHeight);
			this.Controls.Add(this.labelControlNewHeight);
			this.Controls.Add(this.buttonControlResetFromLayout);
			this.Controls.Add(this.editRealControlWidth);
			this.Controls.Add(this.labelControlNewWidth);
			this.Controls.Add(this.editRealControlOriginY);
			this.Controls.Add(this.labelControlNewOriginY);
			this.Controls.Add(this.editRealControlOriginX);
			this.Controls.Add(this.labelControlNewOriginX);
			this.Controls.Add(this.buttonControlRefGrid);
			this.Controls.Add(this.checkBoxControlRefGrid);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_CrookedSections_ViewLocationAndSize";
			this.Name = "CrookedSection_ViewLocationAndSize";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
