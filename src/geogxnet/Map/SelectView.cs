using System.Drawing;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Map
{
    /// <summary>
    /// Asks for one view out of a list of views (a CLST of names), as its callers use it
    /// (SelectFromLST(title, list, item)): the name chosen, "" when cancelled; without a user
    /// (batch mode) the first view.
    /// </summary>
    public static class SelectView
    {
        public static string SelectFromLST(string title, CLST views, int item)
        {
            var names = new string[views.iSize()];
            for (int i = 0; i < names.Length; i++)
                views.GtItem(item, i, ref names[i]);
            if (names.Length == 0)
                return "";
            if (CSYS.iInteractive() == 0)
                return names[0];
            using (var form = new Form { Text = title, ClientSize = new Size(300, 230), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var list = new ListBox { Bounds = new Rectangle(10, 10, 280, 170) };
                list.Items.AddRange(names);
                list.SelectedIndex = 0;
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(130, 195, 75, 23) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(215, 195, 75, 23) };
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK && list.SelectedItem != null ? list.SelectedItem.ToString() : "";
            }
        }
    }
}
