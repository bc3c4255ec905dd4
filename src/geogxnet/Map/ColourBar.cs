/*
 * Builds a colour legend for the current map as its own group on the *Base view, with optional
 * titles drawn above or below it. Run calls InitializeForm, which moves old COLORBAR keys to their
 * current names, runs sclmap, and briefly locks the map to list the colour-symbol groups and AGG
 * layers. It then loads every control from the COLORBAR ini group. If the session is interactive
 * the dialog is shown next, and Execute runs after OK or straight away otherwise. Execute
 * validates again, locks the map and keeps it locked, draws the bar from a REG built by
 * LoadParametersIntoREG, then draws titles with PlotTitles. It finally writes the group's extent
 * and name back to COLORBAR. The emap and map fields carry the lock state between these steps and
 * Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Map
{
    /// <summary>
    /// This dialog builds a colour legend as a named group on the current map. Its settings are
    /// stored in the COLORBAR ini group.
    /// </summary>
    public class ColourBar : BaseForm
    {
        /// <summary>
        /// Set from CEMAP.Current in InitializeForm and used for every lock, unlock, window change
        /// and point pick.
        /// </summary>
        private CEMAP emap;
        /// <summary>
        /// Not null only while the map is locked. Dispose reads this to decide whether an unlock is
        /// still owed, so every code path that unlocks must also clear it.
        /// </summary>
        private CMAP map;
        /// <summary>
        /// Set only by RunHorizontal before Run. InitializeForm reads it after the ini values are
        /// loaded.
        /// </summary>
        private bool initAsHorizontal;

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private AdvancedButtonControl advancedButtonControl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage sizeTab;
        private Ixritra.GX.Controls.EditIntControl decimals;
        private Ixritra.GX.Controls.LabelControl maximumHeightLabel;
        private Ixritra.GX.Controls.EditRealControl maximumHeight;
        private Ixritra.GX.Controls.LabelControl minimumGapLabel;
        private Ixritra.GX.Controls.EditRealControl minimumGap;
        private Ixritra.GX.Controls.LabelControl cellHeightLabel;
        private Ixritra.GX.Controls.EditRealControl cellHeight;
        private Ixritra.GX.Controls.LabelControl barWidthLabel;
        private Ixritra.GX.Controls.EditRealControl barWidth;
        private Ixritra.GX.Controls.LabelControl decimalsLabel;
        private Ixritra.GX.Controls.LabelControl labelTextSizeLabel;
        private Ixritra.GX.Controls.EditRealControl labelTextSize;
        private Ixritra.GX.Controls.LabelControl subtitleTextSizeLabel;
        private Ixritra.GX.Controls.EditRealControl subTitleTextSize;
        /// <summary>
        /// Despite its name, this label is the buddy of titleTextSize.
        /// </summary>
        private Ixritra.GX.Controls.LabelControl inclinationLabel;
        private Ixritra.GX.Controls.EditRealControl titleTextSize;
        private System.Windows.Forms.TabPage annotationsTab;
        private Ixritra.GX.Controls.CheckBoxControl postEndValues;
        private Ixritra.GX.Controls.LabelControl intervalLevel2Label;
        private Ixritra.GX.Controls.EditRealControl intervalLevel2;
        private Ixritra.GX.Controls.LabelControl intervalLevel1Label;
        private Ixritra.GX.Controls.EditRealControl intervalLevel1;
        private System.Windows.Forms.Panel panel4;
        private Ixritra.GX.Controls.RadioButtonControl customInterval;
        private Ixritra.GX.Controls.RadioButtonControl atColourBreak;
        private Ixritra.GX.Controls.LabelControl locationLabel;
        private System.Windows.Forms.Panel panel3;
        private Ixritra.GX.Controls.RadioButtonControl rightBelow;
        private Ixritra.GX.Controls.RadioButtonControl leftAbove;
        private Ixritra.GX.Controls.LabelControl annotateLabel;
        private System.Windows.Forms.Panel panel2;
        private Ixritra.GX.Controls.RadioButtonControl labelVertical;
        private Ixritra.GX.Controls.RadioButtonControl labelHorizontal;
        private Ixritra.GX.Controls.LabelControl labelOrientationLabel;
        private System.Windows.Forms.Panel panel1;
        private Ixritra.GX.Controls.RadioButtonControl divisionTics;
        private Ixritra.GX.Controls.RadioButtonControl divisionLines;
        private Ixritra.GX.Controls.LabelControl divisionStyleLabel;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        private Ixritra.GX.Controls.EditStringControl subTitle;
        private Ixritra.GX.Controls.EditStringControl title;
        private Ixritra.GX.Controls.LabelControl subTitleLabel;
        private Ixritra.GX.Controls.LabelControl titleLabel;
        private Ixritra.GX.Controls.GroupBoxControl groupBoxControl2;
        private Ixritra.GX.Controls.ButtonControl locateButton;
        private Ixritra.GX.Controls.LabelControl barOrientationLabel;
        private Ixritra.GX.Controls.RadioButtonControl barHorizontal;
        private Ixritra.GX.Controls.LabelControl yLocationlabel;
        private Ixritra.GX.Controls.EditRealControl yLocation;
        private Ixritra.GX.Controls.RadioButtonControl barVertical;
        private Ixritra.GX.Controls.LabelControl xLocationLabel;
        private Ixritra.GX.Controls.EditRealControl xLocation;
        private Ixritra.GX.Controls.EditStringControl subTitle2;
        private Ixritra.GX.Controls.LabelControl subTItle2Label;
        /// <summary>
        /// Binds each control to a COLORBAR key through the parameter tables built in
        /// InitializeComponent. RefreshControls reads the keys into the controls, and
        /// SyncDiskToMatchCurrentControls writes them back.
        /// </summary>
        private INI ini;
        private Ixritra.GX.Controls.LabelControl titleLocationLabel;
        private Ixritra.GX.Controls.ComboBoxControl titleLocation;
        /// <summary>
        /// EnumValue 0. Together with divisionLines (1) and divisionTics (2), it gives the
        /// DIVISION_STYLE value passed to the bar.
        /// </summary>
        private Ixritra.GX.Controls.RadioButtonControl divisionNone;
        /// <summary>
        /// Optional second layer. Its list starts with an empty entry and also holds the "_s"
        /// layers that the first list leaves out.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl dataLayer2;
        /// <summary>
        /// Required layer that the bar is drawn from. Its selected name also supplies the group
        /// name in Execute.
        /// </summary>
        private Ixritra.GX.Controls.ComboBoxControl dataLayer1;
        private Ixritra.GX.Controls.LabelControl dataLayer2Label;
        private Ixritra.GX.Controls.LabelControl dataLayer1Label;

        /// <summary>
        /// This brings the main application window to the front when picking a location on the map.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(System.IntPtr hWnd, bool fAltTab);
        
        /// <summary>
        /// Neither constructor touches the map. All map work waits for InitializeForm, which Run
        /// calls.
        /// </summary>
        public ColourBar() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the handle straight to the base form. The setup below is the same as in the
        /// parameterless constructor.
        /// </summary>
        public ColourBar(System.IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The map is unlocked here only when map is still set and components exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();

                    // Unlock the map here if it is still locked.
                    if (this.map != null)
                    {
                        // Reached after Execute, which leaves the map locked and map set.
                        this.emap.UnLock();
                    }
                }
            }
            base.Dispose(disposing);
        }

        protected override void InitializeForm()
        {
            base.InitializeForm();

            // Translation runs while the form may still grow, before AddAGGsToLists fills the
            // combo boxes.
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();

            // Must come before ini.RefreshControls so that values from the old keys are already
            // under the new key names when the controls are loaded.
            EnsureBackwardCompatibilityWithOldColorBarGXs();

            // A result of -1 from sclmap cancels the whole run before the map is touched.
            int retVal = CSYS.iRunGX("sclmap");
            if (retVal == -1)
            {
                // don't clear, return COK, pretend nothing happened - just return.
                CSYS.Cancel();
            }
            // The map is locked only while its groups are read. map is cleared afterwards so that
            // Dispose does not unlock it a second time; Execute locks it again and keeps it set.
            this.emap = CEMAP.Current();
            this.map = emap.Lock();

            // The lists must be filled before RefreshControls, so that a stored AGG or AGG2 name
            // can match an existing item.
            this.AddAGGsToLists();

            this.emap.UnLock();
            this.map = null;

            EndGrowFormDuringTranslation();

            // Loads all bound controls from COLORBAR, using each parameter's default where a key
            // is unset.
            ini.RefreshControls();

            // This is set after RefreshControls so that RunHorizontal overrides the stored bar
            // orientation.
            if (this.initAsHorizontal)
            {
                // Checking barHorizontal unchecks barVertical, which raises
                // barVertical_CheckedChanged and relabels the fields.
                this.barHorizontal.Checked = true;
            }
            // The title location choices depend on the orientation, so the list is rebuilt first
            // and the stored value is then reapplied from the ini.
            this.InitTitleLocationsForBarOrientation();
            // Only this one control is refreshed again, because clearing its items in the previous
            // call removed the value loaded earlier.
            this.ini.RefreshControl(this.titleLocation);

            this.InitLabelsForAnnotationOrientation();

            // The state of customInterval comes from USE_CUSTOM_INTERVALS, so the interval fields
            // are enabled only after it has been loaded.
            EnableDisableIntervalsBasedOnSelection();
        }

        // This method exists solely to fix backward compatibility issues with older versions of the colour bar GX.
        private static void EnsureBackwardCompatibilityWithOldColorBarGXs()
        {
            // "STYLE" was entered interactively instead of through .INI in the old version of the GX, so some 
            // MON_ files may have been saved with strings such as "Post Min/Max" instead of "1".
            string colourBarStyle = string.Empty;
            // The value read here may be text from an old run rather than a digit.
            CSYS.GtString("COLORBAR", "STYLE", ref colourBarStyle);
            // A stored "Post Min/Max" is mapped to "1" and any other value except "1" to "0", so
            // STYLE always holds a digit for the post-end-values checkbox.
            if (colourBarStyle.Equals(TranslateForm._n("Post Min/Max"), StringComparison.InvariantCultureIgnoreCase))
            {
                CSYS.SetString("COLORBAR", "STYLE", "1");
            }
            else if (!colourBarStyle.Equals("1"))
            {
                CSYS.SetString("COLORBAR", "STYLE", "0");
            }
            
            // NUMBERLOC
            const int intNull = -2147483647;
            // intNull marks an unset key here. A set NUMBERLOC is copied to ANNOTATION_SIDE.
            int numberLoc = CSYS.iGetInt("COLORBAR", "NUMBERLOC");
            if (numberLoc != intNull)
            {
                // The old key is then reset to the unset marker, so later runs skip this copy and
                // do not overwrite a newer ANNOTATION_SIDE.
                CSYS.SetInt("COLORBAR", "ANNOTATION_SIDE", numberLoc);
                CSYS.SetInt("COLORBAR", "NUMBERLOC", intNull);
            }

            // ORIENT
            int labelOrientation = CSYS.iGetInt("COLORBAR", "ORIENT");
            // Same move as for NUMBERLOC: ORIENT goes to LABEL_ORIENTATION once, then ORIENT is
            // marked unset.
            if (labelOrientation != intNull)
            {
                CSYS.SetInt("COLORBAR", "LABEL_ORIENTATION", labelOrientation);
                CSYS.SetInt("COLORBAR", "ORIENT", intNull);
            }
        }

        /// <summary>
        /// Fills dataLayer1 and dataLayer2 from the locked map. It needs map to be set, and both
        /// temporary lists are disposed in the finally block even if a call fails.
        /// </summary>
        private void AddAGGsToLists()
        {
            CLST dataLayerList = null,
                aggList = null;

            try
            {
                // Each list is created with room for 4096 entries.
                dataLayerList = CLST.Create(4096);
                aggList = CLST.Create(4096);

                this.map.GroupList(dataLayerList);
                // The loop below goes from the end down to zero, so that DelItem(i) never shifts
                // an entry that has not been checked yet.
                int size = dataLayerList.iSize();

                // remove all non color symbol entries
                for (int i = size - 1; i >= 0; i--)
                {
                    string item = string.Empty;
                    dataLayerList.GtItem(0, i, ref item);
                    // Finds the first backslash, searching from position 0.
                    int k = CSTR.iStrStr(item, TranslateForm._n("\\"), 0);
                    if (k != -1)
                    {
                        // Only the part after the first backslash is tested for the CSYMB prefix.
                        CSTR.ISubstr(ref item, item, k + 1, CSTR.iStrlen(item) - k - 1); // strip off path
                    }
                    // For example, "View\CSYMB_Cu" is kept and "View\Grid" is deleted.
                    if (CSTR.iStrncmp(item, TranslateForm._n("CSYMB"), 5, 0) != 0)
                    {
                        dataLayerList.DelItem(i);
                    }
                }

                // The 1 asks for all AGG layers. These are merged with the colour symbol groups
                // and then sorted A to Z.
                this.map.AGGList(aggList, 1); // 1: all
                dataLayerList.Append(aggList);
                dataLayerList.Sort(0, 0); // X string, A-Z

                // The leading empty entry lets the user pick no second layer. Execute then creates
                // no second iterator.
                this.dataLayer2.AddItem("");

                string currentItem = string.Empty;
                string previousItem = string.Empty;
                // Read again because entries were deleted and the AGG list was appended.
                size = dataLayerList.iSize();
                // The first entry is never skipped, so it always goes into both lists.
                for (int i = 0; i < size; i++)
                {
                    dataLayerList.GtItem(0, i, ref currentItem);
                    this.dataLayer2.AddItem(currentItem);

                    // An item ending in "_s" that starts with the previous item's name is left out
                    // of the first list but kept in the second. For example, "Grid_s" after "Grid"
                    // goes only to dataLayer2.
                    if (size > 1 && i > 0)
                    {
                        // Only the entry just before this one is compared, so the skip works only
                        // when the sort puts "X_s" right after "X".
                        dataLayerList.GtItem(0, i - 1, ref previousItem);
                        if (currentItem.EndsWith(TranslateForm._n("_s"), StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (currentItem.StartsWith(previousItem, StringComparison.InvariantCultureIgnoreCase))
                            {
                                continue;
                            }
                        }
                    }
                    this.dataLayer1.AddItem(currentItem);
                }

                // A single candidate is selected at once so that the required first layer does not
                // start empty.
                if (this.dataLayer1.Items.Count == 1)
                {
                    // With two or more candidates, the choice is left to the ini value or the
                    // user. Required on dataLayer1 makes validation fail while it is empty.
                    this.dataLayer1.SelectedIndex = 0;
                }
            }
            finally
            {
                if (dataLayerList != null) dataLayerList.Dispose();
                if (aggList != null) aggList.Dispose();
            }
        }

        /// <summary>
        /// Base validation checks each control's own limits and Required flag. The interval ratio
        /// is checked only when that passes. strINIError gathers messages for the non-interactive
        /// path.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bValidated = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValidated = false;
            }

            if (bValidated)
            {
                // dGetValue returns rDUMMY for an empty field. That value skips the ratio check
                // below.
                double one = this.intervalLevel1.dGetValue();
                double two = this.intervalLevel2.dGetValue();
                if (one != Unknowns.rDUMMY && two != Unknowns.rDUMMY)
                {
                    // The ratio must come out exactly 10, 5, 4 or 2. For example, 10 and 2 give 5
                    // and pass, while 10 and 3 give about 3.33 and fail. The check only runs when
                    // both intervals hold a value.
                    double retio = one / two;
                    if (retio != 10.0 && retio != 5.0 && retio != 4.0 && retio != 2.0)
                    {
                        bValidated = false;
                        string strMessage = this._("Interval 2 must be 1/2, 1/4, 1/5 or 1/10 of Interval 1");
                        if (bUseErrorProvider)
                        {
                            // Shown beside intervalLevel2 only when the dialog is on screen.
                            // Execute passes false here.
                            ControlErrorProvider.SetError(this.intervalLevel2, strMessage);
                        }
                        // The message is appended to any text already in strINIError, never put in
                        // its place.
                        strINIError += this.intervalLevel2.FormatINIErrorString(strMessage);
                    }
                }
            }
            return bValidated;
        }

        [CGXAttribute("")]
        public void RunHorizontal()
        {
            // Must be set before Run, because InitializeForm reads it.
            this.initAsHorizontal = true;
            Run();
        }

        [CGXAttribute("")]
        public void Run()
        {
            // The result starts as OK so that a non-interactive run goes straight to Execute using
            // the stored values.
            var rc = DialogResult.OK;

            try
            {
                // InitializeForm runs in both modes, so the stored values are loaded even when no
                // dialog appears.
                InitializeForm();

                // A zero result means a scripted run. rc then stays OK and no dialog is shown.
                if (CSYS.iInteractive() != 0)
                {
                    // display the dialog
                    rc = this.ShowDialog();
                }
            }
            catch (ApplicationException appEx)
            {
                // An application exception with a message aborts with that message;
                // one without a message cancels the dialog.
                if (appEx.Message.Length > 0)
                {
                    // Any ApplicationException raised by InitializeForm or ShowDialog ends up
                    // here.
                    CSYS.Abort(appEx.Message);
                }
                else
                {
                    rc = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // Any other exception aborts with its message wrapped by CreateGXFailureMessage.
                CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
            }

            // Cancel from the dialog, or an ApplicationException with an empty message, skips the
            // drawing entirely.
            if (rc == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // An exception with an empty message ends the run without an abort message.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            // Collects messages from bValidateDialog. They become the abort text if validation
            // fails.
            string outMsg = string.Empty;
            // Validation runs again here because a non-interactive run never shows the dialog.
            if (!this.bValidateDialog(ref outMsg, false))
            {
                CSYS.Abort(outMsg);
            }

            // Declared outside the try block so that the finally block can dispose whatever was
            // created before a failure.
            var view = (CMVIEW)null;
            var itr1 = (CITR)null;
            var itr2 = (CITR)null;

            // necessary colour value of black as integer to create legend annotations with text base lines.
            int textBaseLineColour = CMVIEW.iColor(TranslateForm._n("K"));

            // Read once here. This local hides the barVertical control field for the rest of the
            // method.
            bool barVertical = this.barVertical.Checked;

            try
            {
                // Locks the map again. map stays set after this method, so Dispose performs the
                // matching unlock.
                this.map = emap.Lock();

                // Create CMVIEW class and sets up MVIEW CMD file
                view = CMVIEW.Create(map, TranslateForm._n("*Base"), 2);

                // get AGGs
                string dataLayer1 = this.dataLayer1.strGetValue();
                // An empty string here means no second layer.
                string dataLayer2 = this.dataLayer2.strGetValue();

                // Make a group name
                int iPos = dataLayer1.LastIndexOf('\\');
                // Stays empty when the layer name has no backslash.
                string dataLayerOnly = string.Empty;
                if (iPos != -1)
                {
                    // For example, "View\CSYMB_Cu" gives "CSYMB_Cu".
                    dataLayerOnly = dataLayer1.Substring(iPos + 1); // group name without path
                }
                string actualGroup = string.Empty;
                // The generated name is returned through actualGroup. Every later call uses that
                // name, not the input.
                CSTR.IGenGroupName(TranslateForm._n("COLORBAR"), dataLayerOnly, "", ref actualGroup);

                // Start the group
                view.StartGroup(actualGroup, 1); // 1: set group

                // Marks the group with the colorbar tag and the "COLORBAR;" string.
                view.Maker(0, 1, TranslateForm._n("colorbar"), 0, _("Color bar..."), "COLORBAR;"); // Identify as COLORBAR

                // Set the title format
                string font = string.Empty;
                // A return of 1 means the global font is not set, so Arial is used instead.
                if (CSYS.IiGlobal(TranslateForm._n("MONTAJ.DEFAULT_MAP_FONT"), ref font) == 1)
                {
                    // Arial is used only when the global default map font is not set.
                    font = TranslateForm._n("Arial");
                }
                // Sets the font for the bar's annotations. PlotTitles sets its own style later.
                view.TextFont(font, 0, 0, 0); // regular

                // set colour black
                view.TextColor(textBaseLineColour);

                // Used for label text size, line thickness and, halved, the annotation offset.
                double rAnn = this.labelTextSize.dGetValue();
                // An unset label size falls back to 2 mm. Line thickness follows it, so 2 gives
                // 0.2.
                if (rAnn == Unknowns.rDUMMY)
                {
                    rAnn = 2.0;
                }
                // The default of 2 mm also gives a 1 mm offset in the LoadParametersIntoREG call
                // below.
                view.TextSize(rAnn);

                // Set pattern for borders
                view.LineColor(textBaseLineColour); // colour black
                // Divisions and borders are drawn solid and black, the same colour as the text.
                view.LineStyle(0, 0); // solid style
                // For example, 2 mm text gives 0.2 mm lines.
                view.LineThick(rAnn / 10.0); // make lines proportional to font

                // itr is assumed to be in Z order and from 0 ... n-1 lowest to highest
                itr1 = CITR.CreateMap(this.map, dataLayer1);
                // The second layer is optional. itr2 stays null when none is chosen.
                if (!string.IsNullOrEmpty(dataLayer2))
                {
                    // Created only when a second layer is named. ColorBarREG receives null
                    // otherwise.
                    itr2 = CITR.CreateMap(this.map, dataLayer2);
                }

                // get maxheight
                double cellheight = this.cellHeight.dGetValue();
                // rDUMMY means no maximum, and the cell size then stays as entered.
                double maxheight = this.maximumHeight.dGetValue();
                if (maxheight != Unknowns.rDUMMY)
                {
                    // The cell count comes from the first layer only.
                    int iSize = itr1.iGetSize();
                    // The bar is shrunk to fit the maximum length by making the cells smaller. For
                    // example, 20 cells at 4 mm need 80 mm, so with a 60 mm maximum each cell
                    // becomes 3 mm. When no maximum is set, the cell size is left as entered.
                    if ((iSize * cellheight) > maxheight)
                    {
                        // The result is not rounded. For example, 7 cells with a 20 mm maximum
                        // give about 2.857 mm each.
                        cellheight = maxheight / iSize;
                    }
                }

                // division spacing
                int divisionStyle = divisionLines.EnumValue;
                // Lines is the default. Exactly one of the three radios is checked, so the checks
                // below only replace it with None or Tics.
                if (this.divisionNone.Checked)
                {
                    divisionStyle = this.divisionNone.EnumValue;
                }
                else if (this.divisionTics.Checked)
                {
                    divisionStyle = this.divisionTics.EnumValue;
                }
                // get bar parameters
                using (CREG CBarParameters = ColourBar.LoadParametersIntoREG(this.leftAbove.Checked,
                                                                             barVertical,
                                                                             this.decimals.iGetValue(),
                                                                             rAnn / 2.0, cellheight,
                                                                             this.barWidth.dGetValue(),
                                                                             this.minimumGap.dGetValue(),
                                                                             this.xLocation.dGetValue(),
                                                                             this.yLocation.dGetValue(),
                                                                             this.postEndValues.Checked,
                                                                             this.labelHorizontal.Checked,
                                                                             divisionStyle,
                                                                             this.customInterval.Checked,
                                                                             this.intervalLevel1.dGetValue(),
                                                                             this.intervalLevel2.dGetValue()))
                {
                    // Draws the bar into the current group. The using block disposes the REG right
                    // after this call.
                    CMVU.ColorBarREG(view, itr1, itr2, CBarParameters);
                }

                // plot the colour bar titles
                int titleLoc = System.Int32.Parse(this.titleLocation.strGetValue());
                string titl = this.title.strGetValue();
                string subTitl = this.subTitle.strGetValue();
                string subTitl2 = this.subTitle2.strGetValue();
                double titleSize = this.titleTextSize.dGetValue();
                double subTitleSize = this.subTitleTextSize.dGetValue();
                // titleLoc was parsed from the combo's value string, which is one of the
                // ColourBarTitleLocation numbers put there by InitTitleLocationsForBarOrientation.
                PlotTitles(view, actualGroup, font, rAnn, titleLoc, titl, subTitl, subTitl2, titleSize, subTitleSize);

                // need to update the GroupExtents because we've added to the group by plotting titles
                double xMin = 0, yMin = 0, xMax = 0, yMax = 0;
                // The extent is read again after the titles are drawn, so the stored XMIN and YMIN
                // include them.
                view.GetGroupExtent(actualGroup, ref xMin, ref yMin, ref xMax, ref yMax, 2);
                // XMIN and YMIN are the group's extent minimum after the titles are drawn, not the
                // X and Y entered in the dialog.
                CSYS.SetReal("COLORBAR", "XMIN", xMin);
                CSYS.SetReal("COLORBAR", "YMIN", yMin);
                // Records the generated group name, which may differ from the name derived from
                // the layer.
                CSYS.SetString("COLORBAR", "GROUPNAME", actualGroup);
            }
            finally
            {
                // Each object is disposed only if it was created. The map lock is not released
                // here.
                if (itr1 != null) itr1.Dispose();
                if (itr2 != null) itr2.Dispose();
                if (view != null) view.Dispose();
            }
        }

        /// <summary>
        /// The titles are drawn into the group relative to the extent of the bar alone. Title and
        /// subtitle sizes default to 1.5 and 1.25 times the label size; for example, a label size
        /// of 2 gives 3 and 2.5.
        /// </summary>
        public static void PlotTitles(CMVIEW view, string grpName, string font, double rAnn, int titleLoc,
            string titl, string subTitl, string subTitl2, double titleSize, double subTitleSize)
        {
            // Only the four known locations set the text reference. Any other value keeps the
            // reference the view already has.
            if (titleLoc == (int)ColourBarTitleLocation.AboveBarBodyCentered || 
                titleLoc == (int)ColourBarTitleLocation.BelowBarBodyCenterJustified)
            {
                // Both centred choices use reference 1, so each line is centred on the x position
                // worked out below.
                view.TextRef(1); // reference center-justified
            }
            else if (titleLoc == (int)ColourBarTitleLocation.AboveBarBodyLeftJustified ||
                titleLoc == (int)ColourBarTitleLocation.BelowBarBodyLeftJustified)
            {
                // Reference 0 is used with x set to the bar's left edge.
                view.TextRef(0); // reference left-justified
            }

            // An empty string for any of the three texts means that line is not drawn and takes no
            // space.
            bool plotTitle = !string.IsNullOrEmpty(titl);
            bool plotSubTitle = !string.IsNullOrEmpty(subTitl);
            bool plotSubTitle2 = !string.IsNullOrEmpty(subTitl2);

            // Default title sizes
            if (titleSize == Unknowns.rDUMMY)
            {
                // With the ini defaults of 3 and 2.5 these fallbacks do not apply. They apply only
                // when a size field is left empty.
                titleSize = rAnn * 1.5;
            }
            if (subTitleSize == Unknowns.rDUMMY)
            {
                // For example, a label size of 2 gives a title of 3 and subtitles of 2.5 when
                // those fields are empty.
                subTitleSize = rAnn * 1.25;
            }

            // get extent of just the scale (not the titles)
            double xMin = 0.0, yMin = 0.0, xMax = 0.0, yMax = 0.0;
            // This is read before any title is drawn, so the position depends on the bar alone.
            view.GetGroupExtent(grpName, ref xMin, ref yMin, ref xMax, ref yMax, 0); // only minimum extent

            // titles are going to be plotted with text reference of TBS.CENTER or TBS.LEFT, determining xText
            double xText;
            // The left-justified choices put the text at xMin. Every other value, including
            // vertical-bar choices, is centred on the bar.
            if (titleLoc == (int)ColourBarTitleLocation.AboveBarBodyLeftJustified ||
                titleLoc == (int)ColourBarTitleLocation.BelowBarBodyLeftJustified)
            {
                // The left-justified choices exist only in the horizontal-bar list.
                xText = xMin;
            }
            else
            {
                // For example, a bar from 10 to 50 centres titles at 30.
                xText = (xMin + xMax) / 2.0;
            }

            // determine yText: start with just below/above the colour bar, then account for size of titles to be plotted
            double yText;
            if (titleLoc == (int)ColourBarTitleLocation.AboveBarBodyCentered ||
                titleLoc == (int)ColourBarTitleLocation.AboveBarBodyLeftJustified)
            {
                // Above the bar, the first line is raised to leave room for the subtitles below
                // it. For example, with a subtitle size of 2.5 and both subtitles present, the
                // first line sits 8.75 above the top.
                yText = yMax;

                // Continuing the example, the title sits at top + 8.75, the subtitle at top + 5
                // and the second subtitle at top + 1.25. Each line is 1.5 × 2.5 = 3.75 apart.
                if (plotSubTitle && plotSubTitle2)
                    yText += 3.5 * subTitleSize;
                else if (plotSubTitle || plotSubTitle2)
                    yText += 2.0 * subTitleSize;
            }
            else
            {
                // Below the bar, the first line drops 1.5 times its own size under the bottom
                // edge.
                yText = yMin;

                // For example, with the bottom at 10, a title of 3 and subtitles of 2.5, the lines
                // fall at 5.5, 1.75 and -2.
                if (plotTitle)
                    yText -= 1.5 * titleSize;
                else if (plotSubTitle || plotSubTitle2)
                    yText -= 1.5 * subTitleSize;
            }

            // plot title
            if (plotTitle)
            {
                // Style value 4 gives bold. Only the title uses it.
                view.TextFont(font, 0, 4, 0); // Bold
                view.TextSize(titleSize);
                // The title's own size does not affect the spacing to the next line. That step
                // uses the subtitle size.
                view.Text(titl, xText, yText); 
                // Each following line steps down by 1.5 times the subtitle size.
                yText -= 1.5 * subTitleSize; 
            }
            // plot subtitles
            if (plotSubTitle || plotSubTitle2)
            {
                // The font is set back to regular, so that the subtitles do not inherit bold from
                // the title.
                view.TextFont(font, 0, 0, 0); // regular
                // Both subtitles share one size.
                view.TextSize(subTitleSize);
                if (plotSubTitle)
                {
                    // If the title was skipped, the first subtitle takes the starting position
                    // worked out above.
                    view.Text(subTitl, xText, yText);
                    // The step is applied only when this subtitle was drawn, so a lone second
                    // subtitle moves up into its place.
                    yText -= 1.5 * subTitleSize;    
                }
                if (plotSubTitle2)
                {
                    // Nothing is drawn after this line, so no further step is needed.
                    view.Text(subTitl2, xText, yText);
                }
            }
        }

        /// <summary>
        /// Packs the dialog values into a new REG for CMVU.ColorBarREG. The caller owns the REG and
        /// must dispose it; Execute does this with a using block.
        /// </summary>
        public static CREG LoadParametersIntoREG(bool leftAbove, bool barVertical, int decimals,
            double annotationOffset, double cellHeight, double barWidth, double minimumGap, double xLocation, double yLocation,
            bool postEndValues, bool labelHorizontal, int divisionStyle, bool customInterval, double intervalLevel1, double intervalLevel2)
        {
            // Creates a REG sized for 32 entries. The keys written below number 11 at most.
            CREG colourBarREG = CREG.Create(32);

            // The offset is negated for a vertical bar annotated on the left and for a horizontal
            // bar annotated below. For example, a label size of 2 gives an offset of 1, which
            // becomes -1 in those two cases.
            if ((leftAbove && barVertical) || (!leftAbove && !barVertical))
            {
                // For example, a vertical bar annotated on the right or a horizontal bar annotated
                // above keeps +1.
                annotationOffset *= -1.0;
            }
            // 0 means vertical and 1 means horizontal. This matches the EnumValue of the
            // barVertical and barHorizontal radios.
            colourBarREG.SetInt(TranslateForm._n("BAR_ORIENTATION"), barVertical ? 0 : 1);
            // DECIMALS goes in exactly as the control returns it.
            colourBarREG.SetInt(TranslateForm._n("DECIMALS"), decimals);
            colourBarREG.SetReal(TranslateForm._n("ANNOFF"), annotationOffset);
            colourBarREG.SetReal(TranslateForm._n("BOX_SIZE"), cellHeight);
            colourBarREG.SetReal(TranslateForm._n("BAR_WIDTH"), barWidth);
            colourBarREG.SetReal(TranslateForm._n("MINIMUM_GAP"), minimumGap);
            colourBarREG.SetReal(TranslateForm._n("X"), xLocation);
            colourBarREG.SetReal(TranslateForm._n("Y"), yLocation);
            // Set to 1 when the post-end-values box is checked. This is the same box that the
            // STYLE key stores.
            colourBarREG.SetInt(TranslateForm._n("POST_MAXMIN"), postEndValues ? 1 : 0);

            // The REG gets 1 when labelHorizontal is checked and 0 otherwise.
            colourBarREG.SetInt(TranslateForm._n("LABEL_ORIENTATION"), labelHorizontal ? 1 : 0);
            // 0, 1 or 2 from the division radio EnumValues.
            colourBarREG.SetInt(TranslateForm._n("DIVISION_STYLE"), divisionStyle);

            // The fixed intervals are written only when custom intervals are chosen. Without these
            // keys the bar is annotated at the colour breaks.
            if (customInterval)
            {
                // The values are written as given, even rDUMMY when a field is empty.
                colourBarREG.SetReal(TranslateForm._n("FIXED_INTERVAL"), intervalLevel1);
                colourBarREG.SetReal(TranslateForm._n("FIXED_MINOR_INTERVAL"), intervalLevel2);
            }

            return colourBarREG;
        }

        /// <summary>
        /// m_btnOK has DialogResult OK, so the form closes after this handler unless the result is
        /// reset to None.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the result to None keeps the dialog open. The ini is written only after
                // validation succeeds.
                if (!base.bValidateDialog())
                {
                    // Resetting the result here stops the form from closing when base validation
                    // fails.
                    this.DialogResult = DialogResult.None;
                    return; // bValidate will set this form's DialogResult set to None.
                }

                // Everything is OK sytax wise.  Synchronize
                // the ini file with the current control values.
                this.ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    // An empty message shows no box, but the dialog still stays open.
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The error is cleared and the dialog stays open, so the user can correct the
                // input.
                CSYS.iClearErrAP();
                // The dialog stays open after any exception here.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Lets the user click the bar's bottom-left corner on the map and puts the rounded
        /// coordinates into X and Y.
        /// </summary>
        private void locateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is hidden and the main window brought forward so that the user can
                // click on the map. The finally block shows the dialog again even when the pick is
                // cancelled.
                this.Hide();
                // Brings the main application window to the front using its main window handle.
                SwitchToThisWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, true);

                // A state of 1 is minimised. The window is restored first so that a point can be
                // picked.
                if (this.emap.iGetWindowState() == 1)   // if is mini - maximize
                {
                    // State 0 is passed to restore the window.
                    emap.SetWindowState(0);
                }

                // The point pick works on the current map, so emap is made current first.
                emap.MakeCurrent();
                // Coordinates are picked in the *Base view, which is the same view Execute draws
                // into.
                emap.iSetCurrentView(TranslateForm._n("*Base"));

                double rXPoint = 0.0, rYPoint = 0.0;

                // A non-zero return means the pick was cancelled. X and Y then keep their old
                // values, and the dialog is still shown again.
                if (emap.iGetPoint(this._("Locate bottom left corner..."), ref rXPoint, ref rYPoint) != 0) // user has canceled
                {
                    return;
                }

                // The coordinates are rounded to 2 decimals before being put in the fields.
                this.xLocation.SetCurrentValue(Math.Round(rXPoint, 2));
                // For example, 123.4567 is stored as 123.46.
                this.yLocation.SetCurrentValue(Math.Round(rYPoint, 2));
            }
            finally
            {
                // Runs on every path, including a cancelled pick and an exception.
                this.Show();
            }
        }

        /// <summary>
        /// Wired only to barVertical. Checking barHorizontal unchecks barVertical, so both
        /// directions of the change reach this handler.
        /// </summary>
        private void barVertical_CheckedChanged(object sender, EventArgs e)
        {
            InitTitleLocationsForBarOrientation();
            InitLabelsForAnnotationOrientation();
        }

        /// <summary>
        /// The list is rebuilt while keeping the current choice where it still exists. A
        /// horizontal-only choice falls back to AboveBarBodyCentered on a vertical bar.
        /// </summary>
        private void InitTitleLocationsForBarOrientation()
        {
            // Saves the current choice before Clear removes the items.
            string selectedValue = this.titleLocation.strGetValue();
            this.titleLocation.Items.Clear();

            if (barVertical.Checked)
            {
                this.titleLocation.AddItem(this._("Above"), ((int)ColourBarTitleLocation.AboveBarBodyCentered).ToString());
                this.titleLocation.AddItem(this._("Below"), ((int)ColourBarTitleLocation.BelowBarBodyCenterJustified).ToString());
            }
            else
            {
                this.titleLocation.AddItem(this._("Above, centered"), ((int)ColourBarTitleLocation.AboveBarBodyCentered).ToString());
                this.titleLocation.AddItem(this._("Above, left justified"), ((int)ColourBarTitleLocation.AboveBarBodyLeftJustified).ToString());
                this.titleLocation.AddItem(this._("Below, centered"), ((int)ColourBarTitleLocation.BelowBarBodyCenterJustified).ToString());
                this.titleLocation.AddItem(this._("Below, left justified"), ((int)ColourBarTitleLocation.BelowBarBodyLeftJustified).ToString());
            }

            // If the saved value is not in the new list, no item is selected. The next line
            // handles that case.
            this.titleLocation.SetValue(selectedValue);
            if (this.titleLocation.SelectedIndex == -1)
            {
                // For example, "Above, left justified" on a switch to vertical becomes the "Above"
                // entry.
                this.titleLocation.SetValue(((int)ColourBarTitleLocation.AboveBarBodyCentered).ToString());
            }
        }

        /// <summary>
        /// For a horizontal bar the same fields are relabelled, so width becomes height and cell
        /// height becomes cell width.
        /// </summary>
        private void InitLabelsForAnnotationOrientation()
        {
            // Only the text changes. The same controls and ini keys are used for both
            // orientations.
            if (this.barVertical.Checked)
            {
                this.leftAbove.Text = this._("Left");
                this.rightBelow.Text = this._("Right");
                this.barWidthLabel.Text = this._("Bar width (mm)");
                this.cellHeightLabel.Text = this._("Cell height (mm)");
                this.maximumHeightLabel.Text = this._("Maximum bar height (mm)");
            }
            else
            {
                this.leftAbove.Text = this._("Above");
                this.rightBelow.Text = this._("Below");
                this.barWidthLabel.Text = this._("Bar height (mm)");
                this.cellHeightLabel.Text = this._("Cell width (mm)");
                this.maximumHeightLabel.Text = this._("Maximum bar length (mm)");
            }
        }

        /// <summary>
        /// Wired only to atColourBreak. Checking customInterval unchecks it, so both choices reach
        /// this handler.
        /// </summary>
        private void atColourBreak_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableIntervalsBasedOnSelection();
        }

        /// <summary>
        /// Called from InitializeForm after the ini has loaded, and again whenever the interval
        /// choice changes.
        /// </summary>
        private void EnableDisableIntervalsBasedOnSelection()
        {
            // Interval 1 is required only for custom intervals. Interval 2 stays optional in both
            // cases.
            bool enable = this.customInterval.Checked;

            this.intervalLevel1.Enabled = enable;
            // With Required set, base validation rejects an empty Interval 1, but only while
            // custom intervals are chosen.
            this.intervalLevel1.Required = enable;
            
            // Interval 2 has no Required change. When it is empty, bValidateDialog skips the ratio
            // check.
            this.intervalLevel2.Enabled = enable;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColourBar));
            Ixritra.GX.Controls.IntParameter decimalsParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter labelOrientationParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter annoateParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter styleParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter divisionsParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter barOrientationParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter useCustomIntervalsParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter annotationSizeParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter heightParamater = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter widthParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter maximumHeightParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter XParamater = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter YParamater = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter titleSizeParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter subTitleSizeParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter minimumGapParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter intervalParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter intervalMinorParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter dataLayer1Parameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter dataLayer2Parameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter titleLocationParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter titleParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter subTitleParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter subTitle2Parameter = new Ixritra.GX.Controls.StringParameter();
            this.decimals = new Ixritra.GX.Controls.EditIntControl();
            this.labelHorizontal = new Ixritra.GX.Controls.RadioButtonControl();
            this.leftAbove = new Ixritra.GX.Controls.RadioButtonControl();
            this.postEndValues = new Ixritra.GX.Controls.CheckBoxControl();
            this.divisionLines = new Ixritra.GX.Controls.RadioButtonControl();
            this.barVertical = new Ixritra.GX.Controls.RadioButtonControl();
            this.customInterval = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelTextSize = new Ixritra.GX.Controls.EditRealControl();
            this.cellHeight = new Ixritra.GX.Controls.EditRealControl();
            this.barWidth = new Ixritra.GX.Controls.EditRealControl();
            this.maximumHeight = new Ixritra.GX.Controls.EditRealControl();
            this.xLocation = new Ixritra.GX.Controls.EditRealControl();
            this.yLocation = new Ixritra.GX.Controls.EditRealControl();
            this.titleTextSize = new Ixritra.GX.Controls.EditRealControl();
            this.subTitleTextSize = new Ixritra.GX.Controls.EditRealControl();
            this.minimumGap = new Ixritra.GX.Controls.EditRealControl();
            this.intervalLevel1 = new Ixritra.GX.Controls.EditRealControl();
            this.intervalLevel2 = new Ixritra.GX.Controls.EditRealControl();
            this.dataLayer1 = new Ixritra.GX.Controls.ComboBoxControl();
            this.dataLayer2 = new Ixritra.GX.Controls.ComboBoxControl();
            this.titleLocation = new Ixritra.GX.Controls.ComboBoxControl();
            this.title = new Ixritra.GX.Controls.EditStringControl();
            this.subTitle = new Ixritra.GX.Controls.EditStringControl();
            this.subTitle2 = new Ixritra.GX.Controls.EditStringControl();
            this.barHorizontal = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.sizeTab = new System.Windows.Forms.TabPage();
            this.titleLocationLabel = new Ixritra.GX.Controls.LabelControl();
            this.maximumHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.minimumGapLabel = new Ixritra.GX.Controls.LabelControl();
            this.cellHeightLabel = new Ixritra.GX.Controls.LabelControl();
            this.barWidthLabel = new Ixritra.GX.Controls.LabelControl();
            this.decimalsLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelTextSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.subtitleTextSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.inclinationLabel = new Ixritra.GX.Controls.LabelControl();
            this.annotationsTab = new System.Windows.Forms.TabPage();
            this.intervalLevel2Label = new Ixritra.GX.Controls.LabelControl();
            this.intervalLevel1Label = new Ixritra.GX.Controls.LabelControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.atColourBreak = new Ixritra.GX.Controls.RadioButtonControl();
            this.locationLabel = new Ixritra.GX.Controls.LabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rightBelow = new Ixritra.GX.Controls.RadioButtonControl();
            this.annotateLabel = new Ixritra.GX.Controls.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelVertical = new Ixritra.GX.Controls.RadioButtonControl();
            this.labelOrientationLabel = new Ixritra.GX.Controls.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.divisionNone = new Ixritra.GX.Controls.RadioButtonControl();
            this.divisionTics = new Ixritra.GX.Controls.RadioButtonControl();
            this.divisionStyleLabel = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
            this.subTItle2Label = new Ixritra.GX.Controls.LabelControl();
            this.subTitleLabel = new Ixritra.GX.Controls.LabelControl();
            this.titleLabel = new Ixritra.GX.Controls.LabelControl();
            this.groupBoxControl2 = new Ixritra.GX.Controls.GroupBoxControl();
            this.locateButton = new Ixritra.GX.Controls.ButtonControl();
            this.barOrientationLabel = new Ixritra.GX.Controls.LabelControl();
            this.yLocationlabel = new Ixritra.GX.Controls.LabelControl();
            this.xLocationLabel = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.dataLayer1Label = new Ixritra.GX.Controls.LabelControl();
            this.dataLayer2Label = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.sizeTab.SuspendLayout();
            this.annotationsTab.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxControl1.SuspendLayout();
            this.groupBoxControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // decimals
            // 
            resources.ApplyResources(this.decimals, "decimals");
            this.decimals.DefaultValue = -2147483647;
            this.decimals.ErrorProviderBuddy = null;
            this.decimals.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.decimals.INIComponent = null;
            this.decimals.MaximumLength = 32767;
            this.decimals.MaximumValue = -2147483647;
            this.decimals.MinimumValue = 0;
            this.decimals.Name = "decimals";
            this.decimals.Value = -2147483647;
            // 
            // labelHorizontal
            // 
            resources.ApplyResources(this.labelHorizontal, "labelHorizontal");
            this.labelHorizontal.Checked = true;
            this.labelHorizontal.EnumValue = 0;
            this.labelHorizontal.ErrorProviderBuddy = null;
            this.labelHorizontal.INIComponent = null;
            this.labelHorizontal.Name = "labelHorizontal";
            this.labelHorizontal.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.labelHorizontal.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // leftAbove
            // 
            resources.ApplyResources(this.leftAbove, "leftAbove");
            this.leftAbove.Checked = true;
            this.leftAbove.EnumValue = 0;
            this.leftAbove.ErrorProviderBuddy = null;
            this.leftAbove.INIComponent = null;
            this.leftAbove.Name = "leftAbove";
            this.leftAbove.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.leftAbove.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // postEndValues
            // 
            resources.ApplyResources(this.postEndValues, "postEndValues");
            this.postEndValues.ErrorProviderBuddy = null;
            this.postEndValues.INIComponent = null;
            this.postEndValues.Name = "postEndValues";
            this.postEndValues.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.postEndValues.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // divisionLines
            // 
            resources.ApplyResources(this.divisionLines, "divisionLines");
            this.divisionLines.Checked = true;
            this.divisionLines.EnumValue = 1;
            this.divisionLines.ErrorProviderBuddy = null;
            this.divisionLines.INIComponent = null;
            this.divisionLines.Name = "divisionLines";
            this.divisionLines.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.divisionLines.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // barVertical
            // 
            resources.ApplyResources(this.barVertical, "barVertical");
            this.barVertical.Checked = true;
            this.barVertical.EnumValue = 0;
            this.barVertical.ErrorProviderBuddy = null;
            this.barVertical.INIComponent = null;
            this.barVertical.Name = "barVertical";
            this.barVertical.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.barVertical.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.barVertical.CheckedChanged += new System.EventHandler(this.barVertical_CheckedChanged);
            // 
            // customInterval
            // 
            resources.ApplyResources(this.customInterval, "customInterval");
            this.customInterval.EnumValue = 1;
            this.customInterval.ErrorProviderBuddy = null;
            this.customInterval.INIComponent = null;
            this.customInterval.Name = "customInterval";
            this.customInterval.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.customInterval.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelTextSize
            // 
            resources.ApplyResources(this.labelTextSize, "labelTextSize");
            this.labelTextSize.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.labelTextSize.ErrorProviderBuddy = null;
            this.labelTextSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.labelTextSize.INIComponent = null;
            this.labelTextSize.MaximumLength = 32767;
            this.labelTextSize.MinimumValue = 0D;
            this.labelTextSize.MinimumValueInclusive = false;
            this.labelTextSize.Name = "labelTextSize";
            this.labelTextSize.Required = false;
            this.labelTextSize.Value = -1E+32;
            // 
            // cellHeight
            // 
            resources.ApplyResources(this.cellHeight, "cellHeight");
            this.cellHeight.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.cellHeight.ErrorProviderBuddy = null;
            this.cellHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.cellHeight.INIComponent = null;
            this.cellHeight.MaximumLength = 32767;
            this.cellHeight.MinimumValue = 0D;
            this.cellHeight.MinimumValueInclusive = false;
            this.cellHeight.Name = "cellHeight";
            this.cellHeight.Required = false;
            this.cellHeight.Value = -1E+32;
            // 
            // barWidth
            // 
            resources.ApplyResources(this.barWidth, "barWidth");
            this.barWidth.ErrorProviderBuddy = null;
            this.barWidth.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.barWidth.INIComponent = null;
            this.barWidth.MaximumLength = 32767;
            this.barWidth.MinimumValue = 0D;
            this.barWidth.MinimumValueInclusive = false;
            this.barWidth.Name = "barWidth";
            this.barWidth.Required = false;
            this.barWidth.Value = -1E+32;
            // 
            // maximumHeight
            // 
            resources.ApplyResources(this.maximumHeight, "maximumHeight");
            this.maximumHeight.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.maximumHeight.ErrorProviderBuddy = null;
            this.maximumHeight.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.maximumHeight.INIComponent = null;
            this.maximumHeight.MaximumLength = 32767;
            this.maximumHeight.MinimumValue = 0D;
            this.maximumHeight.MinimumValueInclusive = false;
            this.maximumHeight.Name = "maximumHeight";
            this.maximumHeight.Required = false;
            this.maximumHeight.Value = -1E+32;
            // 
            // xLocation
            // 
            resources.ApplyResources(this.xLocation, "xLocation");
            this.xLocation.ErrorProviderBuddy = null;
            this.xLocation.INIComponent = null;
            this.xLocation.MaximumLength = 32767;
            this.xLocation.Name = "xLocation";
            this.xLocation.Value = -1E+32;
            // 
            // yLocation
            // 
            resources.ApplyResources(this.yLocation, "yLocation");
            this.yLocation.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.yLocation.ErrorProviderBuddy = null;
            this.yLocation.INIComponent = null;
            this.yLocation.MaximumLength = 32767;
            this.yLocation.Name = "yLocation";
            this.yLocation.Value = -1E+32;
            // 
            // titleTextSize
            // 
            resources.ApplyResources(this.titleTextSize, "titleTextSize");
            this.titleTextSize.ErrorProviderBuddy = null;
            this.titleTextSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.titleTextSize.INIComponent = null;
            this.titleTextSize.MaximumLength = 32767;
            this.titleTextSize.MinimumValue = 0D;
            this.titleTextSize.MinimumValueInclusive = false;
            this.titleTextSize.Name = "titleTextSize";
            this.titleTextSize.Required = false;
            this.titleTextSize.Value = -1E+32;
            // 
            // subTitleTextSize
            // 
            resources.ApplyResources(this.subTitleTextSize, "subTitleTextSize");
            this.subTitleTextSize.ErrorProviderBuddy = null;
            this.subTitleTextSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.subTitleTextSize.INIComponent = null;
            this.subTitleTextSize.MaximumLength = 32767;
            this.subTitleTextSize.MinimumValue = 0D;
            this.subTitleTextSize.MinimumValueInclusive = false;
            this.subTitleTextSize.Name = "subTitleTextSize";
            this.subTitleTextSize.Required = false;
            this.subTitleTextSize.Value = -1E+32;
            // 
            // minimumGap
            // 
            resources.ApplyResources(this.minimumGap, "minimumGap");
            this.minimumGap.ErrorProviderBuddy = null;
            this.minimumGap.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.minimumGap.INIComponent = null;
            this.minimumGap.MaximumLength = 32767;
            this.minimumGap.MinimumValue = 0D;
            this.minimumGap.Name = "minimumGap";
            this.minimumGap.Required = false;
            this.minimumGap.Value = -1E+32;
            // 
            // intervalLevel1
            // 
            resources.ApplyResources(this.intervalLevel1, "intervalLevel1");
            this.intervalLevel1.ErrorProviderBuddy = null;
            this.intervalLevel1.INIComponent = null;
            this.intervalLevel1.MaximumLength = 32767;
            this.intervalLevel1.MaximumValueInclusive = false;
            this.intervalLevel1.MinimumValue = 0D;
            this.intervalLevel1.MinimumValueInclusive = false;
            this.intervalLevel1.Name = "intervalLevel1";
            this.intervalLevel1.Value = -1E+32;
            // 
            // intervalLevel2
            // 
            resources.ApplyResources(this.intervalLevel2, "intervalLevel2");
            this.intervalLevel2.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.intervalLevel2.ErrorProviderBuddy = null;
            this.intervalLevel2.INIComponent = null;
            this.intervalLevel2.MaximumLength = 32767;
            this.intervalLevel2.MinimumValue = 0D;
            this.intervalLevel2.MinimumValueInclusive = false;
            this.intervalLevel2.Name = "intervalLevel2";
            this.intervalLevel2.Required = false;
            this.intervalLevel2.Value = -1E+32;
            // 
            // dataLayer1
            // 
            resources.ApplyResources(this.dataLayer1, "dataLayer1");
            this.dataLayer1.DataSource = null;
            this.dataLayer1.DefaultValue = "";
            this.dataLayer1.ErrorProviderBuddy = null;
            this.dataLayer1.Force = true;
            this.dataLayer1.INIComponent = null;
            this.dataLayer1.Name = "dataLayer1";
            this.dataLayer1.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.dataLayer1.Required = true;
            // 
            // dataLayer2
            // 
            resources.ApplyResources(this.dataLayer2, "dataLayer2");
            this.dataLayer2.DataSource = null;
            this.dataLayer2.DefaultValue = "";
            this.dataLayer2.ErrorProviderBuddy = null;
            this.dataLayer2.Force = true;
            this.dataLayer2.INIComponent = null;
            this.dataLayer2.Name = "dataLayer2";
            this.dataLayer2.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            // 
            // titleLocation
            // 
            resources.ApplyResources(this.titleLocation, "titleLocation");
            this.titleLocation.DataSource = null;
            this.titleLocation.DefaultValue = "";
            this.titleLocation.ErrorProviderBuddy = null;
            this.titleLocation.Force = true;
            this.titleLocation.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Always;
            this.titleLocation.INIComponent = null;
            this.titleLocation.Name = "titleLocation";
            this.titleLocation.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            // 
            // title
            // 
            resources.ApplyResources(this.title, "title");
            this.title.DefaultValue = "";
            this.title.ErrorProviderBuddy = null;
            this.title.INIComponent = null;
            this.title.Name = "title";
            this.title.Required = false;
            this.title.UsePasswordChars = false;
            // 
            // subTitle
            // 
            resources.ApplyResources(this.subTitle, "subTitle");
            this.subTitle.DefaultValue = "";
            this.subTitle.ErrorProviderBuddy = null;
            this.subTitle.INIComponent = null;
            this.subTitle.Name = "subTitle";
            this.subTitle.Required = false;
            this.subTitle.UsePasswordChars = false;
            // 
            // subTitle2
            // 
            resources.ApplyResources(this.subTitle2, "subTitle2");
            this.subTitle2.DefaultValue = "";
            this.subTitle2.ErrorProviderBuddy = null;
            this.subTitle2.INIComponent = null;
            this.subTitle2.Name = "subTitle2";
            this.subTitle2.Required = false;
            this.subTitle2.UsePasswordChars = false;
            // 
            // barHorizontal
            // 
            resources.ApplyResources(this.barHorizontal, "barHorizontal");
            this.barHorizontal.EnumValue = 1;
            this.barHorizontal.ErrorProviderBuddy = null;
            this.barHorizontal.INIComponent = null;
            this.barHorizontal.Name = "barHorizontal";
            this.barHorizontal.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.barHorizontal.RealMinimumSize = new System.Drawing.Size(0, 0);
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
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.sizeTab);
            this.tabControl1.Controls.Add(this.annotationsTab);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // sizeTab
            // 
            this.sizeTab.BackColor = System.Drawing.SystemColors.Control;
            this.sizeTab.Controls.Add(this.titleLocationLabel);
            this.sizeTab.Controls.Add(this.titleLocation);
            this.sizeTab.Controls.Add(this.decimals);
            this.sizeTab.Controls.Add(this.maximumHeightLabel);
            this.sizeTab.Controls.Add(this.minimumGapLabel);
            this.sizeTab.Controls.Add(this.maximumHeight);
            this.sizeTab.Controls.Add(this.minimumGap);
            this.sizeTab.Controls.Add(this.cellHeightLabel);
            this.sizeTab.Controls.Add(this.barWidthLabel);
            this.sizeTab.Controls.Add(this.decimalsLabel);
            this.sizeTab.Controls.Add(this.cellHeight);
            this.sizeTab.Controls.Add(this.barWidth);
            this.sizeTab.Controls.Add(this.labelTextSizeLabel);
            this.sizeTab.Controls.Add(this.subtitleTextSizeLabel);
            this.sizeTab.Controls.Add(this.inclinationLabel);
            this.sizeTab.Controls.Add(this.labelTextSize);
            this.sizeTab.Controls.Add(this.subTitleTextSize);
            this.sizeTab.Controls.Add(this.titleTextSize);
            resources.ApplyResources(this.sizeTab, "sizeTab");
            this.sizeTab.Name = "sizeTab";
            // 
            // titleLocationLabel
            // 
            this.titleLocationLabel.BuddyControl = this.titleLocation;
            resources.ApplyResources(this.titleLocationLabel, "titleLocationLabel");
            this.titleLocationLabel.Name = "titleLocationLabel";
            // 
            // maximumHeightLabel
            // 
            this.maximumHeightLabel.BuddyControl = this.maximumHeight;
            resources.ApplyResources(this.maximumHeightLabel, "maximumHeightLabel");
            this.maximumHeightLabel.Name = "maximumHeightLabel";
            // 
            // minimumGapLabel
            // 
            this.minimumGapLabel.BuddyControl = this.minimumGap;
            resources.ApplyResources(this.minimumGapLabel, "minimumGapLabel");
            this.minimumGapLabel.Name = "minimumGapLabel";
            // 
            // cellHeightLabel
            // 
            this.cellHeightLabel.BuddyControl = this.cellHeight;
            resources.ApplyResources(this.cellHeightLabel, "cellHeightLabel");
            this.cellHeightLabel.Name = "cellHeightLabel";
            // 
            // barWidthLabel
            // 
            this.barWidthLabel.BuddyControl = this.barWidth;
            resources.ApplyResources(this.barWidthLabel, "barWidthLabel");
            this.barWidthLabel.Name = "barWidthLabel";
            // 
            // decimalsLabel
            // 
            this.decimalsLabel.BuddyControl = this.decimals;
            resources.ApplyResources(this.decimalsLabel, "decimalsLabel");
            this.decimalsLabel.Name = "decimalsLabel";
            // 
            // labelTextSizeLabel
            // 
            this.labelTextSizeLabel.BuddyControl = this.labelTextSize;
            resources.ApplyResources(this.labelTextSizeLabel, "labelTextSizeLabel");
            this.labelTextSizeLabel.Name = "labelTextSizeLabel";
            // 
            // subtitleTextSizeLabel
            // 
            this.subtitleTextSizeLabel.BuddyControl = this.subTitleTextSize;
            resources.ApplyResources(this.subtitleTextSizeLabel, "subtitleTextSizeLabel");
            this.subtitleTextSizeLabel.Name = "subtitleTextSizeLabel";
            // 
            // inclinationLabel
            // 
            this.inclinationLabel.BuddyControl = this.titleTextSize;
            resources.ApplyResources(this.inclinationLabel, "inclinationLabel");
            this.inclinationLabel.Name = "inclinationLabel";
            // 
            // annotationsTab
            // 
            this.annotationsTab.BackColor = System.Drawing.SystemColors.Control;
            this.annotationsTab.Controls.Add(this.intervalLevel2Label);
            this.annotationsTab.Controls.Add(this.intervalLevel1Label);
            this.annotationsTab.Controls.Add(this.intervalLevel2);
            this.annotationsTab.Controls.Add(this.intervalLevel1);
            this.annotationsTab.Controls.Add(this.panel4);
            this.annotationsTab.Controls.Add(this.panel3);
            this.annotationsTab.Controls.Add(this.panel2);
            this.annotationsTab.Controls.Add(this.panel1);
            this.annotationsTab.Controls.Add(this.postEndValues);
            resources.ApplyResources(this.annotationsTab, "annotationsTab");
            this.annotationsTab.Name = "annotationsTab";
            // 
            // intervalLevel2Label
            // 
            this.intervalLevel2Label.BuddyControl = this.intervalLevel2;
            resources.ApplyResources(this.intervalLevel2Label, "intervalLevel2Label");
            this.intervalLevel2Label.Name = "intervalLevel2Label";
            // 
            // intervalLevel1Label
            // 
            this.intervalLevel1Label.BuddyControl = this.intervalLevel1;
            resources.ApplyResources(this.intervalLevel1Label, "intervalLevel1Label");
            this.intervalLevel1Label.Name = "intervalLevel1Label";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.customInterval);
            this.panel4.Controls.Add(this.atColourBreak);
            this.panel4.Controls.Add(this.locationLabel);
            this.panel4.Name = "panel4";
            // 
            // atColourBreak
            // 
            resources.ApplyResources(this.atColourBreak, "atColourBreak");
            this.atColourBreak.Checked = true;
            this.atColourBreak.EnumValue = 0;
            this.atColourBreak.ErrorProviderBuddy = null;
            this.atColourBreak.INIComponent = null;
            this.atColourBreak.Name = "atColourBreak";
            this.atColourBreak.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.atColourBreak.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.atColourBreak.CheckedChanged += new System.EventHandler(this.atColourBreak_CheckedChanged);
            // 
            // locationLabel
            // 
            resources.ApplyResources(this.locationLabel, "locationLabel");
            this.locationLabel.Name = "locationLabel";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.rightBelow);
            this.panel3.Controls.Add(this.leftAbove);
            this.panel3.Controls.Add(this.annotateLabel);
            this.panel3.Name = "panel3";
            // 
            // rightBelow
            // 
            resources.ApplyResources(this.rightBelow, "rightBelow");
            this.rightBelow.EnumValue = 1;
            this.rightBelow.ErrorProviderBuddy = null;
            this.rightBelow.INIComponent = null;
            this.rightBelow.Name = "rightBelow";
            this.rightBelow.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.rightBelow.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // annotateLabel
            // 
            resources.ApplyResources(this.annotateLabel, "annotateLabel");
            this.annotateLabel.Name = "annotateLabel";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.labelVertical);
            this.panel2.Controls.Add(this.labelHorizontal);
            this.panel2.Controls.Add(this.labelOrientationLabel);
            this.panel2.Name = "panel2";
            // 
            // labelVertical
            // 
            resources.ApplyResources(this.labelVertical, "labelVertical");
            this.labelVertical.EnumValue = 1;
            this.labelVertical.ErrorProviderBuddy = null;
            this.labelVertical.INIComponent = null;
            this.labelVertical.Name = "labelVertical";
            this.labelVertical.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.labelVertical.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // labelOrientationLabel
            // 
            resources.ApplyResources(this.labelOrientationLabel, "labelOrientationLabel");
            this.labelOrientationLabel.Name = "labelOrientationLabel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.divisionNone);
            this.panel1.Controls.Add(this.divisionTics);
            this.panel1.Controls.Add(this.divisionLines);
            this.panel1.Controls.Add(this.divisionStyleLabel);
            this.panel1.Name = "panel1";
            // 
            // divisionNone
            // 
            resources.ApplyResources(this.divisionNone, "divisionNone");
            this.divisionNone.EnumValue = 0;
            this.divisionNone.ErrorProviderBuddy = null;
            this.divisionNone.INIComponent = null;
            this.divisionNone.Name = "divisionNone";
            this.divisionNone.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.divisionNone.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // divisionTics
            // 
            resources.ApplyResources(this.divisionTics, "divisionTics");
            this.divisionTics.EnumValue = 2;
            this.divisionTics.ErrorProviderBuddy = null;
            this.divisionTics.INIComponent = null;
            this.divisionTics.Name = "divisionTics";
            this.divisionTics.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.divisionTics.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // divisionStyleLabel
            // 
            resources.ApplyResources(this.divisionStyleLabel, "divisionStyleLabel");
            this.divisionStyleLabel.Name = "divisionStyleLabel";
            // 
            // groupBoxControl1
            // 
            resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
            this.groupBoxControl1.Controls.Add(this.subTitle2);
            this.groupBoxControl1.Controls.Add(this.subTItle2Label);
            this.groupBoxControl1.Controls.Add(this.subTitle);
            this.groupBoxControl1.Controls.Add(this.title);
            this.groupBoxControl1.Controls.Add(this.subTitleLabel);
            this.groupBoxControl1.Controls.Add(this.titleLabel);
            this.groupBoxControl1.Name = "groupBoxControl1";
            this.groupBoxControl1.SeparatorLook = true;
            this.groupBoxControl1.TabStop = false;
            // 
            // subTItle2Label
            // 
            this.subTItle2Label.BuddyControl = this.subTitle2;
            resources.ApplyResources(this.subTItle2Label, "subTItle2Label");
            this.subTItle2Label.Name = "subTItle2Label";
            // 
            // subTitleLabel
            // 
            this.subTitleLabel.BuddyControl = this.subTitle;
            resources.ApplyResources(this.subTitleLabel, "subTitleLabel");
            this.subTitleLabel.Name = "subTitleLabel";
            // 
            // titleLabel
            // 
            this.titleLabel.BuddyControl = this.title;
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Name = "titleLabel";
            // 
            // groupBoxControl2
            // 
            resources.ApplyResources(this.groupBoxControl2, "groupBoxControl2");
            this.groupBoxControl2.Controls.Add(this.locateButton);
            this.groupBoxControl2.Controls.Add(this.barOrientationLabel);
            this.groupBoxControl2.Controls.Add(this.barHorizontal);
            this.groupBoxControl2.Controls.Add(this.yLocationlabel);
            this.groupBoxControl2.Controls.Add(this.barVertical);
            this.groupBoxControl2.Controls.Add(this.xLocationLabel);
            this.groupBoxControl2.Controls.Add(this.yLocation);
            this.groupBoxControl2.Controls.Add(this.xLocation);
            this.groupBoxControl2.Name = "groupBoxControl2";
            this.groupBoxControl2.SeparatorLook = true;
            this.groupBoxControl2.TabStop = false;
            // 
            // locateButton
            // 
            resources.ApplyResources(this.locateButton, "locateButton");
            this.locateButton.BackColor = System.Drawing.SystemColors.Control;
            this.locateButton.Name = "locateButton";
            this.locateButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.locateButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.locateButton.UseVisualStyleBackColor = true;
            this.locateButton.Click += new System.EventHandler(this.locateButton_Click);
            // 
            // barOrientationLabel
            // 
            resources.ApplyResources(this.barOrientationLabel, "barOrientationLabel");
            this.barOrientationLabel.Name = "barOrientationLabel";
            // 
            // yLocationlabel
            // 
            this.yLocationlabel.BuddyControl = this.yLocation;
            resources.ApplyResources(this.yLocationlabel, "yLocationlabel");
            this.yLocationlabel.Name = "yLocationlabel";
            // 
            // xLocationLabel
            // 
            this.xLocationLabel.BuddyControl = this.xLocation;
            resources.ApplyResources(this.xLocationLabel, "xLocationLabel");
            this.xLocationLabel.Name = "xLocationLabel";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "COLORBAR";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            decimalsParameter.BuddyControl = this.decimals;
            decimalsParameter.DefaultValue = 1;
            decimalsParameter.HelpDescription = "(none)";
            decimalsParameter.Name = "DECIMALS";
            labelOrientationParameter.BuddyControl = this.labelHorizontal;
            labelOrientationParameter.DefaultValue = 0;
            labelOrientationParameter.HelpDescription = "(none)";
            labelOrientationParameter.Name = "LABEL_ORIENTATION";
            annoateParameter.BuddyControl = this.leftAbove;
            annoateParameter.DefaultValue = 0;
            annoateParameter.HelpDescription = "(none)";
            annoateParameter.Name = "ANNOTATION_SIDE";
            styleParameter.BuddyControl = this.postEndValues;
            styleParameter.DefaultValue = 0;
            styleParameter.HelpDescription = "(none)";
            styleParameter.Name = "STYLE";
            divisionsParameter.BuddyControl = this.divisionLines;
            divisionsParameter.DefaultValue = 1;
            divisionsParameter.HelpDescription = "(none)";
            divisionsParameter.Name = "DIVISIONS";
            barOrientationParameter.BuddyControl = this.barVertical;
            barOrientationParameter.DefaultValue = 0;
            barOrientationParameter.HelpDescription = "(none)";
            barOrientationParameter.Name = "BAR_ORIENTATION";
            useCustomIntervalsParameter.BuddyControl = this.customInterval;
            useCustomIntervalsParameter.DefaultValue = 0;
            useCustomIntervalsParameter.HelpDescription = "(none)";
            useCustomIntervalsParameter.Name = "USE_CUSTOM_INTERVALS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        decimalsParameter,
        labelOrientationParameter,
        annoateParameter,
        styleParameter,
        divisionsParameter,
        barOrientationParameter,
        useCustomIntervalsParameter};
            annotationSizeParameter.BuddyControl = this.labelTextSize;
            annotationSizeParameter.DefaultValue = 2D;
            annotationSizeParameter.HelpDescription = "(none)";
            annotationSizeParameter.Name = "ANNSIZE";
            heightParamater.BuddyControl = this.cellHeight;
            heightParamater.DefaultValue = 4D;
            heightParamater.HelpDescription = "(none)";
            heightParamater.Name = "HEIGHT";
            widthParameter.BuddyControl = this.barWidth;
            widthParameter.DefaultValue = 8D;
            widthParameter.HelpDescription = "(none)";
            widthParameter.Name = "WIDTH";
            maximumHeightParameter.BuddyControl = this.maximumHeight;
            maximumHeightParameter.DefaultValue = -1E+32D;
            maximumHeightParameter.HelpDescription = "(none)";
            maximumHeightParameter.Name = "MAXHEIGHT";
            XParamater.BuddyControl = this.xLocation;
            XParamater.DefaultValue = -1E+32D;
            XParamater.HelpDescription = "(none)";
            XParamater.Name = "X";
            YParamater.BuddyControl = this.yLocation;
            YParamater.DefaultValue = -1E+32D;
            YParamater.HelpDescription = "(none)";
            YParamater.Name = "Y";
            titleSizeParameter.BuddyControl = this.titleTextSize;
            titleSizeParameter.DefaultValue = 3D;
            titleSizeParameter.HelpDescription = "(none)";
            titleSizeParameter.Name = "TITLE_SIZE";
            subTitleSizeParameter.BuddyControl = this.subTitleTextSize;
            subTitleSizeParameter.DefaultValue = 2.5D;
            subTitleSizeParameter.HelpDescription = "(none)";
            subTitleSizeParameter.Name = "SUBTITLE_SIZE";
            minimumGapParameter.BuddyControl = this.minimumGap;
            minimumGapParameter.DefaultValue = 0D;
            minimumGapParameter.HelpDescription = "(none)";
            minimumGapParameter.Name = "MINIMUM_GAP";
            intervalParameter.BuddyControl = this.intervalLevel1;
            intervalParameter.DefaultValue = -1E+32D;
            intervalParameter.HelpDescription = "(none)";
            intervalParameter.Name = "FIXED_INTERVAL";
            intervalMinorParameter.BuddyControl = this.intervalLevel2;
            intervalMinorParameter.DefaultValue = -1E+32D;
            intervalMinorParameter.HelpDescription = "(none)";
            intervalMinorParameter.Name = "FIXED_MINOR_INTERVAL";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        annotationSizeParameter,
        heightParamater,
        widthParameter,
        maximumHeightParameter,
        XParamater,
        YParamater,
        titleSizeParameter,
        subTitleSizeParameter,
        minimumGapParameter,
        intervalParameter,
        intervalMinorParameter};
            dataLayer1Parameter.BuddyControl = this.dataLayer1;
            dataLayer1Parameter.DefaultValue = "";
            dataLayer1Parameter.HelpDescription = "(none)";
            dataLayer1Parameter.Name = "AGG";
            dataLayer2Parameter.BuddyControl = this.dataLayer2;
            dataLayer2Parameter.DefaultValue = "";
            dataLayer2Parameter.HelpDescription = "(none)";
            dataLayer2Parameter.Name = "AGG2";
            titleLocationParameter.BuddyControl = this.titleLocation;
            titleLocationParameter.DefaultValue = "1";
            titleLocationParameter.HelpDescription = "(none)";
            titleLocationParameter.Name = "TITLELOC";
            titleParameter.BuddyControl = this.title;
            titleParameter.DefaultValue = "";
            titleParameter.HelpDescription = "(none)";
            titleParameter.Name = "TITLE";
            subTitleParameter.BuddyControl = this.subTitle;
            subTitleParameter.DefaultValue = "";
            subTitleParameter.HelpDescription = "(none)";
            subTitleParameter.Name = "SUBTITLE";
            subTitle2Parameter.BuddyControl = this.subTitle2;
            subTitle2Parameter.DefaultValue = "";
            subTitle2Parameter.HelpDescription = "(none)";
            subTitle2Parameter.Name = "SUBTITLE2";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        dataLayer1Parameter,
        dataLayer2Parameter,
        titleLocationParameter,
        titleParameter,
        subTitleParameter,
        subTitle2Parameter};
            // 
            // dataLayer1Label
            // 
            this.dataLayer1Label.BuddyControl = this.dataLayer1;
            resources.ApplyResources(this.dataLayer1Label, "dataLayer1Label");
            this.dataLayer1Label.Name = "dataLayer1Label";
            // 
            // dataLayer2Label
            // 
            this.dataLayer2Label.BuddyControl = this.dataLayer2;
            resources.ApplyResources(this.dataLayer2Label, "dataLayer2Label");
            this.dataLayer2Label.Name = "dataLayer2Label";
            // 
            // ColourBar
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.dataLayer2);
            this.Controls.Add(this.dataLayer1);
            this.Controls.Add(this.groupBoxControl2);
            this.Controls.Add(this.groupBoxControl1);
            this.Controls.Add(this.dataLayer2Label);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dataLayer1Label);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_ColourBar";
            this.Name = "ColourBar";
            this.m_panelButtons.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.sizeTab.ResumeLayout(false);
            this.sizeTab.PerformLayout();
            this.annotationsTab.ResumeLayout(false);
            this.annotationsTab.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxControl1.ResumeLayout(false);
            this.groupBoxControl1.PerformLayout();
            this.groupBoxControl2.ResumeLayout(false);
            this.groupBoxControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
