// Stand-in for the host's window base of GX dialogs: a plain WinForms Form, as the host's windowing
// gives it (ShowDialog, Close and Dispose(bool) come from Form).
using System.Windows.Forms;

namespace GXNETWindowsForm
{
    public class GXNETWindowsForm : Form
    {
        public GXNETWindowsForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
