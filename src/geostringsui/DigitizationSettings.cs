/*
 * Creates, opens or manages the feature list of either a string file or a file geodatabase (the
 * m_bEsri flag picks which), then hands the chosen file on to the digitization step. Each public
 * Run/Manage entry point sets m_dialogMode and m_bEsri and then calls LoadAndExecute.
 * LoadAndExecute lays the form out for that mode, fills GeoStringObject from a file, shows the
 * dialog when CSYS.iInteractive() is nonzero, and on OK calls Execute. While the dialog is open,
 * the add, edit, delete and import handlers change only the in-memory GeoStringObject. Nothing
 * reaches disk until Execute calls TrySaveObjectToFileAndReturnSelectedFeatureGuid, which
 * reconciles the file with the model and reports one feature GUID to pass on.
 * ChangeFeatureForSelectedShape and ViewInterpretationsTable are separate entry points that
 * exchange values through the GEOSTRINGS settings group.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Ixritra.Core;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Core.Exceptions;
using System.Data;
using Ixritra.Desktop.GXNet;

namespace GeostringsUI
{
    /// <summary>
    /// m_dialogMode and m_bEsri must be set before LoadAndExecute runs, because InitializeForm,
    /// validation, saving and Execute all branch on them. The features list box is filled only in
    /// TryUpdateStringsComboBox, from the keys of GeoStringObject.Features, so every handler that
    /// changes the model must call that method to keep the list in step.
    /// </summary>
    [Translation("core", "Geostrings")]
    public class DigitizationSettings : BaseForm
    {
        #region Constructors

        /// <summary>
        /// Initilizes the dialog
        /// </summary>
        public DigitizationSettings()
        {
            // Builds the designer controls only. Mode-specific layout waits for InitializeForm,
            // which runs after an entry point has set m_dialogMode and m_bEsri.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for the GX dialog. Initializes the GX Runtime
        /// </summary>
        /// <param name="pGeo">A pointer to the GX runtime handle passed in - "gx.pGeo()"</param>
        public DigitizationSettings(IntPtr pGeo) : base(pGeo)
        {
            // Passes the runtime handle to BaseForm; the control setup is the same as in the
            // default constructor.
            InitializeComponent();
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Disposes the GX dialog
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // In the disposing branch the coordinate system held by GeoStringObject is disposed
            // and cleared, because this form owns it. TryRefreshStringObject,
            // SetModelIPJFromCurrentGDB and the coordinate system button likewise dispose the
            // previous object before replacing it.
            if (disposing)
            {
                if (this.GeoStringObject != null)
                {
                    if (this.GeoStringObject.CoordinateSystem != null)
                    {
                        this.GeoStringObject.CoordinateSystem.Dispose();
                        this.GeoStringObject.CoordinateSystem = null;
                    }
                }
                // The designer container also owns ini and toolTip, since both were constructed
                // with it, so disposing it releases them too.
                if (components != null) { components.Dispose(); }
            }

            // Base disposal runs after this form's own resources, whether or not disposing is
            // true.
            base.Dispose(disposing);
        }

        #endregion

        #region Dialog startup

        /// <summary>
        /// Initializes dialog
        /// </summary>
        override protected void InitializeForm()
        {
            // The width is captured before any growth so that it can be restored at the end and
            // the list box does not keep a widened size.
            int origFeatureBoxWidth = featuresBox.Width;
            // The mode-specific texts are set inside this Start/End bracket, before
            // TranslateControls and base.InitializeForm, so any growth of the form accounts for
            // them.
            StartGrowFormDuringTranslation();

            // New hides one of the two file controls and moves buttons; Manage hides both file
            // controls and shrinks the form; Open keeps the designer layout unchanged.
            switch (m_dialogMode)
            {
                case DialogMode.New:
                    InitializeFormForNewMode();
                    break;

                case DialogMode.Manage:
                    InitializeFormForManageMode();
                    break;

                case DialogMode.Open:
                    //no specific code needed
                    break;

                default:
                    InitializeForm();
                    break;
            }

            TranslateControls();

            base.InitializeForm();

            EndGrowFormDuringTranslation();

            // In New and Manage modes the list is still empty at this point, so both buttons start
            // disabled. They are re-enabled when TryRefreshStringObject selects the first item and
            // SelectedIndexChanged fires.
            EnableButtonsBasedOnFeatures();

            // Changes images and tooltips only when m_bEsri is true; otherwise the designer values
            // stay.
            SetButtonTooltipsAndIconsForEsri();

            // let's restore the original width not to break the layout
            if (origFeatureBoxWidth < featuresBox.Width)
            {
                // Example: a list box 300 pixels wide that grew to 340 is set back to 300. If it
                // became narrower, the smaller width is kept.
                featuresBox.Width = origFeatureBoxWidth;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Validate entire form's dialog entry - provide a string that describes the invalid dialog items for INI file if any errors are encountered
        /// </summary>
        /// <param name="strINIError">Input a reference to string to store the errors and line feeds - used when running from a batch file or a GUI in error log mode.
        /// When this is set, BaseForm automatically uses it instead of a dialog for the error handling</param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns>True if all controls pass validation, false if any control fails</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Every check runs and accumulates into bReturnValue and strINIError rather than
            // stopping at the first failure, so all invalid controls are marked at once. Only the
            // overwrite prompt and the base validation are skipped once something has failed.
            bool bReturnValue = true;

            // validate the Geostring file field
            if (m_dialogMode == DialogMode.New)
            { 
                // The file-name and coordinate-system checks apply only in New mode. Open mode
                // checks existence while browsing, and the Manage entry points check it before
                // loading.
                if (!m_bEsri)
                {
                    ValidateStringFile(ref strINIError, ref bReturnValue, bUseErrorProvider);
                }
                else
                {
                    ValidateFileGeodatabase(ref strINIError, ref bReturnValue, bUseErrorProvider);
                }
            }
            // validate coordinate system
            if (m_dialogMode == DialogMode.New)
            {
                // Checks the coordinate system already held in GeoStringObject, not any text typed
                // by the user; the edit field is read-only and is set only from the model.
                ValidateCoordinateSystem(ref strINIError, ref bReturnValue, bUseErrorProvider);
            }
            // now validate the features
            ValidateStringFeature(ref strINIError, ref bReturnValue, bUseErrorProvider);

            // check to see if the Geostring file exists - though we will let the Geostring library create a new fie
            // if needed, in the NEW dialog mode, we want to prompt the user for creating a new file if one already exists
            if (bReturnValue && m_dialogMode == DialogMode.New)
            {
                if (!m_bEsri)
                {
                    string outputFile = stringFileBrowse.CurrentValue();
                    // The prompt appears only when CSYS.iInteractive() is nonzero; in the other
                    // case an existing file does not stop validation. Answering No returns false,
                    // and m_btnOK_Click then keeps the dialog open.
                    if (File.Exists(outputFile) && m_dialogMode == DialogMode.New && CSYS.iInteractive() != 0)
                    {
                        bReturnValue = (DialogResult.Yes == MessageBox.Show(string.Format(_("Overwrite {0}?"), outputFile),
                            _("Overwrite File"), MessageBoxButtons.YesNo, MessageBoxIcon.Question));
                    }
                }
                else
                {
                    string outputFile = geoDatabaseBrowse.CurrentValue();
                    // The geodatabase is tested with Directory.Exists because the code treats it
                    // as a folder (see IsFGDBLocked). The value already ends in .gdb, since
                    // ValidateFileGeodatabase ran earlier and wrote the suffixed name back to the
                    // control.
                    if (Directory.Exists(outputFile) && m_dialogMode == DialogMode.New && CSYS.iInteractive() != 0)
                    {
                        bReturnValue = (DialogResult.Yes == MessageBox.Show(string.Format(_("Overwrite {0}?"), outputFile),
                            _("Overwrite File"), MessageBoxButtons.YesNo, MessageBoxIcon.Question));
                    }
                }
            }

            if (bReturnValue)
            {
                // Base validation runs only when this form's own checks passed, so its messages
                // are never mixed with the ones above.
                if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                {
                    bReturnValue = false;
                }
            }

            return bReturnValue;
        }

        /// <summary>
        /// Validate the Geostring file edit field
        /// </summary>
        /// <param name="strINIError">Strinbg used to collect INI Errors to report</param>
        /// <param name="bValid">valid (false if not valid)</param>
        /// <param name="bUseErrorProvider">use error provider</param>
        private void ValidateStringFile(ref string strINIError, ref bool bValid, bool bUseErrorProvider)
        {
            FileEditControl validateControl = this.stringFileBrowse;

            // clear error first
            ControlErrorProvider.SetError(validateControl, string.Empty);

            // do the test - we require a file name - blank is not OK
            if (string.IsNullOrWhiteSpace(this.stringFileBrowse.CurrentValue()))
            {
                string strMessage = _("Ixritra string file is required.");
                bValid = false;
                ControlErrorProvider.SetError(validateControl, strMessage);
                strINIError = strINIError + validateControl.FormatINIErrorString(strMessage);
            }
        }

        /// <summary>
        /// Validate the Esri file geodatabase edit field
        /// </summary>
        /// <param name="strINIError">Strinbg used to collect INI Errors to report</param>
        /// <param name="bValid">valid (false if not valid)</param>
        /// <param name="bUseErrorProvider">use error provider</param>
        private void ValidateFileGeodatabase(ref string strINIError, ref bool bValid, bool bUseErrorProvider)
        {
            GeoDatabaseEditControl validateControl = this.geoDatabaseBrowse;

            // clear error first
            ControlErrorProvider.SetError(validateControl, string.Empty);

            // do the test - we require a file name - blank is not OK
            string fgdb = geoDatabaseBrowse.CurrentValue();
            // An empty or whitespace name fails. Otherwise the value is normalised to end in .gdb
            // and written back to the control, so the overwrite prompt and the save both see the
            // suffixed name.
            if (string.IsNullOrWhiteSpace(fgdb))
            {
                string strMessage = _("Geodatabase name is required.");
                bValid = false;
                ControlErrorProvider.SetError(validateControl, strMessage);
                strINIError = strINIError + validateControl.FormatINIErrorString(strMessage);
            }
            else
            {
                // Example: "targets" becomes "targets.gdb", while "targets.GDB" is kept as is
                // because the extension compare ignores case.
                if (string.Compare(Path.GetExtension(fgdb), TranslateForm._n(".gdb"), true) != 0)
                {
                    fgdb = string.Format("{0}{1}", fgdb, TranslateForm._n(".gdb"));
                    geoDatabaseBrowse.SetCurrentValue(fgdb);
                }
            }
            // The lock and name checks run only while bValid is still true, which here means the
            // name was not empty.
            if (bValid)
            {
                // An existing geodatabase that holds a lock file is rejected before the name
                // check, whatever its name.
                if (IsFGDBLocked(fgdb))
                {
                    string strMessage = _("This Geodatabase exists and cannot be overwritten because it is locked.");
                    bValid = false;
                    ControlErrorProvider.SetError(validateControl, strMessage);
                    strINIError = strINIError + validateControl.FormatINIErrorString(strMessage);
                }
                else
                {
                    // The base name (without .gdb) is rejected only when it fails this letters,
                    // digits and underscore pattern and CARCDH.iIsValidFGDBFileName also returns
                    // 0; passing either test accepts it. Example: "my_targets" matches the
                    // pattern, so the library check is never called because of the short-circuit
                    // &&.
                    Regex polyRegExp = new Regex(TranslateForm._n("^[a-zA-Z0-9_]*$"));
                    if (!polyRegExp.IsMatch(Path.GetFileNameWithoutExtension(fgdb)) && CARCDH.iIsValidFGDBFileName(fgdb) == 0)
                    {

                        string strMessage = _("This Geodatabase name is not valid.");
                        bValid = false;
                        ControlErrorProvider.SetError(validateControl, strMessage);
                        strINIError = strINIError + validateControl.FormatINIErrorString(strMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Check if a file geodatabase is locked by another ESRI application
        /// </summary>
        /// <param name="fgdb">The file geodatabase (name)</param>
        /// <returns></returns>
        private bool IsFGDBLocked(string fgdb)
        {
            bool locked = false;
            // A folder that does not exist counts as unlocked. Otherwise any file matching the
            // "*.lock" pattern (passed through _n) directly in the folder marks it locked;
            // subfolders are not searched by this GetFiles overload.
            if (Directory.Exists(fgdb))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(fgdb);
                FileInfo[] lockFiles = dirInfo.GetFiles(_n("*.lock"));
                locked = (lockFiles.Length > 0);
            }
            return locked;
        }

        /// <summary>
        /// Validate the coordinate system field
        /// </summary>
        /// <param name="strINIError">Strinbg used to collect INI Errors to report</param>
        /// <param name="bValid">valid (false if not valid)</param>
        /// <param name="bUseErrorProvider">use error provider</param>
        private void ValidateCoordinateSystem(ref string strINIError, ref bool bValid, bool bUseErrorProvider)
        {
            EditStringControl validateControl = this.coordinateSystemEdit;

            // clear error first
            ControlErrorProvider.SetError(validateControl, string.Empty);

            // do the test - we require projected coordinate system
            if (this.GeoStringObject.CoordinateSystem == null ||
                (this.GeoStringObject.CoordinateSystem.HasCoordinateSystem && !this.GeoStringObject.CoordinateSystem.HasProjectedCoordinateSystem))
            {
                string strMessage = _("If a coordinate system is specified, it must be a projected coordinate system.");
                bValid = false;
                ControlErrorProvider.SetError(validateControl, strMessage);
                strINIError = strINIError + validateControl.FormatINIErrorString(strMessage);
            }
        }

        /// <summary>
        /// Validate the Geostring features
        /// </summary>
        /// <param name="strINIError">Strinbg used to collect INI Errors to report</param>
        /// <param name="bValid">valid (false if not valid)</param>
        /// <param name="bUseErrorProvider">use error provider</param>
        private void ValidateStringFeature(ref string strINIError, ref bool bValid, bool bUseErrorProvider)
        {
            // The error is attached to the delete button beside the list. Unlike the other checks,
            // this one only sets the error provider and does not append to strINIError.
            ButtonControl validateControl = this.stringDeleteButton;

            // clear error first
            ControlErrorProvider.SetError(validateControl, string.Empty);

            // do the test - we require a feature
            if (this.featuresBox.Items.Count < 1)
            {
                string strMessage = (_("Feature is required."));
                bValid = false;
                ControlErrorProvider.SetError(validateControl, strMessage);
            }
        }
        #endregion

        #region Dialog initializations

        /// <summary>
        /// Initialize the form for the new Geostring mode
        /// </summary>
        private void InitializeNewGeostringMode()
        {
            // The file control becomes a save target with no existence check and starts blank, so
            // the user has to type or browse a new name, which ValidateStringFile then requires.
            Text = _("New Geostring for Geological Feature Interpretations");

            this.HelpTopicID = TranslateForm._n("GeostringsUI.ixritra_gx_wireframe_newgeostring");

            // hide geodatabase controls, show output (geostring) controls
            this.stringFileBrowse.BrowseQuery = _("Save new Geostring file as");
            this.stringFileBrowse.FileOpenSave = FileOpenSaveEnum.Save;
            this.stringFileBrowse.FileMustExist = FileMustExistEnum.NoValidation;
            this.stringFileBrowse.SetCurrentValue(string.Empty);

            // The geodatabase control is hidden and disabled so that only the string-file path
            // takes part in New mode.
            this.geoDatabaseBrowse.Visible = false;
            this.geoDatabaseBrowse.Enabled = false;

            // Importing is not offered when creating a new file. Its slot is reused by the two
            // moves below, which close the gap in the button column.
            this.stringImportFeaturesButton.Visible = false;
            this.stringImportFeaturesButton.Enabled = false;

            // Order matters: delete takes the edit button's position before edit moves into the
            // import slot. Swapping the two lines would put both buttons in the same place.
            this.stringDeleteButton.Location = new Point(stringEditButton.Left, stringEditButton.Top);
            this.stringEditButton.Location = new Point(stringImportFeaturesButton.Left, stringImportFeaturesButton.Top);
        }

        /// <summary>
        /// Initialize the form for the new Geodatabase mode
        /// </summary>
        private void InitializeNewGeodatabaseMode()
        {
            Text = _("New Target Interpretations Geodatabase");

            HelpTopicID = TranslateForm._n("GeostringsUI.ixritra_gx_wireframe_newgeodatabase");

            // hide geodatabase controls, show output (geostring) controls
            this.stringFileLabel.Text = _("Output geodatabase name:");
            // The label is re-pointed at geoDatabaseBrowse because by default it belongs to
            // stringFileBrowse, which is hidden in this mode.
            this.stringFileLabel.BuddyControl = geoDatabaseBrowse;
            this.geoDatabaseBrowse.BrowseQuery = _("Save new StringFGDB as");
            this.geoDatabaseBrowse.SetCurrentValue(string.Empty);
            this.coordinateSystemLabel.Text = _("Target project coordinate system:");
            this.featuresLabel.Text = _("Feature classes:");

            // The string-file control is hidden and disabled so that only the geodatabase path is
            // used.
            this.stringFileBrowse.Visible = false;
            this.stringFileBrowse.Enabled = false;

            this.stringImportFeaturesButton.Visible = false;
            this.stringImportFeaturesButton.Enabled = false;

            // Same ordered pair of moves as in InitializeNewGeostringMode: delete goes to edit's
            // place first, then edit goes to the import slot.
            this.stringDeleteButton.Location = new Point(stringEditButton.Left, stringEditButton.Top);
            this.stringEditButton.Location = new Point(stringImportFeaturesButton.Left, stringImportFeaturesButton.Top);
        }

        /// <summary>
        /// Initialize the form for the new mode
        /// </summary>
        private void InitializeFormForNewMode()
        {
            // Chooses the geodatabase or string-file layout from m_bEsri, which the entry point
            // has already set.
            if (m_bEsri)
            {
                InitializeNewGeodatabaseMode();
            }
            else
            {
                InitializeNewGeostringMode();
            }
        }

        /// <summary>
        /// Initialize the form for the manage mode
        /// </summary>
        private void InitializeFormForManageMode()
        {
            // manage features
            Text = string.Format(_("Manage {0}"), Path.GetFileName(this.m_stringFileToManage));

            // Both file controls are hidden because the file is fixed by the caller through
            // m_stringFileToManage. LoadAndExecute still writes the path into the matching
            // control, since Execute and the save read it from there.
            this.stringFileBrowse.Visible = false;
            this.stringFileLabel.Visible = false;

            this.geoDatabaseBrowse.Visible = false;

            // Each branch sets the help topic and disables the file control that does not apply to
            // the current format; the geodatabase branch also relabels the feature list.
            if (!m_bEsri)
            {
                HelpTopicID = TranslateForm._n("GeostringsUI.ixritra_gx_wireframe_managefeatures");

                this.geoDatabaseBrowse.Enabled = false;
            }
            else
            {
                HelpTopicID = TranslateForm._n("GeostringsUI.ixritra_gx_wireframe_manage_feature_classes");

                this.stringFileBrowse.Enabled = false;

                this.featuresLabel.Text = _("Feature classes:");
                Text = string.Format(_("Manage {0}"), Path.GetFileName(this.m_stringFileToManage));
            }
            // Each top-level control anchored to the top is re-anchored to the bottom, so the
            // height reduction below moves it up with the bottom edge instead of cutting it off.
            // Controls inside m_panelButtons are not visited, since only this.Controls is walked.
            foreach (Control control in Controls)
            {
                if ((control.Anchor & AnchorStyles.Top) == AnchorStyles.Top)
                {
                    control.Anchor &= ~AnchorStyles.Top;
                    control.Anchor |= AnchorStyles.Bottom;
                }
            }

            // shrink the height so, we don't need extra space
            Height = 270;
        }
        #endregion

        #region Dialog Executions

        /// <summary>
        /// Loads data into dialog - if stringFile is specified, then it must exits
        /// </summary>
        /// <param name="stringFile">string file user wants to work with (must exist)</param>
        private void LoadAndExecute(string stringFile = "")
        {
            // result starts as OK and is lowered to Cancel whenever a setup step fails. Execute
            // runs only if result is still OK after setup and after the modal dialog.
            DialogResult result = DialogResult.OK;

            try
            {
                switch (m_dialogMode)
                {
                    case DialogMode.New:
                        // native dialog specific initialization code
                        InitializeForm();

                        // A temporary file is created only to build an empty model and read it
                        // back, which fills GeoStringObject with an empty feature list and a
                        // coordinate system. The real output is created later, at the user's
                        // chosen path, during the save.
                        string tmpStringFileName = System.IO.Path.GetTempFileName();
                        if (m_bEsri)
                        {
                            // With m_bEsri set, .gdb is appended, so the geodatabase is created at
                            // a new path beside the temporary file rather than at the file itself.
                            tmpStringFileName = string.Format("{0}{1}", tmpStringFileName, _n(".gdb"));
                        }
                        // If creation fails, TryRefreshStringObject is never called and the run
                        // ends with Cancel; both methods show their own error message.
                        if (TryCreateNewStringFile(tmpStringFileName))
                        {
                            if (!TryRefreshStringObject(tmpStringFileName))
                            {
                                result = DialogResult.Cancel;
                            }
                        }
                        else
                        {
                            result = DialogResult.Cancel;
                        }

                        // clean up empty file
                        if (File.Exists(tmpStringFileName))
                        {
                            File.Delete(tmpStringFileName);
                        }
                        break;

                    case DialogMode.Open:
                        // Open mode has no dialog of its own. The user browses, and the loop
                        // repeats until an existing file is picked or the browse is cancelled.
                        // When CSYS.iInteractive() is zero nothing is browsed here, and the
                        // controls are filled from the INI file further down.
                        if (CSYS.iInteractive() != 0)
                        {
                            bool didBrowse = true;
                            bool exists = false;
                            while (didBrowse && !exists)
                            {
                                didBrowse = !m_bEsri ? stringFileBrowse.Browse() : geoDatabaseBrowse.Browse();
                                if (didBrowse)
                                {
                                    // Existence is tested with File.Exists for a string file and
                                    // with Directory.Exists for a geodatabase folder.
                                    exists = !m_bEsri ? File.Exists(stringFileBrowse.CurrentValue()) : Directory.Exists(geoDatabaseBrowse.CurrentValue());
                                    if (!exists)
                                    {
                                        MessageBox.Show(string.Format(_("{0} does not exist. Please try again."),
                                            !m_bEsri ? stringFileBrowse.CurrentValue() : geoDatabaseBrowse.CurrentValue()), _("Browsing Error"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            // A completed browse writes the current control values to the INI file
                            // through ini; a cancelled browse ends the whole run with Cancel.
                            if (didBrowse)
                            {
                                // dialog needs to start off with defaults
                                ini.SyncDiskToMatchCurrentControls();
                            }
                            else
                            {
                                result = DialogResult.Cancel;
                            }
                        }
                        break;

                    case DialogMode.Manage:
                        // m_stringFileToManage must be set before InitializeForm, because
                        // InitializeFormForManageMode uses it for the window title.
                        m_stringFileToManage = stringFile;

                        // native dialog specific initialization code
                        InitializeForm();

                        // The path is written to the hidden file control only after the model has
                        // loaded, since Execute and the save read the path from that control.
                        if (TryRefreshStringObject(stringFile))
                        {
                            if (!m_bEsri)
                            {
                                stringFileBrowse.SetCurrentValue(stringFile);
                            }
                            else
                            {
                                geoDatabaseBrowse.SetCurrentValue(stringFile);
                            }
                        }
                        else
                        {
                            result = DialogResult.Cancel;
                        }
                        break;

                    default:
                        // native dialog specific initialization code
                        InitializeForm();
                        break;
                }

                // The modal dialog is shown only for New and Manage and only if setup succeeded;
                // Open has already collected its input by browsing. When CSYS.iInteractive() is
                // zero, no dialog is shown and Execute runs on values loaded from the INI file.
                if (CSYS.iInteractive() != 0)
                {
                    // Modal dialog (for new or manage modes))
                    if (m_dialogMode != DialogMode.Open)
                    {
                        if (result == DialogResult.OK)
                        {
                            result = ShowModalDialog();
                        }
                    }
                }
                else
                {
                    // fill dialog controls from INI file
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException carrying a message ends the run through CSYS.Abort; an
                // empty message is treated as a silent cancel. Other exceptions are handled the
                // same way, except that the message is first wrapped by CreateGXFailureMessage.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(base.CreateGXFailureMessage(e.Message));
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }

            if (result == DialogResult.OK)
            {
                // Errors from Execute are not rethrown. When CSYS.iInteractive() is zero the
                // message goes to CSYS.Abort, otherwise it appears in a message box, and
                // DialogResult is set to Abort. An empty message only sets DialogResult to Cancel.
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                    {
                        if (CSYS.iInteractive() == 0)
                        {
                            CSYS.Abort(e.Message);
                        }
                        else
                        {
                            MessageBox.Show(e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.DialogResult = DialogResult.Abort;
                    }
                    else
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        /// <summary>
        /// Execute NEW mode for Geostrings
        /// </summary>
        [CGXAttribute("")]
        public void RunNewMode()
        {
            // m_bEsri is not touched here, so a fresh form works on a string file.
            m_dialogMode = DialogMode.New;
            LoadAndExecute();
        }

        /// <summary>
        /// Execute NEW mode for Esri
        /// </summary>
        [CGXAttribute("")]
        public void RunNewModeEsri()
        {
            // The flag must be set before LoadAndExecute, because InitializeForm, validation,
            // saving and Execute all branch on it.
            m_bEsri = true;
            m_dialogMode = DialogMode.New;
            LoadAndExecute();
        }

        /// <summary>
        /// Execute OPEN mode
        /// </summary>
        [CGXAttribute("")]
        public void RunOpenMode()
        {
            // Open mode for a string file: LoadAndExecute drives the browse loop and then calls
            // Execute without saving.
            m_dialogMode = DialogMode.Open;
            LoadAndExecute();
        }

        /// <summary>
        /// Execute OPEN mode for Esri
        /// </summary>
        [CGXAttribute("")]
        public void RunOpenModeEsri()
        {
            // As RunOpenMode, but browsing and the existence check use the geodatabase control and
            // Directory.Exists.
            m_bEsri = true;
            m_dialogMode = DialogMode.Open;
            LoadAndExecute();
        }

        /// <summary>
        /// Manage features contained in a Geostring
        /// </summary>
        [CGXAttribute("")]
        public void ManageFeatures()
        {
            // The path comes from the GEOSTRINGS/GEOSTRING_FILE setting. If it does not name an
            // existing file, the method returns without showing anything.
            try
            {
                string stringFile = string.Empty;
                CSYS.GtString("GEOSTRINGS", "GEOSTRING_FILE", ref stringFile);
                if (File.Exists(stringFile))
                {
                    m_dialogMode = DialogMode.Manage;
                    LoadAndExecute(stringFile);
                }
            }
            catch (ApplicationException e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Manage features contained in an ESRI Geodatabase.
        /// </summary>
        [CGXAttribute("")]
        public void ManageFeaturesEsri()
        {
            // Same as ManageFeatures, but reads ARCGEOSTRING_FILE and requires an existing folder.
            // m_bEsri is set only after the folder has been found.
            try
            {
                string stringFile = "";
                CSYS.GtString("GEOSTRINGS", "ARCGEOSTRING_FILE", ref stringFile);
                if (Directory.Exists(stringFile))
                {
                    m_bEsri = true;
                    m_dialogMode = DialogMode.Manage;
                    LoadAndExecute(stringFile);
                }
            }
            catch (ApplicationException e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Change the feature of the shape selected in the MAP.
        /// </summary>
        [CGXAttribute("")]
        public void ChangeFeatureForSelectedShape()
        {
            // Reads a file path and a feature GUID string from the GEOSTRINGS settings, lets the
            // user pick a feature in ShapeProperties, and writes the outcome to
            // GEOSTRING_NEW_FEATURE. If the path is not an existing file or the GUID text does not
            // parse, nothing is opened or written.
            try
            {
                string stringFile = "";
                string featureGuidAsString = "";
                Guid getInitialFeatureGuid = Guid.Empty;
                Guid featureGuid = Guid.Empty;
                string geoKey = "", geoFeature = "";
                // The settings key pair is chosen by m_bEsri as the form currently holds it.
                if (!m_bEsri)
                {
                    // Geostring is expected along with a guid
                    geoKey = "GEOSTRING_FILE";
                    geoFeature = "GEOSTRING_FEATURE";
                }
                else
                {
                    // ArcGeostring is expected along with a guid
                    geoKey = "ARCGEOSTRING_FILE";
                    geoFeature = "ARCGEOSTRING_FEATURE";
                }

                CSYS.GtString("GEOSTRINGS", geoKey, ref stringFile);
                CSYS.GtString("GEOSTRINGS", geoFeature, ref featureGuidAsString);

                if (System.IO.File.Exists(stringFile) && Guid.TryParse(featureGuidAsString, out getInitialFeatureGuid))
                {
                    using (IGeoString geoString = !m_bEsri ? GeoString.OpenRead(stringFile) : GeoString.ArcOpen(stringFile))
                    {
                        List<GeoStringFeatureProperties> features = new List<GeoStringFeatureProperties>();
                        // guidFeature holds the properties of the feature currently identified by
                        // the GUID setting and is handed to ShapeProperties together with the full
                        // list.
                        var guidFeature = geoString.GetFeatureProperties(getInitialFeatureGuid);

                        // retrieve the list of all features from the geostring or the geodatabase
                        var featuresList = geoString.GetFeatureNames();
                        // Builds the full list in the order GetFeatureNames returns, mapping each
                        // name to its GUID and then to its properties.
                        foreach (var featureName in featuresList)
                        {
                            // retrieve the feature info using the feature name ;-)
                            var guid = geoString.GetFeatureGuidOrNullIfNotExists(featureName);
                            var featureProperty = geoString.GetFeatureProperties(guid);
                            features.Add(featureProperty);
                        }

                        ShapeProperties shapeProperties = new ShapeProperties(features, guidFeature, geoString);
                        // open modal dialog
                        if (shapeProperties.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen name is mapped back to a GUID through the still-open
                            // geoString, which is why this lookup sits inside the using block.
                            // When the result differs from the initial GUID it is stored in "B"
                            // format (hex groups in braces); otherwise the entry is set to an
                            // empty string.
                            featureGuid = geoString.GetFeatureGuidOrNullIfNotExists(shapeProperties.Feature.Name);
                        }

                    }
                    // return Guid only if it's different than the initial one
                    // Geogelogical Interpretations GUI will replace the feature of the selected
                    // shape with the retuned Guid
                    if (featureGuid != Guid.Empty && featureGuid != getInitialFeatureGuid)
                    {
                        // store new guid in ini file
                        CSYS.SetString("GEOSTRINGS", "GEOSTRING_NEW_FEATURE", featureGuid.ToString("B"));
                    }
                    else
                    {
                        // clear ini entry so that GEOSTRINGS doesn't retrieve the old value
                        CSYS.SetString("GEOSTRINGS", "GEOSTRING_NEW_FEATURE", "");
                    }
                }
            }
            catch (ApplicationException e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
            }

        }

        /// <summary>
        /// View the Interpretations table for the current Geostring
        /// </summary>
        [CGXAttribute("")]
        public void ViewInterpretationsTable()
        {
            try
            {
                // Forced to false because the table is read only from the string file named by
                // GEOSTRING_FILE, using File.Exists.
                m_bEsri = false;    //This gex doesn't have an ESRI equivalent
                string stringFile = "";
                CSYS.GtString("GEOSTRINGS", "GEOSTRING_FILE", ref stringFile);
                if (File.Exists(stringFile))
                {
                    ViewInterpretationsTable(stringFile);
                }
            }
            catch (ApplicationException e)
            {
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
            }
        }

        /// <summary>
        /// Displays the Interpretations table for a given Geostring file
        /// </summary>
        /// <param name="stringFile">The name of the Geostring file (must exist) to view the contents of</param>
        private void ViewInterpretationsTable(string stringFile)
        {
            // The InterpretationsTable dialog is disposed as soon as its modal display returns.
            using (InterpretationsTable dialog = new InterpretationsTable(stringFile))
            {
                dialog.ShowDialog();
            }
        }
        #endregion

        #region Dialog Save/Execute

        /// <summary>
        /// Saves to object/string model if dialog is valid
        /// </summary>
        /// <returns>true if successfully saved to model</returns>
        private bool TrySaveObjectToFileAndReturnSelectedFeatureGuid(out Guid selectedFeatureGUID)
        {
            // The output starts empty. Execute treats an empty result as a failed save, so a model
            // with no features always fails at this step.
            selectedFeatureGUID = Guid.Empty;
            try
            {
                // save the current selection
                string getCurrentSelection = string.Empty;
                // The selected list name is captured first, so the matching feature's GUID as
                // stored in the file can be reported after the save.
                if (this.featuresBox.SelectedIndex >= 0)
                {
                    getCurrentSelection = this.featuresBox.SelectedItem.ToString();
                }

                string fileName = !m_bEsri ? stringFileBrowse.CurrentValue() : geoDatabaseBrowse.CurrentValue();                

                // ESRI considers this as the current string file folder
                if (m_bEsri)
                {
                    // we need to release the state first
                    string getCurrentStringFile = string.Empty;
                    // With m_bEsri set, any geodatabase currently registered with CARCDH that
                    // exists on disk is cleared before the file is opened. Execute registers the
                    // saved geodatabase again at the end.
                    CARCDH.GetCurrentStringFileGDB(ref getCurrentStringFile);
                    if (Directory.Exists(getCurrentStringFile))
                    {
                        CARCDH.SetStringFileGDB(String.Empty);
                    }
                }

                // In the new Geostring mode, bail if we can't create a new file
                if (m_dialogMode == DialogMode.New)
                {
                    // In New mode the output is created here, at the user's path. Overwriting an
                    // existing file was already confirmed during validation when
                    // CSYS.iInteractive() was nonzero.
                    if (!TryCreateNewStringFile(fileName))
                    {
                        return false;
                    }
                }

                // open geostring
                using (IGeoString geoString = !m_bEsri ? GeoString.OpenReadWrite(fileName) : GeoString.ArcOpen(fileName))
                {
                    // set coordinate system
                    geoString.SetCoordinateSystem(this.GeoStringObject.CoordinateSystem);

                    // create active string features list
                    List<Guid> shouldRemoveFromFile = new List<Guid>();
                    // First pass: each feature in the file whose GUID is not among the model's
                    // GUIDs is collected, and all of them are removed only after the scan.
                    // Example: the file holds A, B and C, and the dialog deleted B, so only B's
                    // GUID is removed.
                    var getFeatures = geoString.GetFeatureNames();
                    foreach (var featureName in getFeatures)
                    {
                        bool needsToRemainInFile = false;
                        var guid = geoString.GetFeatureGuidOrNullIfNotExists(featureName);
                        foreach (var item in this.GeoStringObject.Features)
                        {
                            if (guid == item.Value.Item1)
                            {
                                needsToRemainInFile = true;
                                break;
                            }
                        }
                        if (!needsToRemainInFile)
                        {
                            shouldRemoveFromFile.Add(guid);
                        }
                    }

                    foreach (var guid in shouldRemoveFromFile)
                    {
                        geoString.RemoveFeature(guid);
                    }

                    // check features that have been imported from other Geostring files and
                    // should no longer exist in current Geostring file
                    foreach (var file in this.GeoStringObject.ExternalFeaturesToBeMerged.Keys)
                    {
                        // For each source file, imported names that no longer match a model
                        // feature name (compared case-insensitively) are dropped, so a feature
                        // imported and then deleted in the dialog is not imported again below. The
                        // names are removed after the scan because the list is being enumerated,
                        // and removing during the foreach would throw.
                        var getExternalFeatures = new List<string>();
                        foreach (var featureName in this.GeoStringObject.ExternalFeaturesToBeMerged[file])
                        {
                            bool shouldRemainInFile = false;
                            foreach (var internalFeature in this.GeoStringObject.Features.Keys)
                            {
                                if (internalFeature.ToLower().Equals(featureName.ToLower()))
                                {
                                    shouldRemainInFile = true;
                                    break;
                                }
                            }
                            if (!shouldRemainInFile)
                            {
                                getExternalFeatures.Add(featureName);
                            }
                        }
                        foreach (var feature in getExternalFeatures)
                        {
                            this.GeoStringObject.ExternalFeaturesToBeMerged[file].Remove(feature);
                        }
                    }

                    // save results to string model
                    foreach (var item in this.GeoStringObject.Features)
                    {
                        // A feature whose GUID already exists in the file is updated in place; any
                        // other feature is added, and the GUID returned by AddFeature replaces the
                        // in-memory one for reporting. Features are visited in the dictionary's
                        // sorted name order.
                        Guid currentFeatureGUID = item.Value.Item1;
                        GeoStringFeatureProperties currentFeatureProperties = item.Value.Item2;
                        if (geoString.DoesFeatureExist(currentFeatureGUID))
                        {
                            geoString.SetFeatureProperties(currentFeatureGUID, currentFeatureProperties);
                        }
                        else
                        {
                            currentFeatureGUID = geoString.AddFeature(currentFeatureProperties);
                        }

                        // record selected feature GUID for when the save string dialog is accepted - we pass this out of the function
                        // to be used by an ESRI dialog
                        if (selectedFeatureGUID == Guid.Empty || currentFeatureProperties.Name.Equals(getCurrentSelection, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The first feature visited is the fallback; a later feature whose
                            // name equals the list selection, ignoring case, overrides it.
                            // Example: with features "basalt" and "dyke" and "dyke" selected, the
                            // result is dyke's GUID; with nothing selected it stays basalt's.
                            selectedFeatureGUID = currentFeatureGUID;
                        }
                    }

                    // synchronize features information with other Geostring files
                    foreach (var file in this.GeoStringObject.ExternalFeaturesToBeMerged.Keys)
                    {
                        // Imports run after the model's own features are written; each name still
                        // listed is pulled from its source path by ImportFeature.
                        foreach (var feature in this.GeoStringObject.ExternalFeaturesToBeMerged[file])
                        {
                            geoString.ImportFeature(file, feature);
                        }
                    }

                    // save
                    if (m_bEsri)
                    {
                        // Save is called here only with m_bEsri set; the string-file branch has no
                        // explicit save call in this method.
                        geoString.Save();
                    }

                    return true;
                }
            }
            catch (Exception e)
            {
                // Any failure is shown to the user and returned as false, which Execute turns into
                // an exception.
                e.DisplayMessageException(this.Handle, _("Unable to save Geostring object to file"), _("Saving Geostring object to file"));
                return false;
            }
        }

        /// <summary>
        /// Execute the dialog and complete task
        /// </summary>
        private void Execute()
        {
            // Works in three steps: pick the path (and, in Open mode for a string file, a feature
            // GUID), save the model unless opening, then hand the file on.
            string stringFile = string.Empty;
            Guid selectedFeatureGUID = Guid.Empty;
            if (!m_bEsri)
            {
                stringFile = stringFileBrowse.CurrentValue();

                if (m_dialogMode == DialogMode.Open)
                {
                    using (var ixritra = GeoString.OpenRead(stringFile))
                    {
                        // we will always have one feature as we only offer geostring to view at the time
                        selectedFeatureGUID = ixritra.GetFeatureGuidOrNullIfNotExists(ixritra.GetFeatureNames()[0]);
                    }
                }
            }
            else
            {
                stringFile = geoDatabaseBrowse.CurrentValue();
            }
            // Only the file-name part of the path is used, and only in the progress captions.
            string outputFile = Path.GetFileName(stringFile);

            string taskname = string.Empty;
            // Progress(1) here is paired with Progress(0) at the end of the method.
            CSYS.Progress(1);

            // don't save when opening
            if (m_dialogMode != DialogMode.Open)
            {
                // New mode uses the creating caption and Manage mode the updating one.
                taskname = m_dialogMode == DialogMode.New ? _("Creating {0}...") : _("Updating {0}...");

                taskname = string.Format(taskname, outputFile);
                CSYS.ProgName(taskname, 1);
                CSYS.ProgUpdate(100);
                selectedFeatureGUID = Guid.Empty;

                // try to save, we need the effectively selected feature GUID to be used for Esri dialog
                if (!TrySaveObjectToFileAndReturnSelectedFeatureGuid(out selectedFeatureGUID) || selectedFeatureGUID == Guid.Empty)
                    throw new Exception(string.Format(_n("Failed to save {0}"), stringFile));
            }
            // This caption is shown in every mode, including Open, where nothing was saved.
            taskname = string.Format(_("Opening {0}..."), outputFile);
            CSYS.ProgName(taskname, 1);
            CSYS.ProgUpdate(100);

            // launch Geological Interpretations UI
            if (!m_bEsri)
            {
                // The string-file path and the feature GUID in "B" format (hex groups in braces)
                // are passed to CSTRINGS.LaunchDigitizationUI.
                CSTRINGS.LaunchDigitizationUI(stringFile, selectedFeatureGUID.ToString("B"));
            }
            else
            {
                // With m_bEsri set there is no launch call. The geodatabase is registered through
                // CARCDH.SetStringFileGDB, restoring the registration that the save cleared.
                CARCDH.SetStringFileGDB(stringFile);
            }

            CSYS.Progress(0);

        }
        #endregion

        #region Dialog Events

        /// <summary>
        /// Called when the user clicks OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None cancels the close that the button's own DialogResult.OK
            // would trigger, so the user can correct the input. The INI file is synced only after
            // validation passes.
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                ini.SyncDiskToMatchCurrentControls();  // updates the INI file
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // After an exception the CSYS error state is cleared and the dialog stays open,
                // just as after a validation failure.
                CSYS.iClearErrAP();
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Launch software to select the coordinate system 
        /// </summary>
        private void coordinateSystemButton_Click(object sender, EventArgs e)
        {
            // The current coordinate system goes into a new CIPJ through its XML, so the wizard
            // works on that object. The model is replaced only when the wizard returns 0.
            if (this.GeoStringObject != null)
            {
                using (CIPJ coordinateSystemToReturn = CIPJ.Create())
                {
                    string savedCS = this.GeoStringObject.CoordinateSystem.ToXml();
                    coordinateSystemToReturn.SetXML(savedCS);
                    string itemType = string.Empty;
                    string itemName = string.Empty;
                    int coordSysWizardResult = -1;

                    // The wizard receives a type label and an item name. The name is the entered
                    // path's file name with the expected extension added when it is missing, e.g.
                    // "targets" shown as "targets.gdb"; nothing is written back to the control.
                    if (m_bEsri)
                    {
                        itemType = _("Geodatabase");
                        itemName = _("<geodatabase_name>");
                        string stringFgdb = geoDatabaseBrowse.CurrentValue();
                        if (!string.IsNullOrEmpty(stringFgdb))
                        {
                            if (string.Compare(Path.GetExtension(stringFgdb), TranslateForm._n(".gdb"), true) != 0)
                            {
                                stringFgdb = string.Format("{0}{1}", stringFgdb, TranslateForm._n(".gdb"));
                            }
                            itemName = Path.GetFileName(Path.GetFileName(stringFgdb));
                        }
                    }
                    else
                    {
                        itemType = _("Geostring");
                        itemName = _("<geostring_name>");
                        string stringFile = stringFileBrowse.strFilePath();
                        if (!string.IsNullOrEmpty(stringFile))
                        {
                            // Same display-only rule for Geostrings. Example: "dykes" is shown as
                            // "dykes.ixritra_string".
                            if (string.Compare(Path.GetExtension(stringFile), TranslateForm._n(".ixritra_string"), true) != 0)
                            {
                                stringFile = string.Format("{0}{1}", stringFile, TranslateForm._n(".ixritra_string"));
                            }
                            itemName = Path.GetFileName(stringFile);
                        }
                    }
                    coordSysWizardResult = CGUI.iCoordSysWizard(coordinateSystemToReturn, 1, 4, itemType, itemName);

                    // Only a result of 0 replaces the model's coordinate system: the old object is
                    // disposed, a new one is built from the wizard's CIPJ handle, and its
                    // projection name is shown in the read-only edit.
                    if (coordSysWizardResult == 0)
                    {
                        if (this.GeoStringObject.CoordinateSystem != null)
                        {
                            this.GeoStringObject.CoordinateSystem.Dispose();
                        }
                        this.GeoStringObject.CoordinateSystem = Helpers.CreateCoordinateSystemFromCIPJ(CGXNETCore.GetGeoGXHandle(), coordinateSystemToReturn.Handle);
                        coordinateSystemEdit.SetValue(this.GeoStringObject.CoordinateSystem.ProjectionName);
                    }
                }
            }
        }

        /// <summary>
        /// Adds string feature
        /// </summary>
        private void stringAddButton_Click(object sender, EventArgs e)
        {
            // Defaults used to prefill a new feature: magenta fill and edge plus these fill and
            // line values. Both dialog types receive the same defaults.
            const int DefaultPolygonFillTypeId = 0;
            const double DefaultPolygonFillSize = 2;
            const int DefaultPolygonFillThickness = 5;
            const double DefaultPolygonFillDensity = 1;
            Color defaultPolygonColor = Color.Magenta;
            Color defaultPolygonBackColor = Color.Magenta;

            const int DefaultLineTypeId = 1;
            const double DefaultLineThickness = 0.1;
            const double DefaultLinePitch = 5;
            Color defaultLineColor = Color.Magenta;

            // collect current feature names
            List<string> disallowedNames = new List<string>();
            // Existing names are lowercased into disallowedNames, which is handed to the
            // properties dialog.
            foreach (string originalItem in featuresBox.Items)
            {
                disallowedNames.Add(originalItem.ToLower());
            }

            //run feature properties dialog
            IFeatureProperties properties = null;
            // Both branches fill their dialog identically and differ only in the dialog class
            // shown. Cancelling either dialog returns before the model is touched.
            if (m_bEsri)
            {
                FeatureClassProperties props = new FeatureClassProperties(FeaturePropertyManageType.Add, true, true);
                props.FeatureName = String.Empty;
                props.Description = String.Empty;
                props.FillType = DefaultPolygonFillTypeId;
                props.FillSize = DefaultPolygonFillSize;
                props.FillThickness = DefaultPolygonFillThickness;
                props.FillDensity = DefaultPolygonFillDensity;
                props.FillColour = defaultPolygonColor;
                props.FillBackColour = defaultPolygonBackColor;
                props.EdgeType = DefaultLineTypeId;
                props.EdgeThickness = DefaultLineThickness;
                props.EdgePitch = DefaultLinePitch;
                props.EdgeColour = defaultLineColor;
                props.DisallowedNames = disallowedNames;
                props.EsriSymbologyXML = String.Empty;

                if (props.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                properties = props;
            }
            else
            {
                FeatureProperties props = new FeatureProperties(FeaturePropertyManageType.Add, true, true);
                props.FeatureName = String.Empty;
                props.Description = String.Empty;
                props.FillType = DefaultPolygonFillTypeId;
                props.FillSize = DefaultPolygonFillSize;
                props.FillThickness = DefaultPolygonFillThickness;
                props.FillDensity = DefaultPolygonFillDensity;
                props.FillColour = defaultPolygonColor;
                props.FillBackColour = defaultPolygonBackColor;
                props.EdgeType = DefaultLineTypeId;
                props.EdgeThickness = DefaultLineThickness;
                props.EdgePitch = DefaultLinePitch;
                props.EdgeColour = defaultLineColor;
                props.DisallowedNames = disallowedNames;
                props.EsriSymbologyXML = String.Empty;

                if (props.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                properties = props;
            }

            // add new string
            GeoStringFeatureProperties featureProperties = default;
            // The chosen values are copied into a new GeoStringFeatureProperties with an empty
            // DefaultSnappingItem; IsSnappingEnabled is not assigned here.
            if (this.GeoStringObject != null)
            {
                featureProperties = new GeoStringFeatureProperties
                                        {
                                        Name = properties.FeatureName,
                                        Description = properties.Description,
                                        IsPolygon = properties.IsPolygon,
                                        DefaultSnappingItem = "",
                                        FillType = properties.FillType,
                                        FillSize = properties.FillSize,
                                        FillThickness = properties.FillThickness,
                                        FillDensity = properties.FillDensity,
                                        FillColour = properties.FillColour,
                                        FillBackColour = properties.FillBackColour,
                                        EdgeType = properties.EdgeType,
                                        EdgeThickness = properties.EdgeThickness,
                                        EdgePitch = properties.EdgePitch,
                                        EdgeColour = properties.EdgeColour,
                                        EsriSymbologyXML = properties.EsriSymbologyXML
                                        };

                // On success the list is rebuilt and the new name selected, which fires
                // SelectedIndexChanged. Only the model changes; the file is written later by
                // Execute.
                if (TryAddStringFeature(featureProperties) && TryUpdateStringsComboBox(false))
                {
                    featuresBox.SelectedItem = properties.FeatureName;
                }
            }
            EnableButtonsBasedOnFeatures();
        }

        /// <summary>
        /// Edits selected string feature
        /// </summary>
        private void stringEditButton_Click(object sender, EventArgs e)
        {            
            // Does nothing without a selection. The selected feature's own name is removed from
            // disallowedNames so that keeping the same name is allowed.
            if (this.featuresBox.SelectedIndex >= 0)
            {
                // collect feature names for inital validation, exclude given feature
                List<string> disallowedNames = new List<string>();
                foreach (object originalItem in this.featuresBox.Items)
                {
                    disallowedNames.Add((string)originalItem);
                }
                disallowedNames.Remove(this.featuresBox.SelectedItem.ToString());

                // launch feature editor for selected feature
                if (GeoStringObject != null)
                {
                    // The list text is used as the dictionary key, which works because the list is
                    // filled from those same keys. Item3 records whether the feature has shapes,
                    // and its negation is passed as the dialog's second constructor argument.
                    Guid featureGUID = this.GeoStringObject.Features[this.featuresBox.SelectedItem.ToString()].Item1;
                    GeoStringFeatureProperties currentFeatureInputs = this.GeoStringObject.Features[this.featuresBox.SelectedItem.ToString()].Item2;

                    bool isInUse = this.GeoStringObject.Features[this.featuresBox.SelectedItem.ToString()].Item3;

                    IFeatureProperties properties = null;
                    if (m_bEsri)
                    {
                        // The polygon flag comes from the current feature; both branches copy the
                        // same fields and differ only in the dialog class.
                        FeatureClassProperties featureInfo = new FeatureClassProperties(FeaturePropertyManageType.Edit, !isInUse, currentFeatureInputs.IsPolygon);
                        featureInfo.FeatureName = currentFeatureInputs.Name;
                        featureInfo.Description = currentFeatureInputs.Description;
                        featureInfo.FillSize = currentFeatureInputs.FillSize;
                        featureInfo.FillType = currentFeatureInputs.FillType;
                        featureInfo.FillThickness = currentFeatureInputs.FillThickness;
                        featureInfo.FillDensity = currentFeatureInputs.FillDensity;
                        featureInfo.FillColour = currentFeatureInputs.FillColour;
                        featureInfo.FillBackColour = currentFeatureInputs.FillBackColour;
                        featureInfo.EdgeType = currentFeatureInputs.EdgeType;
                        featureInfo.EdgeThickness = currentFeatureInputs.EdgeThickness;
                        featureInfo.EdgePitch = currentFeatureInputs.EdgePitch;
                        featureInfo.EdgeColour = currentFeatureInputs.EdgeColour;
                        featureInfo.DisallowedNames = disallowedNames;
                        featureInfo.EsriSymbologyXML = currentFeatureInputs.EsriSymbologyXML;

                        if (featureInfo.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        properties = featureInfo;
                    }
                    else
                    {
                        FeatureProperties featureInfo = new FeatureProperties(FeaturePropertyManageType.Edit, !isInUse, currentFeatureInputs.IsPolygon);
                        featureInfo.FeatureName = currentFeatureInputs.Name;
                        featureInfo.Description = currentFeatureInputs.Description;
                        featureInfo.FillSize = currentFeatureInputs.FillSize;
                        featureInfo.FillType = currentFeatureInputs.FillType;
                        featureInfo.FillThickness = currentFeatureInputs.FillThickness;
                        featureInfo.FillDensity = currentFeatureInputs.FillDensity;
                        featureInfo.FillColour = currentFeatureInputs.FillColour;
                        featureInfo.FillBackColour = currentFeatureInputs.FillBackColour;
                        featureInfo.EdgeType = currentFeatureInputs.EdgeType;
                        featureInfo.EdgeThickness = currentFeatureInputs.EdgeThickness;
                        featureInfo.EdgePitch = currentFeatureInputs.EdgePitch;
                        featureInfo.EdgeColour = currentFeatureInputs.EdgeColour;
                        featureInfo.DisallowedNames = disallowedNames;
                        featureInfo.EsriSymbologyXML = currentFeatureInputs.EsriSymbologyXML;

                        if (featureInfo.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        properties = featureInfo;
                    }

                    // renew string
                    var featureProperties = new GeoStringFeatureProperties
                                                {
                                                Name = properties.FeatureName,
                                                Description = properties.Description,
                                                IsPolygon = properties.IsPolygon,
                                                DefaultSnappingItem = "",
                                                FillType = properties.FillType,
                                                FillSize = properties.FillSize,
                                                FillThickness = properties.FillThickness,
                                                FillDensity = properties.FillDensity,
                                                FillColour = properties.FillColour,
                                                FillBackColour = properties.FillBackColour,
                                                EdgeType = properties.EdgeType,
                                                EdgeThickness = properties.EdgeThickness,
                                                EdgePitch = properties.EdgePitch,
                                                EdgeColour = properties.EdgeColour,
                                                EsriSymbologyXML = properties.EsriSymbologyXML
                                                };

                    // TryEditStringFeature re-keys the entry when the name changed and keeps its
                    // GUID and flags. The list is then rebuilt and the new name selected.
                    if (TryEditStringFeature(featureGUID, featureProperties) && TryUpdateStringsComboBox(false))
                    {
                        featuresBox.SelectedItem = properties.FeatureName;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected string feature
        /// </summary>
        private void stringDeleteButton_Click(object sender, EventArgs e)
        {            
            // The index is remembered so that a neighbouring item can be selected after the list
            // is rebuilt.
            if (this.featuresBox.SelectedIndex >= 0)
            {
                int currentFeatureIndex = this.featuresBox.SelectedIndex;
                if (this.GeoStringObject != null)
                {
                    string featureName = this.featuresBox.SelectedItem.ToString();
                    string confirmMessage = string.Format(_("Are you sure you want to delete the feature \"{0}\"?"), featureName);
                    if (m_bEsri)
                    {
                        confirmMessage = string.Format(_("Are you sure you want to delete the feature class \"{0}\"?"), featureName);
                    }

                    var tmp = this.GeoStringObject.Features[featureName];
                    // Extra warning text is added only for features with shapes (Item3). One
                    // wording is used when Item4 (wireframe history) is also set, another
                    // otherwise.
                    if (this.GeoStringObject.Features.ContainsKey(featureName) && this.GeoStringObject.Features[featureName].Item3)
                    {
                        if (this.GeoStringObject.Features[featureName].Item4)
                        {
                            if (m_bEsri)
                            {
                                confirmMessage = string.Format(_("{0} All interpretations and wireframes for this feature class will be permanantly deleted."), confirmMessage);
                            }
                            else
                            {
                                confirmMessage = string.Format(_("{0} All interpretations and wireframes for this feature will be permanantly deleted."), confirmMessage);
                            }
                        }
                        else
                        {
                            if (m_bEsri)
                            {
                                confirmMessage = string.Format(_("{0} All interpretations for this feature class will be permanantly deleted."), confirmMessage);
                            }
                            else
                            {
                                confirmMessage = string.Format(_("{0} All interpretations for this feature will be permanantly deleted."), confirmMessage);
                            }
                        }
                    }

                    string delHeader = _("Delete Feature");
                    if (m_bEsri)
                    {
                        delHeader = _("Delete Feature Class");
                    }

                    // Only a Yes answer removes the feature, and only from the model; the file
                    // changes when Execute saves.
                    if (DialogResult.Yes == MessageBox.Show(confirmMessage, delHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        if (TryRemoveStringFeature(featureName) && TryUpdateStringsComboBox(false))
                        {
                            // Selection moves to the item before the deleted one, or to the last
                            // item when the first was deleted. Example: deleting index 2 of [a, b,
                            // c, d] selects index 1, "b"; deleting index 0 of [a, b, c] leaves [b,
                            // c] and selects index 1, "c"; deleting the only item selects nothing.
                            int newFeatureIndex = currentFeatureIndex - 1;
                            if (newFeatureIndex < 0)
                            {
                                newFeatureIndex = this.featuresBox.Items.Count - 1;
                                if (newFeatureIndex >= 0)
                                {
                                    featuresBox.SelectedIndex = newFeatureIndex;
                                }
                            }
                            else
                            {
                                featuresBox.SelectedIndex = newFeatureIndex;
                            }
                        }
                    }
                }
            }
            // Runs even when nothing was deleted, so the buttons always match the list.
            EnableButtonsBasedOnFeatures();
        }

        /// <summary>
        /// Call to launch dialog to import features from another string file
        /// </summary>
        private void stringImportFeaturesButton_Click(object sender, EventArgs e)
        {
            // In Manage mode the managed path is passed to ImportFeatures; otherwise an empty
            // string is passed.
            string currentStringFile = string.Empty;
            if (m_dialogMode == DialogMode.Manage)
            {
                currentStringFile = m_stringFileToManage;
            }

            //launch dialog for importing features, which is specific to this gex
            ImportFeatures featureImportSettings = new ImportFeatures(currentStringFile, m_bEsri);

            // check if dialog is valid
            bool distinctGeostringFile = m_bEsri ? Directory.Exists(featureImportSettings.StringFile) : File.Exists(featureImportSettings.StringFile);
            // The dialog is shown only if ImportFeatures reports an existing source (a file, or a
            // folder with m_bEsri set) that holds at least one feature; otherwise the click does
            // nothing.
            if (distinctGeostringFile && featureImportSettings.Features.Count > 0)
            {
                if (featureImportSettings.ShowDialog() == DialogResult.OK)
                {
                    if (featureImportSettings.SelectedFeatures.Count > 0)
                    {
                        if (GeoStringObject != null)
                        {
                            // The source is opened to look up each selected feature's GUID and
                            // properties.
                            using (IGeoString ixritra = !m_bEsri ? GeoString.OpenRead(featureImportSettings.StringFile) : GeoString.ArcOpen(featureImportSettings.StringFile))
                            {
                                // import valid features into project
                                foreach (var feature in featureImportSettings.SelectedFeatures)
                                {
                                    var featureGUID = ixritra.GetFeatureGuidOrNullIfNotExists(feature);
                                    // Names that the source does not contain, giving an empty
                                    // GUID, are skipped.
                                    if (featureGUID != Guid.Empty)
                                    {
                                        bool distinctFeature = false;
                                        // distinctFeature becomes true when a model feature has
                                        // the same name, ignoring case; only names with no such
                                        // match are added.
                                        foreach (var existingFeature in GeoStringObject.Features.Keys)
                                        {
                                            if (existingFeature.ToLower().Equals(feature.ToLower()))
                                            {
                                                distinctFeature = true;
                                                break;
                                            }
                                        }
                                        if (!distinctFeature)
                                        {
                                            var originalProperties = ixritra.GetFeatureProperties(featureGUID);
                                            // All properties are copied, including the source's
                                            // snapping item and snapping flag, whereas the add and
                                            // edit handlers set the snapping item to an empty
                                            // string.
                                            var properties = new GeoStringFeatureProperties
                                                             {
                                                                 Name = originalProperties.Name,
                                                                 Description = originalProperties.Description,
                                                                 IsPolygon = originalProperties.IsPolygon,
                                                                 DefaultSnappingItem = originalProperties.DefaultSnappingItem,
                                                                 IsSnappingEnabled = originalProperties.IsSnappingEnabled,
                                                                 FillType = originalProperties.FillType,
                                                                 FillSize = originalProperties.FillSize,
                                                                 FillThickness = originalProperties.FillThickness,
                                                                 FillDensity = originalProperties.FillDensity,
                                                                 FillColour = originalProperties.FillColour,
                                                                 FillBackColour = originalProperties.FillBackColour,
                                                                 EdgeType = originalProperties.EdgeType,
                                                                 EdgeThickness = originalProperties.EdgeThickness,
                                                                 EdgePitch = originalProperties.EdgePitch,
                                                                 EdgeColour = originalProperties.EdgeColour,
                                                                 EsriSymbologyXML = originalProperties.EsriSymbologyXML
                                                             };

                                            // The list is rebuilt after each successful add with
                                            // setToFirstItem false, so it grows but no item gets
                                            // selected.
                                            if (TryAddStringFeature(properties))
                                            {
                                                // update combobox to reflect newly added features
                                                TryUpdateStringsComboBox();
                                            }
                                        }
                                    }
                                }

                                // check external features
                                if (!GeoStringObject.ExternalFeaturesToBeMerged.ContainsKey(featureImportSettings.StringFile))
                                {
                                    // Every selected name is also recorded under its source path,
                                    // including names skipped above, without duplicates (Contains
                                    // is case-sensitive). The save later prunes names that are not
                                    // in the model and calls ImportFeature for the rest.
                                    GeoStringObject.ExternalFeaturesToBeMerged.Add(featureImportSettings.StringFile, new List<string>());
                                }

                                foreach (var feature in featureImportSettings.SelectedFeatures)
                                {
                                    if (!GeoStringObject.ExternalFeaturesToBeMerged[featureImportSettings.StringFile].Contains(feature))
                                    {
                                        GeoStringObject.ExternalFeaturesToBeMerged[featureImportSettings.StringFile].Add(feature);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the edit and delete buttons state when checkbox is altered
        /// </summary>
        private void featuresBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Selection changes are what bring the delete button's enabled state up to date.
            EnableButtonsBasedOnFeatures();
        }

        /// <summary>
        /// Enables edit and delete buttons depending on number of features
        /// </summary>
        private void EnableButtonsBasedOnFeatures()
        {
            // Edit needs only a non-empty list; delete also needs a selected item.
            stringEditButton.Enabled = featuresBox.Items.Count > 0;
            stringDeleteButton.Enabled = featuresBox.Items.Count > 0 && featuresBox.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Initialize tooltips and icons for Esri
        /// </summary>
        private void SetButtonTooltipsAndIconsForEsri()
        {
            // Swaps the designer images and tooltips for their feature-class versions; with
            // m_bEsri false the method changes nothing.
            if (m_bEsri)
            {
                this.stringAddButton.Image = Properties.Resources.add_esri;
                this.stringImportFeaturesButton.Image = Properties.Resources.importfeatures_esri;
                this.stringEditButton.Image = Properties.Resources.edit_esri;
                this.stringDeleteButton.Image = Properties.Resources.delete_esri;

                this.toolTip.SetToolTip(this.stringAddButton, _("Add new feature class"));
                this.toolTip.SetToolTip(this.stringImportFeaturesButton, _("Import feature classes from another Interpretations Geodatabase"));
                this.toolTip.SetToolTip(this.stringEditButton, _("Edit selected feature class"));
                this.toolTip.SetToolTip(this.stringDeleteButton, _("Delete selected feature class"));
            }
        }

        /// <summary>
        /// Changes width of feature panel if width of browser items have been changed after Growth Behaviour
        /// </summary>
        /// <param name="control">The top control of the group</param>
        private void ChangeFeatureBoxSize (Control control)
        {
            // Acts only when the list box starts left of the given control: its left edge moves to
            // match and its width shrinks by the same amount, keeping its right edge fixed.
            // Example: list at 10 with width 200 and control at 30 gives adjustment 20, so the
            // list moves to 30 and becomes 180 wide.
            if (control != null && featuresBox.Left < control.Left)
            {
                int parentAdjustment = control.Left - featuresBox.Left;
                featuresBox.Width = featuresBox.Width - parentAdjustment;
                featuresBox.Left = control.Left;
            }
        }

        /// <summary>
        /// Action when the coordinate system location has changed
        /// </summary>
        private void coordinateSystemEdit_LocationChanged(object sender, EventArgs e)
        {
            // Realigns the list box whenever the coordinate system edit moves.
            ChangeFeatureBoxSize(sender as Control);
        }

        /// <summary>
        /// Action when the string file location has changed
        /// </summary>
        private void stringFileBrowse_LocationChanged(object sender, EventArgs e)
        {
            // Realigns the list box whenever the string-file control moves.
            ChangeFeatureBoxSize(sender as Control);
        }

        /// <summary>
        /// Action when the string file value has changed
        /// </summary>
        private void stringFileBrowse_TextChanged(object sender, EventArgs e)
        {
            // The coordinate system button is enabled only while the control that raised the event
            // has a non-empty path from strFilePath(false).
            if (sender is FileEditControl stringFileControl)
            {
                this.coordinateSystemButton.Enabled = !string.IsNullOrEmpty(stringFileControl.strFilePath(false));
            }
        }

        /// <summary>
        /// Action when the geodatabase location has changed
        /// </summary>
        private void geoDatabaseBrowse_GeodatabaseLocationChanged(object sender, EventArgs e)
        {
            if (sender is GeoDatabaseEditControl geodatabaseControl)
            {
                // Same rule for the geodatabase control, using its GeodatabaseLocation.
                this.coordinateSystemButton.Enabled = !string.IsNullOrEmpty(geodatabaseControl.GeodatabaseLocation);
            }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Stucture to retain information on Geostring objects
        /// </summary>
        private class GeoStringStructure
        {
            /// <summary>
            /// Map model coordinate system
            /// </summary>
            public ICoordinateSystem CoordinateSystem;

            /// <summary>
            /// Features in a sorted order with unique ids, properties, and whether they have shapes and wireframe history
            /// </summary>
            public SortedDictionary<string, Tuple<Guid, GeoStringFeatureProperties, bool, bool>> Features;

            /// <summary>
            /// Features that have been merged to project from outside Geostring files, indexed by their file locations
            /// </summary>
            public Dictionary<string, List<string>> ExternalFeaturesToBeMerged;
        }

        /// <summary>
        /// Attempts to create new string file
        /// </summary>
        /// <param name="fileName">name of file to create</param>
        /// <returns>true if file created</returns>
        private bool TryCreateNewStringFile(string fileName)
        {
            // Creates the file, or the geodatabase, which is saved once with m_bEsri set. The
            // handle is disposed in finally, so callers reopen the path themselves. Any exception
            // is shown and returned as false.
            IGeoString geoString = null;
            try
            {
                geoString = !m_bEsri ? GeoString.CreateNew(fileName) : GeoString.ArcCreateNew(fileName);
                if (m_bEsri)
                {
                    geoString.Save();
                }
                return true;
            }
            catch (Exception e)
            {
                e.DisplayMessageException(this.Handle, _("Unable to create new file"), _("Create Geostring file"));
                return false;
            }
            finally
            {
                geoString?.Dispose();
            }
        }

        /// <summary>
        /// Initialize coordinate system associated with Geostring from the current database
        /// </summary>
        private void SetModelIPJFromCurrentGDB()
        {
            // Acts only when a current database exists and is not null. It stays locked while the
            // coordinate system is read; the finally block unlocks it only if it is still locked,
            // then disposes the CDB handle.
            if (GeoStringObject != null)
            {
                CEDB gdb = null;
                CDB cDB = null;
                try
                {
                    gdb = CEDB.CurrentIfExists();
                    if (gdb != null && !gdb.bIsNull())
                    {
                        cDB = gdb.Lock();
                        // A return of -1 leaves the model's coordinate system unchanged.
                        int currentMap = cDB.GetXYZChanSymb(0);
                        if (currentMap != -1)
                        {
                            using (CIPJ ipj = CIPJ.Create())
                            {
                                cDB.GetIPJ(currentMap, ipj);
                                // The old coordinate system is disposed before the replacement is
                                // assigned, because GeoStringObject owns it.
                                if (GeoStringObject.CoordinateSystem != null)
                                {
                                    GeoStringObject.CoordinateSystem.Dispose();
                                }
                                GeoStringObject.CoordinateSystem = Helpers.CreateCoordinateSystemFromCIPJ(CGXNETCore.GetGeoGXHandle(), ipj.Handle);
                            }
                        }
                    }
                }
                finally
                {
                    if (gdb != null)
                    {
                        if (!gdb.bIsNull() && gdb.iIsLocked() == 1)
                        {
                            gdb.UnLock();
                        }
                    }
                    cDB?.Dispose();
                }
            }
        }

        /// <summary>
        /// Attempts to initialize GEOSTRINGS object from a string (model) file
        /// </summary>
        /// <param name="stringFile">String file to draw initializations from</param>
        /// <returns>true if initialized correctly</returns>
        private bool TryRefreshStringObject(string stringFile)
        {
            // Replaces GeoStringObject entirely after disposing the previous coordinate system, so
            // earlier edits, imports and merge lists are discarded.
            try
            {
                if (this.GeoStringObject != null && this.GeoStringObject.CoordinateSystem != null)
                {
                    this.GeoStringObject.CoordinateSystem.Dispose();
                    this.GeoStringObject.CoordinateSystem = null;
                }

                GeoStringObject = new GeoStringStructure();
                GeoStringObject.Features = new SortedDictionary<string, Tuple<Guid, GeoStringFeatureProperties, bool, bool>>();
                GeoStringObject.ExternalFeaturesToBeMerged = new Dictionary<string, List<string>>();

                using (IGeoString geoString = !m_bEsri ? GeoString.OpenRead(stringFile) : GeoString.ArcOpen(stringFile))
                {
                    var featuresList = geoString.GetFeatureNames();
                    // For each feature the model stores its GUID, its properties, whether it has
                    // shapes (Item3) and whether it has wireframe history (Item4). The delete and
                    // edit handlers read these flags.
                    foreach (var featureName in featuresList)
                    {
                        var guid = geoString.GetFeatureGuidOrNullIfNotExists(featureName);
                        var isInUse = geoString.FeatureHasShapes(guid);
                        var isShared = geoString.HasWireframeHistory(guid);
                        var prop = geoString.GetFeatureProperties(guid);
                        GeoStringObject.Features[featureName] = new Tuple<Guid, GeoStringFeatureProperties, bool, bool>(guid, prop, isInUse, isShared);
                    }

                    using (var csys = geoString.GetCoordinateSystem())
                    {
                        // A new CoordinateSystem object is created from csys.IPJ before csys is
                        // disposed at the end of the using block.
                        this.GeoStringObject.CoordinateSystem = Ixritra.Core.CoordinateSystem.Create(csys.IPJ);
                        
                        // set model ipj from the current database if model does not have ipj set and is not manage mode
                        if (!csys.HasCoordinateSystem && m_dialogMode != DialogMode.Manage)
                        {
                            // The coordinate system is taken from the current database only when
                            // the file has none and the mode is not Manage, so a new model starts
                            // from the current database's coordinate system.
                            SetModelIPJFromCurrentGDB();
                        }

                        coordinateSystemEdit.SetValue(this.GeoStringObject.CoordinateSystem.ProjectionName);
                    }
                }
                // Rebuilding the list with its first item selected also enables the edit and
                // delete buttons through SelectedIndexChanged.
                TryUpdateStringsComboBox(true);
                
                // clear errors attached to string file browse
                this.ControlErrorProvider.SetError(stringFileBrowse, string.Empty);

                return true;
            }
            catch (Exception e)
            {
                // On failure the partly built coordinate system is disposed and cleared, and the
                // caller receives false.
                if (this.GeoStringObject != null && this.GeoStringObject.CoordinateSystem != null)
                {
                    this.GeoStringObject.CoordinateSystem.Dispose();
                    this.GeoStringObject.CoordinateSystem = null;
                }
                e.DisplayMessageException(this.Handle, _("Unable to initialize Geostring object from string model"), _("Initialize Geostring object"));
                return false;
            }
        }

        /// <summary>
        /// Attempts to update the features combobox from features list
        /// </summary>
        /// <param name="setToFirstItem">set to first item in list or not</param>
        /// <returns>true if updated combobox successfully</returns>
        private bool TryUpdateStringsComboBox(bool setToFirstItem = false)
        {
            try
            {
                // The list is cleared and refilled from the dictionary keys, so it shows features
                // in sorted order and any earlier selection is lost. Callers select an item
                // afterwards when they need one.
                featuresBox.Items.Clear();
                featuresBox.Items.AddRange(GeoStringObject.Features.Keys.ToArray());
                if (featuresBox.Items.Count > 0)
                {
                    // remove errors attached to control
                    this.ControlErrorProvider.SetError(this.stringAddButton, string.Empty);
                    if (setToFirstItem)
                    {
                        featuresBox.SelectedIndex = 0;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.DisplayMessageException(this.Handle, _("Unable to list features from the Geostring file"), _("List features from Geostring file"));
                return false;
            }
        }

        /// <summary>
        /// Attempts to add string feature to string (model) file
        /// </summary>
        /// <param name="featureProperties">properties of string feature to add</param>
        /// <returns>true if successfully added</returns>
        private bool TryAddStringFeature(GeoStringFeatureProperties featureProperties)
        {
            try
            {
                // A fresh GUID serves as a placeholder. It never matches a feature in the file, so
                // the save adds the feature and reports the GUID the file returns. An existing
                // entry with the same name is overwritten by the indexer.
                Guid newFeatureGUID = Guid.NewGuid();
                GeoStringObject.Features[featureProperties.Name] =
                    new Tuple<Guid, GeoStringFeatureProperties, bool, bool>(newFeatureGUID, featureProperties, false, false);
                return true;
            }
            catch (Exception e)
            {
                e.DisplayMessageException(this.Handle, _("Unable to add new Geostring feature"), _("Add new Geostring feature"));
                return false;
            }
        }

        /// <summary>
        /// Attempts to edit string feature in Geostring object /string model file
        /// </summary>
        /// <param name="featureGUID">string feature to edit</param>
        /// <param name="featureProperties">updated properties</param>
        /// <returns>true if successfully editted</returns>
        private bool TryEditStringFeature(Guid featureGUID, GeoStringFeatureProperties featureProperties)
        {
            try
            {
                // Searches by GUID because the name may be changing. The old key is removed and
                // the entry is re-added under the new name with the same GUID and flags. The break
                // is required: the dictionary has just been modified, and continuing the foreach
                // would throw InvalidOperationException. If no entry has the GUID, nothing changes
                // and true is still returned.
                foreach (var oldFeature in GeoStringObject.Features)
                {
                    if (oldFeature.Value.Item1.Equals(featureGUID))
                    {
                        bool isInUse = oldFeature.Value.Item3;
                        bool hasReWire = oldFeature.Value.Item4;
                        GeoStringObject.Features.Remove(oldFeature.Key);
                        GeoStringObject.Features[featureProperties.Name] =
                            new Tuple<Guid, GeoStringFeatureProperties, bool, bool>(featureGUID, featureProperties, isInUse, hasReWire);
                        break;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                e.DisplayMessageException(this.Handle, _("Unable to edit Geostring feature"), _("Edit Geostring feature"));
                return false;
            }
        }

        /// <summary>
        /// Attempts to remove string feature from string (model ) file
        /// </summary>
        /// <param name="feature">string feature to remove</param>
        /// <returns>true if successfully removed</returns>
        private bool TryRemoveStringFeature(string feature)
        {
            try
            {
                // Removing a name that is not present is not an error; Remove returns false and
                // this method still returns true.
                GeoStringObject.Features.Remove(feature);
                return true;
            }
            catch (Exception e)
            {
                e.DisplayMessageException(this.Handle, _("Unable to remove Geostring feature"), _("Remove Geostring feature"));
                return false;
            }
        }
        #endregion

        #region Windows Form control code

        private System.ComponentModel.IContainer components;                // container for controls
        private Ixritra.GX.Controls.PanelControl m_panelButtons;            // panel for the form's buttons
        private Ixritra.GX.Controls.ButtonControl m_btnOK;                  // OK button
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;              // cancel button
        private Ixritra.GX.Controls.INI ini;    // handles loading and saving form variables
        private Ixritra.GX.Controls.LabelControl featuresLabel;
        private Ixritra.GX.Controls.LabelControl stringFileLabel;
        /// <summary>
        /// In-memory model edited by the dialog. It is null until TryRefreshStringObject first
        /// runs, which is why the handlers test it before use.
        /// </summary>
        private GeoStringStructure GeoStringObject;
        private Ixritra.GX.Controls.ButtonControl stringDeleteButton;
        private Ixritra.GX.Controls.ButtonControl stringAddButton;
        private System.Windows.Forms.ToolTip toolTip;
        private Ixritra.GX.Controls.ButtonControl stringEditButton;
        private ListBox featuresBox;
        private FileEditControl stringFileBrowse;
        /// <summary>
        /// Set by each entry point before LoadAndExecute; on a fresh form it holds New, the first
        /// enum value.
        /// </summary>
        private DialogMode m_dialogMode;
        private LabelControl coordinateSystemLabel;
        private GeoDatabaseEditControl geoDatabaseBrowse;
        private EditStringControl coordinateSystemEdit;
        private ButtonControl coordinateSystemButton;
        /// <summary>
        /// Path given to Manage mode; it is used for the window title and as the current file
        /// passed to ImportFeatures.
        /// </summary>
        private string m_stringFileToManage;
        /// <summary>
        /// True selects the geodatabase branch throughout. It is set only by the three entry points
        /// with Esri in their names and is cleared by ViewInterpretationsTable.
        /// </summary>
        private bool m_bEsri;
        private ButtonControl stringImportFeaturesButton;

        /// <summary>
        /// Mode of dialog when other methods or constructor is called
        /// </summary>
        enum DialogMode
        {
            /// <summary>
            /// Only New, Open and Manage are declared, so the default branches in the mode switches
            /// are reached only for a value outside these three.
            /// </summary>
            New, Open, Manage
        }

        /// <summary>
        /// Initializes the form
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitizationSettings));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.stringFileBrowse = new Ixritra.GX.Controls.FileEditControl();
            this.geoDatabaseBrowse = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.featuresLabel = new Ixritra.GX.Controls.LabelControl();
            this.featuresBox = new System.Windows.Forms.ListBox();
            this.stringFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.stringEditButton = new Ixritra.GX.Controls.ButtonControl();
            this.stringDeleteButton = new Ixritra.GX.Controls.ButtonControl();
            this.stringAddButton = new Ixritra.GX.Controls.ButtonControl();
            this.stringImportFeaturesButton = new Ixritra.GX.Controls.ButtonControl();
            this.coordinateSystemLabel = new Ixritra.GX.Controls.LabelControl();
            this.coordinateSystemEdit = new Ixritra.GX.Controls.EditStringControl();
            this.coordinateSystemButton = new Ixritra.GX.Controls.ButtonControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // stringFileBrowse
            // 
            resources.ApplyResources(this.stringFileBrowse, "stringFileBrowse");
            this.stringFileBrowse.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.Never;
            this.stringFileBrowse.ErrorProviderBuddy = null;
            this.stringFileBrowse.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.stringFileBrowse.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IxritraString};
            this.stringFileBrowse.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.stringFileBrowse.Name = "stringFileBrowse";
            this.stringFileBrowse.TextChanged += new System.EventHandler(this.stringFileBrowse_TextChanged);
            this.stringFileBrowse.LocationChanged += new System.EventHandler(this.stringFileBrowse_LocationChanged);
            // 
            // geoDatabaseBrowse
            // 
            this.geoDatabaseBrowse.AllowGeodatabaseCreation = true;
            resources.ApplyResources(this.geoDatabaseBrowse, "geoDatabaseBrowse");
            this.geoDatabaseBrowse.ErrorProviderBuddy = null;
            this.geoDatabaseBrowse.GeodatabaseLocation = "";
            this.geoDatabaseBrowse.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.geoDatabaseBrowse.Name = "geoDatabaseBrowse";
            this.geoDatabaseBrowse.GeodatabaseLocationChanged += new System.EventHandler(this.geoDatabaseBrowse_GeodatabaseLocationChanged);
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
            this.m_btnOK.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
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
            this.m_btnCancel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GEOSTRINGS_DIGITIZATIONSETTINGS";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.stringFileBrowse;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILENAME";
            stringParameter2.BuddyControl = this.geoDatabaseBrowse;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "FILEGDB";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // featuresLabel
            // 
            this.featuresLabel.BuddyControl = this.featuresBox;
            this.featuresLabel.ForceRequired = true;
            resources.ApplyResources(this.featuresLabel, "featuresLabel");
            this.featuresLabel.Name = "featuresLabel";
            // 
            // featuresBox
            // 
            resources.ApplyResources(this.featuresBox, "featuresBox");
            this.featuresBox.FormattingEnabled = true;
            this.featuresBox.Name = "featuresBox";
            this.featuresBox.SelectedIndexChanged += new System.EventHandler(this.featuresBox_SelectedIndexChanged);
            // 
            // stringFileLabel
            // 
            this.stringFileLabel.BuddyControl = this.stringFileBrowse;
            resources.ApplyResources(this.stringFileLabel, "stringFileLabel");
            this.stringFileLabel.Name = "stringFileLabel";
            // 
            // stringEditButton
            // 
            resources.ApplyResources(this.stringEditButton, "stringEditButton");
            this.stringEditButton.BackColor = System.Drawing.SystemColors.Control;
            this.stringEditButton.Image = global::GeostringsUI.Properties.Resources.pencil;
            this.stringEditButton.Name = "stringEditButton";
            this.stringEditButton.RealMaximumSize = new System.Drawing.Size(10000, 24);
            this.stringEditButton.RealMinimumSize = new System.Drawing.Size(24, 24);
            this.toolTip.SetToolTip(this.stringEditButton, resources.GetString("stringEditButton.ToolTip"));
            this.stringEditButton.UseVisualStyleBackColor = true;
            this.stringEditButton.Click += new System.EventHandler(this.stringEditButton_Click);
            // 
            // stringDeleteButton
            // 
            resources.ApplyResources(this.stringDeleteButton, "stringDeleteButton");
            this.stringDeleteButton.BackColor = System.Drawing.SystemColors.Control;
            this.stringDeleteButton.Image = global::GeostringsUI.Properties.Resources.remove;
            this.stringDeleteButton.Name = "stringDeleteButton";
            this.stringDeleteButton.RealMaximumSize = new System.Drawing.Size(10000, 24);
            this.stringDeleteButton.RealMinimumSize = new System.Drawing.Size(24, 24);
            this.toolTip.SetToolTip(this.stringDeleteButton, resources.GetString("stringDeleteButton.ToolTip"));
            this.stringDeleteButton.UseVisualStyleBackColor = true;
            this.stringDeleteButton.Click += new System.EventHandler(this.stringDeleteButton_Click);
            // 
            // stringAddButton
            // 
            resources.ApplyResources(this.stringAddButton, "stringAddButton");
            this.stringAddButton.BackColor = System.Drawing.SystemColors.Control;
            this.stringAddButton.Image = global::GeostringsUI.Properties.Resources.add;
            this.stringAddButton.Name = "stringAddButton";
            this.stringAddButton.RealMaximumSize = new System.Drawing.Size(10000, 24);
            this.stringAddButton.RealMinimumSize = new System.Drawing.Size(24, 24);
            this.toolTip.SetToolTip(this.stringAddButton, resources.GetString("stringAddButton.ToolTip"));
            this.stringAddButton.UseVisualStyleBackColor = true;
            this.stringAddButton.Click += new System.EventHandler(this.stringAddButton_Click);
            // 
            // stringImportFeaturesButton
            // 
            resources.ApplyResources(this.stringImportFeaturesButton, "stringImportFeaturesButton");
            this.stringImportFeaturesButton.BackColor = System.Drawing.SystemColors.Control;
            this.stringImportFeaturesButton.Image = global::GeostringsUI.Properties.Resources.importfeatures;
            this.stringImportFeaturesButton.Name = "stringImportFeaturesButton";
            this.stringImportFeaturesButton.RealMaximumSize = new System.Drawing.Size(10000, 24);
            this.stringImportFeaturesButton.RealMinimumSize = new System.Drawing.Size(24, 24);
            this.toolTip.SetToolTip(this.stringImportFeaturesButton, resources.GetString("stringImportFeaturesButton.ToolTip"));
            this.stringImportFeaturesButton.UseVisualStyleBackColor = true;
            this.stringImportFeaturesButton.Click += new System.EventHandler(this.stringImportFeaturesButton_Click);
            // 
            // coordinateSystemLabel
            // 
            this.coordinateSystemLabel.BuddyControl = this.coordinateSystemEdit;
            resources.ApplyResources(this.coordinateSystemLabel, "coordinateSystemLabel");
            this.coordinateSystemLabel.Name = "coordinateSystemLabel";
            // 
            // coordinateSystemEdit
            // 
            resources.ApplyResources(this.coordinateSystemEdit, "coordinateSystemEdit");
            this.coordinateSystemEdit.DefaultValue = "";
            this.coordinateSystemEdit.ErrorProviderBuddy = null;
            this.coordinateSystemEdit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.coordinateSystemEdit.Name = "coordinateSystemEdit";
            this.coordinateSystemEdit.ReadOnly = true;
            this.coordinateSystemEdit.UsePasswordChars = false;
            // 
            // coordinateSystemButton
            // 
            resources.ApplyResources(this.coordinateSystemButton, "coordinateSystemButton");
            this.coordinateSystemButton.BackColor = System.Drawing.SystemColors.Control;
            this.coordinateSystemButton.Name = "coordinateSystemButton";
            this.coordinateSystemButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.coordinateSystemButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.coordinateSystemButton.UseVisualStyleBackColor = true;
            this.coordinateSystemButton.Click += new System.EventHandler(this.coordinateSystemButton_Click);
            // 
            // DigitizationSettings
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.coordinateSystemButton);
            this.Controls.Add(this.coordinateSystemEdit);
            this.Controls.Add(this.coordinateSystemLabel);
            this.Controls.Add(this.stringFileBrowse);
            this.Controls.Add(this.stringEditButton);
            this.Controls.Add(this.featuresBox);
            this.Controls.Add(this.stringDeleteButton);
            this.Controls.Add(this.stringAddButton);
            this.Controls.Add(this.featuresLabel);
            this.Controls.Add(this.stringFileLabel);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.geoDatabaseBrowse);
            this.Controls.Add(this.stringImportFeaturesButton);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_newgeostring";
            this.Name = "DigitizationSettings";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
