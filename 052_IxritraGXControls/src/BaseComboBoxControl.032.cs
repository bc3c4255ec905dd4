// The combo box controls' shared "none" entry that geogxnet's (032's) callers name
// (BaseComboBoxControl.sNONE_PRETTY); 052 has no such base class of its own.
namespace Ixritra.GX.Controls
{
    public static class BaseComboBoxControl
    {
        /// <summary>Text and value of the "none" entry of a channel list</summary>
        public const string sNONE_PRETTY = "(none)";
    }
}
