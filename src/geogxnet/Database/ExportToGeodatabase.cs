/*
 * Collects settings for exporting the current database's lines to a file geodatabase, keeps them
 * in the ini component under the EXPORT_TO_GEODATABASE group, and then runs the export through
 * CDU.ExportGeodatabase. Run calls InitializeForm, which first stops the job if the database has
 * no X or Y channel. Run then either shows the dialog or, in batch, loads the saved values into
 * the controls. On OK, bValidateDialog checks the line choice, forces a .gdb extension and asks
 * before overwriting feature classes that PromptOverwrite finds; only then are the values synced
 * to disk. Execute reads its options back from the ini rather than from the controls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Export database to ESRI file geodatabase.
    /// </summary>
    [TranslationAttribute("core", "GX/Database" )]
    public class ExportToGeodatabase : BaseForm
    {
        /// <summary>
        /// Container created by InitializeComponent; the ini component is built inside it, so
        /// disposing the container in Dispose also releases the ini.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private LabelControl lblGeodatabaseName;
        private LabelControl lblOutputFeatureClass;
        private LabelControl lblOutputFeatureType;
        private ComboBoxControl cbFeatureType;
        private ComboBoxControl cbChannelsToSave;
        private LabelControl lblChannelsToSave;
        private ComboBoxControl cbLinesOrGroupsToSave;
        private LabelControl lblLinesOrGroupsToSave;
        /// <summary>
        /// Binds six string parameters (FILE, CLASS, TYPE, CHANNELS, LINES, SAVELINES) to their
        /// controls; the Get...Option methods and Execute read the settings only through this
        /// object.
        /// </summary>
        private INI ini;
        private GeoDatabaseEditControl feGeodatabase;
        private ComboBoxControl cbSaveLinesTo;
        private LabelControl labelControl1;
        private EditStringControl ecOutputFeatureClassName;

        /// <summary>
        /// Creates an instance.
        /// </summary>
        public ExportToGeodatabase()
        {
            // Must run before InitializeForm, which fills the combos and calls the ini that this
            // creates.
            InitializeComponent();
        }

        /// <summary>
        /// Instace created with a specific IntPtr
        /// </summary>
        /// <param name="pGeo"></param>
        public ExportToGeodatabase(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        #region Dispose

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on the managed dispose path; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Determine if user elected to output points or lines via the feature type option.
        /// </summary>
        /// <returns></returns>
        private bool FeatureOutputIsPoints()
        {
            // Compares the item value, not the translated display text, so any value other than
            // "P" (including "L") counts as line output.
            return cbFeatureType.strGetValue().Equals("P", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// This is dependent upon the user having already decided if they are outputting points or line features.
        /// </summary>
        private void PopulateSaveLinesTo()
        {
            // The index is saved before Clear because clearing drops the selection; switching to
            // lines leaves one item, so a saved index of 1 falls back to 0.
            int oldIndex = cbSaveLinesTo.SelectedIndex;
            cbSaveLinesTo.Items.Clear();
            // "S" is offered for both feature types, and "I" only for points; PromptOverwrite
            // treats any value other than "S" as one class per line.
            cbSaveLinesTo.AddItem( _("Single feature class"), "S" );
			if(FeatureOutputIsPoints())
			{
                cbSaveLinesTo.AddItem(_("Individual feature classes"), "I");
			}
            // Reselect old index if it is valid
            if (oldIndex < 0 || oldIndex >= cbSaveLinesTo.Items.Count)
                oldIndex = 0;
            cbSaveLinesTo.SelectedIndex = oldIndex;
        }

        /// <summary>
        /// Pre-select old input, but only if it is still applicable.
        /// Disable the control if we are outputting line features as the saving of channels is not yet
        /// supported when exporting line features.
        /// </summary>
        private void PopulateAndEnableOrDisableChannelsToSave()
        {
            // For line output the list is cleared and left empty and disabled; for points it
            // always holds exactly the two items "D" and "A".
            int oldIndex = cbChannelsToSave.SelectedIndex;
            cbChannelsToSave.Items.Clear();
            if (FeatureOutputIsPoints())
            {
                cbChannelsToSave.Enabled = true;
                cbChannelsToSave.AddItem( _("Displayed channels"), "D" );
                cbChannelsToSave.AddItem( _("All database channels"), "A" );
                // Reselect old index if it is valid
                if (oldIndex < 0 || oldIndex >= cbChannelsToSave.Items.Count)
                    oldIndex = 0;
                cbChannelsToSave.SelectedIndex = oldIndex;
            }
            else
            {
                cbChannelsToSave.Enabled = false;
            }
        }

        /// <summary>
        /// Stops with a message if the X, Y coordinates of the current database are not set:
        /// cancels when interactive, aborts otherwise.
        /// </summary>
        private void WarnUserIfCurrentDatabaseHaveXYCoordinates()
        {
            // Locks the current database only long enough to read the X and Y channel symbols
            // (indices 0 and 1), where -1 means the channel is not set. The dialog is never built
            // past this point when either is missing: interactive sessions show the message and
            // call CSYS.Cancel, and batch runs call CSYS.Abort.
            CEDB db = null;
            CDB dbHandle = null;
            try
            {
                db = CEDB.Current();
                dbHandle = db.Lock();
                int xChannel = dbHandle.GetXYZChanSymb(0);
                int yChannel = dbHandle.GetXYZChanSymb(1);
                if( xChannel == -1 || yChannel == -1 )
                {
                    string message = _("The current database cannot be exported because the X, Y coordinates are not set.");
                    // Interactive - Show message box
                    if(Convert.ToBoolean(CSYS.iInteractive()))
                    {
                        CSYS.DisplayMessage( Text, message );
                        CSYS.Cancel();
                    }
                        // Batch - Force job to fail
                    else
                    {
                        CSYS.Abort(message);
                    }
                }
            }
            finally
            {
                // The unlock goes through the CEDB, and only when Lock returned a handle, so a
                // failure in Current or Lock does not try to release a lock it never took.
                if(dbHandle != null)
                    db.UnLock();
            }
        }
       
        #endregion

        #region BaseForm interface

        /// <summary>
        /// Order matters here: the X/Y check runs before any control is filled. Each combo gets its
        /// items and index 0 before ini.RefreshControl is applied to it. The feature type combo is
        /// filled and refreshed first, because the channel and save-lines lists are built from its
        /// value.
        /// </summary>
        protected override void InitializeForm()
        {
            // Stop right away if the current database has no X, Y coordinates set.
            WarnUserIfCurrentDatabaseHaveXYCoordinates();
            
            //  Take care of form translation
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // "P" and "L" are the values FeatureOutputIsPoints and GetFeatureTypeOption compare
            // against.
            cbFeatureType.AddItem( _("Point features"), "P" );
            cbFeatureType.AddItem( _("Line features"), "L" );
            cbFeatureType.SelectedIndex = 0;
            ini.RefreshControl(cbFeatureType);

            PopulateAndEnableOrDisableChannelsToSave();
            ini.RefreshControl(cbChannelsToSave);
            
            // The codes D, S and A map to 0, 1 and 2 in GetLinesOption, and VerifyLinesInDatabase
            // and PromptOverwrite compare them literally.
            cbLinesOrGroupsToSave.AddItem( _("Displayed line"), "D" );
            cbLinesOrGroupsToSave.AddItem( _("Selected lines"), "S" );
            cbLinesOrGroupsToSave.AddItem( _("All lines"), "A" );
            cbLinesOrGroupsToSave.SelectedIndex = 0;
            ini.RefreshControl(cbLinesOrGroupsToSave);

            PopulateSaveLinesTo();
            ini.RefreshControl(cbSaveLinesTo);

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Takes a named value variant (cvv) where each item represents a feature class name
        /// that already exists in a specific geodatabase and returns a single string that can
        /// easily be displayed to a user. Additionally returns a count of items in total
        /// from the input regardless of whether the output string shows all or only some
        /// of the data.
        /// </summary>
        private int GetNumberOfProblematicFeatureNames(CVV existingFeatureClasses, ref string message)
        {
            // Reads each name, then breaks at index 3 after appending "...", so the returned count
            // is the list length capped at 3. For example, four names A, B, C and D give the
            // message "A", "B", "C"... and return 3. Two names give "A", "B" and return 2. An
            // empty list leaves the message unchanged and returns 0.
            int count = 0;
            for (count = 0; count < existingFeatureClasses.iLength(); count++)
            {
                string currentFeatureClass = String.Empty;
                existingFeatureClasses.IGetString(count, ref currentFeatureClass);
                // If there are more than three, trim the output written for display purposes
                if (count == 3)
                {
                    message = string.Format( TranslateForm._n("{0}..."), message );
                    break;
                }
                if (count == 0)
                {
                    message = string.Format( TranslateForm._n("\"{0}\""), currentFeatureClass );
                }
                else
                {
                    message = string.Format( TranslateForm._n("{0}, \"{1}\""), message, currentFeatureClass );
                }
            }
            return count;
        }

        /// <summary>
        /// Returns false only when matching feature classes exist and the user answers No; a
        /// missing geodatabase folder, or no matches, returns true. The message uses the plural
        /// wording when more than one name was counted.
        /// </summary>
        private bool PromptUserForPossibleExistingFeatureClassNames()
        {
            string strGdbLocation = this.feGeodatabase.GeodatabaseLocation;
            // Only check for warnings when the specified geodatabase does exist already.
            // This would only ever really happen for a file geodatabase, but just check for
            // directory existence so it would also work in other scenarios.
            if (Directory.Exists(strGdbLocation))
            {
                // The list is filled by PromptOverwrite and then formatted for the prompt; it is
                // disposed when the using block ends, whatever the answer.
                using (CVV existingFeatureClasses = CVV.Create(-1040, 0))
                {
                    if (PromptOverwrite(existingFeatureClasses))
                    {
                        string message = String.Empty;
                        int problemCount = GetNumberOfProblematicFeatureNames(existingFeatureClasses, ref message);
                        string finalMessage = String.Empty;
                        if (problemCount > 1)
                        {
                            finalMessage = String.Format( _("Feature classes {0} already exist in the geodatabase.\r\n\r\nOverwrite the feature classes?"), message );
                        }
                        else
                        {
                            finalMessage = String.Format( _("The Feature class {0} already exists in the geodatabase.\r\n\r\nOverwrite the feature class?"), message );
                        }
                        if (MessageBox.Show(finalMessage, _("Export Database to ESRI File Geodatabase"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Only the "S" (selected lines) choice is checked; D and A return true without touching
        /// the database. For S it locks the database, lists the selected lines, and returns true
        /// when there is at least one.
        /// </summary>
        private bool VerifyLinesInDatabase()
        {
            bool foundLines = false;
            if (cbLinesOrGroupsToSave.strGetValue().Equals("S"))
            {
                CEDB eDB = null;
                CDB DB = null;
                try
                {
                    eDB = CEDB.Current();
                    DB = eDB.Lock();
                    using (CLST selectedLines = CLST.Create( 128 ))
                    {
                        DB.SelectedLineLST(selectedLines);
                        // If nothing found here, inform the user on the control that 
                        // no lines are selected
                        if (selectedLines.iSize() > 0)
                            foundLines = true;
                    }
                }
                finally
                {
                    // Unlocks only when Lock succeeded, matching the pattern in the X/Y check.
                    if (DB != null)
                        eDB.UnLock();
                }
            }
            else
                return true;
            return foundLines;
        }

        /// <summary>
        /// Validates the dialog, the selected lines, the geodatabase extension and possible overwrites.
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Base validation runs first, and its failure skips every check below; the method then
            // returns false.
            bool ok = true;
            // Base first so that at least we do the typical controls that this object
            // expected to maintain.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                ok = false;
            }

            if(ok)
            {
                // Checks if the user wants to export selected lines, lines will selected in the database
                if (!VerifyLinesInDatabase())
                {
                    // Returns directly rather than through ok. The error mark is placed on the
                    // lines combo only when the caller asks for the error provider.
                    if (bUseErrorProvider)
                    {
                        ControlErrorProvider.SetError(cbLinesOrGroupsToSave, _("There are no selected lines in the database"));
                    }
					return false;
                }
                // The extension test ignores case, so "survey.GDB" is kept as is, while "survey"
                // becomes "survey.gdb". The change is written back to the control, so both the
                // overwrite check and the later ini sync use the corrected path.
                if (!Path.GetExtension(this.feGeodatabase.GeodatabaseLocation).Equals(".gdb", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.feGeodatabase.GeodatabaseLocation = string.Format("{0}.gdb", this.feGeodatabase.GeodatabaseLocation);
                }
                // Runs last so the existence check sees the path after .gdb has been appended.
                ok = PromptUserForPossibleExistingFeatureClassNames();
            }
            return ok;
        }
        #endregion

        #region GX interface

        /// <summary>
        /// Takes care of displaying if interactive, or data validation otherwise
        /// </summary>
        [CGXAttribute( "" )]
        public void Run()
        {
            // Starts as OK so that the batch path, which shows no dialog, still reaches Execute.
            DialogResult res = DialogResult.OK;
            // Create form and initialize
            try
            {
                InitializeForm();
                if ((CSYS.iInteractive()) != 0 )
                {
                    res = ShowDialog();
                }
                else
                {
                    // In batch the controls are loaded from the saved settings without a dialog;
                    // this path does not pass through m_btnOK_Click, so the overwrite prompt shown
                    // there is not reached.
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException e)
            {
                // ApplicationException("") is used to cancel form
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    // An ApplicationException with an empty message means cancel: res becomes
                    // Cancel and Execute is skipped.
                    res = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }
            if (res == DialogResult.OK)
            {
                // Perform main function
                try
                {
                    // Exceptions with an empty message are dropped silently here; any other
                    // message aborts the job.
                    Execute();
                }
                catch (Exception e)
                {
                    // ApplicationException("") is used, doesn't mean failure in this function
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the saved option string and evaluates to a number for the export.
        /// </summary>
        private int GetLinesOption()
        {
            // Case-insensitive: "D" gives 0 and "S" gives 1; every other value, including an empty
            // string, gives 2 (all lines).
            string strOption = ini.GetString("LINES");
            if (strOption.Equals("D", StringComparison.InvariantCultureIgnoreCase))
                return 0;
            if (strOption.Equals("S", StringComparison.InvariantCultureIgnoreCase))
                return 1;
            return 2;
        }

        /// <summary>
        /// Takes the saved option string and evaluates to a number for the export.
        /// </summary>
        private int GetChannelsOption()
        {
            // Only "D" gives 0 (displayed channels); every other value gives 1, which Execute
            // treats as all channels.
            string strOption = ini.GetString("CHANNELS");
            if (strOption.Equals("D", StringComparison.InvariantCultureIgnoreCase))
                return 0;
            return 1;
        }

        /// <summary>
        /// Takes the saved option string and evaluates to a number for the export.
        /// </summary>
        private int GetFeatureTypeOption()
        {
            // Only "P" gives 0 (points); every other value gives 1.
            string strOption = ini.GetString("TYPE");
            if (strOption.Equals("P", StringComparison.InvariantCultureIgnoreCase))
                return 0;
            return 1;
        }

        /// <summary>
        /// Takes the saved option string and evaluates to a number for the export.
        /// </summary>
        private int GetSaveLinesTo()
        {
            // Only "S" gives 0 (single class); every other value, such as "I", gives 1.
            string strOption = ini.GetString("SAVELINES");
            if (strOption.Equals("S", StringComparison.InvariantCultureIgnoreCase))
                return 0;
            return 1;
        }

        /// <summary>
        /// Reads every option from the ini and resolves the current line. It builds the channel
        /// list and, unless selected lines were chosen, replaces the database's line selection
        /// before calling the export. The finally block turns progress off and restores the saved
        /// selection before unlocking, even when the export throws.
        /// </summary>
        private void Execute()
        {
            CEDB eDB = null;
            CDB DB = null;
            int origSelection = -1;
            CSYS.Progress(1);
            try
            {
                string geodatabaseLocation = ini.GetString("FILE");
                string classNameFactory = ini.GetString("CLASS");
                int featureTypeOption = this.GetFeatureTypeOption();
                int channelsOption = this.GetChannelsOption();
                int linesOption = this.GetLinesOption();
                int saveLinesTo = this.GetSaveLinesTo();
                // Current line is important for writing
                eDB = CEDB.Current();
                string curLine = String.Empty;
                // When there is no current line, the CURLINE value of the same parameter group is
                // used instead.
                eDB.IGetCurLine(ref curLine);
                if( string.IsNullOrEmpty(curLine) )
                {
                    CSYS.GtString("EXPORT_TO_GEODATABASE", "CURLINE", ref curLine);
                }
                using(CVV chanList = CVV.Create(0, 0))
                {
                    // All channels are listed from the locked database. Displayed channels are
                    // read through the CEDB before Lock is taken; either way DB is locked by the
                    // time the selection code runs.
                    if( channelsOption == 1 )
                    {
                        DB = eDB.Lock();
                        DB.iSymbList(chanList, 2);
                    }
                    else
                    {
                        eDB.iDispChanList(chanList);
                        DB = eDB.Lock();
                    }
                
                    // Set the line selection in the database for the export. The original
                    // selection is restored once the export is done.
                    if (linesOption != 1)   // if not the "selected lines", we need to unselect any prior selections
                    {
                        // The prior selection is saved so finally can restore it. For "selected
                        // lines" it stays -1, and the database selection is neither changed nor
                        // restored.
                        origSelection = DB.GetSelect();
                        if (linesOption == 2)   // "all lines":
                        {
                            // "All lines" selects every line. For "displayed line", with current
                            // line L100, all lines are deselected and then only L100 is selected.
                            DB.Select("", 0);
                        }
                        else if (linesOption == 0)  // "displayed lines":
                        {
                            DB.Select("", 1);   // unselect all lines
                            DB.Select(curLine, 0); // but select the current line being displayed
                        }
                    }
                    // Gets the locked database with the selection just set, plus the numeric
                    // option codes from the Get...Option methods.
                    CDU.ExportGeodatabase(DB, classNameFactory, curLine, chanList, channelsOption, featureTypeOption, saveLinesTo, geodatabaseLocation);
                }
            }
            finally
            {
                CSYS.Progress(0);
                if (DB != null)
                {
                    if (origSelection != -1)
                        DB.SetSelect(origSelection);
                    eDB.UnLock();
                }
            }
        }

        /// <summary>
        /// Builds the names the export would create and asks CDU which of them already exist. With
        /// "I", each line in scope gives CLASS_line, for example class "Mag" with lines L10 and L20
        /// gives "Mag_L10" and "Mag_L20"; otherwise one name, CLASS, is checked. Values come from
        /// the controls, because the ini is not synced until validation passes.
        /// </summary>
        private bool PromptOverwrite(CVV existingFeatureClassNames)
        {
            CEDB eDB = null;
            CDB DB = null;
            int origSelection = -1;
            bool retVal = false;
            CSYS.Progress(1);
            try
            {
                CSYS.ProgName( _("Validating file geodatabase"), 0 );
                string geodatabaseLocation = this.feGeodatabase.GeodatabaseLocation;
                string classNameFactory = ecOutputFeatureClassName.strGetValue();
                // Any save-lines value other than "S" means one feature class per line.
                bool useMultipleClasses = !(cbSaveLinesTo.strGetValue().Equals("S"));
                // Current line is important for writing
                eDB = CEDB.Current();
                string curLine = String.Empty;
                eDB.IGetCurLine(ref curLine);
            
                DB = eDB.Lock();
                using(CLST lineSelection = CLST.Create( 128 ))
                using(CLST fcSelection = CLST.Create( 128 ))
                {
                    if (useMultipleClasses)
                    {
                        if (cbLinesOrGroupsToSave.strGetValue().Equals("S"))
                        {
                            DB.SelectedLineLST(lineSelection);
                        }
                        else if (cbLinesOrGroupsToSave.strGetValue().Equals("A"))
                        {
                            DB.LineLST(lineSelection);
                        }
                        else
                        {
                            // "Displayed line", and the single-class case below, check just the
                            // current line.
                            lineSelection.AddItem(curLine, curLine);
                        }
                    }
                    else
                    {
                        lineSelection.AddItem(curLine, curLine);
                    }
                    int numFeatureClasses = lineSelection.iSize();
                    for (int counter = 0; counter < numFeatureClasses; counter++)
                    {
                        string fc = classNameFactory;
                        if (useMultipleClasses)
                        {
                            string currentLineNumber = String.Empty;
                            lineSelection.GtItem(0, counter, ref currentLineNumber);
                            fc = String.Format("{0}_{1}", classNameFactory, currentLineNumber);
                        }
                        fcSelection.AddItem( fc, fc );
                    }
                    // This utility only lets us retrieve feature classes that already exist
                    // it is not particularly selective
                    CDU.GetExistingFeatureClassesInGeodatabase(DB, geodatabaseLocation, fcSelection, existingFeatureClassNames);
                    // True when any candidate name already exists; the names found are left in the
                    // caller's list for the prompt.
                    retVal = existingFeatureClassNames.iLength() > 0;
                }
            }
            finally
            {
                if (DB != null)
                {
                    if (origSelection != -1)
                        DB.SetSelect(origSelection);
                    eDB.UnLock();
                }
                CSYS.Progress(0);
            }
            return retVal;
        }

        /// <summary>
        /// The OK button carries DialogResult.OK, so setting None keeps the dialog open after a
        /// failed check. Settings reach disk only after validation passes, so Execute reads
        /// validated values. An exception shows its message (unless the message is empty), clears
        /// the error state with iClearErrAP, and also keeps the dialog open.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Ensure that the dialog verifies against all validation checks.
            // Any time where the user could decide that they want to overwrite existing entries in the database,
            // for example, should be defined in the bValidateDialog route.
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }
        #endregion

        /// <summary>
        /// Click event for feature type combo box to alter the options for the output saving of multiple lines or
        /// not being an option for line feature output (the "individual feature classes" is not a choice for line features).
        /// </summary>
        private void cbFeatureType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both lists are rebuilt from the new feature type; each keeps its previous selection
            // when that index still exists.
            this.PopulateSaveLinesTo();
            this.PopulateAndEnableOrDisableChannelsToSave();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides laying out the controls, this sets the ini group name and binds each string
        /// parameter name to its control, which is how the LINES, TYPE and other keys read in the
        /// Get...Option methods reach those controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToGeodatabase));
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            StringParameter stringParameter3 = new StringParameter();
            StringParameter stringParameter4 = new StringParameter();
            StringParameter stringParameter5 = new StringParameter();
            StringParameter stringParameter6 = new StringParameter();
            this.feGeodatabase = new GeoDatabaseEditControl();
            this.ecOutputFeatureClassName = new EditStringControl();
            this.cbFeatureType = new ComboBoxControl();
            this.cbChannelsToSave = new ComboBoxControl();
            this.cbLinesOrGroupsToSave = new ComboBoxControl();
            this.cbSaveLinesTo = new ComboBoxControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.lblGeodatabaseName = new LabelControl();
            this.lblOutputFeatureClass = new LabelControl();
            this.lblOutputFeatureType = new LabelControl();
            this.lblChannelsToSave = new LabelControl();
            this.lblLinesOrGroupsToSave = new LabelControl();
            this.ini = new INI(this.components);
            this.labelControl1 = new LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // feGeodatabase
            // 
            this.feGeodatabase.AllowGeodatabaseCreation = true;
            resources.ApplyResources(this.feGeodatabase, "feGeodatabase");
            this.feGeodatabase.ErrorProviderBuddy = null;
            this.feGeodatabase.GeodatabaseLocation = "";
            this.feGeodatabase.Name = "feGeodatabase";
            // 
            // ecOutputFeatureClassName
            // 
            this.ecOutputFeatureClassName.DefaultValue = "";
            this.ecOutputFeatureClassName.ErrorProviderBuddy = null;
            resources.ApplyResources(this.ecOutputFeatureClassName, "ecOutputFeatureClassName");
            this.ecOutputFeatureClassName.Name = "ecOutputFeatureClassName";
            this.ecOutputFeatureClassName.UsePasswordChars = false;
            // 
            // cbFeatureType
            // 
            this.cbFeatureType.DataSource = null;
            this.cbFeatureType.DefaultValue = "";
            this.cbFeatureType.ErrorProviderBuddy = null;
            resources.ApplyResources(this.cbFeatureType, "cbFeatureType");
            this.cbFeatureType.Force = true;
            this.cbFeatureType.Name = "cbFeatureType";
            this.cbFeatureType.NameOrAlias = ListItemEnum.Alias;
            this.cbFeatureType.SelectedValueChanged += new EventHandler(this.cbFeatureType_SelectedValueChanged);
            // 
            // cbChannelsToSave
            // 
            this.cbChannelsToSave.DataSource = null;
            this.cbChannelsToSave.DefaultValue = "";
            this.cbChannelsToSave.ErrorProviderBuddy = null;
            resources.ApplyResources(this.cbChannelsToSave, "cbChannelsToSave");
            this.cbChannelsToSave.Force = true;
            this.cbChannelsToSave.Name = "cbChannelsToSave";
            this.cbChannelsToSave.NameOrAlias = ListItemEnum.Alias;
            // 
            // cbLinesOrGroupsToSave
            // 
            this.cbLinesOrGroupsToSave.DataSource = null;
            this.cbLinesOrGroupsToSave.DefaultValue = "";
            this.cbLinesOrGroupsToSave.ErrorProviderBuddy = null;
            resources.ApplyResources(this.cbLinesOrGroupsToSave, "cbLinesOrGroupsToSave");
            this.cbLinesOrGroupsToSave.Force = true;
            this.cbLinesOrGroupsToSave.Name = "cbLinesOrGroupsToSave";
            this.cbLinesOrGroupsToSave.NameOrAlias = ListItemEnum.Alias;
            // 
            // cbSaveLinesTo
            // 
            this.cbSaveLinesTo.DataSource = null;
            this.cbSaveLinesTo.DefaultValue = "";
            this.cbSaveLinesTo.ErrorProviderBuddy = null;
            resources.ApplyResources(this.cbSaveLinesTo, "cbSaveLinesTo");
            this.cbSaveLinesTo.Force = true;
            this.cbSaveLinesTo.Name = "cbSaveLinesTo";
            this.cbSaveLinesTo.NameOrAlias = ListItemEnum.Alias;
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
            this.m_btnOK.BackColor = SystemColors.Control;
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = SystemColors.Control;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblGeodatabaseName
            // 
            this.lblGeodatabaseName.BuddyControl = this.feGeodatabase;
            resources.ApplyResources(this.lblGeodatabaseName, "lblGeodatabaseName");
            this.lblGeodatabaseName.Name = "lblGeodatabaseName";
            // 
            // lblOutputFeatureClass
            // 
            this.lblOutputFeatureClass.BuddyControl = this.ecOutputFeatureClassName;
            resources.ApplyResources(this.lblOutputFeatureClass, "lblOutputFeatureClass");
            this.lblOutputFeatureClass.Name = "lblOutputFeatureClass";
            // 
            // lblOutputFeatureType
            // 
            this.lblOutputFeatureType.BuddyControl = this.cbFeatureType;
            resources.ApplyResources(this.lblOutputFeatureType, "lblOutputFeatureType");
            this.lblOutputFeatureType.Name = "lblOutputFeatureType";
            // 
            // lblChannelsToSave
            // 
            this.lblChannelsToSave.BuddyControl = this.cbChannelsToSave;
            resources.ApplyResources(this.lblChannelsToSave, "lblChannelsToSave");
            this.lblChannelsToSave.Name = "lblChannelsToSave";
            // 
            // lblLinesOrGroupsToSave
            // 
            this.lblLinesOrGroupsToSave.BuddyControl = this.cbLinesOrGroupsToSave;
            resources.ApplyResources(this.lblLinesOrGroupsToSave, "lblLinesOrGroupsToSave");
            this.lblLinesOrGroupsToSave.Name = "lblLinesOrGroupsToSave";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "EXPORT_TO_GEODATABASE";
            this.ini.GSColorParameters = new GSColorParameter[0];
            this.ini.IntParameters = new IntParameter[0];
            this.ini.RealParameters = new RealParameter[0];
            stringParameter1.BuddyControl = this.feGeodatabase;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            stringParameter2.BuddyControl = this.ecOutputFeatureClassName;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "CLASS";
            stringParameter3.BuddyControl = this.cbFeatureType;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "TYPE";
            stringParameter4.BuddyControl = this.cbChannelsToSave;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "CHANNELS";
            stringParameter5.BuddyControl = this.cbLinesOrGroupsToSave;
            stringParameter5.DefaultValue = "";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "LINES";
            stringParameter6.BuddyControl = this.cbSaveLinesTo;
            stringParameter6.DefaultValue = "";
            stringParameter6.HelpDescription = "(none)";
            stringParameter6.Name = "SAVELINES";
            this.ini.StringParameters = new StringParameter[] {
                stringParameter1,
                stringParameter2,
                stringParameter3,
                stringParameter4,
                stringParameter5,
                stringParameter6};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.cbSaveLinesTo;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ExportToGeodatabase
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.ecOutputFeatureClassName);
            this.Controls.Add(this.cbSaveLinesTo);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.feGeodatabase);
            this.Controls.Add(this.lblLinesOrGroupsToSave);
            this.Controls.Add(this.cbLinesOrGroupsToSave);
            this.Controls.Add(this.lblChannelsToSave);
            this.Controls.Add(this.cbChannelsToSave);
            this.Controls.Add(this.cbFeatureType);
            this.Controls.Add(this.lblOutputFeatureType);
            this.Controls.Add(this.lblOutputFeatureClass);
            this.Controls.Add(this.lblGeodatabaseName);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_Database_ExportToGeodatabase";
            this.Name = "ExportToGeodatabase";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
