/*
 * A modal prompt for a snapshot name. The Load handler copies szName into the text box, and the OK
 * handler writes the trimmed text back to szName only when the dialog closes with OK, so after
 * Cancel szName keeps its starting value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixritra.Managed
{
    /// <summary>
    /// Asks for a snapshot name. The caller sets szName (the name to start from) and fills strList
    /// with the names already in use; OK is accepted only for a non-empty name not in strList.
    /// </summary>
    public class RenameSnapshot : Form
    {
        public string szName = "";
        public List<string> strList = new List<string>();

        private readonly TextBox tbName = new TextBox();
        private readonly Button btOK = new Button();
        private readonly Button btCancel = new Button();

        public RenameSnapshot()
        {
            Text = "Snapshot Name";
            ClientSize = new System.Drawing.Size(300, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            tbName.Name = "tbName";
            tbName.SetBounds(10, 10, 280, 20);
            btOK.Name = "btOK";
            btOK.Text = "OK";
            btOK.SetBounds(130, 45, 75, 23);
            btOK.Click += btOK_Click;
            btCancel.Name = "btCancel";
            btCancel.Text = "Cancel";
            btCancel.SetBounds(215, 45, 75, 23);
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { tbName, btOK, btCancel });
            // btOK has no DialogResult of its own, so both Enter and clicks go through btOK_Click,
            // which alone decides whether the dialog closes.
            AcceptButton = btOK;
            CancelButton = btCancel;
            // Copying on Load lets the caller set szName after construction but before showing the
            // dialog.
            Load += (sender, e) => tbName.Text = szName;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Trimming makes " a " match an existing "a"; the lookup in strList is case-sensitive.
            string name = tbName.Text.Trim();
            if (name.Length == 0 || strList.Contains(name))
            {
                MessageBox.Show(this, name.Length == 0 ? "Please enter a name." : "This name is already used by another snapshot.", Text);
                // Returning without setting DialogResult keeps the dialog open for another try.
                return;
            }
            szName = name;
            DialogResult = DialogResult.OK;
        }
    }
}
