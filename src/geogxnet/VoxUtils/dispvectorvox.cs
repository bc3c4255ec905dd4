/*
 * Collects the settings for drawing a vector voxel as vectors in a 3D map view, then draws them.
 * Run either shows the dialog, which needs a current map in a 3D view, or, when not interactive,
 * loads the controls from the stored DISPVECTORVOX settings. Only an OK result goes on to Execute.
 * Execute turns blank control values into defaults, builds a colour display for the voxel and
 * draws the vectors into a named group. GetStatsFromVectorVoxel fills the shared statistics
 * fields, sets up the cutoff control and rejects unusable voxels; Execute relies on the mean and
 * standard deviation it leaves behind.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;

using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
using Ixritra.Core;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils {
    [TranslationAttribute("core","GX/Voxel")]
    public partial class DispVectorVox : BaseForm {
        /// <summary>
        /// These statistics fields are overwritten by each GetStatsFromVectorVoxel call, even one
        /// that then returns false.
        /// </summary>
        double minimum;
        double maximum;
        double mean;
        double stdDev;
        double nonDummy;
        /// <summary>
        /// Stays true until InitializeForm has filled the controls, so file-text changes raised
        /// while stored values load do not read the voxel; InitializeForm then checks the voxel
        /// once itself.
        /// </summary>
        bool isConstructing = true;

        public DispVectorVox() {
            InitializeComponent();
        }

        public DispVectorVox(IntPtr pGeo) : base(pGeo) {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();
            // Item values are the strings Execute parses as the colour method number.
            comboBox_ColourMethod.AddItem(_("Histogram equalization"), "3");
            comboBox_ColourMethod.AddItem(_("Normal distribution"), "2");
            comboBox_ColourMethod.AddItem(_("Linear"), "1");
            comboBox_ColourMethod.AddItem(_("Log-Linear"), "5");
            // Refreshed only after the items exist, so the stored COLOURMETHOD value can select
            // one of them.
            ini.RefreshControl(comboBox_ColourMethod);
            SetColorTableControlDefault();
            EndGrowFormDuringTranslation();
            isConstructing = false;
            // Runs after the flag is cleared; it may clear an unusable stored file path before the
            // browse control is considered for removal.
            InitializeBasedOnCurrentVoxel();

            RemoveFileBrowseForPreSpecifiedVoxel();
        }

        /// <summary>
        /// Remove the voxel file name browse control if the menu item was pre-specified
        /// </summary>
        private void RemoveFileBrowseForPreSpecifiedVoxel()
        {
            string file = fileEdit_VectorVoxel.strFilePath();
            // The flag is read and then cleared at once, so it applies to this display only.
            bool preSpecified = CSYS.iGetInt("DISPVECTORVOX", "PRESPECIFIED_VOXEL") == 1;
            CSYS.SetString("DISPVECTORVOX", "PRESPECIFIED_VOXEL", "");
            // If the stats check cleared the path, the browse control stays visible.
            if (!preSpecified || string.IsNullOrEmpty(file))
                return;
            // Every control, the file edit included, shifts by the offset between the file edit
            // and the colour method combo, and the form height changes by the same amount. The
            // file edit is then hidden, disabled and made not required so validation does not
            // demand it.
            int diff = fileEdit_VectorVoxel.Top - comboBox_ColourMethod.Top;
            foreach (Control ctr in Controls) {
                ctr.Top += diff;
            }
            Size = new System.Drawing.Size(Width, Height + diff);
            fileEdit_VectorVoxel.Visible = false;
            fileEdit_VectorVoxel.Enabled = false;
            fileEdit_VectorVoxel.Required = false;
        }

        private void SetColorTableControlDefault()
        {
            string colors = "";
            CSYS.GtString("DISPVECTORVOX", "COLOURTABLE", ref colors);
            colors = GetDefaultColorTableFileName(colors);
            colours.ZoneFile = colors;
        }

        private static string GetDefaultColorTableFileName(string strColor)
        {
            // When the stored name is empty, the global is read into strColor; a return of 1
            // replaces it with the colour.tbl name, and any other return keeps whatever the call
            // wrote.
            if (strColor.Length == 0 && CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strColor) == 1) {
                strColor = TranslateForm._n("colour.tbl");
            }
            return strColor;
        }

        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool ret = base.bValidateDialog(ref strINIError, bUseErrorProvider);
            return ret;
        }

        [CGX("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run goes straight to Execute.
            DialogResult result = DialogResult.OK;

            try {
                // Interactive use needs a current map whose view is 3D; otherwise a message is
                // shown and nothing is drawn.
                if (CSYS.iInteractive() != 0) {
                    if (CEMAP.iHaveCurrent() != 0) {
                        CEMAP map = CEMAP.Current();
                        if (map.iIs3DView() == 0) {
                            CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                            return;
                        }
                    } else {
                        CSYS.DisplayMessage(Text, _("This GX only works from within the 3D viewer"));
                        return;
                    }
                    InitializeForm();
                    result = ShowDialog();
                } else {
                    // In script mode the controls are filled from stored settings without showing
                    // the form.
                    ini.RefreshControls();
                }
            } catch (ApplicationException e) {
                // An ApplicationException with an empty message cancels quietly; any other failure
                // aborts with a message.
                if (e.Message.Length > 0) {
                    CSYS.Abort(e.Message);
                } else {
                    result = DialogResult.Cancel;
                }
            } catch (Exception e) {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            if (result == DialogResult.OK) {
                try {
                    Execute();
                } catch (Exception e) {
                    if (e.Message.Length > 0) {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        private void Execute() {
            CVOX voxel = null;
            CEMAP map = null;
            CMAP cmap = null;
            CMVIEW view = null;
            CVOXD vox = null;
            CITR itr = null;

            int colourMethod;
            // A value that does not parse falls back to 1, the value of the Linear item.
            if (!int.TryParse(comboBox_ColourMethod.strGetValue(), out colourMethod))
                colourMethod = 1;

            try {
                string viewName = string.Empty;
                string path;
                // With no current map, the map is loaded from the path in the MAP setting.
                if (CEMAP.iHaveCurrent() == 0) {
                    path = string.Empty;
                    CSYS.GtString("DISPVECTORVOX", "MAP", ref path);
                    map = CEMAP.Load(path);
                } else {
                    map = CEMAP.Current();
                }

                // Interactive runs record the 3D view name in VIEW; scripted runs read VIEW and
                // fall back to the map's 3D view when it is empty.
                if (CSYS.iInteractive() != 0) {
                    map.IGet3DViewName(ref viewName);
                    CSYS.SetString("DISPVECTORVOX", "VIEW", viewName);
                } else {
                    CSYS.GtString("DISPVECTORVOX", "VIEW", ref viewName);
                    if (viewName.Length == 0) {
                        map.IGet3DViewName(ref viewName);
                    }
                }

                // The map is locked before the view is created; the finally block unlocks it.
                cmap = map.Lock();
                view = CMVIEW.Create(cmap, viewName, GS.MVIEW_WRITEOLD);
                if (view.iIsView3D() == 0) {
                    CSYS.Abort(string.Format(_("The current map view '{0}' is not a 3D view."), viewName));
                }

                string invalidItems;
                // Stats are read again here, so mean and stdDev are set even in script mode where
                // the file-change handler never ran.
                if (!GetStatsFromVectorVoxel(fileEdit_VectorVoxel.strFilePath())) {
                    invalidItems = string.Format(_("The vector voxel {0} is empty or contains no non-zero values and cannot be displayed as vectors"), fileEdit_VectorVoxel.strFilePath());
                    CSYS.Abort(invalidItems);
                }

                string zonFile = Sys.FindColorFile(colours.ZoneFile);
                if (string.IsNullOrEmpty(zonFile) || !File.Exists(zonFile))
                    zonFile = TranslateForm._n("colour.tbl");

                // A dummy value means the field was left blank; the fallbacks 1, 4 and 1 match the
                // stored defaults.
                double scale = editReal_VectorScale.dGetValue();
                if (scale == Data.DoubleDummy)
                    scale = 1.0;

                double heightRatio = editReal_HeightBaseRatio.dGetValue();
                if (heightRatio == Data.DoubleDummy)
                    heightRatio = 4;

                double baseCellHeightRatio = editReal_BaseCellRatio.dGetValue();
                if (baseCellHeightRatio == Data.DoubleDummy)
                    baseCellHeightRatio = 1;

                double threshold = editReal_MinCutoff.dGetValue();
                // A blank cutoff becomes mean minus stdDev floored at 0, e.g. mean 10, stdDev 3
                // gives 7; mean 5, stdDev 7 gives 0. A zero stdDev gives 0.
                if (threshold == Data.DoubleDummy) {
                    if (stdDev == 0) {
                        threshold = 0;
                    } else {
                        threshold = Math.Max(0, mean - stdDev);
                    }
                }

                CSYS.Progress(1);
                voxel = CVOX.Create(fileEdit_VectorVoxel.strFilePath());
                itr = CITR.Create();
                // Thematic voxels get a thematic display; the others use the zone file and colour
                // method.
                vox = voxel.iIsThematic() == 1 ?
                    CVOXD.CreateThematic(voxel) :
                    CVOXD.Create(voxel, zonFile, colourMethod, -1.0E32);
                if (!vox.bIsValid()) return;

                string file = fileEdit_VectorVoxel.strFilePath();
                // The group name fills VECTOR_{0} with the lower-cased file name without
                // extension, so Flow.vox gives flow.
                string group = String.Format(TranslateForm._n("VECTOR_{0}"), Path.GetFileNameWithoutExtension(file).ToLower());
                vox.GetITR(itr);

                // The checkbox reaches the drawing call only through the sign of scale.
                if (!scaleToAmplitude.Checked) {
                    scale = -scale;
                }

                view.DrawVectorVoxelVectors(voxel, group, itr, scale, heightRatio, baseCellHeightRatio, threshold, 10000);

                // Only scripted runs with SHOW at 0 hide the new group: all groups are unmarked,
                // the new one marked, and marked groups hidden.
                bool show = CSYS.iGetInt("DISPVECTORVOX", "SHOW") == 0 && CSYS.iInteractive() == 0;
                if (show) {
                    view.MarkAllGroups(0);
                    view.MarkGroup(group, 1);
                    view.HideMarkedGroups(1);
                }
            } finally {
                if (voxel != null) voxel.Dispose();
                if (vox != null) vox.Dispose();
                if (itr != null) itr.Dispose();
                if (view != null) view.Dispose();
                // Unlocks only if the map is still locked, before the locked map handle is
                // disposed.
                if (map != null && map.iIsLocked() == 1) map.UnLock();
                if (cmap != null) cmap.Dispose();
            }

            // The voxel is added to the project unless running in script mode.
            if (CSYS.iScript() != 1) {
                CPROJ.iAddDocument(fileEdit_VectorVoxel.strFilePath(), TranslateForm._n("Voxel"), 0);
            }
            CSYS.Progress(0);
        }

        private void m_btnOK_Click(object sender, EventArgs e) {
            try {
                // Setting DialogResult to None keeps the dialog open after a failed validation;
                // valid input is saved to the stored settings.
                if (!bValidateDialog()) {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            } catch (Exception ex) {
                if (ex.Message.Length > 0) {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Errors are cleared after showing the message so the dialog stays open for
                // correction.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        private void m_FileEdit_Voxel_FileTextChanged(object sender, EventArgs e)
        {
            if (isConstructing) return;
            InitializeBasedOnCurrentVoxel();
        }

        private void InitializeBasedOnCurrentVoxel()
        {
            string filename = fileEdit_VectorVoxel.strFilePath();
            // A missing or blank path is ignored; an unusable voxel triggers a warning and its
            // path is cleared.
            if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename)) {
                if (!GetStatsFromVectorVoxel(filename)) {
                    MessageBox.Show(_("The selected voxel is empty or contains no non-zero values and cannot be displayed as vectors"), _("Add Vector Voxel to 3D"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    fileEdit_VectorVoxel.SetFilePath("");
                }
            }
        }
        /// <summary>
        /// Reads the statistics of the vector voxel and sets up the minimum cutoff control
        /// </summary>
        /// <param name="filename">The vector voxel file</param>
        /// <returns>False if the voxel is empty or holds no non-zero values</returns>
        public bool GetStatsFromVectorVoxel(string filename)
        {
            CVOX vox = null;
            CST stat = null;
            try {
                CSYS.Progress(1);
                CSYS.ProgName(String.Format(_("Validating items in {0}"), Path.GetFileName(filename)), 1);

                vox = CVOX.Create(filename);
                stat = vox.GetStats();

                minimum = stat.rGetInfo(GS.ST_MIN);
                maximum = stat.rGetInfo(GS.ST_MAX);
                mean = stat.rGetInfo(GS.ST_MEAN);
                stdDev = stat.rGetInfo(GS.ST_STDDEV);
                nonDummy = stat.rGetInfo(GS.ST_ITEMS);

                // Returns false when the maximum is exactly 0 or no valid items exist.
                if (maximum == 0.0 || nonDummy == 0) {
                    return false;
                }

                // Constant data gives no spread, so the cutoff is blanked and disabled; Execute
                // then uses 0.
                if (stdDev == 0) {
                    editReal_MinCutoff.SetValue(-1e32);
                    editReal_MinCutoff.Enabled = false;
                } else {
                    // The default cutoff is mean minus stdDev, cut to 7 significant digits and
                    // floored at 0, with the voxel maximum as an exclusive upper bound.
                    editReal_MinCutoff.SetCurrentValue((double)Math.Max(Data.LimitSignificantDigits(mean - stdDev, 7), 0));
                    editReal_MinCutoff.MaximumValue = maximum;
                    editReal_MinCutoff.MaximumValueInclusive = false;
                    editReal_MinCutoff.Enabled = true;
                }
                return true;
            } finally {
                CSYS.Progress(0);
                if (vox != null) vox.Dispose();
                if (stat != null) stat.Dispose();
            }
        }
    }
}
