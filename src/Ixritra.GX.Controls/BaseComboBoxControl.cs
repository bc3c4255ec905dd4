// The combo box controls' shared "none" entry that geogxnet's callers name
// (BaseComboBoxControl.sNONE_PRETTY); the combo boxes here have no such base class.
namespace Ixritra.GX.Controls
{
    public static class BaseComboBoxControl
    {
        /// <summary>Text and value of the "none" entry of a channel list</summary>
        public const string sNONE_PRETTY = "(none)";
    }
}
