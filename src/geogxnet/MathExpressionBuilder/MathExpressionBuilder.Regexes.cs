/*
 * Three shared static patterns match an identifier followed by a numeric index, a dotted member,
 * or a dotted member call.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using Ixritra.DotNetTools;

namespace Ixritra.GX.MathExpressionBuilder
{
	public partial class MathExpressionBuilder : Ixritra.GX.Controls.BaseForm
	{
		static Regex regVAIndexes = new Regex(@"([a-zA-Z][a-zA-Z0-9_]*)(\[[0-9]+\])");
		static Regex regProps = new Regex(@"([a-zA-Z][a-zA-Z0-9_]*)(\.[a-zA-Z][a-zA-Z0-9_]*)");
		/// <summary>
		/// The greedy (.*) runs to the last closing parenthesis: in "a.f(1)+b(2)", group 3 is
		/// "(1)+b(2)".
		/// </summary>
		static Regex regPropFuncs = new Regex(@"([a-zA-Z][a-zA-Z0-9_]*)(\.[a-zA-Z][a-zA-Z0-9_]*)(\(.*\))");
	}
}
