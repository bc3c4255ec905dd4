/*
 * Lets the user choose lines from the current database and splits each one into new lines wherever
 * its heading changes too much over a set distance or its XY points jump apart, then deletes the
 * original line. Run calls InitializeForm, which locks the current database and fills the combo
 * boxes, shows the dialog only in interactive mode, and then calls Execute. bValidateDialog checks
 * the distance settings against a median point spacing that GetMedianCellSize computes once per
 * line selection; changing the line choice clears that cached value. Execute gets its lines from
 * GetLineLST, once per line type when types are kept, and places all splits between a commit and a
 * discard so a failure rolls them back. Settings are stored in an INI group, including the
 * displayed line so a script run can replay it.
 */
namespace Ixritra.GX.Database
{
	/// <summary>
	/// Dialog that splits the chosen survey lines by heading change and XY gaps, writing new lines
	/// and deleting each original after it is split.
	/// </summary>
	public class SplitLinesByDirection : Ixritra.GX.Controls.BaseForm
	{
        /// <summary>
        /// Handle to the current editing database. InitializeForm locks it to obtain db, and
        /// Dispose unlocks it.
        /// </summary>
        protected Ixritra.Desktop.GXNet.CEDB edb;
        /// <summary>
        /// Stays null until InitializeForm locks the database, so Dispose uses it to decide whether
        /// any locks need releasing.
        /// </summary>
        protected GeoEngine.Core.GXNet.CDB db;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.LabelControl linesToBreakLabel;
        private Ixritra.GX.Controls.LabelControl lineNumberSyntaxLabel;
        private Ixritra.GX.Controls.LabelControl firstLineLabel;
        private Ixritra.GX.Controls.LabelControl lineIncrementLabel;
        private Ixritra.GX.Controls.ComboBoxControl linesToBreak;
        private Ixritra.GX.Controls.ComboBoxControl lineNumberSyntax;
        private Ixritra.GX.Controls.EditIntControl firstLine;
        private Ixritra.GX.Controls.EditIntControl lineIncrement;
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.CheckBoxControl resetFIDsToZero;
        private Ixritra.GX.Controls.CheckBoxControl saveDiscardedSegments;
        private Ixritra.GX.Controls.LabelControl minimumLineLengthLabel;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.EditRealControl minimumLineLength;
        private Ixritra.GX.Controls.EditRealControl breakAtXYSeparations;
        private Ixritra.GX.Controls.EditRealControl overADistanceOf;
        private Ixritra.GX.Controls.EditRealControl maximumAngularChange;
        private Ixritra.GX.Controls.CheckBoxControl maintainLineType;
        /// <summary>
        /// Name of the line shown in the editor. In interactive mode it is read from the editor,
        /// and in script mode from the DISPLAYED_LINE INI value. It stays empty if neither supplies
        /// it.
        /// </summary>
        protected string displayedLine = string.Empty;
        protected int offset = 10;
        /// <summary>
        /// Holds the cached median point spacing. A dummy value means it has not yet been computed
        /// for the current line selection.
        /// </summary>
        protected double medianCellSize = Ixritra.Core.Data.DoubleDummy;
        /// <summary>
        /// These three values are what the line-selection combo stores. GetLineLST compares the
        /// selection against them, and any value that matches neither the displayed-line value nor
        /// the selected-lines value is treated as all lines.
        /// </summary>
        private static string SelectedLines = Ixritra.GX.Controls.Helpers.TranslateForm._n("S");
        private static string AllLines = Ixritra.GX.Controls.Helpers.TranslateForm._n("A");
        private static string DisplayedLine = Ixritra.GX.Controls.Helpers.TranslateForm._n("D");
        public SplitLinesByDirection()
        {
            InitializeComponent();
        }

