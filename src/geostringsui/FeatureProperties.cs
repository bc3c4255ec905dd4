/*
 * This dialog lets the user enter a feature's name, a description, whether it is digitized as a
 * polygon, and its fill and edge appearance. The caller sets the properties before showing the
 * dialog and reads them back after OK. The appearance values are plain properties and are not
 * bound to any control. The fill and edge buttons pass them by ref to native pattern dialogs
 * through CGUI, copy the results back only when a dialog returns 0, and draw the current values
 * onto their own faces. Radio choice 0 means polygon, and the fill button, fill label and edge
 * label are visible only in that case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace GeostringsUI
{
    /// <summary>
    /// Dialog for adding or editing a feature: its name, description, digitization type and appearance.
    /// </summary>
    public class FeatureProperties : BaseForm, IFeatureProperties
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FeatureProperties(FeaturePropertyManageType manageType, bool allowEditingDigitizationType, bool initialIsPolygon)
        {
            InitializeComponent();
            // Translation and the title and OK-button texts set below all happen between this call
            // and the matching EndGrowFormDuringTranslation call at the end of the constructor.
            StartGrowFormDuringTranslation();
            TranslateControls();

            // Any value other than Add gets the Edit title, help topic and "Save" button text.
            if (manageType == FeaturePropertyManageType.Add)
            {
                Text = _("Add Feature");
                HelpTopicID = TranslateForm._n("GeostringsUI.ixritra_gx_wireframe_addfeature");
                btnOK.Text = _("Add");
            }
            else
            {
                Text = _("Edit Feature");
                HelpTopicID = TranslateForm._n("GeostringsUI.ixritra_gx_wireframe_editfeature");
                btnOK.Text = _("Save");
            }

            // Disabling only stops the user from changing the choice; the initial value below is
            // still applied.
            digitizationTypeRadioButtons.Enabled = allowEditingDigitizationType;
            // Index 0 is polygon and 1 is the other choice; IsPolygon and every visibility check
            // read it the same way, so initialIsPolygon false selects 1 and hides the fill
            // controls.
            digitizationTypeRadioButtons.SetCurrentValue(initialIsPolygon ? 0 : 1);
            // Uses the same visibility rule as digitizationTypeRadioButtons_CheckedChanged, so the
            // layout matches the initial choice before the form is shown.
            fillButton.Visible =  (digitizationTypeRadioButtons.CurrentValue() == 0);
            fillLabel.Visible =  (digitizationTypeRadioButtons.CurrentValue() == 0);
            edgeLabel.Visible = (digitizationTypeRadioButtons.CurrentValue() == 0);
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// FeatureName property.
        /// </summary>
        public string FeatureName
        {
            get { return nameBox.Text; }
            set { nameBox.Text = value; }
        }

        /// <summary>
        /// Description property.
        /// </summary>
        public string Description
        {
            get { return descriptionBox.Text; }
            set { descriptionBox.Text = value; }
        }

        /// <summary>
        /// EsriSymbologyXML property.
        /// </summary>
        public string EsriSymbologyXML { get; set; }

        /// <summary>
        /// IsPolygon property. Determined by the digitization type choice.
        /// </summary>
        public bool IsPolygon
        {
            // Has no setter and reads the live radio state, so it reflects the user's latest
            // choice rather than initialIsPolygon.
            get { return digitizationTypeRadioButtons.CurrentValue() == 0; }
        }

        /// <summary>
        /// FillType property.
        /// </summary>
        public int FillType { get; set; }

        /// <summary>
        /// FillSize
        /// </summary>
        public double FillSize { get; set; }

        /// <summary>
        /// FillThickness
        /// </summary>
        public int FillThickness { get; set; }

        /// <summary>
        /// FillDensity
        /// </summary>
        public double FillDensity { get; set; }

        /// <summary>
        /// FillColour
        /// </summary>
        public Color FillColour { get; set; }

        /// <summary>
        /// FillBackColour
        /// </summary>
        public Color FillBackColour { get; set; }

        /// <summary>
        /// EdgeType
        /// </summary>
        public int EdgeType { get; set; }

        /// <summary>
        /// EdgeThickness
        /// </summary>
        public double EdgeThickness { get; set; }

        /// <summary>
        /// EdgePitch
        /// </summary>
        public double EdgePitch { get; set; }

        /// <summary>
        /// EdgeColour
        /// </summary>
        public Color EdgeColour { get; set; }

        /// <summary>
        /// DisallowedNames
        /// </summary>
        public List<string> DisallowedNames { get; set; }

        /// <summary>
        /// Overridden to validate the form.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool retval = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                retval = false;
            }

            // The duplicate-name check runs only if the base validation has passed.
            if (retval && DisallowedNames != null && DisallowedNames.Contains(nameBox.Text.ToLower()))
            {
                ControlErrorProvider.SetError(nameBox, _("This feature name already exists."));
                retval = false;
            }

            return retval;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK carries DialogResult.OK, so the click would close the form; setting None here
            // keeps it open when validation fails.
            if (!bValidateDialog())
            {
                DialogResult = DialogResult.None;
            }
        }

        private void digitizationTypeRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            fillButton.Visible =  (digitizationTypeRadioButtons.CurrentValue() == 0);
            fillLabel.Visible =  (digitizationTypeRadioButtons.CurrentValue() == 0);
            edgeLabel.Visible = (digitizationTypeRadioButtons.CurrentValue() == 0);
        }

        private void fillButton_Click(object sender, EventArgs e)
        {
            // The handler snapshots the button into a covering picture and then hides the real
            // button while the native dialog is open. The finally block shows the button again and
            // disposes the cover, even if the dialog throws.
            PictureBox coveringPictureBox = null;
            try
            {
                // cover the button with a picturebox because the pattern form will show over it
                coveringPictureBox = CoverControlWithPictureBox(fillButton);

                fillButton.Visible = false;
                int arg_style = FillType;
                double arg_size = FillSize;
                int arg_thickness = FillThickness;
                double arg_density = FillDensity;
                int arg_colour = GeoColourConverter.iColour2Geo(FillColour);
                int arg_back_colour = GeoColourConverter.iColour2Geo(FillBackColour);

                // The native dialog is parented to a window created from this form, and the
                // previous parent is restored once the dialog returns.
                int oldParent = CGUI.GetParentWND();
                int newParent = CGUI.CreateWNDFromHWND(this);
                CGUI.SetParentWND(newParent);
                // Only a return of 0 copies the edited values back; any other result leaves the
                // properties as they were.
                if (CGUI.iPatternForm(ref arg_style, ref arg_size, ref arg_thickness, ref arg_density, ref arg_colour, ref arg_back_colour) == 0)
                {
                    FillType = arg_style;
                    FillSize = arg_size;
                    FillThickness = arg_thickness;
                    FillDensity = arg_density;
                    FillColour = GeoColourConverter.Geo2Colour(arg_colour);
                    FillBackColour = GeoColourConverter.Geo2Colour(arg_back_colour);
                }
                CGUI.SetParentWND(oldParent);

                btnOK.Focus();
            }
            finally
            {
                // This runs whether or not the dialog was accepted or an exception occurred.
                fillButton.Visible = true;
                if (coveringPictureBox != null)
                {
                    coveringPictureBox.Dispose();
                }
            }
        }

        private void edgeButton_Click(object sender, EventArgs e)
        {
            PictureBox coveringPictureBox = null;
            try
            {
                // cover the button with a picturebox because the line pattern form will show over it
                coveringPictureBox = CoverControlWithPictureBox(edgeButton);

                edgeButton.Visible = false;
                int arg_style = EdgeType;
                // The edge thickness is passed in the dialog's size slot and copied back from that
                // same slot.
                double arg_size = EdgeThickness;
                double arg_pitch = EdgePitch;
                int arg_colour = GeoColourConverter.iColour2Geo(EdgeColour);

                int oldParent = CGUI.GetParentWND();
                int newParent = CGUI.CreateWNDFromHWND(this);
                CGUI.SetParentWND(newParent);
                // As with the fill dialog, the edge properties change only when the dialog returns
                // 0.
                if (CGUI.iLinePatternForm(ref arg_style, ref arg_size, ref arg_pitch, ref arg_colour) == 0)
                {
                    EdgeType = arg_style;
                    EdgeThickness = arg_size;
                    EdgePitch = arg_pitch;
                    EdgeColour = GeoColourConverter.Geo2Colour(arg_colour);
                }
                CGUI.SetParentWND(oldParent);

                btnOK.Focus();
            }
            finally
            {
                edgeButton.Visible = true;
                if (coveringPictureBox != null)
                {
                    coveringPictureBox.Dispose();
                }
            }
        }

        /// <summary>
        /// The pattern is redrawn from the current properties on every paint, so an accepted dialog
        /// result appears on the next repaint.
        /// </summary>
        private void fillButton_Paint(object sender, PaintEventArgs e)
        {
            PaintFillPattern(fillButton, e, FillType, FillSize, FillThickness, FillDensity, GeoColourConverter.iColour2Geo(FillColour), GeoColourConverter.iColour2Geo(FillBackColour));
        }

        private void edgeButton_Paint(object sender, PaintEventArgs e)
        {
            PaintLinePattern(edgeButton, e, EdgeType, EdgeThickness, EdgePitch, GeoColourConverter.iColour2Geo(EdgeColour));
        }

        private void PaintFillPattern(Control control, PaintEventArgs e, int patternType, double patternSize, int patternThickness, double patternDensity, int patternColour, int patternBackColour)
        {
            // Native rendering is skipped in the designer, where the button paints normally.
            if (!DesignMode)
            {
                IntPtr gr_hdc = IntPtr.Zero;

                try
                {
                    // While the HDC is held the Graphics object cannot be used for drawing, so it
                    // is released in finally whether or not RenderPattern throws.
                    gr_hdc = e.Graphics.GetHdc();
                    // The rectangle is inset 4 px and passed as left, bottom, right, top; a 100x23
                    // client area gives 4, 19, 96, 4. The last flag before the trailing 1, 1 is 1
                    // when the control is enabled and 0 otherwise.
                    CGUI.RenderPattern(gr_hdc, control.ClientRectangle.Left + 4, control.ClientRectangle.Bottom - 4, control.ClientRectangle.Right - 4, control.ClientRectangle.Top + 4, patternType, patternSize, patternThickness, patternDensity, patternColour, patternBackColour, control.Enabled ? 1 : 0, 1, 1);
                }
                finally
                {
                    if (gr_hdc != IntPtr.Zero) e.Graphics.ReleaseHdc(gr_hdc);
                }
            }
        }

        private void PaintLinePattern(Control control, PaintEventArgs e, int patternType, double patternThickness, double patternPitch, int patternColour)
        {
            if (!DesignMode)
            {
                IntPtr gr_hdc = IntPtr.Zero;

                try
                {
                    gr_hdc = e.Graphics.GetHdc();
                    // The inset here is 6 px horizontally and 4 px vertically, so a 100x23 client
                    // area gives 6, 19, 94, 4.
                    CGUI.RenderLinePattern(gr_hdc, control.ClientRectangle.Left + 6, control.ClientRectangle.Bottom - 4, control.ClientRectangle.Right - 6, control.ClientRectangle.Top + 4, patternType, patternThickness, patternPitch, patternColour, control.Enabled ? 1 : 0, 1, 1);
                }
                finally
                {
                    if (gr_hdc != IntPtr.Zero) e.Graphics.ReleaseHdc(gr_hdc);
                }
            }
        }

        /// <summary>
        /// The picture box is placed in the same parent with the same size and location, shows a
        /// bitmap of the control, and is brought to the front. The caller owns the result and must
        /// dispose it.
        /// </summary>
        private PictureBox CoverControlWithPictureBox(Control c)
        {
            PictureBox retval = new PictureBox();
            retval.Parent = c.Parent;
            retval.Size = c.Size;
            retval.Location = c.Location;

            // set the image
            Bitmap temp = new Bitmap(retval.Width, retval.Height);
            c.DrawToBitmap(temp, new Rectangle(0, 0, c.Width, c.Height));
            retval.Image = temp;
            retval.BringToFront();

            return retval;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the form's resources and wires the OK, radio, fill and edge event
        /// handlers. OK and Cancel are set as the accept and cancel buttons with their DialogResult
        /// values. The HelpTopicID set here is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureProperties));
            this.newStringLabel = new Ixritra.GX.Controls.LabelControl();
            this.nameBox = new Ixritra.GX.Controls.EditStringControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.descriptionLabel = new Ixritra.GX.Controls.LabelControl();
            this.descriptionBox = new System.Windows.Forms.RichTextBox();
            this.digitizationTypeLabel = new Ixritra.GX.Controls.LabelControl();
            this.fillButton = new Ixritra.GX.Controls.ButtonControl();
            this.digitizationTypeRadioButtons = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.appearanceLabel = new Ixritra.GX.Controls.LabelControl();
            this.edgeButton = new Ixritra.GX.Controls.ButtonControl();
            this.fillLabel = new Ixritra.GX.Controls.LabelControl();
            this.edgeLabel = new Ixritra.GX.Controls.LabelControl();
            this.appearancePanel = new System.Windows.Forms.Panel();
            this.panelControl1.SuspendLayout();
            this.appearancePanel.SuspendLayout();
            this.SuspendLayout();
            // newStringLabel
            resources.ApplyResources(this.newStringLabel, "newStringLabel");
            this.newStringLabel.BuddyControl = this.nameBox;
            this.newStringLabel.Name = "newStringLabel";
            // nameBox
            this.nameBox.DefaultValue = "";
            resources.ApplyResources(this.nameBox, "nameBox");
            this.nameBox.ErrorProviderBuddy = null;
            this.nameBox.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowFull;
            this.nameBox.INIComponent = null;
            this.nameBox.Name = "nameBox";
            this.nameBox.UsePasswordChars = false;
            // btnOK
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // panelControl1
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Name = "panelControl1";
            // descriptionLabel
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.BuddyControl = this.descriptionBox;
            this.descriptionLabel.Name = "descriptionLabel";
            // descriptionBox
            resources.ApplyResources(this.descriptionBox, "descriptionBox");
            this.descriptionBox.Name = "descriptionBox";
            // digitizationTypeLabel
            resources.ApplyResources(this.digitizationTypeLabel, "digitizationTypeLabel");
            this.digitizationTypeLabel.BuddyControl = this.digitizationTypeRadioButtons;
            this.digitizationTypeLabel.Name = "digitizationTypeLabel";
            // digitizationTypeRadioButtons
            resources.ApplyResources(this.digitizationTypeRadioButtons, "digitizationTypeRadioButtons");
            this.digitizationTypeRadioButtons.EqualColumnWidths = false;
            this.digitizationTypeRadioButtons.ErrorProviderBuddy = null;
            this.digitizationTypeRadioButtons.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.GrowLeft;
            this.digitizationTypeRadioButtons.INIComponent = null;
            this.digitizationTypeRadioButtons.Name = "digitizationTypeRadioButtons";
            this.digitizationTypeRadioButtons.ReadOnly = false;
            this.digitizationTypeRadioButtons.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.digitizationTypeRadioButtons.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.digitizationTypeRadioButtons.CheckedChanged += new System.EventHandler(this.digitizationTypeRadioButtons_CheckedChanged);
            // fillButton
            this.fillButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.fillButton, "fillButton");
            this.fillButton.Name = "fillButton";
            this.fillButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.fillButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.fillButton.UseVisualStyleBackColor = true;
            this.fillButton.Click += new System.EventHandler(this.fillButton_Click);
            this.fillButton.Paint += new System.Windows.Forms.PaintEventHandler(this.fillButton_Paint);
            // appearanceLabel
            resources.ApplyResources(this.appearanceLabel, "appearanceLabel");
            this.appearanceLabel.BuddyControl = this.appearancePanel;
            this.appearanceLabel.Name = "appearanceLabel";
            // appearancePanel
            resources.ApplyResources(this.appearancePanel, "appearancePanel");
            this.appearancePanel.Controls.Add(this.edgeLabel);
            this.appearancePanel.Controls.Add(this.edgeButton);
            this.appearancePanel.Controls.Add(this.fillButton);
            this.appearancePanel.Controls.Add(this.fillLabel);
            this.appearancePanel.Name = "appearancePanel";
            // edgeLabel
            resources.ApplyResources(this.edgeLabel, "edgeLabel");
            this.edgeLabel.Name = "edgeLabel";
            // edgeButton
            this.edgeButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.edgeButton, "edgeButton");
            this.edgeButton.Name = "edgeButton";
            this.edgeButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.edgeButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.edgeButton.UseVisualStyleBackColor = true;
            this.edgeButton.Click += new System.EventHandler(this.edgeButton_Click);
            this.edgeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.edgeButton_Paint);
            // fillLabel
            resources.ApplyResources(this.fillLabel, "fillLabel");
            this.fillLabel.Name = "fillLabel";
            // FeatureProperties
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.appearanceLabel);
            this.Controls.Add(this.digitizationTypeRadioButtons);
            this.Controls.Add(this.digitizationTypeLabel);
            this.Controls.Add(this.descriptionBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.newStringLabel);
            this.Controls.Add(this.appearancePanel);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_addfeature";
            this.Name = "FeatureProperties";
            this.panelControl1.ResumeLayout(false);
            this.appearancePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private LabelControl newStringLabel;
        private EditStringControl nameBox;
        private ButtonControl btnOK;
        private ButtonControl btnCancel;
        private PanelControl panelControl1;
        private LabelControl descriptionLabel;
        private System.Windows.Forms.RichTextBox descriptionBox;
        private LabelControl digitizationTypeLabel;
        private ButtonControl fillButton;
        private DualChoiceRadioControl digitizationTypeRadioButtons;
        private LabelControl appearanceLabel;
        private ButtonControl edgeButton;
        private LabelControl fillLabel;
        private LabelControl edgeLabel;
        private System.Windows.Forms.Panel appearancePanel;
    }
}
