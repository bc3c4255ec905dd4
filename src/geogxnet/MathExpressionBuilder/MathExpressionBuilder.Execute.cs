/*
 * Runs a typed math expression either over database channels or over grid files, and saves the
 * dialog's state. For channels, each bound identifier in the expression is replaced by its channel
 * name and missing channels are created. The expression is then applied to every selected line, or
 * applied through hEDB for selected cells, and resulting channels are tagged as made by the
 * builder. For grids, every assignment except '@' temporaries is redirected to a temporary output
 * variable, the result is written into a temporary folder, and its files are moved over the chosen
 * output path. Wherever hEDB is used directly, hDB is unlocked first and then re-taken from
 * hEDB.Lock, so later hDB calls use the new handle.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;


namespace Ixritra.GX.MathExpressionBuilder
{
	public partial class MathExpressionBuilder : BaseForm
	{
		/// <summary>
		/// Builds the expression text from the identifier combo boxes, then evaluates it on the
		/// database held in hDB; the compiled expression is released in the outer finally even when
		/// a step throws.
		/// </summary>
		private void ExecuteChannel()
		{
			CEXP hEXP = null;
			try
			{
				// Cleared first so that only this run's expression and variable bindings are
				// recorded as lineage.
				CSYS.ClearLineageParameters();

				// Names of channels created during this call; they are tagged and loaded after the
				// computation and skipped by the tagging loop at the end.
				List<string> lstTempChannelsCreated = new List<string>();
				string strMathExpression = rtbInput.Text;
				CSYS.AddLineageParameter("MATHEXPRESSIONBUILDER::EXPRESSION", rtbInput.Text);

				// Rescans the bound channels: the first existing one whose iGetChanType is
				// non-negative clears the flag and ends the scan, and each channel checked before
				// it clears bNoInputChannels. The channel is locked only for reading and is
				// unlocked on both paths.
				if (bInputContainsAllStringChannels)
				{
					foreach (Control c in pAssignIdentifiers.Controls)
					{
						if (c.Name.StartsWith(TranslateForm._n("value-cmb-")))
						{
							ComboBoxControl cmb = (ComboBoxControl)c;

							string strChannelName = cmb.strGetName();
							if (!strChannelName.Equals("") && 1 == hDB.iExistChan(strChannelName))
							{
								int iChanSymb = hDB.FindChan(strChannelName);
								hDB.LockSymb(iChanSymb, 0, -1);
								if (hDB.iGetChanType(iChanSymb) >= 0)
								{
									bInputContainsAllStringChannels = false;
									hDB.UnLockSymb(iChanSymb);
									break;
								}
								hDB.UnLockSymb(iChanSymb);
								bNoInputChannels = false;
							}
						}
					}
				}

				int iOutputSymb = -1;
				int iMasterSymb = -1;
				foreach (Control c in pAssignIdentifiers.Controls)
				{
					if (c.Name.StartsWith(TranslateForm._n("value-cmb-")))
					{
						ComboBoxControl cmb = (ComboBoxControl)c;

						// Control names are split on '-', and the fourth segment is taken as the
						// identifier, so an identifier that itself contains '-' would be cut
						// short.
						string[] sCmbIDs = cmb.Name.Split('-');
						string sIdentifier = sCmbIDs[3];

						string strChannelName = cmb.strGetName();
						if (!strChannelName.Equals(""))
						{
							CSYS.AddLineageParameter(string.Format("MATHEXPRESSIONBUILDER::VAR::{0}", 
																   cmb.Tag.ToString()), 
																   strChannelName);
							// A bound channel that does not exist yet is created with a guessed
							// type, and iOutputSymb keeps the last channel created this way.
							if (hDB.iExistChan(strChannelName) == 0)
							{
								int iSymbType = iGuessChanTypeToCreate(sIdentifier, strMathExpression);

								iOutputSymb = hDB.CreateSymb(strChannelName, 2, 0, iSymbType);

								lstTempChannelsCreated.Add(strChannelName);
							}

							// The master symbol is looked up here only if an output channel has
							// already been created in this loop; otherwise it is resolved later
							// from sExplicitMasterInput.
							if (!sExplicitMasterInput.Equals("") && sExplicitMasterInput.Equals(sIdentifier) && iOutputSymb != -1)
							{
								iMasterSymb = hDB.FindChan(strChannelName);
							}

							// Replaces each whole-token occurrence of the identifier with the
							// channel name. An occurrence counts only when the characters on both
							// sides are whitespace, operators, ';' or ','; after the token, '.'
							// and '[' are also accepted.
							int iPosOfInput = strMathExpression.IndexOf(sIdentifier);
							while (-1 != iPosOfInput)
							{
								string sSpecialCheck = "+";
								string sSpecialCheckAfter = "+";
								int iMoveToEndOfInsertedId;

								// At the start or end of the text there is no neighbour, so "+"
								// stands in and passes as a boundary.
								if (0 != iPosOfInput)
								{
									sSpecialCheck = strMathExpression.Substring(iPosOfInput - 1, 1);
								}
								if (iPosOfInput + sIdentifier.Length <= strMathExpression.Length - 1)
								{
									sSpecialCheckAfter = strMathExpression.Substring(iPosOfInput + sIdentifier.Length, 1);
								}
								if ((sWhiteSpace.Contains(sSpecialCheck) ||
									 sOperators.Contains(sSpecialCheck) ||
									 sSpecialCheck.Equals(";") ||
									 sSpecialCheck.Equals(",")) &&
									(sWhiteSpace.Contains(sSpecialCheckAfter) ||
									 sOperators.Contains(sSpecialCheckAfter) ||
									 sSpecialCheckAfter.Equals(";") ||
									 sSpecialCheckAfter.Equals(",") ||
									 sSpecialCheckAfter.Equals(".") || //decimals are old BAT syntax
									 sSpecialCheckAfter.Equals("[")))//channel position changes are old BAT syntax
								{
									// An identifier ending the text has no tail to keep, so only
									// the prefix and channel name remain.
									if (iPosOfInput + sIdentifier.Length > strMathExpression.Length - 1)
									{
										strMathExpression = strMathExpression.Substring(0, iPosOfInput) + strChannelName;
									}
									else
									{
										strMathExpression = strMathExpression.Substring(0, iPosOfInput) +
															strChannelName +
															strMathExpression.Substring(iPosOfInput + sIdentifier.Length);
									}
									// The search resumes after the inserted name, so a name that
									// contains the identifier is not matched again. For example,
									// "x" replaced by "xMag" at position 2 resumes at 6.
									iMoveToEndOfInsertedId = strChannelName.Length;
								}
								else
								{
									iMoveToEndOfInsertedId = sIdentifier.Length;
								}
								// Stops once the resume point is past the last character, because
								// IndexOf could find nothing there anyway.
								if (iPosOfInput + iMoveToEndOfInsertedId > strMathExpression.Length - 1)
								{
									iPosOfInput = -1;
								}
								else
								{
									iPosOfInput = strMathExpression.IndexOf(sIdentifier, iPosOfInput + iMoveToEndOfInsertedId);
								}
							}
						}
						else
						{
							//must be constant...create a temp symbol for this and store the name/value for it
							int iSymbType = iGuessChanTypeToCreate(sIdentifier, strMathExpression);
							hDB.CreateSymb(sIdentifier, 2, 0, iSymbType);
							lstTempChannelsCreated.Add(sIdentifier);
						}
					}
				}
				// π and ℮ are swapped for their evaluable forms only after identifier
				// substitution, so they never take part in the token matching above.
				strMathExpression = strMathExpression.Replace(Convert.ToString('π'), sPiToEvaluate);
				strMathExpression = strMathExpression.Replace(Convert.ToString('℮'), sExpToEvaluate);
				if (SettingChannelToAConstant(strMathExpression))
				{
					strMathExpression += sChannelsList;
				}

				// Compiled after all substitutions, so it sees channel names rather than
				// identifiers.
				hEXP = CEXP.Create(hDB, strMathExpression, 30000);

				// Line-by-line processing runs when the whole channel is requested, when not
				// interactive, or when cell selection is not allowed; otherwise each assignment is
				// applied later through hEDB.ApplyFormulaInternal.
				if (bProcessEntireChannel ||
					0 == CSYS.iInteractive() ||
					!bAllowChoosingSelectedCells)
				{
					// The caller's progress state is saved so that the finally block can restore
					// it, even on cancel or error.
					int iProgState = CSYS.iProgState();
					try
					{
						if (1 != iProgState)
						{
							CSYS.Progress(1); // Show progress bar
						}

						/* make sure we're holding the master input channel*/
						if (sExplicitMasterInput != string.Empty &&
							-1 == iMasterSymb)
						{
							iMasterSymb = hDB.FindChan(sExplicitMasterInput);
						}

						/* start the progress */
						CSYS.ProgName(_("Compute Channel Math..."), 1);
						int lsLine = hDB.FirstSelLine();
						int uiCount = hDB.iCountSelLines();
						int isCount = 0;

						// Update each line
						while (1 == hDB.iIsLineValid(lsLine))
						{
							// When both master and output symbols are known, each line's output
							// channel is first written with a VV of the master channel's length
							// and fiducial start and increment. This gives the computed output the
							// master's extent on that line. Output is locked for writing; master
							// and line are locked for reading.
							if (-1 != iMasterSymb &&
								-1 != iOutputSymb)
							{
								/* lock the symbols for writing*/
								hDB.LockSymb(iOutputSymb, 1, -1);
								hDB.LockSymb(iMasterSymb, 0, 0);
								hDB.LockSymb(lsLine, 0, 0);
								CVV hVV = CVV.CreateExt((int)CSYS.eType.GS_SHORT, 0);
								int length = hDB.iGetChannelLength(lsLine, iMasterSymb);
								// A line where the master channel is empty leaves the output
								// channel untouched.
								if (length > 0)
								{
									hVV.SetIntN(0, length, iOutputSymb);
									double dFidStart = hDB.rGetFidStart(lsLine, iMasterSymb);
									double dFidIncr = hDB.rGetFidIncr(lsLine, iMasterSymb);
									hVV.SetFidStart(dFidStart);
									hVV.SetFidIncr(dFidIncr);

									hDB.PutChanVV(lsLine, iOutputSymb, hVV);
								}
								hDB.UnLockSymb(lsLine);
								hDB.UnLockSymb(iMasterSymb);
								hDB.UnLockSymb(iOutputSymb);
							}

							CDU.Math(hDB, lsLine, hEXP);

							/* move to next line */
							lsLine = hDB.NextSelLine(lsLine);
							isCount++;

							// A stop request from the user calls CSYS.Cancel, and the finally
							// block still releases any symbol locks.
							if (1 == CSYS.iCheckStop())
							{
								CSYS.Cancel();
							}

							CSYS.ProgUpdateL(isCount, uiCount);
						}
					}
					finally
					{
						// Releases output and master locks that may still be held if the loop left
						// early, using iGetSymbLock to see whether a lock remains.
						if (-1 != iOutputSymb &&
							-1 != hDB.iGetSymbLock(iOutputSymb))
						{
							hDB.UnLockSymb(iOutputSymb); // release
						}
						if (-1 != iMasterSymb &&
							-1 != hDB.iGetSymbLock(iMasterSymb))
						{
							hDB.UnLockSymb(iMasterSymb); // release
						}

						if (iProgState != CSYS.iProgState())
						{
							CSYS.Progress(iProgState); // restore progress bar
						}
					}

					// Each created channel is tagged as made by the builder, then reloaded through
					// hEDB. hEDB must be unlocked before LoadChan, and hDB is replaced by the
					// handle the relock returns.
					if (lstTempChannelsCreated.Count > 0)
					{
						foreach (string s in lstTempChannelsCreated)
						{
							int iChanSymb = hDB.FindChan(s);
							hDB.LockSymb(iChanSymb, 1, -1);
							hDB.EasyMakerSymb(iChanSymb,
									 _("Channel Math Expression Builder"),
									 TranslateForm._n("MATHEXPRESSIONBUILDER;"));
							hDB.UnLockSymb(iChanSymb);

							hEDB.UnLock();
							hEDB.LoadChan(s);
							hDB = hEDB.Lock();
						}
					}
				}

				//need to find the variables to set channel values for...which is any
				//in the input box that isn't an "@..." and just ignore what's not in
				//the input box
				string[] values = strMathExpression.Split(';');
				// Each ';' segment with '=' whose left side does not start with '@' is an output
				// assignment. For "@t=A+1;B=@t*2" only "B=@t*2" qualifies, storing "@t*2" for B.
				foreach (string s in values)
				{
					if (s.Contains("="))
					{
						string[] results = s.Split('=');
						string strVariableName = results[0].Trim();
						if (!strVariableName.StartsWith("@"))
						{
							// In selected-cells mode this is where the computation happens: each
							// assignment is applied through hEDB with its ';' restored.
							if (!bProcessEntireChannel &&
								1 == CSYS.iInteractive() &&
								bAllowChoosingSelectedCells)
							{
								hEDB.UnLock();
								hEDB.ApplyFormulaInternal(string.Format("{0};", s));
								hDB = hEDB.Lock();
							}

							string sFormula = s.Substring(s.IndexOf('=') + 1);
							StoreFormulaInREG(strVariableName, sFormula);

							// Existing outputs are tagged here; channels created in this call were
							// already tagged above, so the list excludes them.
							if (1 == hDB.iExistChan(strVariableName) &&
								!lstTempChannelsCreated.Contains(strVariableName))
							{
								int iChanSymb = hDB.FindChan(strVariableName);
								hDB.LockSymb(iChanSymb, 1, -1);
								hDB.EasyMakerSymb(iChanSymb,
												  _("Channel Math Expression Builder"),
												  TranslateForm._n("MATHEXPRESSIONBUILDER;"));
								hDB.UnLockSymb(iChanSymb);
							}
						}
					}
				}
			}
			finally
			{
				if (hEXP != null)
				{
					hEXP.Dispose();
				}
			}
		}
