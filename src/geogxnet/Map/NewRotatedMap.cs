/*
 * Builds a new map file whose data view is rotated about a chosen reference point, from values
 * collected in a dialog: reference point, view width and height, rotation azimuth, map scale,
 * coordinate system and page template. InitializeForm loads the template, units and media tables
 * and restores saved settings. Run shows the dialog when interactive and then calls Execute to
 * create the map. The define button fills the point, size and azimuth from a rectangle picked on
 * an unrotated plan map, and the scale button computes a fitting scale. Fields s1 to s5 carry the
 * coordinate system between all these steps and the saved settings.
 */
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ixritra.GX.Map
{
    /// <summary>
    /// Generates a new rotated map from user input.
    /// </summary>
    public class NewRotatedMap : BaseForm
    {
        #region Local Variables

        /// <summary>
        /// Handle to the map template table, opened in LoadTables; its rows are indexed by the
        /// template selection parsed from mapTemplate in SetupBaseView and CalculateScaling.
        /// </summary>
        private CLTB m_hTmplLST = null;
        private CLTB m_hUnitsLST = null;
        private CLTB m_hMediaLST = null;

        /// <summary>
        /// Column indices into the template table, looked up by name in LoadTables; any index of -1
        /// aborts there, so later rGetReal and IGetString calls can rely on valid columns.
        /// </summary>
        int m_iNameF;
        int m_iLayoutF;
        int m_iMediaF;
        int m_iTypeF;
        int m_iFixedF;
        int m_iMargin_InsideF;
        int m_iMargin_BottomF;
        int m_iMargin_RightF;
        int m_iMargin_TopF;
        int m_iMargin_LeftF;
        int m_iUpDirF;
        int m_iUpAngF;
        /// <summary>
        /// Column indices into the units table, looked up and checked in LoadTables in the same way
        /// as the template columns.
        /// </summary>
        int m_iDescr;
        int m_iFactor;
        /// <summary>
        /// Size_X and Size_Y column indices of the media table; CalculateScaling reads them to
        /// build the "X,Y" media size string.
        /// </summary>
        int m_iSizeXF;
        int m_iSizeYF;
        #endregion

        /// <summary>
        /// Parameterless Constructor which sets up the form.
        /// </summary>
        public NewRotatedMap()
        {
            // TranslateControls runs right after the designer setup, so control text is translated
            // before the form is first laid out.
            InitializeComponent();
            TranslateControls();
        }

        /// <summary>
        /// Constructor which accepts an existing GX handle.
        /// </summary>
        /// <param name="pGeo"></param>
        public NewRotatedMap(IntPtr pGeo) : base(pGeo)
        {
            // Same setup as the parameterless constructor; the handle is passed to the base form.
            InitializeComponent();
            TranslateControls();
        }

        #region Form Support
        /// <summary>
        /// Class disposal.
        /// </summary>
        /// <param name="disposing"></param> 
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the table handles created in
            // LoadTables are not released in this method.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        protected override void InitializeForm()
        {
            // TranslateControls is called again between the grow-start and grow-end calls, so the
            // form can widen to fit longer translated text.
            base.InitializeForm();
            StartGrowFormDuringTranslation();
            TranslateControls();
            EndGrowFormDuringTranslation();

            //Restore controls
            ini.RefreshControls();

            // Must run before the template list is filled, because m_hTmplLST is created here; it
            // aborts the run if any required column is missing.
            LoadTables();

            //Fill template table
            CLST hTemplates = CLST.Create(128);
            // Fills hTemplates from the template table and sorts it, then hands the list to the
            // combo box; the translated "landscape letter" entry is the default when no value has
            // been restored.
            m_hTmplLST.GetLST(0, hTemplates);
            hTemplates.Sort(0, 0);
            mapTemplate.DefaultValue = LanguageUtil.TranslateMessage(Ixritra.GX.Controls.Helpers.TranslateForm._n("core"), Ixritra.GX.Controls.Helpers.TranslateForm._n(""), Ixritra.GX.Controls.Helpers.TranslateForm._n("landscape letter"));
            mapTemplate.Init(hTemplates, 0);

            // Reloads the five coordinate-system strings that m_btnOK_Click stored under the same
            // settings group; SetProjection then shows their name and units, and
            // EnableDisableAutoScale sets the scale button from the restored width and height.
            CSYS.GtString(ini.GroupName, "S1", ref s1);
            CSYS.GtString(ini.GroupName, "S2", ref s2);
            CSYS.GtString(ini.GroupName, "S3", ref s3);
            CSYS.GtString(ini.GroupName, "S4", ref s4);
            CSYS.GtString(ini.GroupName, "S5", ref s5);

            SetProjection();
            EnableDisableAutoScale();
        }

        /// <summary>
        /// Load tables.
        /// </summary>
        private void LoadTables()
        {
            // Every field is looked up first and then checked in turn, so the first missing column
            // found in this order is the one reported by CSYS.Abort.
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
            if (m_iNameF == -1) {
              CSYS.Abort(_("The [Name] not found in maptmpl table."));
            }
            if (m_iLayoutF == -1) {
              CSYS.Abort(_("The [Layout] not found in maptmpl table."));
            }
            if (m_iMediaF == -1) {
              CSYS.Abort(_("The [Media] not found in maptmpl table."));
            }
            if (m_iTypeF == -1) {
              CSYS.Abort(_("The [Type] not found in maptmpl table."));
            }
            if (m_iFixedF == -1) {
              CSYS.Abort(_("The [Fixed] not found in maptmpl table."));
            }
            if (m_iMargin_InsideF == -1) {
              CSYS.Abort(_("The [Margin_Inside] not found in maptmpl table."));
            }
            if (m_iMargin_BottomF == -1) {
              CSYS.Abort(_("The [Margin_Bottom] not found in maptmpl table."));
            }
            if (m_iMargin_RightF == -1) {
              CSYS.Abort(_("The [Margin_Right] not found in maptmpl table."));
            }
            if (m_iMargin_TopF == -1) {
              CSYS.Abort(_("The [Margin_Top] not found in maptmpl table."));
            }
            if (m_iMargin_LeftF == -1) {
              CSYS.Abort(_("The [Margin_Left] not found in maptmpl table."));
            }
            if (m_iUpDirF == -1) {
              CSYS.Abort(_("The [Up_Dir] not found in maptmpl table."));
            }
            if (m_iUpAngF == -1) {
              CSYS.Abort(_("The [Up_Ang] not found in maptmpl table."));
            }

            // The units table is opened and checked the same way; only its Description and Factor
            // columns are required.
            m_hUnitsLST = CLTB.Create("units", 0, 1, "");
            m_iDescr = m_hUnitsLST.iFindField("Description");
            m_iFactor = m_hUnitsLST.iFindField("Factor");
            if (m_iDescr == -1) {
              CSYS.Abort(_("The [Description] not found in units table."));
            }
            if (m_iFactor == -1) {
              CSYS.Abort(_("The [Factor] not found in units table."));
            }

            // The media table must have Size_X and Size_Y, which CalculateScaling uses to find the
            // page size of the template's media.
            m_hMediaLST = CLTB.Create("media", 0, 1, "");
            m_iSizeXF = m_hMediaLST.iFindField("Size_X");
            m_iSizeYF = m_hMediaLST.iFindField("Size_Y");
            if (m_iSizeXF == -1) {
              CSYS.Abort(_("The [Size_X] not found in media table."));
            }
            if (m_iSizeYF == -1) {
              CSYS.Abort(_("The [Size_Y] not found in media table."));
            }
        }

        /// <summary>
        /// Validate the dialog through the INI file and its controls.
        /// </summary>
        /// <param name="strINIError">An error string in case of failure.</param>
        /// <param name="bUseErrorProvider">'true' to display the validation error in the control's error provider.</param>
        /// <returns>'true' on success, 'false' otherwise.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // The result depends only on the base validation; this override adds no checks of its
            // own.
            bool success = true;

            if ( !base.bValidateDialog(ref strINIError, bUseErrorProvider) )
                success = false;

            return success;
        }
        #endregion

        #region GX Entry Point

      /// <summary>
      /// The program entry point.
      /// </summary>                                
      [CGXAttribute("")]
      public void Run()
      {
        // Starts as OK, so in a non-interactive run, where no dialog is shown, Execute runs
        // straight away on the restored settings.
        DialogResult result = DialogResult.OK;

        try
        {
          InitializeForm();

          // ShowDialog is used only when the session is interactive; otherwise the restored
          // control values are taken as they are.
          if (CSYS.iInteractive() != 0)
            result = ShowDialog();
        }
        catch (System.ApplicationException ae)
        {
          //We can come here only on user cancel, in which case silent because 
          //ApplicationException message may be empty.

          //But, if OpenGX has been called through the command line with a 
          // source defined, we want to pass the message.

          if (ae.Message.Length > 0)
            CSYS.Abort(ae.Message);
          else
            result = DialogResult.Cancel;
        }
        catch (System.Exception tmp)
        {
          // Any other exception during setup aborts with a failure message built by the base form.
          CSYS.Abort(base.CreateGXFailureMessage(tmp.Message));
        }

        // Execute runs only for OK, so a dialog cancel or a silent ApplicationException skips map
        // creation.
        if (result == DialogResult.OK)
        {
          try
          {
            Execute();
          }
          catch (System.Exception tmp)
          {
            // Exceptions with an empty message end the run without reporting anything.
            if (tmp.Message.Length > 0)
              CSYS.Abort(tmp.Message);
          }
        }
      }

        /// <summary>
        /// The GX execution.
        /// </summary>
        private void Execute()
        {
            string strIniError = string.Empty;

            // Validation is repeated here without the error provider because in script mode the
            // dialog was never shown; a failure aborts with the collected error text.
            if (!bValidateDialog(ref strIniError, false))
                CSYS.Abort(strIniError);

            string file = mapFile.strFilePath();
            // An existing file at the target path is first unloaded from any open map window and
            // then deleted, so CMAP.Create starts from a fresh file.
            if (File.Exists(file))
            {
                CEMAP.UnLoad(file);
                File.Delete(file);
            }

            // All six values are read before the map is created; none of them is checked here
            // against the dummy value beyond what bValidateDialog does.
            double width = viewWidth.dGetValue();
            double height = viewHeight.dGetValue();
            double xref = xReference.dGetValue();
            double yref = yReference.dGetValue();
            double rot = rotationAzimuth.dGetValue();
            double imgscale = scale.dGetValue();


            // The nested using blocks dispose the projections first, then the base view, the data
            // view and finally the map.
            using (CMAP pMap = CMAP.Create(file, 1))
            {
                using (CMVIEW pView = CMVIEW.Create(pMap, TranslateForm._n("Data"), 1))
                {
                    using (CMVIEW pBase = CMVIEW.Create(pMap, TranslateForm._n("Base"), 1))
                    {
                        using (CIPJ ipj = CIPJ.Create())
                        using (CIPJ ipjUser = CIPJ.Create())
                        {
                            // Set working and user IPJ
                            ipj.SetGXF(s1, s2, s3, s4, s5);
                            // dUnits starts at 1 so the size conversion still has a factor if
                            // IGetUnits leaves it unchanged.
                            double dUnits = 1;
                            string description = string.Empty;
                            ipj.IGetUnits(ref dUnits, ref description);

                            // The width, height are in media units (cm), where as the widowing is assumed to be of the base view.
                            // So we change the view size to its equivalent value in meters.
                            double vwidth = width * 1000 * dUnits / imgscale;
                            // Worked example: width 20 and height 15 with dUnits 1 and scale 10000
                            // give vwidth 20*1000*1/10000 = 2 and vheight 1.5.
                            double vheight = height * 1000 * dUnits / imgscale;

                            pView.SetThinRes(-1);
                            // FitWindow relates the view area from (0,0) to (vwidth,vheight) to
                            // the area from (0,0) to (width,height); thinning is turned off first
                            // by SetThinRes(-1).
                            pView.FitWindow(0, 0, vwidth, vheight, 0, 0, width, height);
                            // The window is centred on the reference point and spans width by
                            // height; for xref 5000 and width 20 it runs from 4990 to 5010.
                            pView.SetWindow(xref - width/2, yref - height/2, xref + width/2, yref + height/2, 0);

                            // The plan-view rotation is rot - 90; with the azimuth set by the
                            // define step as 90 - angle, this equals -angle, so an angle of 30
                            // gives azimuth 60 and rotation -30.
                            ipj.SetPlanView(xref, yref, 0, rot - 90);

                            pView.SetIPJ(ipj);
                            // The user projection is a copy whose plan view is reset to origin
                            // (0,0) with no rotation, while the working projection keeps the
                            // rotated plan view about the reference point.
                            ipj.Copy(ipjUser);
                            ipjUser.SetPlanView(0, 0, 0, 0);
                            pView.SetUserIPJ(ipjUser);
                            pView.SetWorkingIPJ(ipj);
                            // Must follow the data-view setup because SetupBaseView reads the data
                            // view's extent to size the base view.
                            SetupBaseView(pMap, pView, pBase, imgscale);
                        }
                    }
                }
            }

            // The new map is added to the project only when not running as a script.
            if (CSYS.iScript() == 0)
            {
                CPROJ.iAddDocument(file, "Map", 1);
            }
        }

        /// <summary>
        /// Setup base view with margins bases on template
        /// </summary>
        /// <param name="map">the map handle</param>
        /// <param name="dataView">the view handle</param>
        /// <param name="mapScale">the estimated map scale</param>
        private void SetupBaseView(CMAP map, CMVIEW dataView, CMVIEW baseView, double mapScale)
        {
            // An unparsable or negative template selection falls back to row 0 here, whereas
            // CalculateScaling returns without doing anything in the same case.
            int iTmpSel;
            if (!int.TryParse(mapTemplate.strGetValue(), out iTmpSel) || iTmpSel < 0)
                iTmpSel = 0;

            // The template margins are multiplied by 1000 here, while CalculateScaling passes the
            // raw table values to the map-set routine.
            double margin_left = 1000 * m_hTmplLST.rGetReal(iTmpSel, m_iMargin_LeftF);
            double margin_right = 1000 * m_hTmplLST.rGetReal(iTmpSel, m_iMargin_RightF);
            double margin_bottom = 1000 * m_hTmplLST.rGetReal(iTmpSel, m_iMargin_BottomF);
            double margin_top = 1000 * m_hTmplLST.rGetReal(iTmpSel, m_iMargin_TopF);

            double dx0 = 0;
            double dy0 = 0; 
            double dxn = 0;
            double dyn = 0;

            // Reads the data view's extent into dx0, dy0, dxn and dyn; the base view window is
            // that extent widened by the margins on each side.
            dataView.Extent(1, 1, ref dx0, ref dy0, ref dxn, ref dyn);
            // Example: an extent from 0 to 200000 with a left margin of 2 gives x0 = 0 - 2000 =
            // -2000; the base view is then shifted by -x0 and scaled by 0.01.
            double x0 = dx0 - margin_left;
            double y0 = dy0 - margin_bottom;
            double xn = dxn + margin_right;
            double yn = dyn + margin_top;

            //Transform the base view
            baseView.TranScale(-x0 * 0.01, -y0 * 0.01, 1.0, 1.0);

            //Adjust the base view window
            baseView.SetWindow(0, 0, (xn - x0) * 0.01, (yn - y0) * 0.01, 0);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Keeps the dialog open on any failure by setting DialogResult to None, since the button's
        /// own DialogResult is OK.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    // Returning with DialogResult None cancels the close that the OK button would
                    // otherwise trigger.
                    DialogResult = DialogResult.None;
                    return;
                }

                // Control values are written to the settings first, then the five
                // coordinate-system strings, which are not bound to any control, are stored under
                // the same group for InitializeForm to reload.
                ini.SyncDiskToMatchCurrentControls();

                CSYS.SetString(ini.GroupName, "S1", s1);
                CSYS.SetString(ini.GroupName, "S2", s2);
                CSYS.SetString(ini.GroupName, "S3", s3);
                CSYS.SetString(ini.GroupName, "S4", s4);
                CSYS.SetString(ini.GroupName, "S5", s5);

            }
            catch (Exception exception)
            {
                if (exception.Message.Length > 0)
                    MessageBox.Show(exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After the error is shown, CSYS.iClearErrAP is called and the dialog stays open
                // so the user can correct the input.
                CSYS.iClearErrAP();
                DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// The five strings that describe the selected coordinate system; when all are empty,
        /// SetProjection, projectionButton_Click and CalculateScaling skip iSetGXF and use a
        /// freshly created projection.
        /// </summary>
        string s1 = string.Empty;
        string s2 = string.Empty;
        string s3 = string.Empty;
        string s4 = string.Empty;
        string s5 = string.Empty;


        /// <summary>
        /// Lets the user pick the rotated view on an existing plan map: it finds a suitable map,
        /// hides the dialog while the user drags a rectangle, then fills the point, size, azimuth,
        /// coordinate system and scale fields.
        /// </summary>
        private void defineButton_Click(object sender, EventArgs e)
        {
            CEMAP dataMap = null;
            // When iHaveCurrent returns 0, CEMAP.Current is tried inside a try block and any
            // exception ends the handler quietly; otherwise it is called directly.
            if (CEMAP.iHaveCurrent() == 0)
            {
                try
                {
                    dataMap = CEMAP.Current();
                }
                catch
                {
                    return;
                }
            }
            else
            {
                dataMap = CEMAP.Current();
            }
            using (CIPJ ipj = CIPJ.Create())
            {
                try
                {
                    // The dialog is hidden and the main application window brought forward so the
                    // user can work on the map; the finally block always shows the dialog again.
                    Hide();
                    SwitchToThisWindow(Process.GetCurrentProcess().MainWindowHandle, true);
                    // A window state of 1 is switched to 0 before the map is used for picking.
                    if (dataMap.iGetWindowState() == 1)
                        dataMap.SetWindowState(0);

                    //We have a map
                    for (; ; )
                    {
                        // Each loop pass checks the current candidate map; the loop ends only by
                        // break when the data view is a usable plan view, and every rejection asks
                        // to browse for another map, loads it and tries again, while No or a
                        // cancelled browse leaves the handler.
                        string mapfile = string.Empty;
                        dataMap.MakeCurrent();
                        // Per the existing comment, a result of 1 means the map has no data view.
                        if (dataMap.iSetCurrentView(TranslateForm._n("*Data")) == 1)
                        {
                            // the map has no data view
                            var queryMessage = _("The current map does not contain a data view.\n\nDo you wish to browse for another map?");
                            if (MessageBox.Show(queryMessage, Text, MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            
                            if (!PathUI.bFileOpen(this, _("Select a plan map to define the rotated view"), (FileFilters) 8, "", ref mapfile))
                            {
                                return;
                            }
                            dataMap = CEMAP.Load(mapfile);
                        }
                        else
                        {                          
                            // the map has a data view
                            CMAP datamap = null;
                            try
                            {
                                // The map stays locked while its data view projection is read;
                                // branches that load another map unlock first and set datamap to
                                // null, so the finally block does not unlock the newly loaded map.
                                datamap = dataMap.Lock();
                                using (CMVIEW imgView = CMVIEW.Create(datamap, TranslateForm._n("*Data"), 0))
                                {
                                    imgView.GetIPJ(ipj);
                                    // A source type of 2 is rejected; the message shown says the
                                    // view has a geographic coordinate system.
                                    if (ipj.iSourceType() == 2)
                                    {
                                        string queryMessage =
                                            _(
                                                "The current map data view must not contain a geographic coordinate system.\n\nDo you wish to browse for another map?");
                                        if (
                                            MessageBox.Show(queryMessage, Text, MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            return;
                                        }
                                        
                                        if (
                                            !PathUI.bFileOpen(this,
                                                              _("Select a plan map to define the rotated view"),
                                                              (FileFilters) 8, "", ref mapfile))
                                        {
                                            return;
                                        }

                                        dataMap.UnLock();
                                        datamap = null;

                                        dataMap = CEMAP.Load(mapfile);
                                    }
                                    else
                                    {
                                        // we have a valid data view.
                                        if (ipj.iHasSectionOrientation() == 1)
                                        {
                                            string queryMessage =
                                                _(
                                                    "The current map data view is a section view. A non-rotated plan view is required.\n\nDo you wish to browse for another map?");
                                            if (
                                                MessageBox.Show(queryMessage, Text, MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question) == DialogResult.No)
                                            {
                                                return;
                                            }

                                            if (
                                                !PathUI.bFileOpen(this,
                                                                  _("Select a plan map to define the rotated view"),
                                                                  (FileFilters) 8, "", ref mapfile))
                                            {
                                                return;
                                            }

                                            dataMap.UnLock();
                                            datamap = null;

                                            dataMap = CEMAP.Load(mapfile);
                                        }
                                        else
                                        {
                                            // With orientation 1 the view azimuth is read and any
                                            // non-zero value is rejected; an azimuth of 0, or any
                                            // other orientation, accepts the map and leaves the
                                            // loop.
                                            if (ipj.iGetOrientation() == 1)
                                            {
                                                double gridx = 0, gridy = 0, centerx = 0, viewAzimuth = 0, centery = 0;
                                                ipj.GetOrientationInfo(ref gridx, ref gridy, ref centerx, ref viewAzimuth,
                                                                       ref centery);
                                                if (viewAzimuth != 0)
                                                {
                                                    string queryMessage =
                                                        _(
                                                            "A non-rotated plan view is required to define the rotated view.\n\nDo you wish to browse for another map?");
                                                    if (
                                                        MessageBox.Show(queryMessage, Text, MessageBoxButtons.YesNo,
                                                                        MessageBoxIcon.Question) == DialogResult.No)
                                                    {
                                                        return;
                                                    }

                                                    if (
                                                        !PathUI.bFileOpen(this,
                                                                          _(
                                                                              "Select a plan map to define the rotated view"),
                                                                          (FileFilters) 8, "", ref mapfile))
                                                    {
                                                        return;
                                                    }

                                                    dataMap.UnLock();
                                                    datamap = null;

                                                    dataMap = CEMAP.Load(mapfile);
                                                }
                                                else
                                                {
                                                    break;
                                                }                                                
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            finally 
                            {
                                // Unlocks only when the lock taken above is still held; datamap
                                // was nulled wherever the map had already been unlocked.
                                if (datamap != null)
                                    dataMap.UnLock();
                            }
                            // continue
                        }
                    }

                    //Getting the cursor coordinate in map units.
                    double angle = -1E32;
                    // The outputs are seeded before iGetGrid fills them with the rectangle's
                    // angle, corner, width and height.
                    double x0 = -1E32;
                    double y0 = -1E32;
                    double width = -1E32;
                    double height = -1E32;

                    // A return of 1 from iGetGrid ends the handler without changing any control;
                    // the dialog is still shown again by the finally block.
                    if (dataMap.iGetGrid(_("Click on view ends..."), 1, 1, ref angle, ref x0, ref y0,
                                         ref width, ref height) == 1)
                    {
                        return;
                    }
                    
                    // The picked corner is moved to the rectangle's centre by rotating the
                    // half-width and half-height offsets by the angle; a corner (100,200) with
                    // width 40, height 20 and angle 0 gives (120,210), and with angle 90 gives
                    // (90,220).
                    double sinAngle = Math.Sin(angle*Math.PI/180);
                    double cosAngle = Math.Cos(angle*Math.PI/180);
                    double _x0 = x0;
                    double _y0 = y0;
                    x0 = _x0 + 0.5 * width * cosAngle - 0.5 * height * sinAngle;
                    y0 = _y0 + 0.5 * width * sinAngle + 0.5 * height * cosAngle;

                    // make the azimuth in ixritra cw from North, 
                    double azimuth = 90 - angle;
                    // The azimuth is 90 - angle kept in 0 to 360; angle 30 gives 60, and angle 120
                    // gives -30, which becomes 330.
                    if (azimuth < 0)
                        azimuth += 360;

                    // Coordinates and sizes are rounded to 2 decimals and the azimuth to 1;
                    // rotationAzimuth accepts values from 0 up to but not including 360.
                    xReference.SetCurrentValue(Math.Round(x0, 2));
                    yReference.SetCurrentValue(Math.Round(y0, 2));
                    viewWidth.SetValue(Math.Round(width, 2));
                    viewHeight.SetValue(Math.Round(height, 2));
                    rotationAzimuth.SetValue(Math.Round(azimuth, 1));
                    // The coordinate system of the picked map's data view replaces s1 to s5,
                    // overriding any choice made in the projection wizard; the display and the
                    // scale are then refreshed from the new values.
                    ipj.IGetGXF(ref s1, ref s2, ref s3, ref s4, ref s5);
                    SetProjection();

                    CalculateScaling();
                }
                finally
                {
                    Show();
                }
            }
        }

        /// <summary>
        /// The wizard starts from the current coordinate system when one is set; a wizard result of
        /// 1 returns and leaves s1 to s5 and the display unchanged.
        /// </summary>
        private void projectionButton_Click(object sender, EventArgs e)
        {
            using (CIPJ ipj = CIPJ.Create())
            {
                // Existing elliptic/datum?
                if (!string.IsNullOrEmpty(s1) ||
                    !string.IsNullOrEmpty(s2) ||
                    !string.IsNullOrEmpty(s3) ||
                    !string.IsNullOrEmpty(s4) ||
                    !string.IsNullOrEmpty(s5))
                {
                    ipj.iSetGXF(s1, s2, s3, s4, s5);
                }

                if (1 == CGUI.iCoordSysWizard(ipj, 1, 2, _("View Projection"), ""))
                {
                    return;
                }
                ipj.IGetGXF(ref s1, ref s2, ref s3, ref s4, ref s5);

                SetProjection();
            }
        }

        /// <summary>
        /// Rebuilds a projection from s1 to s5 and shows name kind 0 in the coordinate system field
        /// and name kind 7 in the units field; with all strings empty, a freshly created projection
        /// is shown.
        /// </summary>
        private void SetProjection()
        {
            using (CIPJ ipj = CIPJ.Create())
            {
                if (!string.IsNullOrEmpty(s1) || !string.IsNullOrEmpty(s2) || !string.IsNullOrEmpty(s3) ||
                    !string.IsNullOrEmpty(s4) || !string.IsNullOrEmpty(s5))
                {
                    ipj.iSetGXF(s1, s2, s3, s4, s5);
                }

                string val = string.Empty;
                ipj.IGetName(0, ref val);
                coordinateSystem.SetCurrentValue(val);

                ipj.IGetName(7, ref val);
                units.SetCurrentValue(val);
            }
        }

        /// <summary>
        /// The automatic scale button is enabled only when both width and height are set (not the
        /// dummy value) and greater than zero.
        /// </summary>
        private void EnableDisableAutoScale()
        {
            var w = viewWidth.dGetValue();
            var h = viewHeight.dGetValue();

            scale.BitmapButton = w != RDX.rDUMMY && h != RDX.rDUMMY && w > 0 && h > 0;
        }

        private void scale_BtnClick(object sender, EventArgs e)
        {
            CalculateScaling();
        }

        /// <summary>
        /// Computes a scale from the view size and the selected template; x0 and y0 are fixed at 0,
        /// so the extent passed on is 0 to width by 0 to height.
        /// </summary>
        private void CalculateScaling()
        {
            double x0 = 0;
            double x1 = viewWidth.dGetValue();
            double y0 = 0;
            double y1 = viewHeight.dGetValue();
            if (x0 == RDX.rDUMMY || y0 == RDX.rDUMMY || x1 == RDX.rDUMMY || y1 == RDX.rDUMMY)
                return;

            int iTmpSel;
            // Unlike SetupBaseView, an unparsable or negative template selection simply leaves the
            // scale unchanged.
            if (!int.TryParse(mapTemplate.strGetValue(), out iTmpSel) || iTmpSel < 0)
            {
                return;
            }

            // Get template values
            double margin_left = m_hTmplLST.rGetReal(iTmpSel, m_iMargin_LeftF);
            double margin_right = m_hTmplLST.rGetReal(iTmpSel, m_iMargin_RightF);
            double margin_bottom = m_hTmplLST.rGetReal(iTmpSel, m_iMargin_BottomF);
            double margin_top = m_hTmplLST.rGetReal(iTmpSel, m_iMargin_TopF);
            double margin_inside = m_hTmplLST.rGetReal(iTmpSel, m_iMargin_InsideF);
            string value = string.Empty;
            m_hTmplLST.IGetString(iTmpSel, m_iLayoutF, ref value);
            // Layout and Fixed values are compared case-insensitively with the translated words
            // "portrait" and "fixed"; any other text counts as landscape and not fixed.
            int isportrait = (value.Equals(_("portrait"), StringComparison.InvariantCultureIgnoreCase)) ? 1 : 0;
            // The same string variable is reused for each column read, so it holds the media key
            // after the third read.
            m_hTmplLST.IGetString(iTmpSel, m_iFixedF, ref value);
            int isfixed = (value.Equals(_("fixed"), StringComparison.InvariantCultureIgnoreCase)) ? 1 : 0;
            m_hTmplLST.IGetString(iTmpSel, m_iMediaF, ref value);
            // The template's media name is looked up as a key in the media table; a missing key
            // shows a message and leaves the scale unchanged.
            int iMediaSel = m_hMediaLST.iFindKey(value);
            if (iMediaSel < 0) {
              CSYS.DisplayMessage(_("Media not found"), _("Media not defined"));
              return;
            }
            string x_media_string = string.Empty;
            string y_media_string = string.Empty;
            m_hMediaLST.IGetString(iMediaSel, m_iSizeXF, ref x_media_string);
            m_hMediaLST.IGetString(iMediaSel, m_iSizeYF, ref y_media_string);
            // The media size is passed as "X,Y" built from the media table's Size_X and Size_Y
            // strings.
            string size_string = string.Format(TranslateForm._n("{0},{1}"), x_media_string, y_media_string);
            double fMapScale = 1.0;

            // Get Units factor
            double tmpsize = 1.0;
            string description = String.Empty;
            using (var ipj = GeoEngine.Core.GXNet.CIPJ.Create())
            {
                if (!string.IsNullOrEmpty(s1) || !string.IsNullOrEmpty(s2) || !string.IsNullOrEmpty(s3) ||
                    !string.IsNullOrEmpty(s4) || !string.IsNullOrEmpty(s5))
                {
                    ipj.iSetGXF(s1, s2, s3, s4, s5);
                }

                // The unit factor comes from the selected coordinate system; a factor of zero or
                // less stops the calculation, since 1 / tmpsize is passed to the map-set routine
                // below.
                ipj.IGetUnits(ref tmpsize, ref description);
                if (tmpsize <= 0) {
                  CSYS.DisplayMessage(_("Internal error"), _("Invalid unit conversion factor in UNITS table."));
                  return;
                }

                // The current scale is read here because the single-character size branch below
                // needs it before fMapScale is reset.
                fMapScale = scale.dGetValue();
            }

            // If data view extents are used for size determination,
            // then we need fixed map scale or actual media size.
            if (size_string.Length == 1)
            {
                // In this branch the page size is derived from the view size, which requires a
                // positive, non-dummy scale.
                if (fMapScale == RDX.rDUMMY || fMapScale <= 0.0)
                {
                    CSYS.DisplayMessage(_("Scale error"), _("Unlimited media size requires a valid scale."));
                    return;
                }

                // Extent window in mapunits --> to media units.
                double xnorm = (100.0 * tmpsize * (x1 - x0)) / fMapScale + 2.0 * margin_inside + margin_right + margin_left + 0.25;
                // Example: width 50000, tmpsize 1 and scale 10000 give 500, plus 2 inside margins
                // of 1 and side margins of 3 and 3 plus 0.25, so xnorm = 508.25; orientation then
                // follows whichever of height or width is larger.
                double ynorm = (100 * tmpsize * (y1 - y0)) / fMapScale + 2.0 * margin_inside + margin_top + margin_bottom + 0.25;

                size_string = string.Format(TranslateForm._n("{0},{1}"), Math.Round(xnorm, 2), Math.Round(ynorm, 2));
                if (y1 - y0 > x1 - x0)
                    isportrait = 1;
                else
                    isportrait = 0;
            }

            // Query for map scale factor
            fMapScale = RDX.rDUMMY;
            // fMapScale is reset to the dummy value so iMapsetTest computes the scale from extent,
            // page size, orientation, fixed flag, unit factor and margins; a return of 0 shows the
            // error and keeps the old scale.
            if (CMVU.iMapsetTest(x0, x1, y0, y1, size_string, isportrait, isfixed, 
                                 ref fMapScale, 1 / tmpsize, margin_left, margin_right, margin_bottom, margin_top, margin_inside) == 0)
            {
                CSYS.ShowError();
                return;
            }

            //Round the map scale to three significant digits.
            fMapScale = Ixritra.Core.Data.LimitSignificantDigits(fMapScale, 3);
            // After three-significant-digit rounding a computed 12345.6 is stored as 12300.
            scale.SetValue(fMapScale);
        }

        /// <summary>
        /// Any width change re-evaluates whether the automatic scale button may be used.
        /// </summary>
        private void viewWidth_ValueChanged(object sender, EventArgs e)
        {
            EnableDisableAutoScale();
        }

        /// <summary>
        /// Any height change re-evaluates whether the automatic scale button may be used.
        /// </summary>
        private void viewHeight_ValueChanged(object sender, EventArgs e)
        {
            EnableDisableAutoScale();
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewRotatedMap));
            Ixritra.GX.Controls.RealParameter Parameter_X = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter Parameter_Y = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter Parameter_WIDTH = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter Parameter_HEIGHT = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter Parameter_ROTATION = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter Parameter_SCALE = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter Parameter_MAP = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter Parameter_TEMPLATE = new Ixritra.GX.Controls.StringParameter();
            this.xReference = new Ixritra.GX.Controls.EditRealControl();
            this.yReference = new Ixritra.GX.Controls.EditRealControl();
            this.viewWidth = new Ixritra.GX.Controls.EditRealControl();
            this.viewHeight = new Ixritra.GX.Controls.EditRealControl();
            this.rotationAzimuth = new Ixritra.GX.Controls.EditRealControl();
            this.scale = new Ixritra.GX.Controls.EditRealControl();
            this.mapFile = new Ixritra.GX.Controls.FileEditControl();
            this.mapTemplate = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.defineButton = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.xReferenceLabel = new Ixritra.GX.Controls.LabelControl();
            this.yReferenceLabel = new Ixritra.GX.Controls.LabelControl();
            this.rotationAzimuthLabel = new Ixritra.GX.Controls.LabelControl();
            this.viewWidthLabel = new Ixritra.GX.Controls.LabelControl();
            this.viewHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.units = new Ixritra.GX.Controls.EditStringControl();
            this.coordinateSystem = new Ixritra.GX.Controls.EditStringControl();
            this.unitsLabel = new Ixritra.GX.Controls.LabelControl();
            this.coordinateSystemLabel = new Ixritra.GX.Controls.LabelControl();
            this.mapLabel = new Ixritra.GX.Controls.LabelControl();
            this.scaleLabel = new Ixritra.GX.Controls.LabelControl();
            this.mapTemplateLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // xReference
            // 
            resources.ApplyResources(this.xReference, "xReference");
            this.xReference.ErrorProviderBuddy = null;
            this.xReference.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.xReference.INIComponent = null;
            this.xReference.MaximumLength = 32767;
            this.xReference.Name = "xReference";
            this.xReference.Value = GeoEngine.Core.GXNet.RDX.rDUMMY;
            // 
            // yReference
            // 
            resources.ApplyResources(this.yReference, "yReference");
            this.yReference.ErrorProviderBuddy = null;
            this.yReference.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.yReference.INIComponent = null;
            this.yReference.MaximumLength = 32767;
            this.yReference.Name = "yReference";
            this.yReference.Value = GeoEngine.Core.GXNet.RDX.rDUMMY;
            // 
            // viewWidth
            // 
            resources.ApplyResources(this.viewWidth, "viewWidth");
            this.viewWidth.ErrorProviderBuddy = null;
            this.viewWidth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.viewWidth.INIComponent = null;
            this.viewWidth.MaximumLength = 32767;
            this.viewWidth.MinimumValue = 0D;
            this.viewWidth.MinimumValueInclusive = false;
            this.viewWidth.Name = "viewWidth";
            this.viewWidth.Value = GeoEngine.Core.GXNet.RDX.rDUMMY;
            this.viewWidth.ValueChanged += new System.EventHandler(this.viewWidth_ValueChanged);
            // 
            // viewHeight
            // 
            resources.ApplyResources(this.viewHeight, "viewHeight");
            this.viewHeight.ErrorProviderBuddy = null;
            this.viewHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.viewHeight.INIComponent = null;
            this.viewHeight.MaximumLength = 32767;
            this.viewHeight.MinimumValue = 0D;
            this.viewHeight.MinimumValueInclusive = false;
            this.viewHeight.Name = "viewHeight";
            this.viewHeight.Value = GeoEngine.Core.GXNet.RDX.rDUMMY;
            this.viewHeight.ValueChanged += new System.EventHandler(this.viewHeight_ValueChanged);
            // 
            // rotationAzimuth
            // 
            resources.ApplyResources(this.rotationAzimuth, "rotationAzimuth");
            this.rotationAzimuth.ErrorProviderBuddy = null;
            this.rotationAzimuth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.rotationAzimuth.INIComponent = null;
            this.rotationAzimuth.MaximumLength = 32767;
            this.rotationAzimuth.MaximumValue = 360D;
            this.rotationAzimuth.MaximumValueInclusive = false;
            this.rotationAzimuth.MinimumValue = 0D;
            this.rotationAzimuth.Name = "rotationAzimuth";
            this.rotationAzimuth.Value = GeoEngine.Core.GXNet.RDX.rDUMMY;
            // 
            // scale
            // 
            resources.ApplyResources(this.scale, "scale");
            this.scale.BitmapButton = true;
            this.scale.ErrorProviderBuddy = null;
            this.scale.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.scale.INIComponent = null;
            this.scale.MaximumLength = 32767;
            this.scale.MinimumValue = 0D;
            this.scale.MinimumValueInclusive = false;
            this.scale.Name = "scale";
            this.scale.Value = GeoEngine.Core.GXNet.RDX.rDUMMY;
            this.scale.BtnClick += new System.EventHandler(this.scale_BtnClick);
            // 
            // mapFile
            // 
            resources.ApplyResources(this.mapFile, "mapFile");
            this.mapFile.BrowseListItems = null;
            this.mapFile.ErrorProviderBuddy = null;
            this.mapFile.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.mapFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        (Ixritra.GX.Controls.Helpers.FileFilters)8};
            this.mapFile.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.mapFile.INIComponent = null;
            this.mapFile.Name = "mapFile";
            this.mapFile.RequiredFileExtension = "";
            // 
            // mapTemplate
            // 
            resources.ApplyResources(this.mapTemplate, "mapTemplate");
            this.mapTemplate.DataSource = null;
            this.mapTemplate.DefaultValue = "";
            this.mapTemplate.ErrorProviderBuddy = null;
            this.mapTemplate.Force = true;
            this.mapTemplate.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.mapTemplate.INIComponent = null;
            this.mapTemplate.Name = "mapTemplate";
            this.mapTemplate.NameOrAlias = default(Ixritra.GX.Controls.ListItemEnum);
            this.mapTemplate.Required = true;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Controls.Add(this.defineButton);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // defineButton
            // 
            this.defineButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.defineButton, "defineButton");
            this.defineButton.Name = "defineButton";
            this.defineButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.defineButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.defineButton.UseVisualStyleBackColor = true;
            this.defineButton.Click += new System.EventHandler(this.defineButton_Click);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "NEW_ROTATED_MAP";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            Parameter_X.BuddyControl = this.xReference;
            Parameter_X.DefaultValue = GeoEngine.Core.GXNet.RDX.rDUMMY;
            Parameter_X.HelpDescription = "(none)";
            Parameter_X.Name = "X";
            Parameter_Y.BuddyControl = this.yReference;
            Parameter_Y.DefaultValue = GeoEngine.Core.GXNet.RDX.rDUMMY;
            Parameter_Y.HelpDescription = "(none)";
            Parameter_Y.Name = "Y";
            Parameter_WIDTH.BuddyControl = this.viewWidth;
            Parameter_WIDTH.DefaultValue = GeoEngine.Core.GXNet.RDX.rDUMMY;
            Parameter_WIDTH.HelpDescription = "(none)";
            Parameter_WIDTH.Name = "WIDTH";
            Parameter_HEIGHT.BuddyControl = this.viewHeight;
            Parameter_HEIGHT.DefaultValue = GeoEngine.Core.GXNet.RDX.rDUMMY;
            Parameter_HEIGHT.HelpDescription = "(none)";
            Parameter_HEIGHT.Name = "HEIGHT";
            Parameter_ROTATION.BuddyControl = this.rotationAzimuth;
            Parameter_ROTATION.DefaultValue = 0D;
            Parameter_ROTATION.HelpDescription = "(none)";
            Parameter_ROTATION.Name = "ROTATION_AZIMUTH";
            Parameter_SCALE.BuddyControl = this.scale;
            Parameter_SCALE.DefaultValue = GeoEngine.Core.GXNet.RDX.rDUMMY;
            Parameter_SCALE.HelpDescription = "(none)";
            Parameter_SCALE.Name = "SCALE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        Parameter_X,
        Parameter_Y,
        Parameter_WIDTH,
        Parameter_HEIGHT,
        Parameter_ROTATION,
        Parameter_SCALE};
            Parameter_MAP.BuddyControl = this.mapFile;
            Parameter_MAP.DefaultValue = "";
            Parameter_MAP.HelpDescription = "(none)";
            Parameter_MAP.Name = "MAP";
            Parameter_TEMPLATE.BuddyControl = this.mapTemplate;
            Parameter_TEMPLATE.DefaultValue = "";
            Parameter_TEMPLATE.HelpDescription = "(none)";
            Parameter_TEMPLATE.Name = "TEMPLATE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        Parameter_MAP,
        Parameter_TEMPLATE};
            // 
            // xReferenceLabel
            // 
            this.xReferenceLabel.BuddyControl = this.xReference;
            resources.ApplyResources(this.xReferenceLabel, "xReferenceLabel");
            this.xReferenceLabel.Name = "xReferenceLabel";
            // 
            // yReferenceLabel
            // 
            this.yReferenceLabel.BuddyControl = this.yReference;
            resources.ApplyResources(this.yReferenceLabel, "yReferenceLabel");
            this.yReferenceLabel.Name = "yReferenceLabel";
            // 
            // rotationAzimuthLabel
            // 
            this.rotationAzimuthLabel.BuddyControl = this.rotationAzimuth;
            resources.ApplyResources(this.rotationAzimuthLabel, "rotationAzimuthLabel");
            this.rotationAzimuthLabel.Name = "rotationAzimuthLabel";
            // 
            // viewWidthLabel
            // 
            this.viewWidthLabel.BuddyControl = this.viewWidth;
            resources.ApplyResources(this.viewWidthLabel, "viewWidthLabel");
            this.viewWidthLabel.Name = "viewWidthLabel";
            // 
            // viewHeightLabel
            // 
            this.viewHeightLabel.BuddyControl = this.viewHeight;
            resources.ApplyResources(this.viewHeightLabel, "viewHeightLabel");
            this.viewHeightLabel.Name = "viewHeightLabel";
            // 
            // units
            // 
            resources.ApplyResources(this.units, "units");
            this.units.DefaultValue = "";
            this.units.DoValidation = false;
            this.units.ErrorProviderBuddy = null;
            this.units.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.units.INIComponent = null;
            this.units.Name = "units";
            this.units.ReadOnly = true;
            this.units.Required = false;
            this.units.UsePasswordChars = false;
            // 
            // coordinateSystem
            // 
            resources.ApplyResources(this.coordinateSystem, "coordinateSystem");
            this.coordinateSystem.BitmapButton = true;
            this.coordinateSystem.DefaultValue = "";
            this.coordinateSystem.DoValidation = false;
            this.coordinateSystem.ErrorProviderBuddy = null;
            this.coordinateSystem.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            this.coordinateSystem.INIComponent = null;
            this.coordinateSystem.Name = "coordinateSystem";
            this.coordinateSystem.ReadOnly = true;
            this.coordinateSystem.Required = false;
            this.coordinateSystem.UsePasswordChars = false;
            this.coordinateSystem.BtnClick += new System.EventHandler(this.projectionButton_Click);
            // 
            // unitsLabel
            // 
            this.unitsLabel.BuddyControl = this.units;
            this.unitsLabel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            resources.ApplyResources(this.unitsLabel, "unitsLabel");
            this.unitsLabel.Name = "unitsLabel";
            // 
            // coordinateSystemLabel
            // 
            this.coordinateSystemLabel.BuddyControl = this.coordinateSystem;
            this.coordinateSystemLabel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RightAlign;
            resources.ApplyResources(this.coordinateSystemLabel, "coordinateSystemLabel");
            this.coordinateSystemLabel.Name = "coordinateSystemLabel";
            // 
            // mapLabel
            // 
            this.mapLabel.BuddyControl = this.mapFile;
            resources.ApplyResources(this.mapLabel, "mapLabel");
            this.mapLabel.Name = "mapLabel";
            // 
            // scaleLabel
            // 
            this.scaleLabel.BuddyControl = this.scale;
            resources.ApplyResources(this.scaleLabel, "scaleLabel");
            this.scaleLabel.Name = "scaleLabel";
            // 
            // mapTemplateLabel
            // 
            this.mapTemplateLabel.BuddyControl = this.mapTemplate;
            resources.ApplyResources(this.mapTemplateLabel, "mapTemplateLabel");
            this.mapTemplateLabel.Name = "mapTemplateLabel";
            // 
            // NewRotatedMap
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.mapTemplate);
            this.Controls.Add(this.mapTemplateLabel);
            this.Controls.Add(this.scaleLabel);
            this.Controls.Add(this.scale);
            this.Controls.Add(this.mapLabel);
            this.Controls.Add(this.mapFile);
            this.Controls.Add(this.units);
            this.Controls.Add(this.coordinateSystem);
            this.Controls.Add(this.unitsLabel);
            this.Controls.Add(this.coordinateSystemLabel);
            this.Controls.Add(this.viewHeightLabel);
            this.Controls.Add(this.viewWidthLabel);
            this.Controls.Add(this.rotationAzimuthLabel);
            this.Controls.Add(this.yReferenceLabel);
            this.Controls.Add(this.xReferenceLabel);
            this.Controls.Add(this.viewHeight);
            this.Controls.Add(this.viewWidth);
            this.Controls.Add(this.rotationAzimuth);
            this.Controls.Add(this.yReference);
            this.Controls.Add(this.xReference);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_NewRotatedMap";
            this.Name = "NewRotatedMap";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        /// <summary>
        /// Designer container, disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Binds the dialog's controls to saved parameters under the NEW_ROTATED_MAP group;
        /// RefreshControls loads them and SyncDiskToMatchCurrentControls writes them back.
        /// </summary>
        private INI ini;
        private EditRealControl viewHeight;
        private EditRealControl viewWidth;
        private EditRealControl rotationAzimuth;
        private EditRealControl yReference;
        private EditRealControl xReference;
        private LabelControl viewHeightLabel;
        private LabelControl viewWidthLabel;
        private LabelControl rotationAzimuthLabel;
        private LabelControl yReferenceLabel;
        private LabelControl xReferenceLabel;
        private EditStringControl units;
        private EditStringControl coordinateSystem;
        private LabelControl unitsLabel;
        private LabelControl coordinateSystemLabel;
        private ButtonControl defineButton;
        private LabelControl mapLabel;
        /// <summary>
        /// Target path of the map to create; Execute deletes any existing file at this path before
        /// creating the map.
        /// </summary>
        private FileEditControl mapFile;
        private LabelControl scaleLabel;
        /// <summary>
        /// Map scale field; its button runs CalculateScaling, and EnableDisableAutoScale turns the
        /// button on only for a valid positive width and height.
        /// </summary>
        private EditRealControl scale;
        private LabelControl mapTemplateLabel;
        /// <summary>
        /// Template selection; its value is parsed as a row index into the template table by
        /// SetupBaseView and CalculateScaling.
        /// </summary>
        private ComboBoxControl mapTemplate;
        /// <summary>
        /// Native user32 call used by the define step to bring the main application window forward
        /// while the dialog is hidden.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
    }
}
