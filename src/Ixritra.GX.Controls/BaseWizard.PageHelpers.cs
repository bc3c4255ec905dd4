// BaseWizard: members that geogxnet's MakeMapSheets uses: enabling Next
// from the page's code, and an instruction label's text broken into lines.
using System;
using System.Text;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    public partial class BaseWizard
    {
        /// <summary>Whether Next may be pressed on the page shown.</summary>
        public bool AllowNext
        {
            get { return m_btnNext.Enabled; }
            set { m_btnNext.Enabled = value; }
        }

        /// <summary>Sets the control's text, broken at spaces into lines of at most iLineLength characters.</summary>
        protected void SetMultilineTextForControl(Control control, string strText, int iLineLength)
        {
            StringBuilder sb = new StringBuilder();
            int iLine = 0;
            foreach (string strWord in (strText ?? string.Empty).Split(' '))
            {
                if (iLine > 0 && iLine + 1 + strWord.Length > iLineLength)
                {
                    sb.Append(Environment.NewLine);
                    iLine = 0;
                }
                else if (iLine > 0)
                {
                    sb.Append(' ');
                    iLine++;
                }
                sb.Append(strWord);
                iLine += strWord.Length;
            }
            control.Text = sb.ToString();
        }
    }
}
