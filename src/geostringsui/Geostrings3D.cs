/*
 * Shows a dialog, or runs without one, that opens a geostring file or an Interpretations
 * Geodatabase and displays it in the current map's 3D view. RunForFGDB switches the form to
 * geodatabase mode and then calls Run; called directly, Run stays in geostring-file mode. Run
 * initializes the form, which also cancels interactive runs with no 3D view. It then shows the
 * dialog, or skips it in direct or scripted runs, and on OK calls Execute. Execute locks the map,
 * builds a map view and hands it to the opened geostring for 3D display.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Core;
using Ixritra.Desktop.GXNet;
using Ixritra.Map;

namespace GeostringsUI
{
    /// <summary>
    /// GXF Dialog.
    /// </summary>
    [Translation("core", "Geostrings")]
    public class Geostrings3D : BaseForm
    {
        #region Private 

        /// <summary>
        /// Set only by RunForFGDB; it picks the input control, the help topic, the opener (ArcOpen
        /// or OpenRead) and whether the chosen path is saved back afterwards.
        /// </summary>
        private bool m_bFGDB;

        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl okButton;
        private ButtonControl m_btnCancel;
        private LabelControl fileLabel;
        private FileEditControl fileBox;
		private Ixritra.GX.Controls.INI ini;
        private GeoDatabaseEditControl stringFGDBBox;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Geostrings3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create the dialog.
        /// </summary>
        /// <param name="pGeo">Pointer to a gx environment structure.</param>
        public Geostrings3D(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form initialization.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            TranslateControls();

            base.InitializeForm();

            EndGrowFormDuringTranslation();
            // The designer sets the file-mode topic, so this only changes it once RunForFGDB has
            // set the flag.
            if (m_bFGDB)
            {
                HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_addgeostring_fgdb";
            }
            else
            {
                HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_addgeostring";
            }

            // watch for no 3d view when run interactivle 
            if (CSYS.iInteractive() == 1)
            {
                // Stays false when no map is current, so a run with no open map gets the same
                // message as a 2D map.
                bool bIs3DMap = false;

                if (CEMAP.iHaveCurrent() == 1)
                {
                    CEMAP map = CEMAP.Current();
                    bIs3DMap = map.iIs3DView() == 1;
                }

                if (!bIs3DMap)
                {
                    // Only interactive runs are checked; scripted runs skip this and read the view
                    // name from settings in Execute.
                    CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                    CSYS.Cancel();
                }
            }
        }

        #endregion

        [CGXAttribute("")]
        public void RunForFGDB()
        {
            // Must be set before Run, because InitializeForm and Execute both branch on it.
            m_bFGDB = true;
            Text = _("Add Interpretations Geodatabase to 3D");
            stringFGDBBox.Enabled = true;
            stringFGDBBox.Visible = true;
            fileLabel.Text = _("Geodatabase:");
            fileLabel.BuddyControl = stringFGDBBox;
            fileBox.Visible = false;
            fileBox.Enabled = false;
            string sStringFile = string.Empty;
            // Restores the geodatabase saved by the last successful geodatabase run; Execute
            // writes the same setting after display succeeds.
            CSYS.GtString("GEOSTRINGS_ADDTO3D", "STRINGFGDB", ref sStringFile);
            stringFGDBBox.SetCurrentValue(sStringFile);
            Run();
        }

        #region Call Entry

        /// <summary>
        /// Run interactive as a dialog or directly.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Direct mode needs DISPLAY_DIRECT to exist and be non-zero; a missing setting counts
            // as dialog mode.
            bool bRunDirect = false;

            if (CSYS.iExistInt("GEOSTRINGS_ADDTO3D", "DISPLAY_DIRECT") != 0)
            {
                bRunDirect = CSYS.iGetInt("GEOSTRINGS_ADDTO3D", "DISPLAY_DIRECT") != 0;
            }

            DialogResult dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();

                // With no dialog, dlgResult stays OK, so Execute runs with whatever the controls
                // hold.
                if (!bRunDirect && CSYS.iInteractive() != 0)
                {
                    dlgResult = ShowDialog();
                }
                else
                {
                    // Replaces user input: the ini component refreshes the controls, including
                    // fileBox, which is tied to its FILENAME parameter.
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message ends the run quietly as a cancel;
                // any other message aborts.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    dlgResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // Cancel from the dialog or from an empty-message ApplicationException skips Execute.
            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // Execute rethrows only in scripted runs, so here an empty message becomes
                    // Cancel and any other message gives Abort.
                    if (ex.Message.Length > 0)
                    {
                        if (CSYS.iInteractive() == 0)
                        {
                            CSYS.Abort(ex.Message);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        #endregion

        #region Methods

        private void Execute()
        {
            CEMAP map = null;
            CMAP cMap = null;

            try
            {
                map = CEMAP.Current();
                // Execute holds the lock for the whole display; the finally block unlocks it and
                // disposes cMap on every path, including failure.
                cMap = map.Lock();

                // get the current view on the map used as the 3d view
                string sViewName = (m_bFGDB ? stringFGDBBox.CurrentValue() : fileBox.strFilePath());
                string sMapViewName = string.Empty;
                // Interactive runs use the map's own 3D view; scripted runs take its name from the
                // 3DVIEW setting.
                if (CSYS.iInteractive() != 0)
                {
                    map.IGet3DViewName(ref sMapViewName);
                }
                else
                {
                    CSYS.GtString("GEOSTRINGS_ADDTO3D", "3DVIEW", ref sMapViewName);
                }

                // The four objects are disposed in reverse order once display returns or throws.
                using (CMVIEW cMView = CMVIEW.Create(cMap, sMapViewName, 2/*MVIEW_RW*/))
                using (IMapView mapView = Helpers.CreateMapViewFromCMVIEW(CGXNETCore.GetGeoGXHandle(), cMView.Handle))
                using (IGeoString geoString = (m_bFGDB ? GeoString.ArcOpen(sViewName) : GeoString.OpenRead(sViewName)))
                using (IGeoStringUtilities geoStringUtilities = GeoStringUtilities.Create(geoString))
                {
                    geoStringUtilities.DisplayIn3D(mapView);
                }

                if(m_bFGDB)
                {
                    // Saved only after DisplayIn3D succeeds, so a failed geodatabase is not
                    // offered next time.
                    CSYS.SetString("GEOSTRINGS_ADDTO3D", "STRINGFGDB", sViewName);
                }
            }
            catch (Exception exx)
            {
                // Scripted runs pass the error on to Run, which aborts. Interactive runs show the
                // error here, so Run treats the call as finished.
                if (CSYS.iInteractive() == 0)
                {
                    throw;
                }

                ExceptionMethods.DisplayMessageException(
                    Handle, this._("Unable to load Geostring file"), this._("Loading Geostring file"), exx);
            }
            finally
            {
                // Checking the lock state avoids unlocking a map that Lock never locked, for
                // example when Lock threw.
                if (map != null && map.iIsLocked() == 1)
                {
                    map.UnLock();
                }

                if (cMap != null)
                {
                    cMap.Dispose();
                }
            }
        }

        #endregion

        #region Events

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting None stops the OK button's own DialogResult from closing the form, so
                // the user can correct the input.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Stores the control values through the ini component before the dialog closes
                // with OK.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex_)
            {
                if (ex_.Message.Length > 0)
                    MessageBox.Show(ex_.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Clears pending errors so a failed save does not leave them behind while the
                // dialog stays open.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Geostrings3D));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.fileBox = new Ixritra.GX.Controls.FileEditControl();
            this.stringFGDBBox = new Ixritra.GX.Controls.GeoDatabaseEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.okButton = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.fileLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileBox
            // 
            resources.ApplyResources(this.fileBox, "fileBox");
            this.fileBox.ErrorProviderBuddy = null;
            this.fileBox.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.MustExist;
            this.fileBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Geostrings};
            this.fileBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OpposingParent;
            this.fileBox.Name = "fileBox";
            // 
            // stringFGDBBox
            // 
            resources.ApplyResources(this.stringFGDBBox, "stringFGDBBox");
            this.stringFGDBBox.ErrorProviderBuddy = null;
            this.stringFGDBBox.GeodatabaseLocation = "";
            this.stringFGDBBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OpposingParent;
            this.stringFGDBBox.Name = "stringFGDBBox";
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
            this.okButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OpposingParent;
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
            this.m_btnCancel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.OpposingParent;
            this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // fileLabel
            // 
            this.fileLabel.BuddyControl = this.fileBox;
            resources.ApplyResources(this.fileLabel, "fileLabel");
            this.fileLabel.Name = "fileLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GEOSTRINGS_ADDTO3D";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.fileBox;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILENAME";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // Geostrings3D
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.fileBox);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.stringFGDBBox);
            this.HelpTopicID = "GeostringsUI.ixritra_gx_wireframe_addgeostring";
            this.Name = "Geostrings3D";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
