using System.ComponentModel;
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers
{
    [ToolboxItem(false)]
    /// <summary>
    /// Base class for the translation useful in User Controls.
    /// </summary>
    public class TranslateDialogUserControl : TranslateUserControl, ITranslateControlsClass
    {
        SizingParentHelper<TranslateDialogUserControl> sizingHelper;

        /// <summary>
        /// Grows the form during translation.
        /// </summary>
        public void StartGrowFormDuringTranslation()
		{
            // At design time no helper is made, so EndGrowFormDuringTranslation does nothing
            // there.
            if (!DesignMode)
            {
                // A new helper is made on each call; handlers from a previous helper stay attached
                // to the controls.
                sizingHelper =
                       new SizingParentHelper<TranslateDialogUserControl>(this);
                sizingHelper.StartGrowParentDuringTranslation();
            }
        }

		public void EndGrowFormDuringTranslation()
		{
            // Null when StartGrowFormDuringTranslation was not called or ran at design time.
            if (sizingHelper != null)
            {
                sizingHelper.EndGrowParentDuringTranslation();
            }
        }
    }
}
