/*
 * Grids database channels one at a time into grid files, then shows each new grid or adds it to
 * the project. When the form opens, InitializeForm and InitializeListBoxes split the channels into
 * an input list and an output list. The channel names saved earlier in the database registry
 * decide which list each channel starts in; in script mode the names come from the semicolon list
 * in CHANTOGRIDS/CHANNELS instead. Run shows the dialog if the session is interactive, then
 * Execute validates and RunGriddingGx walks the output list. For each channel it builds a file
 * name, writes the parameters into the chosen method's group, runs that method's GX and passes the
 * grid to AddGridToProject. On OK the output list is written back to the database registry, and
 * hEDB and hDB carry the locked database between the helper methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.GridUtils
{
    [Translation("core", "GX/Grid")]
    public class ChannelsToGrid : Ixritra.GX.Controls.BaseForm
    {
        public ChannelsToGrid()
        {
            InitializeComponent();
            // The list must exist before InitializeListBoxes, because LoadChannelDictionary clears
            // and refills it.
            selectedArrayChannelElements = new List<string>();
        }

        public ChannelsToGrid(IntPtr pGeo) : base(pGeo)
        {
            InitializeComponent();
            // The list must exist before InitializeListBoxes, because LoadChannelDictionary clears
            // and refills it.
            selectedArrayChannelElements = new List<string>();
        }

        private enum GridingGxRunModes
        {
            Normal,
            AdvancedOptions,
            SaveAdvancedOptionsToFile
        }

        /// <summary>
        /// Set by InitializeListBoxes and GetCurrentGDB; cellSize_BtnClick locks hEDB again later
        /// to compute a default cell size.
        /// </summary>
        protected CEDB hEDB;
        protected CDB hDB;
        protected int m_iCurChannel;
        protected int m_iArraySize;
        protected int m_iCurLine;
        protected string m_szCurChannel = "";
        /// <summary>
        /// Channel names read back from the database registry, with array elements in name[index]
        /// form; SelectComboBoxForChannel tests membership here to place each channel.
        /// </summary>
        protected List<string> selectedArrayChannelElements;

        /// <summary>
        /// Alias values for the display option combo; AddGridToProject compares the combo's value
        /// against them without regard to case.
        /// </summary>
        private string CurrentMap = Ixritra.GX.Controls.Helpers.TranslateForm._n("C");
        private string SingleGrids = Ixritra.GX.Controls.Helpers.TranslateForm._n("D");
        private string DoNotDisplay = Ixritra.GX.Controls.Helpers.TranslateForm._n("X");

        /// <summary>
        /// Filled by LoadChannelDictionary from the _ARRAYCHANNEL registry entry.
        /// </summary>
        private string newArrayChannelName = "";

        /// <summary>
        /// Aliases stored by gridingMethodPicker; apart from IDW, an alias is also the GX name and
        /// the upper-cased parameter group, e.g. Rangrid gives group RANGRID and rangrid.gx.
        /// </summary>
        private const string Krigrid = "Krigrid";
        private const string Rangrid = "Rangrid";
        private const string Bigrid = "Bigrid";
        private const string IDW = "IDW";
        private const string IDWGriddingGroupName = "IDW_GRIDDING";
        /// <summary>
        /// Brackets that form array element names, e.g. element 2 of a channel Mag is listed as
        /// Mag[2].
        /// </summary>
        private const char IndexStartCharacter = '[';
        private const char IndexEndCharacter = ']';

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the controls in a fixed order: list boxes after base initialisation, picker items
        /// next, and ini.RefreshControls last so stored values can select among the items just
        /// added.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls(); 

            base.InitializeForm();

            InitializeListBoxes();

            // Reset so that a validation from the OK button still asks before overwriting existing
            // grids.
            isInExecuteMethod = false;

            gridingMethodPicker.AddItem(_("Minimum curvature"), Rangrid);
            gridingMethodPicker.AddItem(_("Bi-directional line gridding"), Bigrid);
            gridingMethodPicker.AddItem(_("Kriging"), Krigrid);
            gridingMethodPicker.AddItem(_("Inverse distance weighted gridding"), IDW);

            // The Current map choice is only offered when haveCurrentMap finds a plain map.
            if (haveCurrentMap())
            {
                comboBoxControlDisplayOptions.AddItem(_("Current map"), CurrentMap);
            }

            comboBoxControlDisplayOptions.AddItem(_("Display in grid windows"), SingleGrids);
            comboBoxControlDisplayOptions.AddItem(_("Do not display"), DoNotDisplay);

            string outputDir = "";
            // When no output folder is stored, the directory returned by CSYS.IGetDirectory(0,
            // ...) is saved under the same key and shown, so the folder field starts filled.
            CSYS.GtString("CHANTOGRIDS", "GRID_OUTPUT_DIR", ref outputDir);
            if (string.IsNullOrWhiteSpace(outputDir))
            {
                CSYS.IGetDirectory(0, ref outputDir);
                CSYS.SetString("CHANTOGRIDS", "GRID_OUTPUT_DIR", outputDir);
                ouputFolderEditControl.SetCurrentValue(outputDir);
            }

            ini.RefreshControls();

            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// Returns false when there is no current map, or when the current one is a grid or a 3D
        /// view; only an ordinary map counts.
        /// </summary>
        private bool haveCurrentMap()
        {
            if (CEMAP.iHaveCurrent() == 0)
            {
                return false;
            }

            CEMAP map = CEMAP.Current();
            if (map.iIsGrid() == 1 || map.iIs3DView() == 1)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Runs every check instead of stopping at the first, so all failing controls get an error
        /// mark at once; the result is false if any check fails.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool validated = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                validated = false;
            }

            // At least one channel must be in the output list.
            if (OutputChannelsList.Items.Count == 0)
            {
                ControlErrorProvider.SetError(labelChannelsToGrid, _("Output channels to grid are required."));
                validated = false;
            }

            string outputDirectory = ouputFolderEditControl.Value;
            // An empty folder is accepted; grid names then have no directory part and are
            // relative.
            if (!string.IsNullOrEmpty(outputDirectory) && !Directory.Exists(outputDirectory))
            {
                ControlErrorProvider.SetError(ouputFolderEditControl, _("Output directory does not exist."));
                validated = false;
            }

            // If we are in the execute method then there can overwrite whatever file they want, otherwise ask for confirmation.
            if (!isInExecuteMethod)
            {
                // Asks only once: the first grid file that already exists raises the prompt. Yes
                // keeps the result unchanged and No fails validation, and either answer ends the
                // loop.
                foreach (string channel in OutputChannelsList.Items)
                {
                    string gridName = GetGridNameFromTemplate(channel);
                    if (File.Exists(gridName))
                    {
                        DialogResult overwriteGrids = MessageBox.Show(_("One (or more) of these grids already exists. Overwrite?"), _("File Error"), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (overwriteGrids != DialogResult.No)
                        {
                            break;
                        }

                        validated = false;
                        break;
                    }
                }
            }

            return validated;
        }

        /// <summary>
        /// Populate both list boxes with values, based on what is in the database.
        /// </summary>
        private void InitializeListBoxes()
        {
            // In script mode the output list comes from the semicolon-separated
            // CHANTOGRIDS/CHANNELS setting and the input list stays empty; if that setting is
            // blank, neither list gets any items.
            if (CSYS.iScript() == 1)
            {
                string outputItems = "";
                CSYS.GtString("CHANTOGRIDS", "CHANNELS", ref outputItems);

                if (!string.IsNullOrWhiteSpace(outputItems))
                {
                    string[] outputChans = outputItems.Split(new char[] { ';' });
                    foreach (var outputChan in outputChans)
                    {
                        OutputChannelsList.Items.Add(outputChan);
                    }

                    return;
                }
            }
            else
            {
                CVV vv = null;

                try
                {
                    // The saved selection is loaded while the database is locked and before the
                    // loop, so SelectComboBoxForChannel can test each name against it.
                    hEDB = CEDB.Current();
                    vv = CVV.Create(0, 0);
                    hEDB.iAllChanList(vv);

                    hDB = hEDB.Lock();
                    LoadChannelDictionary(selectedArrayChannelElements);

                    for (int i = 0; i < vv.iLength(); i++)
                    {
                        string channelName = "";
                        int incoming = vv.iGetInt(i);
                        hDB.IGetChanName(incoming, ref channelName);

                        // An array channel is split into one entry per element: a size of 3 gives
                        // name[0], name[1] and name[2], while a size of 1 or less gives just the
                        // bare name.
                        int symChanElements = hDB.iGetChanArraySize(incoming);

                        if (symChanElements > 1)
                        {
                            for (int j = 0; j < symChanElements; j++)
                            {
                                SelectComboBoxForChannel(channelName + IndexStartCharacter + j + IndexEndCharacter);
                            }
                        }
                        else
                        {
                            SelectComboBoxForChannel(channelName);
                        }
                    }
                }
                finally
                {
                    // Runs even if reading the channels throws, so the database is not left
                    // locked.
                    vv?.Dispose();
                    hEDB?.UnLock();
                }
            }
        }

        /// <summary>
        /// Add the specified channel to the left or right list box.  This is 
        /// only called when initializing the gridding dialog.
        /// </summary>
        private void SelectComboBoxForChannel(string channelName)
        {
            // The match is exact, so a saved name only selects a channel if it has the same
            // spelling and the same index form.
            if (selectedArrayChannelElements.Contains(channelName))
            {
                OutputChannelsList.Items.Add(channelName);
            }
            else
            {
                InputArrayChannels.Items.Add(channelName);
            }
        }

        /// <summary>
        /// Entry point. A non-interactive run skips the dialog, keeps the result at OK and goes
        /// straight to Execute with the stored settings.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult enumDlgResult = DialogResult.OK;
            try
            {
                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    enumDlgResult = ShowDialog();
                }
                else
                {
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException aex)
            {
                // An ApplicationException with a blank message is treated as a cancel; any other
                // message aborts the GX.
                if (aex.Message.Trim().Length > 0)
                {
                    CSYS.Abort(aex.Message);
                }
                else
                {
                    enumDlgResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(base.CreateGXFailureMessage(ex.Message));
            }
            if (enumDlgResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception ex)
                {
                    // An exception from Execute with an empty message ends the run without calling
                    // Abort.
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        private bool isInExecuteMethod;
        /// <summary>
        /// Sets the flag first so that validation here skips the overwrite prompt; a validation
        /// failure aborts with the collected error text.
        /// </summary>
        private void Execute()
        {
            isInExecuteMethod = true;
            string strError = string.Empty;
            if (!bValidateDialog(ref strError, false))
                CSYS.Abort(strError);

            comboBoxControlDisplayOptions.strGetValue();

            RunGriddingGx();
        }

        private string GridMethod()
        {
            return gridingMethodPicker.CurrentValue();
        }

        /// <summary>
        /// IDW uses its fixed group name; every other method uses its alias in upper case.
        /// </summary>
        private string GroupName()
        {
            if (isIDW())
            {
                return IDWGriddingGroupName;
            }
            return GridMethod().ToUpper();
        }

        /// <summary>
        /// IDW runs a .NET entry point written as dll(Class;Run); the other methods run
        /// "&lt;alias&gt;.gx" in lower case.
        /// </summary>
        private string GXName()
        {
            if (isIDW())
            {
                return "selrivan.dll(Ixritra.GX.GridUtils.IDWGridding;Run)";
            }
            return string.Format(TranslateForm._n("{0}.gx"), GridMethod()).ToLower();
        }

        private bool isIDW()
        {
            return GridMethod().Equals(IDW);
        }

        private bool isMinimumCurvature()
        {
            return GridMethod().Equals(Rangrid);
        }

        private bool isKriging()
        {
            return GridMethod().Equals(Krigrid);
        }

        private bool isBigrid()
        {
            return GridMethod().Equals(Bigrid);
        }

        /// <summary>
        /// Interactive mode is switched off for each gridding GX so it runs without its own dialog,
        /// then back on while the grid is displayed. A non-zero iRunGX result stops the loop and
        /// skips the remaining channels. The finally block restores the progress bar and the
        /// caller's interactive state.
        /// </summary>
        private void RunGriddingGx()
        {
            CSYS.Progress(1);
            CSYS.ProgName("", 0);

            int gridCounter = 0;
            int currentInteractive = CSYS.iInteractive();
            String groupName = GroupName();
            String gxName = GXName();
            // The IDW entry point reads its channel from a parameter named differently from the
            // other gridding GXs.
            string chanName = isIDW() ? "CHANNEL" : "CHAN";
            

            try
            {
                foreach (string channel in OutputChannelsList.Items)
                {
                    string grid = GetGridNameFromTemplate(channel);
                    CSYS.SetInteractive(0);
                    CSYS.ProgName(string.Format(_("Generating grid: {0}"), grid), 0);
                    // Called for each channel so that the cell size parameter is rewritten before
                    // every run.
                    MigrateCellSizeToParamBlock();

                    CSYS.SetString(groupName, chanName, channel);
                    CSYS.SetString(groupName, "GRID", grid);
                    // Display is left to AddGridToProject, so the gridding GX is told not to add
                    // the grid itself.
                    CSYS.SetInt(groupName, "ADD_TO_PROJECT_DISPLAY", 0);

                    if (CSYS.iRunGX(gxName) != 0)
                    {
                        break;
                    }

                    CSYS.SetInteractive(1);
                    AddGridToProject(grid);
                    gridCounter++;
                    // Progress is reported as grids done out of list size, e.g. 2 of 5 after the
                    // second channel.
                    CSYS.ProgUpdateL(gridCounter, OutputChannelsList.Items.Count);
                }
            }
            finally
            {
                CSYS.Progress(0);
                CSYS.SetInteractive(currentInteractive);
            }
        }

        /// <summary>
        /// The Current map option draws the grid through RunGridImgGx. Outside scripts, Display in
        /// grid windows calls iAddDocument with 1 and Do not display calls it with 0; Current map
        /// matches neither branch.
        /// </summary>
        private void AddGridToProject(string grid)
        {
            string displayOption = comboBoxControlDisplayOptions.strGetValue();

            if (displayOption.Equals(CurrentMap, StringComparison.InvariantCultureIgnoreCase))
            {
                RunGridImgGx(grid);
            }

            if (CSYS.iScript() == 0)
            {
                if (displayOption.Equals(SingleGrids, StringComparison.InvariantCultureIgnoreCase))
                {
                    CPROJ.iAddDocument(grid, "Grid", 1);
                }
                else if (displayOption.Equals(DoNotDisplay, StringComparison.InvariantCultureIgnoreCase))
                {
                    CPROJ.iAddDocument(grid, "Grid", 0);
                }
            }
        }

        /// <summary>
        /// Chooses one of two group and GX pairs based on the image user preference, then runs it
        /// non-interactively with NEW set to "0" and the grid name filled in. A non-zero return
        /// aborts with a message.
        /// </summary>
        private void RunGridImgGx(string grid)
        {
            string groupName = TranslateForm._n("GRIDIMG1");
            string gxName = _("gridimg1.gx");

            // User preference to plot as colour shaded grid - from the grid display property sheet
            if (CIMG.iUserPreferenceToPlotAsColourShadedGrid() == 1)
            {
                groupName = TranslateForm._n("GRIDIMGS");
                gxName = _("gridimgs.gx");
            }

            CSYS.SetInteractive(0);
            CSYS.SetString(groupName, "GRID", grid);
            CSYS.SetString(groupName, "NEW", "0");
            if (CSYS.iRunGX(gxName) != 0)
            {
                CSYS.Abort(_("Unable to add grid to map."));
            }

            CSYS.SetInteractive(1);
        }

        /// <summary>
        /// The value -1e32 is the control's blank value, matching its design-time default. IDW
        /// takes the size as CELL_SIZE in its own group; the other methods take it as CS in their
        /// group.
        /// </summary>
        private void MigrateCellSizeToParamBlock()
        {
            if (cellSize.CurrentValue() != -1e32)
            {
                if (isIDW())
                {
                    CSYS.SetReal(IDWGriddingGroupName, "CELL_SIZE", cellSize.CurrentValue());
                }
                else
                {
                    CSYS.SetReal(GroupName(), "CS", cellSize.CurrentValue());
                }
            }
            else
            {
                // We need to set a blank value here to override .INI inheritance on a per-channel basis
                if (isIDW())
                {
                    CSYS.SetString(IDWGriddingGroupName, "CELL_SIZE", "");
                }
                else
                {
                    CSYS.SetString(GroupName(), "CS", "");
                }
            }
        }

        /// <summary>
        /// Joins folder, prefix, channel, suffix and .grd. For example, folder out, prefix A,
        /// channel Mag[1] and suffix v2 give out\A_Mag[1]_v2.grd on Windows. The prefix and suffix
        /// are trimmed, and an underscore already at the prefix end or suffix start is not doubled.
        /// </summary>
        private string GetGridNameFromTemplate(string channel)
        {
            string outputDirectory = ouputFolderEditControl.Value;
            if (!string.IsNullOrEmpty(outputDirectory))
            {
                outputDirectory += Path.DirectorySeparatorChar;
            }

            string gridPrefixValue = gridPrefix.CurrentValue().Trim();
            string gridSuffixValue = gridSuffix.CurrentValue().Trim();
            string gridName = outputDirectory;

            if (!string.IsNullOrEmpty(gridPrefixValue))
            {
                if (!gridPrefixValue.EndsWith("_"))
                {
                    gridName = string.Format(TranslateForm._n("{0}{1}_"), gridName, gridPrefixValue); 
                }
                else
                {
                    gridName = string.Format(TranslateForm._n("{0}{1}"), gridName, gridPrefixValue);
                }
            }

            gridName = string.Format(TranslateForm._n("{0}{1}"), gridName, channel);

            if (!string.IsNullOrEmpty(gridSuffixValue))
            {
                if (!gridSuffixValue.StartsWith("_"))
                {
                    gridName = string.Format(TranslateForm._n("{0}_{1}"), gridName, gridSuffixValue);
                }
                else
                {
                    gridName = string.Format(TranslateForm._n("{0}{1}"), gridName, gridSuffixValue);
                }
            }

            gridName = string.Format(TranslateForm._n("{0}.grd"), gridName);

            return gridName;
        }

        /// <summary>
        /// Opens the advanced options for the selected method; any alias other than IDW, Bigrid or
        /// Krigrid falls through to minimum curvature. IDW also gets SHOW_ALL = 1 in its group, and
        /// the iRunGX result is not checked.
        /// </summary>
        private void RunGriddingGxAdvancedOptionsDialog()
        {
            string leapfrogOptionsForMethod;

            if (isIDW())
            {
                CSYS.SetInt(GroupName(), "SHOW_ALL", 1);
                leapfrogOptionsForMethod = TranslateForm._n("selrivan.dll(Ixritra.GX.GridUtils.IDWGriddingAdvancedOptions;Run)");
            }
            else if (isBigrid())
            {
                leapfrogOptionsForMethod = TranslateForm._n("selrivan.dll(Ixritra.GX.GridUtils.BigridAdvancedOptions;Run)");
            }
            else if (isKriging())
            {
                leapfrogOptionsForMethod = TranslateForm._n("selrivan.dll(Ixritra.GX.GridUtils.KrigridAdvancedOptions;Run)");
            }
            else
            {
                leapfrogOptionsForMethod = TranslateForm._n("selrivan.dll(Ixritra.GX.GridUtils.MinimumCurvatureAdvancedOptions;Run)");
            }

            CSYS.iRunGX(leapfrogOptionsForMethod);
        }

        /// <summary>
        /// Returns the text between the first '[' and the last ']', e.g. "Mag[12]" gives "12"; if
        /// either bracket is missing it returns an empty string.
        /// </summary>
        private static string GetArrayChannelElementIndexFromMeta(string meta)
        {
            int start = meta.IndexOf(IndexStartCharacter);
            int end = meta.LastIndexOf(IndexEndCharacter);

            if (start != -1 && end != -1)
            {
                return meta.Substring(start + 1, (end - start) - 1);
            }

            return string.Empty;
        }

        #region Form Events

        private void advancedButton_Click(object sender, EventArgs e)
        {
            // The cell size is pushed into the parameter group first, so the advanced dialog
            // starts from the value now in the field.
            MigrateCellSizeToParamBlock(); 
            RunGriddingGxAdvancedOptionsDialog(); 
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open. On success the INI values are
        /// written to disk and then the output list is saved to the database registry. Any
        /// exception is shown, the error state is cleared and the dialog stays open.
        /// </summary>
        private void m_btnOK_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
                SetChannelsToINI();

            }
            catch (System.Exception ex)
            {
                if (ex.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                CSYS.iClearErrAP();
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        #endregion

        private void SetChannelsToINI()
        {
            SaveListBox(OutputChannelsList);  
        }

        /// <summary>
        /// Writes a count and one entry per index, with keys prefixed by ini.GroupName, into the
        /// registry symbol -1 of the current database. LoadChannelDictionary reads back the same
        /// keys, e.g. CHANTOGRIDS_CAHNNEL_0.
        /// </summary>
        private void SaveListBox(DragDropListBox listbox)
        {
            try
            {
                GetCurrentGDB();

                CREG hReg = CREG.Create(1024);
                int count = listbox.Items.Count;

                hDB.GetRegSymb(-1, hReg);
                hReg.SetInt(string.Format("{0}_CAHNNEL_COUNT_INT", ini.GroupName), count);

                int index = 0;
                foreach (string item in listbox.Items)
                {
                    hReg.Set(string.Format("{0}_CAHNNEL_{1}", ini.GroupName, index), item);
                    index++;
                }

                hReg.Set(string.Format("{0}_ARRAYCHANNEL", ini.GroupName), gridSuffix.CurrentValue());

                // The registry is a copy, so the changes must be put back into the database to be
                // kept.
                hDB.SetRegSymb(-1, hReg); // put back in current database

                //done with db
                hEDB.UnLock();

                hReg.Dispose();
            }
            finally
            {
                DisposeGDBResources();
            }
       }

        /// <summary>
        /// Locks the current database into hDB; the caller must unlock it through hEDB.
        /// </summary>
        private void GetCurrentGDB()
        {
            hEDB = CEDB.Current();
            hDB = hEDB.Lock();
        }

        private void DisposeGDBResources()
        {
            hDB?.Dispose();
            hEDB?.Dispose();
        }

        /// <summary>
        /// Reloads the saved selection, using the same lock, read, unlock and dispose sequence as
        /// SaveListBox.
        /// </summary>
        private void SetPreselected()
        {
            GetCurrentGDB();
            LoadChannelDictionary(selectedArrayChannelElements); 
            hEDB.UnLock();
            DisposeGDBResources();
        }

        /// <summary>
        /// hDB must already be locked. Clears channelList, then reads the count and that many
        /// entries using the key format that SaveListBox writes.
        /// </summary>
        protected void LoadChannelDictionary(List<string> channelList)
        {
            channelList.Clear();
            CREG hReg = CREG.Create(1024);

            //this function gets the saved registry settings in the current database
            hDB.GetRegSymb(-1, hReg);

            int count = 0;
            hReg.GetInt(string.Format("{0}_CAHNNEL_COUNT_INT", ini.GroupName), ref count);

            for (int i = 0; i < count; i++)
            {
                string chan = "";

                hReg.Get(string.Format("{0}_CAHNNEL_{1}", ini.GroupName, i), ref chan);
                channelList.Add(chan);
            }

            hReg.Get(string.Format("{0}_ARRAYCHANNEL", ini.GroupName), ref newArrayChannelName);

            hReg.Dispose();
        }

        /// <summary>
        /// Double-clicking moves the selected input channels to the output list.
        /// </summary>
        private void InputArrayChannels_DoubleClick(object sender, EventArgs e)
        {
            selectionSpecifier.AddSelectedFromInputToOutput();
        }

        /// <summary>
        /// Double-clicking moves the selected output channels back to the input list.
        /// </summary>
        private void OutputChannelsList_DoubleClick(object sender, EventArgs e)
        {
            selectionSpecifier.RemoveSelectedFromOutputToInput();
        }

        /// <summary>
        /// Locks the database held in hEDB again and fills the field with the default cell size
        /// that GridGXUtils computes for it; the unlock happens only if the lock succeeded.
        /// </summary>
        private void cellSize_BtnClick(object sender, EventArgs e)
        {
            CDB hDb = null;
            try
            {
                hDb = hEDB.Lock();
                GridGXUtils helper = new GridGXUtils(hDb, GridDimension.GRID);
                cellSize.SetValue(helper.DefaultCellSizeXY());
            }
            finally
            {
                if (hDb != null)
                {
                    hEDB.UnLock();
                }
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.ButtonControl m_btnOK;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        /// <summary>
        /// Binds the cell size, prefix, suffix, method, folder and display controls to keys in the
        /// CHANTOGRIDS group.
        /// </summary>
        private Ixritra.GX.Controls.INI ini;
        private System.Windows.Forms.ToolTip toolTip1;
        private Ixritra.GX.Controls.LabelControl labelForArrayChannelName;
        private Ixritra.GX.Controls.EditStringControl gridSuffix;
        private Ixritra.GX.Controls.LabelControl labelControl1;
        private Ixritra.GX.Controls.ComboBoxControl gridingMethodPicker;
        private Ixritra.GX.Controls.LabelControl labelControl2;
        private Ixritra.GX.Controls.EditRealControl cellSize;
        private Ixritra.GX.Controls.EditStringControl gridPrefix;
        private Ixritra.GX.Controls.LabelControl labelControl3;
        private Ixritra.GX.Controls.Separator separator1;
        private Ixritra.GX.Controls.ButtonControl advancedButton;
        private Ixritra.GX.Controls.LabelControl translateLabelOutputDir;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Ixritra.GX.Controls.FolderEditControl ouputFolderEditControl;
        private Ixritra.GX.Controls.ComboBoxControl comboBoxControlDisplayOptions;
        private Ixritra.GX.Controls.LabelControl translateDisplayOption;
        private System.Windows.Forms.Panel growthPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private Ixritra.GX.Controls.DragDropListBox InputArrayChannels;
        private Ixritra.GX.Controls.LabelControl labelControl5;
        private System.Windows.Forms.Panel panel2;
        private Ixritra.GX.Controls.DragDropListBoxSelectionSpecifierControl selectionSpecifier;
        private Ixritra.GX.Controls.DragDropListBox OutputChannelsList;
        private System.Windows.Forms.Panel panel3;
        private Ixritra.GX.Controls.LabelControl labelChannelsToGrid;

        /// <summary>
        /// Builds the controls. The ini defaults include -1e32 for cell size, the blank value that
        /// MigrateCellSizeToParamBlock checks for, and Rangrid as the gridding method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelsToGrid));
            Ixritra.GX.Controls.RealParameter realParameter1 = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter4 = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter stringParameter5 = new Ixritra.GX.Controls.StringParameter();
            this.cellSize = new Ixritra.GX.Controls.EditRealControl();
            this.gridSuffix = new Ixritra.GX.Controls.EditStringControl();
            this.gridingMethodPicker = new Ixritra.GX.Controls.ComboBoxControl();
            this.gridPrefix = new Ixritra.GX.Controls.EditStringControl();
            this.ouputFolderEditControl = new Ixritra.GX.Controls.FolderEditControl();
            this.comboBoxControlDisplayOptions = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.advancedButton = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.InputArrayChannels = new Ixritra.GX.Controls.DragDropListBox();
            this.OutputChannelsList = new Ixritra.GX.Controls.DragDropListBox();
            this.labelForArrayChannelName = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.separator1 = new Ixritra.GX.Controls.Separator();
            this.translateLabelOutputDir = new Ixritra.GX.Controls.LabelControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.translateDisplayOption = new Ixritra.GX.Controls.LabelControl();
            this.growthPanel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.selectionSpecifier = new Ixritra.GX.Controls.DragDropListBoxSelectionSpecifierControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelChannelsToGrid = new Ixritra.GX.Controls.LabelControl();
            this.panelControl1.SuspendLayout();
            this.growthPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cellSize
            // 
            resources.ApplyResources(this.cellSize, "cellSize");
            this.cellSize.BitmapButton = true;
            this.cellSize.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.cellSize.ErrorProviderBuddy = null;
            this.cellSize.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.cellSize.INIComponent = null;
            this.cellSize.MaximumLength = 32767;
            this.cellSize.Name = "cellSize";
            this.cellSize.Required = false;
            this.cellSize.Value = -1e32;
            this.cellSize.BtnClick += new System.EventHandler(this.cellSize_BtnClick);
            // 
            // gridSuffix
            // 
            resources.ApplyResources(this.gridSuffix, "gridSuffix");
            this.gridSuffix.DefaultValue = "";
            this.gridSuffix.ErrorProviderBuddy = null;
            this.gridSuffix.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.gridSuffix.INIComponent = null;
            this.gridSuffix.Name = "gridSuffix";
            this.gridSuffix.Required = false;
            this.gridSuffix.UsePasswordChars = false;
            // 
            // gridingMethodPicker
            // 
            resources.ApplyResources(this.gridingMethodPicker, "gridingMethodPicker");
            this.gridingMethodPicker.DataSource = null;
            this.gridingMethodPicker.DefaultValue = "";
            this.gridingMethodPicker.ErrorProviderBuddy = null;
            this.gridingMethodPicker.Force = true;
            this.gridingMethodPicker.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.gridingMethodPicker.INIComponent = null;
            this.gridingMethodPicker.Name = "gridingMethodPicker";
            this.gridingMethodPicker.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.gridingMethodPicker.Required = true;
            // 
            // gridPrefix
            // 
            resources.ApplyResources(this.gridPrefix, "gridPrefix");
            this.gridPrefix.DefaultValue = "";
            this.gridPrefix.ErrorProviderBuddy = null;
            this.gridPrefix.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.gridPrefix.INIComponent = null;
            this.gridPrefix.Name = "gridPrefix";
            this.gridPrefix.Required = false;
            this.gridPrefix.UsePasswordChars = false;
            // 
            // ouputFolderEditControl
            // 
            resources.ApplyResources(this.ouputFolderEditControl, "ouputFolderEditControl");
            this.ouputFolderEditControl.ErrorProviderBuddy = null;
            this.ouputFolderEditControl.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.ouputFolderEditControl.INIComponent = null;
            this.ouputFolderEditControl.Name = "ouputFolderEditControl";
            this.ouputFolderEditControl.Required = false;
            this.ouputFolderEditControl.Value = "";
            // 
            // comboBoxControlDisplayOptions
            // 
            resources.ApplyResources(this.comboBoxControlDisplayOptions, "comboBoxControlDisplayOptions");
            this.comboBoxControlDisplayOptions.DataSource = null;
            this.comboBoxControlDisplayOptions.DefaultValue = "";
            this.comboBoxControlDisplayOptions.ErrorProviderBuddy = null;
            this.comboBoxControlDisplayOptions.Force = true;
            this.comboBoxControlDisplayOptions.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Grow;
            this.comboBoxControlDisplayOptions.INIComponent = null;
            this.comboBoxControlDisplayOptions.Name = "comboBoxControlDisplayOptions";
            this.comboBoxControlDisplayOptions.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Alias;
            this.comboBoxControlDisplayOptions.Required = true;
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.advancedButton);
            this.panelControl1.Controls.Add(this.m_btnOK);
            this.panelControl1.Controls.Add(this.m_btnCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // advancedButton
            // 
            resources.ApplyResources(this.advancedButton, "advancedButton");
            this.advancedButton.BackColor = System.Drawing.SystemColors.Control;
            this.advancedButton.Name = "advancedButton";
            this.advancedButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.advancedButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.advancedButton.UseVisualStyleBackColor = true;
            this.advancedButton.Click += new System.EventHandler(this.advancedButton_Click);
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "CHANTOGRIDS";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            realParameter1.BuddyControl = this.cellSize;
            realParameter1.DefaultValue = -1e32;
            realParameter1.HelpDescription = "(none)";
            realParameter1.Name = "CELL_SIZE_DOUBLE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realParameter1};
            stringParameter1.BuddyControl = this.gridSuffix;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "GRID_SUFFIX_STRING";
            stringParameter2.BuddyControl = this.gridingMethodPicker;
            stringParameter2.DefaultValue = Rangrid;
            stringParameter2.HelpDescription = "(none)";
            stringParameter2.Name = "GRIDDING_METHOD";
            stringParameter3.BuddyControl = this.gridPrefix;
            stringParameter3.DefaultValue = "";
            stringParameter3.HelpDescription = "(none)";
            stringParameter3.Name = "GRID_PREFIX_STRING";
            stringParameter4.BuddyControl = this.ouputFolderEditControl;
            stringParameter4.DefaultValue = "";
            stringParameter4.HelpDescription = "(none)";
            stringParameter4.Name = "GRID_OUTPUT_DIR";
            stringParameter5.BuddyControl = this.comboBoxControlDisplayOptions;
            stringParameter5.DefaultValue = "D";
            stringParameter5.HelpDescription = "(none)";
            stringParameter5.Name = "DISPLAY_OPTION";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3,
        stringParameter4,
        stringParameter5};
            // 
            // InputArrayChannels
            // 
            this.InputArrayChannels.AllowDrop = true;
            this.InputArrayChannels.AllowItemEditing = false;
            this.InputArrayChannels.AllowReorder = false;
            resources.ApplyResources(this.InputArrayChannels, "InputArrayChannels");
            this.InputArrayChannels.DragDropGroup = "channels";
            this.InputArrayChannels.FormattingEnabled = true;
            this.InputArrayChannels.Name = "InputArrayChannels";
            this.InputArrayChannels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.toolTip1.SetToolTip(this.InputArrayChannels, resources.GetString("InputArrayChannels.ToolTip"));
            this.InputArrayChannels.DoubleClick += new System.EventHandler(this.InputArrayChannels_DoubleClick);
            // 
            // OutputChannelsList
            // 
            this.OutputChannelsList.AllowDrop = true;
            this.OutputChannelsList.AllowItemEditing = false;
            resources.ApplyResources(this.OutputChannelsList, "OutputChannelsList");
            this.OutputChannelsList.DragDropGroup = "channels";
            this.OutputChannelsList.FormattingEnabled = true;
            this.OutputChannelsList.Name = "OutputChannelsList";
            this.OutputChannelsList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.toolTip1.SetToolTip(this.OutputChannelsList, resources.GetString("OutputChannelsList.ToolTip"));
            this.OutputChannelsList.DoubleClick += new System.EventHandler(this.OutputChannelsList_DoubleClick);
            // 
            // labelForArrayChannelName
            // 
            this.labelForArrayChannelName.BuddyControl = this.gridSuffix;
            resources.ApplyResources(this.labelForArrayChannelName, "labelForArrayChannelName");
            this.labelForArrayChannelName.Name = "labelForArrayChannelName";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.gridingMethodPicker;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.cellSize;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.gridPrefix;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // separator1
            // 
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
            // 
            // translateLabelOutputDir
            // 
            this.translateLabelOutputDir.BuddyControl = this.ouputFolderEditControl;
            resources.ApplyResources(this.translateLabelOutputDir, "translateLabelOutputDir");
            this.translateLabelOutputDir.Name = "translateLabelOutputDir";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // translateDisplayOption
            // 
            this.translateDisplayOption.BuddyControl = this.comboBoxControlDisplayOptions;
            resources.ApplyResources(this.translateDisplayOption, "translateDisplayOption");
            this.translateDisplayOption.Name = "translateDisplayOption";
            // 
            // growthPanel1
            // 
            resources.ApplyResources(this.growthPanel1, "growthPanel1");
            this.growthPanel1.Controls.Add(this.tableLayoutPanel1);
            this.growthPanel1.Name = "growthPanel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.InputArrayChannels);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Name = "panel1";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.selectionSpecifier);
            this.panel2.Name = "panel2";
            // 
            // selectionSpecifier
            // 
            resources.ApplyResources(this.selectionSpecifier, "selectionSpecifier");
            this.selectionSpecifier.InputListBox = this.InputArrayChannels;
            this.selectionSpecifier.Name = "selectionSpecifier";
            this.selectionSpecifier.OutputListBox = this.OutputChannelsList;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.OutputChannelsList);
            this.panel3.Controls.Add(this.labelChannelsToGrid);
            this.panel3.Name = "panel3";
            // 
            // labelChannelsToGrid
            // 
            resources.ApplyResources(this.labelChannelsToGrid, "labelChannelsToGrid");
            this.labelChannelsToGrid.Name = "labelChannelsToGrid";
            // 
            // ChannelsToGrid
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.growthPanel1);
            this.Controls.Add(this.comboBoxControlDisplayOptions);
            this.Controls.Add(this.translateDisplayOption);
            this.Controls.Add(this.ouputFolderEditControl);
            this.Controls.Add(this.translateLabelOutputDir);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.gridPrefix);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cellSize);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.gridingMethodPicker);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gridSuffix);
            this.Controls.Add(this.labelForArrayChannelName);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "selrivan.ixritra_gx_channelstogrid";
            this.Name = "ChannelsToGrid";
            this.panelControl1.ResumeLayout(false);
            this.growthPanel1.ResumeLayout(false);
            this.growthPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
