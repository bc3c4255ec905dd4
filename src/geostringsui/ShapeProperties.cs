/*
 * Shows a dialog for choosing which feature a shape belongs to, previewing the chosen feature's
 * type, fill and edge style. The constructor stores the feature list, sets the starting feature
 * and fills the combo box while change events are suppressed. Picking a name in the combo box
 * swaps m_newFeature and triggers a repaint, and the two Paint handlers draw its fill and edge
 * patterns onto the buttons through a native device context. On OK, validation asks the user to
 * confirm any change of feature, and warns when wireframe history exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GeostringsUI
{
    public partial class ShapeProperties : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Kept true during construction so the SelectedValueChanged event raised by
        /// SetCurrentValue does not re-run SetNewFeature.
        /// </summary>
        private bool m_initializingUI;
        private List<Ixritra.Core.GeoStringFeatureProperties> m_features;
        /// <summary>
        /// Stays the initial feature, so validation can tell whether the user picked a different
        /// one.
        /// </summary>
        private Ixritra.Core.GeoStringFeatureProperties m_oldFeature;
        private Ixritra.Core.GeoStringFeatureProperties m_newFeature;
        private Ixritra.Core.IGeoString m_model;

        public ShapeProperties(List<Ixritra.Core.GeoStringFeatureProperties> features, Ixritra.Core.GeoStringFeatureProperties initialFeature, Ixritra.Core.IGeoString model)
        {
            InitializeComponent();
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            m_initializingUI = true;
            m_features = features;
            m_oldFeature = initialFeature;
            m_model = model;

            // Must run before SetupComboBox, which reads m_newFeature.Name to select the starting
            // entry.
            SetNewFeature(initialFeature);
            SetupComboBox();
            m_initializingUI = false;

            this.EndGrowFormDuringTranslation();
        }

        private void SetupComboBox()
        {
            foreach (Ixritra.Core.GeoStringFeatureProperties feature in m_features)
            {
                featureBox.AddItem(feature.Name);
            }

            featureBox.UpdateDropDownWidth();
            // If no entry matches, the combo box simply shows no selection and m_newFeature stays
            // as it is.
            featureBox.SetCurrentValue(m_newFeature.Name);
        }

        public Ixritra.Core.GeoStringFeatureProperties Feature
        {
            get { return m_newFeature; }
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool isValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                isValid = false;
            }

            // The prompt appears only when the feature name has changed and base validation
            // passed, so keeping the same feature needs no confirmation.
            if (isValid && m_oldFeature.Name != m_newFeature.Name)
            {
                string message = string.Format(_("Are you sure you want to change the selected shape from Feature {0} to Feature {1}?"), m_oldFeature.Name, m_newFeature.Name);
                Guid oldFeatureGuid = m_model.GetFeatureGuidOrNullIfNotExists(m_oldFeature.Name);
                Guid newFeatureGuid = m_model.GetFeatureGuidOrNullIfNotExists(m_newFeature.Name);
                // The wireframe warning is added if either the old or the new feature has
                // wireframe history.
                bool hasWireframes = m_model.HasWireframeHistory(oldFeatureGuid) || m_model.HasWireframeHistory(newFeatureGuid);
                if (hasWireframes)
                {
                    message = string.Format(_("{0} All wireframes for these features will be permanantly deleted."), message);
                }
                // Answering Yes leaves isValid true, so the change is accepted.
                if (DialogResult.No == MessageBox.Show(message, _("Change Feature"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    isValid = false;
                }
            }

            return isValid;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.bValidateDialog())
            {
                // btnOK has DialogResult OK, so resetting it to None keeps the dialog open after a
                // failed validation.
                this.DialogResult = DialogResult.None;
            }
        }

        private void featureBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!m_initializingUI)
            {
                string selected = featureBox.CurrentValue();
                foreach (Ixritra.Core.GeoStringFeatureProperties feature in m_features)
                {
                    // Features are matched by name, and the first match wins; with no match the
                    // current feature is kept.
                    if (feature.Name == selected)
                    {
                        SetNewFeature(feature);
                        break;
                    }
                }
            }
            
        }

        private void SetNewFeature(Ixritra.Core.GeoStringFeatureProperties feature)
        {
            m_newFeature = feature;
            labelType.Text = m_newFeature.IsPolygon ? _("Polygon") : _("Polyline");

            // Fill controls and the edge label show only for polygons, while the edge button stays
            // visible for both types.
            fillButton.Visible = m_newFeature.IsPolygon;
            fillLabel.Visible = m_newFeature.IsPolygon;
            edgeLabel.Visible = m_newFeature.IsPolygon;

            // Forces both preview buttons to repaint with the new feature's style.
            fillButton.Invalidate();
            edgeButton.Invalidate();
        }

        private void fillButton_Paint(object sender, PaintEventArgs e)
        {
            PaintFillPattern(fillButton, e, m_newFeature.FillType, m_newFeature.FillSize, m_newFeature.FillThickness, m_newFeature.FillDensity, Ixritra.GX.Controls.Helpers.GeoColourConverter.iColour2Geo(m_newFeature.FillColour), Ixritra.GX.Controls.Helpers.GeoColourConverter.iColour2Geo(m_newFeature.FillBackColour));
        }

        private void edgeButton_Paint(object sender, PaintEventArgs e)
        {
            PaintLinePattern(edgeButton, e, m_newFeature.EdgeType, m_newFeature.EdgeThickness, m_newFeature.EdgePitch, Ixritra.GX.Controls.Helpers.GeoColourConverter.iColour2Geo(m_newFeature.EdgeColour));
        }

        private void PaintFillPattern(Control control, PaintEventArgs e, int patternType, double patternSize, int patternThickness, double patternDensity, int patternColour, int patternBackColour)
        {
            if (!DesignMode)
            {
                IntPtr pDevice = IntPtr.Zero;
                try
                {
                    pDevice = e.Graphics.GetHdc();
                    // The pattern is inset 4 pixels on every side; for example, a 100x23 client
                    // area gives left 4, right 96, top 4, bottom 19.
                    int left = control.ClientRectangle.Left + 4;
                    int right = control.ClientRectangle.Right - 4;
                    int bottom = control.ClientRectangle.Bottom - 4;
                    int top = control.ClientRectangle.Top + 4;
                    // Bottom is passed before top, and the enabled state is passed as 1 or 0.
                    Ixritra.Desktop.GXNet.CGUI.RenderPattern(pDevice, left, bottom, right, top, patternType, patternSize, patternThickness, patternDensity,
                      patternColour, patternBackColour,
                      control.Enabled ? 1 : 0, 1, 1);
                }
                finally
                {
                    // The HDC from GetHdc must be released even if rendering throws, or the
                    // Graphics object cannot be used afterwards.
                    if (IntPtr.Zero != pDevice)
                    {
                        e.Graphics.ReleaseHdc(pDevice);
                    }
                }
            }
        }

        private void PaintLinePattern(Control control, PaintEventArgs e, int patternType, double patternThickness, double patternPitch, int patternColour)
        {
            if (!DesignMode)
            {
                IntPtr pDevice = IntPtr.Zero;
                try
                {
                    pDevice = e.Graphics.GetHdc();
                    // Horizontal inset is 6 pixels here, wider than the 4 used for fill patterns,
                    // while the vertical inset stays 4.
                    int left = control.ClientRectangle.Left + 6;
                    int right = control.ClientRectangle.Right - 6;
                    int bottom = control.ClientRectangle.Bottom - 4;
                    int top = control.ClientRectangle.Top + 4;
                    Ixritra.Desktop.GXNet.CGUI.RenderLinePattern(pDevice, left, bottom, right, top, patternType, patternThickness, patternPitch, patternColour,
                      control.Enabled ? 1 : 0, 1, 1);
                }
                finally
                {
                    if (IntPtr.Zero != pDevice)
                    {
                        e.Graphics.ReleaseHdc(pDevice);
                    }
                }
            }
        }
    }
}
