/*
 * Runs a dialog that adds a 3D view to a map. The map is either a new one built from a row of the
 * maptmpl table and its media size, or the map already open. InitializeForm must run first. It
 * loads the maptmpl, units and media tables, caches their column indexes, fills the template
 * combo, sets the new-map or current-map choice, and collects the current map's 3D view names into
 * a sorted list. Each entry point then shows the dialog, or in non-interactive mode refreshes the
 * controls from the NEW3DVIEW parameters, and calls Execute to build the map if needed and place
 * the view. The OK handler and the current-map radio handler use the sorted list for
 * case-insensitive duplicate-name checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using GeoEngine.Core.GXNet;
using Ixritra.GX;
using Ixritra.Desktop.GXNet;
using System.IO;
using System.Drawing;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Map
{
    [Translation("core", "GX/Map")]
    public class New3DView : Ixritra.GX.Controls.BaseForm
    {
        #region Sentry private members to speedup script processing

        // To speedup script processing after the first time
        private CLTB m_hTmplLST = null;
        /// <summary>
        /// Units table handle, loaded in InitializeForm. Only its Description and Factor columns
        /// are checked there; nothing else in this class reads it.
        /// </summary>
        private CLTB m_hUnitsLST = null;
        /// <summary>
        /// Media table handle. Execute finds a row in it by a template's Media value and reads that
        /// row's Size_X and Size_Y as the sheet width and height.
        /// </summary>
        private CLTB m_hMediaLST = null;

        /// <summary>
        /// Column indexes into the maptmpl table, set by iFindField in InitializeForm. A result of
        /// -1 makes InitializeForm abort, so later code indexes the table with these values without
        /// checking them.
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
        private int m_iDescr;
        private int m_iFactor;
        /// <summary>
        /// Column indexes into the media table. Execute reads them both as numbers for the view
        /// extents and as strings for the media name.
        /// </summary>
        private int m_iSizeXF;
        private int m_iSizeYF;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private GroupBoxControl groupBoxControl1;
        private LabelControl m_labelMap;
        private FileEditControl m_fileEditMap;
        private EditStringControl m_editViewName;
        private LabelControl m_labelName;
        private LabelControl m_labelTemplate;
        private ComboBoxControl m_cmbTemplate;
        private RadioButtonControl radioButtonControl_NewMap;
        private RadioButtonControl radioButtonControl_CurrentMap;
        /// <summary>
        /// Binds controls to the NEW3DVIEW parameter group: NEW to the new-map radio, TEMPLATE to
        /// the combo, MAP to the file edit and NAME to the view name. Execute reads NEW back from
        /// this group rather than from the radio buttons.
        /// </summary>
        private INI ini;

        #endregion

        #region Private members

        /// <summary>
        /// Store the 3D views in the current map.
        /// </summary>
        private List<string> m_Existing3DViews = new List<string>();

        #endregion

        public New3DView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes pGeo to the base form before the designer builds the controls.
        /// </summary>
        public New3DView(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Public methods used by this dialog and be called from a script

        /// <summary>
        /// Control translation is wrapped between StartGrowFormDuringTranslation and
        /// EndGrowFormDuringTranslation at the end. The table handles and column indexes are
        /// created here, so bValidateDialog, Execute and both click handlers depend on this having
        /// run.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // The maptmpl handle stays open for the form's lifetime. bValidateDialog and Execute
            // look templates up in it by the combo's name.
            m_hTmplLST = CLTB.Create("maptmpl", 0, 1, "");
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
            // Each required column is checked in turn, and the first one missing aborts with a
            // message naming that column and its table.
            if (m_iNameF == -1)
                CSYS.Abort(_("The [Name] not found in maptmpl table."));
            if (m_iLayoutF == -1)
                CSYS.Abort(_("The [Layout] not found in maptmpl table."));
            if (m_iMediaF == -1)
                CSYS.Abort(_("The [Media] not found in maptmpl table."));
            if (m_iTypeF == -1)
                CSYS.Abort(_("The [Type] not found in maptmpl table."));
            if (m_iFixedF == -1)
                CSYS.Abort(_("The [Fixed] not found in maptmpl table."));
            if (m_iMargin_InsideF == -1)
                CSYS.Abort(_("The [Margin_Inside] not found in maptmpl table."));
            if (m_iMargin_BottomF == -1)
                CSYS.Abort(_("The [Margin_Bottom] not found in maptmpl table."));
            if (m_iMargin_RightF == -1)
                CSYS.Abort(_("The [Margin_Right] not found in maptmpl table."));
            if (m_iMargin_TopF == -1)
                CSYS.Abort(_("The [Margin_Top] not found in maptmpl table."));
            if (m_iMargin_LeftF == -1)
                CSYS.Abort(_("The [Margin_Left] not found in maptmpl table."));
            if (m_iUpDirF == -1)
                CSYS.Abort(_("The [Up_Dir] not found in maptmpl table."));
            if (m_iUpAngF == -1)
                CSYS.Abort(_("The [Up_Ang] not found in maptmpl table."));
            m_hUnitsLST = CLTB.Create("units", 0, 1, "");
            m_iDescr = m_hUnitsLST.iFindField("Description");
            m_iFactor = m_hUnitsLST.iFindField("Factor");
            if (m_iDescr == -1)
                CSYS.Abort(_("The [Description] not found in units table."));
            if (m_iFactor == -1)
                CSYS.Abort(_("The [Factor] not found in units table."));
            m_hMediaLST = CLTB.Create("media", 0, 1, "");
            m_iSizeXF = m_hMediaLST.iFindField("Size_X");
            m_iSizeYF = m_hMediaLST.iFindField("Size_Y");
            if (m_iSizeXF == -1)
                CSYS.Abort(_("The [Size_X] not found in media table."));
            if (m_iSizeYF == -1)
                CSYS.Abort(_("The [Size_Y] not found in media table."));

            // The combo lists column 0 of the template table, sorted. Its default becomes the
            // translated "landscape letter", replacing the untranslated designer default.
            CLST lCombo = CLST.Create(128);
            m_hTmplLST.GetLST(0, lCombo);
            lCombo.Sort(0, 0);
            m_cmbTemplate.DefaultValue = LanguageUtil.TranslateMessage(_n("core"), _n(""), _n("landscape letter"));
            m_cmbTemplate.Init(lCombo, 0);

            // If there's an existing map in the desktop and no new map was requested
            if (CEMAP.iHaveCurrent() != 0 && CSYS.iGetInt(ini.GroupName, "NEW") == 0)
            {
                // Current map is preselected only when a map is open and the INI value NEW is 0.
                // With no open map, new map is chosen whatever NEW holds.
                radioButtonControl_CurrentMap.Checked = true;
                radioButtonControl_NewMap.Checked = false;

                // Disable the new map
                m_labelTemplate.Enabled = false;
                m_cmbTemplate.Enabled = false;
                m_labelMap.Enabled = false;
                m_fileEditMap.Enabled = false;
            }
            else
            {
                // Choosing a new map enables the template and map-file controls, which are
                // otherwise disabled because they only matter when a map is created.
                radioButtonControl_NewMap.Checked = true;
                radioButtonControl_CurrentMap.Checked = false;

                // Enable the new map
                m_labelTemplate.Enabled = true;
                m_cmbTemplate.Enabled = true;
                m_labelMap.Enabled = true;
                m_fileEditMap.Enabled = true;
            }

            // If there's no existing map in desktop
            if (CEMAP.iHaveCurrent() == 0)
            {
                // The radio text is used as a format string: its {0} becomes "none" here, or the
                // open map's file name in the other branch.
                radioButtonControl_CurrentMap.Enabled = false;
                radioButtonControl_CurrentMap.Text = string.Format(radioButtonControl_CurrentMap.Text, _n("none"));
            }
            else
            {
                // strMapName first holds the map path and is then reused as the buffer for each
                // view name read in the loop below.
                string strMapName = string.Empty;
                CEMAP emapCurrent = CEMAP.Current();
                emapCurrent.IGetName(ref strMapName);
                radioButtonControl_CurrentMap.Text = string.Format(radioButtonControl_CurrentMap.Text, Path.GetFileName(strMapName));

                // store 3D views in this map
                CMAP map = emapCurrent.Lock();
                // The view list is filled while the map is locked, and the lock is released before
                // the names are copied out.
                CLST viewList3D = CLST.Create(128);
                map.ViewListEx(viewList3D, 1);
                emapCurrent.UnLock();
                for (int i = 0; i < viewList3D.iSize(); i++)
                {
                    // Reads column 0 of entry i, the view name.
                    viewList3D.GtItem(0, i, ref strMapName);
                    m_Existing3DViews.Add(strMapName);
                }

                // sorted for fast look up
                m_Existing3DViews.Sort(StringComparer.InvariantCultureIgnoreCase);

                // if the current map option is checked and the name already exists in the map
                if (radioButtonControl_CurrentMap.Checked && CSYS.iInteractive() != 0)
                {
                    // Builds a name not yet used, always suffixing the original value. If "3D" and
                    // "3D_1" exist, the result is "3D_2". This runs only in interactive mode when
                    // current map is preselected.
                    int iSuffix = 1;
                    string srtOldValue = m_editViewName.strGetValue();
                    string strNewValue = srtOldValue;
                    // add a suffix to make it different
                    while (m_Existing3DViews.BinarySearch(strNewValue, StringComparer.InvariantCultureIgnoreCase) >= 0)
                    {
                        strNewValue = string.Format("{0}_{1}", srtOldValue, iSuffix);
                        ++iSuffix;
                    }

                    m_editViewName.SetValue(strNewValue);
                }
            }
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Runs the base INI validation first. The template lookup runs only if that passes, and
        /// whichever radio is chosen.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRetVal = true;
            // First call base class to do generic INI validation 
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bRetVal = false;

            if (bRetVal==true && m_hTmplLST.iFindKey(m_cmbTemplate.strGetName()) == -1)
            {
                bRetVal = false;
                string strMessage = string.Format(_("The template {0} was not found in the maptmpl table."), m_cmbTemplate.strGetName());
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(m_cmbTemplate, strMessage);

                // The message is appended to strINIError, which Execute passes to CSYS.Abort when
                // validation fails.
                strINIError += m_cmbTemplate.FormatINIErrorString(strMessage);
            }
            return bRetVal;
        }

        /// <summary>
        /// Creates a new 3D view with the appropriate size media for the specified file.
        /// Opens the map in the current scripted viewer.
        /// </summary>
        [CGXAttribute("")]
        public void CreateNew3DViewTfA()
        {
            // Declared outside the try so the finally block can delete the temporary map file.
            string map_name = string.Empty;
            try
            {
                CSYS.ITempFileExt(_n("map"), ref map_name);

                using (CMAP cMap = CMAP.Create(map_name, 1))
                {
                    double media_x = 0.0, media_y = 0.0;
                    // The view keeps the middle half of the media in each direction. For a 200 by
                    // 100 media, x runs from 50 to 150 and y from 25 to 75, while the map size
                    // covers the whole media.
                    CARCMAP.QuerySize(ref media_x, ref media_y);

                    double margin = media_x * 0.25;
                    double xmin = margin, xmax = media_x - margin;

                    margin = media_y * 0.25;
                    double ymin = margin, ymax = media_y - margin;

                    cMap.SetMapSize(0, 0, media_x, media_y);

                    using (CMVIEW hView = CMVIEW.Create(cMap, "3D", 1))
                    {
                        using (C3DN h3dn = C3DN.Create())
                        {
                            // Same point of view and render controls as Execute uses, so both
                            // paths produce the same initial 3D look.
                            h3dn.SetPointOfView(8, 20, 25);
                            h3dn.SetRenderControls(1, 1, "X", "Y", "Z");
                            hView.SetH3DN(h3dn);
                        }

                        hView.FitMapWindow3D(xmin, ymin, xmax, ymax, 0.0, 0.0, 1.0, 1.0);
                    }
                }

                // Called after the using blocks, so the map and view objects are disposed before
                // the file is loaded into the viewer.
                CARCMAP.LoadMap(map_name, "3D", "", "", 0, 1, 0);
            }
            catch (ApplicationException xAppRef)
            {
                // An ApplicationException with an empty message is swallowed without aborting.
                if (xAppRef.Message.Length > 0)
                    CSYS.Abort(xAppRef.Message);
            }
            catch (Exception xRef)
            {
                CSYS.Abort(CreateGXFailureMessage(xRef.Message));
            }
            finally
            {
                // Runs on success and failure alike, so the temporary map file is removed after
                // LoadMap has used it.
                CSYS.iDeleteFile(map_name);
            }
        }

        /// <summary>
        /// Creates a new 3D view with the appropriate size media for the vector voxel 
        /// if DLG is enabled, shows create 3D view form, otherwise directly creates one
        /// </summary>
        public void CreateNew3DViewForVectorVoxel()
        {
            // The title is set before InitializeForm. The voxel variant below is identical apart
            // from the title. Any result other than OK calls CSYS.Cancel instead of Execute.
            DialogResult dr = DialogResult.OK;
            Text = _("Display Vector Voxel in Map");

            InitializeForm();

            if (CSYS.iInteractive() != 0)
                dr = ShowDialog();
            else
                ini.RefreshControls();

            if (dr != DialogResult.OK)
                CSYS.Cancel();
            else
                Execute();
        }

        /// <summary>
        /// Creates a new 3D view with the appropriate size media for the voxel 
        /// if DLG is enabled, shows create 3D view form, otherwise directly creates one
        /// </summary>
        public void CreateNew3DViewForVoxel()
        {
            DialogResult dr = DialogResult.OK;
            Text = _("Display Voxel in Map");

            InitializeForm();

            if (CSYS.iInteractive() != 0)
                dr = ShowDialog();
            else
                ini.RefreshControls();

            if (dr != DialogResult.OK)
                CSYS.Cancel();
            else
                Execute();
        }

        [CGXAttribute("")]
        public void ActivateExisting3DView()
        {
            // Does nothing when CSYS.iScript() is non-zero. Otherwise it never shows the dialog:
            // the MAP and NAME values come from the INI through RefreshControls.
            if (CSYS.iScript() == 0)
            {
                Text = _("Display Voxel in Map");

                InitializeForm();
                ini.RefreshControls();

                // it better be interactive
                try
                {
                   ExecuteActivate3DView();
                }
                catch (Exception xRef)
                {
                    if (xRef.Message.Length > 0)
                        CSYS.Abort(xRef.Message);
                }
            }
        }

        [CGXAttribute("")]
        public void CreateNew3DView()
        {
            // Errors during setup abort, except an ApplicationException with an empty message,
            // which is treated as Cancel. A cancel here just returns, with no CSYS.Cancel call as
            // the voxel variants make.
            DialogResult dr = DialogResult.OK;
            try
            {
                InitializeForm();

                if (CSYS.iInteractive() != 0)
                    dr = ShowDialog();
                else
                    ini.RefreshControls();
            }
            catch (ApplicationException xAppRef)
            {
                if (xAppRef.Message.Length > 0)
                    CSYS.Abort(xAppRef.Message);
                else
                    dr = DialogResult.Cancel;
            }
            catch (Exception xRef)
            {
                CSYS.Abort(CreateGXFailureMessage(xRef.Message));
            }

            if (dr == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception xRef)
                {
                    if (xRef.Message.Length > 0)
                        CSYS.Abort(xRef.Message);
                }
            }
        }

        /// <summary>
        /// Works in two stages. First it works out the target map and a placement rectangle, marked
        /// unset by the dNONE sentinel. Then it replaces any same-named view with a new 3D view
        /// fitted to that rectangle.
        /// </summary>
        private void Execute()
        {
            CEMAP map;
            CMAP cMap;
            const double dNONE = -1.0e32;
            double dMinX = dNONE;
            double dMinY = dNONE;
            double dMaxX = dNONE;
            double dMaxY = dNONE;
            string strINIError = string.Empty;

            // Force validation on all controls. Most error checking is enabled in interactive mode.
            if (!bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }

            // The OK handler syncs the controls to the INI before the dialog closes, so in
            // interactive mode NEW matches the radio the user chose.
            bool bNew3DView = (CSYS.iGetInt("NEW3DVIEW", "NEW") == 0 ? false : true);
            // A script run starts from the rectangle saved by an earlier interactive run. A new
            // map overwrites these values with template-derived ones.
            if (CSYS.iInteractive() == 0)
            {
                dMinX = CSYS.rGetReal("NEW3DVIEW", "MINX");
                dMinY = CSYS.rGetReal("NEW3DVIEW", "MINY");
                dMaxX = CSYS.rGetReal("NEW3DVIEW", "MAXX");
                dMaxY = CSYS.rGetReal("NEW3DVIEW", "MAXY");
            }

            // If user wants to create a new map
            if (bNew3DView)
            {
                string strTmp = string.Empty;
                int iRow = m_hTmplLST.iFindKey(m_cmbTemplate.strGetName());
                if (iRow == -1)
                {
                    CSYS.Abort(string.Format(_("The template {0} was not found in the maptmpl table."), m_cmbTemplate.strGetName()));
                }
                m_hTmplLST.IGetString(iRow, m_iLayoutF, ref strTmp);
                string layout_portrait = LanguageUtil.TranslateMessage(_n("core"), _n(""), _n("portrait"));
                // The layout is portrait when the Layout column contains the translated word
                // "portrait". Fixed is detected the same way with "fixed".
                int bbLSPE = (strTmp.Contains(layout_portrait) == true ? 1 : 0);
                m_hTmplLST.IGetString(iRow, m_iFixedF, ref strTmp);
                string fixed_string = LanguageUtil.TranslateMessage(_n("core"), _n(""), _n("fixed"));
                int bFIXED = (strTmp.Contains(fixed_string) == true ? 1 : 0);
                double rLeft = m_hTmplLST.rGetReal(iRow, m_iMargin_LeftF);
                double rRight = m_hTmplLST.rGetReal(iRow, m_iMargin_RightF);
                double rBottom = m_hTmplLST.rGetReal(iRow, m_iMargin_BottomF);
                double rTop = m_hTmplLST.rGetReal(iRow, m_iMargin_TopF);
                m_hTmplLST.IGetString(iRow, m_iMediaF, ref strTmp);
                int iMediaRow = m_hMediaLST.iFindKey(strTmp);
                if (iMediaRow == -1)
                    CSYS.Abort(string.Format(_("Media {0} not found."), strTmp));
                // Each size is read twice: as a number for the extents and as text for
                // strMediaName. Sizes "28" and "21" give the name "28,21".
                double rMediaWidth = (double)m_hMediaLST.rGetReal(iMediaRow, m_iSizeXF);
                m_hMediaLST.IGetString(iMediaRow, m_iSizeXF, ref strTmp);
                string strMediaName = string.Format("{0},", strTmp);
                double rMediaHeight = (double)m_hMediaLST.rGetReal(iMediaRow, m_iSizeYF);
                m_hMediaLST.IGetString(iMediaRow, m_iSizeYF, ref strTmp);
                strMediaName += strTmp;

                string strMapName = m_fileEditMap.strFilePath();
                // If the map already opens in ixritra, close it.
                if (CEMAP.iLoaded(strMapName) != 0)
                    CEMAP.UnLoad(strMapName);
                // Any copy of this path already open is unloaded first, then a new map is created
                // at the path.
                using (cMap = CMAP.Create(strMapName, 1))
                {
                    // Landscape uses width for x and height for y. With width 28 and left and
                    // right margins of 2, Mapset receives 0.01 × 24 = 0.24 for x, and the view
                    // spans x from 20 to 260.
                    if (bbLSPE == 0)
                    {
                        CMVU.Mapset(cMap, "*Base", "*Data", 0, 0.01 * (rMediaWidth - rRight - rLeft), 0, 0.01 * (rMediaHeight - rTop - rBottom), strMediaName,
                                    bbLSPE, bFIXED, 1.0, 1.0, rLeft, rRight, rBottom, rTop, 0.0);
                        dMinX = 10 * rLeft;
                        dMinY = 10 * rBottom;
                        dMaxX = 10 * (rMediaWidth - rRight);
                        dMaxY = 10 * (rMediaHeight - rTop);
                    }
                    else
                    {
                        // Portrait swaps the media dimensions: height drives x and width drives y,
                        // while the margins keep their sides.
                        CMVU.Mapset(cMap, "*Base", "*Data", 0, 0.01 * (rMediaHeight - rRight - rLeft), 0, 0.01 * (rMediaWidth - rTop - rBottom), strMediaName,
                                    bbLSPE, bFIXED, 1.0, 1.0, rLeft, rRight, rBottom, rTop, 0.0);
                        dMinX = 10 * rLeft;
                        dMinY = 10 * rBottom;
                        dMaxX = 10 * (rMediaHeight - rRight);
                        dMaxY = 10 * (rMediaWidth - rTop);
                    }

                    // The map style comes from the template's Type column, and the inside margin
                    // is forced to 0.
                    using (CREG reg = CREG.Create(128))
                    {
                        m_hTmplLST.IGetString(iRow, m_iTypeF, ref strTmp);
                        reg.Set("MAP.STYLE", strTmp);
                        reg.Set("MAP.MARGIN_INSIDE", "0");
                        cMap.SetREG(reg);
                    }
                }

                // Loaded after the using block closes the map. The view is then added to whatever
                // CEMAP.Current() returns below.
                CEMAP.Load(strMapName);
            }
            else if (CSYS.iInteractive() != 0)
            {
                map = CEMAP.Current();
                // With an existing map in interactive mode, the view goes in the middle half of
                // the current display area.
                GetDefault3DViewPlacementInActiveEMAP(map, ref dMinX, ref dMinY, ref dMaxX, ref dMaxY);
            }

            // now create the 3D view
            map = CEMAP.Current();

            // advise on placement
            if (CSYS.iInteractive() != 0)
            {
                // The rectangle is saved before the fallback check below, so a later script run
                // reads exactly what was computed here.
                CSYS.SetReal("NEW3DVIEW", "MINX", dMinX);
                CSYS.SetReal("NEW3DVIEW", "MINY", dMinY);
                CSYS.SetReal("NEW3DVIEW", "MAXX", dMaxX);
                CSYS.SetReal("NEW3DVIEW", "MAXY", dMaxY);
            }

            // Falls back to 10..110 on both axes when any bound is unset or the box is empty or
            // inverted. MINX = MAXX = 50, for example, triggers the fallback.
            if (dMinX == dNONE || dMinY == dNONE || dMaxX == dNONE || dMaxY == dNONE || dMinX >= dMaxX || dMinY >= dMaxY)
            {
                dMinX = 10;
                dMinY = 10;
                dMaxX = 110;
                dMaxY = 110;
            }

            // Create the new 3D view
            string strViewName = m_editViewName.strGetValue();
            // The map stays locked until UnLock after the new view is made. A view with the same
            // name is deleted first; in interactive mode with current map chosen, the OK handler
            // has already asked whether to overwrite it.
            cMap = map.Lock();
            if (cMap.iExistView(strViewName) != 0)
                cMap.DeleteView(strViewName);
            
            // save the view name
            CSYS.SetString("V3DVOX", "VIEW", strViewName);

            // Point of view (8, 20, 25) and render controls match CreateNew3DViewTfA.
            using (CMVIEW v = CMVIEW.Create(cMap, strViewName, 1))
            {
                using (C3DN h3dn = C3DN.Create())
                {
                    h3dn.SetPointOfView(8, 20, 25);
                    h3dn.SetRenderControls(1, 1, "X", "Y", "Z");
                    v.SetH3DN(h3dn);
                }

                v.FitMapWindow3D(dMinX, dMinY, dMaxX, dMaxY, 0.0, 0.0, 1.0, 1.0);
            }

            // delete the data view the 3D view is good until the user changes it (ProET #6077)
            if (bNew3DView)
            {
                // Only a newly created map loses its "Data" view, and only then is Commit called
                // before unlocking.
                cMap.DeleteView("Data");
                cMap.Commit();
            }

            // unlock the map
            map.UnLock();

            // The new view is activated only in interactive mode.
            if (CSYS.iInteractive() != 0)
                map.ActivateView(strViewName);
        }

        /// <summary>
        /// Shrinks the display area by a quarter of its size on each side. A display spanning 0 to
        /// 400 in x gives a view from 100 to 300.
        /// </summary>
        public static void GetDefault3DViewPlacementInActiveEMAP(CEMAP oEMAP, ref double dViewMinX,
                                                                ref double dViewMinY, ref double dViewMaxX, ref double dViewMaxY)
        {
            oEMAP.GetDisplayAreaRaw(ref dViewMinX, ref dViewMinY, ref dViewMaxX, ref dViewMaxY);

            // Resize the view
            double dFourth = (dViewMaxX - dViewMinX) * 0.25;
            dViewMinX += dFourth;
            dViewMaxX -= dFourth;

            dFourth = (dViewMaxY - dViewMinY) * 0.25;
            dViewMinY += dFourth;
            dViewMaxY -= dFourth;
        }

        private void ExecuteActivate3DView()
        {
            // Both values come from the INI-bound controls after RefreshControls. Either one being
            // empty aborts before the map is loaded.
            string strMapName = m_fileEditMap.strFilePath();
            string strViewName = m_editViewName.strGetValue();

            if (string.IsNullOrEmpty(strMapName))
                CSYS.Abort(_("Map not defined"));
            if (string.IsNullOrEmpty(strViewName))
                CSYS.Abort(_("View not defined"));

            CEMAP map = CEMAP.Load(strMapName);
            map.ActivateView(strViewName);
        }

        #endregion

        #region Form event handlers

        /// <summary>
        /// Setting DialogResult to None cancels the close that the OK button's own DialogResult
        /// would cause, keeping the dialog open after a failed check or a "No".
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // if the current map is the option then ask to override if the name already exists
                if (radioButtonControl_CurrentMap.Checked)
                {
                    // sorted so that we can do binary search
                    if (m_Existing3DViews.BinarySearch(m_editViewName.strGetValue(),
                                                        StringComparer.InvariantCultureIgnoreCase) >= 0)
                    {
                        if (DialogResult.No == MessageBox.Show(string.Format(_("The view {0} already exists in the current map. Overwrite it?"), m_editViewName.strGetValue()),
                                                                                    _("Create a 3D View"),
                                                                                    MessageBoxButtons.YesNo,
                                                                                    MessageBoxIcon.Question))
                        {
                            DialogResult = DialogResult.None;
                            return;
                        }
                    }
                }
                // Writes the control values to disk so Execute, which reads NEW from the INI, sees
                // the user's choice.
                ini.SyncDiskToMatchCurrentControls();

            }
            catch (Exception xRef)
            {
                if (xRef.Message.Length > 0)
                    MessageBox.Show(xRef.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // After an error the pending error state is cleared and the dialog stays open.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// Unchecks the other radio by hand and re-enables the new-map controls.
        /// </summary>
        private void radioButtonControl_NewMap_Click(object sender, EventArgs e)
        {
            radioButtonControl_CurrentMap.Checked = false;

            // Enable the new map
            m_labelTemplate.Enabled = true;
            m_cmbTemplate.Enabled = true;
            m_labelMap.Enabled = true;
            m_fileEditMap.Enabled = true;
        }

        /// <summary>
        /// Gives the view name a free suffix against the current map's 3D views before switching
        /// the form to current-map mode. A name already unique is kept.
        /// </summary>
        private void radioButtonControl_CurrentMap_Click(object sender, EventArgs e)
        {
            // add a suffix to make it different
            int iSuffix = 1;
            string srtOldValue = m_editViewName.strGetValue();
            string strNewValue = srtOldValue;
            while (m_Existing3DViews.BinarySearch(strNewValue, StringComparer.InvariantCultureIgnoreCase) >= 0)
            {
                strNewValue = string.Format("{0}_{1}", srtOldValue, iSuffix);
                ++iSuffix;
            }

            m_editViewName.SetValue(strNewValue);
            radioButtonControl_NewMap.Checked = false;

            // Disable the new map
            m_labelTemplate.Enabled = false;
            m_cmbTemplate.Enabled = false;
            m_labelMap.Enabled = false;
            m_fileEditMap.Enabled = false;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup. The view name is limited to 31 characters, and the NEW parameter
        /// defaults to 1, which selects a new map.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(New3DView));
            IntParameter intParameter1 = new IntParameter();
            StringParameter stringParameter1 = new StringParameter();
            StringParameter stringParameter2 = new StringParameter();
            StringParameter stringParameter3 = new StringParameter();
            radioButtonControl_NewMap = new RadioButtonControl();
            m_cmbTemplate = new ComboBoxControl();
            m_fileEditMap = new FileEditControl();
            m_editViewName = new EditStringControl();
            m_panelButtons = new PanelControl();
            m_btnOK = new ButtonControl();
            m_btnCancel = new ButtonControl();
            groupBoxControl1 = new GroupBoxControl();
            radioButtonControl_CurrentMap = new RadioButtonControl();
            m_labelTemplate = new LabelControl();
            m_labelMap = new LabelControl();
            m_labelName = new LabelControl();
            ini = new INI(components);
            m_panelButtons.SuspendLayout();
            groupBoxControl1.SuspendLayout();
            SuspendLayout();
            // 
            // radioButtonControl_NewMap
            // 
            resources.ApplyResources(radioButtonControl_NewMap, "radioButtonControl_NewMap");
            radioButtonControl_NewMap.Checked = true;
            radioButtonControl_NewMap.EnumValue = 1;
            radioButtonControl_NewMap.ErrorProviderBuddy = null;
            radioButtonControl_NewMap.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.ParentAndAnchorFamily;
            radioButtonControl_NewMap.Name = "radioButtonControl_NewMap";
            radioButtonControl_NewMap.RealMaximumSize = new Size(0, 0);
            radioButtonControl_NewMap.RealMinimumSize = new Size(0, 0);
            radioButtonControl_NewMap.Click += new EventHandler(radioButtonControl_NewMap_Click);
            // 
            // m_cmbTemplate
            // 
            resources.ApplyResources(m_cmbTemplate, "m_cmbTemplate");
            m_cmbTemplate.DataSource = null;
            m_cmbTemplate.DefaultValue = "landscape letter";
            m_cmbTemplate.ErrorProviderBuddy = null;
            m_cmbTemplate.Force = true;
            m_cmbTemplate.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.AnchorFamily;
            m_cmbTemplate.Name = "m_cmbTemplate";
            m_cmbTemplate.NameOrAlias = ListItemEnum.Name;
            m_cmbTemplate.Required = true;
            // 
            // m_fileEditMap
            // 
            resources.ApplyResources(m_fileEditMap, "m_fileEditMap");
            m_fileEditMap.BrowseListItems = null;
            m_fileEditMap.ErrorProviderBuddy = null;
            m_fileEditMap.FileOpenSave = FileOpenSaveEnum.Save;
            m_fileEditMap.Filters = new FileFilters[] { FileFilters.Map };
            m_fileEditMap.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.AnchorFamily;
            m_fileEditMap.Name = "m_fileEditMap";
            m_fileEditMap.RequiredFileExtension = "map";
            // 
            // m_editViewName
            // 
            resources.ApplyResources(m_editViewName, "m_editViewName");
            m_editViewName.DefaultValue = "3D";
            m_editViewName.ErrorProviderBuddy = null;
            m_editViewName.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.AnchorFamily;
            m_editViewName.MaximumLength = 31;
            m_editViewName.Name = "m_editViewName";
            m_editViewName.UsePasswordChars = false;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(m_panelButtons, "m_panelButtons");
            m_panelButtons.Controls.Add(m_btnOK);
            m_panelButtons.Controls.Add(m_btnCancel);
            m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.BackColor = SystemColors.Control;
            m_btnOK.DialogResult = DialogResult.OK;
            m_btnOK.Name = "m_btnOK";
            m_btnOK.RealMaximumSize = new Size(1000, 23);
            m_btnOK.RealMinimumSize = new Size(20, 23);
            m_btnOK.UseVisualStyleBackColor = true;
            m_btnOK.Click += new EventHandler(m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(m_btnCancel, "m_btnCancel");
            m_btnCancel.BackColor = SystemColors.Control;
            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.RealMaximumSize = new Size(1000, 23);
            m_btnCancel.RealMinimumSize = new Size(20, 23);
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(groupBoxControl1, "groupBoxControl1");
            groupBoxControl1.Controls.Add(radioButtonControl_CurrentMap);
            groupBoxControl1.Controls.Add(radioButtonControl_NewMap);
            groupBoxControl1.Controls.Add(m_labelTemplate);
            groupBoxControl1.Controls.Add(m_cmbTemplate);
            groupBoxControl1.Controls.Add(m_labelMap);
            groupBoxControl1.Controls.Add(m_fileEditMap);
            groupBoxControl1.Name = "groupBoxControl1";
            groupBoxControl1.TabStop = false;
            // 
            // radioButtonControl_CurrentMap
            // 
            resources.ApplyResources(radioButtonControl_CurrentMap, "radioButtonControl_CurrentMap");
            radioButtonControl_CurrentMap.EnumValue = 0;
            radioButtonControl_CurrentMap.ErrorProviderBuddy = null;
            radioButtonControl_CurrentMap.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.ParentAndAnchorFamily;
            radioButtonControl_CurrentMap.Name = "radioButtonControl_CurrentMap";
            radioButtonControl_CurrentMap.RealMaximumSize = new Size(0, 0);
            radioButtonControl_CurrentMap.RealMinimumSize = new Size(0, 0);
            radioButtonControl_CurrentMap.Click += new EventHandler(radioButtonControl_CurrentMap_Click);
            // 
            // m_labelTemplate
            // 
            m_labelTemplate.BuddyControl = m_cmbTemplate;
            resources.ApplyResources(m_labelTemplate, "m_labelTemplate");
            m_labelTemplate.Name = "m_labelTemplate";
            // 
            // m_labelMap
            // 
            m_labelMap.BuddyControl = m_fileEditMap;
            resources.ApplyResources(m_labelMap, "m_labelMap");
            m_labelMap.Name = "m_labelMap";
            // 
            // m_labelName
            // 
            m_labelName.BuddyControl = m_editViewName;
            resources.ApplyResources(m_labelName, "m_labelName");
            m_labelName.Name = "m_labelName";
            // 
            // ini
            // 
            ini.ContainerControl = this;
            ini.GroupName = "NEW3DVIEW";
            ini.GSColorParameters = new GSColorParameter[0];
            intParameter1.BuddyControl = radioButtonControl_NewMap;
            intParameter1.DefaultValue = 1;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "NEW";
            ini.IntParameters = new IntParameter[] { intParameter1 };
            ini.RealParameters = new RealParameter[0];
            stringParameter1.BuddyControl = m_cmbTemplate;
            stringParameter1.DefaultValue = "landscape letter";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "TEMPLATE";
            stringParameter2.BuddyControl = m_fileEditMap;
            stringParameter2.DefaultValue = "";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "MAP";
            stringParameter3.BuddyControl = m_editViewName;
            stringParameter3.DefaultValue = "3D";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "NAME";
            ini.StringParameters = new StringParameter[] { stringParameter1, stringParameter2, stringParameter3 };
            // 
            // New3DView
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_btnCancel;
            Controls.Add(m_labelName);
            Controls.Add(m_editViewName);
            Controls.Add(groupBoxControl1);
            Controls.Add(m_panelButtons);
            HelpTopicID = "geogxnet.Ixritra_GX_Map_New3DView";
            Name = "New3DView";
            m_panelButtons.ResumeLayout(false);
            groupBoxControl1.ResumeLayout(false);
            groupBoxControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
