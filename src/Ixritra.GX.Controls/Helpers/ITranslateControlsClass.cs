/*
 * Contract with a single parameterless TranslateControls method; each implementer defines what it
 * does.
 */
namespace Ixritra.GX.Controls.Helpers
{
	public interface ITranslateControlsClass
	{
		void TranslateControls();
	}
}
