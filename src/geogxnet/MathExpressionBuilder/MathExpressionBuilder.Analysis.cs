using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MathExpressionBuilder
{
    /// <summary>
    /// Scopes of the channel statistics functions, in the order of cmbChannelStats' items
    /// ("selected", "current (_cur)", "all(_all)").
    /// </summary>
    internal enum StatisticsType
    {
        SELECTED = 0,
        CURRENT_SESSION = 1,
        ALL_SESSIONS = 2
    }

    /// <summary>
    /// The analysis of the expression box (AnalyzeInput and its checks), the stored identifier
    /// assignments, the channel type guess and formula registry entry of a channel run, and the
    /// voxel run, which the other parts of the form call.
    /// </summary>
    public partial class MathExpressionBuilder
    {
        /// <summary>
        /// Checks every statement of the expression box, collects its identifiers (outputs first,
        /// so that an output takes row 0 of the definition table) and rebuilds the table. The
        /// error of the first bad statement is kept for a non-interactive run, and shown on the
        /// box when on-the-fly validation is on.
        /// </summary>
        private void AnalyzeInput()
        {
            if (lsIdentifiers == null)
                return;
            analyzingInput = true;
            try
            {
                string sText = rtbInput.Text.Replace(Convert.ToString(cPi), sPiToEvaluate).Replace(Convert.ToString(cExp), sExpToEvaluate);

                lsIdentifiers.Clear();
                lsOutputIDs.Clear();
                lsOutputChannels.Clear();
                lsOutputChannelsThatAreSetToSelf.Clear();
                bSetToSelf = false;
                bFormulaContainsOutput = false;
                sExplicitMasterInput = "";

                List<string> lsInputs = new List<string>();
                List<string> lsTemporaryVariables = new List<string>();
                bool bWellFormed = true;
                string sError = "";
                int iErrorStart = 0, iErrorEnd = 0;
                int iStatementStart = 0;

                foreach (string sStatement in sText.Split(';'))
                {
                    if (sStatement.Trim().Length > 0)
                    {
                        int iStart = 0, iEnd = 0;
                        string sDescription = "", sOutput = "";
                        Dictionary<string, int> dictIDs = new Dictionary<string, int>();
                        if (!bAssignmentIsWellFormed(sStatement, ref iStart, ref iEnd, ref sDescription, ref sOutput,
                                                     lsOutputIDs, lsTemporaryVariables, true, dictIDs))
                        {
                            bWellFormed = false;
                            sError = sDescription;
                            iErrorStart = iStatementStart + iStart;
                            iErrorEnd = iStatementStart + iEnd;
                            break;
                        }

                        if (sOutput.StartsWith("@"))
                        {
                            if (!lsTemporaryVariables.Contains(sOutput))
                                lsTemporaryVariables.Add(sOutput);
                        }
                        else if (!lsOutputIDs.Contains(sOutput))
                        {
                            bool bOutputIsInput = dictIDs.ContainsKey(sOutput);
                            if (bOutputIsInput)
                            {
                                bSetToSelf = true;
                                bFormulaContainsOutput = true;
                            }
                            lsOutputIDs.Add(sOutput);
                            if (sRunType.Equals(TranslateForm._n("channel")))
                            {
                                lsOutputChannels.Add(sOutput);
                                if (bOutputIsInput)
                                    lsOutputChannelsThatAreSetToSelf.Add(sOutput);
                            }
                        }

                        foreach (KeyValuePair<string, int> id in dictIDs.OrderBy(p => p.Value))
                        {
                            string sID = id.Key.Trim();
                            if (sID.Length == 0 || lsInputs.Contains(sID) || lsOutputIDs.Contains(sID) || lsTemporaryVariables.Contains(sID))
                                continue;
                            if (sRunType.Equals(TranslateForm._n("channel")) && hDB != null && 1 == hDB.iExistChan(sID))
                            {
                                // A channel named in the expression is used as it is; it is the
                                // master input when no identifier names one.
                                if (sExplicitMasterInput.Length == 0)
                                    sExplicitMasterInput = sID;
                                continue;
                            }
                            if (!bIsValidIDName(sID))
                            {
                                bWellFormed = false;
                                sError = string.Format(_("{0} is not a valid identifier."), sID);
                                iErrorStart = iStatementStart + sStatement.IndexOf(sID, StringComparison.Ordinal);
                                iErrorEnd = iErrorStart + sID.Length - 1;
                                break;
                            }
                            lsInputs.Add(sID);
                        }
                        if (!bWellFormed)
                            break;
                    }
                    iStatementStart += sStatement.Length + 1;
                }

                // Identifiers found by the function checks (substr, findstr ...) stand already in
                // lsIdentifiers; the outputs come first, then the inputs.
                List<string> lsFromFunctions = new List<string>(lsIdentifiers);
                lsIdentifiers.Clear();
                foreach (string sID in lsOutputIDs.Concat(lsInputs).Concat(lsFromFunctions))
                {
                    if (!lsIdentifiers.Contains(sID))
                        lsIdentifiers.Add(sID);
                }

                sExpressionBoxValidationErrorForNonInteractive = bWellFormed ? "" : sError;
                if (bUseOnTheFlyValidation)
                {
                    epInput.SetError(rtbInput, bWellFormed ? "" : sError);
                    if (!bWellFormed && iErrorStart >= 0 && iErrorStart < rtbInput.TextLength)
                    {
                        int iSelectionStart = rtbInput.SelectionStart;
                        rtbInput.Select(iErrorStart, Math.Max(1, Math.Min(rtbInput.TextLength, iErrorEnd + 1) - iErrorStart));
                        rtbInput.SelectionColor = System.Drawing.Color.Red;
                        rtbInput.Select(iSelectionStart, 0);
                        rtbInput.SelectionColor = System.Drawing.Color.Black;
                    }
                }

                RefreshDefinitionTable(bWellFormed);
            }
            finally
            {
                analyzingInput = false;
            }
        }

        /// <summary>
        /// True when value is the channel or file already assigned (stored) to one of the
        /// identifiers in lsIDs.
        /// </summary>
        private bool bIsAValueInStoredIDs(List<string> lsIDs, string value)
        {
            if (htStoredIdentifiers == null)
                return false;
            foreach (string sID in lsIDs)
            {
                if (htStoredIdentifiers.Contains(sID) &&
                    string.Equals(htStoredIdentifiers[sID].ToString(), value, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>True when the argument is a string in quotes ("text" or "").</summary>
        private bool bIsValidStringArgument(string sArgument)
        {
            string s = sArgument.Trim();
            return s.Length >= 2 && s.StartsWith("\"") && s.EndsWith("\"") && s.IndexOf('"', 1) == s.Length - 1;
        }

        /// <summary>
        /// True when the name can be an identifier: a letter first, then letters, digits or '_',
        /// none of the characters the run type disallows, and no function's name.
        /// </summary>
        private bool bIsValidIDName(string sName)
        {
            if (string.IsNullOrEmpty(sName) || !char.IsLetter(sName[0]))
                return false;
            string sDisallowed = sDisallowedCharacters +
                (sRunType.Equals(TranslateForm._n("grid")) ? sGridDisallowedCharacters :
                 sRunType.Equals(TranslateForm._n("voxel")) ? sVoxelDisallowedCharacters : sChannelDisallowedCharacters);
            foreach (char c in sName)
            {
                if (sDisallowed.IndexOf(c) >= 0 || !(char.IsLetterOrDigit(c) || c == '_'))
                    return false;
            }
            return !sAllFunctions.Split('|').Contains(sName.ToLowerInvariant());
        }

        /// <summary>True when the name can be a database channel's name.</summary>
        private bool bIsValidChannelName(string sName)
        {
            if (string.IsNullOrEmpty(sName) || sName.Length > 64 || !(char.IsLetter(sName[0]) || sName[0] == '_'))
                return false;
            return sName.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.');
        }

        /// <summary>True when the text reads as a number in the invariant culture.</summary>
        private bool bIsNumeric(string sValue, NumberStyles style)
        {
            double d;
            return double.TryParse(sValue, style, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// True when the path (less its qualifiers in brackets) is an existing grid file; else
        /// sError says why.
        /// </summary>
        private bool bIsGridFile(string sPath, out string sError)
        {
            sError = "";
            string sFile = sPath ?? "";
            if (sFile.Contains("("))
                sFile = sFile.Substring(0, sFile.IndexOf('('));
            sFile = sFile.Trim();
            string sExtension = Path.GetExtension(sFile);
            if (sFile.Length == 0 || !File.Exists(sFile))
            {
                sError = string.Format(_("The grid file {0} does not exist."), sPath);
                return false;
            }
            if (isIxritraVoxelExtension(sExtension) || isIxritraVectorVoxelExtension(sExtension) || isIxritraGeosurfaceExtension(sExtension))
            {
                sError = string.Format(_("{0} is not a grid file."), sPath);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The type of the channel made for an identifier: a string channel (negative, its
        /// width) when the identifier is assigned a quoted string or a string function's result,
        /// else a double (GS_DOUBLE).
        /// </summary>
        private int iGuessChanTypeToCreate(string sIdentifier, string strMathExpression)
        {
            foreach (string sStatement in strMathExpression.Split(';'))
            {
                int iEq = sStatement.IndexOf('=');
                if (iEq <= 0 || !sStatement.Substring(0, iEq).Trim().Equals(sIdentifier))
                    continue;
                string sRHS = sStatement.Substring(iEq + 1).Trim().ToLowerInvariant();
                if (sRHS.StartsWith("\"") || sRHS.StartsWith("catstr") || sRHS.StartsWith("substr"))
                    return -64;
            }
            return (int)CSYS.eType.GS_DOUBLE;
        }

        /// <summary>
        /// True when a statement sets a channel to a value that names no channel or identifier
        /// (a constant): the expression then needs the database's channels appended so that the
        /// channel gets a length.
        /// </summary>
        private bool SettingChannelToAConstant(string strMathExpression)
        {
            foreach (string sStatement in strMathExpression.Split(';'))
            {
                int iEq = sStatement.IndexOf('=');
                if (iEq <= 0 || sStatement.Substring(0, iEq).Trim().StartsWith("@"))
                    continue;
                string sRHS = sStatement.Substring(iEq + 1);
                bool bNamesSomething = sRHS.Split(new[] { ' ', '\t', '\r', '\n', '(', ')', '+', '-', '*', '/', '%', ',', '<', '>', '=', '!', '&', '|', '?', ':' },
                                                  StringSplitOptions.RemoveEmptyEntries)
                                           .Any(w => !bIsNumeric(w, NumberStyles.Float) && !w.StartsWith("@") && !w.StartsWith("\"") &&
                                                     !sAllFunctions.Split('|').Contains(w.ToLowerInvariant()));
                if (!bNamesSomething)
                    return true;
            }
            return false;
        }

        /// <summary>Keeps the formula that made a channel in the channel's registry ("FORMULA").</summary>
        private void StoreFormulaInREG(string strVariableName, string sFormula)
        {
            if (hDB == null || 1 != hDB.iExistChan(strVariableName))
                return;
            int iChanSymb = hDB.FindChan(strVariableName);
            hDB.LockSymb(iChanSymb, 1, -1);
            try
            {
                hDB.SetRegSymbSetting(iChanSymb, TranslateForm._n("FORMULA"), sFormula.Trim());
            }
            finally
            {
                hDB.UnLockSymb(iChanSymb);
            }
        }

        /// <summary>
        /// Reads back the identifier assignments SetInfoToINI stored for this run type
        /// (&lt;TYPE&gt;NUMSTORED, &lt;TYPE&gt;STOREDID&lt;n&gt;, &lt;TYPE&gt;STOREDVALUE&lt;n&gt;).
        /// </summary>
        private void GetOldStoredIdentifiers()
        {
            string sRunTypeUpper = sRunType.ToUpper();
            int iStored = CSYS.iGetInt("MATHEXPRESSIONBUILDER", string.Format("{0}NUMSTORED", sRunTypeUpper));
            if (iStored == CSYS.iDUMMY)
                return;
            for (int i = 0; i < iStored; i++)
            {
                string sID = "", sValue = "";
                CSYS.GtString("MATHEXPRESSIONBUILDER", string.Format("{0}STOREDID{1}", sRunTypeUpper, i), ref sID);
                CSYS.GtString("MATHEXPRESSIONBUILDER", string.Format("{0}STOREDVALUE{1}", sRunTypeUpper, i), ref sValue);
                if (sID.Length > 0 && !htStoredIdentifiers.Contains(sID))
                    htStoredIdentifiers.Add(sID, sValue);
            }
        }

        /// <summary>The engine's coordinate system of a GX projection handle.</summary>
        private static Ixritra.Core.ICoordinateSystem CreateCoordinateSystemFromCIPJ(IntPtr pGeo, int hIPJ)
        {
            return Ixritra.Core.CoordinateSystem.Create(new IntPtr(hIPJ), false);
        }

        /// <summary>
        /// Runs the expression on voxels: the master input (row 1, or the explicit master), the
        /// other inputs, and the output (row 0) made on the master's geometry (vector voxels are
        /// matched to the output's kind first).
        /// </summary>
        private void ExecuteVoxel()
        {
            CSYS.ClearLineageParameters();
            string sMasterVoxelValue = "", sMasterVoxelID = "", sOutputVoxel = "", sOutputID = "";
            using (CLST LSTVars = CLST.Create(256))
            {
                foreach (Control c in pAssignIdentifiers.Controls)
                {
                    if (!c.Name.StartsWith(TranslateForm._n("value-fe-")))
                        continue;
                    FileEditControl fe = (FileEditControl)c;
                    string[] sFEIDs = fe.Name.Split('-');
                    string sSetting = sFEIDs[2];
                    string sIdentifier = sFEIDs[3];
                    string sFilePath = "";
                    fe.GetFilePath(ref sFilePath);
                    CSYS.AddLineageParameter(string.Format("MATHEXPRESSIONBUILDER::{0}", fe.Tag), sFilePath);
                    if (sSetting.Equals("0"))
                    {
                        sOutputVoxel = sFilePath;
                        sOutputID = sIdentifier;
                        if (!bFormulaContainsOutput)
                            continue;
                    }
                    else if ((sExplicitMasterInput.Equals("") && sSetting.Equals("1")) || sExplicitMasterInput.Equals(sIdentifier))
                    {
                        sMasterVoxelValue = sFilePath;
                        sMasterVoxelID = sIdentifier;
                    }
                    LSTVars.AddItem(sFilePath, sIdentifier);
                }
                CSYS.AddLineageParameter("MATHEXPRESSIONBUILDER::EXPRESSION", rtbInput.Text);

                // The output variable is renamed as in a grid run; temporary variables stay.
                string sInput = "";
                foreach (string s in rtbInput.Text.Split(';'))
                {
                    if (s.Trim().Length == 0)
                        continue;
                    int iEq = s.IndexOf('=');
                    if (iEq > 0 && !s.Substring(0, iEq).Trim().StartsWith("@"))
                        sInput += string.Format("{0}{1};", sTempOutputVariableName, s.Substring(iEq));
                    else
                        sInput += string.Format("{0};", s);
                }
                sInput = sInput.Replace(Convert.ToString(cPi), sPiToEvaluate).Replace(Convert.ToString(cExp), sExpToEvaluate);

                bool useTempMasterVoxel = false;
                FixupInputsForVectorVoxelEquations(ref sMasterVoxelValue, ref sMasterVoxelID, sOutputVoxel, sTempOutputVariableName,
                                                   ref sInput, LSTVars, ref useTempMasterVoxel);

                Dictionary<string, string> variables = new Dictionary<string, string>();
                for (int i = 0; i < LSTVars.iSize(); i++)
                {
                    string sFile = "", sID = "";
                    LSTVars.GtItem(0, i, ref sFile);
                    LSTVars.GtItem(1, i, ref sID);
                    variables[sID] = sFile;
                }

                int iProgState = CSYS.iProgState();
                try
                {
                    CSYS.Progress(1);
                    CSYS.ProgName(_("Compute Voxel Math..."), 1);
                    Ixritra.Core.Voxel.Math(variables, sInput, sMasterVoxelValue, sMasterVoxelID, sOutputVoxel, sTempOutputVariableName);
                }
                finally
                {
                    CSYS.Progress(iProgState);
                    if (useTempMasterVoxel)
                        DeleteFileAndAssociatedXML(sMasterVoxelValue);
                }
            }
            FixupOutputsForVectorVoxelEquations(sOutputVoxel);
            if (1 == CSYS.iInteractive())
                CPROJ.iAddDocument(sOutputVoxel, "Voxel", 1);
        }
    }
}
