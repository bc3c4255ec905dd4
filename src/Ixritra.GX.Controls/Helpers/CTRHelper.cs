using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Applies a fixed choice of text rendering to labels and buttons.
    /// </summary>
    internal static class CTRHelper
    {
        /// <summary>
        /// When true, compatible text rendering is switched off for every label and button passed
        /// in; when false, both methods leave the control as it is.
        /// </summary>
        static bool disableCTR = true; // disable the UseCompatibleTextRendering due to the GX.NET window(an .NET user control) render issue for Chinese

        public static void DisableCTRIfNecessary(Label label)
        {
            if (!disableCTR)
            {
                return;
            }

            label.UseCompatibleTextRendering = false;
        }
        public static void DisableCTRIfNecessary(ButtonBase button)
        {
            if (!disableCTR)
            {
                return;
            }

            button.UseCompatibleTextRendering = false;
        }
    }
}