        public SplitLinesByDirection(System.IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the symbol locks taken by Execute and GetGetMedianCellSize before releasing
            // the database lock they were taken under.
            if (db != null)
            {
                db.UnLockAllSymb();
                edb.UnLock();
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are translated and the base form is initialized before the database is locked.
        /// The combo items must exist before ini.RefreshControls runs, so the stored selections
        /// have items to match.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            edb = Ixritra.Desktop.GXNet.CEDB.Current();
            // Only in interactive mode (a value of 1) is there an editor line to read. Script mode
            // takes the line from the INI further down.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
            {
                edb.IGetCurLine(ref displayedLine);
            }

            db = edb.Lock();
            // A channel symbol of -1 means the database has no current X (index 0) or no current Y
            // (index 1), and both are needed to measure spacing and direction.
            if (((db.GetXYZChanSymb(0) == (-1))) || ((db.GetXYZChanSymb(1) == (-1))))
            {
                GeoEngine.Core.GXNet.CSYS.Abort(Ixritra.GX.Controls.Helpers.TranslateForm._n("This GX requires a database with current X and Y channels defined."));
            }

            //This cannot be done in the InitializeComponent as it is language specific.
            linesToBreak.AddItem(this.@_("Displayed line"), DisplayedLine);
            linesToBreak.AddItem(this.@_("Selected lines"), SelectedLines);
            linesToBreak.AddItem(this.@_("All lines"), AllLines);
            lineNumberSyntax.AddItem(this.@_("Sequential"), 1);
            lineNumberSyntax.AddItem(this.@_("Versions of original line number"), 2);
            ini.RefreshControls();
            // In script mode a displayed-line choice has no editor to draw from, so the name must
            // come from the INI. The run aborts here, before anything is processed, if that name
            // is missing.
            if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 1)
            {
                string line = linesToBreak.strGetValue();
                if (line.Equals(DisplayedLine))
                {
                    GeoEngine.Core.GXNet.CSYS.GtString(this.ini.GroupName, "DISPLAYED_LINE", ref displayedLine);
                    if (string.IsNullOrEmpty(displayedLine))
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort("Displayed line not defined for script mode - use \"SPLIT_LINES_BY_DIRECTION.DISPLAYED_LINE\"");
                    }
                }
            }

            // This runs after RefreshControls so that the loaded numbering option decides which
            // numbering fields are enabled and required.
            EnableDisableLineNumberingControls();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Base validation runs first and its failure is remembered, but the spacing checks still
        /// run. Each spacing check that fails appends its message and returns false at once, so at
        /// most one spacing error is reported per call.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool isValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                isValid = false;
            }

            // The median spacing is cached; it is reset to dummy whenever the line selection
            // changes, so it is recomputed only for a new selection.
            if (Ixritra.Core.Data.IsDummy(medianCellSize))
            {
                medianCellSize = GetMedianCellSize();
            }

            // The checks below compare settings against the median spacing, e.g. a spacing of 5.0
            // needs a validation distance of at least 10.0 and a minimum line length of at least
            // 25.0.
            if ((!Ixritra.Core.Data.IsDummy(medianCellSize)) && ((this.overADistanceOf.dGetValue() < (2.0 * this.medianCellSize))))
            {
                string temp = string.Format(this.@_("The validation distance should be at least twice the median data spacing of {0} = {1}."), this.medianCellSize, 2d * this.medianCellSize);
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(this.overADistanceOf, temp);
                }

