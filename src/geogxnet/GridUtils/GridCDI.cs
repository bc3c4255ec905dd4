/*
 * Grids array channels of the current database into one grid per selected line, laid out as a flat
 * section, a crooked section that follows the line path, or a ribbon plot that also gets a relief
 * grid and a 3D plane. One of three entry methods sets the two mode flags and calls Run. Run
 * builds the form through InitializeForm and shows it when interactive, or loads the stored
 * settings in batch mode, and then calls Execute. InitializeForm locks the current database and
 * fills the channel combo boxes. Execute reuses that database handle, locks the chosen channels
 * read-only, turns each line's X/Y positions into horizontal section positions, grids through the
 * RANGRID settings and CRGRD.RunVV, and images the result into the named view. Dialog choices
 * persist through two INI components: btnOK_Click writes them to disk, and Run reloads them in
 * batch mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using System.IO;
using System.Collections.Generic;


namespace Ixritra.GX.GridUtils

{
    /// <summary>
    /// This class grids CDI database data as sections, ribbon plots or crooked sections.
    /// </summary>

    [TranslationAttribute("core", "GX/Grid")]

    public class GridCDI : BaseForm

    {
        /// <summary>
        /// Owns the two INI components, so Dispose releases them along with the form.
        /// </summary>
        private IContainer components;
        private Ixritra.GX.Controls.ButtonControl btnAdvanced;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.LabelControl m_lblData;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbData;
        private Ixritra.GX.Controls.LabelControl m_lblDepthArray;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbDepthArray;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlElevation;
        private Ixritra.GX.Controls.LabelControl m_lblElevation;
        private Ixritra.GX.Controls.LabelControl m_lblCS;
        private Ixritra.GX.Controls.EditRealControl m_CS;
        private PanelControl panelControl1;
        /// <summary>
        /// Holds the cell size and data channel under the GRIDCDI group; RefreshControl(s) and
        /// SyncDiskToMatchCurrentControls move values between those settings and the bound
        /// controls.
        /// </summary>
        private INI ini;
        /// <summary>
        /// Holds the depth array channel, elevation channel and depth sign flag under the CDI
        /// group.
        /// </summary>
        private INI iniCDI;
        /// <summary>
        /// Bound to the integer NEGATIVE_DEPTHS_DOWN setting. Execute reads Checked as
        /// bUseHeightsAsDepths: checked keeps depth signs as stored, unchecked negates them.
        /// </summary>
        private Ixritra.GX.Controls.CheckBoxControl checkBoxControlDepthsSign;

        // Unmanaged GXNET wrapper instance
        protected Ixritra.Desktop.GXNet.CGX_NET m_hGxNet;
        protected Ixritra.Desktop.GXNet.CEDB m_hEDB;					// Handle to the database edit
        protected GeoEngine.Core.GXNet.CDB m_hDB;						// Handle to the database
        /// <summary>
        /// Filled in InitializeForm with the database's array channels and used as the source list
        /// for both the data and the depth combo boxes.
        /// </summary>
        protected GeoEngine.Core.GXNet.CLST hDepthChanLST;					// LST of array channels
        /// <summary>
        /// Filled with the database's channel symbols; its combo box gets a blank first entry so
        /// that no elevation channel can be chosen.
        /// </summary>
        protected GeoEngine.Core.GXNet.CLST hElevationChanLST;					// LST of elevation channels
        /// <summary>
        /// Set by GridCDIRibbon; Execute copies it into bRibbonPlot and then also builds a relief
        /// grid and a 3D plane for each line.
        /// </summary>
        protected bool isRibbonPlot;							// TRUE if doing a ribbon plot
        /// <summary>
        /// Set by GridCDICrooked; InitializeForm and Execute then require the current map view to
        /// pass isCurrentSectionCrooked, and Execute takes distances along the line path.
        /// </summary>
        protected bool isCrookedSection;							// TRUE if a crooked section

        #region Designer
        /// <summary>
        /// Builds the controls and binds each input control to a named INI parameter: CELLSIZE and
        /// DATA under GRIDCDI, and NEGATIVE_DEPTHS_DOWN, DEPTH_ARRAY_CHAN and ELEVATION_CHAN under
        /// CDI. These bindings are how dialog values survive between runs and reach batch mode.
        /// </summary>
        private void InitializeComponent()

        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridCDI));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.m_CS = new Ixritra.GX.Controls.EditRealControl();
            this.m_cmbData = new Ixritra.GX.Controls.ComboBoxControl();
            this.checkBoxControlDepthsSign = new Ixritra.GX.Controls.CheckBoxControl();
            this.m_cmbDepthArray = new Ixritra.GX.Controls.ComboBoxControl();
            this.comboBoxControlElevation = new Ixritra.GX.Controls.ComboBoxControl();
            this.btnAdvanced = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblData = new Ixritra.GX.Controls.LabelControl();
            this.m_lblDepthArray = new Ixritra.GX.Controls.LabelControl();
            this.m_lblElevation = new Ixritra.GX.Controls.LabelControl();
            this.m_lblCS = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.iniCDI = new Ixritra.GX.Controls.INI(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_CS
            // 
            resources.ApplyResources(this.m_CS, "m_CS");
            this.m_CS.ButtonImage = null;
            this.m_CS.DefaultValue = -1E+32;
            this.m_CS.ErrorProviderBuddy = null;
            this.m_CS.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            this.m_CS.MaximumLength = 32767;
            this.m_CS.MaximumValue = -1E+32;
            this.m_CS.MinimumValue = -1E+32;
            this.m_CS.Name = "m_CS";
            this.m_CS.Required = false;
            // 
            // m_cmbData
            // 
            resources.ApplyResources(this.m_cmbData, "m_cmbData");
            this.m_cmbData.DataSource = null;
            this.m_cmbData.DefaultValue = "";
            this.m_cmbData.ErrorProviderBuddy = null;
            this.m_cmbData.Force = true;
            this.m_cmbData.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            this.m_cmbData.Name = "m_cmbData";
            this.m_cmbData.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_cmbData.Required = true;
            // 
            // checkBoxControlDepthsSign
            // 
            resources.ApplyResources(this.checkBoxControlDepthsSign, "checkBoxControlDepthsSign");
            this.checkBoxControlDepthsSign.ErrorProviderBuddy = null;
            this.checkBoxControlDepthsSign.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            this.checkBoxControlDepthsSign.MaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlDepthsSign.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlDepthsSign.Name = "checkBoxControlDepthsSign";
            this.checkBoxControlDepthsSign.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.checkBoxControlDepthsSign.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // m_cmbDepthArray
            // 
            resources.ApplyResources(this.m_cmbDepthArray, "m_cmbDepthArray");
            this.m_cmbDepthArray.DataSource = null;
            this.m_cmbDepthArray.DefaultValue = "Elevation";
            this.m_cmbDepthArray.ErrorProviderBuddy = null;
            this.m_cmbDepthArray.Force = true;
            this.m_cmbDepthArray.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            this.m_cmbDepthArray.Name = "m_cmbDepthArray";
            this.m_cmbDepthArray.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_cmbDepthArray.Required = true;
            // 
            // comboBoxControlElevation
            // 
            resources.ApplyResources(this.comboBoxControlElevation, "comboBoxControlElevation");
            this.comboBoxControlElevation.DataSource = null;
            this.comboBoxControlElevation.DefaultValue = "";
            this.comboBoxControlElevation.ErrorProviderBuddy = null;
            this.comboBoxControlElevation.Force = true;
            this.comboBoxControlElevation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
            this.comboBoxControlElevation.Name = "comboBoxControlElevation";
            this.comboBoxControlElevation.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // btnAdvanced
            // 
            resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
            this.btnAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdvanced.BuddyControl = null;
            this.btnAdvanced.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnAdvanced.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnAdvanced.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BuddyControl = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.BuddyControl = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // m_lblData
            // 
            this.m_lblData.BuddyControl = this.m_cmbData;
            resources.ApplyResources(this.m_lblData, "m_lblData");
            this.m_lblData.Name = "m_lblData";
            // 
            // m_lblDepthArray
            // 
            this.m_lblDepthArray.BuddyControl = this.m_cmbDepthArray;
            resources.ApplyResources(this.m_lblDepthArray, "m_lblDepthArray");
            this.m_lblDepthArray.Name = "m_lblDepthArray";
            // 
            // m_lblElevation
            // 
            this.m_lblElevation.BuddyControl = this.comboBoxControlElevation;
            resources.ApplyResources(this.m_lblElevation, "m_lblElevation");
            this.m_lblElevation.Name = "m_lblElevation";
            // 
            // m_lblCS
            // 
            this.m_lblCS.BuddyControl = this.m_CS;
            resources.ApplyResources(this.m_lblCS, "m_lblCS");
            this.m_lblCS.Name = "m_lblCS";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.btnAdvanced);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "GRIDCDI";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.m_CS;
            realParameter1.DefaultValue = -1E+32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELLSIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.m_cmbData;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "DATA";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // iniCDI
            // 
            this.iniCDI.ContainerControl = this;
            this.iniCDI.GroupName = "CDI";
            this.iniCDI.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.checkBoxControlDepthsSign;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NEGATIVE_DEPTHS_DOWN";
            this.iniCDI.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1};
            this.iniCDI.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter2.BuddyControl = this.m_cmbDepthArray;
            stringParameter2.DefaultValue = "Depth";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "DEPTH_ARRAY_CHAN";
            stringParameter3.BuddyControl = this.comboBoxControlElevation;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "ELEVATION_CHAN";
            this.iniCDI.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter2,
        stringParameter3};
            // 
            // GridCDI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBoxControlDepthsSign);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_CS);
            this.Controls.Add(this.m_lblCS);
            this.Controls.Add(this.m_lblElevation);
            this.Controls.Add(this.comboBoxControlElevation);
            this.Controls.Add(this.m_cmbDepthArray);
            this.Controls.Add(this.m_lblDepthArray);
            this.Controls.Add(this.m_cmbData);
            this.Controls.Add(this.m_lblData);
            this.HelpTopicID = "selrivan.Ixritra_GX_GridUtils_GridCDI";
            this.Name = "GridCDI";
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        ///
        public GridCDI()

        {
            // Leaves m_hGxNet null; Dispose checks for that before disposing it.
            InitializeComponent();
        }

        /// <summary>
        /// Construct from CGX_NET handle as integer.
        /// </summary>
        /// <param name="i">CGX_NET handle</param>
        public GridCDI(int i)

        {
            // Wraps the integer handle as an IntPtr before the controls are built; the wrapper is
            // released in Dispose.
            this.m_hGxNet = new Ixritra.Desktop.GXNet.CGX_NET((IntPtr)i);
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>

        protected override void Dispose(bool disposing)

        {
            // The wrapper is disposed and cleared whether or not disposing is true, since it wraps
            // a native handle rather than a managed component. Setting it to null keeps a second
            // Dispose call from disposing it again.
            lock (this)
            {
                if (this.m_hGxNet != null)
                {
                    this.m_hGxNet.Dispose();
                }
                this.m_hGxNet = null;
            }

            if (disposing)
            {
                // Releases the container, which holds the two INI components.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the GX form
        /// </summary>

        protected override void InitializeForm()

        {
            // Translation and the combo box fills happen between this call and
            // EndGrowFormDuringTranslation at the end of the method, so the form can grow to fit
            // them.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            Ixritra.Desktop.GXNet.CEMAP EMap = Ixritra.Desktop.GXNet.CEMAP.Current();
            // In crooked mode the tool aborts before any database lock is taken when the active
            // map view fails the orientation check.
            if (isCrookedSection)
            {
                if (!isCurrentSectionCrooked(EMap))
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(_("this method requires that the current view be a crooked section view."));
                }
            }

            // Initialize combo-boxes with DB options
            m_hEDB = Ixritra.Desktop.GXNet.CEDB.Current();//  Generate handles to database
            // Execute reads channels through this same m_hDB handle, which is why Run calls
            // InitializeForm before Execute.
            m_hDB = m_hEDB.Lock();

            hDepthChanLST = GeoEngine.Core.GXNet.CLST.Create(128);
            m_hDB.ArrayLST(hDepthChanLST);

            // Elevation channel is optional
            hElevationChanLST = GeoEngine.Core.GXNet.CLST.Create(128);
            m_hDB.SymbLST(hElevationChanLST, GeoEngine.Core.GXNet.Constant.DB_SYMB_CHAN);

            // The data and the depth combo boxes both draw from this list, and the tool aborts
            // when it has fewer than two entries, for example a database with a single array
            // channel.
            if (hDepthChanLST.iSize() < 2)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("At least two array channels are required in a CDI database."));
            }

            m_cmbData.Init(hDepthChanLST, GeoEngine.Core.GXNet.Constant.LST_ITEM_NAME);
            m_cmbDepthArray.Init(hDepthChanLST, GeoEngine.Core.GXNet.Constant.LST_ITEM_NAME);
            comboBoxControlElevation.Init(hElevationChanLST, GeoEngine.Core.GXNet.Constant.LST_ITEM_NAME);
            // The blank entry at index 0 lets the user choose no elevation channel; Execute treats
            // an empty name as no elevation correction.
            comboBoxControlElevation.Items.Insert(0, string.Empty);

            // Connect Controls
            ini.RefreshControl(m_cmbData);
            // These controls are refreshed from their stored settings only after Init has filled
            // their lists, so stored channel names are applied to populated combo boxes.
            iniCDI.RefreshControl(m_cmbDepthArray);
            iniCDI.RefreshControl(comboBoxControlElevation);

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Returns true only when the orientation read from the current view's projection equals 6.
        /// The map is locked while the view is read and unlocked in finally, and the view and
        /// projection are disposed even if a call throws.
        /// </summary>
        private bool isCurrentSectionCrooked(Ixritra.Desktop.GXNet.CEMAP EMap)
        {
            GeoEngine.Core.GXNet.CMAP map = null;
            GeoEngine.Core.GXNet.CMVIEW view = null;
            GeoEngine.Core.GXNet.CIPJ ipj = null;
            int iOrientation = 0;
            try
            {
                string sCurrentView = string.Empty;
                // The current view name is read first and then passed to CMVIEW.Create to open
                // that view read-only.
                EMap.IGetCurrentView(ref sCurrentView);

                map = EMap.Lock();
                view = GeoEngine.Core.GXNet.CMVIEW.Create(map, sCurrentView, GeoEngine.Core.GXNet.Constant.MVIEW_READ);
                ipj = GeoEngine.Core.GXNet.CIPJ.Create();
                view.GetIPJ(ipj);
                iOrientation = ipj.iGetOrientation();
            }
            finally
            {
                if (view != null) view.Dispose();
                EMap.UnLock();
                if (ipj != null) ipj.Dispose();
            }
            return iOrientation == 6;
        }

        /// <summary>
        /// Invoke GX from the GX Developer as a <c>GXNET</c> GX, using the current database and current map view. You are prompted for the current view if not already in a section view.
        /// </summary>

        [GeoEngine.Core.GXNet.CGXAttribute("")]

        public void GridCDISection()

        {
            // Flat section mode. Both flags are cleared before Run, so an earlier call on the same
            // instance cannot leave a mode set.
            Text = _("Section from a CDI Database");
            isCrookedSection = false;
            isRibbonPlot = false;
            Run();
        }

        /// <summary>
        /// Invoke GX from the GX Developer as a <c>GXNET</c> GX, using the current database.
        /// </summary>

        [GeoEngine.Core.GXNet.CGXAttribute("")]

        public void GridCDIRibbon()

        {
            // Ribbon mode: Execute builds a relief grid and a 3D plane for each line in addition
            // to the section grid.
            Text = _("Ribbon Plot from a CDI Database");
            isCrookedSection = false;
            isRibbonPlot = true;
            Run();
        }

        /// <summary>
        /// Invoke GX from the GX Developer as a <c>GXNET</c> GX, using the current database and current map view. You are prompted for the current view if not already in a crooked section view.
        /// </summary>

        [GeoEngine.Core.GXNet.CGXAttribute("")]

        public void GridCDICrooked()

        {
            // Crooked mode: the current view must pass isCurrentSectionCrooked both in
            // InitializeForm and again in Execute.
            Text = _("Crooked Grid from a CDI Database");
            isCrookedSection = true;
            isRibbonPlot = false;
            Run();
        }

        /// <summary>
        /// Display modal dialog box, executing using the current database.
        /// </summary>

        [GeoEngine.Core.GXNet.CGXAttribute("")]

        public void Run()

        {
            // Starts as OK so that batch mode, which never shows the dialog, goes straight on to
            // Execute.
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();

                // Interactive flat and ribbon runs need a current map that is a 3D view. Otherwise
                // a message is shown and Run returns without gridding. Crooked runs skip this
                // check because InitializeForm has already tested the view.
                if (GeoEngine.Core.GXNet.CSYS.iInteractive() == GeoEngine.Core.GXNet.Constant.TRUE)
                {
                    if (!isCrookedSection)
                    {
                        if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != GeoEngine.Core.GXNet.Constant.FALSE)
                        {
                            Ixritra.Desktop.GXNet.CEMAP EMap = Ixritra.Desktop.GXNet.CEMAP.Current();

                            if (EMap.iIs3DView() == GeoEngine.Core.GXNet.Constant.FALSE)
                            {
                                GeoEngine.Core.GXNet.CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                                return;
                            }
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                            return;
                        }
                    }

                    // Only OK continues to Execute; Cancel ends the run.
                    result = ShowDialog();
                }
                else
                {
                    // In batch mode the controls take their values from the stored INI settings,
                    // so Execute reads the last saved choices.
                    ini.RefreshControls();			// bind values to controls
                    iniCDI.RefreshControls();
                }
            }
            catch (System.ApplicationException gxe)
            {
                //  Cancel if the message is empty, else error
                if (gxe.Message.Length > 0) GeoEngine.Core.GXNet.CSYS.Abort(gxe.Message);
                else result = DialogResult.Cancel;
            }
            catch (System.Exception e)
            {
                // Any other failure during setup is aborted with its message inside a
                // GridCDI-specific text.
                GeoEngine.Core.GXNet.CSYS.Abort(string.Format(_("Failed to initialize the \"GridCDI\" GX ({0})"), e.Message));
            }

            // Execute runs only for OK. An exception from Execute with an empty message is dropped
            // without an abort, matching the cancel rule above.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception gxe)
                {
                    if (gxe.Message.Length > 0) GeoEngine.Core.GXNet.CSYS.Abort(gxe.Message);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)

        {
            try
            {
                // When validation fails, setting DialogResult to None overrides the button's OK
                // result, so the dialog stays open.
                if (!this.bValidateDialog())
                {
                    // do not allow dialog close
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Both INI groups are written only after validation passes, so a rejected dialog
                // leaves the stored settings unchanged.
                ini.SyncDiskToMatchCurrentControls();
                iniCDI.SyncDiskToMatchCurrentControls();
            }

            catch (System.Exception ex)
            {
                // The failure is shown to the user and the pending GX error is then cleared with
                // iClearErrAP.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
            }
        }

        private void btnAdvanced_Click(object sender, EventArgs e)

        {
            try
            {
                // When running RANGRID from multiple GXs, we must set the RUNMODE to 1 (non-interactive)
                // in addition to having the parent (this form) as the 'owner'.  If GXDEV is active, both
                // are required; otherwise, Rangrid keeps crashing back GXDEV.

                GeoEngine.Core.GXNet.CSYS.SetInt("RANGRID", "RUNMODE", 1);
                // Runs the RANGRID settings GX with this form as owner; Execute later sets RUNMODE
                // to 2 before its own calls.
                GeoEngine.Core.GXNet.CSYS.iRunGX(this, "rangrid.gx");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
            }
        }

        /// <summary>
        /// Grids every selected line. For each line it checks fiducials and lengths, adjusts depths
        /// for sign and elevation, and flattens the depth and data arrays into matching point
        /// lists. It then computes a horizontal position for each point in the chosen mode, grids
        /// the points through CRGRD.RunVV and images the result; ribbon mode also builds a relief
        /// grid and a plane. Channel locks and working vectors are released in finally.
        /// </summary>
        private void Execute()

        {
            string sName = "";
            string sLineValue = "";
            string sTableFile = "";
            string sGridPrefix = "";
            int iTracksRemoved = 0;
            int iLinesExecuted = 0;
            string sLinesExecuted = string.Empty;
            double rIPJOriginX = 0.0;
            double rIPJOriginY = 0.0;
            double rIPJAzimuth = 0.0;

            // NULLSYMB marks a channel that was not found or looked up; finally unlocks only the
            // symbols that differ from it.
            int hXChan = GeoEngine.Core.GXNet.Constant.NULLSYMB;
            int hYChan = GeoEngine.Core.GXNet.Constant.NULLSYMB;
            int hDepthChan = GeoEngine.Core.GXNet.Constant.NULLSYMB;
            int hDataChan = GeoEngine.Core.GXNet.Constant.NULLSYMB;
            int hElevChan = GeoEngine.Core.GXNet.Constant.NULLSYMB;

            CVV hVVLineXValues = null;
            CVV hVVLineYValues = null;
            CVV hVVToAddLineColumn = null;
            CVA hChanDepths = null;
            CVA hChanData = null;
            CVV hVVElevData = null;
            CVV hVVDistance = null;
            CVV hVVdeps = null;
            CVV hVVToAddLine = null;
            CVV hVVToAddLineColumnData = null;
            CVV hDepths = null;
            CVV hData = null;
            CVV hZs = null;

            CIPJ hLineIpj = null;
            CIPJ hGridIpj = null;

            try
            {
                // strGetName returns the selected channel name; an empty elevation name turns off
                // the elevation correction below.
                string sDepthChannel = this.m_cmbDepthArray.strGetName();
                string sDataChannel = this.m_cmbData.strGetName();
                string sElevChannel = this.comboBoxControlElevation.strGetName();
                bool bUseHeightsAsDepths = this.checkBoxControlDepthsSign.Checked;
                Ixritra.Desktop.GXNet.CEMAP EMap = Ixritra.Desktop.GXNet.CEMAP.Current();

                // sName is the view to draw into. It is the current crooked view, or the 3D view
                // name, which is saved to GRIDCDI/VIEW when interactive. In batch mode it is the
                // saved name, or "3D" when none is stored.
                if (isCrookedSection)
                {
                    // Checked again here because the active view may have changed while the dialog
                    // was open.
                    if (!isCurrentSectionCrooked(EMap))
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(_("this method requires that the current view be a crooked section view."));
                    }
                    EMap.IGetCurrentView(ref sName);
                }
                else
                {
                    if (GeoEngine.Core.GXNet.CSYS.iInteractive() != GeoEngine.Core.GXNet.Constant.FALSE)
                    {
                        EMap.IGet3DViewName(ref sName);
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDCDI", "VIEW", sName);
                    }
                    else
                    {
                        GeoEngine.Core.GXNet.CSYS.GtString("GRIDCDI", "VIEW", ref sName);
                        if (sName.Length == 0) sName = "3D";
                    }
                }

                bool bElevationChannel = true;
                if (sElevChannel.Length == 0) bElevationChannel = false;

                bool bRibbonPlot = isRibbonPlot;

                //  Channel symbol numbers...
                hDepthChan = m_hDB.FindChan(sDepthChannel);
                // Both channels are looked up before any lock is taken; a missing one aborts with
                // its name in the message.
                hDataChan = m_hDB.FindChan(sDataChannel);

                //  Points to be grid are on lines...
                if (hDepthChan == GeoEngine.Core.GXNet.Constant.NULLSYMB)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(string.Format(_("The specified depth channel \"{0}\" was not found in the current database."), sDepthChannel));
                }

                if (hDataChan == GeoEngine.Core.GXNet.Constant.NULLSYMB)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(string.Format(_("The specified data channel \"{0}\" was not found in the current database."), sDataChannel));
                }

                // Lock channels
                m_hDB.LockSymb(hDepthChan, GeoEngine.Core.GXNet.Constant.DB_LOCK_READONLY, GeoEngine.Core.GXNet.Constant.DB_WAIT_INFINITY);
                // Read-only locks with an infinite wait block until any conflicting lock on the
                // channel is released.
                m_hDB.LockSymb(hDataChan, GeoEngine.Core.GXNet.Constant.DB_LOCK_READONLY, GeoEngine.Core.GXNet.Constant.DB_WAIT_INFINITY);

                if (bElevationChannel)
                {
                    // An elevation name that is set but not found aborts, rather than gridding
                    // without elevation.
                    hElevChan = m_hDB.FindChan(sElevChannel);
                    if (hElevChan == GeoEngine.Core.GXNet.Constant.NULLSYMB)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(_("The specified elevation channel was not found in the current database."));
                    }
                    m_hDB.LockSymb(hElevChan, GeoEngine.Core.GXNet.Constant.DB_LOCK_READONLY, GeoEngine.Core.GXNet.Constant.DB_WAIT_INFINITY);
                }

                // Each depth element pairs with the data element in the same column, so the two
                // column counts must be equal; for example, 20 depth columns with 19 data columns
                // abort.
                int iChanArraySize = m_hDB.iGetChanArraySize(hDepthChan);
                if (m_hDB.iGetChanArraySize(hDataChan) != iChanArraySize)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(_("The depth and data channels do not have the same number of items (columns) per row."));
                }

                // Positions come from the database's current X and Y channels, not from a dialog
                // choice.
                hXChan = m_hDB.GetXYZChanSymb(GeoEngine.Core.GXNet.Constant.DB_CHAN_X);
                hYChan = m_hDB.GetXYZChanSymb(GeoEngine.Core.GXNet.Constant.DB_CHAN_Y);

                if (hXChan == GeoEngine.Core.GXNet.Constant.NULLSYMB)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(_("The current X channel was not found in the current database."));
                }

                if (hYChan == GeoEngine.Core.GXNet.Constant.NULLSYMB)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(_("The current Y channel was not found in the current database."));
                }

                // Lock channels
                m_hDB.LockSymb(hXChan, GeoEngine.Core.GXNet.Constant.DB_LOCK_READONLY, GeoEngine.Core.GXNet.Constant.DB_WAIT_INFINITY);
                m_hDB.LockSymb(hYChan, GeoEngine.Core.GXNet.Constant.DB_LOCK_READONLY, GeoEngine.Core.GXNet.Constant.DB_WAIT_INFINITY);

                // Use database file name for first part of grid file name...
                m_hDB.IGetName(GeoEngine.Core.GXNet.Constant.DB_NAME_FILE, ref sTableFile);

                // Strip off path...
                GeoEngine.Core.GXNet.CSTR.IFileNamePart(sTableFile, ref sGridPrefix, GeoEngine.Core.GXNet.Constant.STR_FILE_PART_NAME);

                // Datum/projection
                hLineIpj = GeoEngine.Core.GXNet.CIPJ.Create();
                m_hDB.GetIPJ(hXChan, hLineIpj);

                // hGridIpj is paired with hLineIpj through Copy before hLineIpj receives any
                // section or crooked view, and it is the projection used for the relief grid.
                hGridIpj = GeoEngine.Core.GXNet.CIPJ.Create();
                hLineIpj.Copy(hGridIpj);

                // Make sure that some lines are selected...
                GeoEngine.Core.GXNet.CLST LineLST = GeoEngine.Core.GXNet.CLST.Create((2 * GeoEngine.Core.GXNet.Constant.STR_DB_SYMBOL));
                // Only the lines selected in the database are gridded; an empty selection aborts.
                m_hDB.SelectedLineLST(LineLST);

                if (LineLST.iSize() == 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(_("No lines are selected in the current database."));
                }

                // Variants for line X and Y values and a working column
                hVVLineXValues = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hVVLineYValues = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hVVToAddLineColumn = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);

                // Variant arrays for depths and data
                hChanDepths = GeoEngine.Core.GXNet.CVA.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0, iChanArraySize);
                // Each CVA holds one row per fiducial and iChanArraySize columns.
                hChanData = GeoEngine.Core.GXNet.CVA.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0, iChanArraySize);

                // Variants to hold elevation, distance and grid positions
                hVVElevData = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hVVDistance = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hVVdeps = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);

                // Working variants
                hVVToAddLine = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hVVToAddLineColumnData = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hDepths = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hData = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);
                hZs = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);

                // A first pass builds the names for every line, so existing files can be reported
                // in one prompt before any gridding starts. The second loop reuses the names by
                // index.
                List<string> gridNameList = new List<string>();
                List<string> gridReliefNameList = new List<string>();
                List<string> existingGridsList = new List<string>();
                int iLines = LineLST.iSize();
                int iMapLine = GeoEngine.Core.GXNet.Constant.NULLSYMB;

                for (int i = 0; i < iLines; i++)
                {
                    LineLST.GtSymbItem(i, ref sLineValue, ref iMapLine);

                    // For a prefix survey, data channel Cond and line L10, the names are
                    // survey_Cond_L10.grd and survey_Cond_L10_Relief.grd. The names carry no
                    // folder, so File.Exists checks the process's current directory.
                    string sGridname = string.Format("{0}_{1}_{2}.grd", sGridPrefix, sDataChannel, sLineValue);
                    string sRelief = string.Format("{0}_{1}_{2}_Relief.grd", sGridPrefix, sDataChannel, sLineValue);
                    gridNameList.Add(sGridname);
                    gridReliefNameList.Add(sRelief);

                    if (File.Exists(sGridname))
                    {
                        existingGridsList.Add(sGridname);
                    }
                    // Relief grids count as existing only in ribbon mode, the only mode that
                    // writes them.
                    if (bRibbonPlot && File.Exists(sRelief))
                    {
                        existingGridsList.Add(sRelief);
                    }
                }

                // The overwrite prompt appears only when interactive, and batch runs overwrite
                // without asking. Answering No calls CSYS.Exit before any grid has been written.
                if ((existingGridsList.Count > 0) && (1 == GeoEngine.Core.GXNet.CSYS.iInteractive()))
                {
                    string sMessage = _("Overwrite the following grids?\r\n");
                    foreach (string sGridname in existingGridsList)
                    {
                        sMessage = string.Format("{0}\r\n{1}", sMessage, sGridname);
                    }
                    DialogResult res = MessageBox.Show(sMessage, _("Existing grids"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (System.Windows.Forms.DialogResult.No == res)
                    {
                        GeoEngine.Core.GXNet.CSYS.Exit();
                    }
                }

                // Progress is turned on here and turned off after the loop with Progress(0).
                GeoEngine.Core.GXNet.CSYS.Progress(1);
                GeoEngine.Core.GXNet.CSYS.ProgName(_("Gridding"), GeoEngine.Core.GXNet.Constant.TRUE);
                for (int iLine = 0; iLine < iLines; iLine++)
                {
                    // Uses the same list index as the naming pass, so gridNameList[iLine] belongs
                    // to this line.
                    LineLST.GtSymbItem(iLine, ref sLineValue, ref iMapLine);

                    GeoEngine.Core.GXNet.CSYS.Progress(1);
                    string display = string.Format(_("Gridding line {0}"), sLineValue);
                    GeoEngine.Core.GXNet.CSYS.ProgName(display, GeoEngine.Core.GXNet.Constant.FALSE);
                    GeoEngine.Core.GXNet.CSYS.ProgUpdateL(iLine, iLines);

                    // Check stop condition
                    if (GeoEngine.Core.GXNet.CSYS.iCheckStop() == GeoEngine.Core.GXNet.Constant.TRUE) { GeoEngine.Core.GXNet.CSYS.Cancel(); }

                    // Rows of the channels are matched by position in their vectors, so Y, depth
                    // and data must share the X channel's fiducial start and increment on this
                    // line. Any mismatch aborts, and elevation is held to the same rule when it is
                    // used.
                    double rStart = m_hDB.rGetFidStart(iMapLine, hXChan);
                    double rIncrement = m_hDB.rGetFidIncr(iMapLine, hXChan);

                    if (rStart != m_hDB.rGetFidStart(iMapLine, hYChan) ||
                        rStart != m_hDB.rGetFidStart(iMapLine, hDepthChan) ||
                        rStart != m_hDB.rGetFidStart(iMapLine, hDataChan))
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(_("Unable to grid data with differing fiducial start or increments."));
                    }
                    if (rIncrement != m_hDB.rGetFidIncr(iMapLine, hYChan) ||
                        rIncrement != m_hDB.rGetFidIncr(iMapLine, hDepthChan) ||
                        rIncrement != m_hDB.rGetFidIncr(iMapLine, hDataChan))
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(_("Unable to grid data with differing fiducial start or increments."));
                    }
                    if (bElevationChannel)
                    {
                        if ((rStart != m_hDB.rGetFidStart(iMapLine, hElevChan)) ||
                            (rIncrement != m_hDB.rGetFidIncr(iMapLine, hElevChan)))
                        {
                            GeoEngine.Core.GXNet.CSYS.Abort(_("Unable to grid data with differing fiducial start or increments."));
                        }
                    }

                    // Read required channels
                    m_hDB.GetChanVV(iMapLine, hXChan, hVVLineXValues);
                    m_hDB.GetChanVV(iMapLine, hYChan, hVVLineYValues);

                    // Depth and data are read as arrays: one row per fiducial and iChanArraySize
                    // columns.
                    m_hDB.GetChanVA(iMapLine, hDepthChan, hChanDepths);
                    m_hDB.GetChanVA(iMapLine, hDataChan, hChanData);

                    if (bElevationChannel)
                    {
                        m_hDB.GetChanVV(iMapLine, hElevChan, hVVElevData);
                    }

                    // Check for differing lengths?
                    int iDatumLength = hVVLineXValues.iLength();

                    // The X length is the reference, and Y, depth rows and data rows must all
                    // match it; for example, 500 X values with 499 depth rows abort.
                    if ((hVVLineYValues.iLength() != iDatumLength) || (hChanDepths.iLen() != iDatumLength) || (hChanData.iLen() != iDatumLength))
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(_("Error: Different data lengths found for X, Y, Depth or Data."));
                    }

                    if (bElevationChannel)
                    {
                        if (bElevationChannel && (hVVElevData.iLength() != iDatumLength))
                        {
                            GeoEngine.Core.GXNet.CSYS.Abort(_("Error: Different data lengths found for Data and Elevation."));
                        }
                    }

                    // Skipped entirely when the sign box is checked and there is no elevation
                    // channel, since the depths would pass through unchanged. Otherwise each
                    // column is negated when the box is unchecked, and then the elevation of its
                    // row is added. Example: a depth of 10 on a row with elevation 250 becomes -10
                    // + 250 = 240 when unchecked, or 10 + 250 = 260 when checked.
                    if (bElevationChannel || !bUseHeightsAsDepths)
                    {
                        //adjust the depth array columns by sign and elevation
                        for (int iArrayColumn = 0; iArrayColumn < iChanArraySize; iArrayColumn++)
                        {
                            hChanDepths.GetVV(iArrayColumn, GeoEngine.Core.GXNet.Constant.VA_COL, hVVToAddLine);  //get the column of this line from the depth array
                            if (!bUseHeightsAsDepths)
                            {
                                //if we dont do this, negative elevations are high (in the +ve sense).
                                //and positive elevations are deep (in the -ve sense).
                                hVVToAddLine.Trans(0, -1); //reverse the sign of the depths
                            }

                            if (bElevationChannel)
                            {
                                // The column sum is written into a separate vector, which then
                                // replaces the column in the array.
                                hVVToAddLine.Add(hVVElevData, hVVToAddLineColumnData);
                                hChanDepths.SetVV(iArrayColumn, GeoEngine.Core.GXNet.Constant.VA_COL, hVVToAddLineColumnData);     //add them all up, and then replace the column
                            }
                            else
                            {
                                hChanDepths.SetVV(iArrayColumn, GeoEngine.Core.GXNet.Constant.VA_COL, hVVToAddLine);     //replace the column
                            }
                        }
                    }

                    // Get VVs...
                    CVV hVVDepths = hChanDepths.GetFullVV();
                    // The position vectors below are built one row at a time, with iChanArraySize
                    // copies per row, to match the length of these flattened vectors. For example,
                    // 3 rows and 4 columns give 12 values in each of them.
                    CVV hVVData = hChanData.GetFullVV();
                    CVV hVV_Zs = GeoEngine.Core.GXNet.CVV.CreateExt(GeoEngine.Core.GXNet.Constant.GS_DOUBLE, 0);

                    // Strip out FID and grid...
                    if (isCrookedSection)
                    {
                        //  For crooked section, we need an orientation in the IPJ so that the
                        //  sense of "X" is based on the cumulative distance along the line as
                        //  defined by X and Y.
                        if (rStart == GeoEngine.Core.GXNet.Constant.rDUMMY)
                        {
                            // A dummy fiducial start or increment is replaced by 0 or 1, so the
                            // distance calculation gets usable values.
                            rStart = 0.0;
                        }
                        if (rIncrement == GeoEngine.Core.GXNet.Constant.rDUMMY)
                        {
                            rIncrement = 1.0;
                        }
                        // hVVDistance receives the cumulative distance along the X/Y path, and the
                        // same distances define the crooked section view set on hLineIpj.
                        Ixritra.Desktop.GXNet.CVVU.Distance(hVVLineXValues, hVVLineYValues, hVVDistance, rStart, rIncrement, rStart, rIncrement);
                        hLineIpj.SetCrookedSectionView(hVVDistance, hVVLineXValues, hVVLineYValues, 0);
                        // hVVdeps is rebuilt from empty for each line: one distance per row,
                        // repeated once for each array column.
                        hVVdeps.SetLen(0);

                        hVVToAddLine.SetLen(iChanArraySize);
                        for (int i = 0; i < iDatumLength; i++)
                        {
                            hVVToAddLine.FillReal(hVVDistance.rGetReal(i));
                            hVVdeps.Append(hVVToAddLine);
                        }
                    }
                    else
                    {
                        /*
                            *  For a section, we need to create an orientation and an azimuth
                            *  so that the cumulative distance can be calculated from the X and Y
                            *  positions.
                            */
                        double rXStart = hVVLineXValues.rGetReal(0);
                        double rXEnd = hVVLineXValues.rGetReal(iDatumLength - 1);
                        double rYStart = hVVLineYValues.rGetReal(0);
                        double rYEnd = hVVLineYValues.rGetReal(iDatumLength - 1);

                        // The section origin is the midpoint of the line's first and last
                        // positions. Only the end points are used, so the points between them do
                        // not affect the origin or the azimuth.
                        rIPJOriginX = 0.5 * (rXStart + rXEnd);
                        rIPJOriginY = 0.5 * (rYStart + rYEnd);

                        if (rXStart == rXEnd)
                        {
                            /*
                                *  Line runs along Y: copy hVVLineYValues to hVVDistance and set the
                                *  IPJ Y origin and azimuth to zero.
                                */
                            rIPJAzimuth = 0.0;
                            hVVDistance.Copy(hVVLineYValues);
                            rIPJOriginY = 0.0;		// this is important to avoid coordinate translation problems in the warp below.
                        }
                        else if (rYStart == rYEnd)
                        {
                            /*
                                    *  Line runs along X: copy hVVLineXValues to hVVDistance, set the
                                    *  IPJ X origin to zero and the azimuth to ninety degrees.
                                    */
                            rIPJAzimuth = 90.0;
                            hVVDistance.Copy(hVVLineXValues);
                            rIPJOriginX = 0.0;		// this is important to avoid coordinate translation problems in the warp below.
                        }
                        else
                        {
                            /*
                                *  General case, compute the azimuth of the section.
                                */
                            rIPJAzimuth = GeoEngine.Core.GXNet.CMATH.rArcTan2(rXEnd - rXStart, rYEnd - rYStart);

                            /*
                                *  Convert the azimuth to degrees
                                */
                            rIPJAzimuth = (rIPJAzimuth * 180.0) / GeoEngine.Core.GXNet.CMATH.rArcCos(-1.0);
                        }

                        // Example for the general case: from (0,0) to (100,100) both differences
                        // are 100, rArcTan2 gives pi/4, and dividing by rArcCos(-1), which is pi,
                        // after multiplying by 180 gives 45 degrees. The same origin and azimuth
                        // are reused later for the ribbon plane.
                        hLineIpj.SetSectionView(rIPJOriginX, rIPJOriginY, 0.0, rIPJAzimuth, 0.0);

                        // The warp input is copies of X and Y with Z set to zero. After
                        // ConvertOrientationWarpVV, hDepths is read as the along-section position
                        // and hZs as the Z value for each row.
                        hDepths.Copy(hVVLineXValues);
                        hData.Copy(hVVLineYValues);
                        hZs.SetLen(hVVLineXValues.iLength());		// this will hold the warped positions in Z.
                        hZs.FillReal(0.0);

                        hLineIpj.ConvertOrientationWarpVV(hDepths, hData, hZs, 0);

                        // The backtrack count returned here feeds the final message. RemoveDummy3
                        // then drops dummy entries from hDepths, hData and hZs together so the
                        // three vectors stay aligned, and a line with nothing left aborts.
                        int iBackTracks = Ixritra.Desktop.GXNet.CVVU.iDummyBackTracks(hDepths);
                        if (iBackTracks > 0)
                        {
                            /*
                            *  Remove the back-tracking locations from the warped positions.
                            */
                            Ixritra.Desktop.GXNet.CVVU.RemoveDummy3(hDepths, hData, hZs);

                            if (hDepths.iLength() == 0)
                            {
                                string exceptionMessage = string.Format(_("Unable to make a ribbon plot from line {0}.  All values were dummied when removing backtracks."), sLineValue);
                                GeoEngine.Core.GXNet.CSYS.Abort(exceptionMessage);
                            }

                            // Only lines that had backtracks are counted. Their names are joined
                            // with commas for the final message; for example, L1 and then L2 give
                            // "L1, L2".
                            iTracksRemoved += iBackTracks;
                            if (iLinesExecuted == 0)
                            {
                                sLinesExecuted = sLineValue;
                            }
                            else
                            {
                                sLinesExecuted = string.Format("{0}, {1}", sLinesExecuted, sLineValue);
                            }
                            iLinesExecuted++;
                        }

                        // Both flat position vectors restart empty for each line. Each row's
                        // warped position and its Z are repeated iChanArraySize times to match the
                        // flattened arrays.
                        hVVdeps.SetLen(0);
                        hVV_Zs.SetLen(0);
                        hVVToAddLineColumn.SetLen(iChanArraySize);

                        for (int i = 0; i < iDatumLength; i++)
                        {
                            hVVToAddLineColumn.FillReal(hDepths.rGetReal(i));
                            hVVdeps.Append(hVVToAddLineColumn);
                            hVVToAddLineColumn.FillReal(hZs.rGetReal(i));
                            hVV_Zs.Append(hVVToAddLineColumn);
                        }
                    }

                    // Grid names come from the first pass, taken by the same index.
                    string sRangGrid = gridNameList[iLine];
                    string sRangRelief = gridReliefNameList[iLine];

                    // A dummy cell size sends an empty CS setting to RANGRID; otherwise the
                    // entered size is sent.
                    double rgridcs = this.m_CS.dGetValue();
                    // The RANGRID settings are written before rangrid.gx runs, and RunVV then
                    // grids the points into the section grid using the same control file name.
                    GeoEngine.Core.GXNet.CSYS.SetInt("RANGRID", "RUNMODE", 2);
                    GeoEngine.Core.GXNet.CSYS.SetString("RANGRID", "CONTROL_FILE", "GridCDI_Rangrid.ctl");
                    if (rgridcs == GeoEngine.Core.GXNet.Constant.rDUMMY)
                    {
                        GeoEngine.Core.GXNet.CSYS.SetString("RANGRID", "CS", "");
                    }
                    else
                    {
                        GeoEngine.Core.GXNet.CSYS.SetReal("RANGRID", "CS", rgridcs);
                    }
                    GeoEngine.Core.GXNet.CSYS.iRunGX(this, "rangrid.gx");

                    // hVVdeps gives the horizontal positions, hVVDepths the vertical positions
                    // from the adjusted depths, and hVVData the values. hLineIpj carries the
                    // section or crooked view that was set above.
                    Ixritra.Desktop.GXNet.CRGRD.RunVV(hVVdeps, hVVDepths, hVVData, hLineIpj, "GridCDI_Rangrid.ctl", sRangGrid);

                    if (bRibbonPlot)
                    {
                        /*
                            *  Build a regular set of positions from the statistics of the section grid
                            *  and grid the warped Z values onto them.
                            */
                        int iGridType = 0;
                        int iNX = 0;
                        int iNY = 0;
                        int iKX = 0;
                        double rDX = 0.0;
                        double rDY = 0.0;
                        double rX0 = 0.0;
                        double rY0 = 0.0;
                        double rRotation = 0.0;
                        double rBase = 0.0;
                        double rMult = 0.0;

                        GeoEngine.Core.GXNet.CIMU.GridStat(sRangGrid, ref iGridType, ref iNX, ref iNY, ref rDX, ref rDY, ref iKX, ref rX0, ref rY0, ref rRotation, ref rBase, ref rMult);

                        // The relief rows span twice the section grid's Y extent, starting half an
                        // extent below its origin. Example: iNY 50, rDY 2 and rY0 0 give a length
                        // of 100 and a start of -50. With 11 columns the step is 20, so the rows
                        // fall at -50, -30, and so on up to 150.
                        double rLineLength = iNY * rDY;
                        double rLineStart = rY0 + 0.5 * rLineLength;
                        double rGridStart = rLineStart - rLineLength;

                        rDY = (double)2.0 * rLineLength / (double)(iChanArraySize - 1);

                        // Use row-values as grid positions...
                        hVVLineYValues.SetLen(iChanArraySize);

                        // hVVLineYValues is reused as the row-position template, since this line's
                        // Y values are no longer needed at this point.
                        for (int i = 0; i < iChanArraySize; i++)
                        {
                            hVVLineYValues.SetReal(i, rGridStart + (double)i * rDY);
                        }

                        // hVVDepths and hVV_Zs are overwritten here. Every row now gets the same
                        // iChanArraySize positions and its single warped Z repeated as the value,
                        // paired with the unchanged horizontal positions in hVVdeps.
                        hVVDepths.SetLen(0);            //  row positions
                        hVV_Zs.SetLen(0);               //  warped Z values
                        hVVToAddLineColumn.SetLen(iChanArraySize);

                        for (int j = 0; j < iDatumLength; j++)
                        {
                            hVVToAddLineColumn.Copy(hVVLineYValues);
                            hVVDepths.Append(hVVToAddLineColumn);
                            hVVToAddLineColumn.FillReal(hZs.rGetReal(j));
                            hVV_Zs.Append(hVVToAddLineColumn);
                        }

                        // The relief grid uses hGridIpj rather than hLineIpj, which carries the
                        // section view.
                        Ixritra.Desktop.GXNet.CRGRD.RunVV(hVVdeps, hVVDepths, hVV_Zs, hGridIpj, "GridCDI_Rangrid.ctl", sRangRelief);
                    }

                    // Interactivity is saved so that each GX call below, forced to run
                    // non-interactively, can restore it.
                    int iInteractiveSav = GeoEngine.Core.GXNet.CSYS.iInteractive();
                    // gridimg3d runs for every flat section line but only for the first ribbon
                    // line, and never for crooked sections.
                    if (!isCrookedSection && (!bRibbonPlot || 0 == iLine))
                    {
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG3D", "GRID", sRangGrid);
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG3D", "VIEW", sName);
                        // only image the contour surface the first time through if we are doing a ribbon plot since afterwards, we create a relief grid
                        if (bRibbonPlot)
                        {
                            GeoEngine.Core.GXNet.CSYS.SetInt("GRIDIMG3D", "DO_NOT_PLOT_GRIDS", 1);
                        }
                        GeoEngine.Core.GXNet.CSYS.SetInteractive(0);
                        GeoEngine.Core.GXNet.CSYS.iRunGX(this, "gridimg3d.gx");
                        GeoEngine.Core.GXNet.CSYS.SetInteractive(iInteractiveSav);
                    }

                    // If doing a RIBBON PLOT create a separate 3-D GRID PLANE for the relief image plot...
                    if (bRibbonPlot)
                    {
                        string planeName = "";
                        // The plane is named after the section grid's file name part, so a rerun
                        // on the same line replaces that plane instead of adding another one.
                        GeoEngine.Core.GXNet.CSTR.IFileNamePart(sRangGrid, ref planeName, GeoEngine.Core.GXNet.Constant.STR_FILE_PART_NAME);

                        GeoEngine.Core.GXNet.CMAP map = EMap.Lock();
                        // Opens the target view for writing; a view that is not 3D aborts.
                        GeoEngine.Core.GXNet.CMVIEW view = GeoEngine.Core.GXNet.CMVIEW.Create(map, sName, GeoEngine.Core.GXNet.Constant.MVIEW_WRITEOLD);

                        if (view.iIsView3D() == GeoEngine.Core.GXNet.Constant.FALSE)
                        {
                            GeoEngine.Core.GXNet.CSYS.Abort(string.Format(_("Importing to 3D View '{0}' but it is not a 3D view"), sName));
                        }

                        // Make sure that this plane does not already exist...
                        int iPlaneNum = view.iFindPlane(planeName);

                        if (iPlaneNum != -1)
                        {
                            view.DeletePlane(iPlaneNum, GeoEngine.Core.GXNet.Constant.TRUE);
                        }

                        iPlaneNum = view.iCreatePlane(planeName);

                        // Uses rIPJAzimuth minus 90 and this line's section origin, so the plane
                        // follows this line's orientation, with the relief grid as its surface.
                        view.SetPlaneEquation(iPlaneNum, -90.0, 0.0, rIPJAzimuth - 90.0, rIPJOriginX, rIPJOriginY, 0.0, 1.0, 1.0, 1.0);
                        view.SetPlaneSurface(iPlaneNum, sRangRelief);
                        view.SetPlaneSurfInfo(iPlaneNum, 2, 0.0, 1.0, GeoEngine.Core.GXNet.Constant.rMIN, GeoEngine.Core.GXNet.Constant.rMAX);
                        view.Dispose();

                        // The map's Data class is pointed at the target view and its Plane class
                        // at the new plane while gridimg1 runs, and Data is restored afterwards.
                        // The map is unlocked around the GX call and locked again for the restore.
                        string dataOrigClass = string.Empty;
                        map.IGetClassName("Data", ref dataOrigClass);
                        map.SetClassName("Data", sName);
                        map.SetClassName("Plane", planeName);
                        EMap.UnLock();

                        // gridimg1 runs non-interactively, and the saved interactivity is restored
                        // right after it.
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "NEW", "0");	// use same map as before
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "GRID", sRangGrid);
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "COLOR", "");	// use same colour map as for contour image
                        GeoEngine.Core.GXNet.CSYS.SetInteractive(0);
                        GeoEngine.Core.GXNet.CSYS.iRunGX(this, "gridimg1.gx");
                        GeoEngine.Core.GXNet.CSYS.SetInteractive(iInteractiveSav);

                        // Restore original data class name
                        map = EMap.Lock();
                        map.SetClassName("Data", dataOrigClass);
                        EMap.UnLock();
                    }
                    else if (isCrookedSection)
                    {
                        // Image section grid into map
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "NEW", "0");	// use same map as before
                        // Crooked sections image the section grid directly through gridimg1,
                        // without a 3D plane.
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "GRID", sRangGrid);
                        GeoEngine.Core.GXNet.CSYS.SetString("GRIDIMG1", "COLOR", "");	// use same colour map as for contour image
                        GeoEngine.Core.GXNet.CSYS.SetInteractive(0);
                        GeoEngine.Core.GXNet.CSYS.iRunGX(this, "gridimg1.gx");
                        GeoEngine.Core.GXNet.CSYS.SetInteractive(iInteractiveSav);
                    }
                }

                // The backtrack summary is shown only when interactive; its singular or plural
                // wording depends on how many lines had backtracks.
                if (iTracksRemoved > 0 && GeoEngine.Core.GXNet.CSYS.iInteractive() == 1)
                {
                    string sMessage;
                    if (iLinesExecuted == 1)
                    {
                        sMessage = string.Format(_("A total of {0} back-tracking locations were removed for line {1}."), iTracksRemoved, sLinesExecuted);
                    }
                    else
                    {
                        sMessage = string.Format(_("A total of {0} back-tracking locations were removed for lines {1}."), iTracksRemoved, sLinesExecuted);
                    }
                    GeoEngine.Core.GXNet.CSYS.DisplayMessage(_("Ribbon Plot"), sMessage);
                }

                GeoEngine.Core.GXNet.CSYS.Progress(0);
            }
            finally
            {
                /*
                    * Unlock the channels
                    */
                if (hXChan != GeoEngine.Core.GXNet.Constant.NULLSYMB) m_hDB.UnLockSymb(hXChan);
                // Each channel is unlocked only if its symbol was set, which covers runs that
                // stopped partway through the lookups.
                if (hYChan != GeoEngine.Core.GXNet.Constant.NULLSYMB) m_hDB.UnLockSymb(hYChan);
                if (hDepthChan != GeoEngine.Core.GXNet.Constant.NULLSYMB) m_hDB.UnLockSymb(hDepthChan);
                if (hDataChan != GeoEngine.Core.GXNet.Constant.NULLSYMB) m_hDB.UnLockSymb(hDataChan);
                if (hElevChan != GeoEngine.Core.GXNet.Constant.NULLSYMB) m_hDB.UnLockSymb(hElevChan);

                // Working vectors and projections are disposed whether gridding finished or
                // failed.
                if (hVVLineXValues != null) hVVLineXValues.Dispose();
                if (hVVLineYValues != null) hVVLineYValues.Dispose();
                if (hVVToAddLineColumn != null) hVVToAddLineColumn.Dispose();
                if (hChanDepths != null) hChanDepths.Dispose();
                if (hChanData != null) hChanData.Dispose();
                if (hVVElevData != null) hVVElevData.Dispose();
                if (hVVDistance != null) hVVDistance.Dispose();
                if (hVVdeps != null) hVVdeps.Dispose();
                if (hVVToAddLine != null) hVVToAddLine.Dispose();
                if (hVVToAddLineColumnData != null) hVVToAddLineColumnData.Dispose();
                if (hDepths != null) hDepths.Dispose();
                if (hData != null) hData.Dispose();
                if (hZs != null) hZs.Dispose();

                if (hLineIpj != null) hLineIpj.Dispose();
                if (hGridIpj != null) hGridIpj.Dispose();
            }
        }

    }
}
