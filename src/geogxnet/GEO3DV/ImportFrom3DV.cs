/*
 * Runs a dialog that imports a 3DV file into a map, either into the open map or into a new map
 * built from a template chosen in the maptmpl table. Run calls InitializeForm, which loads the
 * maptmpl, units and media tables, fills the template list and records the 3DV view names already
 * in the open map. Run then shows the dialog, or in batch mode refreshes the controls from stored
 * settings. Execute then reads the IMPORT_FROM_3DV settings that the ini component keeps in step
 * with the controls. It creates and sets up the map if asked, works out where the view is placed
 * and copies the 3DV into the map while the map is locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GEO3DV
{
    /// <summary>
    /// Imports a Ixritra 3DV file into a map
    /// </summary>
    [Translation("core", "GX/3DV")]
    public class ImportFrom3DV : BaseForm
    {
        #region Private Data

        /// <summary>
        /// Map template table opened in LoadTables; its keys are template names, looked up in both
        /// bValidateDialog and Execute.
        /// </summary>
        private GeoEngine.Core.GXNet.CLTB m_hTmplLST;
        private GeoEngine.Core.GXNet.CLTB m_hUnitsLST;
        private GeoEngine.Core.GXNet.CLTB m_hMediaLST;
        /// <summary>
        /// Column indices found in LoadTables; iFindField returns -1 for a missing column, and
        /// LoadTables aborts on any -1, so Execute can use these indices without checking them.
        /// </summary>
        private int m_iNameF;
        private int m_iLayoutF;
        private int m_iMediaF;
        private int m_iTypeF;
        private int m_iFixedF;
        private int m_iMargin_InsideF;
        private int m_iMargin_BottomF;
        private int m_iMargin_RightF;
        private int m_iMargin_TopF;
        private int m_iMargin_LeftF;
        private int m_iUpDirF;
        private int m_iUpAngF;
        /// <summary>
        /// Indices into the units table; they are checked in LoadTables but not read anywhere else
        /// in this class.
        /// </summary>
        private int m_iDescr;
        private int m_iFactor;
        /// <summary>
        /// Column indices of the media table, read for the template's media row when a new map is
        /// laid out.
        /// </summary>
        private int m_iSizeXF;
        private int m_iSizeYF;
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.LabelControl m_labelMap;
        private Ixritra.GX.Controls.FileEditControl m_fileEditMap;
        private Ixritra.GX.Controls.EditStringControl m_editViewName;
        private Ixritra.GX.Controls.LabelControl m_labelName;
        private Ixritra.GX.Controls.LabelControl m_labelTemplate;
        private Ixritra.GX.Controls.ComboBoxControl m_cmbTemplate;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_NewMap;
        private Ixritra.GX.Controls.RadioButtonControl radioButtonControl_CurrentMap;
        /// <summary>
        /// Binds the NEW, TEMPLATE, MAP, NAME and FILE parameters of the IMPORT_FROM_3DV group to
        /// the controls; Execute reads the same group and keys through CSYS.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.FileEditControl m_fileEdit3DV;
        /// <summary>
        /// Names of the 3DV views in the current map, sorted case-insensitively; every BinarySearch
        /// on it passes the same comparer, which is what makes the search valid.
        /// </summary>
        private List<string> m_Existing3DViews = new List<string>();

        #endregion Private Data

        /// <summary>
        /// Dialog constructor
        /// </summary>
        public ImportFrom3DV() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construct a Dialog
        /// </summary>
        /// <param name="pGeo">Pointer to a CGEO, Pointer from GXPause.Geo</param>
        public ImportFrom3DV(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing
            && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form initialize

        protected override void InitializeForm()
        {
            // Translation runs between the grow calls so that longer translated text can widen the
            // form before the base class finishes initializing.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // This fills the map path from the 3DV path before the tables are loaded; LoadTables
            // aborts if a required column is missing.
            SetDefaultMapName();
            LoadTables();

            GeoEngine.Core.GXNet.CLST lst;

            // Column 0 of the template table is read into a list, sorted, and used to fill the
            // template combo box.
            lst = GeoEngine.Core.GXNet.CLST.Create(128);
            m_hTmplLST.GetLST(0, lst);
            lst.Sort(0, 0);
            m_cmbTemplate.DefaultValue = LanguageUtil.TranslateMessage(TranslateForm._n("core"), Languages.Language_C, TranslateForm._n("landscape letter"));
            m_cmbTemplate.Init(lst, 0);

            // Current-map mode is chosen only when a map is open and the stored NEW setting is 0;
            // otherwise the dialog starts in new-map mode with the template and map controls
            // enabled.
            if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != 0 && GeoEngine.Core.GXNet.CSYS.iGetInt(ini.GroupName, "NEW") == 0)
            {
                radioButtonControl_CurrentMap.Checked = true;
                radioButtonControl_NewMap.Checked = false;
                m_labelTemplate.Enabled = false;
                m_cmbTemplate.Enabled = false;
                m_labelMap.Enabled = false;
                m_fileEditMap.Enabled = false;
            }
            else
            {
                radioButtonControl_NewMap.Checked = true;
                radioButtonControl_CurrentMap.Checked = false;
                m_labelTemplate.Enabled = true;
                m_cmbTemplate.Enabled = true;
                m_labelMap.Enabled = true;
                m_fileEditMap.Enabled = true;
            }

            if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != 0)
            {
                string strMapName = string.Empty;
                Ixritra.Desktop.GXNet.CEMAP m = Ixritra.Desktop.GXNet.CEMAP.Current();
                m.IGetName(ref strMapName);

                // The radio button text works as a format string whose {0} is filled with the open
                // map's file name, or with the translated "none" when no map is open.
                radioButtonControl_CurrentMap.Text = string.Format(radioButtonControl_CurrentMap.Text, Path.GetFileName(strMapName));

                // The map is locked only long enough to read the 3DV view list; the names are
                // copied out after the unlock, and strMapName is reused as the buffer for each
                // one.
                GeoEngine.Core.GXNet.CMAP h = m.Lock();
                {
                    GeoEngine.Core.GXNet.CLST lst3DViews = GeoEngine.Core.GXNet.CLST.Create(128);
                    h.ViewListEx(lst3DViews, 1); // 3DV views... (non-3dv views can't have the same name as 3dv views for some reason...)
                    m.UnLock();

                    for (int i = 0; i < lst3DViews.iSize(); i++)
                    {
                        lst3DViews.GtItem(0, i, ref strMapName);
                        m_Existing3DViews.Add(strMapName);
                    }
                    m_Existing3DViews.Sort(StringComparer.InvariantCultureIgnoreCase); // ...so we can do a binary search.
                }

                // A unique name is proposed only in interactive current-map mode; in batch mode
                // the stored NAME is used as it stands.
                if (radioButtonControl_CurrentMap.Checked && GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    int suffix = 1;
                    string originalViewName = m_editViewName.strGetValue();
                    string strCheckedViewName = originalViewName;

                    // Each candidate adds a suffix to the original name, not to the previous
                    // candidate: if "3D" and "3D_1" exist, the loop tries "3D_1", then settles on
                    // "3D_2".
                    while (m_Existing3DViews.BinarySearch(strCheckedViewName, StringComparer.InvariantCultureIgnoreCase) >= 0)
                    {
                        strCheckedViewName = String.Format("{0}_{1}", originalViewName, suffix);
                        ++suffix;
                    }

                    m_editViewName.SetValue(strCheckedViewName);
                }
            }
            else
            {
                // With no open map, current-map mode cannot be chosen.
                radioButtonControl_CurrentMap.Enabled = false;
                radioButtonControl_CurrentMap.Text = string.Format(radioButtonControl_CurrentMap.Text, TranslateForm._n("none"));
            }
            EndGrowFormDuringTranslation();
        }

        private void LoadTables()
        {
            // Each table is opened and its needed columns are looked up by name; the lookups run
            // before any checks, so all missing columns are detected, and the first one found
            // aborts.
            m_hTmplLST = GeoEngine.Core.GXNet.CLTB.Create("maptmpl", 0, 1, "");
            m_iNameF = m_hTmplLST.iFindField("Name");
            m_iLayoutF = m_hTmplLST.iFindField("Layout");
            m_iMediaF = m_hTmplLST.iFindField("Media");
            m_iTypeF = m_hTmplLST.iFindField("Type");
            m_iFixedF = m_hTmplLST.iFindField("Fixed");
            m_iMargin_InsideF = m_hTmplLST.iFindField("Margin_Inside");
            m_iMargin_BottomF = m_hTmplLST.iFindField("Margin_Bottom");
            m_iMargin_RightF = m_hTmplLST.iFindField("Margin_Right");
            m_iMargin_TopF = m_hTmplLST.iFindField("Margin_Top");
            m_iMargin_LeftF = m_hTmplLST.iFindField("Margin_Left");
            m_iUpDirF = m_hTmplLST.iFindField("Up_Dir");
            m_iUpAngF = m_hTmplLST.iFindField("Up_Ang");

            if (m_iNameF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Name] not found in maptmpl table."));
            }
            if (m_iLayoutF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Layout] not found in maptmpl table."));
            }
            if (m_iMediaF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Media] not found in maptmpl table."));
            }
            if (m_iTypeF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Type] not found in maptmpl table."));
            }
            if (m_iFixedF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Fixed] not found in maptmpl table."));
            }
            if (m_iMargin_InsideF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Margin_Inside] not found in maptmpl table."));
            }
            if (m_iMargin_BottomF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Margin_Bottom] not found in maptmpl table."));
            }
            if (m_iMargin_RightF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Margin_Right] not found in maptmpl table."));
            }
            if (m_iMargin_TopF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Margin_Top] not found in maptmpl table."));
            }
            if (m_iMargin_LeftF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Margin_Left] not found in maptmpl table."));
            }
            if (m_iUpDirF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Up_Dir] not found in maptmpl table."));
            }
            if (m_iUpAngF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Up_Ang] not found in maptmpl table."));
            }

            // Only the Description and Factor columns of the units table are checked.
            m_hUnitsLST = GeoEngine.Core.GXNet.CLTB.Create("units", 0, 1, "");
            m_iDescr = m_hUnitsLST.iFindField("Description");
            m_iFactor = m_hUnitsLST.iFindField("Factor");

            if (m_iDescr == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Description] not found in units table."));
            }
            if (m_iFactor == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Factor] not found in units table."));
            }

            // The media table supplies the page width and height in Size_X and Size_Y for the
            // template's media key.
            m_hMediaLST = GeoEngine.Core.GXNet.CLTB.Create("media", 0, 1, "");
            m_iSizeXF = m_hMediaLST.iFindField("Size_X");
            m_iSizeYF = m_hMediaLST.iFindField("Size_Y");

            if (m_iSizeXF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Size_X] not found in media table."));
            }
            if (m_iSizeYF == -1)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(_("The [Size_Y] not found in media table."));
            }
        }

        #endregion Form initialize

        #region ValidateDialog

        /// <summary>
        /// The template check runs only after the base validation passes; its message is appended
        /// to strINIError and is shown next to the combo box only when bUseErrorProvider is true.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bOk = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bOk = false;
            }

            if (bOk && m_hTmplLST.iFindKey(m_cmbTemplate.strGetName()) == -1)
            {
                bOk = false;
                string error = string.Format(_("The template {0} was not found in the maptmpl table."), m_cmbTemplate.strGetName());
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(m_cmbTemplate, error);
                }
                strINIError += m_cmbTemplate.FormatINIErrorString(error);
            }

            return bOk;
        }
        #endregion ValidateDialog

        /// <summary>
        /// The application runs on this method when 'Run' is chosen from the File menu of GXDLLs
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            // Starting at OK lets batch mode, which shows no dialog, go straight on to Execute.
            DialogResult dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    dlgResult = ShowDialog();
                }
                else
                {
                    // In batch mode the controls are loaded from the stored settings, so that
                    // later reads such as m_cmbTemplate and m_editViewName see the batch values.
                    ini.RefreshControls();    // needed for batch.
                }
            }
            catch (ApplicationException apError)
            {
                // An ApplicationException with an empty message cancels quietly; one with a
                // message aborts with it.
                if (apError.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(apError.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception error)
            {
                GeoEngine.Core.GXNet.CSYS.Abort(base.CreateGXFailureMessage(error.Message));
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    // An exception from Execute with an empty message is dropped without an abort.
                    if (e.Message.Length > 0)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(e.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            Ixritra.Desktop.GXNet.CEMAP m;
            GeoEngine.Core.GXNet.CMAP p;
            string error = string.Empty;

            // Validation is repeated here because batch runs never pass through the OK button.
            if (!bValidateDialog(ref error, false))
            {
                GeoEngine.Core.GXNet.CSYS.Abort(error);
            }

            // The new-map choice comes from the stored NEW setting, not from the radio button; the
            // OK handler writes the controls to disk first, so the two agree in interactive runs.
            bool bCreateMap = GeoEngine.Core.GXNet.CSYS.iGetInt("IMPORT_FROM_3DV", "NEW") != 0;

            string strFileName = "";
            GeoEngine.Core.GXNet.CSYS.GtString("IMPORT_FROM_3DV", "FILE", ref strFileName);
            using (GeoEngine.Core.GXNet.C3DV wt = GeoEngine.Core.GXNet.C3DV.Open(strFileName))
            {
                // -1e32 marks a corner as unset; if any corner is still unset at the later check,
                // the placement falls back to defaults.
                double minx = -1e32, miny = -1e32, maxx = -1e32, maxy = -1e32;

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 0)    // In batch mode, view placements 
                                                      // (minx, miny, maxx and maxy) can be specified via the Run_Batch
                {
                    // Unset batch values are left as returned by rGetReal; the later range check
                    // replaces any placement it rejects.
                    minx = GeoEngine.Core.GXNet.CSYS.rGetReal("IMPORT_FROM_3DV", "MINX");
                    miny = GeoEngine.Core.GXNet.CSYS.rGetReal("IMPORT_FROM_3DV", "MINY");
                    maxx = GeoEngine.Core.GXNet.CSYS.rGetReal("IMPORT_FROM_3DV", "MAXX");
                    maxy = GeoEngine.Core.GXNet.CSYS.rGetReal("IMPORT_FROM_3DV", "MAXY");
                }

                if (bCreateMap)
                {
                    string str;

                    // Find the template.

                    str = string.Empty;
                    // The template is looked up again here because Execute relies on this row
                    // index.
                    int iTemp = m_hTmplLST.iFindKey(m_cmbTemplate.strGetName());
                    if (iTemp == -1)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(string.Format(_("The template {0} was not found in the maptmpl table."), m_cmbTemplate.strGetName()));
                    }

                    // Get the layout.

                    m_hTmplLST.IGetString(iTemp, m_iLayoutF, ref str);
                    string portrait = LanguageUtil.TranslateMessage(TranslateForm._n("core"), Languages.Language_C, TranslateForm._n("portrait"));
                    // iLandscape becomes 1 when the template's Layout text contains the translated
                    // word "portrait", and 0 otherwise; the Mapset branch below is chosen by this
                    // value.
                    int iLandscape = (str.Contains(portrait)) ? 1 : 0;

                    // Is the map fixed ?

                    m_hTmplLST.IGetString(iTemp, m_iFixedF, ref str);
                    string strFixed = LanguageUtil.TranslateMessage(TranslateForm._n("core"), Languages.Language_C, TranslateForm._n("fixed"));
                    // iFixed is 1 when the Fixed column contains the translated word "fixed".
                    int iFixed = (str.Contains(strFixed)) ? 1 : 0;

                    // Get the margins.

                    double factor = 1.0;
                    // The margins are read as numbers from the template row; factor stays 1.0 and
                    // is passed to Mapset unchanged.
                    double left = m_hTmplLST.rGetReal(iTemp, m_iMargin_LeftF);
                    double right = m_hTmplLST.rGetReal(iTemp, m_iMargin_RightF);
                    double bottom = m_hTmplLST.rGetReal(iTemp, m_iMargin_BottomF);
                    double top = m_hTmplLST.rGetReal(iTemp, m_iMargin_TopF);

                    // Get the media.

                    m_hTmplLST.IGetString(iTemp, m_iMediaF, ref str);
                    // The template's Media text is the key into the media table; a missing key
                    // aborts.
                    int iMedia = m_hMediaLST.iFindKey(str);
                    if (iMedia == -1)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(string.Format(_("Media {0} not found."), str));
                    }

                    // Each media size is read both as a number, used in the arithmetic, and as
                    // text, used to build the "X,Y" media string passed to Mapset.
                    double r = m_hMediaLST.rGetReal(iMedia, m_iSizeXF);
                    m_hMediaLST.IGetString(iMedia, m_iSizeXF, ref str);
                    string strMedia = string.Format("{0},", str);

                    double s = m_hMediaLST.rGetReal(iMedia, m_iSizeYF);
                    m_hMediaLST.IGetString(iMedia, m_iSizeYF, ref str);
                    strMedia += str;

                    string name = m_fileEditMap.strFilePath();

                    // A map already loaded at the target path is unloaded first, so that Create
                    // works on the file and Load below shows the new map.
                    if (Ixritra.Desktop.GXNet.CEMAP.iLoaded(name) != 0)
                    {
                        Ixritra.Desktop.GXNet.CEMAP.UnLoad(name);
                    }

                    using (p = GeoEngine.Core.GXNet.CMAP.Create(name, 1))
                    {
                        // With iLandscape 0, Size_X is the width: for r=280, s=216 and margins of
                        // 20, Mapset gets a width of 0.01*(280-20-20)=2.4 and a height of 1.76,
                        // and the view box runs from 200,200 to 2600,1960. The other branch swaps
                        // r and s.
                        if (iLandscape == 0)
                        {
                            GeoEngine.Core.GXNet.CMVU.Mapset(p, "*Base", "*Data", 0.0, 0.01 * (r - right - left), 0.0, 0.01 * (s - top - bottom), strMedia, iLandscape, iFixed, 1.0, factor, left, right, bottom, top, 0.0);

                            // Compute where the view will need to get placed.

                            minx = left * 10;
                            miny = bottom * 10;
                            maxx = (r - right) * 10;
                            maxy = (s - top) * 10;
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CMVU.Mapset(p, "*Base", "*Data", 0.0, 0.01 * (s - right - left), 0.0, 0.01 * (r - top - bottom), strMedia, iLandscape, iFixed, 1.0, factor, left, right, bottom, top, 0.0);

                            // Compute where the view will need to get placed.

                            minx = left * 10;
                            miny = bottom * 10;
                            maxx = (s - right) * 10;
                            maxy = (r - top) * 10;
                        }

                        // Get/Set Map Style

                        using (GeoEngine.Core.GXNet.CREG reg = GeoEngine.Core.GXNet.CREG.Create(128))
                        {
                            // The template's Type text becomes the map style, and the inside
                            // margin is set to 0, through a registry attached to the map before it
                            // is disposed.
                            m_hTmplLST.IGetString(iTemp, m_iTypeF, ref str);
                            reg.Set("MAP.STYLE", str);
                            reg.Set("MAP.MARGIN_INSIDE", "0");
                            p.SetREG(reg);
                        }
                    }
                    // Loading the new map makes it current, which the Current call below relies
                    // on.
                    Ixritra.Desktop.GXNet.CEMAP.Load(name);
                }
                else if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    // For an existing map, the placement comes from the default 3D view placement
                    // in that map, replacing the sentinel values.
                    m = Ixritra.Desktop.GXNet.CEMAP.Current();
                    Ixritra.GX.Map.New3DView.GetDefault3DViewPlacementInActiveEMAP(m, ref minx, ref miny, ref maxx, ref maxy);
                }

                m = Ixritra.Desktop.GXNet.CEMAP.Current();

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    // The placement is saved before the fallback check, so a later batch run with
                    // the same settings reproduces exactly what was computed here.
                    GeoEngine.Core.GXNet.CSYS.SetReal("IMPORT_FROM_3DV", "MINX", minx);
                    GeoEngine.Core.GXNet.CSYS.SetReal("IMPORT_FROM_3DV", "MINY", miny);
                    GeoEngine.Core.GXNet.CSYS.SetReal("IMPORT_FROM_3DV", "MAXX", maxx);
                    GeoEngine.Core.GXNet.CSYS.SetReal("IMPORT_FROM_3DV", "MAXY", maxy);
                }

                // The fallback also covers an empty or inverted box: for example minx=50 and
                // maxx=50 gives the 10..110 square on both axes.
                if (minx == -1e32 || miny == -1e32 || maxx == -1e32 || maxy == -1e32 || minx >= maxx || miny >= maxy)
                {
                    // Make some defaults.

                    minx = 10;
                    maxx = 110;
                    miny = 10;
                    maxy = 110;
                }

                // Copy the viewer on and start with a recompute.

                string strViewerView = "";

                string strViewName = m_editViewName.strGetValue();

                // The map stays locked for the whole copy and is always unlocked in finally, even
                // if ICopyToMAP or the question dialog throws.
                p = m.Lock();
                try
                {
                    string strMissingFiles = "";
                    // The first copy passes 0 for the unpack flag; strMissingFiles returns the
                    // packed files whose workspace copies differ.
                    wt.ICopyToMAP(p, strViewName, minx, miny, maxx, maxy, 0, ref strViewerView, ref strMissingFiles);

                    if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0 && !String.IsNullOrEmpty(strMissingFiles))
                    {
                        if (GeoEngine.Core.GXNet.CSYS.iDisplayQuestion(_("Import Ixritra 3DV File"),String.Format(_("The 3DV had packed files and the import process detected files [{0}] in the workspace directory with the same name as those packed into the map but are not identical. Do you wish to unpack the map and overwrite them ?"), strMissingFiles)) != 0)
                        {
                            // If the user agrees, the first copy's changes are discarded, and the
                            // copy runs again with flag 1 so that the packed files overwrite the
                            // workspace copies.
                            p.Discard();
                            wt.ICopyToMAP(p, strViewName, minx, miny, maxx, maxy, 1, ref strViewerView, ref strMissingFiles);
                        }
                    }
                    if (bCreateMap)
                    {
                        // A new map is created with a "*Data" view by Mapset; here the "Data" view
                        // is deleted before the changes are committed.
                        p.DeleteView("Data");
                        p.Commit();
                    }

                }
                finally
                {
                    m.UnLock();
                }

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    // strViewerView is filled by ICopyToMAP with the name of the view to activate.
                    m.ActivateView(strViewerView);
                }
            }
        }

        #region Event Handlers

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult to None keeps the dialog open after a failed check, even
                // though the OK button's DialogResult is OK.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // In current-map mode, an existing view name needs confirmation, and answering No
                // keeps the dialog open.
                if (radioButtonControl_CurrentMap.Checked && m_Existing3DViews.BinarySearch(m_editViewName.strGetValue(), StringComparer.InvariantCultureIgnoreCase) >= 0)
                {
                    if (DialogResult.No == MessageBox.Show(String.Format(_("The view {0} already exists in the current map. Overwrite it?"), m_editViewName.strGetValue()), _("Create a 3D View"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                // Writing the controls to disk here is what lets Execute read NEW, FILE and the
                // other settings through CSYS.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception error)
            {
                if (error.Message.Length > 0)
                {
                    MessageBox.Show(error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // After any error is shown, the pending GX error is cleared and the dialog stays
                // open.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }

        private void radioButtonControl_NewMap_Click(object sender, EventArgs e)
        {
            // Clicking New Map enables the template and map path controls, which are needed only
            // when a new map is created.
            radioButtonControl_CurrentMap.Checked = false;

            m_labelTemplate.Enabled = true;
            m_cmbTemplate.Enabled = true;
            m_labelMap.Enabled = true;
            m_fileEditMap.Enabled = true;
        }

        private void radioButtonControl_CurrentMap_Click(object sender, EventArgs e)
        {
            // Switching to the current map re-runs the unique-name search from InitializeForm,
            // since the typed name may clash with a view in that map.
            int suffix = 1;
            string originalViewName = m_editViewName.strGetValue();
            string strCheckedViewName = originalViewName;

            while (m_Existing3DViews.BinarySearch(strCheckedViewName, StringComparer.InvariantCultureIgnoreCase) >= 0)
            {
                strCheckedViewName = String.Format("{0}_{1}", originalViewName, suffix);
                ++suffix;
            }

            m_editViewName.SetValue(strCheckedViewName);

            radioButtonControl_NewMap.Checked = false;

            m_labelTemplate.Enabled = false;
            m_cmbTemplate.Enabled = false;
            m_labelMap.Enabled = false;
            m_fileEditMap.Enabled = false;
        }

        private void m_fileEdit3DV_FileTextChanged(object sender, EventArgs e)
        {
            SetDefaultMapName();
        }

        private void SetDefaultMapName()
        {
            string strFileName = "";
            // This runs whenever the 3DV path text changes, and once during initialization.
            m_fileEdit3DV.GetFilePath(ref strFileName);

            if (File.Exists(strFileName))
            {
                // The default map name is the 3DV file's base name with the translated ".map"
                // extension added.
                string strNewName = Path.GetFileNameWithoutExtension(strFileName) + TranslateForm._n(".map");

                string strMapDir = "";
                // strMapDir holds the same 3DV path, so for an existing file Directory.Exists is
                // false and the map path is placed in the 3DV file's folder.
                m_fileEdit3DV.GetFilePath(ref strMapDir);

                if (Directory.Exists(strMapDir))
                {
                    strNewName = Path.Combine(strMapDir, strNewName);
                }
                else
                {
                    strNewName = Path.Combine(Path.GetDirectoryName(strMapDir), strNewName);
                }

                // The map path is changed only when the 3DV file exists, so an unfinished path
                // leaves the previous map name in place.
                m_fileEditMap.SetFilePath(strNewName);
            }
        }

        #endregion Event Handlers

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFrom3DV));
            Ixritra.GX.Controls.IntParameter intparameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringparameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringparameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringparameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringparameter4 = new Ixritra.GX.Controls.StringParameter();
            this.radioButtonControl_NewMap = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_cmbTemplate = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_fileEditMap = new Ixritra.GX.Controls.FileEditControl();
            this.m_editViewName = new Ixritra.GX.Controls.EditStringControl();
            this.m_fileEdit3DV = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.radioButtonControl_CurrentMap = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_labelTemplate = new Ixritra.GX.Controls.LabelControl();
            this.m_labelMap = new Ixritra.GX.Controls.LabelControl();
            this.m_labelName = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonControl_NewMap
            // 
            resources.ApplyResources(this.radioButtonControl_NewMap, "radioButtonControl_NewMap");
            this.radioButtonControl_NewMap.Checked = true;
            this.radioButtonControl_NewMap.EnumValue = 1;
            this.radioButtonControl_NewMap.ErrorProviderBuddy = null;
            this.radioButtonControl_NewMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ALL;
            this.radioButtonControl_NewMap.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NewMap.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NewMap.Name = "radioButtonControl_NewMap";
            this.radioButtonControl_NewMap.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NewMap.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_NewMap.Click += new System.EventHandler(this.radioButtonControl_NewMap_Click);
            // 
            // m_cmbTemplate
            // 
            resources.ApplyResources(this.m_cmbTemplate, "m_cmbTemplate");
            this.m_cmbTemplate.DataSource = null;
            this.m_cmbTemplate.DefaultValue = "landscape letter";
            this.m_cmbTemplate.ErrorProviderBuddy = null;
            this.m_cmbTemplate.Force = true;
            this.m_cmbTemplate.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LEFT;
            this.m_cmbTemplate.Name = "m_cmbTemplate";
            this.m_cmbTemplate.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
            this.m_cmbTemplate.Required = true;
            // 
            // m_fileEditMap
            // 
            resources.ApplyResources(this.m_fileEditMap, "m_fileEditMap");
            this.m_fileEditMap.ErrorProviderBuddy = null;
            this.m_fileEditMap.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE;
            this.m_fileEditMap.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.MAP};
            this.m_fileEditMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LEFT;
            this.m_fileEditMap.Name = "m_fileEditMap";
            // 
            // m_editViewName
            // 
            resources.ApplyResources(this.m_editViewName, "m_editViewName");
            this.m_editViewName.DefaultValue = "3D";
            this.m_editViewName.ErrorProviderBuddy = null;
            this.m_editViewName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LEFT;
            this.m_editViewName.MaximumLength = 31;
            this.m_editViewName.Name = "m_editViewName";
            this.m_editViewName.UsePasswordChars = false;
            // 
            // m_fileEdit3DV
            // 
            resources.ApplyResources(this.m_fileEdit3DV, "m_fileEdit3DV");
            this.m_fileEdit3DV.ErrorProviderBuddy = null;
            this.m_fileEdit3DV.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.IXRITRA3DV};
            this.m_fileEdit3DV.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.LEFT;
            this.m_fileEdit3DV.Name = "m_fileEdit3DV";
            this.m_fileEdit3DV.FileTextChanged += m_fileEdit3DV_FileTextChanged;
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
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.radioButtonControl_CurrentMap);
            this.groupBoxControl1.Controls.Add(this.radioButtonControl_NewMap);
            this.groupBoxControl1.Controls.Add(this.m_labelTemplate);
            this.groupBoxControl1.Controls.Add(this.m_cmbTemplate);
            this.groupBoxControl1.Controls.Add(this.m_labelMap);
            this.groupBoxControl1.Controls.Add(this.m_fileEditMap);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.TabStop = false;
            // 
            // radioButtonControl_CurrentMap
            // 
            resources.ApplyResources(this.radioButtonControl_CurrentMap, "radioButtonControl_CurrentMap");
            this.radioButtonControl_CurrentMap.EnumValue = 0;
            this.radioButtonControl_CurrentMap.ErrorProviderBuddy = null;
            this.radioButtonControl_CurrentMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.ALL;
            this.radioButtonControl_CurrentMap.MaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CurrentMap.MinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CurrentMap.Name = "radioButtonControl_CurrentMap";
            this.radioButtonControl_CurrentMap.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CurrentMap.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.radioButtonControl_CurrentMap.Click += new System.EventHandler(this.radioButtonControl_CurrentMap_Click);
            // 
            // m_labelTemplate
            // 
            this.m_labelTemplate.BuddyControl = this.m_cmbTemplate;
            resources.ApplyResources(this.m_labelTemplate, "m_labelTemplate");
            this.m_labelTemplate.Name = "m_labelTemplate";
            // 
            // m_labelMap
            // 
            this.m_labelMap.BuddyControl = this.m_fileEditMap;
            resources.ApplyResources(this.m_labelMap, "m_labelMap");
            this.m_labelMap.Name = "m_labelMap";
            // 
            // m_labelName
            // 
            this.m_labelName.BuddyControl = this.m_editViewName;
            resources.ApplyResources(this.m_labelName, "m_labelName");
            this.m_labelName.Name = "m_labelName";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "IMPORT_FROM_3DV";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intparameter1.BuddyControl = this.radioButtonControl_NewMap;
            intparameter1.DefaultValue = 1;
            intparameter1.HelpDescription = "(none)";
            intparameter1.Name = "NEW";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intparameter1};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringparameter1.BuddyControl = this.m_cmbTemplate;
            stringparameter1.DefaultValue = "landscape letter";
            stringparameter1.HelpDescription = "(none)";
            stringparameter1.Name = "TEMPLATE";
            stringparameter2.BuddyControl = this.m_fileEditMap;
            stringparameter2.DefaultValue = "";
            stringparameter2.HelpDescription = "(none)";
            stringparameter2.Name = "MAP";
            stringparameter3.BuddyControl = this.m_editViewName;
            stringparameter3.DefaultValue = "3D";
            stringparameter3.HelpDescription = "(none)";
            stringparameter3.Name = "NAME";
            stringparameter4.BuddyControl = this.m_fileEdit3DV;
            stringparameter4.DefaultValue = "";
            stringparameter4.HelpDescription = "(none)";
            stringparameter4.Name = "FILE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringparameter1,
        stringparameter2,
        stringparameter3,
        stringparameter4};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.m_fileEdit3DV;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ImportFrom3DV
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_fileEdit3DV);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.m_panelButtons);
            this.Controls.Add(this.m_editViewName);
            this.HelpTopicID = "geogxnet.IXRITRA_GX_GEO3DV_IMPORTFROM3DV";
            this.Name = "ImportFrom3DV";
            this.m_panelButtons.ResumeLayout(false);
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion
    }
}
