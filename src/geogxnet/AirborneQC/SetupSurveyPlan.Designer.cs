using System;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.AirborneQC
{
    partial class SetupSurveyPlan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Checks if component is disposing and if so disposes all components.
        /// </summary>
        /// <param name="disposing">Specifies if whole component is disposed of.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form, starts visual adjustments, 
        /// and initializes the INI and set the event table.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();

            base.TranslateControls();
            base.InitializeForm();
            ini.RefreshControls();
            ReflectAddTieLinesCheckState();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Overrides BaseForm.bValidate dialog to validate input data from the form.
        /// </summary>
        /// <param name="strINIError">    string that contains error string.</param>
        /// <param name="bUseErrorProvider">True to use error provider.</param>
        /// <returns>True: validation is OK.</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValidationSucceeded = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                return false;
            }

            inputPolygon.strFilePath();

            using (GeoEngine.Core.GXNet.CPLY cPLY = GeoEngine.Core.GXNet.CPLY.Create())
            {
                using (GeoEngine.Core.GXNet.CIPJ ipj = GeoEngine.Core.GXNet.CIPJ.Create())
                {
                    cPLY.LoadTable(inputPolygon.strFilePath());
                    if (cPLY.iNumPoly() == 0)
                    {
                        string strError = _("The input polygon file does not contain any polygons.");

                        if (bUseErrorProvider)
                        {
                            base.ControlErrorProvider.SetError(inputPolygon, strError);
                        }

                        strINIError += inputPolygon.FormatINIErrorString(strError);

                        return false;
                    }

                    cPLY.GetIPJ(ipj);

                    if (ipj.iIsGeographic() == 1)
                    {
                        string strError = _("The input polygon file is in a geographic coordinate system, please project to a ground coordinate system and try again.");

                        if (bUseErrorProvider)
                        {
                            base.ControlErrorProvider.SetError(inputPolygon, strError);
                        }

                        strINIError += inputPolygon.FormatINIErrorString(strError);

                        return false;
                    }
                }
            }

            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1 &&
                Visible &&
                GeoEngine.Core.GXNet.CSYS.iFileExist(outputDatabase.strFilePath()) == 1 &&
                GeoEngine.Core.GXNet.CSYS.iDisplayQuestion(Text, _("The database already exists. Do you want to overwrite it completely?")) == 0)
            {
                bValidationSucceeded = false;

                string strError = _("The database already exists and was refused to be overwritten.");

                if (bUseErrorProvider)
                {
                    base.ControlErrorProvider.SetError(outputDatabase, strError);
                }

                strINIError += outputDatabase.FormatINIErrorString(strError);
            }

            if (GeoEngine.Core.GXNet.CSYS.iInteractive() == 1 &&
                Visible &&
                GeoEngine.Core.GXNet.CSYS.iFileExist(mapForPlotting.strFilePath()) == 1 &&
                GeoEngine.Core.GXNet.CSYS.iDisplayQuestion(Text, _("The map already exists. Do you want to plot results onto it?")) == 0)
            {
                bValidationSucceeded = false;

                string strError = _("The map already exists and was refused to be overwritten.");

                if (bUseErrorProvider)
                {
                    base.ControlErrorProvider.SetError(mapForPlotting, strError);
                }

                strINIError += mapForPlotting.FormatINIErrorString(strError);
            }

            return bValidationSucceeded;
        }

        /// <summary>
        /// Runs the GX function.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            DialogResult dlgResult = DialogResult.OK;

            try
            {
                InitializeForm();

                if (GeoEngine.Core.GXNet.CSYS.iInteractive() != 0)
                {
                    dlgResult = ShowDialog();
                }
            }
            catch (System.ApplicationException Ex)
            {
                if (Ex.Message.Length > 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(Ex.Message);
                }
                else
                {
                    dlgResult = DialogResult.Cancel;
                }
            }
            catch (System.Exception Ex)
            {
                GeoEngine.Core.GXNet.CSYS.Abort("Failure in the \"" + this.Name + "\" GX.NET Form (" + Ex.Message + ")");
            }

            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch(Exception ex)
                {
                    if (ex.Message.Length > 0)
                    {
                        GeoEngine.Core.GXNet.CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            string strINIError = string.Empty;

            if (!bValidateDialog(ref strINIError, false))
            {
                GeoEngine.Core.GXNet.CSYS.Abort(strINIError);
            }

            Ixritra.Desktop.GXNet.CEDB edb = null;
            GeoEngine.Core.GXNet.CDB db = null;

            try
            {
                GeoEngine.Core.GXNet.CPLY cPLY = GeoEngine.Core.GXNet.CPLY.Create();
                cPLY.LoadTable(inputPolygon.strFilePath());

                if (cPLY.iNumPoly() == 0)
                {
                    GeoEngine.Core.GXNet.CSYS.Abort(_("The boundary file does not contain any polygons."));
                }

                int maxLines = CalculateMaxLines(cPLY);
                string name = outputDatabase.strFilePath();

                CreateNewDatabase(name, maxLines);

                Ixritra.Desktop.GXNet.CEDB.Load(name);
                edb = Ixritra.Desktop.GXNet.CEDB.Current();
                db = edb.Lock();

                double flightLineWaypointX = flightXWaypoint.dGetValue();
                double flightLineWaypointY = flightYWaypoint.dGetValue();
                if (flightLineWaypointX == -1e+32 || flightLineWaypointY == -1e+32)
                {
                    using (GeoEngine.Core.GXNet.CVV cvXPoly = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                    {
                        using (GeoEngine.Core.GXNet.CVV cvYPoly = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                        {
                            cPLY.GetPolygon(cvXPoly, cvYPoly, 0);
                            flightLineWaypointX = cvXPoly.rGetReal(0);
                            flightLineWaypointY = cvYPoly.rGetReal(0);
                        }
                    }
                }

                int tieLinesSign = 0;

                double tieLineWaypointX = tieXWaypoint.dGetValue();
                double tieLineWaypointY = tieYWaypoint.dGetValue();

                if (addTieLines.Checked)
                {
                    if (tieLineWaypointX == -1e+32 || tieLineWaypointY == -1e+32)
                    {
                        using (GeoEngine.Core.GXNet.CVV cvXPoly = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                        {
                            using (GeoEngine.Core.GXNet.CVV cvYPoly = GeoEngine.Core.GXNet.CVV.Create(1, 0))
                            {
                                cPLY.GetPolygon(cvXPoly, cvYPoly, 0);
                                tieLineWaypointX = cvXPoly.rGetReal(0);
                                tieLineWaypointY = cvYPoly.rGetReal(0);
                            }
                        }
                    }

                    tieLinesSign = 2;
                }

                GeoEngine.Core.GXNet.CSBF cSBF = GeoEngine.Core.GXNet.CSBF.hGetDB(db);

                int exist = (cSBF.iExistDir("QC") == 1 ? 2 : 1);

                using (GeoEngine.Core.GXNet.CSBF cSBFQCDir = cSBF.Create("QC", exist))
                {
                    using (GeoEngine.Core.GXNet.CWA cWA = GeoEngine.Core.GXNet.CWA.CreateSBFEx(cSBFQCDir, "Suvyplan.sum", 0, 2))
                    {
                        GeoEngine.Core.GXNet.CSYS.Progress(1);
                        GeoEngine.Core.GXNet.CSYS.ProgName(_("Create survey plan"), 1);
                        int error = Ixritra.Desktop.GXNet.CDU.QCSurveyPlan(
                            db,
                            cWA,
                            cPLY,
                            flightLineSpacing.dGetValue(),
                            flightLineAzimuth.dGetValue(),
                            flightLineWaypointX,
                            flightLineWaypointY,
                            initialFlightLineNumber.iGetValue(),
                            flightLineLabelIncrement.iGetValue(),
                            tieLineSpacing.dGetValue(),
                            tieLineAzimuth.dGetValue(),
                            tieLineWaypointX,
                            tieLineWaypointY,
                            initialTieLineNumber.iGetValue(),
                            tieLineLabelIncrement.iGetValue(),
                            tieLinesSign,
                            sampleSpacing.dGetValue(),
                            extendLinesOutside.dGetValue());

                        switch (error)
                        {
                            case -2:
                                GeoEngine.Core.GXNet.CSYS.Abort(_("Line increment is insufficient to numerate all split flight lines (lines that were divided in several segments by the polygon). Please increase 'Flight line label increment'."));
                                break;
                            case -3:
                                GeoEngine.Core.GXNet.CSYS.Abort(_("Line increment is insufficient to numerate all split tie lines (lines that were divided in several segments by the polygon). Please increase 'Tie line label increment'."));
                                break;
                        }

                        GeoEngine.Core.GXNet.CSYS.ProgUpdate(100);
                        GeoEngine.Core.GXNet.CSYS.Progress(0);
                    }
                }

                db.UnLockAllSymb();
                edb.UnLock();

                db = null;
                LoadXYChannels(edb);

                if (!string.IsNullOrEmpty(mapForPlotting.strFilePath()))
                {
                    PlotMap();
                }
            }
            finally
            {
                if (db != null)
                {
                    db.UnLockAllSymb();
                }

                if (edb != null && edb.iIsLocked() == 1)
                {
                    edb.UnLock();
                }
            }

            if (calculateDrapedSurveyAltitude.Checked)
            {
                CalculateDrapedSurveyAltitude();
            }
        }

        private int CalculateMaxLines(GeoEngine.Core.GXNet.CPLY ply)
        {
            double minX = 0.0, minY = 0.0, maxX = 0.0, maxY = 0.0;

            ply.Extent(ref minX, ref minY, ref maxX, ref maxY);

            double diameter = Math.Sqrt((minX - maxX) * (minX - maxX) + (minY - maxY) * (minY - maxY));

            int maxNumberOfFlightLines = (int)(diameter / flightLineSpacing.dGetValue() * 2 + 2);

            int maxNumberOfTieLines = 0;

            if (addTieLines.Checked)
            {
                maxNumberOfTieLines = (int)(diameter / tieLineSpacing.dGetValue() * 2 + 2);
            }

            return Math.Max(200, maxNumberOfFlightLines + maxNumberOfTieLines);
        }

        /// <summary>
        /// Plots results onto the specified map
        /// </summary>
        private void PlotMap()
        {
            int stateOfInteractive = GeoEngine.Core.GXNet.CSYS.iInteractive();

            try
            {
                // if the map file does not exist, checks that it can be created
                bool mapIsToBeCreated = (GeoEngine.Core.GXNet.CSYS.iFileExist(mapForPlotting.strFilePath()) == 0);

                GeoEngine.Core.GXNet.CSYS.SetInteractive(0);

                if (mapIsToBeCreated)
                {
                    if (CreateMapForPlotting() != 0)
                    {
                        // if it had to be created and it was not: then return because user cancelled
                        return;
                    }
                }

                Ixritra.Desktop.GXNet.CEMAP emap = Ixritra.Desktop.GXNet.CEMAP.Load(mapForPlotting.strFilePath());

                // default scaling factor
                double scalingFactor = GetScalingFactor(emap);

                // draw flight lines onto the map
                PlotLines(scalingFactor);

                // draw plan boundary onto the map
                DrawPolygon(scalingFactor);
            }
            finally
            {
                // restores interactive flag
                if (GeoEngine.Core.GXNet.CSYS.iScriptRecord() == 0)
                {
                    GeoEngine.Core.GXNet.CSYS.SetInteractive(stateOfInteractive);
                }
            }
        }

        /// <summary>
        /// Runs a newmap gx to create a map where to plot the flight lines
        /// </summary>
        /// <returns></returns>
        private int CreateMapForPlotting()
        {
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("SCAN"), TranslateForm._n("DATA"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("NEWMAP"), TranslateForm._n("MAP"), mapForPlotting.strFilePath());
            GeoEngine.Core.GXNet.CSYS.SetString("NEWMAP", "TEMPLATE", TranslateForm._n("landscape letter"));
            GeoEngine.Core.GXNet.CSYS.SetString("NEWMAP", "SCALE", "");

            return GeoEngine.Core.GXNet.CSYS.iRunGX(this, "newmap.gx");
        }

        private double GetScalingFactor(Ixritra.Desktop.GXNet.CEMAP emap)
        {
            double scalingFactor = 1.0;
            try
            {
                GeoEngine.Core.GXNet.CMAP gxmap = emap.Lock();

                GeoEngine.Core.GXNet.CMVIEW view = GeoEngine.Core.GXNet.CMVIEW.Create(gxmap, "*Data", 2);
                double mapScale = view.rGetMapScale();
                double flightLineSpacingInScale = flightLineSpacing.dGetValue() / mapScale;
                double correctionFactor = 0.005;

                if (flightLineSpacingInScale < correctionFactor)
                {
                    scalingFactor = flightLineSpacingInScale / correctionFactor;
                }
            }
            finally
            {
                if (emap.iIsLocked() == 1)
                {
                    emap.UnLock();
                }
            }
            return scalingFactor;
        }

        /// <summary>
        /// Draws flight lines onto the map
        /// </summary>
        private void PlotLines(double scalingFactor)
        {
            double labelSize = 2.0;
            double labelOffset = 0.2;
            double offsetX = 0.0;
            double offsetY = 0.6;

            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LINE_COLOR"), TranslateForm._n("K"));
            GeoEngine.Core.GXNet.CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("LINE_THICKNESS"), Math.Round(labelOffset*scalingFactor, 2));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("TICKFLAG"), TranslateForm._n("0"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_FORMAT"), TranslateForm._n("TL"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_DIR"), TranslateForm._n("0"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_COMPASS"), TranslateForm._n("-1"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_LOCATION"), TranslateForm._n("2"));
            GeoEngine.Core.GXNet.CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("LABEL_SIZE"), Math.Round(labelSize * scalingFactor, 2));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_COLOR"), TranslateForm._n("CMY"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("LABEL_WEIGHT"), TranslateForm._n("0"));
            GeoEngine.Core.GXNet.CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("H_OFFSET"), Math.Round(offsetX * scalingFactor, 2));
            GeoEngine.Core.GXNet.CSYS.SetReal(TranslateForm._n("PATH"), TranslateForm._n("V_OFFSET"), Math.Round(offsetY * scalingFactor, 2));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("GAP"), TranslateForm._n("0"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("PATH"), TranslateForm._n("THINRES"), TranslateForm._n("0.02"));
            GeoEngine.Core.GXNet.CSYS.iRunGX(this, "path.gx");
        }

        /// <summary>
        /// Draws the plan boundary onto the map
        /// </summary>
        private void DrawPolygon(double scalingFactor)
        {
            double lineThickness = 0.4;

            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("POLYDRAW"), TranslateForm._n("FILE"), inputPolygon.strFilePath());
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("POLYDRAW"), TranslateForm._n("VIEW"), TranslateForm._n("*Data"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("POLYDRAW"), TranslateForm._n("NOCLIP"), TranslateForm._n("0"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("POLYDRAW"), TranslateForm._n("POLYLINE"), TranslateForm._n("0"));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("POLYDRAW"), TranslateForm._n("POLYMULTI"), TranslateForm._n("0"));
            GeoEngine.Core.GXNet.CSYS.SetReal(TranslateForm._n("POLYDRAW"), TranslateForm._n("LINETHICK"), lineThickness * scalingFactor);
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("POLYDRAW"), TranslateForm._n("LINECOLOR"), TranslateForm._n(""));
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("POLYDRAW"), TranslateForm._n("FILLCOLOR"), TranslateForm._n("N"));

            GeoEngine.Core.GXNet.CSYS.iRunGX(this, "polydraw.gx");
        }

        /// <summary>
        /// Creates a new database
        /// </summary>
        private void CreateNewDatabase(string databaseName, int maxLines)
        {
            // Initial channel size
            int initChanSize = 50;

            // some extra space: few extra lines and channels
            int maxLinesWithExtraSpace = maxLines + 100;
            int initNumChans = 10;
            int initChanArray = 100;

            string channelCreationMode = "SUPER";
            string autoSaveLocation = "";

            // make sure database is not already loaded
            if (Ixritra.Desktop.GXNet.CEDB.iLoaded(databaseName) == 1)
            {
                Ixritra.Desktop.GXNet.CEDB.UnLoad(databaseName);
            }

            GeoEngine.Core.GXNet.CDB.Create(databaseName, maxLines, initChanSize, maxLinesWithExtraSpace,
                                  initNumChans, initChanArray, channelCreationMode,
                                  autoSaveLocation);
        }

        /// <summary>
        /// Loads X and Y channels into the desktop
        /// </summary>
        /// <param name="edb"></param>
        private void LoadXYChannels(Ixritra.Desktop.GXNet.CEDB edb)
        {
            try
            {
                GeoEngine.Core.GXNet.CDB edbdb = edb.Lock();

                edbdb.DelLine0();

                const int X = 0;
                const int Y = 1;

                int xSymbol = edbdb.GetXYZChanSymb(X);
                int ySymbol = edbdb.GetXYZChanSymb(Y);

                string xChannelName = string.Empty;
                if (xSymbol != -1)
                {
                    edbdb.IGetSymbName(xSymbol, ref xChannelName);
                }

                string yChannelName = string.Empty;
                if (ySymbol != -1)
                {
                    edbdb.IGetSymbName(ySymbol, ref yChannelName);
                }

                edb.UnLock();

                if (xSymbol != -1)
                {
                    edb.LoadChan(xChannelName);
                }

                if (ySymbol != -1)
                {
                    edb.LoadChan(yChannelName);
                }
            }
            finally
            {
                if (edb.iIsLocked() == 1)
                {
                    edb.UnLock();
                }
            }
        }

        private void CalculateDrapedSurveyAltitude()
        {
            GeoEngine.Core.GXNet.CSYS.SetString(TranslateForm._n("QC_DRAPED_ALTITUDE"), TranslateForm._n("DATABASE"), outputDatabase.strFilePath());
            GeoEngine.Core.GXNet.CSYS.iRunGX(this, "geogxnet.dll(Ixritra.GX.AirborneQC.CalculateDrapedSurveyAltitude;Run)");
        }

        /// <summary>
        /// Make so that the controls relative to the tie lines are enabled depending whether the addTieLines checkbox is checked.
        /// </summary>
        private void ReflectAddTieLinesCheckState()
        {
            bool enableTieLinesControls = addTieLines.Checked;

            tieLineAzimuth.Enabled = enableTieLinesControls;
            tieLineSpacing.Enabled = enableTieLinesControls;
            initialTieLineNumber.Enabled = enableTieLinesControls;
            tieLineLabelIncrement.Enabled = enableTieLinesControls;

            // enables or disables labels
            tieLineAzimuthLabel.Enabled = enableTieLinesControls;
            tieLineSpacingLabel.Enabled = enableTieLinesControls;
            initialTieLineNumberLabel.Enabled = enableTieLinesControls;
            tieLineLabelIncrementLabel.Enabled = enableTieLinesControls;

            // enables or disables waypoints
            tieXWaypoint.Enabled = enableTieLinesControls;
            tieYWaypoint.Enabled = enableTieLinesControls;
            tieXWaypointLabel.Enabled = enableTieLinesControls;
            tieYWaypointLabel.Enabled = enableTieLinesControls;

            // makes required when enabled
            tieLineAzimuth.Required = enableTieLinesControls;
            tieLineSpacing.Required = enableTieLinesControls;
            initialTieLineNumber.Required = enableTieLinesControls;
            tieLineLabelIncrement.Required = enableTieLinesControls;
        }

        /// <summary>
        /// Sets default values for the tie line spacing: equal to 10 times the line spacing of flight lines.
        /// </summary>
        private void SetDefaultsForTieLineSpacing()
        {
            if (flightLineSpacing.dGetValue() == -1e+32)
            {
                tieLineSpacing.SetValue(-1e+32);

                return;
            }

            tieLineSpacing.SetValue(flightLineSpacing.dGetValue() * 10);
        }

        /// <summary>
        /// Sets default values for the tie line azimuth: equal to flight line azimuth + 90 degrees.
        /// </summary>
        private void SetDefaultsForTieLineAzimuth()
        {
            if (flightLineAzimuth.dGetValue() == -1e+32)
            {
                tieLineAzimuth.SetValue(-1e+32);

                return;
            }

            tieLineAzimuth.SetValue((flightLineAzimuth.dGetValue() + 90.0) % 360.0);
        }


        #region UI events

        /// <summary>
        /// Handle the OK button click event
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                GeoEngine.Core.GXNet.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// React to check state change by enabling or disabling tie line controls
        /// </summary>
        private void addTieLines_CheckStateChanged(object sender, System.EventArgs e)
        {
            ReflectAddTieLinesCheckState();
        }

        /// <summary>
        /// Recalculate default tie line spacing and inserts it into control tieLineSpacing
        /// </summary>
        private void tieLineSpacing_BtnClick(object sender, System.EventArgs e)
        {
            SetDefaultsForTieLineSpacing();
        }

        /// <summary>
        /// Recalculate default tie line azimuth and inserts it into control tieLineAzimuth
        /// </summary>
        private void tieLineAzimuth_BtnClick(object sender, System.EventArgs e)
        {
            SetDefaultsForTieLineAzimuth();
        }
        #endregion UI events

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupSurveyPlan));
            Ixritra.GX.Controls.IntParameter SLSTA = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter SLINC = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter TLSTA = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter TLINC = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter addTieLinesParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter calculateDrapedAltitude = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter SLSPA = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter SLAZI = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter TLAZI = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter TLSPA = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter SLX = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter SLY = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter TLX = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter TLY = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter SAMPLE_SPACING = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter extendLines = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter POLY = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter NAME = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter MAP = new Ixritra.GX.Controls.StringParameter();
            this.initialFlightLineNumber = new Ixritra.GX.Controls.EditIntControl();
            this.flightLineLabelIncrement = new Ixritra.GX.Controls.EditIntControl();
            this.initialTieLineNumber = new Ixritra.GX.Controls.EditIntControl();
            this.tieLineLabelIncrement = new Ixritra.GX.Controls.EditIntControl();
            this.addTieLines = new Ixritra.GX.Controls.CheckBoxControl();
            this.calculateDrapedSurveyAltitude = new Ixritra.GX.Controls.CheckBoxControl();
            this.flightLineSpacing = new Ixritra.GX.Controls.EditRealControl();
            this.flightLineAzimuth = new Ixritra.GX.Controls.EditRealControl();
            this.tieLineAzimuth = new Ixritra.GX.Controls.EditRealControl();
            this.tieLineSpacing = new Ixritra.GX.Controls.EditRealControl();
            this.flightXWaypoint = new Ixritra.GX.Controls.EditRealControl();
            this.flightYWaypoint = new Ixritra.GX.Controls.EditRealControl();
            this.tieXWaypoint = new Ixritra.GX.Controls.EditRealControl();
            this.tieYWaypoint = new Ixritra.GX.Controls.EditRealControl();
            this.sampleSpacing = new Ixritra.GX.Controls.EditRealControl();
            this.extendLinesOutside = new Ixritra.GX.Controls.EditRealControl();
            this.inputPolygon = new Ixritra.GX.Controls.FileEditControl();
            this.outputDatabase = new Ixritra.GX.Controls.FileEditControl();
            this.mapForPlotting = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.tieLineAzimuthLabel = new Ixritra.GX.Controls.LabelControl();
            this.tieLineSpacingLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl8 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl9 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl10 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl11 = new Ixritra.GX.Controls.LabelControl();
            this.tieYWaypointLabel = new Ixritra.GX.Controls.LabelControl();
            this.tieXWaypointLabel = new Ixritra.GX.Controls.LabelControl();
            this.tieLineLabelIncrementLabel = new Ixritra.GX.Controls.LabelControl();
            this.initialTieLineNumberLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl14 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl15 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // initialFlightLineNumber
            // 
            resources.ApplyResources(this.initialFlightLineNumber, "initialFlightLineNumber");
            this.initialFlightLineNumber.DefaultValue = -2147483647;
            this.initialFlightLineNumber.ErrorProviderBuddy = null;
            this.initialFlightLineNumber.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.initialFlightLineNumber.MaximumLength = 32767;
            this.initialFlightLineNumber.MaximumValue = -2147483647;
            this.initialFlightLineNumber.MinimumValue = -2147483647;
            this.initialFlightLineNumber.Name = "initialFlightLineNumber";
            // 
            // flightLineLabelIncrement
            // 
            resources.ApplyResources(this.flightLineLabelIncrement, "flightLineLabelIncrement");
            this.flightLineLabelIncrement.DefaultValue = -2147483647;
            this.flightLineLabelIncrement.ErrorProviderBuddy = null;
            this.flightLineLabelIncrement.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.flightLineLabelIncrement.MaximumLength = 32767;
            this.flightLineLabelIncrement.MaximumValue = -2147483647;
            this.flightLineLabelIncrement.MinimumValue = 1;
            this.flightLineLabelIncrement.Name = "flightLineLabelIncrement";
            // 
            // initialTieLineNumber
            // 
            resources.ApplyResources(this.initialTieLineNumber, "initialTieLineNumber");
            this.initialTieLineNumber.DefaultValue = -2147483647;
            this.initialTieLineNumber.ErrorProviderBuddy = null;
            this.initialTieLineNumber.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.initialTieLineNumber.MaximumLength = 32767;
            this.initialTieLineNumber.MaximumValue = -2147483647;
            this.initialTieLineNumber.MinimumValue = -2147483647;
            this.initialTieLineNumber.Name = "initialTieLineNumber";
            this.initialTieLineNumber.Required = false;
            // 
            // tieLineLabelIncrement
            // 
            resources.ApplyResources(this.tieLineLabelIncrement, "tieLineLabelIncrement");
            this.tieLineLabelIncrement.DefaultValue = -2147483647;
            this.tieLineLabelIncrement.ErrorProviderBuddy = null;
            this.tieLineLabelIncrement.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.tieLineLabelIncrement.MaximumLength = 32767;
            this.tieLineLabelIncrement.MaximumValue = -2147483647;
            this.tieLineLabelIncrement.MinimumValue = 1;
            this.tieLineLabelIncrement.Name = "tieLineLabelIncrement";
            this.tieLineLabelIncrement.Required = false;
            // 
            // addTieLines
            // 
            resources.ApplyResources(this.addTieLines, "addTieLines");
            this.addTieLines.ErrorProviderBuddy = null;
            this.addTieLines.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.addTieLines.Name = "addTieLines";
            this.addTieLines.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.addTieLines.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.addTieLines.CheckStateChanged += new System.EventHandler(this.addTieLines_CheckStateChanged);
            // 
            // calculateDrapedSurveyAltitude
            // 
            resources.ApplyResources(this.calculateDrapedSurveyAltitude, "calculateDrapedSurveyAltitude");
            this.calculateDrapedSurveyAltitude.ErrorProviderBuddy = null;
            this.calculateDrapedSurveyAltitude.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.calculateDrapedSurveyAltitude.Name = "calculateDrapedSurveyAltitude";
            this.calculateDrapedSurveyAltitude.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.calculateDrapedSurveyAltitude.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // flightLineSpacing
            // 
            resources.ApplyResources(this.flightLineSpacing, "flightLineSpacing");
            this.flightLineSpacing.ErrorProviderBuddy = null;
            this.flightLineSpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.flightLineSpacing.MaximumLength = 32767;
            this.flightLineSpacing.MinimumValue = 0D;
            this.flightLineSpacing.MinimumValueInclusive = false;
            this.flightLineSpacing.Name = "flightLineSpacing";
            this.flightLineSpacing.Value = -1E+32D;
            // 
            // flightLineAzimuth
            // 
            resources.ApplyResources(this.flightLineAzimuth, "flightLineAzimuth");
            this.flightLineAzimuth.ErrorProviderBuddy = null;
            this.flightLineAzimuth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.flightLineAzimuth.MaximumLength = 32767;
            this.flightLineAzimuth.MaximumValue = 360D;
            this.flightLineAzimuth.MinimumValue = -360D;
            this.flightLineAzimuth.Name = "flightLineAzimuth";
            this.flightLineAzimuth.Value = -1E+32D;
            // 
            // tieLineAzimuth
            // 
            resources.ApplyResources(this.tieLineAzimuth, "tieLineAzimuth");
            this.tieLineAzimuth.BitmapButton = true;
            this.tieLineAzimuth.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.tieLineAzimuth.ErrorProviderBuddy = null;
            this.tieLineAzimuth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.tieLineAzimuth.MaximumLength = 32767;
            this.tieLineAzimuth.MaximumValue = 360D;
            this.tieLineAzimuth.MinimumValue = -360D;
            this.tieLineAzimuth.Name = "tieLineAzimuth";
            this.tieLineAzimuth.Required = false;
            this.tieLineAzimuth.Value = -1E+32D;
            this.tieLineAzimuth.BtnClick += new System.EventHandler(this.tieLineAzimuth_BtnClick);
            // 
            // tieLineSpacing
            // 
            resources.ApplyResources(this.tieLineSpacing, "tieLineSpacing");
            this.tieLineSpacing.BitmapButton = true;
            this.tieLineSpacing.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.tieLineSpacing.ErrorProviderBuddy = null;
            this.tieLineSpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.tieLineSpacing.MaximumLength = 32767;
            this.tieLineSpacing.MinimumValue = 0D;
            this.tieLineSpacing.MinimumValueInclusive = false;
            this.tieLineSpacing.Name = "tieLineSpacing";
            this.tieLineSpacing.Required = false;
            this.tieLineSpacing.Value = -1E+32D;
            this.tieLineSpacing.BtnClick += new System.EventHandler(this.tieLineSpacing_BtnClick);
            // 
            // flightXWaypoint
            // 
            resources.ApplyResources(this.flightXWaypoint, "flightXWaypoint");
            this.flightXWaypoint.ErrorProviderBuddy = null;
            this.flightXWaypoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.flightXWaypoint.MaximumLength = 32767;
            this.flightXWaypoint.Name = "flightXWaypoint";
            this.flightXWaypoint.Required = false;
            this.flightXWaypoint.Value = -1E+32D;
            // 
            // flightYWaypoint
            // 
            resources.ApplyResources(this.flightYWaypoint, "flightYWaypoint");
            this.flightYWaypoint.ErrorProviderBuddy = null;
            this.flightYWaypoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.flightYWaypoint.MaximumLength = 32767;
            this.flightYWaypoint.Name = "flightYWaypoint";
            this.flightYWaypoint.Required = false;
            this.flightYWaypoint.Value = -1E+32D;
            // 
            // tieXWaypoint
            // 
            resources.ApplyResources(this.tieXWaypoint, "tieXWaypoint");
            this.tieXWaypoint.ErrorProviderBuddy = null;
            this.tieXWaypoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.tieXWaypoint.MaximumLength = 32767;
            this.tieXWaypoint.Name = "tieXWaypoint";
            this.tieXWaypoint.Required = false;
            this.tieXWaypoint.Value = -1E+32D;
            // 
            // tieYWaypoint
            // 
            resources.ApplyResources(this.tieYWaypoint, "tieYWaypoint");
            this.tieYWaypoint.ErrorProviderBuddy = null;
            this.tieYWaypoint.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.tieYWaypoint.MaximumLength = 32767;
            this.tieYWaypoint.Name = "tieYWaypoint";
            this.tieYWaypoint.Required = false;
            this.tieYWaypoint.Value = -1E+32D;
            // 
            // sampleSpacing
            // 
            resources.ApplyResources(this.sampleSpacing, "sampleSpacing");
            this.sampleSpacing.ErrorProviderBuddy = null;
            this.sampleSpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.sampleSpacing.MaximumLength = 32767;
            this.sampleSpacing.MinimumValue = 0D;
            this.sampleSpacing.MinimumValueInclusive = false;
            this.sampleSpacing.Name = "sampleSpacing";
            this.sampleSpacing.Required = false;
            this.sampleSpacing.Value = -1E+32D;
            // 
            // extendLinesOutside
            // 
            resources.ApplyResources(this.extendLinesOutside, "extendLinesOutside");
            this.extendLinesOutside.ErrorProviderBuddy = null;
            this.extendLinesOutside.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.extendLinesOutside.MaximumLength = 32767;
            this.extendLinesOutside.MinimumValue = 0D;
            this.extendLinesOutside.Name = "extendLinesOutside";
            this.extendLinesOutside.Required = false;
            this.extendLinesOutside.Value = -1E+32D;
            // 
            // inputPolygon
            // 
            resources.ApplyResources(this.inputPolygon, "inputPolygon");
            this.inputPolygon.ErrorProviderBuddy = null;
            this.inputPolygon.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(37))};
            this.inputPolygon.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.inputPolygon.Name = "inputPolygon";
            // 
            // outputDatabase
            // 
            resources.ApplyResources(this.outputDatabase, "outputDatabase");
            this.outputDatabase.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.Prompt;
            this.outputDatabase.ErrorProviderBuddy = null;
            this.outputDatabase.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Exist;
            this.outputDatabase.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputDatabase.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(2))};
            this.outputDatabase.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.outputDatabase.Name = "outputDatabase";
            // 
            // mapForPlotting
            // 
            resources.ApplyResources(this.mapForPlotting, "mapForPlotting");
            this.mapForPlotting.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.Prompt;
            this.mapForPlotting.ErrorProviderBuddy = null;
            this.mapForPlotting.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.Exist;
            this.mapForPlotting.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.mapForPlotting.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        ((Ixritra.GX.Controls.Helpers.FileFilters)(8))};
            this.mapForPlotting.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Top;
            this.mapForPlotting.Name = "mapForPlotting";
            this.mapForPlotting.Required = false;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.Name = "advancedButtonControl1";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "QCPLAN";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            SLSTA.BuddyControl = this.initialFlightLineNumber;
            SLSTA.DefaultValue = 100;
            SLSTA.HelpDescription = "(none)";
            SLSTA.Name = "SLSTA";
            SLINC.BuddyControl = this.flightLineLabelIncrement;
            SLINC.DefaultValue = 10;
            SLINC.HelpDescription = "(none)";
            SLINC.Name = "SLINC";
            TLSTA.BuddyControl = this.initialTieLineNumber;
            TLSTA.DefaultValue = 10000;
            TLSTA.HelpDescription = "(none)";
            TLSTA.Name = "TLSTA";
            TLINC.BuddyControl = this.tieLineLabelIncrement;
            TLINC.DefaultValue = 10;
            TLINC.HelpDescription = "(none)";
            TLINC.Name = "TLINC";
            addTieLinesParameter.BuddyControl = this.addTieLines;
            addTieLinesParameter.DefaultValue = 0;
            addTieLinesParameter.HelpDescription = "(none)";
            addTieLinesParameter.Name = "ADD_TIE_LINES";
            calculateDrapedAltitude.BuddyControl = this.calculateDrapedSurveyAltitude;
            calculateDrapedAltitude.DefaultValue = 0;
            calculateDrapedAltitude.HelpDescription = "(none)";
            calculateDrapedAltitude.Name = "DRAPE";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        SLSTA,
        SLINC,
        TLSTA,
        TLINC,
        addTieLinesParameter,
        calculateDrapedAltitude};
            SLSPA.BuddyControl = this.flightLineSpacing;
            SLSPA.DefaultValue = 100D;
            SLSPA.HelpDescription = "(none)";
            SLSPA.Name = "SLSPA";
            SLAZI.BuddyControl = this.flightLineAzimuth;
            SLAZI.DefaultValue = 0D;
            SLAZI.HelpDescription = "(none)";
            SLAZI.Name = "SLAZI";
            TLAZI.BuddyControl = this.tieLineAzimuth;
            TLAZI.DefaultValue = 90D;
            TLAZI.HelpDescription = "(none)";
            TLAZI.Name = "TLAZI";
            TLSPA.BuddyControl = this.tieLineSpacing;
            TLSPA.DefaultValue = 1000D;
            TLSPA.HelpDescription = "(none)";
            TLSPA.Name = "TLSPA";
            SLX.BuddyControl = this.flightXWaypoint;
            SLX.DefaultValue = -1E+32D;
            SLX.HelpDescription = "(none)";
            SLX.Name = "SLX";
            SLY.BuddyControl = this.flightYWaypoint;
            SLY.DefaultValue = -1E+32D;
            SLY.HelpDescription = "(none)";
            SLY.Name = "SLY";
            TLX.BuddyControl = this.tieXWaypoint;
            TLX.DefaultValue = -1E+32D;
            TLX.HelpDescription = "(none)";
            TLX.Name = "TLX";
            TLY.BuddyControl = this.tieYWaypoint;
            TLY.DefaultValue = -1E+32D;
            TLY.HelpDescription = "(none)";
            TLY.Name = "TLY";
            SAMPLE_SPACING.BuddyControl = this.sampleSpacing;
            SAMPLE_SPACING.DefaultValue = 13D;
            SAMPLE_SPACING.HelpDescription = "(none)";
            SAMPLE_SPACING.Name = "SAMPLE_SPACING";
            extendLines.BuddyControl = this.extendLinesOutside;
            extendLines.DefaultValue = 0D;
            extendLines.HelpDescription = "(none)";
            extendLines.Name = "EXTEND_LINES";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        SLSPA,
        SLAZI,
        TLAZI,
        TLSPA,
        SLX,
        SLY,
        TLX,
        TLY,
        SAMPLE_SPACING,
        extendLines};
            POLY.BuddyControl = this.inputPolygon;
            POLY.DefaultValue = "";
            POLY.HelpDescription = "(none)";
            POLY.Name = "POLY";
            NAME.BuddyControl = this.outputDatabase;
            NAME.DefaultValue = "";
            NAME.HelpDescription = "(none)";
            NAME.Name = "NAME";
            MAP.BuddyControl = this.mapForPlotting;
            MAP.DefaultValue = "";
            MAP.HelpDescription = "(none)";
            MAP.Name = "MAP";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        POLY,
        NAME,
        MAP};
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.inputPolygon;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.flightLineAzimuth;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.flightLineSpacing;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tieLineAzimuthLabel
            // 
            this.tieLineAzimuthLabel.BuddyControl = this.tieLineAzimuth;
            resources.ApplyResources(this.tieLineAzimuthLabel, "tieLineAzimuthLabel");
            this.tieLineAzimuthLabel.Name = "tieLineAzimuthLabel";
            // 
            // tieLineSpacingLabel
            // 
            this.tieLineSpacingLabel.BuddyControl = this.tieLineSpacing;
            resources.ApplyResources(this.tieLineSpacingLabel, "tieLineSpacingLabel");
            this.tieLineSpacingLabel.Name = "tieLineSpacingLabel";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.outputDatabase;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl7
            // 
            this.labelControl7.BuddyControl = this.sampleSpacing;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.BuddyControl = this.initialFlightLineNumber;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.BuddyControl = this.flightLineLabelIncrement;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.BuddyControl = this.flightXWaypoint;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.BuddyControl = this.flightYWaypoint;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // tieYWaypointLabel
            // 
            this.tieYWaypointLabel.BuddyControl = this.tieYWaypoint;
            resources.ApplyResources(this.tieYWaypointLabel, "tieYWaypointLabel");
            this.tieYWaypointLabel.Name = "tieYWaypointLabel";
            // 
            // tieXWaypointLabel
            // 
            this.tieXWaypointLabel.BuddyControl = this.tieXWaypoint;
            resources.ApplyResources(this.tieXWaypointLabel, "tieXWaypointLabel");
            this.tieXWaypointLabel.Name = "tieXWaypointLabel";
            // 
            // tieLineLabelIncrementLabel
            // 
            this.tieLineLabelIncrementLabel.BuddyControl = this.tieLineLabelIncrement;
            resources.ApplyResources(this.tieLineLabelIncrementLabel, "tieLineLabelIncrementLabel");
            this.tieLineLabelIncrementLabel.Name = "tieLineLabelIncrementLabel";
            // 
            // initialTieLineNumberLabel
            // 
            this.initialTieLineNumberLabel.BuddyControl = this.initialTieLineNumber;
            resources.ApplyResources(this.initialTieLineNumberLabel, "initialTieLineNumberLabel");
            this.initialTieLineNumberLabel.Name = "initialTieLineNumberLabel";
            // 
            // labelControl14
            // 
            this.labelControl14.BuddyControl = this.mapForPlotting;
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl15
            // 
            this.labelControl15.BuddyControl = this.extendLinesOutside;
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // SetupSurveyPlan
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.extendLinesOutside);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.mapForPlotting);
            this.Controls.Add(this.tieLineLabelIncrement);
            this.Controls.Add(this.initialTieLineNumber);
            this.Controls.Add(this.flightLineLabelIncrement);
            this.Controls.Add(this.initialFlightLineNumber);
            this.Controls.Add(this.tieLineLabelIncrementLabel);
            this.Controls.Add(this.initialTieLineNumberLabel);
            this.Controls.Add(this.tieYWaypointLabel);
            this.Controls.Add(this.tieXWaypointLabel);
            this.Controls.Add(this.tieYWaypoint);
            this.Controls.Add(this.tieXWaypoint);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.flightYWaypoint);
            this.Controls.Add(this.flightXWaypoint);
            this.Controls.Add(this.sampleSpacing);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.outputDatabase);
            this.Controls.Add(this.calculateDrapedSurveyAltitude);
            this.Controls.Add(this.tieLineSpacingLabel);
            this.Controls.Add(this.tieLineSpacing);
            this.Controls.Add(this.tieLineAzimuthLabel);
            this.Controls.Add(this.tieLineAzimuth);
            this.Controls.Add(this.addTieLines);
            this.Controls.Add(this.flightLineSpacing);
            this.Controls.Add(this.flightLineAzimuth);
            this.Controls.Add(this.inputPolygon);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_AirborneQC_SetupSurveyPlan";
            this.Name = "SetupSurveyPlan";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Fields
        private Ixritra.GX.Controls.INI ini;
        private Ixritra.GX.Controls.FileEditControl inputPolygon;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.PanelControl m_panelButtons;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.EditRealControl flightLineSpacing;
        private Ixritra.GX.Controls.EditRealControl flightLineAzimuth;
        private Ixritra.GX.Controls.AdvancedButtonControl advancedButtonControl1;
        private Ixritra.GX.Controls.LabelControl labelControl4;
        private Ixritra.GX.Controls.FileEditControl outputDatabase;
        private Ixritra.GX.Controls.CheckBoxControl calculateDrapedSurveyAltitude;
        private Ixritra.GX.Controls.LabelControl tieLineSpacingLabel;
        private Ixritra.GX.Controls.EditRealControl tieLineSpacing;
        private Ixritra.GX.Controls.LabelControl tieLineAzimuthLabel;
        private Ixritra.GX.Controls.EditRealControl tieLineAzimuth;
        private Ixritra.GX.Controls.CheckBoxControl addTieLines;
        private Ixritra.GX.Controls.LabelControl tieLineLabelIncrementLabel;
        private Ixritra.GX.Controls.LabelControl initialTieLineNumberLabel;
        private Ixritra.GX.Controls.LabelControl tieYWaypointLabel;
        private Ixritra.GX.Controls.EditRealControl tieYWaypoint;
        private Ixritra.GX.Controls.LabelControl tieXWaypointLabel;
        private Ixritra.GX.Controls.EditRealControl tieXWaypoint;
        private Ixritra.GX.Controls.LabelControl labelControl11;
        private Ixritra.GX.Controls.EditRealControl flightYWaypoint;
        private Ixritra.GX.Controls.LabelControl labelControl10;
        private Ixritra.GX.Controls.EditRealControl flightXWaypoint;
        private Ixritra.GX.Controls.LabelControl labelControl9;
        private Ixritra.GX.Controls.LabelControl labelControl8;
        private Ixritra.GX.Controls.LabelControl labelControl7;
        private Ixritra.GX.Controls.EditRealControl sampleSpacing;
        private Ixritra.GX.Controls.EditIntControl tieLineLabelIncrement;
        private Ixritra.GX.Controls.EditIntControl initialTieLineNumber;
        private Ixritra.GX.Controls.EditIntControl flightLineLabelIncrement;
        private Ixritra.GX.Controls.EditIntControl initialFlightLineNumber;
        private Ixritra.GX.Controls.LabelControl labelControl14;
        private Ixritra.GX.Controls.FileEditControl mapForPlotting;
        private Ixritra.GX.Controls.LabelControl labelControl15;
        private Ixritra.GX.Controls.EditRealControl extendLinesOutside;


        #endregion


    }
}
