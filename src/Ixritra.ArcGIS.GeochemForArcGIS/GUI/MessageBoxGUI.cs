// The extension's message box (a message, a title, a short and a long
// detail, a kind). With the GX session in batch mode (a script, a test) it writes to the console
// instead of waiting for a click.
using System;
using System.Windows.Forms;

namespace Ixritra.Geochemistry.GUI
{
    public static class MessageBoxGUI
    {
        public static DialogResult Show(object owner, string message, string title, string detail, string fullDetail, MessageType type)
        {
            string text = message;
            if (!string.IsNullOrEmpty(detail)) text += "\r\n\r\n" + detail;
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 0)
            {
                Console.Error.WriteLine("{0}: {1} {2}", type, message, string.IsNullOrEmpty(fullDetail) ? detail : fullDetail);
                return type == MessageType.Question ? DialogResult.No : DialogResult.OK;
            }
            MessageBoxIcon icon = type == MessageType.Error ? MessageBoxIcon.Error : type == MessageType.Warning ? MessageBoxIcon.Warning : type == MessageType.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
            return MessageBox.Show(owner as IWin32Window, text, string.IsNullOrEmpty(title) ? "Geochemistry" : title, type == MessageType.Question ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, icon);
        }

        /// <summary>The message of the exception and of its inner exceptions.</summary>
        public static string MakeErrorMessage(Exception ex)
        {
            string s = ex.Message;
            for (Exception e = ex.InnerException; e != null; e = e.InnerException)
                s += "\r\n" + e.Message;
            return s;
        }
    }

    /// <summary>The same message box, called with the title left out.</summary>
    public static class MessageBoxGUI2
    {
        public static DialogResult Show(object owner, string message, string detail, string fullDetail, MessageType type)
        {
            return MessageBoxGUI.Show(owner, message, null, detail, fullDetail, type);
        }
    }
}
