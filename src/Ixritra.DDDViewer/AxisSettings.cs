/*
 * Dialog for the axis display settings of a 3D view: the three axis labels, background and text
 * colours, font, and four on/off display options. The constructor takes two separate settings
 * objects from the view, fills the controls while m_bInternal suppresses the change handlers, and
 * then clears the flag. After that, each handler copies one control value into m_settings and
 * sends the whole object back to the view at once. OK sends it again if anything was edited, and
 * Cancel sends the untouched snapshot. Both settings objects belong to the form and are released
 * in Dispose.
 */
using Ixritra.GX.Controls.Helpers;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.Engine.Map.SWIG;
using Ixritra.GUI.SWIG;
using Ixritra.GX.Controls;

namespace Ixritra.DDDViewer
{
    [Translation("core", "GX/3DViewer")]
	public class AxisSettings : Ixritra.GX.Controls.BaseForm
	{
		/// <summary>
		/// view must be non-null because the constructor reads from it at once. oAPGUI may be null,
		/// in which case ShowHelp does nothing.
		/// </summary>
		public AxisSettings(Ixritra.GUI.SWIG.IAPGUI oAPGUI, DDDViewControl view, Ixritra.GX.Controls.IParamStorage iParamStorage, Ixritra.GX.Controls.IAPIAdapter iAPIAdapter) : base(iParamStorage, iAPIAdapter)
		{
			m_oAPGUI = oAPGUI;
			// Set while controls are filled from the settings so the change handlers fired by
			// SetValue, Checked and SetColor do not write back to the view.
			m_bInternal = true;
			m_view = view;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// fill UI elements
			m_settings = view.GetAxisSettings();
            // Two separate fetches are kept: m_settings is edited live, m_settingsBefore is left
            // untouched so Cancel can push the original values back to the view.
            m_settingsBefore = view.GetAxisSettings();

			// Filling order does not matter, because every handler returns early while m_bInternal
			// is true.
			c_editX.SetValue     (m_settings.AxisLabelX);
			c_editY.SetValue     (m_settings.AxisLabelY);
			c_editZ.SetValue     (m_settings.AxisLabelZ);
			c_chkAxis.Checked    = m_settings.Axis;
			c_chkBox.Checked     = m_settings.Box;
			c_chkOrientCompass.Checked = m_settings.OrientationCompass;
			c_chkNavCursor.Checked = m_settings.NavigationCursor;

			c_colEditBack.SetColor (m_settings.BackColor);
			c_colEditFront.SetColor(m_settings.TextColor);

			// DefaultValue is set before Init is called, so Init already has the stored font when
			// it runs.
			c_fontComboBox.DefaultValue = m_settings.AxisFont;
			c_fontComboBox.Init(true);
			// From here on every control change is applied to the view immediately.
			m_bInternal = false;
            
            // Translation can lengthen label text, so the form is allowed to grow around the
            // translated controls.
            StartGrowFormDuringTranslation();
            base.TranslateControls();
            EndGrowFormDuringTranslation();
		}			

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Both settings objects are released whether or not disposing is true, and nulled so a
			// second Dispose call does nothing.
			if (m_settings != null)
			{
				m_settings.Dispose();
				m_settings = null;
			}
			if (m_settingsBefore != null)
			{
				m_settingsBefore.Dispose();
				m_settingsBefore = null;
			}
			// components is released only on the disposing path. On the finalizer path, managed
			// objects it holds may already have been finalized.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call comes last, so the settings objects are gone before the form and its
			// controls are torn down.
			base.Dispose( disposing );
		}

		protected override void ShowHelp()
		{
			// Without a GUI handle there is no host to show help in, so the request is dropped.
			if (m_oAPGUI != null)
				IHelpGUI.ShowHelpTopic(m_oAPGUI.hAP(), "MODIFY_3D_AXIS");
		}

		#region Event handlers

		/// <summary>
		/// Enter applies the label the same way leaving the field does.
		/// </summary>
		private void c_editX_EnterKeyPressed(object sender, EventArgs e)
		{
			// Because the Leave handler compares values first, pressing Enter and then tabbing
			// away applies the label only once.
			c_editX_Leave(sender, e);
		}

