/*
 * Lets the user pick a geostring file and a feature in it, or a geodatabase when launched through
 * StartForFGDB. It checks that the feature exists and has shapes, then loads the string data into
 * the current 3D view if it is not already there, and sets the WIREFRAMING START_WIREFRAMING value
 * to 1. Start runs InitializeForm, which clears that value and cancels when an interactive session
 * is not in a 3D view. Start then shows the dialog, or refreshes the controls from stored settings
 * when not interactive, and calls StartWireframing on OK. The m_bFGDB flag selects the source
 * control, the open call and the help topic throughout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GeoEngine.Core.GXNet;

using Ixritra.Core;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using Ixritra.Map;
using Ixritra.GUI.SWIG;

namespace Ixritra.GX.Wireframing
{
    [Translation("core", "GX/Wireframing")]
    public class Wireframing : BaseForm
    {
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.LabelControl labelControlGeostring;
        private Ixritra.GX.Controls.FileEditControl fileEditControlGeostring;
        private Ixritra.GX.Controls.LabelControl labelControlFeature;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlFeature;

        ///<summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keeps the WIREFRAMING settings in step with the controls: STRINGFILE with the file edit,
        /// FEATURE with the combo box, and START_WIREFRAMING with no control.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;

        private Ixritra.GX.Controls.GeoDatabaseEditControl stringFGDBBox;
        /// <summary>
        /// Only StartForFGDB sets this, and it does so before Start. While false, the path comes
        /// from fileEditControlGeostring and is opened with OpenRead or OpenReadWrite. While true,
        /// it comes from stringFGDBBox and is opened with ArcOpen.
        /// </summary>
        private bool m_bFGDB = false;

        public Wireframing()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Passes the native pointer to BaseForm; the designer setup is the same as for the
        /// parameterless constructor.
        /// </summary>
        public Wireframing(IntPtr pGeo) :
        base(pGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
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

        /// <summary>
        /// Translation runs between the grow calls so that the form can widen for longer translated
        /// text. The START_WIREFRAMING value is then reset to 0, so only a successful
        /// StartWireframing leaves it at 1.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();
            EndGrowFormDuringTranslation();

            // Clear any cancel from last call
            CSYS.SetInt("WIREFRAMING", "START_WIREFRAMING", 0);

            // Start calls this method, and StartForFGDB has already set m_bFGDB, so the help topic
            // matches the mode.
            if (m_bFGDB)
                HelpTopicID = "geogxnet.START_WIREFRAMING_FGDB";
            else
                HelpTopicID = "geogxnet.START_WIREFRAMING";

            //ensure we are only working from the 3d viewer
            if (CSYS.iInteractive() == 1)
            {
                // Stays false when there is no current map, so an interactive run with no open map
                // is cancelled like one outside a 3D view.
                bool in3DView = false;
                if (CEMAP.iHaveCurrent() == 1)
                {
                    CEMAP temap = CEMAP.Current();
                    in3DView = (temap.iIs3DView() == 1);
                }
                if (!in3DView)
                {
                    CSYS.DisplayMessage(this.Text, _("This GX only works from within the 3D viewer"));
                    CSYS.Cancel();
                }
            }

        }

        /// <summary>
        /// Feature checks run only if base validation passes, so a failed base check never opens
        /// the source. There are two failures: a name that resolves to a GUID DoesFeatureExist
        /// rejects, or a feature without shapes. Each error is appended to strINIError and is shown
        /// on the combo box only when bUseErrorProvider is set.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bRet = false;

            if (bRet)
            {
                string strFile = m_bFGDB ? stringFGDBBox.CurrentValue() : fileEditControlGeostring.strFilePath();
                // Opened read-only here and disposed as soon as the checks end.
                Ixritra.Core.IGeoString geostring = m_bFGDB ? GeoString.ArcOpen(strFile) : GeoString.OpenRead(strFile);
                using (geostring)
                {
                    string strFeatureName = comboBoxControlFeature.strGetName();
                    System.Guid guid = geostring.GetFeatureGuidOrNullIfNotExists(strFeatureName);
                    if (!geostring.DoesFeatureExist(guid))
                    {
                        bRet = false;
                        string err = string.Format(_("Feature '{0}' does not exist."), strFeatureName);
                        if (bUseErrorProvider)
                            this.ControlErrorProvider.SetError(comboBoxControlFeature, err);
                        strINIError += comboBoxControlFeature.FormatINIErrorString(err);
                    }
                    else
                    {
                        if (!geostring.FeatureHasShapes(guid))
                        {
                            bRet = false;
                            string err = string.Format(_("Feature '{0}' has no interpretations and therefore cannot be wireframed."), strFeatureName);
                            if (bUseErrorProvider)
                                this.ControlErrorProvider.SetError(comboBoxControlFeature, err);
                            strINIError += comboBoxControlFeature.FormatINIErrorString(err);
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Swaps the file edit for the geodatabase control and points the label at it. It fills the
        /// control from the saved STRINGFGDB value, then runs the normal Start path with m_bFGDB
        /// already true.
        /// </summary>
        [CGXAttribute("")]
        public void StartForFGDB()
        {
            m_bFGDB = true;
            stringFGDBBox.Enabled = true;
            stringFGDBBox.Visible = true;
            labelControlGeostring.Text = _("Geodatabase to wireframe:");
            labelControlGeostring.BuddyControl = stringFGDBBox;
            fileEditControlGeostring.Visible = false;
            fileEditControlGeostring.Enabled = false;
            // Set db text from ini 
            string strgdb = string.Empty;
            CSYS.GtString("WIREFRAMING", "STRINGFGDB", ref strgdb);
            stringFGDBBox.SetCurrentValue(strgdb);
            Start();
        }

        [CGXAttribute("")]
        public void Start()
        {
            // Starts as OK, so a non-interactive run goes on to StartWireframing once the controls
            // are refreshed from stored settings.
            DialogResult dr = DialogResult.OK;
            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                {
                    dr = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (System.ApplicationException ex)
            {
                // An ApplicationException with an empty message counts as a cancel; one with text
                // aborts the GX with that text.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dr = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other failure aborts with the message wrapped by CreateGXFailureMessage.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    StartWireframing();
                }
                catch (Exception ex)
                {
                    // Exceptions with an empty message are ignored here, and the GX ends without
                    // aborting.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        /// <summary>
        /// Validates again without the error provider, because the non-interactive path never goes
        /// through the OK button. All collected errors abort at once.
        /// </summary>
        private void StartWireframing()
        {
            string strErr = string.Empty;
            if (!bValidateDialog(ref strErr, false))
                CSYS.Abort(strErr);

            CEMAP temap = null;
            CMAP hmap = null;
            try
            {
                string strFile = m_bFGDB ? stringFGDBBox.CurrentValue() : fileEditControlGeostring.strFilePath();

                // Start from the active 3D view
                temap = CEMAP.Current();

                // Get the name of the active 3d view
                string strView3D = string.Empty;
                temap.IGet3DViewName(ref strView3D);

                // Lock the map
                hmap = temap.Lock();

                // Opens a view on the locked map under the 3D view's name, then turns its handle
                // into an IMapView for the geostring utilities.
                using (CMVIEW hmview = CMVIEW.Create(hmap, strView3D, 2))
                {
                    IntPtr pMapView = InternalUtils.pGetInternalGXXPointer(CGXNETCore.GetGeoGXHandle(), hmview.Handle);
                    using (IMapView mapView = MapView.Create(pMapView))
                    {
                        // In file mode the string is opened read-write here, unlike the read-only
                        // open during validation.
                        using (IGeoString geos = m_bFGDB ? GeoString.ArcOpen(strFile) : GeoString.OpenReadWrite(strFile))
                        {
                            using (IGeoStringUtilities geosU = GeoStringUtilities.Create(geos))
                            {
                                // Skips loading when the string file is already shown in this
                                // view, so it is not displayed twice.
                                if (!geosU.IsStringFileLoadedInMVIEW(mapView))
                                    geosU.DisplayIn3D(mapView);
                            }
                        }
                    }
                }

                // Reached only if the display step threw nothing. A failure skips both the flag
                // and the saved geodatabase location.
                CSYS.SetInt("WIREFRAMING", "START_WIREFRAMING", 1);
                if (m_bFGDB)
                    CSYS.SetString("WIREFRAMING", "STRINGFGDB", strFile);
            }
            catch (Exception ex)
            {
                // Failures here are shown in a message box instead of aborting, so the finally
                // block still unlocks the map.
                ExceptionMethods.DisplayMessageException(this.Handle, _("Unable to start wireframing"), _("Start wireframing"), ex);
            }
            finally
            {
                // We need to do this because if DESYNCH on the map is called from GX.Console, 
                // the ExitAction won't be allowed to run becauase of the lock (and the locked menus will remain)
                if (!object.ReferenceEquals(temap, null))
                {
                    // Unlocks only while the map is still locked; the locked map handle is
                    // disposed separately afterwards.
                    if (temap.iIsLocked() == 1)
                        temap.UnLock();
                }
                if ((hmap != null))
                    hmap.Dispose();
            }
        }

        /// <summary>
        /// The OK button carries DialogResult OK. Setting None on failed validation keeps the
        /// dialog open, and a passing dialog writes the control values to the WIREFRAMING settings.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clears the pending error after it is shown, so the user can correct the input
                // and press OK again.
                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            };
        }

        /// <summary>
        /// Does nothing when the combo box is empty. It selects the saved FEATURE value only if
        /// that feature exists in this geostring, and otherwise falls back to the first item.
        /// </summary>
        private void SetSelectedFeature(Ixritra.Core.IGeoString geostring)
        {
            bool selected = false;

            if (comboBoxControlFeature.Items.Count > 0)
            {
                if (CSYS.iExistString("WIREFRAMING", "FEATURE") != 0)
                {
                    string strTmp = string.Empty;
                    CSYS.GtString("WIREFRAMING", "FEATURE", ref strTmp);

                    System.Guid guid = geostring.GetFeatureGuidOrNullIfNotExists(strTmp);
                    if (geostring.DoesFeatureExist(guid))
                    {
                        selected = true;
                        comboBoxControlFeature.SetName(strTmp);
                    }
                }

                if (!selected)
                    comboBoxControlFeature.SelectedIndex = 0;
            }
        }

        private void UpdateFeatureComboBox()
        {
            // Clearing first means a path that fails the check below leaves an empty list, which
            // the Required combo box then flags.
            comboBoxControlFeature.Items.Clear();

            string strFile = m_bFGDB ? stringFGDBBox.CurrentValue() : fileEditControlGeostring.strFilePath();

            // A geodatabase is a directory and a geostring is a file. For example, a folder path
            // typed into file mode fails File.Exists and loads no features.
            bool validFile = m_bFGDB ? System.IO.Directory.Exists(strFile) : System.IO.File.Exists(strFile);

            if (validFile)
            {
                Ixritra.Core.IGeoString geostring = m_bFGDB ? GeoString.ArcOpen(strFile) : GeoString.OpenRead(strFile);
                using (geostring)
                {

                    System.Collections.Generic.List<string> featureNames = geostring.GetFeatureNames();

                    foreach (string s in featureNames)
                    {
                        comboBoxControlFeature.AddItem(s, s);
                    }
                    if (comboBoxControlFeature.Items.Count > 0)
                        comboBoxControlFeature.UpdateDropDownWidth();

                    SetSelectedFeature(geostring);

                }
            }
        }

        private void fileEditControlGeostring_FileTextChanged(object sender, EventArgs e)
        {
            UpdateFeatureComboBox();
        }

        private void stringFGDBBox_GeodatabaseLocationChanged(object sender, System.EventArgs e)
        {
            UpdateFeatureComboBox();
        }

        /// <summary>
        /// The geodatabase location has no INI parameter here; StartForFGDB and StartWireframing
        /// read and write STRINGFGDB directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wireframing));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            this.fileEditControlGeostring = new Ixritra.GX.Controls.FileEditControl();
            this.comboBoxControlFeature = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControlGeostring = new Ixritra.GX.Controls.LabelControl();
            this.labelControlFeature = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.stringFGDBBox = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileEditControlGeostring
            // 
            resources.ApplyResources(this.fileEditControlGeostring, "fileEditControlGeostring");
            this.fileEditControlGeostring.ErrorProviderBuddy = null;
            this.fileEditControlGeostring.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.GeostringFiles};
            this.fileEditControlGeostring.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.All;
            this.fileEditControlGeostring.Name = "fileEditControlGeostring";
            this.fileEditControlGeostring.FileTextChanged += new System.EventHandler(this.fileEditControlGeostring_FileTextChanged);
            // 
            // comboBoxControlFeature
            // 
            this.comboBoxControlFeature.DataSource = null;
            this.comboBoxControlFeature.DefaultValue = "";
            this.comboBoxControlFeature.ErrorProviderBuddy = null;
            resources.ApplyResources(this.comboBoxControlFeature, "comboBoxControlFeature");
            this.comboBoxControlFeature.Force = true;
            this.comboBoxControlFeature.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.All;
            this.comboBoxControlFeature.Name = "comboBoxControlFeature";
            this.comboBoxControlFeature.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.comboBoxControlFeature.Required = true;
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
            this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelControlGeostring
            // 
            this.labelControlGeostring.BuddyControl = this.fileEditControlGeostring;
            resources.ApplyResources(this.labelControlGeostring, "labelControlGeostring");
            this.labelControlGeostring.Name = "labelControlGeostring";
            // 
            // labelControlFeature
            // 
            this.labelControlFeature.BuddyControl = this.comboBoxControlFeature;
            resources.ApplyResources(this.labelControlFeature, "labelControlFeature");
            this.labelControlFeature.Name = "labelControlFeature";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "WIREFRAMING";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = null;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "START_WIREFRAMING";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileEditControlGeostring;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "STRINGFILE";
            stringParameter2.BuddyControl = this.comboBoxControlFeature;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "FEATURE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
            // 
            // stringFGDBBox
            // 
            resources.ApplyResources(this.stringFGDBBox, "stringFGDBBox");
            this.stringFGDBBox.ErrorProviderBuddy = null;
            this.stringFGDBBox.GeodatabaseLocation = "";
            this.stringFGDBBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.All;
            this.stringFGDBBox.Name = "stringFGDBBox";
            this.stringFGDBBox.GeodatabaseLocationChanged += new System.EventHandler(this.stringFGDBBox_GeodatabaseLocationChanged);
            // 
            // Wireframing
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.comboBoxControlFeature);
            this.Controls.Add(this.fileEditControlGeostring);
            this.Controls.Add(this.labelControlFeature);
            this.Controls.Add(this.labelControlGeostring);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.stringFGDBBox);
            this.HelpTopicID = "geogxnet.START_WIREFRAMING";
            this.Name = "Wireframing";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
