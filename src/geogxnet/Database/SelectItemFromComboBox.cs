using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Asks for one item out of a list (a combo box with OK and Cancel), for
    /// SetupArrayBaseCoordinate: title, items, a name for the dialog; HelpTopicID, SelectedItem.
    /// </summary>
    public class SelectItemFromComboBox : Form
    {
        private readonly ComboBox m_comboBox = new ComboBox();

        public SelectItemFromComboBox(string title, string[] items, string name)
        {
            Name = name;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 80);
            m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBox.SetBounds(10, 10, 280, 21);
            m_comboBox.Items.AddRange(items);
            if (items.Length > 0)
                m_comboBox.SelectedIndex = 0;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 45, 75, 23);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 45, 75, 23);
            Controls.AddRange(new Control[] { m_comboBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Help topic of the dialog</summary>
        public string HelpTopicID { get; set; }

        /// <summary>The item chosen ("" when the list is empty)</summary>
        public string SelectedItem
        {
            get { return m_comboBox.SelectedItem == null ? string.Empty : m_comboBox.SelectedItem.ToString(); }
        }
    }
}