		private void c_editY_EnterKeyPressed(object sender, EventArgs e)
		{
			c_editY_Leave(sender, e);
		}

		private void c_editZ_EnterKeyPressed(object sender, EventArgs e)
		{
			c_editZ_Leave(sender, e);
		}

		private void c_editX_Leave(object sender, EventArgs e)
		{
			// Each handler first checks the value really differs, so focus changes and
			// programmatic updates with the same value do not re-apply the settings.
			if (!m_bInternal && m_settings.AxisLabelX != c_editX.strGetValue())
			{
				m_settings.AxisLabelX = c_editX.strGetValue();
				// Changes are pushed to the view at once, before OK, so the user sees them live.
				m_view.SetAxisSettings(m_settings);
				// Records that the view now differs from m_settingsBefore; OK reads this flag.
				m_bChanged = true;
			}
		}

		/// <summary>
		/// Same pattern as the X label: compare, store, push the whole settings object, mark
		/// changed.
		/// </summary>
		private void c_editY_Leave(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.AxisLabelY != c_editY.strGetValue())
			{
				m_settings.AxisLabelY = c_editY.strGetValue();
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}

		private void c_editZ_Leave(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.AxisLabelZ != c_editZ.strGetValue())
			{
				m_settings.AxisLabelZ = c_editZ.strGetValue();
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}

