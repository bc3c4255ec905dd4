/*
 * A Windows Forms dialog that splits lines of the current database into new lines, working from
 * its current X and Y channels, with settings kept in the XYZLINE INI group. Run calls
 * InitializeForm, which locks the database, fills the combo boxes and reloads the saved values. In
 * an interactive session the dialog is then shown; Execute follows on OK, or straight away in
 * script mode. Execute builds a line list for each pass and hands each line to CDU.SplitLineXY3,
 * then deletes the source line. The database lock taken in InitializeForm is held for the form's
 * lifetime and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Ixritra.Desktop.GXNet;
using System.Windows.Forms;
using System.Collections.Generic;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Database {
	public class SplitLinesOnXY : BaseForm {
		/// <summary>
		/// edb is the current database editor and db the lock taken from it in InitializeForm;
		/// Execute and Dispose both depend on that lock.
		/// </summary>
		protected CEDB edb;
		protected CDB db;
		
		// indicate that this is a displayed line
		protected string displayedLine = string.Empty;

		/// <summary>
		/// These codes are what the LINE parameter stores; its default "S" matches SelectedLines.
		/// </summary>
		private string SelectedLines = TranslateForm._n("S");
		private string AllLines = TranslateForm._n("A");
		/// <summary>
		/// With this choice only one line is split: the line read from the editor, or, in script
		/// mode, the DISPLAYED_LINE setting.
		/// </summary>
		private string DisplayedLine = TranslateForm._n("D");

		private Container components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private LabelControl lineDirectionLabel;
		private LabelControl lateralDistanceToleranceLabel;
		private LabelControl downLineDistanceToleranceLabel;
		private LabelControl linesToBreakLabel;
		private LabelControl lineNumberSyntaxLabel;
		private LabelControl firstLineLabel;
		private LabelControl lineIncrementLabel;
		private ComboBoxControl lineDirection;
		private ComboBoxControl linesToBreak;
		private ComboBoxControl lineNumberSyntax;
		private EditRealControl lateralDistanceTolerance;
		private EditRealControl downLineDistanceTolerance;
		private EditIntControl firstLine;
		private EditIntControl lineIncrement;
		/// <summary>
		/// Binds the controls to the XYZLINE parameters declared in InitializeComponent.
		/// RefreshControls loads those values into the controls, and SyncDiskToMatchCurrentControls
		/// writes them back.
		/// </summary>
		private INI ini;
		private CheckBoxControl resetFIDsToZero;
		private CheckBoxControl maintainLineType;

		public SplitLinesOnXY() {
			InitializeComponent();
		}

		public SplitLinesOnXY(IntPtr pGeo) : base(pGeo) {
			InitializeComponent();
		}

		/// <summary>
		/// db is set only once the lock in InitializeForm succeeded; without it there is nothing to
		/// unlock.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (this.db != null) {
				this.db.UnLockAllSymb();
				this.edb.UnLock();
			}

			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void InitializeForm() {
			StartGrowFormDuringTranslation();
			TranslateControls();
			base.InitializeForm();

			this.edb = CEDB.Current();
			// Only an interactive session can read the line currently shown.
			if (CSYS.iInteractive() == 1) {
				this.edb.IGetCurLine(ref this.displayedLine);
			}

			this.db = this.edb.Lock();
			// Splitting needs both current X and Y channels.
			if (this.db.GetXYZChanSymb(0) == -1 || this.db.GetXYZChanSymb(1) == -1) {
				CSYS.Abort("The current database does not have current X and Y channels");
			}

			this.lineDirection.AddItem(@_("Any direction"), 0);
			this.lineDirection.AddItem(@_("X-direction"), 1);
			this.lineDirection.AddItem(@_("Y-direction"), 2);

			this.linesToBreak.AddItem(@_("Displayed line"), this.DisplayedLine);
			this.linesToBreak.AddItem(@_("Selected lines"), this.SelectedLines);
			this.linesToBreak.AddItem(@_("All lines"), this.AllLines);

			this.lineNumberSyntax.AddItem(@_("X or Y position"), 0);
			this.lineNumberSyntax.AddItem(@_("Sequential"), 1);
			this.lineNumberSyntax.AddItem(@_("Versions of original line number"), 2);

			// The items are added first so that the stored codes, such as LINE "S" or DIRCTN "0",
			// have an entry to select.
			this.ini.RefreshControls();

			// get script mode options
			if (CSYS.iInteractive() != 1) {
				// No editor line was read in script mode, so the displayed line must come from the
				// INI group instead.
				string type = this.linesToBreak.strGetValue();
				if (type.Equals(this.DisplayedLine)) {
					CSYS.GtString(this.ini.GroupName, "DISPLAYED_LINE", ref this.displayedLine);
					if (string.IsNullOrEmpty(this.displayedLine)) {
						CSYS.Abort("Displayed line not defined for script mode - use \"XYZLINE.DISPLAYED_LINE\"");
					}
				}
			}

			// this will tell the GUI to enable/disable the required parameters
			this.EnableDisableLineNumberingControls();		

			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Adds no checks of its own, so the result and strINIError come from the base validation
		/// alone.
		/// </summary>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider) {
			bool ok = true;

			// perform base validation
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				ok = false;

			return ok;
		}

		[CGXAttribute("")]
		// This function is used when running the dialog in interactive mode, this is how
		// GX.NET dialogs are ran in interactive mode
		public void Run() {
			DialogResult restResult = DialogResult.OK;

			try {
				this.InitializeForm();
				// In script mode no dialog is shown and restResult stays OK, so Execute runs
				// straight from the INI values.
				if (CSYS.iInteractive() != 0) {
					restResult = this.ShowDialog();
				}
			} catch (ApplicationException ex) {
				// An ApplicationException with an empty message is treated as a cancel, not an
				// error.
				if (ex.Message.Length > 0) {
					CSYS.Abort(ex.Message);
				} else {
					restResult = DialogResult.Cancel;
				}
			} catch (Exception ex) {
				// Any other exception aborts with the form's name and the exception's message.
				CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + ex.Message + ")");
			}
			if (restResult == DialogResult.OK) {
				try {
					this.Execute();
				}
				catch (Exception ex) {
					// An exception with an empty message ends the run without an abort.
					if (ex.Message.Length > 0) {
						CSYS.Abort(ex.Message);
					}
				}
			}
		}

		private void Execute() {
			string strINIError = string.Empty;
			if (this.bValidateDialog(ref strINIError, false) == false) {
				CSYS.Abort(strINIError);
			}

			// The combo values are the strings added in InitializeForm: "0" for any direction, "1"
			// for X and "2" for Y.
			int direction = int.Parse(this.lineDirection.strGetValue());
			double lateralTolerance = this.lateralDistanceTolerance.dGetValue();
			double downLineTolerance = this.downLineDistanceTolerance.dGetValue();
			int firstLine = this.firstLine.iGetValue();
			int lineIncrement = this.lineIncrement.iGetValue();
			int maintainLineType = this.maintainLineType.Checked ? 1 : 0;
			string linesToBreak = this.linesToBreak.strGetValue();

			int xChanSymb = this.db.GetXYZChanSymb(0);
			int yChanSymb = this.db.GetXYZChanSymb(1);

			// lock symbols
			this.db.LockSymb(xChanSymb, 1, -1);
			// Both position channels are locked before any line is read; UnLockAllSymb in Dispose
			// releases these locks and every per-line lock.
			this.db.LockSymb(yChanSymb, 1, -1);

			List<int> lineTypes;
			if (maintainLineType == 1) {
				// XYZLINE uses 0-6
				lineTypes = new List<int>(new int[] { 0, 1, 2, 3, 4, 5, 6 });
			} else {
				// A single pass with -1 handed to GetLineLST in place of a line type, so the loop
				// body runs once.
				lineTypes = new List<int>(new int[] { -1 });
			}

			// 0 numbers lines by X or Y position, 1 sequentially and 2 as versions of the original
			// number. Only 1 enables the first-line and increment controls.
			int lineNumberingSyntax = int.Parse(this.lineNumberSyntax.strGetValue());

			CSYS.Progress(1);

			try {
				// Pending changes are committed before splitting, so the Discard below is called
				// only after this run's edits have started.
				this.db.Commit();

				// for each linetype
				foreach (int lineType in lineTypes) {
					// Numbering restarts from the dialog values for each line type, so every
					// type's lines begin at the same first line number.
					firstLine = this.firstLine.iGetValue();
					lineIncrement = this.lineIncrement.iGetValue();

					// Builds the symbol list for the chosen mode (D, S or A) and for this pass's
					// line type; the finally block below disposes it.
					CLST lineLST = SplitLinesByDirection.GetLineLST(this.db, linesToBreak, this.displayedLine, lineType);

					try {
						int count = lineLST.iSize();

						CSYS.ProgName(@_("Processing line: "), 1);

						for (int i = 0; i < count; i++) {
							string lineName = string.Empty;
							int symb = -1;
							lineLST.GtSymbItem(i, ref lineName, ref symb);

							// prepare console to process by one line
							CSYS.ProgName(string.Format(@_("Processing line: {0}"), lineName), 0);
							// Reports progress as i out of count; with 4 lines the updates run
							// from 0 of 4 to 3 of 4.
							CSYS.ProgUpdateL(i, count);

							// if canceled by user
							if (CSYS.iCheckStop() == 1) {
								// Checked once per line, so a stop takes effect between lines
								// rather than during a split.
								CSYS.Cancel();
							}

							this.db.LockSymb(symb, 1, -1);
							// firstLine is passed by ref, so any number this call advances carries
							// into the next line of the same pass.
							CDU.SplitLineXY3(this.db, symb, xChanSymb, yChanSymb, direction, lateralTolerance, downLineTolerance, lineNumberingSyntax,
								ref firstLine, lineIncrement, maintainLineType,
								(this.resetFIDsToZero.Checked ? 1 : 0));
							// The source line is removed once it has been split; it was locked
							// just above for this.
							this.db.DeleteSymb(symb);
						}
					} finally {
						if (lineLST != null) {
							lineLST.Dispose();
						}
					}
				}
			} catch (Exception ex) {
				// Any failure rolls the database back to the last Commit before the exception goes
				// back to Run, which aborts with its message.
				this.db.Discard();
				throw ex;
			}

			// persist displayed line for output
			CSYS.SetString(this.ini.GroupName, "DISPLAYED_LINE", this.displayedLine);
			// Clears the progress display that Progress(1) started; this is not reached when an
			// exception leaves the method.
			CSYS.Progress(0);
		}

		private void m_btnOK_Click(object sender, EventArgs e) {
			try {
				if (bValidateDialog() == false) {
					// m_btnOK carries DialogResult.OK, so setting None is what keeps the dialog
					// open after a failed validation.
					this.DialogResult = DialogResult.None;
					return;
				}

				// Settings reach the INI only after validation has passed.
				this.ini.SyncDiskToMatchCurrentControls();
			} catch (Exception ex) {
				if (ex.Message.Length > 0) {
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The error has already been shown in the message box, so the pending error is
				// cleared and the dialog stays open.
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}
		}

		private void lineNumberSyntax_SelectedValueChanged(object sender, EventArgs e) {
			// Runs on every change of the numbering choice, so the enabled and required state
			// tracks the selection.
			this.EnableDisableLineNumberingControls();
		}

		/// <summary>
		/// Only Sequential numbering (value 1) enables first line and increment and makes them
		/// required; an unparsable value leaves them disabled.
		/// </summary>
		private void EnableDisableLineNumberingControls() {
			bool bEnableFirstLineIncrement = false;

			int syntax = 0;

			// get the line numbering syntax as an integer
			if (int.TryParse(this.lineNumberSyntax.strGetValue(), out syntax)) {
				// is it sequential numbering
				if (syntax == 1) {
					bEnableFirstLineIncrement = true;
				} else {
					bEnableFirstLineIncrement = false;
				}
			}
            
			// enable/disable first line and increment controls
			this.firstLine.Enabled = bEnableFirstLineIncrement;
			this.lineIncrement.Enabled = bEnableFirstLineIncrement;


			this.firstLine.Required = bEnableFirstLineIncrement;
			this.lineIncrement.Required = bEnableFirstLineIncrement;
		}

		/// <summary>
		/// Declares the XYZLINE bindings: FIRST_LINE (default 0), LINE_INCREMENT (10),
		/// RESET_FID_STARTS, MAINTAIN_LINE_TYPE, TOLRNC, DOWNTOL, LINE ("S"), DIRCTN ("0") and
		/// OUTPUT ("0"). With these defaults OUTPUT is 0, so the first-line and increment fields
		/// start disabled.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitLinesOnXY));
			Ixritra.GX.Controls.IntParameter intparameter1 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intparameter2 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intparameter3 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.IntParameter intparameter4 = new Ixritra.GX.Controls.IntParameter();
			Ixritra.GX.Controls.RealParameter realparameter1 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.RealParameter realparameter2 = new Ixritra.GX.Controls.RealParameter();
			Ixritra.GX.Controls.StringParameter stringparameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringparameter2 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringparameter3 = new Ixritra.GX.Controls.StringParameter();
			this.firstLine = new Ixritra.GX.Controls.EditIntControl();
			this.lineIncrement = new Ixritra.GX.Controls.EditIntControl();
			this.resetFIDsToZero = new Ixritra.GX.Controls.CheckBoxControl();
			this.maintainLineType = new Ixritra.GX.Controls.CheckBoxControl();
			this.lateralDistanceTolerance = new Ixritra.GX.Controls.EditRealControl();
			this.downLineDistanceTolerance = new Ixritra.GX.Controls.EditRealControl();
			this.linesToBreak = new Ixritra.GX.Controls.ComboBoxControl();
			this.lineDirection = new Ixritra.GX.Controls.ComboBoxControl();
			this.lineNumberSyntax = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.lineDirectionLabel = new Ixritra.GX.Controls.LabelControl();
			this.lateralDistanceToleranceLabel = new Ixritra.GX.Controls.LabelControl();
			this.downLineDistanceToleranceLabel = new Ixritra.GX.Controls.LabelControl();
			this.linesToBreakLabel = new Ixritra.GX.Controls.LabelControl();
			this.lineNumberSyntaxLabel = new Ixritra.GX.Controls.LabelControl();
			this.firstLineLabel = new Ixritra.GX.Controls.LabelControl();
			this.lineIncrementLabel = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// firstLine
			// 
			this.firstLine.DefaultValue = -2147483647;
			resources.ApplyResources(this.firstLine, "firstLine");
			this.firstLine.ErrorProviderBuddy = null;
			this.firstLine.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.firstLine.INIComponent = null;
			this.firstLine.MaximumLength = 32767;
			this.firstLine.MaximumValue = -2147483647;
			this.firstLine.MinimumValue = -2147483647;
			this.firstLine.Name = "firstLine";
			this.firstLine.Value = -2147483647;
			// 
			// lineIncrement
			// 
			this.lineIncrement.DefaultValue = -2147483647;
			resources.ApplyResources(this.lineIncrement, "lineIncrement");
			this.lineIncrement.ErrorProviderBuddy = null;
			this.lineIncrement.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.lineIncrement.INIComponent = null;
			this.lineIncrement.MaximumLength = 32767;
			this.lineIncrement.MaximumValue = -2147483647;
			this.lineIncrement.MinimumValue = -2147483647;
			this.lineIncrement.Name = "lineIncrement";
			this.lineIncrement.Value = -2147483647;
			// 
			// resetFIDsToZero
			// 
			this.resetFIDsToZero.ErrorProviderBuddy = null;
			resources.ApplyResources(this.resetFIDsToZero, "resetFIDsToZero");
			this.resetFIDsToZero.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.resetFIDsToZero.INIComponent = null;
			this.resetFIDsToZero.Name = "resetFIDsToZero";
			this.resetFIDsToZero.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.resetFIDsToZero.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// maintainLineType
			// 
			this.maintainLineType.ErrorProviderBuddy = null;
			resources.ApplyResources(this.maintainLineType, "maintainLineType");
			this.maintainLineType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.maintainLineType.INIComponent = null;
			this.maintainLineType.Name = "maintainLineType";
			this.maintainLineType.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.maintainLineType.RealMinimumSize = new System.Drawing.Size(0, 0);
			// 
			// lateralDistanceTolerance
			// 
			this.lateralDistanceTolerance.ErrorProviderBuddy = null;
			resources.ApplyResources(this.lateralDistanceTolerance, "lateralDistanceTolerance");
			this.lateralDistanceTolerance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.lateralDistanceTolerance.INIComponent = null;
			this.lateralDistanceTolerance.MaximumLength = 32767;
			this.lateralDistanceTolerance.Name = "lateralDistanceTolerance";
			this.lateralDistanceTolerance.Required = false;
			this.lateralDistanceTolerance.Value = -1e32;
			// 
			// downLineDistanceTolerance
			// 
			this.downLineDistanceTolerance.ErrorProviderBuddy = null;
			resources.ApplyResources(this.downLineDistanceTolerance, "downLineDistanceTolerance");
			this.downLineDistanceTolerance.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.downLineDistanceTolerance.INIComponent = null;
			this.downLineDistanceTolerance.MaximumLength = 32767;
			this.downLineDistanceTolerance.Name = "downLineDistanceTolerance";
			this.downLineDistanceTolerance.Required = false;
			this.downLineDistanceTolerance.Value = -1e32;
			// 
			// linesToBreak
			// 
			this.linesToBreak.DataSource = null;
			this.linesToBreak.DefaultValue = "";
			this.linesToBreak.ErrorProviderBuddy = null;
			resources.ApplyResources(this.linesToBreak, "linesToBreak");
			this.linesToBreak.Force = true;
			this.linesToBreak.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.linesToBreak.INIComponent = null;
			this.linesToBreak.Name = "linesToBreak";
			this.linesToBreak.NameOrAlias = ListItemEnum.Name;
			this.linesToBreak.Required = true;
			// 
			// lineDirection
			// 
			this.lineDirection.DataSource = null;
			this.lineDirection.DefaultValue = "";
			this.lineDirection.ErrorProviderBuddy = null;
			resources.ApplyResources(this.lineDirection, "lineDirection");
			this.lineDirection.Force = true;
			this.lineDirection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.lineDirection.INIComponent = null;
			this.lineDirection.Name = "lineDirection";
			this.lineDirection.NameOrAlias = ListItemEnum.Name;
			this.lineDirection.Required = true;
			// 
			// lineNumberSyntax
			// 
			resources.ApplyResources(this.lineNumberSyntax, "lineNumberSyntax");
			this.lineNumberSyntax.DataSource = null;
			this.lineNumberSyntax.DefaultValue = "";
			this.lineNumberSyntax.ErrorProviderBuddy = null;
			this.lineNumberSyntax.Force = true;
			this.lineNumberSyntax.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Modified;
			this.lineNumberSyntax.INIComponent = null;
			this.lineNumberSyntax.Name = "lineNumberSyntax";
			this.lineNumberSyntax.NameOrAlias = ListItemEnum.Name;
			this.lineNumberSyntax.Required = true;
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
			// lineDirectionLabel
			// 
			this.lineDirectionLabel.BuddyControl = this.lineDirection;
			resources.ApplyResources(this.lineDirectionLabel, "lineDirectionLabel");
			this.lineDirectionLabel.Name = "lineDirectionLabel";
			// 
			// lateralDistanceToleranceLabel
			// 
			this.lateralDistanceToleranceLabel.BuddyControl = this.lateralDistanceTolerance;
			resources.ApplyResources(this.lateralDistanceToleranceLabel, "lateralDistanceToleranceLabel");
			this.lateralDistanceToleranceLabel.Name = "lateralDistanceToleranceLabel";
			// 
			// downLineDistanceToleranceLabel
			// 
			this.downLineDistanceToleranceLabel.BuddyControl = this.downLineDistanceTolerance;
			resources.ApplyResources(this.downLineDistanceToleranceLabel, "downLineDistanceToleranceLabel");
			this.downLineDistanceToleranceLabel.Name = "downLineDistanceToleranceLabel";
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
			this.ini.GroupName = "XYZLINE";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			intparameter1.BuddyControl = this.firstLine;
			intparameter1.DefaultValue = 0;
			intparameter1.HelpDescription = "(none)";
			intparameter1.Name = "FIRST_LINE";
			intparameter2.BuddyControl = this.lineIncrement;
			intparameter2.DefaultValue = 10;
			intparameter2.HelpDescription = "(none)";
			intparameter2.Name = "LINE_INCREMENT";
			intparameter3.BuddyControl = this.resetFIDsToZero;
			intparameter3.DefaultValue = 0;
			intparameter3.HelpDescription = "(none)";
			intparameter3.Name = "RESET_FID_STARTS";
			intparameter4.BuddyControl = this.maintainLineType;
			intparameter4.DefaultValue = 0;
			intparameter4.HelpDescription = "(none)";
			intparameter4.Name = "MAINTAIN_LINE_TYPE";
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intparameter1,
        intparameter2,
        intparameter3,
        intparameter4};
			realparameter1.BuddyControl = this.lateralDistanceTolerance;
			realparameter1.DefaultValue = -1e32;
			realparameter1.HelpDescription = "(none)";
			realparameter1.Name = "TOLRNC";
			realparameter2.BuddyControl = this.downLineDistanceTolerance;
			realparameter2.DefaultValue = -1e32;
			realparameter2.HelpDescription = "(none)";
			realparameter2.Name = "DOWNTOL";
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realparameter1,
        realparameter2};
			stringparameter1.BuddyControl = this.linesToBreak;
			stringparameter1.DefaultValue = "S";
			stringparameter1.HelpDescription = "(none)";
			stringparameter1.Name = "LINE";
			stringparameter2.BuddyControl = this.lineDirection;
			stringparameter2.DefaultValue = "0";
			stringparameter2.HelpDescription = "(none)";
			stringparameter2.Name = "DIRCTN";
			stringparameter3.BuddyControl = this.lineNumberSyntax;
			stringparameter3.DefaultValue = "0";
			stringparameter3.HelpDescription = "(none)";
			stringparameter3.Name = "OUTPUT";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringparameter1,
        stringparameter2,
        stringparameter3};
			// 
			// SplitLinesOnXY
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.maintainLineType);
			this.Controls.Add(this.resetFIDsToZero);
			this.Controls.Add(this.lineIncrement);
			this.Controls.Add(this.firstLine);
			this.Controls.Add(this.downLineDistanceTolerance);
			this.Controls.Add(this.lateralDistanceTolerance);
			this.Controls.Add(this.lineNumberSyntax);
			this.Controls.Add(this.linesToBreak);
			this.Controls.Add(this.lineDirection);
			this.Controls.Add(this.lineIncrementLabel);
			this.Controls.Add(this.firstLineLabel);
			this.Controls.Add(this.lineNumberSyntaxLabel);
			this.Controls.Add(this.linesToBreakLabel);
			this.Controls.Add(this.downLineDistanceToleranceLabel);
			this.Controls.Add(this.lateralDistanceToleranceLabel);
			this.Controls.Add(this.lineDirectionLabel);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.ixritra_gx_database_splitlinesonxy";
			this.Name = "SplitLinesOnXY";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
