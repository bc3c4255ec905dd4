// Members that the digitizer's designer code (Digitizer.Designer.cs) and
// its deviation-planning code name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    public partial class Digitizer
    {
        /// <summary>The cursor shown while digitizing (set from the pencil cursor resource).</summary>
        static Cursor m_DigitizingCursor;

        /// <summary>The deviation rows can be edited only while deviation planning is on.</summary>
        private void SetDeviationTableEnability(bool bEnable)
        {
            deviationTable.Enabled = bEnable;
            deviationTable.ReadOnly = !bEnable;
        }

        private void deviationTable_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (deviationTable.Enabled && !m_internalDeviationTableEditing)
                deviationTable.BeginEdit(true);
        }

        /// <summary>An edited or removed row changes the planned hole: the table is read again.</summary>
        private void deviationTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!m_internalDeviationTableEditing && deviationCheckBox.Checked)
                ReadDeviationTable();
        }

        private void deviationTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!m_internalDeviationTableEditing && deviationCheckBox.Checked)
                ReadDeviationTable();
        }

        /// <summary>Lines the controls up on one left edge and one right edge (the narrowest span).</summary>
        private static void JustifyControls(List<Control> controls)
        {
            if (controls.Count == 0) return;
            int left = controls.Max(c => c.Left);
            int right = controls.Min(c => c.Right);
            if (right <= left) return;
            foreach (var c in controls)
            {
                c.Left = left;
                c.Width = right - left;
            }
        }

        // the help of the 3D viewer's tools panel, which holds the digitizer
        private void helpButton1_Click(object sender, EventArgs e) { Ixritra.Desk.Help.Show("ID_3D_TOOL"); }
        private void helpButton2_Click(object sender, EventArgs e) { Ixritra.Desk.Help.Show("ID_3D_TOOL"); }

        /// <summary>
        /// The command that makes a section or plan map from the reference plane is not in the code
        /// base: the button does nothing here.
        /// </summary>
        private void createASectionMapButton_Click(object sender, EventArgs e) { }
    }
}