		/// <summary>
		/// SelectedValueChanged can fire while Init fills the list in the constructor. m_bInternal
		/// is still true then, so those events are ignored.
		/// </summary>
		private void c_fontComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.AxisFont != c_fontComboBox.strGetValue())
			{
				m_settings.AxisFont = c_fontComboBox.strGetValue();
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}

		private void c_colEditBack_ColorChanged(object sender, EventArgs e)
		{
			// The colour is compared as the integer returned by iGetColor. Picking the colour that
			// is already set causes no update, even if ColorChanged fires.
			if (!m_bInternal && m_settings.BackColor != c_colEditBack.iGetColor())
			{
				m_settings.BackColor = c_colEditBack.iGetColor();
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}

		private void c_colEditFront_ColorChanged(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.TextColor != c_colEditFront.iGetColor())
			{
				m_settings.TextColor = c_colEditFront.iGetColor();
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}

		/// <summary>
		/// Checking and then unchecking a box sends two updates, and m_bChanged stays true even
		/// though the view matches the snapshot again.
		/// </summary>
		private void c_chkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.Box != c_chkBox.Checked)
			{
				m_settings.Box = c_chkBox.Checked;
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}

		private void c_chkAxis_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.Axis != c_chkAxis.Checked)
			{
				m_settings.Axis = c_chkAxis.Checked;
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}
		
		private void c_chkOrientCompass_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.OrientationCompass != c_chkOrientCompass.Checked)
			{
				m_settings.OrientationCompass = c_chkOrientCompass.Checked;
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}
		
		private void c_chkNavCursor_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInternal && m_settings.NavigationCursor != c_chkNavCursor.Checked)
			{
				m_settings.NavigationCursor = c_chkNavCursor.Checked;
				m_view.SetAxisSettings(m_settings);
				m_bChanged = true;
			}
		}

		/// <summary>
		/// The view already shows every change; applying again here only happens if something was
		/// edited.
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
            // Because every handler has already pushed its change, this second call only sends the
            // same object again. The form closes afterwards through the button's DialogResult of
            // OK.
            if (m_bChanged)
                m_view.SetAxisSettings(m_settings);
		}

		/// <summary>
		/// Restores the snapshot taken when the dialog opened, undoing every live change. The
		/// dialog's CancelButton is this button, so Escape also routes here.
		/// </summary>
		private void m_btnCancel_Click(object sender, EventArgs e)
		{
			// This runs even when nothing was edited, so the view always receives the snapshot
			// once. The button's DialogResult of Cancel then closes the form.
			m_view.SetAxisSettings(m_settingsBefore);
		}

		#endregion

        #region Windows Form Designer generated code
		/// <summary>
		/// Both buttons have a DialogResult, so clicking either one runs its Click handler and then
		/// ends a modal ShowDialog. Each label's BuddyControl ties it to the editor that follows
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSettings));
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.c_editX = new Ixritra.GX.Controls.EditStringControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.c_editY = new Ixritra.GX.Controls.EditStringControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.c_editZ = new Ixritra.GX.Controls.EditStringControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.c_colEditBack = new Ixritra.GX.Controls.ColorEditControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.c_colEditFront = new Ixritra.GX.Controls.ColorEditControl();
            this.c_chkBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.c_chkAxis = new Ixritra.GX.Controls.CheckBoxControl();
            this.c_chkOrientCompass = new Ixritra.GX.Controls.CheckBoxControl();
            this.c_chkNavCursor = new Ixritra.GX.Controls.CheckBoxControl();
            this.c_fontComboBox = new Ixritra.GX.Controls.FontComboBox();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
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
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.c_editX;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // c_editX
            // 
            resources.ApplyResources(this.c_editX, "c_editX");
            this.c_editX.DefaultValue = "Value";
            this.c_editX.ErrorProviderBuddy = null;
            this.c_editX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_editX.Name = "c_editX";
            this.c_editX.Required = false;
            this.c_editX.EnterKeyPressed += new System.EventHandler(this.c_editX_EnterKeyPressed);
            this.c_editX.Leave += new System.EventHandler(this.c_editX_Leave);
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.c_editY;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // c_editY
            // 
            resources.ApplyResources(this.c_editY, "c_editY");
            this.c_editY.DefaultValue = "Value";
            this.c_editY.ErrorProviderBuddy = null;
            this.c_editY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_editY.Name = "c_editY";
            this.c_editY.Required = false;
            this.c_editY.EnterKeyPressed += new System.EventHandler(this.c_editY_EnterKeyPressed);
            this.c_editY.Leave += new System.EventHandler(this.c_editY_Leave);
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.c_editZ;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // c_editZ
            // 
            resources.ApplyResources(this.c_editZ, "c_editZ");
            this.c_editZ.DefaultValue = "Value";
            this.c_editZ.ErrorProviderBuddy = null;
            this.c_editZ.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_editZ.Name = "c_editZ";
            this.c_editZ.Required = false;
            this.c_editZ.EnterKeyPressed += new System.EventHandler(this.c_editZ_EnterKeyPressed);
            this.c_editZ.Leave += new System.EventHandler(this.c_editZ_Leave);
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.c_colEditBack;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // c_colEditBack
            // 
            this.c_colEditBack.AllowWhiteAsNone = false;
            resources.ApplyResources(this.c_colEditBack, "c_colEditBack");
            this.c_colEditBack.DefaultValue = System.Drawing.Color.Black;
            this.c_colEditBack.ErrorProviderBuddy = null;
            this.c_colEditBack.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_colEditBack.Name = "c_colEditBack";
            this.c_colEditBack.ColorChanged += new System.EventHandler(this.c_colEditBack_ColorChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.c_colEditFront;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // c_colEditFront
            // 
            this.c_colEditFront.AllowWhiteAsNone = false;
            resources.ApplyResources(this.c_colEditFront, "c_colEditFront");
            this.c_colEditFront.DefaultValue = System.Drawing.Color.Black;
            this.c_colEditFront.ErrorProviderBuddy = null;
            this.c_colEditFront.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_colEditFront.Name = "c_colEditFront";
            this.c_colEditFront.ColorChanged += new System.EventHandler(this.c_colEditFront_ColorChanged);
            // 
            // c_chkBox
            // 
            resources.ApplyResources(this.c_chkBox, "c_chkBox");
            this.c_chkBox.ErrorProviderBuddy = null;
            this.c_chkBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_chkBox.MaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkBox.MinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkBox.Name = "c_chkBox";
            this.c_chkBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkBox.CheckedChanged += new System.EventHandler(this.c_chkBox_CheckedChanged);
            // 
            // c_chkAxis
            // 
            resources.ApplyResources(this.c_chkAxis, "c_chkAxis");
            this.c_chkAxis.ErrorProviderBuddy = null;
            this.c_chkAxis.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_chkAxis.MaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkAxis.MinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkAxis.Name = "c_chkAxis";
            this.c_chkAxis.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkAxis.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkAxis.CheckedChanged += new System.EventHandler(this.c_chkAxis_CheckedChanged);
            // 
            // c_chkOrientCompass
            // 
            resources.ApplyResources(this.c_chkOrientCompass, "c_chkOrientCompass");
            this.c_chkOrientCompass.ErrorProviderBuddy = null;
            this.c_chkOrientCompass.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_chkOrientCompass.MaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkOrientCompass.MinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkOrientCompass.Name = "c_chkOrientCompass";
            this.c_chkOrientCompass.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkOrientCompass.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkOrientCompass.CheckedChanged += new System.EventHandler(this.c_chkOrientCompass_CheckedChanged);
            // 
            // c_chkNavCursor
            // 
            resources.ApplyResources(this.c_chkNavCursor, "c_chkNavCursor");
            this.c_chkNavCursor.ErrorProviderBuddy = null;
            this.c_chkNavCursor.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_chkNavCursor.MaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkNavCursor.MinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkNavCursor.Name = "c_chkNavCursor";
            this.c_chkNavCursor.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.c_chkNavCursor.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.c_chkNavCursor.CheckedChanged += new System.EventHandler(this.c_chkNavCursor_CheckedChanged);
            // 
            // c_fontComboBox
            // 
            resources.ApplyResources(this.c_fontComboBox, "c_fontComboBox");
            this.c_fontComboBox.DataSource = null;
            this.c_fontComboBox.DefaultValue = "";
            this.c_fontComboBox.ErrorProviderBuddy = null;
            this.c_fontComboBox.Force = true;
            this.c_fontComboBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MaintainRightAnchoredBorder;
            this.c_fontComboBox.Name = "c_fontComboBox";
            this.c_fontComboBox.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.c_fontComboBox.SelectedValueChanged += new System.EventHandler(this.c_fontComboBox_SelectedValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.c_fontComboBox;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // AxisSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.c_fontComboBox);
            this.Controls.Add(this.c_chkNavCursor);
            this.Controls.Add(this.c_chkOrientCompass);
            this.Controls.Add(this.c_chkAxis);
            this.Controls.Add(this.c_chkBox);
            this.Controls.Add(this.c_colEditFront);
            this.Controls.Add(this.c_colEditBack);
            this.Controls.Add(this.c_editZ);
            this.Controls.Add(this.c_editY);
            this.Controls.Add(this.c_editX);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "AxisSettings";
            this.ShowIcon = false;
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Used only to find the help host; may be null.
		/// </summary>
		private IAPGUI							m_oAPGUI;
		/// <summary>
		/// Source of both settings objects and target of every SetAxisSettings call. It is not
		/// owned or disposed here.
		/// </summary>
		private DDDViewControl		            m_view;
		/// <summary>
		/// Working copy that mirrors the controls and is sent to the view on every change.
		/// </summary>
		private axis_settings                   m_settings;
        /// <summary>
        /// Snapshot of the view's settings at open time, used only by Cancel.
        /// </summary>
        private axis_settings                   m_settingsBefore;
		/// <summary>
		/// True only while the constructor fills the controls.
		/// </summary>
		private bool							m_bInternal;
		/// <summary>
		/// Set by any handler that changed m_settings; never reset.
		/// </summary>
		private bool							m_bChanged;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private Ixritra.GX.Controls.EditStringControl c_editX;
        private Ixritra.GX.Controls.EditStringControl c_editY;
        private Ixritra.GX.Controls.EditStringControl c_editZ;
        private Ixritra.GX.Controls.ColorEditControl c_colEditBack;
        private Ixritra.GX.Controls.ColorEditControl c_colEditFront;
        private Ixritra.GX.Controls.CheckBoxControl c_chkBox;
        private Ixritra.GX.Controls.CheckBoxControl c_chkAxis;
        private Ixritra.GX.Controls.CheckBoxControl c_chkOrientCompass;
        private Ixritra.GX.Controls.CheckBoxControl c_chkNavCursor;
        private Ixritra.GX.Controls.FontComboBox c_fontComboBox;
        private Ixritra.GX.Controls.LabelControl labelControl6;
    }
}
