/*
 * Collects settings for drawing a surround around the section views of one or more maps and then
 * plots it: margins, ground and geographic axis lines, legend, titles, colour bars and a plan-view
 * trace map. InitializeForm fills the controls from the INI group, the current map and the first
 * selected map, and bValidateDialog checks that each map has a section view and, for geographic
 * lines, a projection. Run shows the dialog in interactive mode and then calls Execute, which
 * loads each map and hands it to ProcessSectionMap. That method restacks the section views and
 * writes one view's values at a time into the SECTIONSURROUND settings group. It expands a master
 * control file from those values and runs the plotter once per view, then once more for the
 * surround in a *base view. Order matters: SetTitleLocations sets titleBoxHeight before
 * SetVerticalExaggeration and GetTopOfLegendAnnotations read it, and the surround pass must finish
 * before colour bars and traces look for its LegendBox group.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Collections.Generic;

using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.SectionTools
{
    [TranslationAttribute("core",@"GX/SectionTools")]
    public class SectionSurround : Ixritra.GX.Controls.BaseForm
			{
        /// <summary>
        /// Name of the settings group that every SetMapplot* helper writes into and that
        /// WriteMapplotControlFile reads when it substitutes values into the control file.
        /// ProcessSectionMap clears it at the start of each map, so values from one map do not
        /// reach the next. It is separate from the dialog's own INI group, which holds the user's
        /// saved choices.
        /// </summary>
        private static string MAPPLOT_GROUP = "SECTIONSURROUND";

        /// <summary>
        /// Title box height in cm. It starts at 4 and is recomputed by SetTitleLocations.
        /// SetVerticalExaggeration and GetTopOfLegendAnnotations read it, so their results follow
        /// whichever value the last SetTitleLocations call left.
        /// </summary>
        private double titleBoxHeight = 4;
        /// <summary>
        /// Starts true and is cleared at the end of InitializeForm. Nothing sets it back to true.
        /// </summary>
        private bool isConstructing = true;
        /// <summary>
        /// Thickness of each legend colour bar in mm. PlotSingleColorBar uses it as the bar width,
        /// as the step above the previous bar and as the stored WIDTH setting.
        /// PlotColourBarInPlanView adds half of it, but at least 5 mm, above the titles before the
        /// first bar.
        /// </summary>
        private double barHeight = 5.0; // mm
        /// <summary>
        /// Name of the view that PlotTracesInPlanView draws into inside the legend.
        /// ProcessSectionMap makes the same name the current view after plotting in non-script
        /// runs.
        /// </summary>
        private string SectionTracePlanView = TranslateForm._n("SectionTracePlanView");
        /// <summary>
        /// Zero until InitializeForm measures it from the margin rows.
        /// VisualizeControlsForStackedMap shifts controls by this amount, so a shift before that
        /// point would move nothing.
        /// </summary>
        private int stackedMapControlsOffset;

        /// <summary>
        /// Designer constructor. It builds the controls but loads no settings; InitializeForm,
        /// called from Run, does that.
        /// </summary>
        public SectionSurround()
        {
          //
          // Required for Windows Form Designer support
          //
          InitializeComponent();
        }

        /// <summary>
        /// Constructor used when the form is created with a host pointer, which is passed unchanged
        /// to BaseForm. As with the designer constructor, only the controls are built here.
        /// </summary>
        public SectionSurround(System.IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
          if( disposing )
          {
            if (components != null) 
            {
              components.Dispose();
            }
          }
          base.Dispose( disposing );
        }

        /// <summary>
        /// Prepares the dialog in a fixed order: translate and grow the layout, let BaseForm
        /// initialise, fill the line-type combos before the INI refresh so the refresh has items to
        /// select, then load titles, pick the map and apply its settings. The growth bracket opened
        /// by StartGrowFormDuringTranslation closes only at the end, after the stacked-map controls
        /// have been moved.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // Both combos get the same five items. Validation compares their values against these
            // item values.
            PopulateLineTypes(groundLineType);
            PopulateLineTypes(geographicLineType);
            ini.RefreshControls();
            // Title and subtitle text are not INI parameters of the form, so they are read
            // separately from the same group name.
            LoadTitleStringsFromSYS();

            // This is the vertical spacing between margin rows. It is used to shift the lower
            // controls when the between-sections row is shown or hidden.
            this.stackedMapControlsOffset = this.rightMargin.Top - this.topMargin.Top;

            // In interactive runs the current map always replaces the selection. In other runs it
            // is used only when no file was given.
            if (CEMAP.iHaveCurrent() == 1)
            {  // If we have a current map
               // then select it if we are in interactive mode
               // or just define the map file name if need be
                if (CSYS.iInteractive() == 1 || string.IsNullOrEmpty(this.sectionMap.strFilePath()))
                {
                    // If SetFilePath raises FileTextChanged, the handler returns early because
                    // isConstructing is still true. The map is loaded only once, just below.
                    string curMap = String.Empty;
                    CEMAP.Current().IGetName(ref curMap);
                    this.sectionMap.SetFilePath(curMap);
                }
            }

            // Fills the scale from the first map and, in interactive runs, the settings stored in
            // its section view. These can overwrite values just refreshed from the INI.
            LoadFirstSelectedMapIntoDialog();
            // Shows or hides the between-sections margin row, judging from the map list that
            // sectionMap now holds.
            VisualizeControlsForStackedMap();

            // Plotting selected lines needs an open database and the trace plan view.
            this.plotSelectedLinesInPlanView.Enabled = this.displayTraceInPlanView.Checked && CEDB.iHaveCurrent() == 1;
            // The CheckedChanged handlers reapply the same two rules, so the enabled state stays
            // consistent when the user toggles either box.
            this.scaleToIncludeSelectedLines.Enabled = this.plotSelectedLinesInPlanView.Enabled && this.plotSelectedLinesInPlanView.Checked;

            // From here on, edits to the map text reload the dialog through
            // sectionMap_FileTextChanged.
            this.isConstructing = false;
            EndGrowFormDuringTranslation();
        }

        #region Dialog validation

        /// <summary>
        /// BaseForm's checks run first, and their failure ends validation at once. The map, crosses
        /// and lat/lon checks that follow each append a formatted message to strINIError and clear
        /// bValid, so several problems can be reported together. Error-provider marks are set only
        /// when bUseErrorProvider is true; Execute passes false for its repeat check.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValid = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                return false;

            #region validate selected maps
            // The map check also aborts the whole run when a script lists several maps, before any
            // message comes back here.
            string validationMessage;
            if (!ValidateSelectedMapsForSectionViews(out validationMessage))
            {
                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.sectionMap, validationMessage);
                strINIError += this.sectionMap.FormatINIErrorString(validationMessage);
                bValid = false;
            }
            #endregion

            #region validate crosses
            // Type "5" is crosses and "0" is none, matching the values added in PopulateLineTypes.
            if (this.geographicLineType.strGetValue().Equals(_n("5"))
                && this.groundLineType.strGetValue().Equals(_n("0")))
            {
                // The geographic tab is brought forward and the advanced area expanded, so the
                // combo in error is visible while the dialog stays open.
                this.m_TabControl.SelectedTab = this.tabPageGeographicCoordinates;
                this.m_btnAdvanced.ExpandedState = true;
                validationMessage = _("You cannot plot crosses for the geographic lines unless ground coordinate elevations are plotted as well.");
                if (bUseErrorProvider)
                    this.ControlErrorProvider.SetError(this.geographicLineType, validationMessage);
                strINIError += this.geographicLineType.FormatINIErrorString(validationMessage);
                bValid = false;
            }
            #endregion

            #region validate lat/lon sexagesimal format
            // The lat/lon format is checked only after earlier checks pass, and only when
            // geographic lines are plotted.
            if (bValid && !this.geographicLineType.strGetValue().Equals(_n("0")))
            {
                // Both spacings are checked even when the first fails, so messages for both can be
                // collected. bValid is passed by reference and is only ever set to false.
                ValidateDDMMSSValue(ref strINIError, bUseErrorProvider, this.latitudeSpacing, ref bValid);
                ValidateDDMMSSValue(ref strINIError, bUseErrorProvider, this.longitudeSpacing, ref bValid);

                if (!bValid)
                {       
                    // Tab 2 is the geographic page, given the order the designer adds the tabs in.
                    this.m_TabControl.SelectedIndex = 2;
                    this.m_btnAdvanced.ExpandedState = true;
                }
            }
            #endregion

            return bValid;
        }

        /// <summary>
        /// Spacing is in DD.MMSS form. Values of 1 or more are whole-degree steps and are not
        /// checked. Below 1, a minutes part of 60 or more (0.6 to 0.99) is rejected, and so is a
        /// seconds part of 60 or more when minutes are zero (0.006 to 0.0099). An unset -1e32 is
        /// skipped.
        /// </summary>
        private void ValidateDDMMSSValue(ref string strINIError, bool bUseErrorProvider, EditRealControl control, ref bool bValid)
        {
            string validationMessage = string.Empty;
            double spacing = control.dGetValue();
            if (spacing == -1e32) return;

            if (spacing >= 1)
                return;

            // For example, 0.45 is 45 minutes and passes, while 0.75 would be 75 minutes and is
            // rejected here.
            if (spacing >= 0.6)
            {
                validationMessage = _("The mm portion of the increment must be less than 60");
            }
            else if (spacing < 0.01 && spacing >= 0.006)
            {
                // Seconds are checked only when the value has no minutes part. For example, 0.003
                // reads as 30 seconds and passes, while 0.0075 reads as 75 seconds and fails.
                validationMessage = _("The ss portion of the increment must be less than 60");
            }

            if (!string.IsNullOrEmpty(validationMessage))
            {
                if (bUseErrorProvider)
                {
                    this.ControlErrorProvider.SetError(control, validationMessage);
                }
                strINIError += geographicLineType.FormatINIErrorString(validationMessage);
                bValid = false;
            }
        }

        /// <summary>
        /// Opens each listed map in turn. It records maps with no section view and, when geographic
        /// lines are on, maps whose first section view has no projection, then builds one message
        /// from the counts. Each map is released in finally whatever happens during the check. It
        /// returns false with a message, or true with an empty one.
        /// </summary>
        private bool ValidateSelectedMapsForSectionViews(out string errmsg)
        {
            // The selection is one string of file names separated by "|". CSTR.IGetMFile picks out
            // one name by its index.
            string mapList = this.sectionMap.strFilePath();
            int totalMapCount = CSTR.iCountTokens(mapList, "|");
            List<string> noSectionViewMap = new List<string>();
            List<string> noProjectionMapList = new List<string>();
            bool bValid = true;
            

            // A scripted run always works on the current map, so a list of several maps cannot be
            // honoured there.
            if (CSYS.iScript() == 1 && totalMapCount > 1)
            {
                CSYS.Abort(_("This GX cannot be run in script mode with multiple maps defined"));
            }

            #region check that none/some/all maps contain a section view
            for (int cur_map = 0; cur_map < totalMapCount; cur_map++)
            {
                CEMAP emap = null;
                CMAP map = null;
                try
                {
                    string curMapFile = String.Empty;
                    CSTR.IGetMFile(mapList, ref curMapFile, cur_map);

                    // In script mode the current map is checked instead of the listed file name.
                    if (CSYS.iScript() == 1)
                    {
                        emap = CEMAP.Current();
                        map = emap.Lock();
                    }
                    else if (CEMAP.iLoaded(curMapFile) == 1)
                    {
                        // A map already open in the application is reached through its CEMAP
                        // handle and locked, so the open document is read instead of the file on
                        // disk.
                        emap = CEMAP.Load(curMapFile);
                        map = emap.Lock();
                    }
                    else
                    {
                        // A map that isn't loaded is opened directly. DisposeMap disposes it,
                        // because emap stays null.
                        map = CMAP.Create(curMapFile, 2);
                    }

                    string baseViewName;
                    // Only the first section view is inspected. Later views in the same map affect
                    // neither list.
                    GetSectionViewName(map, out baseViewName);

                    if (string.IsNullOrEmpty(baseViewName))
                    {
                        noSectionViewMap.Add(Path.GetFileName(curMapFile));
                        // continue still runs the finally block, so the map is released before the
                        // next one is opened.
                        continue;
                    }

                    // The projection is checked only when geographic lines will be drawn, because
                    // only they need a conversion to latitude and longitude.
                    if (!geographicLineType.strGetValue().Equals("0"))
                    {
                        using (CMVIEW baseView = CMVIEW.Create(map, baseViewName, 0))
                        using (CIPJ ipj = CIPJ.Create())
                        {
                            // The view's coordinate system is copied into ipj. An iHasProjection
                            // of 0 means there is none to convert from.
                            baseView.GetIPJ(ipj);
                            if (ipj.iHasProjection() == 0)
                                noProjectionMapList.Add(Path.GetFileName(curMapFile));
                        }
                    }

                }
                finally
                {
                    DisposeMap(emap, map);
                }
            }
            #endregion

            #region determine error message based on quantity
            errmsg = String.Empty;
            // Missing section views are reported before missing projections, so a map lacking both
            // is listed only under the first message.
            if (noSectionViewMap.Count > 0)
            {
                // With one map the message names no file. With two or three failures the file
                // names are listed, and with four or more only a count is given, or a summary when
                // every map fails. The projection messages below follow the same rule.
                if (totalMapCount == 1)
                {
                    errmsg = _("The selected map does not contain a section view.");
                }
                else if (noSectionViewMap.Count < 4)
                {
                    // For example, if a.map and b.map fail, the text ends with ": a.map, b.map".
                    errmsg = string.Format(_("The following maps do not contain a section view: {0}"), noSectionViewMap[0]);
                    for (int curMap = 1; curMap < noSectionViewMap.Count; curMap++)
                        errmsg = string.Format(_("{0}, {1}"), errmsg, noSectionViewMap[curMap]);
                }
                else if (noSectionViewMap.Count == totalMapCount)
                {
                    errmsg = _("None of the selected maps contains a section view");
                }
                else
                {
                    errmsg = string.Format(_("{0} of the {1} selected maps do not contain a section view"),
                                                noSectionViewMap.Count, totalMapCount);
                }

                bValid = false;
            }
            else if (noProjectionMapList.Count > 0)
            {
                if (totalMapCount == 1)
                {
                    errmsg = _("The selected map does not contain a projected coordinate system.");
                }
                else if (noProjectionMapList.Count < 4)
                {
                    errmsg = string.Format(_("The following maps do not contain a projected coordinate system: {0}"), noProjectionMapList[0]);
                    for (int curMap = 1; curMap < noProjectionMapList.Count; curMap++)
                        errmsg = string.Format(_("{0}, {1}"), errmsg, noProjectionMapList[curMap]);
                }
                else if (noProjectionMapList.Count == totalMapCount)
                {
                    errmsg = _("None of the selected maps contains a projected coordinate system");
                }
                else
                {
                    errmsg = string.Format(_("{0} of the {1} selected maps does not contain a projected coordinate system"), noProjectionMapList.Count, totalMapCount);
                }
                // The projection message always gets a second line saying that latitudes and
                // longitudes cannot be plotted.
                errmsg = string.Format(_("{0}{1}"), errmsg, _("\nUnable to plot latitudes and longitudes."));
                bValid = false;
            }
            #endregion

            return bValid;
        }

        #endregion

        /// <summary>
        /// Reads TITLE_TEXT and SUBTITLE_TEXT from the dialog's settings group into the text boxes.
        /// It runs at start-up and again after SetControlsFromREG loads a view's settings, so
        /// titles stored with a view replace the ones shown before.
        /// </summary>
        private void LoadTitleStringsFromSYS()
        {
            String s = String.Empty;
            CSYS.GtString(this.ini.GroupName, "TITLE_TEXT", ref s);
            this.titleText.Text = s;

            CSYS.GtString(this.ini.GroupName, "SUBTITLE_TEXT", ref s);
            this.subtitleText.Text = s;
        }

        /// <summary>
        /// Counterpart of LoadTitleStringsFromSYS. The OK handler calls it after the INI sync, so
        /// the titles are kept alongside the bound parameters.
        /// </summary>
        private void SaveTitleStringsToSYS()
        {
            CSYS.SetString(this.ini.GroupName, "TITLE_TEXT", this.titleText.Text);
            CSYS.SetString(this.ini.GroupName, "SUBTITLE_TEXT", this.subtitleText.Text);
        }

        /// <summary>
        /// Each item's stored value is its number. Validation and both axis setters compare
        /// strGetValue against "0" and "5", and the value is written as GROUND_LINE_TYPE or
        /// GEOGRAPHIC_LINE_TYPE for the plotter, so these numbers must stay as they are. The INI
        /// defaults "6" and "0" select solid lines and None.
        /// </summary>
        private void PopulateLineTypes(ComboBoxControl ctl)
        {
            ctl.AddItem(_("None"), 0);
            ctl.AddItem(_("solid lines"), 6);
            ctl.AddItem(_("crosses"), 5);
            ctl.AddItem(_("dotted lines"), 4);
            // Edge ticks use -1, which is passed to the plotter like the other values.
            ctl.AddItem(_("edge ticks"), -1);
        }

        #region control visibility and enablement

        /// <summary>
        /// Shows the between-sections margin row when any selected map stacks two or more section
        /// views, and hides it otherwise. The controls below the row move with it, and Required is
        /// switched so validation matches whether the row is present.
        /// </summary>
        private void VisualizeControlsForStackedMap()
        {
            if (IsThereAnyStackedMap())
            {
                // Controls are shifted only when the row changes state, so repeated calls do not
                // move them twice.
                if (!this.tabPageMargins.Controls.Contains(this.betweenMarginControl))
                {
                    this.insideDataMargin.Top += stackedMapControlsOffset;
                    this.labelInsideDataMargin.Top += stackedMapControlsOffset;
                    this.legendWidth.Top += stackedMapControlsOffset;
                    this.legendWidthLabel.Top += stackedMapControlsOffset;
                }

                this.tabPageMargins.Controls.Add(this.betweenMarginControl);
                this.tabPageMargins.Controls.Add(this.betweenMarginLabel);
                // The between-sections margin is required only when some map stacks several views.
                this.betweenMarginControl.Required = true;
                // The width is matched to the top margin field so the added row lines up with the
                // others.
                this.betweenMarginControl.Width = this.topMargin.Width;
            }
            else
            {
                if (this.tabPageMargins.Controls.Contains(this.betweenMarginControl))
                {
                    this.insideDataMargin.Top -= stackedMapControlsOffset;
                    this.labelInsideDataMargin.Top -= stackedMapControlsOffset;
                    this.legendWidth.Top -= stackedMapControlsOffset;
                    this.legendWidthLabel.Top -= stackedMapControlsOffset;
                }

                this.tabPageMargins.Controls.Remove(this.betweenMarginControl);
                this.tabPageMargins.Controls.Remove(this.betweenMarginLabel);
                // Once the hidden field is no longer Required, its unset value of -1e32 does not
                // block validation.
                this.betweenMarginControl.Required = false;
            }
        }

        // put the section view parameters into the settings and reload the dialog from them
        private void SetControlsFromREG(CMAP map, string viewName)
        {
            // The view's REG holds settings stored with that view. CSYS.SetREG copies them into
            // the global settings, where the INI control reads them.
            using (CMVIEW sectionView = CMVIEW.Create(map, viewName, 2))
            using (CREG reg = sectionView.GetREG())
            {
                // A view without stored settings leaves the dialog as it is.
                if (reg.iEntries() == 0)
                    return;
                CSYS.SetREG(reg);
                // The map selection is written to disk first, so the reload from disk keeps it.
                this.ini.SyncDiskToMatchControl(this.sectionMap);
                // Values read from disk are then pushed into the controls, and a dummy value falls
                // back to that parameter's default.
                this.ini.ReloadValuesFromDisk();
                this.ini.SyncCurrentControlsToMatchDiskUseDefaultIfValueIsDummy();

                // The titles are reloaded as well, because the copied settings may include
                // TITLE_TEXT and SUBTITLE_TEXT for this group.
                LoadTitleStringsFromSYS();
            }
        }

        private void sectionMap_FileTextChanged(object sender, System.EventArgs e)
        {
            // Changes fired while the form is being built are ignored, so InitializeForm controls
            // the loading order.
            if (isConstructing) return;

            // The scale is reset to unset so that the newly selected map supplies its own.
            this.MapScaleControl.SetValue(-1e32);
            // The reload happens before the row visibility update, in the same order as in
            // InitializeForm.
            LoadFirstSelectedMapIntoDialog();
            VisualizeControlsForStackedMap();
        }

        /// <summary>
        /// In WinForms a disabled parent makes every child report Enabled as false, so the trace
        /// and colour-bar boxes inside the group follow this too.
        /// </summary>
        private void plotLegendCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.legendGroupBox.Enabled = this.plotLegend.Checked;
        }

        /// <summary>
        /// The inner box depends on the outer box's new Enabled value, so the two lines must stay
        /// in this order.
        /// </summary>
        private void displayTraceInPlanView_CheckedChanged(object sender, System.EventArgs e)
        {
            this.plotSelectedLinesInPlanView.Enabled = this.displayTraceInPlanView.Checked && CEDB.iHaveCurrent() == 1;
            this.scaleToIncludeSelectedLines.Enabled = this.plotSelectedLinesInPlanView.Enabled && this.plotSelectedLinesInPlanView.Checked;
        }

        private void plotSelectedLinesInPlanView_CheckedChanged(object sender, System.EventArgs e)
        {
            this.scaleToIncludeSelectedLines.Enabled = this.plotSelectedLinesInPlanView.Enabled && this.plotSelectedLinesInPlanView.Checked;
        }
        #endregion

        #region generated code

        #region Control definition
        private System.Windows.Forms.ToolTip m_ToolTip;
		private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.AdvancedButtonControl m_btnAdvanced;
        private Ixritra.GX.Controls.PanelControl panelAdvanced;
        private System.Windows.Forms.TabPage tabPageGroundCoordinates;
        private System.Windows.Forms.TabPage tabPageGeographicCoordinates;
        private System.Windows.Forms.TabControl m_TabControl;
        /// <summary>
        /// Binds the controls to the SECTION_SURROUND settings group. Its parameter lists and
        /// defaults are set in InitializeComponent.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private System.Windows.Forms.TabPage tabPageLegend;
        private System.Windows.Forms.TabPage tabPageMargins;
        private Ixritra.GX.Controls.LabelControl legendWidthLabel;
        private Ixritra.GX.Controls.EditRealControl legendWidth;
        /// <summary>
        /// Holds the map scale. -1e32 means unset, and ProcessSectionMap applies only positive
        /// values.
        /// </summary>
        private GX.Controls.EditRealControl MapScaleControl;
        private Ixritra.GX.Controls.LabelControl scaleLabel;
        private Ixritra.GX.Controls.LabelControl topMarginLabel;
        private Ixritra.GX.Controls.EditRealControl topMargin;
        private Ixritra.GX.Controls.LabelControl leftMarginLabel;
        private Ixritra.GX.Controls.EditRealControl leftMargin;
        private Ixritra.GX.Controls.LabelControl bottomMarginLabel;
        private Ixritra.GX.Controls.EditRealControl bottomMargin;
        private Ixritra.GX.Controls.LabelControl rightMarginLabel;
        private Ixritra.GX.Controls.EditRealControl rightMargin;
        private Ixritra.GX.Controls.ColorEditControl geographicLineColour;
        private Ixritra.GX.Controls.LabelControl lineColourLabel;
        private Ixritra.GX.Controls.EditRealControl geographicTextSize;
        private Ixritra.GX.Controls.LabelControl geographicTextSizeLabel;
        private Ixritra.GX.Controls.EditRealControl geographicLineThickness;
        private Ixritra.GX.Controls.LabelControl lineThicknessLabel;
        private Ixritra.GX.Controls.EditRealControl latitudeSpacing;
        private Ixritra.GX.Controls.LabelControl latitudeSpacingLabel;
        private Ixritra.GX.Controls.ComboBoxControl geographicLineType;
        private Ixritra.GX.Controls.LabelControl lineTypeLabel;
        private Ixritra.GX.Controls.CheckBoxControl annotateDistanceAlongSection;
        private Ixritra.GX.Controls.EditRealControl zSpacing;
        private Ixritra.GX.Controls.LabelControl zSpacingLabel;
        private Ixritra.GX.Controls.EditRealControl ySpacing;
        private Ixritra.GX.Controls.LabelControl ySpacingLabel;
        private Ixritra.GX.Controls.ColorEditControl groundLineColour;
        private Ixritra.GX.Controls.LabelControl groundLineColourLabel;
        private Ixritra.GX.Controls.EditRealControl groundTextSize;
        private Ixritra.GX.Controls.LabelControl groundTextSizeLabel;
        private Ixritra.GX.Controls.EditRealControl groundLineThickness;
        private Ixritra.GX.Controls.LabelControl groundLineThicknessLabel;
        private Ixritra.GX.Controls.EditRealControl xSpacing;
        private Ixritra.GX.Controls.LabelControl xSpacinglabel;
        private Ixritra.GX.Controls.ComboBoxControl groundLineType;
        private Ixritra.GX.Controls.LabelControl labelControl6;
        private Ixritra.GX.Controls.LabelControl labelInsideDataMargin;
        private Ixritra.GX.Controls.EditRealControl insideDataMargin;
        private Ixritra.GX.Controls.EditRealControl longitudeSpacing;
        private Ixritra.GX.Controls.LabelControl longitudeSpacingLabel;
        private Ixritra.GX.Controls.FileEditControl sectionMap;
        private Ixritra.GX.Controls.LabelControl sectionMapLabel;
        private Ixritra.GX.Controls.CheckBoxControl plotLegend;
        private GX.Controls.EditRealControl geographicVerticalOffset;
        private Ixritra.GX.Controls.LabelControl geographicVerticalOffsetLabel;
        /// <summary>
        /// Present on the margins page only for stacked maps; VisualizeControlsForStackedMap adds
        /// and removes it.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl betweenMarginControl;
        private Ixritra.GX.Controls.LabelControl betweenMarginLabel;
        private GX.Controls.LabelControl sectionLabelSizeLabel;
        private GX.Controls.EditRealControl sectionLabelSize;
        private Ixritra.GX.Controls.CheckBoxControl displayScaleBar;
        private Ixritra.GX.Controls.CheckBoxControl displayTraceInPlanView;
        private Ixritra.GX.Controls.EditRealControl subtitleTextSize;
        private Ixritra.GX.Controls.LabelControl subTitleTextSizelabel;
        private Ixritra.GX.Controls.LabelControl subTitleTextLabel;
        private Ixritra.GX.Controls.EditRealControl titleTextSize;
        private Ixritra.GX.Controls.LabelControl titleTextSizeLabel;
        private Ixritra.GX.Controls.LabelControl titleTextLabel;
        private Ixritra.GX.Controls.EditStringControl titleText;
        private Ixritra.GX.Controls.CheckBoxControl displayColourBar;
        private Ixritra.GX.Controls.EditStringControl subtitleText;
        private Ixritra.GX.Controls.GroupBoxControl legendGroupBox;
        private Ixritra.GX.Controls.CheckBoxControl plotLineAndChannelLabels;
        private Ixritra.GX.Controls.CheckBoxControl plotSelectedLinesInPlanView;
        private Ixritra.GX.Controls.LabelControl sectionsTitleSizelabel;
        private Ixritra.GX.Controls.EditRealControl sectionsTitleSize;
        private Ixritra.GX.Controls.CheckBoxControl scaleToIncludeSelectedLines;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionSurround));
            Ixritra.GX.Controls.GSColorParameter gsColorParameter1 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.GSColorParameter gsColorParameter2 = new Ixritra.GX.Controls.GSColorParameter();
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter4 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter5 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter6 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter7 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter8 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter2 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter3 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter4 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter5 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter6 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter7 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter8 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter9 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter10 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter11 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter12 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter13 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter14 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter15 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter16 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter17 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter18 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter19 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter20 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter21 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter realParameter22 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            this.groundLineColour = new Ixritra.GX.Controls.ColorEditControl();
            this.geographicLineColour = new Ixritra.GX.Controls.ColorEditControl();
            this.annotateDistanceAlongSection = new Ixritra.GX.Controls.CheckBoxControl();
            this.displayTraceInPlanView = new Ixritra.GX.Controls.CheckBoxControl();
            this.displayScaleBar = new Ixritra.GX.Controls.CheckBoxControl();
            this.displayColourBar = new Ixritra.GX.Controls.CheckBoxControl();
            this.plotLegend = new Ixritra.GX.Controls.CheckBoxControl();
            this.plotLineAndChannelLabels = new Ixritra.GX.Controls.CheckBoxControl();
            this.plotSelectedLinesInPlanView = new Ixritra.GX.Controls.CheckBoxControl();
            this.MapScaleControl = new Ixritra.GX.Controls.EditRealControl();
            this.topMargin = new Ixritra.GX.Controls.EditRealControl();
            this.bottomMargin = new Ixritra.GX.Controls.EditRealControl();
            this.rightMargin = new Ixritra.GX.Controls.EditRealControl();
            this.leftMargin = new Ixritra.GX.Controls.EditRealControl();
            this.insideDataMargin = new Ixritra.GX.Controls.EditRealControl();
            this.betweenMarginControl = new Ixritra.GX.Controls.EditRealControl();
            this.legendWidth = new Ixritra.GX.Controls.EditRealControl();
            this.xSpacing = new Ixritra.GX.Controls.EditRealControl();
            this.ySpacing = new Ixritra.GX.Controls.EditRealControl();
            this.zSpacing = new Ixritra.GX.Controls.EditRealControl();
            this.groundLineThickness = new Ixritra.GX.Controls.EditRealControl();
            this.groundTextSize = new Ixritra.GX.Controls.EditRealControl();
            this.latitudeSpacing = new Ixritra.GX.Controls.EditRealControl();
            this.geographicLineThickness = new Ixritra.GX.Controls.EditRealControl();
            this.geographicTextSize = new Ixritra.GX.Controls.EditRealControl();
            this.titleTextSize = new Ixritra.GX.Controls.EditRealControl();
            this.subtitleTextSize = new Ixritra.GX.Controls.EditRealControl();
            this.longitudeSpacing = new Ixritra.GX.Controls.EditRealControl();
            this.geographicVerticalOffset = new Ixritra.GX.Controls.EditRealControl();
            this.sectionLabelSize = new Ixritra.GX.Controls.EditRealControl();
            this.sectionsTitleSize = new Ixritra.GX.Controls.EditRealControl();
            this.sectionMap = new Ixritra.GX.Controls.FileEditControl();
            this.groundLineType = new Ixritra.GX.Controls.ComboBoxControl();
            this.geographicLineType = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelAdvanced = new Ixritra.GX.Controls.PanelControl();
            this.m_btnAdvanced = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.tabPageGroundCoordinates = new System.Windows.Forms.TabPage();
            this.sectionsTitleSizelabel = new Ixritra.GX.Controls.LabelControl();
            this.sectionLabelSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.zSpacingLabel = new Ixritra.GX.Controls.LabelControl();
            this.ySpacingLabel = new Ixritra.GX.Controls.LabelControl();
            this.groundLineColourLabel = new Ixritra.GX.Controls.LabelControl();
            this.groundTextSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.groundLineThicknessLabel = new Ixritra.GX.Controls.LabelControl();
            this.xSpacinglabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.tabPageGeographicCoordinates = new System.Windows.Forms.TabPage();
            this.geographicVerticalOffsetLabel = new Ixritra.GX.Controls.LabelControl();
            this.longitudeSpacingLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineColourLabel = new Ixritra.GX.Controls.LabelControl();
            this.geographicTextSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineThicknessLabel = new Ixritra.GX.Controls.LabelControl();
            this.latitudeSpacingLabel = new Ixritra.GX.Controls.LabelControl();
            this.lineTypeLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_TabControl = new System.Windows.Forms.TabControl();
            this.tabPageMargins = new System.Windows.Forms.TabPage();
            this.betweenMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelInsideDataMargin = new Ixritra.GX.Controls.LabelControl();
            this.topMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.leftMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.bottomMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.rightMarginLabel = new Ixritra.GX.Controls.LabelControl();
            this.legendWidthLabel = new Ixritra.GX.Controls.LabelControl();
            this.tabPageLegend = new System.Windows.Forms.TabPage();
            this.legendGroupBox = new Ixritra.GX.Controls.GroupBoxControl();
            this.subTitleTextSizelabel = new Ixritra.GX.Controls.LabelControl();
            this.subtitleText = new Ixritra.GX.Controls.EditStringControl();
            this.subTitleTextLabel = new Ixritra.GX.Controls.LabelControl();
            this.titleTextSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.titleText = new Ixritra.GX.Controls.EditStringControl();
            this.titleTextLabel = new Ixritra.GX.Controls.LabelControl();
            this.scaleLabel = new Ixritra.GX.Controls.LabelControl();
            this.sectionMapLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.scaleToIncludeSelectedLines = new Ixritra.GX.Controls.CheckBoxControl();
            this.panelAdvanced.SuspendLayout();
            this.tabPageGroundCoordinates.SuspendLayout();
            this.tabPageGeographicCoordinates.SuspendLayout();
            this.m_TabControl.SuspendLayout();
            this.tabPageMargins.SuspendLayout();
            this.tabPageLegend.SuspendLayout();
            this.legendGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groundLineColour
            // 
            resources.ApplyResources(this.groundLineColour, "groundLineColour");
            this.groundLineColour.DefaultValue = System.Drawing.SystemColors.Control;
            this.groundLineColour.ErrorProviderBuddy = null;
            this.groundLineColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.groundLineColour.Name = "groundLineColour";
            // 
            // geographicLineColour
            // 
            resources.ApplyResources(this.geographicLineColour, "geographicLineColour");
            this.geographicLineColour.DefaultValue = System.Drawing.SystemColors.Control;
            this.geographicLineColour.ErrorProviderBuddy = null;
            this.geographicLineColour.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.geographicLineColour.Name = "geographicLineColour";
            // 
            // annotateDistanceAlongSection
            // 
            resources.ApplyResources(this.annotateDistanceAlongSection, "annotateDistanceAlongSection");
            this.annotateDistanceAlongSection.ErrorProviderBuddy = null;
            this.annotateDistanceAlongSection.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.annotateDistanceAlongSection.Name = "annotateDistanceAlongSection";
            this.annotateDistanceAlongSection.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.annotateDistanceAlongSection.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // displayTraceInPlanView
            // 
            resources.ApplyResources(this.displayTraceInPlanView, "displayTraceInPlanView");
            this.displayTraceInPlanView.ErrorProviderBuddy = null;
            this.displayTraceInPlanView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.displayTraceInPlanView.Name = "displayTraceInPlanView";
            this.displayTraceInPlanView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.displayTraceInPlanView.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.displayTraceInPlanView.CheckedChanged += new System.EventHandler(this.displayTraceInPlanView_CheckedChanged);
            // 
            // displayScaleBar
            // 
            resources.ApplyResources(this.displayScaleBar, "displayScaleBar");
            this.displayScaleBar.ErrorProviderBuddy = null;
            this.displayScaleBar.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.displayScaleBar.Name = "displayScaleBar";
            this.displayScaleBar.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.displayScaleBar.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // displayColourBar
            // 
            resources.ApplyResources(this.displayColourBar, "displayColourBar");
            this.displayColourBar.ErrorProviderBuddy = null;
            this.displayColourBar.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.displayColourBar.Name = "displayColourBar";
            this.displayColourBar.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.displayColourBar.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // plotLegend
            // 
            resources.ApplyResources(this.plotLegend, "plotLegend");
            this.plotLegend.Checked = true;
            this.plotLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.plotLegend.ErrorProviderBuddy = null;
            this.plotLegend.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.plotLegend.Name = "plotLegend";
            this.plotLegend.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotLegend.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.plotLegend.CheckedChanged += new System.EventHandler(this.plotLegendCheckBox_CheckedChanged);
            // 
            // plotLineAndChannelLabels
            // 
            resources.ApplyResources(this.plotLineAndChannelLabels, "plotLineAndChannelLabels");
            this.plotLineAndChannelLabels.ErrorProviderBuddy = null;
            this.plotLineAndChannelLabels.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.plotLineAndChannelLabels.Name = "plotLineAndChannelLabels";
            this.plotLineAndChannelLabels.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotLineAndChannelLabels.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // plotSelectedLinesInPlanView
            // 
            resources.ApplyResources(this.plotSelectedLinesInPlanView, "plotSelectedLinesInPlanView");
            this.plotSelectedLinesInPlanView.ErrorProviderBuddy = null;
            this.plotSelectedLinesInPlanView.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.plotSelectedLinesInPlanView.Name = "plotSelectedLinesInPlanView";
            this.plotSelectedLinesInPlanView.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.plotSelectedLinesInPlanView.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.plotSelectedLinesInPlanView.CheckedChanged += new System.EventHandler(this.plotSelectedLinesInPlanView_CheckedChanged);
            // 
            // MapScaleControl
            // 
            resources.ApplyResources(this.MapScaleControl, "MapScaleControl");
            this.MapScaleControl.ErrorProviderBuddy = null;
            this.MapScaleControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.MapScaleControl.MaximumLength = 32767;
            this.MapScaleControl.Name = "MapScaleControl";
            this.MapScaleControl.Value = -1E+32D;
            // 
            // topMargin
            // 
            resources.ApplyResources(this.topMargin, "topMargin");
            this.topMargin.DefaultValue = 4D;
            this.topMargin.ErrorProviderBuddy = null;
            this.topMargin.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.topMargin.MaximumLength = 32767;
            this.topMargin.MinimumValue = 0D;
            this.topMargin.MinimumValueInclusive = false;
            this.topMargin.Name = "topMargin";
            this.topMargin.Value = 1D;
            // 
            // bottomMargin
            // 
            resources.ApplyResources(this.bottomMargin, "bottomMargin");
            this.bottomMargin.DefaultValue = 2D;
            this.bottomMargin.ErrorProviderBuddy = null;
            this.bottomMargin.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.bottomMargin.MaximumLength = 32767;
            this.bottomMargin.MinimumValue = 0D;
            this.bottomMargin.MinimumValueInclusive = false;
            this.bottomMargin.Name = "bottomMargin";
            this.bottomMargin.Value = 1D;
            // 
            // rightMargin
            // 
            resources.ApplyResources(this.rightMargin, "rightMargin");
            this.rightMargin.DefaultValue = 2D;
            this.rightMargin.ErrorProviderBuddy = null;
            this.rightMargin.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.rightMargin.MaximumLength = 32767;
            this.rightMargin.MinimumValue = 0D;
            this.rightMargin.MinimumValueInclusive = false;
            this.rightMargin.Name = "rightMargin";
            this.rightMargin.Value = 1D;
            // 
            // leftMargin
            // 
            resources.ApplyResources(this.leftMargin, "leftMargin");
            this.leftMargin.DefaultValue = 2D;
            this.leftMargin.ErrorProviderBuddy = null;
            this.leftMargin.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.leftMargin.MaximumLength = 32767;
            this.leftMargin.MinimumValue = 0D;
            this.leftMargin.MinimumValueInclusive = false;
            this.leftMargin.Name = "leftMargin";
            this.leftMargin.Value = 1D;
            // 
            // insideDataMargin
            // 
            resources.ApplyResources(this.insideDataMargin, "insideDataMargin");
            this.insideDataMargin.DefaultValue = 0D;
            this.insideDataMargin.ErrorProviderBuddy = null;
            this.insideDataMargin.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.insideDataMargin.MaximumLength = 32767;
            this.insideDataMargin.MinimumValue = 0D;
            this.insideDataMargin.Name = "insideDataMargin";
            this.insideDataMargin.Value = 1D;
            // 
            // betweenMarginControl
            // 
            resources.ApplyResources(this.betweenMarginControl, "betweenMarginControl");
            this.betweenMarginControl.ErrorProviderBuddy = null;
            this.betweenMarginControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.betweenMarginControl.MaximumLength = 32767;
            this.betweenMarginControl.MinimumValue = 0D;
            this.betweenMarginControl.MinimumValueInclusive = false;
            this.betweenMarginControl.Name = "betweenMarginControl";
            this.betweenMarginControl.Value = -1E+32D;
            // 
            // legendWidth
            // 
            resources.ApplyResources(this.legendWidth, "legendWidth");
            this.legendWidth.DefaultValue = 8D;
            this.legendWidth.ErrorProviderBuddy = null;
            this.legendWidth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.legendWidth.MaximumLength = 32767;
            this.legendWidth.MinimumValue = 0D;
            this.legendWidth.Name = "legendWidth";
            this.legendWidth.Value = 1D;
            // 
            // xSpacing
            // 
            resources.ApplyResources(this.xSpacing, "xSpacing");
            this.xSpacing.ErrorProviderBuddy = null;
            this.xSpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.xSpacing.MaximumLength = 32767;
            this.xSpacing.MinimumValue = 0D;
            this.xSpacing.MinimumValueInclusive = false;
            this.xSpacing.Name = "xSpacing";
            this.xSpacing.Required = false;
            this.xSpacing.Value = -1E+32D;
            // 
            // ySpacing
            // 
            resources.ApplyResources(this.ySpacing, "ySpacing");
            this.ySpacing.ErrorProviderBuddy = null;
            this.ySpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.ySpacing.MaximumLength = 32767;
            this.ySpacing.MinimumValue = 0D;
            this.ySpacing.MinimumValueInclusive = false;
            this.ySpacing.Name = "ySpacing";
            this.ySpacing.Required = false;
            this.ySpacing.Value = -1E+32D;
            // 
            // zSpacing
            // 
            resources.ApplyResources(this.zSpacing, "zSpacing");
            this.zSpacing.ErrorProviderBuddy = null;
            this.zSpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.zSpacing.MaximumLength = 32767;
            this.zSpacing.MinimumValue = 0D;
            this.zSpacing.MinimumValueInclusive = false;
            this.zSpacing.Name = "zSpacing";
            this.zSpacing.Required = false;
            this.zSpacing.Value = -1E+32D;
            // 
            // groundLineThickness
            // 
            resources.ApplyResources(this.groundLineThickness, "groundLineThickness");
            this.groundLineThickness.ErrorProviderBuddy = null;
            this.groundLineThickness.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.groundLineThickness.MaximumLength = 32767;
            this.groundLineThickness.MinimumValue = 0D;
            this.groundLineThickness.MinimumValueInclusive = false;
            this.groundLineThickness.Name = "groundLineThickness";
            this.groundLineThickness.Value = -1E+32D;
            // 
            // groundTextSize
            // 
            resources.ApplyResources(this.groundTextSize, "groundTextSize");
            this.groundTextSize.ErrorProviderBuddy = null;
            this.groundTextSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.groundTextSize.MaximumLength = 32767;
            this.groundTextSize.MinimumValue = 0D;
            this.groundTextSize.MinimumValueInclusive = false;
            this.groundTextSize.Name = "groundTextSize";
            this.groundTextSize.Value = -1E+32D;
            // 
            // latitudeSpacing
            // 
            resources.ApplyResources(this.latitudeSpacing, "latitudeSpacing");
            this.latitudeSpacing.ErrorProviderBuddy = null;
            this.latitudeSpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.latitudeSpacing.MaximumLength = 32767;
            this.latitudeSpacing.MaximumValue = 90D;
            this.latitudeSpacing.MinimumValue = 0D;
            this.latitudeSpacing.MinimumValueInclusive = false;
            this.latitudeSpacing.Name = "latitudeSpacing";
            this.latitudeSpacing.Required = false;
            this.latitudeSpacing.Value = -1E+32D;
            // 
            // geographicLineThickness
            // 
            resources.ApplyResources(this.geographicLineThickness, "geographicLineThickness");
            this.geographicLineThickness.ErrorProviderBuddy = null;
            this.geographicLineThickness.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.geographicLineThickness.MaximumLength = 32767;
            this.geographicLineThickness.MinimumValue = 0D;
            this.geographicLineThickness.MinimumValueInclusive = false;
            this.geographicLineThickness.Name = "geographicLineThickness";
            this.geographicLineThickness.Value = -1E+32D;
            // 
            // geographicTextSize
            // 
            resources.ApplyResources(this.geographicTextSize, "geographicTextSize");
            this.geographicTextSize.ErrorProviderBuddy = null;
            this.geographicTextSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.geographicTextSize.MaximumLength = 32767;
            this.geographicTextSize.MinimumValue = 0D;
            this.geographicTextSize.MinimumValueInclusive = false;
            this.geographicTextSize.Name = "geographicTextSize";
            this.geographicTextSize.Value = -1E+32D;
            // 
            // titleTextSize
            // 
            resources.ApplyResources(this.titleTextSize, "titleTextSize");
            this.titleTextSize.ErrorProviderBuddy = null;
            this.titleTextSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.titleTextSize.MaximumLength = 32767;
            this.titleTextSize.MinimumValue = 0D;
            this.titleTextSize.MinimumValueInclusive = false;
            this.titleTextSize.Name = "titleTextSize";
            this.titleTextSize.Required = false;
            this.titleTextSize.Value = -1E+32D;
            // 
            // subtitleTextSize
            // 
            resources.ApplyResources(this.subtitleTextSize, "subtitleTextSize");
            this.subtitleTextSize.ErrorProviderBuddy = null;
            this.subtitleTextSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.subtitleTextSize.MaximumLength = 32767;
            this.subtitleTextSize.MinimumValue = 0D;
            this.subtitleTextSize.MinimumValueInclusive = false;
            this.subtitleTextSize.Name = "subtitleTextSize";
            this.subtitleTextSize.Required = false;
            this.subtitleTextSize.Value = -1E+32D;
            // 
            // longitudeSpacing
            // 
            resources.ApplyResources(this.longitudeSpacing, "longitudeSpacing");
            this.longitudeSpacing.ErrorProviderBuddy = null;
            this.longitudeSpacing.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.longitudeSpacing.MaximumLength = 32767;
            this.longitudeSpacing.MaximumValue = 90D;
            this.longitudeSpacing.MinimumValue = 0D;
            this.longitudeSpacing.MinimumValueInclusive = false;
            this.longitudeSpacing.Name = "longitudeSpacing";
            this.longitudeSpacing.Required = false;
            this.longitudeSpacing.Value = -1E+32D;
            // 
            // geographicVerticalOffset
            // 
            resources.ApplyResources(this.geographicVerticalOffset, "geographicVerticalOffset");
            this.geographicVerticalOffset.ErrorProviderBuddy = null;
            this.geographicVerticalOffset.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.geographicVerticalOffset.MaximumLength = 32767;
            this.geographicVerticalOffset.MinimumValue = 0D;
            this.geographicVerticalOffset.Name = "geographicVerticalOffset";
            this.geographicVerticalOffset.Value = -1E+32D;
            // 
            // sectionLabelSize
            // 
            resources.ApplyResources(this.sectionLabelSize, "sectionLabelSize");
            this.sectionLabelSize.ErrorProviderBuddy = null;
            this.sectionLabelSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.sectionLabelSize.MaximumLength = 32767;
            this.sectionLabelSize.MinimumValue = 0D;
            this.sectionLabelSize.MinimumValueInclusive = false;
            this.sectionLabelSize.Name = "sectionLabelSize";
            this.sectionLabelSize.Value = -1E+32D;
            // 
            // sectionsTitleSize
            // 
            resources.ApplyResources(this.sectionsTitleSize, "sectionsTitleSize");
            this.sectionsTitleSize.ErrorProviderBuddy = null;
            this.sectionsTitleSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.sectionsTitleSize.MaximumLength = 32767;
            this.sectionsTitleSize.MinimumValue = 0D;
            this.sectionsTitleSize.MinimumValueInclusive = false;
            this.sectionsTitleSize.Name = "sectionsTitleSize";
            this.sectionsTitleSize.Value = -1E+32D;
            // 
            // sectionMap
            // 
            resources.ApplyResources(this.sectionMap, "sectionMap");
            this.sectionMap.BrowseListItems = null;
            this.sectionMap.ErrorProviderBuddy = null;
            this.sectionMap.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Map};
            this.sectionMap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.sectionMap.MultipleFiles = true;
            this.sectionMap.Name = "sectionMap";
            this.sectionMap.RequiredFileExtension = "";
            this.sectionMap.FileTextChanged += new System.EventHandler(this.sectionMap_FileTextChanged);
            // 
            // groundLineType
            // 
            resources.ApplyResources(this.groundLineType, "groundLineType");
            this.groundLineType.DataSource = null;
            this.groundLineType.DefaultValue = "";
            this.groundLineType.ErrorProviderBuddy = null;
            this.groundLineType.Force = true;
            this.groundLineType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.groundLineType.Name = "groundLineType";
            this.groundLineType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // geographicLineType
            // 
            resources.ApplyResources(this.geographicLineType, "geographicLineType");
            this.geographicLineType.DataSource = null;
            this.geographicLineType.DefaultValue = "";
            this.geographicLineType.ErrorProviderBuddy = null;
            this.geographicLineType.Force = true;
            this.geographicLineType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.geographicLineType.Name = "geographicLineType";
            this.geographicLineType.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // panelAdvanced
            // 
            resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
            this.panelAdvanced.Controls.Add(this.m_btnAdvanced);
            this.panelAdvanced.Controls.Add(this.btnCancel);
            this.panelAdvanced.Controls.Add(this.btnOK);
            this.panelAdvanced.Name = "panelAdvanced";
            // 
            // m_btnAdvanced
            // 
            resources.ApplyResources(this.m_btnAdvanced, "m_btnAdvanced");
            this.m_btnAdvanced.Name = "m_btnAdvanced";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabPageGroundCoordinates
            // 
            this.tabPageGroundCoordinates.Controls.Add(this.sectionsTitleSizelabel);
            this.tabPageGroundCoordinates.Controls.Add(this.sectionsTitleSize);
            this.tabPageGroundCoordinates.Controls.Add(this.plotLineAndChannelLabels);
            this.tabPageGroundCoordinates.Controls.Add(this.sectionLabelSizeLabel);
            this.tabPageGroundCoordinates.Controls.Add(this.sectionLabelSize);
            this.tabPageGroundCoordinates.Controls.Add(this.annotateDistanceAlongSection);
            this.tabPageGroundCoordinates.Controls.Add(this.zSpacing);
            this.tabPageGroundCoordinates.Controls.Add(this.zSpacingLabel);
            this.tabPageGroundCoordinates.Controls.Add(this.ySpacing);
            this.tabPageGroundCoordinates.Controls.Add(this.ySpacingLabel);
            this.tabPageGroundCoordinates.Controls.Add(this.groundLineColour);
            this.tabPageGroundCoordinates.Controls.Add(this.groundLineColourLabel);
            this.tabPageGroundCoordinates.Controls.Add(this.groundTextSize);
            this.tabPageGroundCoordinates.Controls.Add(this.groundTextSizeLabel);
            this.tabPageGroundCoordinates.Controls.Add(this.groundLineThickness);
            this.tabPageGroundCoordinates.Controls.Add(this.groundLineThicknessLabel);
            this.tabPageGroundCoordinates.Controls.Add(this.xSpacing);
            this.tabPageGroundCoordinates.Controls.Add(this.xSpacinglabel);
            this.tabPageGroundCoordinates.Controls.Add(this.groundLineType);
            this.tabPageGroundCoordinates.Controls.Add(this.labelControl6);
            resources.ApplyResources(this.tabPageGroundCoordinates, "tabPageGroundCoordinates");
            this.tabPageGroundCoordinates.Name = "tabPageGroundCoordinates";
            this.tabPageGroundCoordinates.UseVisualStyleBackColor = true;
            // 
            // sectionsTitleSizelabel
            // 
            this.sectionsTitleSizelabel.BuddyControl = this.sectionsTitleSize;
            resources.ApplyResources(this.sectionsTitleSizelabel, "sectionsTitleSizelabel");
            this.sectionsTitleSizelabel.Name = "sectionsTitleSizelabel";
            // 
            // sectionLabelSizeLabel
            // 
            this.sectionLabelSizeLabel.BuddyControl = this.sectionLabelSize;
            resources.ApplyResources(this.sectionLabelSizeLabel, "sectionLabelSizeLabel");
            this.sectionLabelSizeLabel.Name = "sectionLabelSizeLabel";
            // 
            // zSpacingLabel
            // 
            this.zSpacingLabel.BuddyControl = this.zSpacing;
            resources.ApplyResources(this.zSpacingLabel, "zSpacingLabel");
            this.zSpacingLabel.Name = "zSpacingLabel";
            // 
            // ySpacingLabel
            // 
            this.ySpacingLabel.BuddyControl = this.ySpacing;
            resources.ApplyResources(this.ySpacingLabel, "ySpacingLabel");
            this.ySpacingLabel.Name = "ySpacingLabel";
            // 
            // groundLineColourLabel
            // 
            this.groundLineColourLabel.BuddyControl = this.groundLineColour;
            resources.ApplyResources(this.groundLineColourLabel, "groundLineColourLabel");
            this.groundLineColourLabel.Name = "groundLineColourLabel";
            // 
            // groundTextSizeLabel
            // 
            this.groundTextSizeLabel.BuddyControl = this.groundTextSize;
            resources.ApplyResources(this.groundTextSizeLabel, "groundTextSizeLabel");
            this.groundTextSizeLabel.Name = "groundTextSizeLabel";
            // 
            // groundLineThicknessLabel
            // 
            this.groundLineThicknessLabel.BuddyControl = this.groundLineThickness;
            resources.ApplyResources(this.groundLineThicknessLabel, "groundLineThicknessLabel");
            this.groundLineThicknessLabel.Name = "groundLineThicknessLabel";
            // 
            // xSpacinglabel
            // 
            this.xSpacinglabel.BuddyControl = this.xSpacing;
            resources.ApplyResources(this.xSpacinglabel, "xSpacinglabel");
            this.xSpacinglabel.Name = "xSpacinglabel";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.groundLineType;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // tabPageGeographicCoordinates
            // 
            this.tabPageGeographicCoordinates.Controls.Add(this.geographicVerticalOffset);
            this.tabPageGeographicCoordinates.Controls.Add(this.geographicVerticalOffsetLabel);
            this.tabPageGeographicCoordinates.Controls.Add(this.longitudeSpacing);
            this.tabPageGeographicCoordinates.Controls.Add(this.longitudeSpacingLabel);
            this.tabPageGeographicCoordinates.Controls.Add(this.geographicLineColour);
            this.tabPageGeographicCoordinates.Controls.Add(this.lineColourLabel);
            this.tabPageGeographicCoordinates.Controls.Add(this.geographicTextSize);
            this.tabPageGeographicCoordinates.Controls.Add(this.geographicTextSizeLabel);
            this.tabPageGeographicCoordinates.Controls.Add(this.geographicLineThickness);
            this.tabPageGeographicCoordinates.Controls.Add(this.lineThicknessLabel);
            this.tabPageGeographicCoordinates.Controls.Add(this.latitudeSpacing);
            this.tabPageGeographicCoordinates.Controls.Add(this.latitudeSpacingLabel);
            this.tabPageGeographicCoordinates.Controls.Add(this.geographicLineType);
            this.tabPageGeographicCoordinates.Controls.Add(this.lineTypeLabel);
            resources.ApplyResources(this.tabPageGeographicCoordinates, "tabPageGeographicCoordinates");
            this.tabPageGeographicCoordinates.Name = "tabPageGeographicCoordinates";
            this.tabPageGeographicCoordinates.UseVisualStyleBackColor = true;
            // 
            // geographicVerticalOffsetLabel
            // 
            this.geographicVerticalOffsetLabel.BuddyControl = this.geographicVerticalOffset;
            resources.ApplyResources(this.geographicVerticalOffsetLabel, "geographicVerticalOffsetLabel");
            this.geographicVerticalOffsetLabel.Name = "geographicVerticalOffsetLabel";
            // 
            // longitudeSpacingLabel
            // 
            this.longitudeSpacingLabel.BuddyControl = this.longitudeSpacing;
            resources.ApplyResources(this.longitudeSpacingLabel, "longitudeSpacingLabel");
            this.longitudeSpacingLabel.Name = "longitudeSpacingLabel";
            // 
            // lineColourLabel
            // 
            this.lineColourLabel.BuddyControl = this.geographicLineColour;
            resources.ApplyResources(this.lineColourLabel, "lineColourLabel");
            this.lineColourLabel.Name = "lineColourLabel";
            // 
            // geographicTextSizeLabel
            // 
            this.geographicTextSizeLabel.BuddyControl = this.geographicTextSize;
            resources.ApplyResources(this.geographicTextSizeLabel, "geographicTextSizeLabel");
            this.geographicTextSizeLabel.Name = "geographicTextSizeLabel";
            // 
            // lineThicknessLabel
            // 
            this.lineThicknessLabel.BuddyControl = this.geographicLineThickness;
            resources.ApplyResources(this.lineThicknessLabel, "lineThicknessLabel");
            this.lineThicknessLabel.Name = "lineThicknessLabel";
            // 
            // latitudeSpacingLabel
            // 
            this.latitudeSpacingLabel.BuddyControl = this.latitudeSpacing;
            resources.ApplyResources(this.latitudeSpacingLabel, "latitudeSpacingLabel");
            this.latitudeSpacingLabel.Name = "latitudeSpacingLabel";
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.BuddyControl = this.geographicLineType;
            resources.ApplyResources(this.lineTypeLabel, "lineTypeLabel");
            this.lineTypeLabel.Name = "lineTypeLabel";
            // 
            // m_TabControl
            // 
            resources.ApplyResources(this.m_TabControl, "m_TabControl");
            this.m_TabControl.Controls.Add(this.tabPageMargins);
            this.m_TabControl.Controls.Add(this.tabPageGroundCoordinates);
            this.m_TabControl.Controls.Add(this.tabPageGeographicCoordinates);
            this.m_TabControl.Controls.Add(this.tabPageLegend);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.SelectedIndex = 0;
            // 
            // tabPageMargins
            // 
            this.tabPageMargins.Controls.Add(this.betweenMarginLabel);
            this.tabPageMargins.Controls.Add(this.betweenMarginControl);
            this.tabPageMargins.Controls.Add(this.labelInsideDataMargin);
            this.tabPageMargins.Controls.Add(this.insideDataMargin);
            this.tabPageMargins.Controls.Add(this.topMarginLabel);
            this.tabPageMargins.Controls.Add(this.topMargin);
            this.tabPageMargins.Controls.Add(this.leftMarginLabel);
            this.tabPageMargins.Controls.Add(this.leftMargin);
            this.tabPageMargins.Controls.Add(this.bottomMarginLabel);
            this.tabPageMargins.Controls.Add(this.bottomMargin);
            this.tabPageMargins.Controls.Add(this.rightMarginLabel);
            this.tabPageMargins.Controls.Add(this.rightMargin);
            this.tabPageMargins.Controls.Add(this.legendWidthLabel);
            this.tabPageMargins.Controls.Add(this.legendWidth);
            resources.ApplyResources(this.tabPageMargins, "tabPageMargins");
            this.tabPageMargins.Name = "tabPageMargins";
            this.tabPageMargins.UseVisualStyleBackColor = true;
            // 
            // betweenMarginLabel
            // 
            this.betweenMarginLabel.BuddyControl = this.betweenMarginControl;
            resources.ApplyResources(this.betweenMarginLabel, "betweenMarginLabel");
            this.betweenMarginLabel.Name = "betweenMarginLabel";
            // 
            // labelInsideDataMargin
            // 
            this.labelInsideDataMargin.BuddyControl = this.insideDataMargin;
            resources.ApplyResources(this.labelInsideDataMargin, "labelInsideDataMargin");
            this.labelInsideDataMargin.Name = "labelInsideDataMargin";
            // 
            // topMarginLabel
            // 
            this.topMarginLabel.BuddyControl = this.topMargin;
            resources.ApplyResources(this.topMarginLabel, "topMarginLabel");
            this.topMarginLabel.Name = "topMarginLabel";
            // 
            // leftMarginLabel
            // 
            this.leftMarginLabel.BuddyControl = this.leftMargin;
            resources.ApplyResources(this.leftMarginLabel, "leftMarginLabel");
            this.leftMarginLabel.Name = "leftMarginLabel";
            // 
            // bottomMarginLabel
            // 
            this.bottomMarginLabel.BuddyControl = this.bottomMargin;
            resources.ApplyResources(this.bottomMarginLabel, "bottomMarginLabel");
            this.bottomMarginLabel.Name = "bottomMarginLabel";
            // 
            // rightMarginLabel
            // 
            this.rightMarginLabel.BuddyControl = this.rightMargin;
            resources.ApplyResources(this.rightMarginLabel, "rightMarginLabel");
            this.rightMarginLabel.Name = "rightMarginLabel";
            // 
            // legendWidthLabel
            // 
            this.legendWidthLabel.BuddyControl = this.legendWidth;
            resources.ApplyResources(this.legendWidthLabel, "legendWidthLabel");
            this.legendWidthLabel.Name = "legendWidthLabel";
            // 
            // tabPageLegend
            // 
            this.tabPageLegend.Controls.Add(this.plotLegend);
            this.tabPageLegend.Controls.Add(this.legendGroupBox);
            resources.ApplyResources(this.tabPageLegend, "tabPageLegend");
            this.tabPageLegend.Name = "tabPageLegend";
            this.tabPageLegend.UseVisualStyleBackColor = true;
            // 
            // legendGroupBox
            // 
            resources.ApplyResources(this.legendGroupBox, "legendGroupBox");
            this.legendGroupBox.Controls.Add(this.scaleToIncludeSelectedLines);
            this.legendGroupBox.Controls.Add(this.plotSelectedLinesInPlanView);
            this.legendGroupBox.Controls.Add(this.displayColourBar);
            this.legendGroupBox.Controls.Add(this.displayScaleBar);
            this.legendGroupBox.Controls.Add(this.displayTraceInPlanView);
            this.legendGroupBox.Controls.Add(this.subtitleTextSize);
            this.legendGroupBox.Controls.Add(this.subTitleTextSizelabel);
            this.legendGroupBox.Controls.Add(this.subtitleText);
            this.legendGroupBox.Controls.Add(this.subTitleTextLabel);
            this.legendGroupBox.Controls.Add(this.titleTextSize);
            this.legendGroupBox.Controls.Add(this.titleTextSizeLabel);
            this.legendGroupBox.Controls.Add(this.titleText);
            this.legendGroupBox.Controls.Add(this.titleTextLabel);
            this.legendGroupBox.Name = "legendGroupBox";
            this.legendGroupBox.TabStop = false;
            // 
            // subTitleTextSizelabel
            // 
            this.subTitleTextSizelabel.BuddyControl = this.subtitleTextSize;
            resources.ApplyResources(this.subTitleTextSizelabel, "subTitleTextSizelabel");
            this.subTitleTextSizelabel.Name = "subTitleTextSizelabel";
            // 
            // subtitleText
            // 
            this.subtitleText.AcceptsReturn = true;
            resources.ApplyResources(this.subtitleText, "subtitleText");
            this.subtitleText.DefaultValue = "";
            this.subtitleText.ErrorProviderBuddy = null;
            this.subtitleText.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.subtitleText.Multiline = true;
            this.subtitleText.Name = "subtitleText";
            this.subtitleText.RealMaximumSize = new System.Drawing.Size(1000, 46);
            this.subtitleText.RealMinimumSize = new System.Drawing.Size(20, 46);
            this.subtitleText.Required = false;
            this.subtitleText.UsePasswordChars = false;
            // 
            // subTitleTextLabel
            // 
            this.subTitleTextLabel.BuddyControl = this.subtitleText;
            resources.ApplyResources(this.subTitleTextLabel, "subTitleTextLabel");
            this.subTitleTextLabel.Name = "subTitleTextLabel";
            // 
            // titleTextSizeLabel
            // 
            this.titleTextSizeLabel.BuddyControl = this.titleTextSize;
            resources.ApplyResources(this.titleTextSizeLabel, "titleTextSizeLabel");
            this.titleTextSizeLabel.Name = "titleTextSizeLabel";
            // 
            // titleText
            // 
            this.titleText.AcceptsReturn = true;
            resources.ApplyResources(this.titleText, "titleText");
            this.titleText.DefaultValue = "";
            this.titleText.ErrorProviderBuddy = null;
            this.titleText.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.titleText.Multiline = true;
            this.titleText.Name = "titleText";
            this.titleText.RealMaximumSize = new System.Drawing.Size(1000, 46);
            this.titleText.RealMinimumSize = new System.Drawing.Size(20, 46);
            this.titleText.Required = false;
            this.titleText.UsePasswordChars = false;
            // 
            // titleTextLabel
            // 
            this.titleTextLabel.BuddyControl = this.titleText;
            resources.ApplyResources(this.titleTextLabel, "titleTextLabel");
            this.titleTextLabel.Name = "titleTextLabel";
            // 
            // scaleLabel
            // 
            this.scaleLabel.BuddyControl = this.MapScaleControl;
            resources.ApplyResources(this.scaleLabel, "scaleLabel");
            this.scaleLabel.Name = "scaleLabel";
            // 
            // sectionMapLabel
            // 
            this.sectionMapLabel.BuddyControl = this.sectionMap;
            resources.ApplyResources(this.sectionMapLabel, "sectionMapLabel");
            this.sectionMapLabel.Name = "sectionMapLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "SECTION_SURROUND";
            gsColorParameter1.BuddyControl = this.groundLineColour;
            gsColorParameter1.DefaultValue = System.Drawing.Color.Black;
            gsColorParameter1.HelpDescription = "(none)";
            gsColorParameter1.Name = "GROUND_LINE_COLOUR";
            gsColorParameter2.BuddyControl = this.geographicLineColour;
            gsColorParameter2.DefaultValue = System.Drawing.Color.Black;
            gsColorParameter2.HelpDescription = "(none)";
            gsColorParameter2.Name = "GEOGRAPHIC_LINE_COLOUR";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[] {
        gsColorParameter1,
        gsColorParameter2};
            intParameter1.BuddyControl = this.annotateDistanceAlongSection;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "ANNOTATE_DISTANCE_ALONG_SECTION";
            intParameter2.BuddyControl = this.displayTraceInPlanView;
            intParameter2.DefaultValue = 1;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "DISPLAY_TRACE_IN_PLAN_VIEW";
            intParameter3.BuddyControl = this.displayScaleBar;
            intParameter3.DefaultValue = 1;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "DISPLAY_SCALE_BAR";
            intParameter4.BuddyControl = this.displayColourBar;
            intParameter4.DefaultValue = 1;
            intParameter4.HelpDescription = "(none)";
            intParameter4.Name = "DISPLAY_COLOUR_BAR";
            intParameter5.BuddyControl = this.plotLegend;
            intParameter5.DefaultValue = 1;
            intParameter5.HelpDescription = "(none)";
            intParameter5.Name = "PLOT_LEGEND";
            intParameter6.BuddyControl = this.plotLineAndChannelLabels;
            intParameter6.DefaultValue = 1;
            intParameter6.HelpDescription = "(none)";
            intParameter6.Name = "PLOT_LINE_AND_CHANNEL_LABELS";
            intParameter7.BuddyControl = this.plotSelectedLinesInPlanView;
            intParameter7.DefaultValue = 1;
            intParameter7.HelpDescription = "(none)";
            intParameter7.Name = "PLOT_SELECTED_LINES_IN_TRACE_VIEW";
            intParameter8.BuddyControl = this.scaleToIncludeSelectedLines;
            intParameter8.DefaultValue = 0;
            intParameter8.HelpDescription = "(none)";
            intParameter8.Name = "SCALE_TRACE_VIEW_TO_INCLUDE_SELECTED_LINES";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3,
        intParameter4,
        intParameter5,
        intParameter6,
        intParameter7,
        intParameter8};
            realParameter1.BuddyControl = this.MapScaleControl;
            realParameter1.DefaultValue = -1E+32D;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "SCALE";
            realParameter2.BuddyControl = this.topMargin;
            realParameter2.DefaultValue = 4D;
            realParameter2.HelpDescription = "(none)";
            realParameter2.Name = "MARGIN_TOP";
            realParameter3.BuddyControl = this.bottomMargin;
            realParameter3.DefaultValue = 2D;
            realParameter3.HelpDescription = "(none)";
            realParameter3.Name = "MARGIN_BOTTOM";
            realParameter4.BuddyControl = this.rightMargin;
            realParameter4.DefaultValue = 2D;
            realParameter4.HelpDescription = "(none)";
            realParameter4.Name = "MARGIN_RIGHT";
            realParameter5.BuddyControl = this.leftMargin;
            realParameter5.DefaultValue = 2D;
            realParameter5.HelpDescription = "(none)";
            realParameter5.Name = "MARGIN_LEFT";
            realParameter6.BuddyControl = this.insideDataMargin;
            realParameter6.DefaultValue = 0D;
            realParameter6.HelpDescription = "(none)";
            realParameter6.Name = "MARGIN_INSIDE";
            realParameter7.BuddyControl = this.betweenMarginControl;
            realParameter7.DefaultValue = 2D;
            realParameter7.HelpDescription = "(none)";
            realParameter7.Name = "MARGIN_BETWEEN";
            realParameter8.BuddyControl = this.legendWidth;
            realParameter8.DefaultValue = 8D;
            realParameter8.HelpDescription = "(none)";
            realParameter8.Name = "LEGEND_WIDTH";
            realParameter9.BuddyControl = this.xSpacing;
            realParameter9.DefaultValue = -1E+32D;
            realParameter9.HelpDescription = "(none)";
            realParameter9.Name = "X_SPACING";
            realParameter10.BuddyControl = this.ySpacing;
            realParameter10.DefaultValue = -1E+32D;
            realParameter10.HelpDescription = "(none)";
            realParameter10.Name = "Y_SPACING";
            realParameter11.BuddyControl = this.zSpacing;
            realParameter11.DefaultValue = -1E+32D;
            realParameter11.HelpDescription = "(none)";
            realParameter11.Name = "Z_SPACING";
            realParameter12.BuddyControl = this.groundLineThickness;
            realParameter12.DefaultValue = 0.15D;
            realParameter12.HelpDescription = "(none)";
            realParameter12.Name = "GROUND_LINE_THICKNESS_MM";
            realParameter13.BuddyControl = this.groundTextSize;
            realParameter13.DefaultValue = 2D;
            realParameter13.HelpDescription = "(none)";
            realParameter13.Name = "GROUND_TEXT_SIZE";
            realParameter14.BuddyControl = this.latitudeSpacing;
            realParameter14.DefaultValue = -1E+32D;
            realParameter14.HelpDescription = "(none)";
            realParameter14.Name = "LATITUDE_SPACING";
            realParameter15.BuddyControl = this.geographicLineThickness;
            realParameter15.DefaultValue = 0.15D;
            realParameter15.HelpDescription = "(none)";
            realParameter15.Name = "GEOGRAPHIC_LINE_THICKNESS_MM";
            realParameter16.BuddyControl = this.geographicTextSize;
            realParameter16.DefaultValue = 2D;
            realParameter16.HelpDescription = "(none)";
            realParameter16.Name = "GEOGRAPHIC_TEXT_SIZE";
            realParameter17.BuddyControl = this.titleTextSize;
            realParameter17.DefaultValue = 3D;
            realParameter17.HelpDescription = "(none)";
            realParameter17.Name = "TITLE_TEXT_SIZE";
            realParameter18.BuddyControl = this.subtitleTextSize;
            realParameter18.DefaultValue = 2D;
            realParameter18.HelpDescription = "(none)";
            realParameter18.Name = "SUBTITLE_TEXT_SIZE";
            realParameter19.BuddyControl = this.longitudeSpacing;
            realParameter19.DefaultValue = -1E+32D;
            realParameter19.HelpDescription = "(none)";
            realParameter19.Name = "LONGITUDE_SPACING";
            realParameter20.BuddyControl = this.geographicVerticalOffset;
            realParameter20.DefaultValue = 0.5D;
            realParameter20.HelpDescription = "(none)";
            realParameter20.Name = "GEOGRAPHIC_VERTICAL_OFFSET";
            realParameter21.BuddyControl = this.sectionLabelSize;
            realParameter21.DefaultValue = 4D;
            realParameter21.HelpDescription = "(none)";
            realParameter21.Name = "SECTION_LABEL_SIZE";
            realParameter22.BuddyControl = this.sectionsTitleSize;
            realParameter22.DefaultValue = 8D;
            realParameter22.HelpDescription = "(none)";
            realParameter22.Name = "SECTIONS_TITLE_TEXT_SIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1,
        realParameter2,
        realParameter3,
        realParameter4,
        realParameter5,
        realParameter6,
        realParameter7,
        realParameter8,
        realParameter9,
        realParameter10,
        realParameter11,
        realParameter12,
        realParameter13,
        realParameter14,
        realParameter15,
        realParameter16,
        realParameter17,
        realParameter18,
        realParameter19,
        realParameter20,
        realParameter21,
        realParameter22};
            stringParameter1.BuddyControl = this.sectionMap;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "SECTION_SELECTION";
            stringParameter2.BuddyControl = this.groundLineType;
            stringParameter2.DefaultValue = "6";
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "GROUND_LINE_TYPE";
            stringParameter3.BuddyControl = this.geographicLineType;
            stringParameter3.DefaultValue = "0";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "GEOGRAPHIC_LINE_TYPE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
            // 
            // scaleToIncludeSelectedLines
            // 
            resources.ApplyResources(this.scaleToIncludeSelectedLines, "scaleToIncludeSelectedLines");
            this.scaleToIncludeSelectedLines.ErrorProviderBuddy = null;
            this.scaleToIncludeSelectedLines.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Width;
            this.scaleToIncludeSelectedLines.Name = "scaleToIncludeSelectedLines";
            this.scaleToIncludeSelectedLines.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.scaleToIncludeSelectedLines.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // SectionSurround
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.sectionMap);
            this.Controls.Add(this.sectionMapLabel);
            this.Controls.Add(this.MapScaleControl);
            this.Controls.Add(this.scaleLabel);
            this.Controls.Add(this.m_TabControl);
            this.Controls.Add(this.panelAdvanced);
            this.HelpTopicID = "selrivan.Ixritra_GX_SectionTools_SectionSurround";
            this.Name = "SectionSurround";
            this.ShowIcon = false;
            this.panelAdvanced.ResumeLayout(false);
            this.tabPageGroundCoordinates.ResumeLayout(false);
            this.tabPageGroundCoordinates.PerformLayout();
            this.tabPageGeographicCoordinates.ResumeLayout(false);
            this.tabPageGeographicCoordinates.PerformLayout();
            this.m_TabControl.ResumeLayout(false);
            this.tabPageMargins.ResumeLayout(false);
            this.tabPageMargins.PerformLayout();
            this.tabPageLegend.ResumeLayout(false);
            this.tabPageLegend.PerformLayout();
            this.legendGroupBox.ResumeLayout(false);
            this.legendGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        [CGXAttribute("")]
        public void Run()
        {
            // OK is the starting value, so a non-interactive run goes straight to Execute without
            // showing the dialog.
            DialogResult result = DialogResult.OK;

            try
            {
                // Settings are loaded in every mode, so scripted runs use the stored INI values
                // and the first map's scale.
                InitializeForm();
                if (CSYS.iInteractive() != 0) // INTERACTIVE
                {
                    int nProgress = CSYS.iProgState();
                    try
                    {
                        // The progress bar is switched off while the modal dialog is open and the
                        // caller's state is restored afterwards, even if the dialog throws.
                        CSYS.Progress(0);  // set progress OFF to avoid app conflicts.
                        result = this.ShowDialog();
                    }
                    finally
                    {
                        CSYS.Progress(nProgress);
                    }
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a cancel rather than
                // an error.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception e)  
            {
                // Any other exception is wrapped in the form's failure text before aborting.
                CSYS.Abort(base.CreateGXFailureMessage(e.Message));
            }
            // Now run
            if (result == DialogResult.OK)
            {
                // Execute raises its failures as exceptions. A message with no text ends the run
                // without an abort.
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Validates, saves the INI values in non-interactive runs, then loads, locks and processes
        /// each listed map under a progress bar, releasing each map in finally. An exception from
        /// one map ends the loop, so maps after it are not processed.
        /// </summary>
        private void Execute()
        {
            string err = String.Empty;
            // The dialog is validated again here because scripted runs never show the form or
            // press OK.
            if (!this.bValidateDialog(ref err, false))
            {
                CSYS.Abort(err);
            }

            // sync the INI changes to the desk.ini
            if (CSYS.iInteractive() != 1)
                this.ini.SyncDiskToMatchCurrentControls();

            string mapList = this.sectionMap.strFilePath();
            int totalMapCount = CSTR.iCountTokens(mapList, "|");

            // Progress is switched on for the map loop, and the previous state is kept so it can
            // be restored at the end.
            int curProgressState = CSYS.iProgState();
            CSYS.Progress(1);
            CSYS.ProgName(_("Processing"), 1);

            #region Run GX on all selected maps
            
            for (int cur_map = 0; cur_map < totalMapCount; cur_map++)
            {
                CEMAP emap = null;
                CMAP map = null;
                try
                {
                    string curMapFile = String.Empty;
                    CSTR.IGetMFile(mapList, ref curMapFile, cur_map);
                    
                    String currentMapMessage = String.Format(_("Processing {0}"),
                                                          System.IO.Path.GetFileName(curMapFile));
                    CSYS.ProgName(currentMapMessage, 0);
                    // Progress is reported before the map is processed, so the first of three maps
                    // shows 0 of 3.
                    CSYS.ProgUpdateL(cur_map, totalMapCount);

                    // Every map is loaded and locked, even in script mode. The finally block
                    // releases it whatever ProcessSectionMap does.
                    emap = CEMAP.Load(curMapFile);
                    map = emap.Lock();
                    
                    ProcessSectionMap(emap, map);
                }
                finally
                {
                    DisposeMap(emap, map);
                }
            }
            #endregion

            // The progress state is restored only on normal completion. An exception from
            // ProcessSectionMap leaves progress on.
            CSYS.Progress(curProgressState);

            // return to full map view, so when the dialog closes
            // the user can see the result
            CSYS.DoCommand("[ID] ID_MAPNAV_FULLMAP");
        }

        /// <summary>
        /// Lays out and annotates one map in two plotter passes. First, each section view is moved
        /// left and stacked upward with uniform gaps; for each one the SECTIONSURROUND group gets
        /// its axis, label and window values, the control file is rewritten and the plotter runs in
        /// that view. Then a *base view covering the stack and the margins gets the surround,
        /// titles, scale bar and legend from a second run, followed by colour bars and the plan
        /// trace map when enabled. Layout works in mm, and most plotter sizes are written in cm.
        /// </summary>
        private void ProcessSectionMap(CEMAP emap, CMAP map)
        {
            #region set up the control file

            string controlFile = String.Empty;
            // Output control file name. It is reused for every pass and overwritten each time.
            string mapplotFile = _n("_sectionsurround.con");
            // The master file is looked up by name. A return code of 1 from the path search is
            // treated as not found.
            if (CSYS.iFindPathEx("sectionsurround.con", 0, 18, ref controlFile) == 1)
            {
                CSYS.Abort(_("Cannot find master control file \"sectionsurround.con\"."));
            }

            // Settings left in the group from an earlier map or run are cleared first, so they
            // cannot leak into this control file.
            CSYS.ClearGroup(MAPPLOT_GROUP);

            // the margins are entered in cm, convert them to mm
            double bottomPad = this.bottomMargin.dGetValue() * 10.0;
            double topPad = this.topMargin.dGetValue() * 10.0;
            double rightPad = this.rightMargin.dGetValue() * 10.0;
            double leftPad = this.leftMargin.dGetValue() * 10.0;
            // The between-sections gap is added only from the second view on, so for a map with
            // one section view this value is never used.
            double sectionSpacing = this.betweenMarginControl.dGetValue() * 10.0;

            // cumulative distance to the bottom of the next section view
            double distanceToBottomOfEachView = 0;
            double rightmostSectionWidth = 0;
            // Vertical exaggeration ratio. Zero marks that no view has set it yet.
            double requiredViewMapScale = 0;

            #region initialize map and REG parameters
            // A scale of zero or below, or the -1e32 dummy, keeps the map's own scale.
            if (MapScaleControl.dGetValue() > 0)
            {
                map.SetMapScale(MapScaleControl.dGetValue());
            }

            // In the first pass the plotter annotates each section with a reference grid and no
            // surround. The flags are reversed after the loop.
            SetMapplotInt(_n("MAPPLOT_SURROUNDS"), 0);
            SetMapplotInt(_n("MAPPLOT_REFERENCE_GRID"), 1);
            // The checkbox is passed as 1 or 0, and the plotter reads it from the expanded control
            // file.
            SetMapplotInt(_n("ANNOTATE_DISTANCE_ALONG_SECTION"), annotateDistanceAlongSection.Checked ? 1 : 0);            
            #endregion

            double insideDataMargin = this.insideDataMargin.dGetValue();
            // An unset inside margin counts as 0 cm. It is then converted to mm.
            if (insideDataMargin == -1e32)
            {
                insideDataMargin = 0;
            }
            // For example, 0.5 cm becomes 5 mm.
            insideDataMargin *= 10;


            #region find leftmost section
            // This starts at MaxValue, so a map with no section views leaves it there. The shift
            // below then becomes very large, but the loop that uses it does not run.
            double leftmostX = double.MaxValue;
            // Views come back lowest first, and the same list and order are used for stacking
            // below.
            List<string> viewNames = GetSectionViewNames(map, "");
            foreach (string viewName in viewNames)
            {
                using (CMVIEW sectionView = CMVIEW.Create(map, viewName, 0))
                {
                    double x1MM = 0;
                    double y2MM = 0;
                    double x2MM = 0;
                    double y1MM = 0;
                    // The page extent in mm. Only its left edge is kept, to find how far the stack
                    // must move.
                    sectionView.Extent(1, 2, ref x1MM, ref y1MM, ref x2MM, ref y2MM);
                    leftmostX = Math.Min(leftmostX, x1MM);
                }
            }
            #endregion
            
            #endregion

            // Every view is shifted left by the same amount, so the leftmost section lands at x =
            // insideDataMargin and the others keep their horizontal offsets from it. For example,
            // a leftmost x of 35 mm with a 10 mm inside margin gives a shift of 25 mm.
            double shiftToLeft = leftmostX - insideDataMargin;
            foreach (string viewName in viewNames)
            {
                using (CMVIEW sectionView = CMVIEW.Create(map, viewName, 2))
                using (CREG reg = sectionView.GetREG())
                {
                    // view extents in mm and in view units
                    double x1MM = 0;
                    double y2MM = 0;
                    double x2MM = 0;
                    double y1MM = 0;
                    double x1View = 0;
                    double y2View = 0;
                    double x2View = 0;
                    double y1View = 0;
                    sectionView.Extent(1, 2, ref x1MM, ref y1MM, ref x2MM, ref y2MM);
                    sectionView.Extent(1, 0, ref x1View, ref y1View, ref x2View, ref y2View);
                    // Width and height are page mm measured before the move. The move keeps both
                    // scales, so they do not change.
                    double sectionWidth = x2MM - x1MM;
                    double sectionHeight = y2MM - y1MM;

                    // The between-section gap is added only from the second view on, so the first
                    // view sits just one inside margin above zero. Without this check the stack
                    // would start with an extra gap at the bottom.
                    if (distanceToBottomOfEachView > 0)
                        distanceToBottomOfEachView += sectionSpacing;
                    // For example, with a 5 mm inside margin and a 20 mm gap, the first view's
                    // bottom is at 5 mm. If it is 40 mm tall the total becomes 50 mm, and the
                    // second view starts at 50 + 20 + 5 = 75 mm.
                    distanceToBottomOfEachView += insideDataMargin;

                    // move the section view to the left edge, stacked above the previous one
                    x1MM -= shiftToLeft;
                    // The stack is rebuilt from zero in the order of GetSectionViewNames (lowest y
                    // first). The original vertical order is kept, but earlier gaps and overlaps
                    // are replaced by uniform spacing.
                    y1MM = distanceToBottomOfEachView;
                    // This keeps the view's own horizontal and vertical scales and moves only its
                    // origin. Passing a different scale here would change the vertical
                    // exaggeration that is reported later.
                    sectionView.ScaleWindow(x1View, y1View, x2View, y2View, x1MM, y1MM, sectionView.rScaleMM(), sectionView.rScaleYMM());

                    // Only the first (lowest) view's ratio is used for the vertical exaggeration
                    // text, rounded to 4 decimals. For example, 5000 / 1000 gives 5. Stacked views
                    // with other ratios are not reflected in it.
                    if (requiredViewMapScale == 0)
                        requiredViewMapScale = CMATH.rRound(sectionView.rScaleMM() / sectionView.rScaleYMM(), 4);

                    #region axes control

                    SetGroundParameters(sectionView, sectionWidth);
                    SetGeographicParameters(sectionView, sectionWidth);

                    // The width is measured from the view-unit vertical range and the ground text
                    // size in mm, so it grows with the number of digits in the elevation labels.
                    double requiredLabelWidthMM = this.GetVerticalAxisLabelWidthInMM(y1View, y2View, groundTextSize.dGetValue());
                    
                    // At least 10 mm is reserved left of the data for the vertical-axis labels,
                    // widened to the longest label plus 1 mm when that is larger.
                    double offsetForVerticalAxis = Math.Max(10, requiredLabelWidthMM + 1);

                    #endregion

                    #region control file items

                    // section-specific settings, in the units of the view
                    SetMapplotInt("PLOT_SECTION_NAME", plotLineAndChannelLabels.Checked ? 1 : 0);
                    // The mm offset is converted to view units with the horizontal scale. For
                    // example, with a 10 mm inside margin, 12 mm of axis space and rScaleMM 5, the
                    // label goes 110 units left of x1View.
                    SetMapplotReal("SECTION_VIEW_X_LEFT", x1View - (insideDataMargin + offsetForVerticalAxis) * sectionView.rScaleMM());
                    // Midpoint of the view's vertical range in view units, used to place the
                    // section name label.
                    SetMapplotReal("SECTION_VIEW_Y_MIDDLE", (y2View + y1View) / 2.0);
                    SetMapplotString("SECTION_LABEL_NAME", viewName);
                    // Entered in mm and written in cm.
                    SetMapplotReal("SECTION_LABEL_SIZE", this.sectionLabelSize.dGetValue() / 10.0);


                    // The plotting window is the view extent grown by the inside margin. X uses
                    // the horizontal scale and Y uses the vertical scale, so the margin is the
                    // same in mm on both axes even when they are exaggerated.
                    double w1 = x1View - insideDataMargin * sectionView.rScaleMM();
                    double w2 = x2View + insideDataMargin * sectionView.rScaleMM();
                    double h1 = y1View - insideDataMargin * sectionView.rScaleYMM();
                    double h2 = y2View + insideDataMargin * sectionView.rScaleYMM();

                    // X0, X1, Y0 and Y1 are in view units, not mm, and give the plotter the window
                    // for this view's annotation.
                    SetMapplotReal("X0", w1);
                    SetMapplotReal("X1", w2);
                    SetMapplotReal("Y0", h1);
                    SetMapplotReal("Y1", h2);

                    #endregion

                    // This holds the largest right edge in mm over all stacked views. The base
                    // view window uses it to set the surround width.
                    rightmostSectionWidth = Math.Max(rightmostSectionWidth, x1MM + sectionWidth + insideDataMargin);
                    // The running height grows by the view's height plus one inside margin above
                    // it. Together with the margin added before the view, each section gets
                    // padding on both sides.
                    distanceToBottomOfEachView += sectionHeight + insideDataMargin;
                }
                // The control file is rewritten and the plotter run once per section view, because
                // the SECTIONSURROUND group holds one view's settings at a time. Moving this
                // outside the loop would annotate only the last view.
                WriteMapplotControlFile(controlFile, mapplotFile);
                
                // CMAPL reads the control file just written, and Process draws its commands into
                // the map.
                using (CMAPL maplGX = CMAPL.Create(mapplotFile, "", 0))
                {
                    // The Data class is pointed at the current view before plotting, so the
                    // annotation is drawn into that view.
                    map.SetClassName(_n("Data"), viewName);
                    maplGX.Process(map);
                }
            }

            // The total height in mm is the stacked views plus the top and bottom margins. It is
            // sent to the plotter in cm.
            double plotHeight = distanceToBottomOfEachView + topPad + bottomPad;

            // make a base view that holds the surround around the section views
            using (CMVIEW baseView = CMVIEW.Create(map, _n("*base"), 1))
            {
                // The base view spans the stack plus the margins, with the origin at the stack's
                // bottom-left data corner, so the margins fall at negative coordinates.
                baseView.SetWindow(-leftPad, -bottomPad,
                                     rightmostSectionWidth + rightPad,
                                     distanceToBottomOfEachView + topPad,
                                     2);
            }

            #region surround control file items
            // Surround items are set only after every section has been plotted, because they need
            // the final stack height and width.
            SetMapplotReal("SECTION_PLOT_HEIGHT_CM", plotHeight / 10);
            SetMapplotReal("LEGEND_HALF_WIDTH", (legendWidth.dGetValue() / 2.0));

            // The surround box is always drawn; no control turns it off.
            SetMapplotInt("PLOT_SURROUND_BOX", 1);

            SetMapplotReal(_n("LEGEND_WIDTH"), legendWidth.dGetValue());

            this.SetMapplotInt(_n("PLOT_LEGEND"), this.plotLegend.Checked ? 1 : 0);
            
            // title block
            this.SetTitleLocations();

            // display the scale bar
            this.SetMapplotInt(_n("DISPLAY_SCALE_BAR"), displayScaleBar.Checked ? 1 : 0);

            // display the VERT EXAG
            SetVerticalExaggeration(requiredViewMapScale);

            // base surround plot settings
            SetMapplotInt(_n("MAPPLOT_SURROUNDS"), 1);
            SetMapplotInt(_n("MAPPLOT_REFERENCE_GRID"), 0);
            #endregion

            #region add section titles             
            string apiTitle = String.Empty;
            using (CREG reg = map.GetREG())
            {
                // The sections title comes from the map's own REG, not from the dialog. When it is
                // missing or labels are off, the group cleared at the start keeps no
                // sections-title keys.
                reg.Get(_n("SECTION_SURROUND.TITLE"), ref apiTitle);
                if (this.plotLineAndChannelLabels.Checked && ! String.IsNullOrEmpty(apiTitle))
                {
                    var topPadCM = topPad / 10.0;

                    // Inside this block apiTitle is never empty, so this always writes 1.
                    SetMapplotInt(_n("PLOT_SECTIONS_TITLE"), String.IsNullOrEmpty(apiTitle) ? 0 : 1);
                    SetMapplotString("SECTIONS_TITLE_TEXT", apiTitle);
                    // mm to cm.
                    var fontHeight = sectionsTitleSize.dGetValue() / 10.0;
                    SetMapplotReal("SECTIONS_TITLE_TEXT_SIZE", fontHeight);

                    // Values here are in cm, matching the other *_CM settings.
                    var apiX = (rightPad + rightmostSectionWidth / 2.0) / 10.0;
                    // The title sits 1.5 font heights below the top of the plot. With few sections
                    // it is lowered further by a fraction of the top margin: a fifth for up to 2
                    // views, a tenth for 3 or 4.
                    var apiY = plotHeight / 10.0 - 1.5 * fontHeight;
                    // For example, with a 200 mm plot, 8 mm title text, a 40 mm top margin and two
                    // views, Y is 20 - 1.2 - 0.8 = 18 cm.
                    if (viewNames.Count <= 2)
                    {
                        apiY -= topPadCM / 5.0;
                    }
                    else if (viewNames.Count <= 4)
                    {
                        apiY -= topPadCM / 10.0;
                    }

                    // For example, with a 20 mm right margin and a 300 mm wide stack, X is (20 +
                    // 150) / 10 = 17 cm.
                    SetMapplotReal("SECTIONS_TITLE_X_CM", apiX);
                    SetMapplotReal("SECTIONS_TITLE_Y_CM", apiY);
                }                
            }
            #endregion

            // The file is rewritten after the surround settings are complete. It is written to the
            // same file name used for the section pass.
            WriteMapplotControlFile(controlFile, mapplotFile);

            using (CMAPL maplGX = CMAPL.Create(mapplotFile, "base", 0))
            {
                maplGX.Process(map);
            }
            if (this.plotLegend.Checked && this.displayColourBar.Checked) // colour bars in the legend
            {
                // The map is unlocked so that PlotColourBarInPlanView can take its own lock
                // through emap, then relocked. The local map variable must be reassigned because
                // the old lock is gone.
                emap.UnLock();
                this.PlotColourBarInPlanView(emap);
                map = emap.Lock();
            }
            if (this.plotLegend.Checked && this.displayTraceInPlanView.Checked) // trace map in plan view
            {
                // Trace plotting runs after the colour bars, because its room check reads the top
                // of any COLORBAR groups already in the base view.
                this.PlotTracesInPlanView(map);

                if (CSYS.iScript() == 0)
                {
                    // The plan view is made current only when not scripted, and the map is
                    // unlocked around the call for the same reason as above.
                    emap.UnLock();
                    emap.iSetCurrentView(SectionTracePlanView);
                    map = emap.Lock();
                }
            }
            // Clean acts on whichever lock is current; that is the relocked map when one of the
            // legend branches ran.
            map.Clean();
        }

        /// <summary>
        /// This estimates the label column width as the character count of the longest nice-scale
        /// tick label times the text size. Each character is taken as one text height wide, for
        /// example 6 characters at 2 mm gives 12 mm.
        /// </summary>
        private double GetVerticalAxisLabelWidthInMM(double bottomView, double topView, double labelSizeMM)
        {
            double dScale = 0;
            int iDec = 0;
            // The bounds are rounded outward to nice values and a tick step is chosen, so the
            // labels measured match the ticks a plotter would draw.
            CMATH.NicerScale(ref bottomView, ref topView, ref dScale, ref iDec);

            int maxLength = 0;
            double x = bottomView;

            // get the longest label
            while (x <= topView)
            {
                // ToString follows the current culture, so label lengths may differ between
                // locales.
                string sTexte = x.ToString();
                // A negative value's sign counts toward its length, so "-250" has 4 characters.
                maxLength = Math.Max(maxLength, sTexte.Length);
                x += dScale;
            }
            return maxLength * labelSizeMM;
        }

        #region setting section parameters
        /// <summary>
        /// Writes the ground-coordinate axis settings for one section view: colour, line type,
        /// thickness and text size in cm, and, unless the type is None, the easting and northing
        /// spacings and their relative weights. When both spacings are unset, a default comes from
        /// the real-world size of the section's top edge and the plotted width in mm.
        /// </summary>
        private void SetGroundParameters(CMVIEW sectionView, double plotWidthMM)
        {
            string colour = String.Empty;
            double textSize = this.groundTextSize.dGetValue()/10.0; // convert mm font size to cm

            // The colour arrives as a string and is written in lower case by SetMapplotColour. It
            // is reused for the easting and northing lines below.
            groundLineColour.GetColor(ref colour);

            SetMapplotColour(_n("GROUND_LINE_COLOUR"), colour);
            SetMapplotString(_n("GROUND_LINE_TYPE"), this.groundLineType.strGetValue());
            // Thickness is in mm and written times 1000 by SetMapplotLineThickness. An unset value
            // becomes an empty string.
            SetMapplotLineThickness(_n("GROUND_LINE_THICKNESS"), groundLineThickness.dGetValue());
            SetMapplotReal(_n("GROUND_TEXT_SIZE"), textSize);

            // A one-shot setting: a dummy value means 0, and it is reset to dummy right away so it
            // applies only to this call.
            int elevationOrientation = CSYS.iGetInt(ini.GroupName, "ELEVATION_ORIENTATION"); // DEFAULT is 0
            if (elevationOrientation == Ixritra.Core.Data.IntDummy) elevationOrientation = 0;
            CSYS.SetInt(ini.GroupName, "ELEVATION_ORIENTATION", Ixritra.Core.Data.IntDummy);
            SetMapplotReal(_n("ELEVATION_ORIENTATION"), elevationOrientation);

            #region X- and Y-AXIS SPACING
            // Type "0" means no ground lines, and then no spacing or grid settings are written.
            if (!this.groundLineType.strGetValue().Equals(_n("0")))
            {
                double eastingSpacing = xSpacing.dGetValue();
                double northingSpacing = ySpacing.dGetValue();

                double actualDistance;
                double actualElevation;

                // set a default based on the extents of the section trace
                double xMin = 0;
                double xMax = 0;
                double yMin = 0;
                double yMax = 0;

                // View-unit extent. Only xMin, xMax and yMax feed the trace below.
                sectionView.Extent(1, 0,
                                   ref xMin, ref yMin,
                                   ref xMax, ref yMax);

                using (CIPJ ipj = CIPJ.Create())
                using (CVV xPoints = CVV.Create(1, 0))
                using (CVV yPoints = CVV.Create(1, 0))
                {
                    sectionView.GetIPJ(ipj);
                    // Only the top edge of the section is turned into plan coordinates. Its X and
                    // Y ranges give the real-world size along the section.
                    GetSectionTopTrace(ipj, xMin, xMax, yMax, xPoints, yPoints);

                    double dx1 = 0;
                    double dx2 = 0;
                    double dy1 = 0;
                    double dy2 = 0;
                    xPoints.RangeDouble(ref dx1, ref dx2);
                    yPoints.RangeDouble(ref dy1, ref dy2);

                    actualDistance = dx2 - dx1; // in metres
                    actualElevation = dy2 - dy1; // in metres
                }

                // aim for one grid line per 20 mm of plot width
                if (eastingSpacing == -1e32 && northingSpacing == -1e32)
                {
                    // Takes the larger of the two spans of the top trace, so a section running
                    // mostly north to south is sized by its northing range.
                    double elevMM = Math.Max(actualDistance, actualElevation);
                    // This is one grid line per 20 mm of width, with at least one box. For
                    // example, 1000 m over 200 mm gives 10 boxes, a 100 m raw spacing and a nice
                    // value between 100 and 200.
                    double maxBoxContainer = Math.Max(1, plotWidthMM / 20);
                    double latLonSpacing = elevMM / maxBoxContainer;

                    // make it a nice number
                    eastingSpacing = nice(latLonSpacing, 2.0 * latLonSpacing);
                    northingSpacing = eastingSpacing;
                }
                else if (eastingSpacing == -1e32)
                {
                    // A single given spacing is copied to the other, so one value gives a square
                    // grid.
                    eastingSpacing = northingSpacing;
                }
                else if (northingSpacing == -1e32)
                {
                    northingSpacing = eastingSpacing;
                }

                SetMapplotColour(_n("EASTING_LINE_COLOUR"), colour);
                SetMapplotColour(_n("NORTHING_LINE_COLOUR"), colour);
                SetMapplotReal(_n("EASTING_SPACING"), eastingSpacing);
                SetMapplotReal(_n("NORTHING_SPACING"), northingSpacing);

                // The larger spacing gets full-size text and lines. The other gets 75% text and
                // half thickness.
                if (eastingSpacing >= northingSpacing)
                {
                    // For example, with 0.2 cm text the larger spacing gets 0.2 cm and the other
                    // 0.15 cm. When the spacings are equal, easting takes the full size.
                    SetMapplotReal(_n("EASTING_TEXT_SIZE"), textSize);
                    SetMapplotReal(_n("NORTHING_TEXT_SIZE"), 0.75*textSize);
                    SetMapplotLineThickness(_n("EASTING_LINE_THICKNESS"), groundLineThickness.dGetValue());
                    SetMapplotLineThickness(_n("NORTHING_LINE_THICKNESS"), 0.5 * groundLineThickness.dGetValue());
                }
                else
                {
                    SetMapplotReal(_n("EASTING_TEXT_SIZE"), 0.75*textSize);
                    SetMapplotReal(_n("NORTHING_TEXT_SIZE"), textSize);
                    SetMapplotLineThickness(_n("EASTING_LINE_THICKNESS"), 0.5*groundLineThickness.dGetValue());
                    SetMapplotLineThickness(_n("NORTHING_LINE_THICKNESS"), groundLineThickness.dGetValue());
                }

                // Elevation spacing is passed as entered. An unset value is written as empty by
                // SetMapplotReal.
                SetMapplotReal(_n("ELEVATION_SPACING"), zSpacing.dGetValue());
            }
            #endregion
        }

        /// <summary>
        /// Starting from the midpoint of the two bounds, this rounds its log10 to the nearest
        /// integer to get a power of ten. It then halves while above dmax and doubles while below
        /// dmin. For example, nice(30, 60) goes 45, 10^2 = 100, 50. Exponents beyond ±20 return the
        /// midpoint unchanged.
        /// </summary>
        private double nice(double dmin, double dmax)
        {
	        double pwr;

	        double d = (dmax + dmin) * 0.5;
            pwr = Math.Log10(d);
            long ipwr;
            
	        // A zero midpoint gives a log of negative infinity, so 0 is returned here.
	        if (pwr < -20.0 || pwr > 20.0) {
		        return d;
	        }

	        // Rounds half away from zero: 2.5 becomes 3 and -2.5 becomes -3.
	        ipwr = pwr >= 0.0 ? (long) (pwr + 0.5) : (long) (pwr - 0.5);

	        if (pwr >= 0.0) {
		        d = 1.0;
		        for (long i = 1; i <= ipwr; i++) {
			        d *= 10.0;
		        }
	        } else {
		        d = 1.0;
		        for (long i = 1; i <= Math.Abs(ipwr); i++) {
			        d *= .1;
		        }
	        }

	        while (d > dmax) d *= 0.5;
	        while (d < dmin) d *= 2.0;

	        return d;
        }

        // only geographic lines if selected...
        private void SetGeographicParameters(CMVIEW sectionView, double plotWidthMM)
        {
            // Mirrors SetGroundParameters for latitude and longitude lines. Type, colour,
            // thickness, text size and vertical offset are always written, and spacings only when
            // the type is not None. The default spacing is in degrees, taken from the WGS84 span
            // of the top trace and then snapped to a value that reads well as degrees, minutes and
            // seconds.
            string colour = String.Empty;
            double textSize = this.geographicTextSize.dGetValue()/10.0; // convert mm font size to cm

            geographicLineColour.GetColor(ref colour);

            SetMapplotString(_n("GEOGRAPHIC_LINE_TYPE"), this.geographicLineType.strGetValue());
            SetMapplotColour(_n("GEOGRAPHIC_LINE_COLOUR"), colour);
            SetMapplotLineThickness(_n("GEOGRAPHIC_LINE_THICKNESS"), geographicLineThickness.dGetValue());
            SetMapplotReal(_n("GEOGRAPHIC_TEXT_SIZE"), textSize);
            // The offset is entered in mm and passed in cm.
            SetMapplotReal(_n("GEOGRAPHIC_VERTICAL_OFFSET"), 0.1 * geographicVerticalOffset.dGetValue());

            if (!this.geographicLineType.strGetValue().Equals(_n("0")))
            {
                double longitudeSpacing = this.longitudeSpacing.dGetValue();
                double latitudeSpacing = this.latitudeSpacing.dGetValue();
                
                // set a default based on the extents of the section trace

                double actualDistance;
                double actualElevation;

                double xMin = 0;
                double xMax = 0;
                double yMin = 0;
                double yMax = 0;

                sectionView.Extent(1, 0,
                                   ref xMin, ref yMin,
                                   ref xMax, ref yMax);

                using (CIPJ ipj = CIPJ.Create())
                using (CVV xPoints = CVV.Create(1, 0))
                using (CVV yPoints = CVV.Create(1, 0))
                {
                    sectionView.GetIPJ(ipj);
                    // Here the top trace is converted to WGS84, so the ranges are in degrees.
                    GetSectionTopTrace(ipj, xMin, xMax, yMax, xPoints, yPoints, true);

                    double dx1 = 0;
                    double dx2 = 0;
                    double dy1 = 0;
                    double dy2 = 0;
                    xPoints.RangeDouble(ref dx1, ref dx2);
                    yPoints.RangeDouble(ref dy1, ref dy2);

                    // Longitude and latitude spans in degrees.
                    actualDistance = dx2 - dx1;
                    actualElevation = dy2 - dy1;
                }

                // aim for one grid line per 20 mm of plot width
                if (longitudeSpacing == -1e32 && latitudeSpacing == -1e32)
                {
                    double elevMM = Math.Max(actualDistance, actualElevation);
                    double maxBoxContainer = Math.Max(1,plotWidthMM / 20.0);
                    double latLonSpacing = elevMM / maxBoxContainer;

                    // make it a nice number
                    longitudeSpacing = nice(latLonSpacing, 2.0 * latLonSpacing);
                    // now refine it to a number that suits degrees, minutes and seconds
                    var realLSpacing = dGetLLIncrement(longitudeSpacing*maxBoxContainer);
                    longitudeSpacing = realLSpacing;
                    latitudeSpacing = longitudeSpacing;
                }
                else if (longitudeSpacing == -1e32)
                {
                    longitudeSpacing = latitudeSpacing;
                }
                else if (latitudeSpacing == -1e32)
                {
                    latitudeSpacing = longitudeSpacing;
                }

                SetMapplotColour(_n("LONGITUDE_LINE_COLOUR"), colour);
                SetMapplotColour(_n("LATITUDE_LINE_COLOUR"), colour);
                SetMapplotReal(_n("LONGITUDE_SPACING"), longitudeSpacing);
                SetMapplotReal(_n("LATITUDE_SPACING"), latitudeSpacing);

                // As for ground lines, the larger spacing gets the full text size and line weight.
                if (longitudeSpacing >= latitudeSpacing)
                {
                    SetMapplotReal(_n("LONGITUDE_TEXT_SIZE"), textSize);
                    SetMapplotReal(_n("LATITUDE_TEXT_SIZE"), 0.75 * textSize);
                    SetMapplotLineThickness(_n("LONGITUDE_LINE_THICKNESS"), geographicLineThickness.dGetValue());
                    SetMapplotLineThickness(_n("LATITUDE_LINE_THICKNESS"), 0.5 * geographicLineThickness.dGetValue());
                }
                else
                {
                    SetMapplotReal(_n("LONGITUDE_TEXT_SIZE"), 0.75 * textSize);
                    SetMapplotReal(_n("LATITUDE_TEXT_SIZE"), textSize);
                    SetMapplotLineThickness(_n("LONGITUDE_LINE_THICKNESS"), 0.5 * geographicLineThickness.dGetValue());
                    SetMapplotLineThickness(_n("LATITUDE_LINE_THICKNESS"), geographicLineThickness.dGetValue());
                }
            }
        }

        // this tries to get a number that will look nice with degrees/mm(s)/(ss)
        private double dGetLLIncrement(double dRange)
        {
            // Returns a step in DD.MMSS form chosen from the total span, testing the thresholds
            // from largest to smallest. Values below 1 read as minutes and seconds: 0.3 is 30
            // minutes and 0.0015 is 15 seconds. A span of 7 returns 1 degree.
            if (dRange >= 100.0) return 20.0;
            if (dRange >= 50.0) return 10.0;
            if (dRange >= 25.0) return 5.0;
            if (dRange >= 10.0) return 2.0;
            if (dRange >= 5.0) return 1.0;
            if (dRange > 2.5) return 0.3;
            if (dRange > 1.25) return 0.15;
            if (dRange > 0.8) return 0.1;
            if (dRange > 0.4) return 0.05;
            if (dRange > 0.16) return 0.02;
            if (dRange > 0.08) return 0.01;
            if (dRange > 0.04) return 0.003;
            if (dRange > 0.02) return 0.0015;
            if (dRange > 0.012) return 0.001;
            if (dRange > 0.006) return 0.0005;
            if (dRange > 0.003) return 0.0002;
            return 0.0001;
        }

        #endregion

        #region section views

        /// <summary>
        /// This returns the first section view in list order, or an empty string when there is
        /// none. Callers treat empty as "not a section map".
        /// </summary>
        private void GetSectionViewName(CMAP map, out string viewName)
        {
            viewName = String.Empty;
            using (CLST clst = CLST.Create(1040))
            {
                map.ViewList(clst);
                int total = clst.iSize();
                for (int i = 0; i < total; i++)
                {
                    var name = String.Empty;
                    clst.GtItem(0, i, ref name);
                    using (CMVIEW view = CMVIEW.Create(map, name, 0))
                    {
                        // Each view is opened only to test iIsSection, and the using block closes
                        // it before the next one.
                        if (view.iIsSection() != 1)
                            continue;
                        viewName = name;
                        // break still disposes the view through the using block.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This returns section views sorted by the bottom of their paper extent in mm, lowest
        /// first, so stacking keeps their vertical order. A view with the given name is skipped. An
        /// empty name skips none.
        /// </summary>
        private List<string> GetSectionViewNames(CMAP map, string baseViewName)
        {
            List<string> sectionNames = new List<string>();
            using (CLST clst = CLST.Create(1040))
            {
                List<string> viewNames = new List<string>();
                List<double> viewMovements = new List<double>();
                map.ViewList(clst);
                int total = clst.iSize();
                for (int iPos = 0; iPos < total; iPos++)
                {
                    var name = String.Empty;
                    clst.GtItem(0, iPos, ref name);
                    if (!String.IsNullOrEmpty(baseViewName))
                    {
                        if (name.Equals(baseViewName))
                            continue;
                    }
                    using (CMVIEW view = CMVIEW.Create(map, name, 0))
                    {
                        if (view.iIsSection() != 1)
                            continue;
                        viewNames.Add(name);
                        double xMin = 0;
                        double yMin = 0;
                        double xMax = 0;
                        double yMax = 0;
                        view.Extent(1, 2,
                                    ref xMin,
                                    ref yMin,
                                    ref xMax,
                                    ref yMax);
                        // Only the bottom edge is kept as the sort key. Views with equal bottoms
                        // keep list order, because the scan below takes only a strictly lower
                        // value.
                        viewMovements.Add(yMin);
                    }
                }

                /* now to order them from lowest to highest
                */
                while (viewNames.Count > 0)
                {
                    // Selection sort by yMin. Views at 1e32 or above would never be picked and
                    // would make the index -1.
                    double lowestDistance = 1e32;
                    int lowestPosition = -1;
                    for (int pos = 0; pos < viewNames.Count; pos++)
                    {
                        if (viewMovements[pos] < lowestDistance)
                        {
                            lowestDistance = viewMovements[pos];
                            lowestPosition = pos;
                        }
                    }
                    // Each pass removes the chosen view from both parallel lists, so their indexes
                    // stay aligned.
                    sectionNames.Add(viewNames[lowestPosition]);
                    viewNames.RemoveAt(lowestPosition);
                    viewMovements.RemoveAt(lowestPosition);
                }
            }
            return sectionNames;
        }

        // there can be multiple, we pick the first in the list
        private string GetAggregateName(CMVIEW view)
        {
            using (CLST clst = CLST.Create(1040))
            {
                // Callers test the result differently: PlotTracesInPlanView for empty and
                // PlotColourBarInPlanView for null.
                view.iListGroups(clst, 0);
                int total = clst.iSize();
                for (int i = 0; i < total; i++)
                {
                    string groupName = String.Empty;
                    clst.GtItem(0, i, ref groupName);
                    if (view.iIsGroup(groupName, 0) != 1)
                        continue;
                    return groupName;
                }
                return null;
            }
        }

        // inverse lookup for an aggregate
        private string GetViewNameFromAggregateName(CMAP map, string aggName)
        {
            // Scans views in list order and returns the first whose qualifying group name is found
            // inside aggName. An empty string means no view matched.
            using (CLST clst = CLST.Create(1040))
            {
                map.ViewList(clst);
                int total = clst.iSize();
                for (int i = 0; i < total; i++)
                {
                    string viewName = String.Empty;
                    clst.GtItem(0, i, ref viewName);
                    using (CMVIEW view = CMVIEW.Create(map, viewName, 0))
                    using (CLST groupLst = CLST.Create(1040))
                    {
                        view.iListGroups(groupLst, 0);
                        int gTotal = groupLst.iSize();
                        for (int gPos = 0; gPos < gTotal; gPos++)
                        {
                            string groupName = String.Empty;
                            groupLst.GtItem(0, gPos, ref groupName);
                            // Matching is a substring test, so a group whose name appears inside
                            // aggName counts as a match.
                            if (!aggName.Contains(groupName))
                                continue;
                            if (view.iIsGroup(groupName, 0) != 1)
                                continue;
                            return viewName;
                        }
                    }
                }
            }
            return "";
        }

              
        /// <summary>
        /// This draws the plan view in the base view legend: a square reference grid, optionally
        /// the database's selected lines, and each section's top trace labelled along its first
        /// segment.
        /// </summary>
        private void PlotTracesInPlanView(CMAP map)
        {
            #region draw the section traces in a plan view inside the legend

            // Same lowest-first order as in ProcessSectionMap. The coords array below is indexed
            // by position in this list.
            List<string> viewNames = GetSectionViewNames(map, "");
            string aggNamesingleLine = String.Empty;
            using (CREG regparams = map.GetREG())
            {
                // The single-line key is not translated, as in PlotColourBarInPlanView.
                regparams.Get(_n("SECTION_SURROUND.SINGLELINE"), ref aggNamesingleLine);
            }

            // This holds per-view {xMin, xMax, yMax} in section units, used to rebuild each trace
            // for drawing later.
            double[][] coords = new double[viewNames.Count][];

            // The start values are the dummy magnitudes, so the first trace sets the range. With
            // no section views they stay at 1e32 and -1e32.
            double minX = 1e32;
            double maxX = -1e32;

            double minY = 1e32;
            double maxY = -1e32;

            foreach(string viewName in viewNames)
            {
                using (CMVIEW view = CMVIEW.Create(map, viewName, 0))
                using (CIPJ ipj = CIPJ.Create())
                using (CVV xPoints = CVV.Create(1, 0))
                using (CVV yPoints = CVV.Create(1, 0))
                {                    
                    double xMin = 0;
                    double xMax = 0;
                    double yMin = 0;
                    double yMax = 0;
                    string aggregateName = this.GetAggregateName(view);
                    if (!String.IsNullOrEmpty(aggregateName))
                    {
                        // The aggregate's extent is clipped to the view, so a partly hidden
                        // aggregate gives only the visible part of the trace.
                        view.GetGroupExtent(aggregateName, ref xMin, ref yMin, ref xMax, ref yMax, 0);
                        double xMinView = 0;
                        double xMaxView = 0;
                        double yMinView = 0;
                        double yMaxView = 0;
                        view.Extent(1, 0, ref xMinView, ref yMinView, ref xMaxView, ref yMaxView);
                        // limit the aggregate extents to the view extents
                        xMin = Math.Max(xMin, xMinView);
                        xMax = Math.Min(xMax, xMaxView);
                        yMin = Math.Max(yMin, yMinView);
                        yMax = Math.Min(yMax, yMaxView);
                    }
                    else // without an aggregate, use the whole section
                    {
                        view.Extent(1, 0, ref xMin, ref yMin, ref xMax, ref yMax);
                    }
                    // Stored before the same variables are reused for plan coordinates below, and
                    // read back in the drawing loop.
                    coords[viewNames.IndexOf(viewName)] = new double[] { xMin, xMax, yMax };

                    view.GetIPJ(ipj);
                    GetSectionTopTrace(ipj, xMin, xMax, yMax, xPoints, yPoints);

                    // From here on xMin and the other names hold plan coordinates of the trace,
                    // not section coordinates.
                    xPoints.RangeDouble(ref xMin, ref xMax);
                    yPoints.RangeDouble(ref yMin, ref yMax);

                    minX = Math.Min(xMin, minX);
                    maxX = Math.Max(xMax, maxX);
                    minY = Math.Min(yMin, minY);
                    maxY = Math.Max(yMax, maxY);
                }
            }

            // Selected lines are drawn only when the box is enabled and checked; it is enabled
            // only when a database was current. The branches below can switch this off again.
            bool plotTraces = this.plotSelectedLinesInPlanView.Enabled && this.plotSelectedLinesInPlanView.Checked;
            if (this.scaleToIncludeSelectedLines.Enabled && this.scaleToIncludeSelectedLines.Checked)
            {                    
                // include the extents of the selected database lines
                double selectedMinX = 1e32;
                double selectedMaxX = -1e32;
                double selectedMinY = 1e32;
                double selectedMaxY = -1e32;
                // This is a 1% tolerance of the larger trace span. Selected lines that fall short
                // of the traces by less than this are not treated as partial cover.
                double extraBorderPerc = .01 * Math.Max(maxX - minX, maxY - minY);

                CDB db2 = null;
                CEDB edb = CEDB.Current();
                try
                {
                    db2 = edb.Lock();

                    // The extent of the locked database's selected lines. A dummy minimum means
                    // none had valid locations.
                    CDU.RangeXY(db2, ref selectedMinX, ref selectedMinY, ref selectedMaxX, ref selectedMaxY);

                    // A dummy minimum means no valid selected locations. The trace extents are
                    // used and the selected lines are not drawn.
                    if(Ixritra.Core.Data.IsDummy(selectedMinX))
                    {
                        if (CSYS.iInteractive() == 1)
                        {
                            MessageBox.Show(_("There are no valid locations in the currently selected lines from which to create a plan trace map; using plotted section extents."),
                                        Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                        }
                        selectedMinX = minX;
                        selectedMaxX = maxX;
                        selectedMinY = minY;
                        selectedMaxY = maxY;
                        plotTraces = false;
                    }
                    else if (selectedMinX > maxX || selectedMaxX < minX || selectedMinY > maxY || selectedMaxY < minY)
                    {
                        if (CSYS.iInteractive() == 1)
                        {
                            MessageBox.Show(_("The selected lines' extents do not overlap the plotted section extents; using plotted section extents to create the plan trace map."),
                                        Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                        }
                        selectedMinX = minX;
                        selectedMaxX = maxX;
                        selectedMinY = minY;
                        selectedMaxY = maxY;
                        // Lines outside the traces' area are not drawn, because the window will
                        // not include them.
                        plotTraces = false;
                    }
                    else if (selectedMinX - extraBorderPerc >  minX ||
                        selectedMaxX + extraBorderPerc < maxX ||
                        selectedMinY - extraBorderPerc > minY ||
                        selectedMaxY + extraBorderPerc < maxY)
                    {
                        // For example, with a 50 m tolerance, selected lines starting 30 m right
                        // of the traces' left edge still count as covering it, but 80 m does not.
                        if (CSYS.iInteractive() == 1)
                        {
                            MessageBox.Show(_("The selected lines' extents do not completely contain the plotted section extents; using the combined extents to create the plan trace map."),
                                        Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                        }
                        // The union of both extents is used here and plotTraces stays true, so the
                        // lines are still drawn.
                        selectedMinX = Math.Min(minX, selectedMinX);
                        selectedMaxX = Math.Max(maxX, selectedMaxX);
                        selectedMinY = Math.Min(minY, selectedMinY);
                        selectedMaxY = Math.Max(maxY, selectedMaxY);
                    }
                    // In all three cases, and when the selected lines fully cover the traces, the
                    // chosen extent replaces the trace extent for the window below.
                    minX = selectedMinX;
                    maxX = selectedMaxX;
                    minY = selectedMinY;
                    maxY = selectedMaxY;
                }
                finally
                {
                    // Unlock only when the lock was taken, because Lock may throw before db2 is
                    // set.
                    if (null != db2) 
                        edb.UnLock();
                }
            }
           
            using (CMVIEW standardGrid = CMVIEW.Create(map, _n("*base"), 0))
            using (CMVIEW XYview = CMVIEW.Create(map, SectionTracePlanView, 1))
            {
                double legendBOundsXMMLeft = 0;
                double legendBOundsXMMRight = 0;
                double legendBoundsBottom = 0;
                double legendBoundsTop = 0;
                // The LegendBox group is created by the surround plot, so this must run after the
                // base plotter pass.
                standardGrid.GetGroupExtent(_n("LegendBox"), ref legendBOundsXMMLeft, ref legendBoundsBottom, ref legendBOundsXMMRight, ref legendBoundsTop, 2);

                #region setWindow
                // A 5% buffer of the larger span is added on every side.
                double buffer = .05 * Math.Max(maxX - minX, maxY - minY);

                // For example, spans of 4000 by 1000 units give a buffer of 200 on each side,
                // making 4400 by 1400.
                minX -= buffer;
                minY -= buffer;

                maxX += buffer;
                maxY += buffer;

                double distanceX = maxX - minX;
                double distanceY = maxY - minY;
                // The larger side sets the size of the square reference grid drawn below.
                double gridSize = Math.Max(distanceX, distanceY);

                double legendWidthMM = legendBOundsXMMRight - legendBOundsXMMLeft;
                // The plan square takes 85% of the legend width; an 80 mm legend gives 68 mm.
                double planViewWidth = 0.85 * legendWidthMM;

                double xLeft;
                double yBottom;
                double xRight;
                double yTop;
                double yPlanBottom;
                
                GetBoundsInMM(legendBOundsXMMLeft, legendBOundsXMMRight, legendBoundsTop, distanceX, distanceY, planViewWidth, out xLeft, out xRight, out yBottom, out yTop, out yPlanBottom);

                // if there's not enough room in the legend, shrink the plan view
                double topOfAnnotatedLegend = this.GetTopOfLegendAnnotations(standardGrid) + 3;
                
                // The 3 mm added above is clearance over the highest title, scale bar or colour
                // bar.
                if(yPlanBottom < topOfAnnotatedLegend)
                {
                    // The plan view is never made shorter than 30 mm, even if it then overlaps the
                    // legend annotations. A warning is shown instead.
                    double minH = 30;
                    // Space left between the legend top and those annotations. Below 30 mm a
                    // warning may be shown.
                    double top = legendBoundsTop - topOfAnnotatedLegend;
                    if (top < minH)
                    {
                        bool forceBehavior = false;
                        if (CSYS.iScript() == 0)
                        {
                            // turns the message on for regression tests
                            forceBehavior = CSYS.iGetInt("SECTION_SURROUND", "FORCE_LEGEND_SPACING_WARNINGS") == 1;
                            // reset
                            CSYS.SetInt("SECTION_SURROUND", "FORCE_LEGEND_SPACING_WARNINGS", -2147483647);
                        }
                        
                        // The warning appears only in interactive runs, or when the forcing flag
                        // was set in a non-script run.
                        if (CSYS.iInteractive() == 1 || forceBehavior)
                        {
                            string msg = _("There is not enough room to plot the trace map in the legend. You may need to increase the height of the section views or the margins.");
                            CSYS.DisplayMessage("Plotting legend trace map", msg);
                        }
                    }

                    double availableHeight = Math.Max(minH, legendBoundsTop - topOfAnnotatedLegend);
                    double requiredHeight = legendBoundsTop - yPlanBottom;
                    // The width is scaled by the height ratio. The box is square, so the height
                    // shrinks by the same factor.
                    planViewWidth *= availableHeight / requiredHeight;
                    // Bounds are recomputed with the narrower width. For example, 50 mm available
                    // and 70 mm required shrink a 68 mm width by 5/7, to about 48.6 mm.
                    GetBoundsInMM(legendBOundsXMMLeft, legendBOundsXMMRight, legendBoundsTop, distanceX, distanceY, planViewWidth, out xLeft, out xRight, out yBottom, out yTop, out yPlanBottom);
                }

                // The view is fitted into the mm box and then windowed to the data, so drawing
                // outside the buffered extents is clipped.
                XYview.FitWindow(xLeft, yBottom, xRight, yTop, minX, minY, maxX, maxY);
                XYview.SetWindow(minX, minY, maxX, maxY, 0);
                #endregion

                #region reference grid, next to the traces
                XYview.StartGroup(_n("ReferenceGrid"), 1);
                // The grid step comes from the longer axis, using NicerScale.
                double gridLinesafterLeg = (maxX - minX > maxY - minY) ? NicerScale(minX, maxX) : NicerScale(minY, maxY);

                // a square grid centred on the traces
                double halfGridSize = 0.5 * gridSize;
                double viewCenterX = .5 * (minX + maxX);
                double viewCenterY = .5 * (minY + maxY);
                    
                // The grid is square in data units, so the shorter axis gets extra room. For
                // example, 4400 by 1400 gives a 4400 square, with the short axis extended by 1500
                // on each side.
                double gridLeft = viewCenterX - halfGridSize;
                double gridRight = viewCenterX + halfGridSize;
                double gridBottom = viewCenterY - halfGridSize;
                double gridTop = viewCenterY + halfGridSize;

                // Widths are given in mm times the view scale, so 0.1 here is 0.1 mm on paper.
                XYview.LineThick(0.1 * XYview.rScaleMM());
                XYview.LineColor(CMVIEW.iColor(_n("K200")));

                // The first line is the first multiple of the step strictly inside the grid edge.
                // The edges themselves are drawn by the rectangle below.
                double nextPoint = gridLinesafterLeg * (Math.Floor(gridLeft / gridLinesafterLeg) + 1);
                // For example, with a step of 1000 and gridLeft at 2300, the first line is at
                // 3000.
                while (nextPoint < gridRight)
                {
                    XYview.Line(nextPoint, gridBottom, nextPoint, gridTop);
                    nextPoint += gridLinesafterLeg;
                }

                nextPoint = gridLinesafterLeg * (Math.Floor(gridBottom / gridLinesafterLeg) + 1);
                while (nextPoint < gridTop)
                {
                    XYview.Line(gridLeft, nextPoint, gridRight, nextPoint);
                    nextPoint += gridLinesafterLeg;
                }

                XYview.LineColor(CMVIEW.iColor(_n("K")));
                XYview.LineThick(0.2 * XYview.rScaleMM());
                XYview.Rectangle(gridLeft, gridBottom, gridRight, gridTop);

                // The window is widened to the square grid so the grid and the caption below it
                // are not clipped.
                XYview.SetWindow(gridLeft, gridBottom, gridRight, gridTop, 0);
                XYview.TextFont("", 0, 0, 1);
                XYview.TextRef(7);
                XYview.TextSize(2 * XYview.rScaleMM());
                // The caption is centred 1 mm below the grid.
                XYview.Text(_("Section Trace Plan View"), .5 * (gridLeft + gridRight), gridBottom - XYview.rScaleMM());
                #endregion

                // Progress is turned on for the line and trace loops and restored after them.
                var currentProgressState = CSYS.iProgState();
                CSYS.Progress(1);
                CSYS.ProgName(_("Plotting selected line traces"), 1);

                if (plotTraces)
                {
                    string groupName = _("SelectedLines");
                    // The group name is translated text, and the same string is used below to mark
                    // the group for clipping.
                    XYview.StartGroup(groupName, 1);

                    XYview.LineThick(0.1 * XYview.rScaleMM());
                    XYview.LineColor(CMVIEW.iColor(_n("K")));

                    CDB db = null;
                    CEDB edb = CEDB.Current();
                    int xChan = -1;
                    int yChan = -1;
                    try
                    {
                        db = edb.Lock();
                        xChan = db.GetXYZChanSymb(0);
                        yChan = db.GetXYZChanSymb(1);
                        // Selected lines are drawn only when the database has both X and Y
                        // channels.
                        if( xChan != -1 && yChan != -1 )
                        {    
                            db.LockSymb(xChan, 0, -1);
                            db.LockSymb(yChan, 0, -1);
                            using (CVV xVV = CVV.Create(1, 0))
                            using (CVV yVV = CVV.Create(1, 0))
                            using (CLST lineLST = CLST.Create(128))
                            {
                                db.SelectedLineLST(lineLST);
                                int subiLen = lineLST.iSize();
                                for (int subi = 0; subi < subiLen; subi++)
                                {
                                    CSYS.ProgUpdateL(subi, subiLen);

                                    string name = String.Empty;
                                    int symb = -1;
                                    lineLST.GtSymbItem(subi, ref name, ref symb);
                                    db.GetChanVV(symb, xChan, xVV);
                                    db.GetChanVV(symb, yChan, yVV);
                                    int dblen = xVV.iLength();
                                    // Lines that are empty, have mismatched lengths, or have dummy
                                    // ranges are skipped.
                                    if (dblen == 0 || yVV.iLength() != dblen)
                                    {
                                        continue;
                                    }

                                    double x1 = 0.0;
                                    double x2 = 0.0;
                                    double y1 = 0.0;
                                    double y2 = 0.0;
                                    xVV.RangeDouble(ref x1, ref x2);
                                    // A dummy minimum means the channel holds no valid values.
                                    if (x1 == -1e32)
                                    {
                                        continue;
                                    }
                                    yVV.RangeDouble(ref y1, ref y2);
                                    if (y1 == -1e32)
                                    {
                                        continue;
                                    }

                                    XYview.PolyLineDm(xVV, yVV);
                                }
                                // The selected-lines group is clipped to the view window, leaving
                                // other groups alone.
                                XYview.MarkAllGroups(0);
                                XYview.MarkGroup(groupName, 1);
                                XYview.ClipMarkedGroups(1);
                            }
                        }
                    }
                    finally
                    {
                        if (null != db)
                        {
                            if (xChan != -1)
                                db.UnLockSymb(xChan);
                            if (yChan != -1)
                                db.UnLockSymb(yChan);
                            edb.UnLock();
                        }
                    }
                }
                // plot the section traces after the selected lines so they overlay them
                
                CSYS.ProgName(_("Plotting section traces"), 1);

                int progi = 0;
                int progmax = viewNames.Count;
                // progi is incremented before drawing, so it is 1 for the first trace when the
                // label test below runs.
                foreach (string line in viewNames) 
                {
                    CSYS.ProgUpdateL(progi, progmax);
                    progi++;
                    using (CMVIEW sectionView = CMVIEW.Create(map, line, 0))
                    using (CIPJ ipj = CIPJ.Create())
                    using (CVV xPoints = CVV.Create(1, 0))
                    using (CVV yPoints = CVV.Create(1, 0))
                    {
                        sectionView.GetIPJ(ipj);
                        int position = viewNames.IndexOf(line);
                        // The section extents saved in the first loop are reused, so the drawn
                        // trace matches the one measured for the window.
                        double xMin = coords[position][0];
                        double xMax = coords[position][1];
                        double yMax = coords[position][2];

                        GetSectionTopTrace(ipj, xMin, xMax, yMax, xPoints, yPoints);

                        // Each trace gets its own group named after its view, so it can be clipped
                        // on its own.
                        XYview.StartGroup(line, 1);

                        // A 0.5 mm black line, heavier than the 0.1 mm selected lines beneath it.
                        XYview.LineThick(0.5 * XYview.rScaleMM());
                        XYview.LineColor(CMVIEW.iColor(_n("K")));
                        XYview.PolyLine(0, xPoints, yPoints);

                        string singleLineText = String.Empty;

                        if( ! String.IsNullOrEmpty(aggNamesingleLine) )
                        {
                            // With a single-line name, only the first trace is labelled, and with
                            // that name. Otherwise each trace carries its view name.
                            if( progi == 1)
                                singleLineText = aggNamesingleLine;
                        }
                        else
                        {
                            singleLineText = line;
                        }
                        
                        // plot the label along the trace
                        if( ! String.IsNullOrEmpty(singleLineText) )
                        {
                            // The label uses the first segment only. Identical first points give a
                            // zero length, and the divisions below then produce NaN.
                            double x1 = xPoints.rGetReal( 0 );
                            double x2 = xPoints.rGetReal( 1 );
                            double y1 = yPoints.rGetReal( 0 );
                            double y2 = yPoints.rGetReal( 1 );

                            double xDiff = x2 - x1;
                            double yDiff = y2 - y1;
                            double plotLength = Math.Sqrt(xDiff * xDiff + yDiff * yDiff);
                            // get normalized direction
                            xDiff /= plotLength;
                            yDiff /= plotLength;
                            // Angle of the first segment in degrees, from -180 to 180.
                            double angle = Math.Atan2(yDiff, xDiff) * 180.0/Math.PI;
                            
                            // step one unit to the side of the line
                            double xMove;
                            double yMove;

                            // 1 mm on paper, in view units.
                            double move = XYview.rScaleMM();                        

                            int justify;
                            // Angles outside ±90° are turned 180° and right-justified, so text
                            // never reads upside down. The offset is flipped so it stays on the
                            // same side of the line.
                            if( angle >= 90 )
                            {
                                // For example, a segment pointing west at 180 degrees becomes 0
                                // degrees and right-justified, with the offset kept on the same
                                // side.
                                justify = 2; // the right side...
                                angle -= 180;
                                xMove = move * yDiff;
                                yMove = -move * xDiff;
                            }
                            else if( angle < 90 && angle >=  -90 )
                            {
                                // The offset is the unit normal to the left of the direction,
                                // scaled to 1 mm; heading east (1, 0) moves the label 1 mm north.
                                justify = 0;
                                // angle remains the same
                                xMove = -move * yDiff;
                                yMove = move * xDiff;
                            }
                            else
                            {
                                // Angles below -90 degrees are turned up by 180 for the same
                                // reason.
                                justify = 2;
                                angle += 180;
                                xMove = move * yDiff;
                                yMove = -move * xDiff;
                            }
                            XYview.TextAngle(angle);
                            XYview.TextRef(justify);
                            XYview.TextFont("", 0, 0, 0);
                            XYview.TextSize(2 * XYview.rScaleMM());
                            XYview.Text(singleLineText, x1 + xMove, y1 + yMove);
                        }
                        // As for the selected lines, only this trace's group is clipped.
                        XYview.MarkAllGroups(0);
                        XYview.MarkGroup(line, 1);
                        XYview.ClipMarkedGroups(1);
                    }
                }
                CSYS.Progress(currentProgressState);
            }
            #endregion
        }

        /// <summary>
        /// This stacks a colour bar for each section aggregate in the legend, starting above the
        /// titles and scale bar. It works only on the *base view, and returns early when the map
        /// has no aggregates.
        /// </summary>
        private void PlotColourBarInPlanView(CEMAP emap)
        {
            CMAP map = null;
            double x1mmPaper = 0;
            double x2mmPaper = 0;
            double y1mmPaper = 0;
            double y2mmPaper = 0;
            double topOfTitle = 0;
            try
            {
                // The map is locked here through emap, which is why the caller unlocks it first.
                // finally unlocks only when this lock was taken.
                map = emap.Lock();

                using (CLST lstGroups = CLST.Create(4096))
                {
                    // These are the aggregates of the whole map. When there are none, the return
                    // happens before the legend is touched, and finally still unlocks.
                    map.AGGList(lstGroups, 1);
                    int aggTotalCount = lstGroups.iSize();
                    if (aggTotalCount == 0) return;

                    using (CMVIEW baseOfBaseIsFull = CMVIEW.Create(map, _n("*base"), 2))
                    {
                        // The legend box extent sets the length and left edge of each bar.
                        baseOfBaseIsFull.GetGroupExtent(_n("LegendBox"), ref x1mmPaper, ref y1mmPaper, ref x2mmPaper, ref y2mmPaper, 0);

                        // topOfTitle starts at 0 and rises to the top of Titles and then of
                        // Scale_Bar, when those groups exist.
                        this.GetTopOfGroupOrCurrentLocation(baseOfBaseIsFull, _n("Titles"), ref topOfTitle, 0);
                        this.GetTopOfGroupOrCurrentLocation(baseOfBaseIsFull, _n("Scale_Bar"), ref topOfTitle, 0);

                        // find the section views other than the base view
                        string apiSectionSurround = String.Empty;
                        // The base view's own name is excluded from the section list.
                        baseOfBaseIsFull.IGetName(ref apiSectionSurround);
                        var viewNames = this.GetSectionViewNames(map, apiSectionSurround);                        

                        string singleLineaggregate = String.Empty;
                        using (CREG regparams = map.GetREG())
                        {
                            regparams.Get(_n("SECTION_SURROUND.SINGLELINE"), ref singleLineaggregate);
                        }

                        double width = x2mmPaper - x1mmPaper;
                        double planWidth = 0.85 * width;
                        // For example, an 80 mm legend starting at x = 300 gives 68 mm bars
                        // starting at 306 mm.
                        double leftOfPlan = x1mmPaper + (width - planWidth) / 2.0;

                        // start plotting colour bars above the titles and scale bar
                        topOfTitle += Math.Max(5.0, barHeight / 2.0);

                        string flightlineAggregateInUse = String.Empty;
                        int viewCountToDo = viewNames.Count;
                        // Without a single-line key only the first view gets a bar. With one,
                        // every view gets its own bar.
                        if (String.IsNullOrEmpty(singleLineaggregate))
                            viewCountToDo = 1;
                        CSYS.ProgName(_("Colour bars"), 1);
                        for (int traceView = 0; traceView < viewCountToDo; traceView++)
                        {
                            CSYS.ProgUpdateL(traceView, viewCountToDo);

                            // A stop request cancels the whole run here.
                            if (CSYS.iCheckStop() == 1)
                                CSYS.Cancel();

                            string barTitle = String.Empty;
                            using (CMVIEW view = CMVIEW.Create(map, viewNames[traceView], 0))
                            {
                                // match back to the aggregates of this view
                                string aggNameFromView = GetAggregateName(view);
                                for (int flightLineAggIterator = 0; flightLineAggIterator < lstGroups.iSize(); flightLineAggIterator++)
                                {
                                    string aggfromlst = String.Empty;
                                    lstGroups.GtItem(0, flightLineAggIterator, ref aggfromlst);
                                    // A substring match takes the first map aggregate containing
                                    // this view's aggregate name. If nothing matches, the value
                                    // from the previous view is reused.
                                    if (aggNameFromView != null && aggfromlst.Contains(aggNameFromView))
                                    {
                                        flightlineAggregateInUse = aggfromlst;
                                        break;
                                    }
                                }

                                using (CREG reg = view.GetREG())
                                {
                                    // The bar title is the view's own TITLE entry. With an empty
                                    // title the bar sits lower, as no room is left for a title.
                                    reg.Get(_n("TITLE"), ref barTitle);
                                }
                            }

                            // topOfTitle is passed by reference and moved to the top of each bar,
                            // so the bars stack upward.
                            this.PlotSingleColorBar(map, baseOfBaseIsFull, flightlineAggregateInUse, barTitle, planWidth, leftOfPlan, ref topOfTitle);
                        }
                    }
                }
                
            }
            finally
            {
                if (null != map)
                {
                    emap.UnLock();
                }
            }
        }

        /// <summary>
        /// Draws one colour bar for an aggregate's colours into its own COLORBAR group in the base
        /// view, adds its title, and records the bar's settings as a Maker entry for the group. On
        /// return, barYBottom is the top of the drawn group, where the next bar starts.
        /// </summary>
        private void PlotSingleColorBar(CMAP map, CMVIEW baseView, string aggName, string title, double fullBarLength, double barXLeft, ref double barYBottom)
        {
            var colourBlack = CMVIEW.iColor(_n("K"));

            // The short group name is the text after the last backslash. A name without a
            // backslash gives an empty suffix.
            int ind = aggName.LastIndexOf('\\');
            String outName = String.Empty;
            if (ind != -1)
            {
                // For example, "Map\Data\Mag" gives the suffix "Mag".
                outName = aggName.Substring(ind + 1);
            }
            
            string groupName = String.Empty;
            CSTR.IGenGroupName(_n("COLORBAR"), outName, "", ref groupName);

            baseView.StartGroup(groupName, 1);

            String defaultMapFont = String.Empty;
            // the font name must not be empty
            if (CSYS.IiGlobal(_n("MONTAJ.DEFAULT_MAP_FONT"), ref defaultMapFont) == 1)
                defaultMapFont = _n("Arial");
            baseView.TextFont(defaultMapFont, 0, 0, 0);            
            baseView.TextColor(colourBlack);

            double defaultAnnotationSize = 2;
            baseView.TextSize(defaultAnnotationSize);
            baseView.LineColor(colourBlack);
            baseView.LineStyle(0, 0);
            // Line thickness is a tenth of the 2 mm annotation size, which is 0.2 mm.
            baseView.LineThick(defaultAnnotationSize / 10);

            double barFullHeight = fullBarLength;

            double colourShortHeight;
            int divisions = 1;
            bool annotationOnLeft = true;
            bool horizontalBar = false;
            int decimals = 1;
            double annotationSize = defaultAnnotationSize;
            int minimumGap = 3;

            double barXLower = barXLeft;
            double barYLower = barYBottom;
            bool hasSpaceForLinearUnits = false;
            bool isVerticalTag = true;
            bool equalIntervalDivisions = false;
            double barMinimumValue = -1e32;
            double barMaximumValue = -1e32;

            int titleLocation = 1; // Top
            string mainTitle = title;
            string subTitle = String.Empty;
            string subTitle2 = String.Empty;
            const int titleSize = 3;
            int subTitleSize = 2;

            // The bar is placed one bar width above the given base, plus 1.5 title sizes when
            // there is a title.
            barYLower += barHeight;
            // For example, with the 5 mm bar and a title, the bar starts 5 + 4.5 = 9.5 mm above
            // the given base.
            if (!String.IsNullOrEmpty(title))
            {
                // leave room for the title above the bar
                barYLower += (1.5 * titleSize);
            }

            using (CITR itr = CITR.CreateMap(map, aggName))
            {
                int octavesize = itr.iGetSize();
                // Each colour step gets an equal share of the full length. For example, a 60 mm
                // bar with 12 colours gives 5 mm per step.
                colourShortHeight = barFullHeight / octavesize;

                // The annotation text size is passed at half the annotation size, 1 mm.
                using (CREG regarray = Ixritra.GX.Map.ColourBar.LoadParametersIntoREG(annotationOnLeft, horizontalBar,
                                                                                      decimals, annotationSize / 2,
                                                                                      colourShortHeight, barHeight,
                                                                                      minimumGap, barXLower, barYLower,
                                                                                      hasSpaceForLinearUnits,
                                                                                      isVerticalTag, divisions,
                                                                                      equalIntervalDivisions,
                                                                                      barMinimumValue,
                                                                                      barMaximumValue))
                {
                    CMVU.ColorBarREG(baseView, itr, null, regarray);
                }
            }

            // Titles are drawn into the same group, so the group extent read at the end includes
            // them.
            Ixritra.GX.Map.ColourBar.PlotTitles(baseView, groupName, defaultMapFont, defaultAnnotationSize, titleLocation, mainTitle, subTitle, subTitle2, titleSize, subTitleSize);

            // store the colour bar settings with the group so it can be edited later
            using (CREG regparams = CREG.Create(128))
            {
                try
                {
                    string groupBar = _n("COLORBAR");
                    // The existing COLORBAR settings are saved and restored in finally, so writing
                    // this bar's values for the Maker entry does not change the user's colour bar
                    // defaults.
                    CSYS.GetREG(regparams, groupBar);
                    CSYS.SetInt(groupBar, _n("STYLE"), 0);
                    CSYS.SetInt(groupBar, _n("BAR_ORIENTATION"), horizontalBar ? 0 : 1);
                    CSYS.SetReal(groupBar, _n("HEIGHT"), colourShortHeight);
                    CSYS.SetReal(groupBar, _n("WIDTH"), barHeight);
                    CSYS.SetReal(groupBar, _n("MAXHEIGHT"), barFullHeight);

                    CSYS.SetReal(groupBar, _n("X"), barXLeft);
                    CSYS.SetReal(groupBar, _n("Y"), barYBottom);
                    CSYS.SetInt(groupBar, _n("TITLELOC"), titleLocation);
                    CSYS.SetInt(groupBar, _n("TITLE_SIZE"), titleSize);
                    CSYS.SetInt(groupBar, _n("SUBTITLE_SIZE"), subTitleSize);
                    CSYS.SetString(groupBar, _n("TITLE"), title);
                    CSYS.SetString(groupBar, _n("SUBTITLE"), subTitle);
                    CSYS.SetString(groupBar, _n("SUBTITLE2"), subTitle2);

                    CSYS.SetInt(groupBar, _n("DIVISIONS"), divisions);
                    CSYS.SetInt(groupBar, _n("LABEL_ORIENTATION"), isVerticalTag ? 0 : 1);
                    CSYS.SetReal(groupBar, _n("ANNSIZE"), annotationSize);
                    CSYS.SetInt(groupBar, _n("ANNOTATION_SIDE"), annotationOnLeft ? 0 : 1);
                    CSYS.SetInt(groupBar, _n("DECIMALS"), decimals);
                    CSYS.SetInt(groupBar, _n("MINIMUM_GAP"), minimumGap);

                    CSYS.SetInt(groupBar, _n("USE_CUSTOM_INTERVALS"), equalIntervalDivisions ? 1 : 0);
                    CSYS.SetString(groupBar, _n("FIXED_INTERVAL"), "*");
                    CSYS.SetString(groupBar, _n("FIXED_MINOR_INTERVAL"), "*");

                    CSYS.SetString(groupBar, _n("AGG"), aggName);
                    CSYS.SetString(groupBar, _n("AGG2"), "");

                    string groupMaker = string.Format(_("Colour bar for {0}..."), title);
                    baseView.Maker(0, 1, _n("colorbar"), 0, groupMaker, "COLORBAR;");
                }
                finally
                {
                    // The saved COLORBAR settings are restored even if Maker throws.
                    CSYS.SetREG(regparams);
                }
            }

            // recover the top of the colour bar, the next bar is plotted above it
            double x1Bar = 0;
            double y1Bar = 0;
            double x2Bar = 0;
            double y2Bar = 0;
            baseView.GetGroupExtent(groupName, ref x1Bar, ref y1Bar, ref x2Bar, ref y2Bar, 2);

            // The caller's base is moved to the top of this bar so the next bar stacks above it.
            barYBottom = y2Bar;
        }

        /// <summary>
        /// This fits the data range into a square of side planWidth, centred horizontally and
        /// hanging 7.5% of planWidth below the legend top. The longer axis fills the square and the
        /// other is centred inside it. yPlanBottom is the square's bottom edge.
        /// </summary>
        private static void GetBoundsInMM(double x1b, double x2b, double y2b, double xRange, double yRange, double planWidth, out double x1mm, out double x2mm, out double y1mm, out double y2mm, out double yPlanBottom)
        {
            // For example, take a 68 mm planWidth, ranges of 4400 by 1400, and a legend from x =
            // 300 to 380 with its top at 250. The border is 5.1 and the centre is (340, 210.9). X
            // runs from 306 to 374, Y from about 200.1 to 221.7, and yPlanBottom is 176.9.
            double bigBorder = (0.075) * planWidth;
            double maxUnscaledRange = Math.Max(xRange, yRange);
            double scalingFactor = planWidth / maxUnscaledRange;
            // this leaves us with a square box of side planWidth, centred horizontally

            double xcenter = .5 * (x1b + x2b);
            double ycenter = (y2b - bigBorder - .5 * planWidth);

            x1mm = xcenter - .5 * xRange * scalingFactor;
            x2mm = xcenter + .5 * xRange * scalingFactor;

            y1mm = ycenter - .5 * yRange * scalingFactor;
            y2mm = ycenter + .5 * yRange * scalingFactor;

            yPlanBottom = ycenter - .5 * maxUnscaledRange * scalingFactor;
        }

        /// <summary>
        /// Returns the highest top edge in mm among Titles, Scale_Bar and every COLORBAR group in
        /// the view, never lower than the title box height.
        /// </summary>
        private double GetTopOfLegendAnnotations(CMVIEW view)
        {
            // The starting value is the title box height turned from cm to mm. SetTitleLocations
            // must have run first, or the initial value of 4 is used.
            double y = 10 * this.titleBoxHeight;
            this.GetTopOfGroupOrCurrentLocation(view, _n("Titles"), ref y, 2);
            this.GetTopOfGroupOrCurrentLocation(view, _n("Scale_Bar"), ref y, 2);

            using (CLST lst = CLST.Create(128))
            {
                view.iListGroups(lst, 0);
                int total = lst.iSize();
                for (int pos = 0; pos < total; pos++)
                {
                    string group = String.Empty;
                    lst.GtItem(0, pos, ref group);
                    // The name is upper-cased before the test, so COLORBAR groups are found
                    // whatever their case.
                    if(group.ToUpper().Contains(_n("COLORBAR")) )
                    {
                        this.GetTopOfGroupOrCurrentLocation( view, group, ref y, 2);
                    }
                }
             }
            return y;
        }

        // the value passed in is kept unless the group exists and reaches higher
        private void GetTopOfGroupOrCurrentLocation(CMVIEW view, string groupName, ref double y, int unit = 2)
        {
	        if( view.iExistGroup( groupName ) == 1 )
	        {
                double x1mm = 0;
                double y1mm = 0;
                double x2mm = 0;
                double y2mm = 0;

				view.GetGroupExtent(groupName, ref x1mm, ref y1mm, ref x2mm, ref y2mm, unit);
				y = Math.Max(y, y2mm);
	        }
        }
        #endregion

        /// <summary>
        /// This samples the top edge of the section at y2 and converts it to plan coordinates, or
        /// to WGS84 when isGeographic is set. Orientation 6 gets 250 points so curved traces follow
        /// their shape; others get 2. It assumes x2 differs from x1 only for spacing, with points 0
        /// and 1 being the ends in the 2-point case.
        /// </summary>
        private void GetSectionTopTrace(CIPJ ipj, double x1, double x2, double y2, CVV xVV, CVV yVV, bool isGeographic = false)
        {
            using (CIPJ fromCIPJ = CIPJ.Create())
            {
                ipj.Copy(fromCIPJ);
                // With the orientation cleared, the target is the plain plan projection, so the
                // transform maps section coordinates to ground coordinates.
                fromCIPJ.ClearOrientation(); // now xy are in meters

                if (isGeographic) fromCIPJ.MakeWGS84();

                // create the projection transform from the section to plan coordinates
                using (CPJ goUp = CPJ.CreateIPJ(ipj, fromCIPJ))
                {
                    // For example, from x = 0 to 1000, 2 points give a span of 1000, and 250
                    // points give about 4.016.
                    int pointsAggregate = ipj.iGetOrientation() == 6 ? 250 : 2;
                    xVV.SetLen(pointsAggregate);
                    yVV.SetLen(pointsAggregate);
                    double span = (x2 - x1) / (pointsAggregate - 1);
                    for (int iPos = 0; iPos < pointsAggregate; iPos++)
                    {
                        double x = x1 + iPos * span;
                        double y = y2;
                        double z = 0;
                        // ConvertXYZ transforms the values in place, and the results are written
                        // straight into the vectors.
                        goUp.ConvertXYZ(ref x, ref y, ref z);
                        xVV.SetReal(iPos, x);
                        yVV.SetReal(iPos, y);
                    }
                }
            }
        }

        private void SetVerticalExaggeration(double v)
        {
            // A ratio of 5 prints as "Vertical Exaggeration: 5". string.Format uses the current
            // culture for the number.
            string s = string.Format(_n("Vertical Exaggeration: {0}"), v);
            SetMapplotString("VERT_EXAG_TEXT", s);
            // The offset is in cm and sits just above the title box, so it depends on
            // SetTitleLocations running first.
            SetMapplotReal("VERT_EXAG_OFFSET", titleBoxHeight + 0.5);
        }

        /// <summary>
        /// Heights are in cm. Each line takes its text size, and multi-line blocks get half a line
        /// of extra spacing between lines. For example, 2 title lines at 3 mm give 0.6 + 0.15 =
        /// 0.75 cm.
        /// </summary>
        private void SetTitleLocations()
        {
            // Lines of an empty box is zero, so an empty title gives zero height and is left out
            // of the box.
            double titleHeight = (this.titleText.Lines.GetLength(0) * this.titleTextSize.dGetValue()) / 10.0;
            if( titleHeight > 0 && this.titleText.Lines.GetLength(0) > 1)
                titleHeight += (this.titleText.Lines.GetLength(0) - 1 ) *.5*this.titleTextSize.dGetValue() / 10.0;

            double subtitleHeight = (this.subtitleText.Lines.GetLength(0) * this.subtitleTextSize.dGetValue()) / 10.0;
            if (subtitleHeight > 0 && this.subtitleText.Lines.GetLength(0) > 1)
                subtitleHeight += (this.subtitleText.Lines.GetLength(0) - 1) * .5*this.subtitleTextSize.dGetValue() / 10.0;

            // Padding is at least 0.25 cm, or 1.5 times the larger text size present; 3 mm title
            // text gives 0.45 cm.
            double padding = .25;
            if (titleHeight > 0)
                padding = Math.Max(padding, 1.5 * this.titleTextSize.dGetValue() / 10.0);
            if (subtitleHeight > 0)
                padding = Math.Max(padding, 1.5 * this.subtitleTextSize.dGetValue() / 10.0);

            // This also sets the field that the vertical exaggeration offset and legend top are
            // based on, so it must run before them.
            titleBoxHeight = 0;
            if (titleHeight > 0)
            {
                if (subtitleHeight > 0)
                {
                    // For example, a 0.75 cm title and a 0.2 cm subtitle with 0.45 cm padding give
                    // a box of 0.45 + 0.75 + 0.45 + 0.2 + 0.45 = 2.3 cm.
                    titleBoxHeight = padding + titleHeight + padding + subtitleHeight + padding;
                }
                else
                {
                    titleBoxHeight = padding + titleHeight + padding;
                }
            }
            else if (subtitleHeight > 0)
            {
                titleBoxHeight = padding + subtitleHeight + padding;
            }

            double halfHeight = titleBoxHeight / 2.0;
            double totalTextHeight = 0;
            
            // Both offsets start as "0", so a missing title or subtitle still has a defined
            // offset.
            SetMapplotString("TITLE_OFFSET", "0");
            SetMapplotString("SUBTITLE_OFFSET", "0");            

            // Offsets are measured from the box bottom. The subtitle goes below the title, and the
            // text block is centred vertically in the box.
            double offset = halfHeight;
            if (titleHeight > 0)
            {
                if (subtitleHeight > 0)
                {
                    totalTextHeight = titleHeight + padding + subtitleHeight;
                    // For the 2.3 cm box: half is 1.15 and the text block is 1.4, so the subtitle
                    // offset is 0.45 and the title offset 0.45 + 0.2 + 0.45 = 1.1.
                    offset -= totalTextHeight / 2;
                    SetMapplotReal("SUBTITLE_OFFSET", offset);
                    offset += subtitleHeight + padding;
                }
                else
                {
                    totalTextHeight = titleHeight;
                    offset -= titleHeight / 2;
                }
                SetMapplotReal("TITLE_OFFSET", offset);
            }
            else if (subtitleHeight > 0)
            {
                totalTextHeight = subtitleHeight;
                offset -= totalTextHeight / 2;
                SetMapplotReal("SUBTITLE_OFFSET", offset);
            }

            // The box is never left smaller than its text block.
            if (totalTextHeight > titleBoxHeight)
            {
                titleBoxHeight = totalTextHeight + padding;
            }

            SetMapplotReal("TITLE_BOX_HEIGHT", titleBoxHeight);
            // The scale bar is placed 2 cm above the title box.
            SetMapplotReal("SCALE_BAR_OFFSET", titleBoxHeight + 2);

            #region title text
            string txt = this.titleText.Text;
            // The text is escaped so the control file substitution does not misread characters in
            // it, including the newlines that multiline text allows.
            CSTR.Escape(ref txt, 0);
            SetMapplotString("TITLE_TEXT", txt);

            txt = this.subtitleText.Text;
            CSTR.Escape(ref txt, 0);
            SetMapplotString("SUBTITLE_TEXT", txt);
            #endregion

            SetMapplotReal("TITLE_TEXT_SIZE", titleTextSize.dGetValue() / 10.0);
            SetMapplotReal("SUBTITLE_TEXT_SIZE", subtitleTextSize.dGetValue() / 10.0);
        }

        /// <summary>
        /// This copies the master file line by line with tabs stripped and SECTIONSURROUND values
        /// substituted. The whole output is rewritten on every call.
        /// </summary>
        private void WriteMapplotControlFile(string conFile, string mapplotFile)
        {
            using (CRA rConFile = CRA.Create(conFile))
            using (CWA wMapplotFile = CWA.Create(mapplotFile, 0))
            {
                int length = (int)rConFile.iLen();
                for (int i = 0; i < length; i++)
                {
                    string sLine = String.Empty;
                    rConFile.IiGets(ref sLine);
                    // Tabs are removed before substitution, so indentation in the master file does
                    // not reach the output.
                    sLine = sLine.Replace("\t", "");
                    // replace the $ parameters with the settings of the mapplot group
                    CSYS.IReplaceString(sLine, ref sLine, MAPPLOT_GROUP);
                    wMapplotFile.Puts(sLine);
                    wMapplotFile.NewLine();
                }
            }
        }

        private void SetMapplotString(string parameter, string value)
        {
            CSYS.SetString(MAPPLOT_GROUP, parameter, value);
        }

        private void SetMapplotInt(string parameter, int value)
        {
            // The dummy int is written as an empty string, so the plotter sees an unset value
            // rather than the dummy.
            if (value == -2147483647)
            {
                CSYS.SetString(MAPPLOT_GROUP, parameter, String.Empty);
                return;
            }
            CSYS.SetInt(MAPPLOT_GROUP, parameter, value);
        }
        
        private void SetMapplotReal(string parameter, double value)
        {
            // The real dummy -1e32 is written as empty, for the same reason as in SetMapplotInt.
            if (value == -1e32)
            {
                CSYS.SetString(MAPPLOT_GROUP, parameter, String.Empty);
                return;
            }
            CSYS.SetReal(MAPPLOT_GROUP, parameter, value);
        }

        private void SetMapplotLineThickness(string parameter, double value)
        {
            // An unset thickness is written empty. Otherwise, for example, 0.15 mm becomes 150.
            if (value == -1e32)
            {
                CSYS.SetString(MAPPLOT_GROUP, parameter, String.Empty);
                return;
            }
            // The thickness is entered in mm and written multiplied by 1000.
            CSYS.SetReal(MAPPLOT_GROUP, parameter, 1000 * value);
        }

        private void SetMapplotColour(string parameter, string value)
        {
            // The colour is written in lower case.
            CSYS.SetString(MAPPLOT_GROUP, parameter, value.ToLower());
        }

        /// <summary>
        /// This fills the scale, and in interactive runs the settings stored in the view, from the
        /// first listed map with a section view. It does nothing if the file is missing or has no
        /// section view.
        /// </summary>
        private void LoadFirstSelectedMapIntoDialog()
        {
            if (String.IsNullOrEmpty(this.sectionMap.strFilePath()))
                return;
            string curMap_file = String.Empty;
            CSTR.IGetMFile(this.sectionMap.strFilePath(), ref curMap_file, 0);
            // Only the first name in the list is used; later maps never fill the dialog.
            if (CSYS.iFileExist(curMap_file) == 0)
                return;

            CEMAP emap = null;
            CMAP map = null;
            try
            {
                emap = CEMAP.Load(curMap_file);
                map = emap.Lock();

                string viewName;
                GetSectionViewName(map, out viewName);
                if (String.IsNullOrEmpty(viewName))
                {
                    // give up
                    return;
                }

                // The map's own scale replaces the dialog's. The file-change handler clears the
                // scale first, so this value is what shows.
                this.MapScaleControl.SetValue(map.rGetMapScale());

                if (CSYS.iInteractive() == 1)
                    this.SetControlsFromREG(map, viewName);
            }
            finally
            {
                DisposeMap(emap, map);
            }
        }

        /// <summary>
        /// This is true when any listed, existing map holds two or more section views. Missing
        /// files are skipped.
        /// </summary>
        private bool IsThereAnyStackedMap()
        {
            if (String.IsNullOrEmpty(this.sectionMap.strFilePath()))
                return false;

            int totalMapCount = CSTR.iCountTokens(this.sectionMap.strFilePath(), "|");

            for (int cur_map = 0; cur_map < totalMapCount; cur_map++)
            {
                string curMap_file = String.Empty;
                CSTR.IGetMFile(this.sectionMap.strFilePath(), ref curMap_file, cur_map);
                if (CSYS.iFileExist(curMap_file) == 0)
                    continue;

                CEMAP emap = null;
                CMAP map = null;
                try
                {
                    // Each map is loaded and locked only to count its section views, and is
                    // released in finally, including on the early return.
                    emap = CEMAP.Load(curMap_file);
                    map = emap.Lock();

                    if( 1 < GetSectionViewNames(map, String.Empty).Count)
                        return true;
                }
                finally
                {
                    DisposeMap(emap, map);
                }
            }

            return false;
        }

        /// <summary>
        /// Loaded maps are unlocked and made current again. Only a map opened directly, with no
        /// emap, is disposed.
        /// </summary>
        private void DisposeMap(CEMAP emap, CMAP map)
        {
            // The lock test lets this run safely after a Lock that failed or never ran.
            if (null != emap && emap.iIsLocked() == 1)
                emap.UnLock();

            // Each released map is made current in turn, so after a multi-map run the last one
            // processed is current.
            if (null != emap)
                emap.MakeCurrent();

            if (null == emap && null != map)
                map.Dispose();
        }

        /// <summary>
        /// This gives a tick step of 1, 0.5 or 0.2 times the order of magnitude of the range. For
        /// example, a range of 3700 gives magnitude 1000, fraction 0.37 and a step of 500. A zero
        /// range returns 0.
        /// </summary>
        public static double NicerScale(double dMinVal, double dMaxVal)
        {
            double range = dMaxVal - dMinVal;
            if (range == 0)
                return 0;

            double power = Math.Floor(Math.Log10(range));
            double magnitude = Math.Pow(10, power);
            double fraction = range / magnitude / 10;
            // For example, a range of 150 gives magnitude 100 and fraction 0.15, so the step is
            // 0.2 times 100 = 20.
            if (fraction > 0.5)
                fraction = 1;
            else if (fraction > 0.2)
                fraction = 0.5;
            else
                fraction = 0.2;
            return magnitude * fraction;
        }

        #region events and handlers
        #region OK
        private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
                // A failed validation keeps the dialog open.
                if (!base.bValidateDialog())
                {
                    // None stops the dialog from closing, because the button's own DialogResult is
                    // OK.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // sync the INI changes
                this.ini.SyncDiskToMatchCurrentControls();
                
                this.SaveTitleStringsToSYS();

			}
			catch(Exception ex)
			{
                // An exception with no message is not shown, but it still keeps the dialog open.
                if (ex.Message.Length > 0)
				    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
                // This clears the error the exception left pending.
                CSYS.iClearErrAP(); // without this it may pop up later on when another exception occurs because of file states
                this.DialogResult = DialogResult.None;
			}
		}
        #endregion

        #endregion        
        
        #endregion
    }
}
