/*
 * Displays a voxel file in the current map's 3D view, either through a dialog or directly from
 * stored V3DVOX settings. RunGX sets displayVoxelToMap and checks that a 3D view is available. It
 * then shows the dialog, or refreshes the controls from the ini settings, and calls Execute once
 * the result is OK. Execute validates the input and checks for valid items. It then builds a
 * thematic or coloured voxel display, adds it to the view as a new group and applies optional
 * hiding and transparency. The displayVoxelToMap flag decides whether failures are rethrown to the
 * caller or ended through CSYS.Abort.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;
using System.ComponentModel;
using Ixritra.GX.GridUtils;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Form whose voxel, zone, colour, reverse and contour controls are bound by the ini component
    /// to the V3DVOX parameter group, so values entered in the dialog and values stored for
    /// scripted runs share one place.
    /// </summary>
    [TranslationAttribute("core", "GX/Voxel")]
    public class DispVoxGrid : BaseForm
    {
        /// <summary>
        /// Set by RunGX before InitializeForm runs. It switches the dialog title, locks the voxel
        /// field, and makes RunGX rethrow exceptions instead of calling CSYS.Abort.
        /// </summary>
        protected bool displayVoxelToMap;
        /// <summary>
        /// Assigned only in InitializeForm, which runs only on the interactive path. On the
        /// scripted path it keeps its default of false, so the vector-voxel check in
        /// bValidateDialog is skipped.
        /// </summary>
        bool m_bArcGIS;
        private IContainer components;
        private Ixritra.GX.Controls.LabelControl labelVoxel;
        private Ixritra.GX.Controls.LabelControl labelZone;
        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        private Ixritra.GX.Controls.FileEditControl m_sVoxel;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbZone;
        private Ixritra.GX.Controls.ColorZoneEditControl colorZones;
        private Ixritra.GX.Controls.CheckBoxControl reverse;
        private Ixritra.GX.Controls.LabelControl zoneFileLabel;
        private Ixritra.GX.Controls.LabelControl contourLabel;
        private Ixritra.GX.Controls.EditRealControl contourInterval;
        private Ixritra.GX.Controls.INI ini;
        private ToolTip toolTip;

        public DispVoxGrid()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        public DispVoxGrid(IntPtr pGeo) : base (pGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components!=null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        protected override void InitializeForm()
        {
            // Controls are translated before base initialization, and the form may grow to fit the
            // translated text until EndGrowFormDuringTranslation below.
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            base.InitializeForm();
            // The second argument is the value that Execute parses into the zone number passed to
            // CVOXD.Create; the list order differs from the numeric order.
            this.m_cmbZone.AddItem(this._("Default"), "0");
            this.m_cmbZone.AddItem(this._("Histogram equalization"), "3");
            this.m_cmbZone.AddItem(this._("Normal distribution"), "2");
            this.m_cmbZone.AddItem(this._("Linear"), "1");
		    this.m_cmbZone.AddItem(this._("Log-Linear"), "5");

            // Must run after base.InitializeForm so the ini-derived colour default is written into
            // the zone control last.
            this.SetColorTableControlDefault();

            if (this.displayVoxelToMap)
            {
                this.Text = this._("Display Voxel in Map");
                // When called to display into a map, the voxel path comes from stored settings, so
                // the field is shown but cannot be edited.
                this.m_sVoxel.Enabled = false;    
            }
            this.EndGrowFormDuringTranslation();

            m_bArcGIS = GXUtilities.bIsArcGIS();
            if (m_bArcGIS)
            {
                // Replaces the designer filter list, which also allows any file, with voxel files
                // only.
                this.m_sVoxel.Filters = new FileFilters[] {FileFilters.VoxelFiles};
            }
            
        }
        
        public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
        {
            Boolean bReturn = true;
            //
            // Validate controls on server
            //
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bReturn = false;
            }

            if (bReturn && m_bArcGIS)
            {
                // Clears any error left from an earlier attempt, so a corrected path does not keep
                // showing a stale message.
                ControlErrorProvider.SetError(this.m_sVoxel, string.Empty);
                string file = m_sVoxel.strFilePath();
                if (!string.IsNullOrEmpty(file))
                {
                    string ext = Path.GetExtension(file);                    
                    // The comparison ignores case, so ".IXRITRA_VECTORVOXEL" is rejected as well;
                    // the message is also appended to strINIError for callers that report errors
                    // as text.
                    if (string.Compare(ext, TranslateForm._n(".ixritra_vectorvoxel"),true) == 0)
                    {
                        string strError = this._("Vector voxels are not supported.");     
                        bReturn = false;
                        ControlErrorProvider.SetError(this.m_sVoxel, strError);
                        strINIError += this.m_sVoxel.FormatINIErrorString(strError);                        
                    }
                }
            }
            return (bReturn);
        }

        /// <summary>
        /// Check if voxel contains at least 1 valid item
        /// </summary>
        bool hasValidItems()
        {
            // Opens the voxel a second time just to compute statistics, and reports whether the
            // statistic at index 0 is above zero. The finally block ends the progress display and
            // disposes both handles even if Create or CalcStats throws.
            CVOX hVOX = null;
            CST hST = null;
            try
            {
                CSYS.Progress(1);
                CSYS.ProgName(String.Format(this._("Validating items in {0}"), Path.GetFileName(this.m_sVoxel.strFilePath())), 1);

                hVOX = CVOX.Create(this.m_sVoxel.strFilePath());
                hST = CST.Create();
                hVOX.CalcStats(hST);

                return hST.rGetInfo(0) > 0.0;
            }
            finally
            {
                CSYS.Progress(0);
                if (hST != null)
                {
                    hST.Dispose();
                }
                if (hVOX != null)
                {
                    hVOX.Dispose();
                }
            }
        }

        /// <summary>
        /// Set ColorTable control to default defined by COLOR in the ini file
        /// or from colour.tbl if colour is empty string
        /// </summary>
        void SetColorTableControlDefault()
        {
            string strColorTbl = "";
            CSYS.GtString(TranslateForm._n("V3DVOX"), TranslateForm._n("COLOR"), ref strColorTbl);
            strColorTbl = DispVoxGrid.GetDefaultColorTableFileName(strColorTbl);
            this.colorZones.ZoneFile = strColorTbl;
        }

        /// <summary>
        /// Only an empty name triggers the global lookup, because &amp;&amp; stops at a non-empty
        /// name. For example, "" becomes "colour.tbl" when IiGlobal reports 1, and "rainbow.tbl" is
        /// returned unchanged.
        /// </summary>
        private static string GetDefaultColorTableFileName(string strColor)
        {
            if (strColor.Length == 0 && CSYS.IiGlobal(TranslateForm._n("MONTAJ.DEFAULT_COLOUR"), ref strColor) == 1)
                strColor = TranslateForm._n("colour.tbl");
            return strColor;
        }

        public void RunGX(Boolean bDisplayVoxelToMap)
        {
            // Starts as OK so the scripted path, which never shows the dialog, still reaches
            // Execute.
            DialogResult dr = System.Windows.Forms.DialogResult.OK;
            this.displayVoxelToMap = bDisplayVoxelToMap;

            try
            {
                bool bPresumeInteractive = false;
                // A non-zero V3DVOX.DISPLAY_DIRECT skips both the 3D-view check and the dialog,
                // and goes straight to the stored settings.
                if (CSYS.iExistInt(TranslateForm._n("V3DVOX"), TranslateForm._n("DISPLAY_DIRECT")) != 0)
                {
                    bPresumeInteractive =
                        (CSYS.iGetInt(TranslateForm._n("V3DVOX"), TranslateForm._n("DISPLAY_DIRECT")) != 0);
                }
                // Having no current map and having a current map that is not a 3D view both end
                // the same way: a message and a return, without calling CSYS.Cancel.
                if (!bPresumeInteractive && CSYS.iInteractive() == 1)
                {
                    if (CEMAP.iHaveCurrent() != 0)
                    {
                        CEMAP em = CEMAP.Current();
                        if (em.iIs3DView() == 0)
                        {
                            CSYS.DisplayMessage(Text,
                                this._("This GX only works from within the 3D viewer"));
                            return;
                        }
                    }
                    else
                    {
                        CSYS.DisplayMessage(Text,
                            this._("This GX only works from within the 3D viewer"));
                        return;
                    }

                    this.InitializeForm();
                    dr = this.ShowDialog();
                }
                else
                {
                    // Loads the control values from the V3DVOX settings, so Execute reads the same
                    // controls on both paths.
                    ini.RefreshControls();
                }
            }
            catch (Exception e)
            {
                // An exception with an empty message is not reported here, and dr keeps whatever
                // value it had.
                if (this.displayVoxelToMap)
                {
                    throw;
                }
                else if (e.Message.Length > 0)
                {
                    CSYS.Abort(String.Format(this._("Failed to initialize the \"Display Voxel Grid\" GX ({0})"), e.Message));
                }                
            }
            
            if (dr == DialogResult.OK)
            {
                try                 
                {
                    Execute();
                }
                catch (Exception e)
                {
                    if (this.displayVoxelToMap)
                    {
                        throw;
                    }
                    else if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
            else
            {
                CSYS.Cancel();
            }
        }

        /// <summary>
        /// GX entry point: runs with displayVoxelToMap false, so failures end through CSYS.Abort
        /// instead of propagating.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            this.RunGX(false);                       
        }

        private void Execute()
        {
            String strError = String.Empty;
            // Validation is repeated here because the scripted path never goes through
            // btnOK_Click.
            if (!this.bValidateDialog(ref strError, false))
            {
                CSYS.Abort(strError);
            }
            
            String strVox = this.m_sVoxel.strFilePath();
            Int32 iZone;
            // A zone value that is empty or not numeric falls back to 0, the "Default" entry.
            if (!Int32.TryParse(this.m_cmbZone.strGetValue(), out iZone))
                iZone = 0;
            double rContourInt = this.contourInterval.dGetValue();
            // Applies the same fallback as the dialog default, so an empty colour setting still
            // resolves to a table name.
            String strCol = GetDefaultColorTableFileName(this.colorZones.ZoneFile);

            Ixritra.Desktop.GXNet.CEMAP em = null;
            CMAP hMAPText = null;
            CMVIEW hMView = null;
            CVOX hVOX = null;
            CVOXD hVOXD = null;
            Boolean bTempFile = false;

            try
            {
                // check if the voxel contains valid items before display it
                bool presumeGoodItems = false;
                // Files larger than 100,000,000 bytes skip the statistics scan. For example, a 150
                // MB file is displayed without the check, while a 50 MB file, or a path for which
                // File.Exists is false, is scanned by hasValidItems.
                if (File.Exists(strVox))
                {
                    FileInfo fi = new FileInfo(strVox);
                    // Scanning a thematic voxel to check the items are going to increase the processing way too much, 
                    // presume it has valid ones, if we are dealing with a big file
                    presumeGoodItems = fi.Length > 100000000;
                }
                if (!presumeGoodItems && !this.hasValidItems())
                {
                    String strMessage = String.Format(this._("The voxel {0} contains no valid items and cannot be displayed."), strVox);
                    CSYS.Abort(strMessage);
                }

                CSYS.Progress(1);

                if (this.reverse.Checked)
                {
                    // The reversed table is a temporary file; bTempFile makes the finally block
                    // delete it after the display is built.
                    strCol = GridGXUtils.GetTemporaryReversedZoneFile(strCol);
                    bTempFile = true;
                }

                hVOX = CVOX.Create(strVox);
                // Thematic voxels ignore the colour table, zone and contour interval, which is
                // also why m_sVoxel_TextChanged disables those controls.
                hVOXD = hVOX.iIsThematic() == 1 
                    ? CVOXD.CreateThematic(hVOX)
                    : CVOXD.Create(hVOX, strCol, iZone, rContourInt);

                // Returning here still runs the finally cleanup, but skips adding to the project
                // list and the final Progress(0) call.
                if (!hVOXD.bIsValid())
                    return;

                em = Ixritra.Desktop.GXNet.CEMAP.Current();
                // Every successful Lock is paired with UnLock in finally, which is keyed on
                // hMAPText being non-null.
                hMAPText = em.Lock();

                String strMView = this.Get3DViewName();
                hMView = CMVIEW.Create(hMAPText, strMView, 2);

                if (hMView.iIsView3D() != 0)
                {
                    String strGrp;
                    strGrp = this.GetVoxGroupName(hMView, strVox, iZone);

                    hMView.VOXD(hVOXD, strGrp);

                    // Only scripted runs with V3DVOX.SHOW equal to 0 hide the group. All groups
                    // are unmarked, the new one is marked, and only that marked group is hidden.
                    bool mustHide = CSYS.iGetInt("V3DVOX", "SHOW") == 0 && CSYS.iInteractive() == 0;
                    if (mustHide)
                    {
                        hMView.MarkAllGroups(0);
                        hMView.MarkGroup(strGrp, 1);
                        hMView.HideMarkedGroups(1);
                    }

                    // Set transparency : valid range from 0.0 to 1.0 (opaque)
                    double dTransp = CSYS.rGetReal("V3DVOX", "TRANSPARENCY");
                    // Values outside 0.0 to 1.0 are ignored. Writing -1E+32 back means the next
                    // run skips this step unless TRANSPARENCY is set again, so the setting applies
                    // to one display only.
                    if (!(dTransp == -1E+32) && (dTransp >= 0.0 && dTransp <= 1.0))
                    {
                        hMView.SetGroupTransparency(strGrp, dTransp);
                        CSYS.SetReal("V3DVOX", "TRANSPARENCY", -1E+32);                    
                    }
                }
            }
            finally
            {
                if (hVOXD != null)
                {
                    hVOXD.Dispose();
                }
                if (hVOX != null)
                {
                    hVOX.Dispose();
                }
                if (hMView != null)
                {
                    hMView.Dispose();
                }
                if (hMAPText != null)
                {
                    em.UnLock();
                }
                if (bTempFile)
                {
                   File.Delete(strCol); 
                }
            }


            // add document to project list if not similar to single channel grid
            if (CSYS.iScript() != 1)
            {
                CPROJ.iAddDocumentWithoutOpening(strVox, TranslateForm._n("Voxel"));
            }
        
            // end progress
            CSYS.Progress(0);
        }

        /// <summary>
        /// Takes file name part 0 of the voxel path and lowercases it, then builds a group name
        /// with the "VOX" prefix. A zone of 4 adds an "s" part. A non-empty result is passed to the
        /// view's IGenNewGroupName, and that output is the name returned.
        /// </summary>
        private String GetVoxGroupName(CMVIEW hMVIEW, String strVox, int iZone)
        {
            String strFirstPart = String.Empty;
            CSTR.IFileNamePart(strVox, ref strFirstPart, 0);
            CSTR.IToLower(ref strFirstPart);
            
            String strZone;
            if (iZone == 4)
                strZone = TranslateForm._n("s");
            else
                strZone = String.Empty;

            String strGrp = String.Empty;
            CSTR.IGenGroupName(TranslateForm._n("VOX"), strFirstPart, strZone, ref strGrp);

            String strGrpNew = String.Empty;
            if (CSTR.iStrlen(strGrp) > 0)
                hMVIEW.IGenNewGroupName(strGrp, ref strGrpNew);
            else
                CSTR.IStrcpy(ref strGrpNew, strGrp);

            return strGrpNew;
        }

        /// <summary>
        /// Interactive runs read the 3D view name from the current map and store it in V3DVOX.VIEW,
        /// so a later scripted replay targets the same view. Scripted runs use the stored name, and
        /// fall back to the current map's 3D view when none is stored.
        /// </summary>
        private String Get3DViewName()
        {
            String strResult = "";
            CEMAP em = CEMAP.Current();

            // if we are visualizing this on a map view    
            if (CSYS.iInteractive() != 0) 
            {
                em.IGet3DViewName(ref strResult);
                CSYS.SetString("V3DVOX", "VIEW", strResult);
            }
            else 
            {
                //    if route from voxel display code, check for name
                CSYS.GtString("V3DVOX", "VIEW", ref strResult);
                // if we are visualizing a script file, separate 
                // from autoview
                if (strResult.Length == 0)
                    em.IGet3DViewName(ref strResult);
            }

            return strResult;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    // The OK button's DialogResult is copied to the form before Click is raised;
                    // resetting it to None keeps the dialog open after a validation failure.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                // Writes the accepted control values to the V3DVOX settings, which the scripted
                // path later reads back through RefreshControls.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch(Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Clears the error state so the failed attempt does not carry over into the next
                // click.
                CSYS.iClearErrAP();
                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
        }

        private void m_sVoxel_TextChanged(object sender, EventArgs e)
        {
            String voxFile = this.m_sVoxel.CurrentValue();
            // A path that does not exist leaves the enabled state unchanged, so partially typed
            // paths do not toggle the controls.
            if (File.Exists(voxFile))
            {
                using (CVOX voxVoxel = CVOX.Create(voxFile))
                {
                    // if voxel is thematic, then disable colorZones, m_cmbZone and contourInterval
                    if (voxVoxel.iIsThematic() == 1)
                        EnableVoxelColorOptions(false);
                    else
                        EnableVoxelColorOptions(true);
                }
            }
        }

        /// <summary>
        /// Enables or disables together the three inputs used only by non-thematic displays: colour
        /// zones, zone method and contour interval.
        /// </summary>
        void EnableVoxelColorOptions(bool enable)
        {
            colorZones.Enabled = enable;
            m_cmbZone.Enabled = enable;
            contourInterval.Enabled = enable;
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispVoxGrid));
            Ixritra.GX.Controls.IntParameter intReverseParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realContourIntParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringVoxelParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringZoneParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringColorParameter = new Ixritra.GX.Controls.StringParameter();
            this.reverse = new Ixritra.GX.Controls.CheckBoxControl();
            this.contourInterval = new Ixritra.GX.Controls.EditRealControl();
            this.m_sVoxel = new Ixritra.GX.Controls.FileEditControl();
            this.m_cmbZone = new Ixritra.GX.Controls.ComboBoxControl();
            this.colorZones = new Ixritra.GX.Controls.ColorZoneEditControl();
            this.labelVoxel = new Ixritra.GX.Controls.LabelControl();
            this.labelZone = new Ixritra.GX.Controls.LabelControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.zoneFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.contourLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.reverse, "reverse");
            this.reverse.ErrorProviderBuddy = null;
            this.reverse.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.NotOnCharAnchoring;
            this.reverse.Name = "reverse";
            this.reverse.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.reverse.RealMinimumSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.contourInterval, "contourInterval");
            this.contourInterval.ErrorProviderBuddy = null;
            this.contourInterval.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.NotOnCharAnchoring;
            this.contourInterval.MaximumLength = 32767;
            this.contourInterval.Name = "contourInterval";
            this.contourInterval.Required = false;
            this.contourInterval.Value = -1E+32;
            resources.ApplyResources(this.m_sVoxel, "m_sVoxel");
            this.m_sVoxel.ErrorProviderBuddy = null;
            this.m_sVoxel.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.VoxelFiles,
        Ixritra.GX.Controls.Helpers.FileFilters.AnyFiles};
            this.m_sVoxel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.NotOnCharAnchoring;
            this.m_sVoxel.Name = "m_sVoxel";
            this.m_sVoxel.TextChanged += new System.EventHandler(this.m_sVoxel_TextChanged);
            resources.ApplyResources(this.m_cmbZone, "m_cmbZone");
            this.m_cmbZone.DataSource = null;
            this.m_cmbZone.DefaultValue = "";
            this.m_cmbZone.ErrorProviderBuddy = null;
            this.m_cmbZone.Force = true;
            this.m_cmbZone.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.NotOnCharAnchoring;
            this.m_cmbZone.Name = "m_cmbZone";
            this.m_cmbZone.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.IsName;
            resources.ApplyResources(this.colorZones, "colorZones");
            this.colorZones.Brightness = 0D;
            this.colorZones.ErrorProviderBuddy = null;
            this.colorZones.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.NotOnCharAnchoring;
            this.colorZones.Name = "colorZones";
            this.colorZones.ReverseCheckbox = this.reverse;
            this.colorZones.Reversed = false;
            this.colorZones.ToolTipControl = this.toolTip;
            this.colorZones.ZoneFile = "";
            this.labelVoxel.BuddyControl = this.m_sVoxel;
            resources.ApplyResources(this.labelVoxel, "labelVoxel");
            this.labelVoxel.Name = "labelVoxel";
            this.labelZone.BuddyControl = this.m_cmbZone;
            resources.ApplyResources(this.labelZone, "labelZone");
            this.labelZone.Name = "labelZone";
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Name = "panelControl1";
            this.zoneFileLabel.BuddyControl = this.colorZones;
            resources.ApplyResources(this.zoneFileLabel, "zoneFileLabel");
            this.zoneFileLabel.Name = "zoneFileLabel";
            this.contourLabel.BuddyControl = this.contourInterval;
            resources.ApplyResources(this.contourLabel, "contourLabel");
            this.contourLabel.Name = "contourLabel";
            this.ini.ContainerControl = this;
            this.ini.GroupName = "V3DVOX";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intReverseParameter.BuddyControl = this.reverse;
            intReverseParameter.DefaultValue = 0;
            intReverseParameter.HelpDescription = "(none)";
            intReverseParameter.Name = "REVERSED";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intReverseParameter};
            realContourIntParameter.BuddyControl = this.contourInterval;
            realContourIntParameter.DefaultValue = -1E+32;
            realContourIntParameter.HelpDescription = "(none)";
            realContourIntParameter.Name = "CONTOUR";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realContourIntParameter};
            stringVoxelParameter.BuddyControl = this.m_sVoxel;
            stringVoxelParameter.DefaultValue = "";
            stringVoxelParameter.HelpDescription = "(none)";
            stringVoxelParameter.Name = "VOXEL";
            stringZoneParameter.BuddyControl = this.m_cmbZone;
            stringZoneParameter.DefaultValue = "";
            stringZoneParameter.HelpDescription = "(none)";
            stringZoneParameter.Name = "ZONE";
            stringColorParameter.BuddyControl = this.colorZones;
            stringColorParameter.DefaultValue = "";
            stringColorParameter.HelpDescription = "(none)";
            stringColorParameter.Name = "COLOR";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringVoxelParameter,
        stringZoneParameter,
        stringColorParameter};
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.contourLabel);
            this.Controls.Add(this.contourInterval);
            this.Controls.Add(this.colorZones);
            this.Controls.Add(this.reverse);
            this.Controls.Add(this.zoneFileLabel);
            this.Controls.Add(this.m_sVoxel);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.m_cmbZone);
            this.Controls.Add(this.labelZone);
            this.Controls.Add(this.labelVoxel);
            this.HelpTopicID = "selrivan.selrivan_Ixritra_GX_VoxUtils_DispVoxGrid";
            this.Name = "DispVoxGrid";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
