using System.Windows.Forms;

namespace ixritra.GX.DotNETCommon
{
    /// <summary>
    /// Translates the texts of a form and of every control on it (the installer's dialogs call it
    /// after InitializeComponent).
    /// </summary>
    public static class TranslateControl
    {
        public static void TranslateControls(Control control, Language language)
        {
            control.Text = Translate.TranslateString(control.Text, language);
            foreach (Control child in control.Controls)
            {
                TranslateControls(child, language);
            }
        }
    }
}
