// LayoutViewProperties: the layout view properties dialog that MapLayout's GX commands show:
// whether the layout view is shown, its
// border and area, the minimum spacing with its units (mm, cm, in) and the colour.
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapLayout
{
    /// <summary>
    /// A fixed-size modal form whose controls are all created and placed in the constructor. The
    /// ShowDialog overload below copies values into them before showing the form, and copies them
    /// out again only when the result is OK.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class LayoutViewProperties : Form
    {
        /// <summary>
        /// The constructor stacks these three check boxes in the order map view, border, area. That
        /// order differs from the order of the ShowDialog parameters.
        /// </summary>
        private readonly CheckBox m_chkMapView = new CheckBox();
        private readonly CheckBox m_chkBorder = new CheckBox();
        private readonly CheckBox m_chkArea = new CheckBox();
        /// <summary>
        /// Holds the minimum spacing with two decimal places and a Maximum of 10000. Minimum stays
        /// at the NumericUpDown default of 0.
        /// </summary>
        private readonly NumericUpDown m_numSpace = new NumericUpDown();
        private readonly ComboBox m_cmbUnits = new ComboBox();
        /// <summary>
        /// The button's own BackColor is the stored colour. The click handler sets it and
        /// ShowDialog reads it back, so no separate field holds the colour.
        /// </summary>
        private readonly Button m_btnColour = new Button();
        private readonly Button m_btnOK = new Button();
        private readonly Button m_btnCancel = new Button();

        public LayoutViewProperties()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 230);
            // Vertical cursor for the rows. The check boxes sit at 10, 38 and 66, the spacing row
            // at 94 (its label 3 pixels lower), the colour button at 126 and OK/Cancel at 166. The
            // last row ends at 191, inside the 230-pixel client height.
            int y = 10;
            foreach (CheckBox c in new[] { m_chkMapView, m_chkBorder, m_chkArea })
            {
                c.Location = new Point(10, y); c.Size = new Size(280, 22); y += 28;
                Controls.Add(c);
            }
            m_chkMapView.Text = LanguageUtil.Translate("Show layout view", GetType());
            m_chkBorder.Text = LanguageUtil.Translate("Border", GetType());
            m_chkArea.Text = LanguageUtil.Translate("Area", GetType());
            Label lblSpace = new Label { Text = LanguageUtil.Translate("Minimum spacing", GetType()), Location = new Point(10, y + 3), Size = new Size(110, 20) };
            m_numSpace.Location = new Point(125, y); m_numSpace.Size = new Size(80, 22);
            m_numSpace.DecimalPlaces = 2; m_numSpace.Maximum = 10000;
            m_cmbUnits.Location = new Point(215, y); m_cmbUnits.Size = new Size(70, 22);
            // DropDownList allows no typed text, so the selection is one of the three unit strings
            // or nothing at all.
            m_cmbUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cmbUnits.Items.AddRange(new object[] { "mm", "cm", "in" });
            y += 32;
            m_btnColour.Text = LanguageUtil.Translate("Colour...", GetType());
            m_btnColour.Location = new Point(10, y); m_btnColour.Size = new Size(110, 25);
            m_btnColour.Click += (s, e) =>
            {
                // The colour dialog opens on the current button colour. Cancel leaves the button
                // unchanged, and the using block disposes the dialog either way.
                using (ColorDialog dlg = new ColorDialog { Color = m_btnColour.BackColor })
                    if (dlg.ShowDialog(this) == DialogResult.OK) m_btnColour.BackColor = dlg.Color;
            };
            y += 40;
            // DialogResult is set on both buttons, so a click closes the modal form with that
            // result and needs no handler. AcceptButton and CancelButton then map Enter and Esc to
            // them.
            m_btnOK.Text = LanguageUtil.Translate("OK", GetType()); m_btnOK.DialogResult = DialogResult.OK;
            m_btnOK.Location = new Point(120, y); m_btnOK.Size = new Size(80, 25);
            m_btnCancel.Text = LanguageUtil.Translate("Cancel", GetType()); m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.Location = new Point(210, y); m_btnCancel.Size = new Size(80, 25);
            Controls.AddRange(new Control[] { lblSpace, m_numSpace, m_cmbUnits, m_btnColour, m_btnOK, m_btnCancel });
            AcceptButton = m_btnOK; CancelButton = m_btnCancel;
        }

        /// <summary>Shows the values, and on OK hands the edited ones back.</summary>
        public DialogResult ShowDialog(bool bTemplate, ref bool bBorder, ref bool bArea, ref bool bMapView, ref double rMinSpace, ref Color colour, ref string strUnits)
        {
            // The title is chosen on each call, so the same instance can be shown again for either
            // a template or a map.
            Text = LanguageUtil.Translate(bTemplate ? "Template Layout View Properties" : "Map Layout View Properties", GetType());
            m_chkBorder.Checked = bBorder;
            m_chkArea.Checked = bArea;
            m_chkMapView.Checked = bMapView;
            // NumericUpDown.Value throws outside Minimum..Maximum, so the input is clamped first.
            // For example, 12000 shows as 10000 and -3 shows as 0.
            m_numSpace.Value = (decimal)Math.Max(0.0, Math.Min(10000.0, rMinSpace));
            m_cmbUnits.SelectedItem = strUnits;
            // A null or unknown unit, such as pt, leaves no item selected, so index 1 (cm) is
            // chosen instead.
            if (m_cmbUnits.SelectedIndex < 0) m_cmbUnits.SelectedIndex = 1;
            m_btnColour.BackColor = colour;
            DialogResult result = ShowDialog();
            // The six ref values are overwritten only on OK. On Cancel the caller keeps its own
            // values, including an unclamped spacing of 12000; OK would return 10000 even if the
            // field was never touched.
            if (result == DialogResult.OK)
            {
                bBorder = m_chkBorder.Checked;
                bArea = m_chkArea.Checked;
                bMapView = m_chkMapView.Checked;
                rMinSpace = (double)m_numSpace.Value;
                // A unit is selected before the dialog opens and a DropDownList cannot clear it,
                // so this cast yields mm, cm or in.
                strUnits = (string)m_cmbUnits.SelectedItem;
                colour = m_btnColour.BackColor;
            }
            return result;
        }
    }
}
