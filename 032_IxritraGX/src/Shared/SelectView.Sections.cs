// SelectView: the view chooser the section GXs call (Ixritra.GX.Map.SelectView.SelectFromLST); no file
// of the first commit holds it. Written from its callers: a list of the views in the LST, the one at
// the given index preselected; the chosen name, or an empty string when the user closes it.
using System.Drawing;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Map
{
    public static class SelectView
    {
        public static string SelectFromLST(string title, CLST views, int selected)
        {
            using (Form form = new Form())
            using (ListBox list = new ListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = title;
                form.ClientSize = new Size(300, 260);
                form.StartPosition = FormStartPosition.CenterScreen;
                list.SetBounds(10, 10, 280, 200);
                string name = "";
                for (int i = 0; i < views.iSize(); i++)
                {
                    views.GtItem((int)CLST.COLUMN.NAME, i, ref name);
                    list.Items.Add(name);
                }
                if (selected >= 0 && selected < list.Items.Count) list.SelectedIndex = selected;
                ok.Text = "OK";
                ok.SetBounds(130, 220, 75, 28);
                ok.DialogResult = DialogResult.OK;
                cancel.Text = "Cancel";
                cancel.SetBounds(215, 220, 75, 28);
                cancel.DialogResult = DialogResult.Cancel;
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedItem == null) return "";
                return (string)list.SelectedItem;
            }
        }
    }
}