/// <summary>
/// Evaluates the expression over grid files: opens the master grid, registers the other grids and a
/// temporary output grid, runs the rewritten formula, then moves the result over the output path.
/// Every handle is disposed and the temporary folder is deleted in the finally block.
/// </summary>
private void ExecuteGrid()
{
    CIEXP hIEXP = null;
    CIMG hInputGrid = null;
    CIMG hInputGridOutputVariable = null;
    CIMG hGridOutput = null;
    // Collects every extra input grid opened, because hInputGridOutputVariable alone keeps only
    // the last one.
    List<CIMG> lstInputGridsOutputVariable = new List<CIMG>();
    try
    {
        hIEXP = CIEXP.Create();
        CSYS.ClearLineageParameters();

        // Name of the master control; the second loop skips it unless bSetToSelf is set.
        string strLatentInput = "";
        foreach (Control c in pAssignIdentifiers.Controls)
        {
            if (c.Name.StartsWith(TranslateForm._n("value-fe-")))
            {
                FileEditControl fe = (FileEditControl)c;
                string[] sFEIDs = fe.Name.Split('-');
                string sSetting = sFEIDs[2];
                string sIdentifier = sFEIDs[3];
                // The master is the first control whose setting segment is "1" when no explicit
                // master is set, otherwise the control whose identifier equals
                // sExplicitMasterInput. Names follow "value-fe-setting-identifier".
                if ((sExplicitMasterInput.Equals("") && 
                     sSetting.Equals("1")) ||
                    (!sExplicitMasterInput.Equals("") && 
                     sExplicitMasterInput.Equals(sIdentifier)))
                {
                    string sFilePath = "";
                    fe.GetFilePath(ref sFilePath);
                    hInputGrid = CIMG.CreateFile(5, sFilePath, 0);
                    hIEXP.AddGrid(hInputGrid, sIdentifier);
                    strLatentInput = c.Name;
                    CSYS.AddLineageParameter(string.Format("MATHEXPRESSIONBUILDER::{0}", 
                                                           fe.Tag.ToString()), 
                                                           sFilePath);
                    CSYS.AddLineageParameter("MATHEXPRESSIONBUILDER::MASTERINPUT", 
                                             fe.Tag.ToString());
                    break;
                }
            }
        }

        string strInLine = "";
        foreach (Control c in pAssignIdentifiers.Controls)
        {
            if (c.Name.StartsWith(TranslateForm._n("value-fe-")))
            {
                if (!c.Name.Equals(strLatentInput) || 
                    bSetToSelf)
                {
                    FileEditControl fe = (FileEditControl)c;
                    string[] sFEIDs = fe.Name.Split('-');
                    string sSetting = sFEIDs[2];
                    string sIdentifier = sFEIDs[3];
                    string sFilePath = "";
                    fe.GetFilePath(ref sFilePath);
                    // Setting "0" marks the output grid. A fresh temporary folder is made each
                    // time, deleting any previous one, and the output path is transferred into it
                    // so the result is written there first.
                    if (sSetting.Equals("0"))
                    {
                        CSYS.ITempFileName(TranslateForm._n("GridExpressionBuilder"), ref strTempDirectory);
                        strTempDirectory = string.Format("{0}\\", strTempDirectory);

                        if (Directory.Exists(strTempDirectory))
                        {
                            Directory.Delete(strTempDirectory, true);
                        }
                        Directory.CreateDirectory(strTempDirectory);

                        sTempOutputGridFile = sFilePath;
                        CSYS.ITransferPath(strTempDirectory, ref sTempOutputGridFile);

                        // When the formula also reads the output grid, its existing file is opened
                        // as an input under its own identifier.
                        if (bFormulaContainsOutput)
                        {
                            hInputGridOutputVariable = CIMG.CreateFile(5, sFilePath, 0);
                            lstInputGridsOutputVariable.Add(hInputGridOutputVariable);
                            hInputGridOutputVariable.InheritIMG(hInputGrid);
                            hIEXP.AddGrid(hInputGridOutputVariable, sIdentifier);
                        }

                        hGridOutput = CIMG.CreateOutFile(5, sTempOutputGridFile, hInputGrid);
                        hGridOutput.InheritIMG(hInputGrid);
                        hIEXP.AddGrid(hGridOutput, sTempOutputVariableName);
                        // Final destination for the moved result files, for the GI refresh and for
                        // the project document.
                        strInLine = sFilePath;
                        CSYS.AddLineageParameter("MATHEXPRESSIONBUILDER::OUTPUT", 
                                                 fe.Tag.ToString());
                    }
                    else
                    {
                        hInputGridOutputVariable = CIMG.CreateFile(5, sFilePath, 0);
                        lstInputGridsOutputVariable.Add(hInputGridOutputVariable);
                        hInputGridOutputVariable.InheritIMG(hInputGrid);
                        hIEXP.AddGrid(hInputGridOutputVariable, sIdentifier);
                    }	
                    CSYS.AddLineageParameter(string.Format("MATHEXPRESSIONBUILDER::{0}", 
                                                           fe.Tag.ToString()), 
                                                           sFilePath);
                }
            }
        }

        CSYS.AddLineageParameter("MATHEXPRESSIONBUILDER::EXPRESSION", rtbInput.Text);

        string strFormula = rtbInput.Text;
        string[] values = strFormula.Split(';');

        // Rebuilds the formula so that every assignment not to an '@' temporary writes to
        // sTempOutputVariableName. Segments without '=' are kept and empty ones are dropped.
        // "@a=g1*2;out=@a+g2" becomes "@a=g1*2;" plus the temporary name and "=@a+g2;".
        string strSeparators = "";
        foreach (string s in values)
        {
            if (!s.Equals(""))
            {
                if (s.Contains("="))
                {
                    string[] results = s.Split('=');
                    string strVariableName = results[0].Trim();
                    if (!strVariableName.StartsWith("@"))
                    {
                        strSeparators += sTempOutputVariableName;
                    }
                    else
                    {
                        strSeparators += strVariableName;
                    }
                    // Substring starts at '=' itself, so the '=' is kept in the rebuilt segment.
                    strSeparators = string.Format("{0}{1};", strSeparators, s.Substring(s.IndexOf('=')));
                }
                else
                {
                    strSeparators = string.Format("{0}{1};", strSeparators, s);
                }
            }
        }

        strFormula = strSeparators;
        strFormula = strFormula.Replace(Convert.ToString('π'), sPiToEvaluate);
        strFormula = strFormula.Replace(Convert.ToString('℮'), sExpToEvaluate);

        int iProgState = CSYS.iProgState();
        try
        {
            CSYS.Progress(1); // Show progress bar
            CSYS.ProgName(_("Compute Grid Math..."), 1);

            hIEXP.DoFormula(strFormula, (int)CIEXP.eDoFormulaFlags.DOFORM_LOG);
        }
        finally
        {
            CSYS.Progress(iProgState); // restore progress bar
        }

        // Grids are disposed here, before their files are moved out of the temporary folder; the
        // finally block repeats this for the exception path.
        if (hInputGrid != null)
        {
            hInputGrid.Dispose();
        }
        if (hInputGridOutputVariable != null)
        {
            hInputGridOutputVariable.Dispose();
        }
        foreach (CIMG hGrid in lstInputGridsOutputVariable)
        {
            hGrid.Dispose();
        }
        if (hGridOutput != null)
        {
            hGridOutput.Dispose();
        }

        // Every file the output grid produced in the temporary folder is retargeted with
        // ITransferPath onto the location of strInLine, replacing any file already there.
        string[] files = Directory.GetFiles(strTempDirectory);

        foreach (string source in files)
        {
            string strTempTarget = source;
            CSYS.ITransferPath(strInLine, ref strTempTarget);
            if (File.Exists(strTempTarget))
            {
                File.Delete(strTempTarget);
            }
            File.Move(source, strTempTarget);
        }

        // The grid info is refreshed after the move, and in interactive mode the result is added
        // to the project.
        CIMG.RefreshGI(strInLine);
        if (1 == CSYS.iInteractive())
        {
            CPROJ.iAddDocument(strInLine, "Grid", 1);
        }
    }
    finally
    {
        if (hIEXP != null)
        {
            hIEXP.Dispose();
        }
        if (hInputGrid != null)
        {
            hInputGrid.Dispose();
        }
        if (hGridOutput != null)
        {
            hGridOutput.Dispose();
        }
        if (hInputGridOutputVariable != null)
        {
            hInputGridOutputVariable.Dispose();
        }
        foreach (CIMG hGrid in lstInputGridsOutputVariable)
        {
            hGrid.Dispose();
        }

        // Runs on every exit, so the temporary folder never outlives the call.
        if (Directory.Exists(strTempDirectory))
        {
            Directory.Delete(strTempDirectory, true);
        }
    }
}

		/// <summary>
		/// Makes the master voxel match the output voxel's kind, scalar or vector. Nothing changes
		/// when both kinds already agree. For a vector output, the master is converted only if some
		/// variable in LSTVars is a vector voxel. A vector master with a scalar output is always
		/// converted. The converted master is registered as a new variable, and the output
		/// assignment is rewritten to reference it.
		/// </summary>
		private void FixupInputsForVectorVoxelEquations(ref string sMasterVoxelValue,
														ref string masterVoxelID,
														string sTempOutputVoxelFile,
														string sTempOutputVariableName,
														ref string sInput,
														CLST LSTVars,
														ref bool useTempMasterVoxel)
		{
			bool bIsMasterVoxelVector = isIxritraVectorVoxelExtension(Path.GetExtension(sMasterVoxelValue));
			bool bIsOutputVoxelVector = isIxritraVectorVoxelExtension(Path.GetExtension(sTempOutputVoxelFile));

			if (bIsOutputVoxelVector == bIsMasterVoxelVector)
			{
				return;
			}
			if (bIsOutputVoxelVector)
			{
				bool bVectorInput = false;
				int iItems = LSTVars.iSize();
				for (int i = 0; i < iItems; i++)
				{
					string data = string.Empty;
					// Column 0 is checked in lower case, so the extension matches whatever its
					// capitalisation.
					LSTVars.GtItem(0, i, ref data);
					if (data.ToLower().Contains("ixritra_vectorvoxel"))
					{
						bVectorInput = true;
						break;
					}
				}
				if (!bVectorInput)
				{
					return;
				}
				sMasterVoxelValue = CreateNewTemporaryMasterVectorVoxelFromVoxel(sMasterVoxelValue);
			}
			else
			{
				sMasterVoxelValue = CreateNewTemporaryMasterVoxelFromVectorVoxel(sMasterVoxelValue);
			}

			masterVoxelID = TranslateForm._n("NewMasterVoxelID");
			LSTVars.AddItem(sMasterVoxelValue, masterVoxelID);

			// sInput must contain the output name followed directly by '='; if IndexOf returned
			// -1, Substring would throw.
			string output = string.Format(TranslateForm._n("{0}="), sTempOutputVariableName);
			int index = sInput.IndexOf(output);
			string sInputBeginPart = sInput.Substring(0, index);
			string sInputEndPart = sInput.Substring(index).Trim();
			if (sInputEndPart.EndsWith(";"))
			{
				sInputEndPart = sInputEndPart.Substring(0, sInputEndPart.Length - 1);
			}
			int indexAssignment = sInputEndPart.IndexOf('=');
			string val = sInputEndPart.Substring(indexAssignment + 1).Trim();
			// Both branches of the conditional are the same value, so the result is unchanged but
			// now references the master. For example, "t=1;OUT=A+B;" becomes "t=1; OUT= (M==0) ?
			// (A+B) : (A+B);", where M is masterVoxelID.
			sInput = string.Format(TranslateForm._n("{0} {1}= ({2}==0) ? ({3}) : ({3});"), 
								   sInputBeginPart, sTempOutputVariableName, masterVoxelID, val);

			useTempMasterVoxel = true;
		}

		/// <summary>
		/// Splits the vector voxel and keeps only the first extracted voxel as the new master; the
		/// other two temporary outputs are deleted in finally along with their XML files.
		/// </summary>
		private string CreateNewTemporaryMasterVoxelFromVectorVoxel(string sMasterVoxelValue)
		{
			string sMasterVoxelFile = string.Empty;
			string sTempInterpVoxelFile = string.Empty;
			string sTempMagVoxelFile = string.Empty;
			try
			{
				// In script mode a fixed file name in the grid system directory is used instead of
				// a fresh temporary name.
				if (CSYS.iScript() == 1)
				{
					string gdpsys_dir = string.Empty;
					CSYS.IGetDirectory((int)CSYS.eSearchPathType.SYS_GRD, ref gdpsys_dir);

					sMasterVoxelFile = Path.Combine(gdpsys_dir, TranslateForm._n("_x.ixritra_voxel"));
				}
				else
				{
					CSYS.ITempFileExt("ixritra_voxel", ref sMasterVoxelFile); // just create the name here
				}

				CSYS.ITempFileExt("ixritra_voxel", ref sTempInterpVoxelFile); // just create the name here
				CSYS.ITempFileExt("ixritra_voxel", ref sTempMagVoxelFile); // just create the name here

				double rotationDegrees;
				double minLength;
				Ixritra.Core.Voxel.ExtractVoxelsFromVectorVoxel(sMasterVoxelValue, 
																false, 
																sMasterVoxelFile, 
																sTempInterpVoxelFile, 
																sTempMagVoxelFile, 
																out rotationDegrees, 
																out minLength);
			}
			finally
			{
				DeleteFileAndAssociatedXML(sTempInterpVoxelFile);
				DeleteFileAndAssociatedXML(sTempMagVoxelFile);
			}

			return sMasterVoxelFile;
		}

		/// <summary>
		/// Builds a vector voxel whose three components are all the same scalar voxel, and returns
		/// its path; in script mode the path is a fixed file in the grid system directory.
		/// </summary>
		private string CreateNewTemporaryMasterVectorVoxelFromVoxel(string sMasterVoxelValue)
		{
			string sMasterVoxelFile = string.Empty;
			if (CSYS.iScript() == 1)
			{
				string gdpsys_dir = string.Empty;
				CSYS.IGetDirectory((int)CSYS.eSearchPathType.SYS_GRD, ref gdpsys_dir);

				sMasterVoxelFile = Path.Combine(gdpsys_dir, TranslateForm._n("_TempMaster.ixritra_vectorvoxel"));
			}
			else
			{
				CSYS.ITempFileExt("ixritra_vectorvoxel", ref sMasterVoxelFile); // just create the name here
			}

			Ixritra.Core.Voxel.CreateVectorVoxel(sMasterVoxelValue, 
												 sMasterVoxelValue, 
												 sMasterVoxelValue, 
												 0.0, 
												 0.0, 
												 false, 
												 sMasterVoxelFile);
			return sMasterVoxelFile;
		}

		/// <summary>
		/// Acts only when the file has a vector-voxel extension but is not actually a vector voxel.
		/// The scalar grid is copied into a 3D GS_FLOAT3D pager, and location and projection are
		/// kept. The result is written to a temporary vector voxel that replaces the original.
		/// </summary>
		private void FixupOutputsForVectorVoxelEquations(string voxelFile)
		{
			if (!isIxritraVectorVoxelExtension(Path.GetExtension(voxelFile)))
			{
				return;
			}
			using (CVOX hVOX = CVOX.Create(voxelFile))
			{
				if (hVOX.iIsVectorVoxel() == 1)
				{
					return;
				}
			}

			string sTempVoxelFile = string.Empty;
			try
			{
				CSYS.ITempFileExt(TranslateForm._n("ixritra_vectorvoxel"), ref sTempVoxelFile);
				using (CVOX hVOX = CVOX.Create(voxelFile))
				using (CPG hPG = hVOX.CreatePG())
				using (CPG hVectorPG = CPG.Create3D(hPG.iNSlices(), hPG.iNRows(), hPG.iNCols(), (int)CPG.eType.GS_FLOAT3D))
				using (CIPJ hIPJ = CIPJ.Create())
				using (CMETA hMETA = CMETA.Create())
				using (CVV hVVX = CVV.CreateExt((int)CSYS.eType.GS_DOUBLE, 0))
				using (CVV hVVY = CVV.CreateExt((int)CSYS.eType.GS_DOUBLE, 0))
				using (CVV hVVZ = CVV.CreateExt((int)CSYS.eType.GS_DOUBLE, 0))
				{
					hVectorPG.Copy(hPG);

					double x = 0.0;
					double y = 0.0;
					double z = 0.0;
					double dx = 0.0;
					double dy = 0.0;
					double dz = 0.0;
					hVOX.GetSimpleLocation(ref x, ref y, ref z, ref dx, ref dy, ref dz);
					hVOX.GetIPJ(hIPJ);
					hVOX.GetLocation(ref x, ref y, ref z, hVVX, hVVY, hVVZ);

					using (CVOX.GeneratePG(sTempVoxelFile, 
							   hVectorPG, 
							   x, 
							   y, 
							   z, 
							   dx, 
							   dy, 
							   dz, 
							   hIPJ, 
							   hMETA)) 
					{ } // this writes the voxel. 
				}
			}
			finally
			{
				// The original and its XML are deleted first, because File.Move throws if the
				// destination already exists.
				DeleteFileAndAssociatedXML(voxelFile);
				MoveFileAndAssociatedXML(sTempVoxelFile, voxelFile);
			}
		}

		/// <summary>
		/// Deletes the file and its name-plus-".xml" sidecar; each is touched only if present.
		/// </summary>
		private void DeleteFileAndAssociatedXML(string name)
		{
			if (File.Exists(name))
			{
				File.Delete(name);
			}
			name = string.Format(TranslateForm._n("{0}.xml"), name);
			if (File.Exists(name))
			{
				File.Delete(name);
			}
		}

		/// <summary>
		/// Moves the file and its ".xml" sidecar to the matching destination names; missing sources
		/// are skipped.
		/// </summary>
		private void MoveFileAndAssociatedXML(string name, string dest)
		{
			if (File.Exists(name))
			{
				File.Move(name, dest);
			}
			name = string.Format(TranslateForm._n("{0}.xml"), name);
			dest = string.Format(TranslateForm._n("{0}.xml"), dest);
			if (File.Exists(name))
			{
				File.Move(name, dest);
			}
		}

		private void ExecuteFileLoad()
		{
			ParseExpFile();
			Execute();
		}

		/// <summary>
		/// Setting DialogResult to None keeps the form open, both when validation fails and when
		/// saving throws. The message box appears only for a non-empty message, and iClearErrAP
		/// clears pending error state.
		/// </summary>
		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!bValidateDialog())
				{
					DialogResult = DialogResult.None;
					return;
				}
				ini.SyncDiskToMatchCurrentControls();
				SetInfoToINI();
			}
			catch (Exception err)
			{
				if (err.Message.Length > 0)
				{
					MessageBox.Show(err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				CSYS.iClearErrAP();
				DialogResult = DialogResult.None; // Don't allow dialog to exit.
			}
		}

		/// <summary>
		/// After a channel run, hEDB is unlocked and relocked so that hDB points at the refreshed
		/// database. Apply and OK stay disabled until the input text changes again.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs ev)
		{
			if (bValidateDialog())
			{
				try
				{
					Execute();
					if (sRunType.Equals(TranslateForm._n("channel")))
					{
						hEDB.UnLock();
						hDB = hEDB.Lock();
					}
					ini.SyncDiskToMatchCurrentControls();
					SetInfoToINI();
					btnApply.Enabled = false;
					m_btnOK.Enabled = false;
				}
				catch (Exception err)
				{
					if (err.Message.Length > 0)
					{
						MessageBox.Show(err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Keys are prefixed with the upper-cased run type, so "channel" settings go to keys such
		/// as CHANNELINPUTBOX. Newlines are removed so the expression is stored as one line.
		/// </summary>
		private void SetInfoToINI()
		{
			string sRunTypeUpper = sRunType.ToUpper();
			string strText = rtbInput.Text;
			strText = strText.Replace(Convert.ToString('π'), sPiToEvaluate);
			strText = strText.Replace(Convert.ToString('℮'), sExpToEvaluate);
			strText = strText.Replace("\n", "");
			CSYS.SetString("MATHEXPRESSIONBUILDER",
						   string.Format("{0}INPUTBOX", sRunTypeUpper),
						   strText);

			string sFilePath = "";
			fileEdit_ExpressionFile.GetFilePath(ref sFilePath);
			CSYS.SetString("MATHEXPRESSIONBUILDER",
						   string.Format("{0}EXPRESSIONFILE", sRunTypeUpper),
						   sFilePath);

			// Identifiers are written as numbered STOREDID and STOREDVALUE pairs followed by
			// NUMSTORED; with an empty table nothing is written and the old count stays.
			if (0 < htStoredIdentifiers.Count)
			{
				IDictionaryEnumerator ienum = htStoredIdentifiers.GetEnumerator();
				int i = 0;
				while (ienum.MoveNext())
				{
					CSYS.SetString("MATHEXPRESSIONBUILDER",
								   string.Format("{0}STOREDID{1}", sRunTypeUpper, Convert.ToString(i)),
								   ienum.Key.ToString());

					CSYS.SetString("MATHEXPRESSIONBUILDER",
								   string.Format("{0}STOREDVALUE{1}", sRunTypeUpper, Convert.ToString(i)),
								   ienum.Value.ToString());
					i++;
				}
				CSYS.SetInt("MATHEXPRESSIONBUILDER",
							string.Format("{0}NUMSTORED", sRunTypeUpper),
							i);
			}

			if (rbDegrees.Checked)
			{
				CSYS.SetString("MATHEXPRESSIONBUILDER",
							   string.Format("{0}TRIGUNITS", sRunTypeUpper),
							   TranslateForm._n("Degrees"));
			}
			else
			{
				CSYS.SetString("MATHEXPRESSIONBUILDER",
							   string.Format("{0}TRIGUNITS", sRunTypeUpper),
							   TranslateForm._n("Radians"));
			}
		}

		private void rtbInput_TextChanged(object sender, EventArgs e)
		{
			// Re-entry guard: edits made by this handler, or during analysis, would otherwise
			// raise this event again.
			if (constructing || analyzingInput)
			{
				return;//for the initial display of the text
			}
			try
			{
				constructing = true;

				btnApply.Enabled = true;
				m_btnOK.Enabled = true;

				if (!bUseOnTheFlyValidation &&
					epInput.GetError(rtbInput).Length > 0)
				{
					//clear any old errors out - they're in unnecessary
					//when constructing the expression from scratch
					epInput.SetError(rtbInput, "");
					int startPos = rtbInput.SelectionStart;
					rtbInput.SelectAll();
					rtbInput.SelectionFont = new System.Drawing.Font(rtbInput.Font, System.Drawing.FontStyle.Regular);
					rtbInput.SelectionColor = System.Drawing.Color.Black;
					rtbInput.SelectionStart = startPos;
				}

				int horizontalScrollBarThickness = 0;
				MinimumSize = new System.Drawing.Size(MinimumSize.Width, iOriginalFormHeight);
				// A control more than 5 pixels taller than its client area is treated as showing a
				// horizontal scroll bar, which raises the minimum height.
				if ((rtbInput.Height - rtbInput.ClientRectangle.Height) > 5)
				{
					horizontalScrollBarThickness = iHorizontalScrollBarThickness; 
					MinimumSize = new System.Drawing.Size(MinimumSize.Width, iOriginalFormHeight + iHorizontalScrollBarThickness);
				}

				System.Drawing.Size requestedSize = Size;
				System.Drawing.Size newSize = new System.Drawing.Size(requestedSize.Width, 
																	  MaximumSize.Height);
				// Height grows by 15 per extra line under 10 lines and jumps to MaximumSize.Height
				// at 10 or more. For 4 lines and no scroll bar it is iOriginalFormHeight plus 45.
				// The form only grows here and never shrinks.
				if (0 == rtbInput.Lines.Length)
				{
					newSize = new System.Drawing.Size(Size.Width, iOriginalFormHeight + horizontalScrollBarThickness);
				}
				else if (10 > rtbInput.Lines.Length)
				{
					newSize = new System.Drawing.Size(Size.Width, 
													  iOriginalFormHeight + 
													  ((rtbInput.Lines.Length - 1) * 15) + 
													  horizontalScrollBarThickness);
				}
				if (newSize.Height > Size.Height)
				{
					Size = newSize;
				}

				AnalyzeInput();

				if (!bUseOnTheFlyValidation)
				{
					// With on-the-fly validation off, a full validating pass still runs when the
					// character just before the caret is tab, newline, vertical tab, form feed or
					// carriage return. The caret must not be at 0 for the Substring.
					int text_begin_position = rtbInput.SelectionStart;
					if (text_begin_position != 0)
					{
						string beginDividerTest = rtbInput.Text.Substring(text_begin_position - 1, 1);
						if (beginDividerTest.Equals("\t") ||
							beginDividerTest.Equals("\n") ||
							beginDividerTest.Equals("\x000B") ||
							beginDividerTest.Equals("\x000C") ||
							beginDividerTest.Equals("\r"))
						{
							bUseOnTheFlyValidation = true;
							AnalyzeInput();
							bUseOnTheFlyValidation = false;

						}
					}
				}
			}
			finally
			{
				constructing = false;
			}
		}
	}
}
