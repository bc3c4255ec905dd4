/*
 * Adds translation to a tool control: _ translates a string by passing it with this instance's
 * runtime type to LanguageUtil.Translate, _n returns its input unchanged, and TranslateControls
 * translates the control tree once.
 */
using Ixritra.GX.Controls.Helpers.Sanity;

namespace Ixritra.GX.Controls.Helpers
{
    [System.ComponentModel.ToolboxItem(false)]
    public class TranslateToolControl
		: GeoEngine.Core.GXNetX.Windows.ToolControl, ITranslateControlsClass
	{
		protected string _(string stringToBeTranslated)
		{
			return LanguageUtil.Translate(stringToBeTranslated, GetType());
		}

		protected static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}

        bool wasTranslated;


        public void TranslateControls()
        {
            // wasTranslated becomes true after the first call, so later calls skip translating the
            // controls again.
            if (!wasTranslated)
            {
                ControlLanguageUtil.TranslateControl(this, this);
            }


            wasTranslated = true;            
        }
    }

}
