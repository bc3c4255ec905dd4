/*
 * A tree node whose constructors pass straight to TreeNode, with one helper that translates a
 * string through LanguageUtil by the runtime type and one that returns it unchanged.
 */
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers
{
    public class TranslateTreeNode : TreeNode
    {
        public TranslateTreeNode()
        {
        }
        public TranslateTreeNode(string text) : base(text)
        {
        }
        protected string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, GetType());
        }

        protected static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