                strINIError = strINIError + (this.overADistanceOf.FormatINIErrorString(temp));
                return false;
            }

            // A dummy XY separation means no break on distance, so the check is skipped.
            if ((!Ixritra.Core.Data.IsDummy(this.breakAtXYSeparations.dGetValue())) && ((this.breakAtXYSeparations.dGetValue() < (2.0 * this.medianCellSize))))
            {
                string temp = string.Format(this.@_("The line break on XY distance value should be at least twice the median data spacing of {0} = {1}."), this.medianCellSize, 2d * this.medianCellSize);
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(this.breakAtXYSeparations, temp);
                }

                strINIError = strINIError + (this.breakAtXYSeparations.FormatINIErrorString(temp));
                return false;
            }

            // A dummy minimum length means no length filter, so the check is skipped.
            if ((!Ixritra.Core.Data.IsDummy(this.minimumLineLength.dGetValue())) && ((this.minimumLineLength.dGetValue() < (5.0 * this.medianCellSize))))
            {
                string temp = string.Format(this.@_("The minimum line length should be at least five times the median data spacing of {0} = {1}."), this.medianCellSize, 5d * this.medianCellSize);
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(this.minimumLineLength, temp);
                }

                strINIError = strINIError + (this.minimumLineLength.FormatINIErrorString(temp));
                return false;
            }

            return isValid;
        }

        /// <summary>
        /// Estimates point spacing from at most 10000 X/Y locations of the selected lines; returns
        /// the median of the point-to-point distances, rounded to two decimals.
        /// </summary>
        private double GetMedianCellSize()
        {
            // Caps the number of points sampled across all lines, which bounds the cost of
            // estimating the spacing on large databases.
            int numberOfLocationsToCheck = 10000;
            try
            {

                int xChannelSymbol = db.GetXYZChanSymb(0);
                int yChannelSymbol = db.GetXYZChanSymb(1);
                // Both coordinate channels are read-locked for the duration and released in the
                // finally block, even on an early return.
                db.LockSymb(xChannelSymbol, 1, -1);
                db.LockSymb(yChannelSymbol, 1, -1);
                string lineSelection = linesToBreak.strGetValue();
                // A line type of -1 means points are sampled from every line in the selection,
                // whatever its type.
                using (GeoEngine.Core.GXNet.CLST lst = GetLineLST(db, lineSelection, displayedLine, (-1)))
                {
                    using (GeoEngine.Core.GXNet.CVV x = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                    {
                        using (GeoEngine.Core.GXNet.CVV y = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                        {
                            using (GeoEngine.Core.GXNet.CVV d = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                            {
                                using (GeoEngine.Core.GXNet.CST stat = GeoEngine.Core.GXNet.CST.CreateExact())
                                {
                                    int startLineNumber = this.firstLine.iGetValue();
                                    int lineNumberSyntaxOption = int.Parse(lineNumberSyntax.strGetValue());
                                    int numLines = lst.iSize();
                                    int total = 0;
                                    // Turns the progress display on while lines are read.
                                    GeoEngine.Core.GXNet.CSYS.Progress(1);
                                    GeoEngine.Core.GXNet.CSYS.ProgName(this.@_("Processing line: "), 1);
                                    for (int symbolListItemIndex = 0; symbolListItemIndex < numLines; symbolListItemIndex++)
                                    {
                                        string lineName2 = string.Empty;
                                        int lineSymbol2 = -1;
                                        // Fetches the name and symbol of the list item at this
                                        // index.
                                        lst.GtSymbItem(symbolListItemIndex, ref lineName2, ref lineSymbol2);
                                        db.GetChanVV(lineSymbol2, xChannelSymbol, x);
                                        db.GetChanVV(lineSymbol2, yChannelSymbol, y);
                                        // Truncation keeps the sampled total at exactly the cap;
                                        // e.g. with 9800 points already counted, a 500-point line
                                        // is cut to 200.
                                        if ((total + x.iLength()) > numberOfLocationsToCheck)
                                        {
                                            x.SetLen(numberOfLocationsToCheck - total);
                                        }

                                        // Y is refidded to X so both arrays share the same
                                        // fiducial range and length for the distance calculation.
                                        y.ReFidVV(x);
                                        // Each line's spacings join the statistics, so they cover
                                        // the whole sample.
                                        double first = x.rGetFidStart();
                                        double incr = x.rGetFidIncr();
                                        // Computes the distance between consecutive X/Y points
                                        // into d. Because Y now shares X's fiducials, the same
                                        // start and increment are passed for both channels.
                                        Ixritra.Desktop.GXNet.CVVU.DistanceNonCumulative(x, y, d, first, incr, first, incr);
                                        stat.DataVV(d);
                                        // The running total counts points rather than lines. Once
                                        // it reaches 10000 the loop stops even if lines remain, so
                                        // the median reflects only the first lines in list order.
                                        total += x.iLength();
                                        if (total >= numberOfLocationsToCheck)
                                        {
                                            break;
                                        }
                                    }
                                    // Info index 7 of the exact statistics object is taken as the
                                    // median.
                                    return GeoEngine.Core.GXNet.CMATH.rRound(stat.rGetInfo(7), 2);
                                }
                            }
                        }
                    }
                }

            }
            finally
            {
                // Releases every symbol lock held on db, including the X and Y channel locks taken
                // above.
                db.UnLockAllSymb();
            }

        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            // In script mode no dialog is shown, so the result stays OK and the tool runs with the
            // stored settings.
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                this.InitializeForm();
                // A nonzero interactive flag shows the dialog. Otherwise the preset OK result
                // sends the stored settings straight to Execute.
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    // The result is OK only if the OK handler leaves DialogResult unchanged. A
                    // validation failure resets it to None, which keeps the dialog open.
                    dialogResult = base.ShowDialog();
                }

            }
            catch (System.ApplicationException oAppEx)
            {
                // An application exception with an empty message is treated as a silent cancel
                // instead of an abort.
                if (oAppEx.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(oAppEx.Message);
                }
                else
                {
                    dialogResult = System.Windows.Forms.DialogResult.Cancel;
                }

            }
            catch (System.Exception ex)
            {
                // Any other exception from initialization or the dialog aborts and reports the
                // form name together with the exception message.
                GeoEngine.Core.GXNet.CSYS.Abort("Failure in the \"" + Name + "\" GX.NET Form (" + ex.Message + ")");
            }

            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Execute runs only for an OK result, so cancelling the dialog or a silent
                    // application exception skips all processing.
                    Execute();
                }
                catch (System.Exception ex)
                {
                    // An exception with an empty message is swallowed here, so Run ends quietly
                    // without aborting.
                    if (ex.Message.Length > 0)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(ex.Message);
                    }

                }

            }

        }

        private void Execute()
        {
            string strError = string.Empty;
            // Validation is repeated here because script mode never passes through the OK button.
            if (!this.bValidateDialog(ref strError, false))
            {
                GeoEngine.Core.GXNet.CSYS.Abort(strError);
            }

            // All settings are read from the controls once, before any line is processed, so every
            // line is split with the same values.
            double maximumAngularChangeValue = this.maximumAngularChange.dGetValue();
            double overADistanceOfValue = this.overADistanceOf.dGetValue();
            double minimumLineLengthValue = this.minimumLineLength.dGetValue();
            double breakAtXYSeparationsValue = this.breakAtXYSeparations.dGetValue();
            int saveDiscardedSegmentsFlag = this.saveDiscardedSegments.Checked ? 1 : 0;
            int inputStartFid = this.firstLine.iGetValue();
            int incr = this.lineIncrement.iGetValue();
            int maintainLineTypeFlag = maintainLineType.Checked ? 1 : 0;
            int xChannelSymbol = db.GetXYZChanSymb(0);
            int yChannelSymbol = db.GetXYZChanSymb(1);
            // The X and Y channels stay locked for the whole run. They are released in Dispose
            // through UnLockAllSymb.
            db.LockSymb(xChannelSymbol, 1, -1);
            db.LockSymb(yChannelSymbol, 1, -1);
            string lineSelection = this.linesToBreak.strGetValue();
            // In interactive mode the displayed line is saved so that a later script run can
            // replay it.
            if (lineSelection.Equals(DisplayedLine))
            {
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
                {
                    GeoEngine.Core.GXNet.CSYS.SetString(this.ini.GroupName, "DISPLAYED_LINE", displayedLine);
                }
                else if (string.IsNullOrEmpty(displayedLine))
                {
                    // A script run that asks for the displayed line but has no name for it stops
                    // here, before the commit and before any split.
                    GeoEngine.Core.GXNet.CSYS.Abort("Displayed line not defined for script mode - use \"SPLIT_LINE_BY_DIRECTION.DISPLAYED_LINE\"");
                }

            }

            System.Collections.Generic.List<int> lineTypesToProcess;
            // With line types kept, lines are processed one type at a time, and numbering restarts
            // from the first line value for each type.
            if (maintainLineTypeFlag == 1)
            {
                // Each of the types 0 to 6 gets its own pass and its own list of lines. A type
                // with no matching lines simply produces an empty pass.
                lineTypesToProcess = new System.Collections.Generic.List<int> { 0, 1, 2, 3, 4, 5, 6 };
            }
            else
            {
                // Type -1 tells GetLineLST not to filter by line type.
                lineTypesToProcess = new System.Collections.Generic.List<int> { -1 };
            }

            int resetFidToZero = this.resetFIDsToZero.Checked ? 1 : 0;
            // The combo stores the numbering option as text, either "1" for sequential or "2" for
            // versions. A value that does not parse throws, and Run turns that into an abort.
            int syntaxOption = int.Parse(lineNumberSyntax.strGetValue());
            // Progress is turned on here and turned off at the end, only after all passes succeed.
            GeoEngine.Core.GXNet.CSYS.Progress(1);
            try
            {
                // Committing first means a failure can discard only the changes made by the split.
                db.Commit();
                foreach (int lineTypeValue in lineTypesToProcess)
                {
                    // startFid is passed by reference to SplitLineByDirection2, so numbering
                    // carries on from line to line within a pass. Resetting it here makes each
                    // type pass start again from the first line value.
                    int startFid = firstLine.iGetValue();
                    int startIncr = lineIncrement.iGetValue();
                    using (GeoEngine.Core.GXNet.CLST lst = GetLineLST(db, lineSelection, displayedLine, lineTypeValue))
                    {
                        using (GeoEngine.Core.GXNet.CVV x = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                        {
                            int numLines = lst.iSize();
                            GeoEngine.Core.GXNet.CSYS.ProgName(this.@_("Processing line: "), 1);
                            for (int symbolListItemIndex = 0; symbolListItemIndex < numLines; symbolListItemIndex++)
                            {
                                string lineName = string.Empty;
                                int lineSymbol = -1;
                                lst.GtSymbItem(symbolListItemIndex, ref lineName, ref lineSymbol);
                                GeoEngine.Core.GXNet.CSYS.ProgName(string.Format(this.@_("Processing line: {0}"), lineName), 0);
                                // Reports progress as the index of the current line against the
                                // number of lines in this pass.
                                GeoEngine.Core.GXNet.CSYS.ProgUpdateL(symbolListItemIndex, numLines);
                                // The stop request is checked only between lines, so it never
                                // interrupts a split that is already under way.
                                if (GeoEngine.Core.GXNet.CSYS.iCheckStop() == 1)
                                {
                                    GeoEngine.Core.GXNet.CSYS.Cancel();
                                }

                                // The line is locked for writing before it is split; DeleteSymb
                                // then removes the original, so each line is split at most once.
                                db.LockSymb(lineSymbol, 1, -1);
                                // Writes the new segments of this line using the current startFid
                                // and advances it. The save-discarded flag decides whether pieces
                                // shorter than the minimum length are kept as well.
                                Ixritra.Desktop.GXNet.CDU.SplitLineByDirection2(db, lineSymbol, xChannelSymbol, yChannelSymbol, maximumAngularChangeValue, overADistanceOfValue, minimumLineLengthValue, breakAtXYSeparationsValue, saveDiscardedSegmentsFlag, syntaxOption, ref startFid, startIncr, maintainLineTypeFlag, resetFidToZero);
                                // The original line is deleted only after its split call returns,
                                // so a failure inside the split leaves it in place for Discard to
                                // restore.
                                db.DeleteSymb(lineSymbol);
                            }

                        }

                    }

                }

            }
            catch (System.Exception ex)
            {
                // Every split and delete since the commit is rolled back before the error is
                // rethrown.
                db.Discard();
                throw ex;
            }

            // After a successful run the displayed-line name is saved whatever selection mode was
            // used.
            GeoEngine.Core.GXNet.CSYS.SetString(this.ini.GroupName, "DISPLAYED_LINE", displayedLine);
            // Turns off the progress display that was started before the commit.
            GeoEngine.Core.GXNet.CSYS.Progress(0);
        }

        /// <summary>
        /// Builds the list of lines to process; the caller owns and disposes the returned list. A
        /// lineType of -1 returns every line in the selection.
        /// </summary>
        public static GeoEngine.Core.GXNet.CLST GetLineLST(GeoEngine.Core.GXNet.CDB db, string lineSelection, string displayedLine, int lineType)
        {
            int displayedLineSymbol = -1;
            // Creates the empty list that the chosen selection mode fills.
            GeoEngine.Core.GXNet.CLST lineLST = GeoEngine.Core.GXNet.CLST.Create(84);
            if (lineSelection.Equals(DisplayedLine))
            {
                // If the displayed line is not found, the list stays empty and nothing is
                // processed.
                displayedLineSymbol = db.FindSymb(displayedLine, 1);
                if (displayedLineSymbol != -1)
                {
                    lineLST.AddSymbItem(displayedLine, displayedLineSymbol);
                }

            }
            else if (lineSelection.Equals(SelectedLines))
            {
                // Fills the list with the lines currently selected in the database.
                db.SelectedLineLST(lineLST);
            }
            else
            {
                // Any selection value other than the displayed or selected one falls through to
                // listing every line.
                db.LineLST(lineLST);
            }

            // A type of -1 returns the unfiltered list at once, without locking any line.
            if (lineType == -1)
            {
                return lineLST;
            }

            int lstSize = lineLST.iSize();
            string lineName = string.Empty;
            // The list is walked backwards so that deleting an item does not shift the indices
            // still to be visited.
            for (int lstItemIndex = (lstSize - 1); lstItemIndex >= 0; lstItemIndex--)
            {
                // displayedLineSymbol is reused here as the loop variable for each listed line's
                // symbol.
                lineLST.GtSymbItem(lstItemIndex, ref lineName, ref displayedLineSymbol);
                // Each line is locked only while its category and type are read, then unlocked at
                // the end of the iteration, so no line locks remain when the list is returned.
                db.LockSymb(displayedLineSymbol, 0, -1);
                // Lines of category 200 are kept only in the pass for type 0 and dropped from
                // every other type pass.
                if (db.iLineCategory(displayedLineSymbol) == 200)
                {
                    if (lineType != 0)
                    {
                        lineLST.DelItem(lstItemIndex);
                    }

                }
                else if (db.iLineType(displayedLineSymbol) != lineType)
                {
                    // Lines of any other category are kept only when their type equals the pass's
                    // type. For example, a type-3 line survives only the pass for type 3.
                    lineLST.DelItem(lstItemIndex);
                }

                db.UnLockSymb(displayedLineSymbol);
            }

            return lineLST;
        }

        /// <summary>
        /// The designer gives the OK button an OK dialog result, so the dialog closes unless this
        /// handler resets the result to None.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An invalid dialog stays open because DialogResult is reset to None.
                if (!this.bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // Settings are written to the INI only after validation passes.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    // The message box is shown only when the exception carries a message. Either
                    // way the dialog stays open.
                    System.Windows.Forms.MessageBox.Show(ex.Message, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                // Any pending error state is cleared so the user can correct the entry and try
                // again.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }

        }

        /// <summary>
        /// Re-evaluates the numbering fields whenever the user picks a different numbering option.
        /// </summary>
        private void lineNumberSyntax_SelectedValueChanged(object sender, System.EventArgs e)
        {
            EnableDisableLineNumberingControls();
        }

        /// <summary>
        /// Only sequential numbering (option 1) uses a first line and an increment, so those fields
        /// are required only then.
        /// </summary>
        private void EnableDisableLineNumberingControls()
        {
            bool showGroup = false;
            int valueAsInt = 0;
            // A value that cannot be parsed, such as an empty selection before the items are
            // loaded, leaves both numbering fields disabled and optional.
            if (int.TryParse(lineNumberSyntax.strGetValue(), out valueAsInt))
            {
                showGroup = (valueAsInt == 1);
            }

            firstLine.Enabled = showGroup;
            lineIncrement.Enabled = showGroup;
            firstLine.Required = showGroup;
            lineIncrement.Required = showGroup;
        }

        private void linesToBreak_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Forces the median spacing to be recomputed for the new selection at the next
            // validation.
            medianCellSize = Ixritra.Core.Data.DoubleDummy;
        }

        /// <summary>
        /// Builds the dialog layout and binds each input to a named INI parameter in the
        /// SPLIT_LINES_BY_DIRECTION group, which is how both the dialog and script runs receive
        /// their settings. The defaults are a first line of 0, an increment of 10, all check boxes
        /// off, and numbering option "1", which EnableDisableLineNumberingControls treats as
        /// sequential. The increment control accepts values from 1 to 1000, and the maximum angular
        /// change must be above 0 and at most 45.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitLinesByDirection));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter5 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.firstLine = new Ixritra.GX.Controls.EditIntControl();
            this.lineIncrement = new Ixritra.GX.Controls.EditIntControl();
            this.resetFIDsToZero = new Ixritra.GX.Controls.CheckBoxControl();
            this.saveDiscardedSegments = new Ixritra.GX.Controls.CheckBoxControl();
            this.maintainLineType = new Ixritra.GX.Controls.CheckBoxControl();
            this.maximumAngularChange = new Ixritra.GX.Controls.EditRealControl();
            this.overADistanceOf = new Ixritra.GX.Controls.EditRealControl();
            this.breakAtXYSeparations = new Ixritra.GX.Controls.EditRealControl();
            this.minimumLineLength = new Ixritra.GX.Controls.EditRealControl();
            this.linesToBreak = new Ixritra.GX.Controls.ComboBoxControl();
            this.lineNumberSyntax = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.linesToBreakLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineNumberSyntaxLabel = new Ixritra.GX.Controls.LabelControl();
            this.firstLineLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineIncrementLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.minimumLineLengthLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // firstLine
            // 
            resources.ApplyResources(this.firstLine, "firstLine");
            this.firstLine.DefaultValue = -2147483647;
            this.firstLine.ErrorProviderBuddy = null;
            this.firstLine.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.firstLine.INIComponent = null;
            this.firstLine.MaximumLength = 32767;
            this.firstLine.MaximumValue = -2147483647;
            this.firstLine.MinimumValue = -2147483647;
            this.firstLine.Name = "firstLine";
            this.firstLine.Value = -2147483647;
            // 
            // lineIncrement
            // 
            resources.ApplyResources(this.lineIncrement, "lineIncrement");
            this.lineIncrement.DefaultValue = -2147483647;
            this.lineIncrement.ErrorProviderBuddy = null;
            this.lineIncrement.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.lineIncrement.INIComponent = null;
            this.lineIncrement.MaximumLength = 32767;
            this.lineIncrement.MaximumValue = 1000;
            this.lineIncrement.MinimumValue = 1;
            this.lineIncrement.Name = "lineIncrement";
            this.lineIncrement.Value = -2147483647;
            // 
            // resetFIDsToZero
            // 
            resources.ApplyResources(this.resetFIDsToZero, "resetFIDsToZero");
            this.resetFIDsToZero.ErrorProviderBuddy = null;
            this.resetFIDsToZero.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.resetFIDsToZero.INIComponent = null;
            this.resetFIDsToZero.Name = "resetFIDsToZero";
            this.resetFIDsToZero.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.resetFIDsToZero.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // saveDiscardedSegments
            // 
            resources.ApplyResources(this.saveDiscardedSegments, "saveDiscardedSegments");
            this.saveDiscardedSegments.ErrorProviderBuddy = null;
            this.saveDiscardedSegments.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.saveDiscardedSegments.INIComponent = null;
            this.saveDiscardedSegments.Name = "saveDiscardedSegments";
            this.saveDiscardedSegments.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.saveDiscardedSegments.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // maintainLineType
            // 
            resources.ApplyResources(this.maintainLineType, "maintainLineType");
            this.maintainLineType.ErrorProviderBuddy = null;
            this.maintainLineType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.maintainLineType.INIComponent = null;
            this.maintainLineType.Name = "maintainLineType";
            this.maintainLineType.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.maintainLineType.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // maximumAngularChange
            // 
            resources.ApplyResources(this.maximumAngularChange, "maximumAngularChange");
            this.maximumAngularChange.ErrorProviderBuddy = null;
            this.maximumAngularChange.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.maximumAngularChange.INIComponent = null;
            this.maximumAngularChange.MaximumLength = 32767;
            this.maximumAngularChange.MaximumValue = 45d;
            this.maximumAngularChange.MinimumValue = 0d;
            this.maximumAngularChange.MinimumValueInclusive = false;
            this.maximumAngularChange.Name = "maximumAngularChange";
            this.maximumAngularChange.Value = -1e+32;
            // 
            // overADistanceOf
            // 
            resources.ApplyResources(this.overADistanceOf, "overADistanceOf");
            this.overADistanceOf.ErrorProviderBuddy = null;
            this.overADistanceOf.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.overADistanceOf.INIComponent = null;
            this.overADistanceOf.MaximumLength = 32767;
            this.overADistanceOf.Name = "overADistanceOf";
            this.overADistanceOf.Value = -1e+32;
            // 
            // breakAtXYSeparations
            // 
            resources.ApplyResources(this.breakAtXYSeparations, "breakAtXYSeparations");
            this.breakAtXYSeparations.ErrorProviderBuddy = null;
            this.breakAtXYSeparations.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.breakAtXYSeparations.INIComponent = null;
            this.breakAtXYSeparations.MaximumLength = 32767;
            this.breakAtXYSeparations.Name = "breakAtXYSeparations";
            this.breakAtXYSeparations.Required = false;
            this.breakAtXYSeparations.Value = -1e+32;
            // 
            // minimumLineLength
            // 
            resources.ApplyResources(this.minimumLineLength, "minimumLineLength");
            this.minimumLineLength.ErrorProviderBuddy = null;
            this.minimumLineLength.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.minimumLineLength.INIComponent = null;
            this.minimumLineLength.MaximumLength = 32767;
            this.minimumLineLength.Name = "minimumLineLength";
            this.minimumLineLength.Required = false;
            this.minimumLineLength.Value = -1e+32;
            // 
            // linesToBreak
            // 
            resources.ApplyResources(this.linesToBreak, "linesToBreak");
            this.linesToBreak.DataSource = null;
            this.linesToBreak.DefaultValue = "";
            this.linesToBreak.ErrorProviderBuddy = null;
            this.linesToBreak.Force = true;
            this.linesToBreak.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.linesToBreak.INIComponent = null;
            this.linesToBreak.Name = "linesToBreak";
            this.linesToBreak.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.linesToBreak.SelectedValueChanged += new System.EventHandler(this.linesToBreak_SelectedValueChanged);
            // 
            // lineNumberSyntax
            // 
            resources.ApplyResources(this.lineNumberSyntax, "lineNumberSyntax");
            this.lineNumberSyntax.DataSource = null;
            this.lineNumberSyntax.DefaultValue = "";
            this.lineNumberSyntax.ErrorProviderBuddy = null;
            this.lineNumberSyntax.Force = true;
            this.lineNumberSyntax.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.lineNumberSyntax.INIComponent = null;
            this.lineNumberSyntax.Name = "lineNumberSyntax";
            this.lineNumberSyntax.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.lineNumberSyntax.SelectedValueChanged += new System.EventHandler(this.lineNumberSyntax_SelectedValueChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // linesToBreakLabel
            // 
            this.linesToBreakLabel.BuddyControl = this.linesToBreak;
            resources.ApplyResources(this.linesToBreakLabel, "linesToBreakLabel");
            this.linesToBreakLabel.Name = "linesToBreakLabel";
            // 
            // lineNumberSyntaxLabel
            // 
            this.lineNumberSyntaxLabel.BuddyControl = this.lineNumberSyntax;
            resources.ApplyResources(this.lineNumberSyntaxLabel, "lineNumberSyntaxLabel");
            this.lineNumberSyntaxLabel.Name = "lineNumberSyntaxLabel";
            // 
            // firstLineLabel
            // 
            resources.ApplyResources(this.firstLineLabel, "firstLineLabel");
            this.firstLineLabel.BuddyControl = this.firstLine;
            this.firstLineLabel.Name = "firstLineLabel";
            // 
            // lineIncrementLabel
            // 
            resources.ApplyResources(this.lineIncrementLabel, "lineIncrementLabel");
            this.lineIncrementLabel.BuddyControl = this.lineIncrement;
            this.lineIncrementLabel.Name = "lineIncrementLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SPLIT_LINES_BY_DIRECTION";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.firstLine;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "FIRST_LINE";
            intParameter2.BuddyControl = this.lineIncrement;
            intParameter2.DefaultValue = 10;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "LINE_INCREMENT";
            intParameter3.BuddyControl = this.resetFIDsToZero;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "RESET_FID_STARTS";
            intParameter4.BuddyControl = this.saveDiscardedSegments;
            intParameter4.DefaultValue = 0;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "SAVE_DISCARDED_SEGMENTS";
            intParameter5.BuddyControl = this.maintainLineType;
            intParameter5.DefaultValue = 0;
            intParameter5.HelpDescription = "(none)";
            intParameter5.Name = "MAINTAIN_LINE_TYPE";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
                intParameter1,
                intParameter2,
                intParameter3,
                intParameter4,
                intParameter5};
            realParameter1.BuddyControl = this.maximumAngularChange;
            realParameter1.DefaultValue = -1e+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "MAXIMUM_ANGULAR_CHANGE";
            realParameter2.BuddyControl = this.overADistanceOf;
            realParameter2.DefaultValue = -1e+32;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "ANGULAR_CHANGE_DISTANCE";
            realParameter3.BuddyControl = this.breakAtXYSeparations;
            realParameter3.DefaultValue = -1e+32;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "XY_SEPARATION_BREAK_DISTANCE";
            realParameter4.BuddyControl = this.minimumLineLength;
            realParameter4.DefaultValue = -1e+32;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "MINIMUM_LINE_LENGTH";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
                realParameter1,
                realParameter2,
                realParameter3,
                realParameter4};
            stringParameter1.BuddyControl = this.linesToBreak;
            stringParameter1.DefaultValue = "S";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "LINE";
            stringParameter2.BuddyControl = this.lineNumberSyntax;
            stringParameter2.DefaultValue = "1";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "OUTPUT";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
                stringParameter1,
                stringParameter2};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.maximumAngularChange;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.overADistanceOf;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.breakAtXYSeparations;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // minimumLineLengthLabel
            // 
            this.minimumLineLengthLabel.BuddyControl = this.minimumLineLength;
            resources.ApplyResources(this.minimumLineLengthLabel, "minimumLineLengthLabel");
            this.minimumLineLengthLabel.Name = "minimumLineLengthLabel";
            // 
            // SplitLinesByDirection
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.maintainLineType);
            this.Controls.Add(this.minimumLineLength);
            this.Controls.Add(this.breakAtXYSeparations);
            this.Controls.Add(this.overADistanceOf);
            this.Controls.Add(this.maximumAngularChange);
            this.Controls.Add(this.saveDiscardedSegments);
            this.Controls.Add(this.minimumLineLengthLabel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.resetFIDsToZero);
            this.Controls.Add(this.lineIncrement);
            this.Controls.Add(this.firstLine);
            this.Controls.Add(this.lineNumberSyntax);
            this.Controls.Add(this.linesToBreak);
            this.Controls.Add(this.lineIncrementLabel);
            this.Controls.Add(this.firstLineLabel);
            this.Controls.Add(this.lineNumberSyntaxLabel);
            this.Controls.Add(this.linesToBreakLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_database_splitlinesbydirection";
            this.Name = "SplitLinesByDirection";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
