/*
 * Handles typing and button input for the expression text box, keeps the identifier table in step
 * with the assignment controls, and loads and saves expression files. Each assignment control's
 * name supplies a number that keys htStoredIdentifiers, and ParseExpFile fills the same table from
 * '//key=value' header lines. btnSave_Click writes those headers from the controls, then the
 * statements. The function and operator buttons wrap the operand at the caret by reading rtbInput
 * one character at a time. Every SelectedText write inserts at the current caret and moves it, so
 * the order of these writes decides the result. Pi and e show as π and ℮ in the box and are stored
 * as the sPiToEvaluate and sExpToEvaluate placeholders in files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.MathExpressionBuilder
{
    /// <summary>
    /// Script for Math Expression Builder.
    /// </summary>
	public partial class MathExpressionBuilder : BaseForm
    {
        #region Input-Tools
        /// <summary>
        /// On Return, removes the whitespace just before the caret and ends the statement with ';'
        /// if it lacks one. The key is not marked handled, so the box still receives the Return
        /// after these edits. Example: 'a = b   ' with the caret at the end becomes 'a = b;' before
        /// the line break.
        /// </summary>
        private void rtbInput_KeyDown(object sender, KeyEventArgs keyDown)
        {
            if (keyDown.KeyCode.Equals(Keys.Return))
            {
                // Deletes any selected text first, so the scan below starts from a plain caret.
                rtbInput.SelectedText = "";
                int iStart = rtbInput.SelectionStart;
                if (iStart > 0 && sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iStart - 1)))))
                {
                    // Walks iStart back over the run of whitespace before the caret. The iStart >
                    // 0 test stops it at the start of the text, so index -1 is never read.
                    while (iStart > 0 && sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iStart - 1)))))
                        iStart--;
                }
                // Selects the whitespace run, from iStart up to the caret, so the next assignment
                // can replace it.
                rtbInput.Select(iStart, rtbInput.SelectionStart - iStart);

                // If the last non-space character is not ';', the selected whitespace is replaced
                // by ';'; otherwise the whitespace stays selected. Empty text, or text that is
                // only whitespace, leaves iStart at 0 and adds nothing.
                if (iStart > 0 && !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iStart - 1)).Equals(';'))
                    rtbInput.SelectedText = ";";
            }
        }

        /// <summary>
        /// The four Add buttons differ only in the one-letter prefix they pass to
        /// AddNumberedIdentifier.
        /// </summary>
        private void btnAddChannel_Click(object sender, EventArgs e)
        {
            AddNumberedIdentifier("C");
        }

        private void btnAddGrid_Click(object sender, EventArgs e)
        {
            AddNumberedIdentifier("G");
        }

        private void btnAddVoxel_Click(object sender, EventArgs e)
        {
            AddNumberedIdentifier("V");
        }

        private void btnAddSurface_Click(object sender, EventArgs e)
        {
            AddNumberedIdentifier("S");
        }

        /// <summary>
        /// Updates the units in the stored identifiers hashtable to reflect the users' new unit choice.
        /// </summary>
        private void fe_TextChanged(object sender, EventArgs e)
        {
            // allow Apply button to be enabled
            btnApply.Enabled = true;
            // Any edit to a file path counts as an unsaved change and re-enables both OK and
            // Apply.
            m_btnOK.Enabled = true;

            // The sender must be a FileEditControl; the cast throws for any other control.
            UpdateStoredIdentifierForFileEditControl((FileEditControl)sender);
        }

        /// <summary>
        /// After browsing, the chosen path is stored the same way as after typing, but the OK and
        /// Apply buttons are left as they are.
        /// </summary>
        private void fe_Browsed(object sender, EventArgs e)
        {

            UpdateStoredIdentifierForFileEditControl((FileEditControl)sender);
        }

        /// <summary>
        /// Keys the table by the fourth dash-separated part of the control's name, so a name like
        /// p-q-r-X1 stores its path under X1. A name with fewer than four parts makes the index
        /// throw.
        /// </summary>
        private void UpdateStoredIdentifierForFileEditControl(FileEditControl fec)
        {
            string[] stringSeparator = { "-" };
            string[] namearray = fec.Name.Split(stringSeparator, StringSplitOptions.None);
            string controlNum = namearray[3];
            // Validation is switched off only while the path is read, and is set to true
            // afterwards whatever its earlier value was.
            fec.DoValidation = false;
            string temp = fec.strFilePath();
            fec.DoValidation = true;

            // Removing an existing key first lets the Add below replace the value, so each
            // identifier keeps only its latest path.
            if (htStoredIdentifiers.Contains(controlNum))
                htStoredIdentifiers.Remove(controlNum);

            htStoredIdentifiers.Add(controlNum, temp);
        }

        /// <summary>
        /// Updates the units in the stored identifiers hashtable to reflect the users' new unit choice.
        /// </summary>
        private void cmb_SelectedValueChanged(object sender, EventArgs e)
        {
            // The event comes from the inner BetterComboBox, and its parent ComboBoxControl
            // carries the numbered name and the chosen value. The combo must therefore sit
            // directly inside a ComboBoxControl, or the cast throws.
            BetterComboBox temp = (BetterComboBox)sender;
            ComboBoxControl tempCtrl = (ComboBoxControl)temp.Parent;
            string[] stringSeparator = { "-" };
            string[] namearray = tempCtrl.Name.Split(stringSeparator, StringSplitOptions.None);
            string controlNum = namearray[3];
            
            if (htStoredIdentifiers.Contains(controlNum))
                htStoredIdentifiers.Remove(controlNum);

            // Unlike cmb_TextChanged, this path does not check Force, so a selection is stored
            // whatever that flag is.
            htStoredIdentifiers.Add(controlNum, tempCtrl.strGetName());
        }

        /// <summary>
        /// Updates the units in the stored identifiers hashtable to reflect the users' new unit choice.
        /// </summary>
        private void cmb_TextChanged(object sender, EventArgs e)
        {
            // allow Apply button to be enabled
            btnApply.Enabled = true;
            m_btnOK.Enabled = true;
            // Here the sender is the ComboBoxControl itself, not its inner box. Apply and OK are
            // enabled before the Force check, so forced changes still enable them.
            ComboBoxControl temp = (ComboBoxControl)sender;

            // only add it into the stored identifiers hashtable if the user typed it in
            if (!temp.Force)
            {
                string[] stringSeparator = { "-" };
                string[] namearray = temp.Name.Split(stringSeparator, StringSplitOptions.None);
                // Uses the same fourth-part key as the other handlers, so a combo and a file
                // control with the same number share one table entry.
                string controlNum = namearray[3];

                if (htStoredIdentifiers.Contains(controlNum))
                    htStoredIdentifiers.Remove(controlNum);

                htStoredIdentifiers.Add(controlNum, temp.strGetName());
            }
        }
        #endregion Input-Tools

        #region Event-Handling-Controller
        /// <summary>
        /// Updates the angle types used for expression.
        /// </summary>
        private void AngleType_CheckedChanged(object sender, EventArgs e)
        {
            // Splits the text at the caret so the caret can be put back after the replacements
            // change the length of the text before it.
            int iStart = rtbInput.SelectionStart;
            string first = rtbInput.Text.Substring(0,iStart);
            string second = "";
            if (iStart != rtbInput.Text.Length)
                second = rtbInput.Text.Substring(iStart);

            // Degrees mode adds _deg to each trig call, and the other mode removes it. Only names
            // followed directly by '(' change, and 'sin(' never matches inside 'sinh(' or
            // 'sin_deg(', so repeated toggles do not stack suffixes.
            if (rbDegrees.Checked)
            {
                first = first.Replace("sin(", "sin_deg(");
                first = first.Replace("sinh(", "sinh_deg(");
                first = first.Replace("cos(", "cos_deg(");
                first = first.Replace("cosh(", "cosh_deg(");
                first = first.Replace("tan(", "tan_deg(");
                first = first.Replace("tanh(", "tanh_deg(");

                second = second.Replace("sin(", "sin_deg(");
                second = second.Replace("sinh(", "sinh_deg(");
                second = second.Replace("cos(", "cos_deg(");
                second = second.Replace("cosh(", "cosh_deg(");
                second = second.Replace("tan(", "tan_deg(");
                second = second.Replace("tanh(", "tanh_deg(");
            }
            else
            {
                first = first.Replace("sin_deg(", "sin(");
                first = first.Replace("sinh_deg(", "sinh(");
                first = first.Replace("cos_deg(", "cos(");
                first = first.Replace("cosh_deg(", "cosh(");
                first = first.Replace("tan_deg(", "tan(");
                first = first.Replace("tanh_deg(", "tanh(");

                second = second.Replace("sin_deg(", "sin(");
                second = second.Replace("sinh_deg(", "sinh(");
                second = second.Replace("cos_deg(", "cos(");
                second = second.Replace("cosh_deg(", "cosh(");
                second = second.Replace("tan_deg(", "tan(");
                second = second.Replace("tanh_deg(", "tanh(");
            }
            
            // The caret is set explicitly below rather than left wherever it lands after this
            // assignment.
            rtbInput.Text = first + second;

            // This equals first.Length, the end of the rewritten prefix. For example, 'sin(x)'
            // with the caret at 6 becomes 'sin_deg(x)', and the caret moves to 10.
            rtbInput.SelectionStart = iStart + (first.Length - iStart);
            rtbInput.Focus();
        }

        /// <summary>
        /// Loads in the .exp file the user has chosen to use
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // All the work, including the error shown for a missing or empty path, happens in
            // ParseExpFile.
            ParseExpFile();
        }

        /// <summary>
        /// Actual method of loading in the .exp file. This is called by the Load button when the user confirms the file they want to load.
        /// </summary>
        private void ParseExpFile()
        {
            // Reads the file twice: the first pass fills htStoredIdentifiers from '//' header
            // lines, and the second copies the other non-blank lines into the input box. Old
            // errors are cleared first so only this load's problems show.
            ControlErrorProvider.Clear();

            string sFilePath = "";
            fileEdit_ExpressionFile.GetFilePath(ref sFilePath);

            if (File.Exists(sFilePath))
            {
                // Clearing through the selection leaves the caret at the start, so each later
                // SelectedText write appends at the caret and moves it forward.
                rtbInput.SelectAll();
                rtbInput.SelectedText = "";

                StreamReader sr = File.OpenText(sFilePath);
                string sLine = sr.ReadLine();

                while (null != sLine)
                {
                    // handles identifier lines
                    if (sLine.Trim().StartsWith("//"))
                    {
                        // remove slashes
                        sLine = sLine.Trim().Substring(2).Trim();

                        // split the line at '='
                        int iIndex = sLine.IndexOf('=');
                        // A header is used only if it has an '=' that is neither its first nor its
                        // last character, so both sides are non-empty. For example, '//C1 = mag'
                        // gives key C1 and value mag. Keys already in the table that the file does
                        // not mention are kept.
                        if (-1 != iIndex && 0 != iIndex && sLine.Length - 1 != iIndex)
                        {
                            string sIdentifier = sLine.Substring(0, iIndex).Trim();
                            string sActual = sLine.Substring(iIndex + 1, sLine.Length - (iIndex + 1)).Trim();

                            // A later header with the same key overwrites an earlier one.
                            if (htStoredIdentifiers.Contains(sIdentifier))
                                htStoredIdentifiers.Remove(sIdentifier);

                            htStoredIdentifiers.Add(sIdentifier, sActual);
                        }
                    }

                    sLine = sr.ReadLine();
                }
                sr.Close();

                // Reopens the file for the second pass, which reads the statements.
                sr = File.OpenText(sFilePath);

                int iLoc = 0;
                sLine = sr.ReadLine();
                while (null != sLine)
                {
                    // do NOT include the identifier lines of the .exp file
                    if (!sLine.Trim().StartsWith("/") && sLine.Trim().Length > 0)
                    {
                        // Any line whose trimmed text starts with '/' is left out, as are blank
                        // lines. A line break is written before every copied line except the
                        // first, so the box gets no trailing empty line.
                        if (0 != iLoc)
                            rtbInput.SelectedText = "\r\n";

                        // File placeholders for pi and e become the π and ℮ symbols shown in the
                        // box, and btnSave_Click turns the symbols back into sPiToEvaluate and
                        // sExpToEvaluate. The spellings @pi, @Pi, @pI and @e are accepted too.
                        sLine = sLine.Replace(sPiToEvaluate, Convert.ToString('π'));
                        sLine = sLine.Replace("@pi", Convert.ToString('π'));
                        sLine = sLine.Replace("@Pi", Convert.ToString('π'));
                        sLine = sLine.Replace("@pI", Convert.ToString('π'));
                        sLine = sLine.Replace(sExpToEvaluate, Convert.ToString('℮'));
                        sLine = sLine.Replace("@e", Convert.ToString('℮'));

                        rtbInput.SelectedText = sLine;
                        iLoc++;
                    }

                    sLine = sr.ReadLine();
                }
                sr.Close();
            }
            else
            {
                // Exp file doesn't exist, or name is empty, show user an error message
                if (sFilePath.Length > 0)
                    ControlErrorProvider.SetError(fileEdit_ExpressionFile, _("File does not exist"));
                else
                    ControlErrorProvider.SetError(fileEdit_ExpressionFile, _("Can not load an empty file"));
            }
            // Focus returns to the input box whether or not the load succeeded.
            rtbInput.Focus();
        }

        /// <summary>
        /// Refuses to save while the input shows an error, adds the .exp extension if missing and
        /// asks before overwriting. It then writes the identifier headers followed by the
        /// statements.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // reset the error provider
            ControlErrorProvider.Clear();

            // if the user clicks save without having first analyzed, perform an analyze to make sure they aren't saving incorrect statements
            if (!bUseOnTheFlyValidation && epInput.GetError(rtbInput).Length == 0)
            {
                // On-the-fly validation is switched on only around this AnalyzeInput call, then
                // off again, so the user's setting is unchanged. The check runs only when no error
                // is already shown, since a shown error stops the save anyway.
                bUseOnTheFlyValidation = true;
                AnalyzeInput();
                bUseOnTheFlyValidation = false;
            }

            // make sure that if the statement still has errors after the analyze, that we stop saving
            if (epInput.GetError(rtbInput).Length > 0)
                return;

            // the file we will save to
            string sFilePath = "";
            fileEdit_ExpressionFile.GetFilePath(ref sFilePath);

            // The extension test ignores case, so 'data.EXP' keeps its name while 'data' becomes
            // 'data.exp', and the control is updated to match.
            if (!sFilePath.ToLower().EndsWith(".exp"))
            {
                sFilePath = String.Format("{0}.exp", sFilePath);
                fileEdit_ExpressionFile.SetFilePath(sFilePath);
            }

            // make sure they want to blow away the file if it exists
            if (File.Exists(sFilePath) && 1 == CSYS.iInteractive() && DialogResult.No == MessageBox.Show(String.Format(_("{0} already exists. Overwrite it?"), sFilePath), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // if user has saved without analyzing, and data is not correct, the .exp will never load in later, which is why it is important to check this
            if (sFilePath.Length > 0)
            {
                // The existing file is deleted and recreated, so the save replaces its whole
                // content.
                if (File.Exists(sFilePath))
                    File.Delete(sFilePath);

                // Header lines use the '//key=value' form that ParseExpFile reads back: combo box
                // names for the channel run type, file paths for the others. The key is the fourth
                // dash-separated part of the control name, as in the change handlers.
                StreamWriter sw = File.CreateText(sFilePath);
                
                // write the identifiers as dynamic comments (//X1=units)
                if(sRunType.Equals(TranslateForm._n("channel"))){
                    foreach (Control c in pAssignIdentifiers.Controls)
                    {
                        // Only controls whose names start with the prefix TranslateForm._n returns
                        // here are written; other controls in the panel are skipped.
                        if (c.Name.StartsWith(TranslateForm._n("value-cmb-")))
                        {
                            ComboBoxControl commonCombobox = (ComboBoxControl)c;

                            string[] stringSeparator = { "-" };
                            string[] namearray = commonCombobox.Name.Split(stringSeparator, StringSplitOptions.None);
                            string controlNum = namearray[3];

                            sw.WriteLine(String.Format("//{0}={1}", controlNum, commonCombobox.strGetName()));
                        }
                    }
                }else{
                    foreach (Control c in pAssignIdentifiers.Controls)
                    {
                        if (c.Name.StartsWith(TranslateForm._n("value-fe-")))
                        {
                            FileEditControl commonFEC = (FileEditControl)c;

                            string[] stringSeparator = { "-" };
                            string[] namearray = commonFEC.Name.Split(stringSeparator, StringSplitOptions.None);
                            string controlNum = namearray[3];

                            string sWriteThis = "";
                            // In both branches the value is read from the control, not from
                            // htStoredIdentifiers, so the headers reflect what the controls show
                            // at save time.
                            commonFEC.GetFilePath(ref sWriteThis);
                            sw.WriteLine(String.Format("//{0}={1}", controlNum, sWriteThis));
                        }
                    }
                }

                // write the original script
                {
                    // Writes the box lines with π and ℮ turned back into their placeholders. Only
                    // the last non-blank line gets a ';' when missing, and no line break follows
                    // the last line. For example, the lines 'a=b;' and 'c=d' are saved as 'a=b;',
                    // a break, then 'c=d;'.
                    for (int iIndex = 0; iIndex < rtbInput.Lines.Length; iIndex++)
                    {
                        String sLine = rtbInput.Lines[iIndex];
                        sLine = sLine.Replace(Convert.ToString('π'), (sPiToEvaluate));
                        sLine = sLine.Replace(Convert.ToString('℮'), (sExpToEvaluate));
                        
                        sw.Write(sLine);

                        if (rtbInput.Lines.Length - 1 == iIndex && !rtbInput.Lines[iIndex].Trim().EndsWith(";") && sLine.Trim().Length > 0)
                            sw.Write(";");

                        if (rtbInput.Lines.Length - 1 != iIndex)
                            sw.WriteLine();
                    }
                    sw.Close();

                    // The confirmation, like the overwrite prompt, is shown only when
                    // CSYS.iInteractive() returns 1.
                    if (1 == CSYS.iInteractive())
                        MessageBox.Show(_("Save completed."), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                ControlErrorProvider.SetError(fileEdit_ExpressionFile, _("Can not save to an empty file"));
            }
            rtbInput.Focus();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the text is cleared; stored identifiers, the file path and the angle mode are
            // left as they are.
            rtbInput.Text = "";
        }

        /// <summary>
        /// Toggles the extra section by resizing the form by 237 pixels and moving pBottomSection
        /// by 234 pixels. It then resets the size limits for the new state.
        /// </summary>
        private void btnCollapse_Click(object sender, EventArgs e)
        {
            // set their ending value in case they haven't either expanded or collapsed the view more than once
            iOriginalFormHeight = bCollapsed ? 665 : 428;

            // unanchor controls
            UnanchorControls();

            // this little step saves us some suspense
            MinimumSize = new Size(0, 0);
            // The limits are opened up first so the Size change below is not clamped by the old
            // minimum or maximum.
            MaximumSize = new Size(10000, 10000);

            // if you want to show the additional view
            if (bCollapsed)
            {
                // bCollapsed still holds the old state here, so the height limit chosen above
                // matches the new state: 665 when expanding, 428 when collapsing.
                Size = new Size(Size.Width, Size.Height + 237);
                btnCollapse.Image = Ixritra.GX.Properties.Resources.upcenter;
                pBottomSection.Location = new Point(pBottomSection.Location.X, pBottomSection.Location.Y + 234);
                bCollapsed = false;
            }
            // if you want to collapse the additional options view
            else
            {
                Size = new Size(Size.Width, Size.Height - 237);
                btnCollapse.Image = Ixritra.GX.Properties.Resources.downcenter;
                pBottomSection.Location = new Point(pBottomSection.Location.X, pBottomSection.Location.Y - 234);
                bCollapsed = true;
            }

            // be kind, set back your size so your form does not become really small, or really big
            MinimumSize = new Size(iOriginalFormWidth, iOriginalFormHeight);
            // Width may grow to twice its original value and height to 135 pixels above the new
            // minimum. After expanding, for example, the height may range from 665 to 800.
            MaximumSize = new Size(iOriginalFormWidth * 2, iOriginalFormHeight + 135);

            // reanchor controls
            AnchorControls();
        }

        /// <summary>
        /// General math expression handlers.
        /// </summary>
        private void HandleGeneralExpressionButton(String sLabel)
        {
            // Only the label matching TranslateForm._n("DUMMY") gets spacing logic: a space goes
            // before it when the previous character is not whitespace, an operator, ',' or ';'.
            // Every other label, and any label with the caret at position 0, is inserted unchanged
            // at the caret, replacing any selection.
            if (sLabel.Equals(TranslateForm._n("DUMMY")))
            {
                if (0 < rtbInput.SelectionStart && !sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1)))) &&
                    !sOperators.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1)))))
                {
                    char cPrev = rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1));
                    if (!cPrev.Equals(',') && !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(rtbInput.SelectionStart - 1)).Equals(';'))
                        rtbInput.SelectedText = String.Format(" {0}", sLabel);
                    else
                        rtbInput.SelectedText = sLabel;
                }
                else
                    rtbInput.SelectedText = sLabel;
            }
            else
                rtbInput.SelectedText = sLabel;

            rtbInput.Focus();
        }

        /// <summary>
        /// Inserts 'label(' with iNumArgs argument slots, wrapping either the selection or the
        /// operand after the caret. It leaves the caret after the first added comma, or after ')'
        /// when no comma was added.
        /// </summary>
        private void HandleFunctionButton(String sLabel, int iNumArgs)
        {
            int val = 0;
            // With a selection, commas in it count as arguments already present. For 'max' with 2
            // args, selection 'a' gives 'max(a,)' with the caret before ')', and selection 'a,b'
            // gives 'max(a,b)' with the caret after it.
            if (rtbInput.SelectionLength > 0)
            {
                string sLast = rtbInput.SelectedText;
                int commas = 0;
                foreach (char c in sLast)
                {
                    if (c.Equals(','))
                        commas++;
                }
                iNumArgs -= commas;
                rtbInput.SelectedText = String.Format("{0}({1}", sLabel, sLast);
                for (int i = 1; i < iNumArgs; i++)
                {
                    rtbInput.SelectedText = ",";
                    if (1 == i)
                        val = rtbInput.SelectionStart;
                }
                rtbInput.SelectedText = ")";

                if (val == 0)
                    val = rtbInput.SelectionStart;
            }
            else
            {
                // Without a selection, whitespace after the caret is skipped to find the operand.
                int iMove = rtbInput.SelectionStart;

                while (rtbInput.TextLength != iMove && sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))))
                    iMove++;

                // There is nothing to wrap when the text ends or the next character is an
                // operator, ',' or ';'. An empty call is inserted at the caret, such as 'f(,)' for
                // two args, and the caret goes just inside '('.
                if (rtbInput.TextLength == iMove ||
                        sOperators.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))) ||
                        rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(',') ||
                        rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(';'))
                {
                    rtbInput.SelectedText = String.Format("{0}(", sLabel);
                    val = rtbInput.SelectionStart;
                    for (int i = 1; i < iNumArgs; i++)
                    {
                        rtbInput.SelectedText = ",";
                    }
                    rtbInput.SelectedText = ")";
                }
                else
                {
                    // Otherwise the call opens in front of the operand, and the operand is scanned
                    // forward to find where ')' goes.
                    rtbInput.SelectionStart = iMove;
                    int numComma = 0;

                    rtbInput.SelectedText = String.Format("{0}(", sLabel);
                    iMove = rtbInput.SelectionStart;
                    // The scan stops at the end of the text, at whitespace or at ';'.
                    while (rtbInput.TextLength != iMove && !sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))) &&
                            !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(';'))
                    {

                        // It also stops at an operator other than a parenthesis. A '+' or '-'
                        // right after 'e' or 'E' is the exception, so exponent numbers stay whole:
                        // '1e-5 ' becomes 'abs(1e-5) '.
                        if (sOperators.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))) &&
                            !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('(') &&
                            !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(')') &&
                            (!(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('+') ||
                            rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('-')) ||
                            !(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove - 1)).Equals('e') ||
                            rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove - 1)).Equals('E'))))
                        {
                            break;
                        }

                        if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('('))
                        {
                            // A parenthesised group is skipped as a whole by counting depth until
                            // it returns to zero, so '(a)' moves iMove past ')'. bPassed makes the
                            // loop run at least once, since depth starts at zero.
                            int iLeftParen = 0;
                            bool bPassed = false;
                            while ((0 != iLeftParen || !bPassed) && rtbInput.TextLength != iMove)
                            {
                                bPassed = true;
                                if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('('))
                                    iLeftParen++;
                                else if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(')'))
                                    iLeftParen--;
                                iMove++;
                            }
                        }
                        else
                            iMove++;

                        // A comma reached right after a step counts as an argument; reaching
                        // iNumArgs commas ends the scan.
                        if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(','))
                        {
                            numComma++;
                            if (iNumArgs == numComma)
                                break;
                        }
                    }
                    // Commas already inside the operand reduce the number of commas to add, and
                    // ')' goes at the end of the scanned operand.
                    iNumArgs -= numComma;
                    rtbInput.SelectionStart = iMove;
                    

                    for (int i = 1; i < iNumArgs; i++)
                    {
                        rtbInput.SelectedText = ",";
                        if (1 == i)
                            val = rtbInput.SelectionStart;
                    }
                    rtbInput.SelectedText = ")";

                    if (val == 0)
                        val = rtbInput.SelectionStart;
                }
            }

            rtbInput.SelectionStart = val;
            rtbInput.Focus();
        }

        /// <summary>
        /// Works like HandleFunctionButton but inserts '.label' in method style; with iNumArgs 0,
        /// no parentheses are written.
        /// </summary>
        private void HandleOperatorButton(String sLabel, int iNumArgs)
        {
            int val = 0;
            // With a selection 'a', label 'f' gives 'a.f' for 0 args, 'a.f()' for 1 and 'a.f(,)'
            // for 2. The caret lands after the first added comma, or else after the inserted text.
            // Commas inside the selection are not counted here.
            if (rtbInput.SelectionLength > 0)
            {
                string sLast = rtbInput.SelectedText;
                if (0 == iNumArgs)
                {
                    rtbInput.SelectedText = String.Format("{0}.{1}", sLast, sLabel);
                }
                else
                {
                    rtbInput.SelectedText = String.Format("{0}.{1}(", sLast, sLabel);
                    for (int i = 1; i < iNumArgs; i++)
                    {
                        rtbInput.SelectedText = ",";
                        if (1 == i)
                            val = rtbInput.SelectionStart;
                    }
                    if (0 < iNumArgs)
                        rtbInput.SelectedText = ")";
                }

                if (val == 0)
                    val = rtbInput.SelectionStart;
            }
            else
            {
                int iMove = rtbInput.SelectionStart;

                while (rtbInput.TextLength != iMove && sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))))
                    iMove++;

                if (rtbInput.TextLength == iMove ||
                        sOperators.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))) ||
                        rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(',') ||
                        rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(';'))
                {

                    // With nothing to attach to, '.label' or '.label(' goes at the caret, and the
                    // caret stays just after it.
                    if (0 == iNumArgs)
                    {
                        rtbInput.SelectedText = String.Format(".{0}", sLabel);
                    }
                    else
                    {
                        rtbInput.SelectedText = String.Format(".{0}(", sLabel);
                    }
                    
                    val = rtbInput.SelectionStart;
                    for (int i = 1; i < iNumArgs; i++)
                    {
                        rtbInput.SelectedText = ",";
                    }
                    if (iNumArgs > 0)
                        rtbInput.SelectedText = ")";
                }
                else
                {
                    // Otherwise the '.label' text is placed at the start of the operand, in front
                    // of it. The operand is then scanned with the same stop rules as in
                    // HandleFunctionButton.
                    rtbInput.SelectionStart = iMove;
                    int iNumComma = 0;

                    if (0 == iNumArgs)
                    {
                        rtbInput.SelectedText = String.Format(".{0}", sLabel);
                    }
                    else
                    {
                        rtbInput.SelectedText = String.Format(".{0}(", sLabel);
                    }

                    iMove = rtbInput.SelectionStart;
                    while (rtbInput.TextLength != iMove && !sWhiteSpace.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))) &&
                            !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(';'))
                    {

                        if (sOperators.Contains(Convert.ToString(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)))) &&
                            !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('(') &&
                            !rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(')') &&
                            (!(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('+') ||
                            rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('-')) ||
                            !(rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove - 1)).Equals('e') ||
                            rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove - 1)).Equals('E'))))
                        {
                            break;
                        }

                        if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('('))
                        {
                            int iLeftParen = 0;
                            bool bPassed = false;
                            while ((0 != iLeftParen || !bPassed) && rtbInput.TextLength != iMove)
                            {
                                bPassed = true;
                                if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals('('))
                                    iLeftParen++;
                                else if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(')'))
                                    iLeftParen--;
                                iMove++;
                            }
                        }
                        else
                            iMove++;

                        if (rtbInput.GetCharFromPosition(rtbInput.GetPositionFromCharIndex(iMove)).Equals(','))
                        {
                            iNumComma++;
                            if (iNumArgs == iNumComma)
                                break;
                        }
                    }

                    // For iNumArgs 0, no comma or ')' is added, and the caret ends at the end of
                    // the scanned operand.
                    iNumArgs -= iNumComma;
                    rtbInput.SelectionStart = iMove;
                    for (int i = 1; i < iNumArgs; i++)
                    {
                        rtbInput.SelectedText = ",";
                        if (1 == i)
                            val = rtbInput.SelectionStart;
                    }
                    if (iNumArgs > 0)
                        rtbInput.SelectedText = ")";

                    if (val == 0)
                        val = rtbInput.SelectionStart;
                }
            }
            rtbInput.SelectionStart = val;
            rtbInput.Focus();
        }


        /// <summary>
        /// This handles the "selecting new tabs" event of the Math Buttons.  It's so that your focus is in the text box when you select a math button
        /// </summary>
        private void tcMathButtons_Click(object sender, EventArgs e)
        {
            rtbInput.Focus();
        }

        /// <summary>
        /// Updates the load and save buttons to allow saving and loading to be done
        /// </summary>
        private void fileEdit_ExpressionFile_TextChanged(object sender, EventArgs e)
        {
            // Load and Save are enabled only when the path has a file-name part. A path ending in
            // a directory separator gives an empty name and disables both.
            if (Path.GetFileName(fileEdit_ExpressionFile.strFilePath()).Length > 0)
            {
                btnLoad.Enabled = true;
                btnSave.Enabled = true;
            }
            else
            {
                btnLoad.Enabled = false;
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Each task is matched by its translated name and replaces the whole input with the value
        /// TranslateForm._n gives for that case. The True/False entry picks its value by sRunType,
        /// and any run type other than channel or grid takes the last branch.
        /// </summary>
        private void cmbCommonTasks_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbCommonTasks.Text.Equals(_("Add 2 channels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Divide 2 channels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Multiply 2 channels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Multiply channel by factor 2")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Remove 5000 from channel")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Subtract 2 channels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Add 2 grids")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Divide 2 grids")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Multiply 2 grids")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Multiply grid by factor 2")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Remove 5000 from grid")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Subtract 2 grids")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Add 2 voxels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Divide 2 voxels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Multiply 2 voxels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Multiply voxel by factor 2")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Remove 5000 from voxel")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("Subtract 2 voxels")))
                rtbInput.Text = TranslateForm._n("");
            else if (cmbCommonTasks.Text.Equals(_("True/False statement")))
            {
                if (sRunType.Equals(TranslateForm._n("channel")))
                    rtbInput.Text = TranslateForm._n("");
                else if (sRunType.Equals(TranslateForm._n("grid")))
                    rtbInput.Text = TranslateForm._n("");
                else
                    rtbInput.Text = TranslateForm._n("");
            }
        }
        #endregion
    }
}
