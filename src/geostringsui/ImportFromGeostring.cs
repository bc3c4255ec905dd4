/*
 * Shows a dialog for choosing a geostring file and a file geodatabase, checks both, then passes
 * the pair to a native routine. Run initializes the form, then either shows it modally or, when
 * not interactive, refreshes the controls through the INI component. Either way, an OK result
 * leads to Execute. bValidateDialog runs the base checks, then the geostring file checks, then the
 * geodatabase checks, and each stage runs only if every earlier one passed. Each failure sets a
 * message on its control and appends it to the INI error string. The OK handler saves control
 * values to the INI only after validation succeeds.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GSC = GeoEngine.Core.GXNet.CSYS;

using Ixritra.Core;
using System.Text.RegularExpressions;

namespace GeostringsUI
{
    [Translation("core", "Geostrings")]
    public partial class ImportFromGeostring : BaseForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelControl m_panelButtons;
        private ButtonControl okButton;
        private ButtonControl m_btnCancel;
        private LabelControl geostringFileLabel;
        private FileEditControl geostringFileBox;
        /// <summary>
        /// Persists to the GEOSTRINGS_IMPORTFROMGEOSTRINGFILE group, with string parameter
        /// GEOSTRING_FILE bound to geostringFileBox and STRINGFGDB_FILE bound to stringFGDBBox.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private LabelControl stringFGDBLabel;
        private GeoDatabaseEditControl stringFGDBBox;

        #region Controls
        public ImportFromGeostring()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public ImportFromGeostring(IntPtr pGeo) : base(pGeo) { InitializeComponent(); }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Initialize form.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation and base initialization run between the start and end grow calls.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            EndGrowFormDuringTranslation();

            var stringFGDBPath = string.Empty;
            // Reads the stored geodatabase path from the same group and key the INI component
            // uses. If nothing is stored, the box is set to an empty string.
            GSC.GtString(@"GEOSTRINGS_IMPORTFROMGEOSTRINGFILE",  @"STRINGFGDB_FILE",  ref( stringFGDBPath));
            stringFGDBBox.SetCurrentValue(stringFGDBPath);
        }

        /// <summary>
        /// Validate the dialog.
        /// </summary>
        /// <param name="bUseErrorProvider">true to use the error provider on the control.</param>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            var bDialogValid = true;

            // Once a stage fails, later stages are skipped, so only the first failing group of
            // checks reports errors.
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bDialogValid = false;

            if (bDialogValid)
                ValidateGeostringFile(ref strINIError, ref bDialogValid);

            if (bDialogValid)
                ValidateStringFGDB(ref strINIError, ref bDialogValid);
                
            return bDialogValid;
        }

        private void ValidateGeostringFile(ref string strINIError, ref bool bValid)
        {
            // Clears any earlier error first, so a corrected file no longer shows a stale message.
            ControlErrorProvider.SetError(geostringFileBox, string.Empty);

            var filePath = geostringFileBox.strFilePath();
            // Opening the file is the validity test: null means it could not be read. A successful
            // handle is disposed at once.
            var geoString = GeoString.OpenRead(filePath);
            if (geoString == null)
            {
                bValid = false;
                var error = @_ ("Geostring file is invalid.");
                ControlErrorProvider.SetError(geostringFileBox, error);
                strINIError = strINIError + geostringFileBox.FormatINIErrorString(error);
            }
            else
            {
                geoString.Dispose();
            }
        }
        
        private void ValidateStringFGDB(ref string strINIError, ref bool bValid)
        {
            var sFGDB = stringFGDBBox.CurrentValue();
            // The extension comparison ignores case. For example, "C:\data\lines" becomes
            // "C:\data\lines.gdb", while "x.GDB" is left unchanged. The new value is written back
            // to the box, so Execute reads the path with the extension.
            if (string.Compare(Path.GetExtension(sFGDB), _n(".gdb"), true) != 0)
    		{
                sFGDB = string.Format("{0}{1}", sFGDB, _n(".gdb"));
                stringFGDBBox.SetCurrentValue(sFGDB);
            }

            if (IsFGDBLocked(sFGDB))
            {
                bValid = false;
                var error = @_("This Geodatabase exists and cannot be overwritten because it is locked.");
                ControlErrorProvider.SetError(stringFGDBBox, error);
                strINIError = strINIError + stringFGDBBox.FormatINIErrorString(error);
            }
            else
            {
                var regex = new Regex(_n(@"^[a-zA-Z0-9_]*$"));
                // The name is rejected only if the regex fails and the native check also returns
                // 0. For example, "my_gdb" passes on the regex alone, while "my gdb" depends on
                // the native check. An empty name matches, because the pattern allows zero
                // characters.
                if (!regex.IsMatch(Path.GetFileNameWithoutExtension(sFGDB)) && Ixritra.Desktop.GXNet.CARCDH.iIsValidFGDBFileName (sFGDB) == 0)
                {
                    bValid = false;
                    var error = @_("This Geodatabase name is not valid.");
                    ControlErrorProvider.SetError(stringFGDBBox, error);
                    strINIError = strINIError + stringFGDBBox.FormatINIErrorString (error);
                }
            }

            // The file is opened again here to check its feature names. The loop breaks at the
            // first bad name, so the error is added once.
            if (bValid)
            {
                var filePath = geostringFileBox.strFilePath();
                var geoString = GeoString.OpenRead(filePath);
                if (geoString != null)
                {
                    var featureNames = geoString.GetFeatureNames();
                    var regex = new Regex(_n(@"^[a-zA-Z0-9_]*$"));
                    foreach (var name in featureNames)
                    {
                        if (!regex.IsMatch(name) && Ixritra.Desktop.GXNet.CARCDH.iIsValidFeatureClassName (name) == 0)
                        {
                            bValid = false;
                            var error = @_("Geostring file contains one or more features with spaces/symbols considered invalid for feature class names.");
                            ControlErrorProvider.SetError(geostringFileBox, error);
                            strINIError = strINIError + geostringFileBox.FormatINIErrorString(error);
                            break;
                        }
                    }

                    geoString.Dispose();
                }
                else
                {
                    bValid = false;
                    var error = @_("Geostring file is invalid.");
                    ControlErrorProvider.SetError(geostringFileBox, error);
                    strINIError = strINIError + geostringFileBox.FormatINIErrorString(error);
                }
            }

            // Overwriting is confirmed only in interactive mode. Without interaction, an existing
            // unlocked geodatabase is accepted silently. Answering No fails validation without
            // setting any error message.
            if (bValid && Directory.Exists(sFGDB) && GSC.iInteractive() != 0)
            {
                bValid = DialogResult.Yes == MessageBox.Show(string.Format(@_("Overwrite {0}?"), sFGDB), @_("Overwrite File"), 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Returns true only when fgdb is an existing directory holding at least one file matching
        /// *.lock at its top level.
        /// </summary>
        private bool IsFGDBLocked(string fgdb)
        {
            var ret = false;
            if (Directory.Exists(fgdb))
            {
                var dirInfo = new DirectoryInfo(fgdb);
                var lockFile = dirInfo.GetFiles(_n("*.lock"));
                ret = lockFile.Length > 0;
            }
            return ret;
        }

        [GeoEngine.Core.GXNet.CGX("")]
        public void Run()
        {
            // Starts as OK so that the non-interactive path goes straight on to Execute.
            var dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();
                if (GSC.iInteractive() != 0)
                {
                    dlgResult = ShowModalDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException ae)
            {
                // An ApplicationException with an empty message counts as a cancel and skips
                // Execute. One with a message is passed to GSC.Abort.
                if (ae.Message.Length > 0)
                    GSC.Abort(ae.Message);
                else
                {
                    dlgResult = DialogResult.Cancel;
                }

            }
            catch (Exception e1)
            {
                GSC.Abort(CreateGXFailureMessage(e1.Message));
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e1)
                {
                    // A failure with a message aborts when not interactive and is shown in a
                    // message box when interactive; both cases set DialogResult to Abort. A
                    // failure with an empty message sets DialogResult to Cancel.
                    if (e1.Message.Length > 0)
                    {
                        if (GSC.iInteractive() == 0)
                        {
                            GSC.Abort(e1.Message);
                        }
                        else
                        {
                            MessageBox.Show(e1.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        DialogResult = DialogResult.Abort;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }
        
        private void Execute()
        {
            var geostringFile = geostringFileBox.strFilePath();
            var fgdb = stringFGDBBox.CurrentValue();

            // Shows progress with one update to 100 before the native call, then turns progress
            // off.
            GSC.Progress(1);
            GSC.ProgName(string.Format(@_("Opening {0}..."), Path.GetFileName(fgdb)), 1);
            GSC.ProgUpdate(100);
            // Both paths are joined with a '|' into one argument, for example
            // "a.geostring|C:\data\lines.gdb".
            Ixritra.Desktop.GXNet.CARCDH.SetStringFileGDB($"{geostringFile}|{fgdb}");
            GSC.Progress(0);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // okButton's DialogResult is OK, so DialogResult is reset to None here to keep the
                // dialog open after a failed check.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Writes control values to the INI only after every check has passed.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception e1)
            {
                if (e1.Message.Length > 0)
                {
                    MessageBox.Show(e1.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                GSC.iClearErrAP();
                // On any exception the dialog also stays open, so the user can correct the input
                // and retry.
                DialogResult = DialogResult.None;
            }
        }

        #region CODE GENERATED IN DESIGNER
        /// <summary>
        /// Binds each string parameter of the INI component to its edit box, and wires okButton's
        /// Click event to m_btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFromGeostring));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.geostringFileBox = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.okButton = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.geostringFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.stringFGDBBox = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.stringFGDBLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // geostringFileBox
            // 
            resources.ApplyResources(this.geostringFileBox, "geostringFileBox");
            this.geostringFileBox.ErrorProviderBuddy = null;
            this.geostringFileBox.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.file_must_exist;
            this.geostringFileBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
            Ixritra.GX.Controls.Helpers.FileFilters.GxGeostringFile};
            this.geostringFileBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.grow_parent_uses_all_controls;
            this.geostringFileBox.Name = "geostringFileBox";
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.okButton);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackColor = System.Drawing.SystemColors.Control;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.grow_parent_uses_all_controls;
            this.okButton.MaximumSize = new System.Drawing.Size(1000, 23);
            this.okButton.MinimumSize = new System.Drawing.Size(20, 23);
            this.okButton.Name = "okButton";
            this.okButton.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.okButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.grow_parent_uses_all_controls;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // geostringFileLabel
            // 
            this.geostringFileLabel.BuddyControl = this.geostringFileBox;
            resources.ApplyResources(this.geostringFileLabel, "geostringFileLabel");
            this.geostringFileLabel.Name = "geostringFileLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GEOSTRINGS_IMPORTFROMGEOSTRINGFILE";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.geostringFileBox;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GEOSTRING_FILE";
            stringParameter2.BuddyControl = this.stringFGDBBox;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "STRINGFGDB_FILE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // stringFGDBBox
            // 
            this.stringFGDBBox.AllowGeodatabaseCreation = true;
            resources.ApplyResources(this.stringFGDBBox, "stringFGDBBox");
            this.stringFGDBBox.ErrorProviderBuddy = null;
            this.stringFGDBBox.GeodatabaseLocation = "";
            this.stringFGDBBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.grow_parent_uses_all_controls;
            this.stringFGDBBox.Name = "stringFGDBBox";
            // 
            // stringFGDBLabel
            // 
            this.stringFGDBLabel.BuddyControl = this.stringFGDBBox;
            resources.ApplyResources(this.stringFGDBLabel, "stringFGDBLabel");
            this.stringFGDBLabel.Name = "stringFGDBLabel";
            // 
            // ImportFromGeostring
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.stringFGDBLabel);
            this.Controls.Add(this.stringFGDBBox);
            this.Controls.Add(this.geostringFileBox);
            this.Controls.Add(this.geostringFileLabel);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_importfromgeostring";
            this.Name = "ImportFromGeostring";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
