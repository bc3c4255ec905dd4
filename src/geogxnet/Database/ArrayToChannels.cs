/*
 * Lets the user choose elements of one array channel in the current database and copies each
 * chosen element into its own channel, named by appending the index to the array channel name. Run
 * initializes the form, then either shows the dialog or, when not interactive, writes the current
 * control values to the settings. If the result is OK, Execute reads the selection back and runs
 * copy.gx once per element. The selection is kept under SELECTEDCHANNELS as comma-separated
 * name;index pairs, written by SaveListBox and parsed by LoadChannelDictionary and Execute. List
 * items take the form name[index], and every split and parse helper relies on that shape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Database;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Database
{
    /// <summary>
    /// Form to support specifying a subset of array channel elements to include in new database channels.
    /// Allows for the specification of channel subsets, and a selection of the order in which channels are to be output.
    /// </summary>
    [Translation("core", "GX/Database")]
    public class ArrayToChannels : BaseForm
    {
        /// <summary>
        /// These wrap an element index in list item text, so element 3 of channel EM appears as
        /// EM[3]. The helpers that split items search for these same characters.
        /// </summary>
        private const char IndexStartCharacter = '[';
        private const char IndexEndCharacter = ']';

        private IContainer components;
        private ButtonControl m_btnCancel;
        private ButtonControl m_btnOK;
        private PanelControl panelControl1;
        /// <summary>
        /// Settings group ARRAYTOCHAN. Its ARRAYCHANNEL string parameter is bound to the
        /// arrayChannels combo; SELECTEDCHANNELS is written to the same group by SaveListBox.
        /// </summary>
        private INI ini;
        private DragDropListBox InputArrayChannels;
        private DragDropListBox OutputChannelsList;
        private ToolTip toolTip1;
        private DragDropListBoxSelectionSpecifierControl selectionSpecifier;
        private LabelControl labelControl1;
        private ComboBoxControl arrayChannels;
        private Separator separator1;
        private LabelControl labelControl2;
        private LabelControl labelControlDatabaseChannels;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel4;
        private Panel panel5;
        /// <summary>
        /// Filled by LoadChannelDictionary from SELECTEDCHANNELS, mapping element index to channel
        /// name. It is keyed by index alone.
        /// </summary>
        protected Dictionary<int, string> selectedArrayChannelElements = new Dictionary<int, string>();
        protected Dictionary<int, string> notSelectedArrayChannelElements = new Dictionary<int, string>();
        /// <summary>
        /// Holds the same saved selection as name[index] strings and is used to seed the output
        /// list.
        /// </summary>
        protected List<string> selectedArrayChannels = new List<string>();
        #region panel
        protected int m_iArraySize = 0;
        protected int m_iCurLine = 0;
        #endregion

        /// <summary>
        /// Initializes a new instance of ArrayToChannels class
        /// </summary>
        public ArrayToChannels() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the ArrayToChannels class, providing native GX handle from IxriTra.DesktopGX
        /// </summary>
        /// <param name="pGeo">A pGeo GX handle</param>
        public ArrayToChannels(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        /// <param name="disposing">true if disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form, including translation support and binding to data operation.
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation, base initialization and the data load all run between this call and
            // EndGrowFormDuringTranslation.
            this.StartGrowFormDuringTranslation();

            this.TranslateControls();

            base.InitializeForm();

            // Throws if the database holds no array channel; Run catches the exception and aborts
            // with it.
            this.InitializeFormData();

            this.EndGrowFormDuringTranslation();
        }

        #region data initialization

        /// <summary>
        /// Fills the combo with the database's array channels and picks one of them. It prefers the
        /// channel current in an interactive session if that channel has more than one element, and
        /// otherwise tries the channel named in the combo. The saved selection for the picked
        /// channel is split between the two lists. If no channel qualifies, UpdateInputChannelList
        /// works from the combo's selection instead. The picked channel's symbol stays locked until
        /// the finally block.
        /// </summary>
        private void InitializeFormData()
        {
            string currentChannelName = string.Empty;
            int currentChannelIndex = -1;
            Ixritra.Desktop.GXNet.CEDB gdb = null;
            CDB database = null;
            CLST channelList = null;
            try
            {
                gdb = Ixritra.Desktop.GXNet.CEDB.Current();
                //
                // Check if any channel on the internal panel is selected
                //
                if (CSYS.iInteractive() == CONSTANTS.iYES)
                {
                    // The current channel is asked for only in interactive mode; in batch the name
                    // stays empty and the combo's choice is used.
                    gdb.IGetCurChan(ref currentChannelName);
                }

                //
                // Get array channels in the database
                //
                database = gdb.Lock();
                channelList = CLST.Create(1024);
                database.ArrayLST(channelList);

                // An empty list means there is nothing to convert, so the exception ends the run
                // through Run's handler.
                if (channelList.iSize() < 1)
                {
                    throw new Exception(_("No array channels found in the database"));
                }

                arrayChannels.Init(channelList, 0);
                this.ini.RefreshControl(this.arrayChannels);
                //
                // open the current selected channel in the portal, if it is an array channel
                //
                if (CSYS.iInteractive() == CONSTANTS.iYES && !string.IsNullOrEmpty(currentChannelName))
                {
                    int channelIndex = database.FindChan(currentChannelName);

                    //
                    // load symbol, to find out array size
                    //
                    database.LockSymb(channelIndex, 0, -1);

                    // A size of 1 or less is not treated as an array, so the session's current
                    // channel is passed over.
                    if (database.iGetChanArraySize(channelIndex) > 1)
                    {
                        currentChannelIndex = channelIndex;
                    }
                    else
                    {
                        database.UnLockSymb(channelIndex);
                    }
                }

                // Fallback: test the channel the combo names, using the same size rule.
                if (currentChannelIndex == -1)
                {
                    // update the input list
                    currentChannelName = this.arrayChannels.strGetName();
                    int channelIndex = database.FindChan(currentChannelName);
                    if (channelIndex != -1)
                    {
                        //
                        // load symbol, to find out array size
                        //
                        database.LockSymb(channelIndex, 0, -1);

                        if (database.iGetChanArraySize(channelIndex) > 1)
                        {
                            currentChannelIndex = channelIndex;
                        }
                        else
                        {
                            database.UnLockSymb(channelIndex);
                        }
                    }
                }

                if (currentChannelIndex != -1)
                {
                    // add channels to input and output
                    this.arrayChannels.SetValue(currentChannelIndex.ToString());
                    // Loads SELECTEDCHANNELS into selectedArrayChannelElements and
                    // selectedArrayChannels before the lists are built from them.
                    this.SetPreselected();

                    int selectedChanSize = database.iGetChanArraySize(currentChannelIndex);
                    //
                    // first put the selected channels in the output list
                    //
                    foreach (string channel in this.selectedArrayChannels)
                    {
                        string foo;
                        int index;
                        this.SplitArrayChannelName(channel, out foo, out index);
                        if (index >= 0 && index < selectedChanSize && foo.Equals(arrayChannels.CurrentValue()))
                        {
                            this.OutputChannelsList.Items.Add(channel);
                        }
                    }

                    //
                    // put the not-selected channels in the input list
                    //
                    for (int i = 0; i < selectedChanSize; i++)
                    {
                        if (!(this.selectedArrayChannelElements.ContainsKey(i) && this.selectedArrayChannelElements[i] == arrayChannels.CurrentValue()))
                        {
                            this.AddNewItemToInputArrayList(arrayChannels.CurrentValue() + IndexStartCharacter + i + IndexEndCharacter);
                        }
                    }
                }
                else
                {
                    this.UpdateInputChannelList();
                }
            }
            finally
            {
                // Releases in order: the name list first, then the kept symbol lock, then the
                // database lock.
                if (channelList != null)
                {
                    channelList.Dispose();
                }

                if (database != null)
                {
                    // Only the kept channel's symbol is still locked here; channels that were
                    // rejected were unlocked where they were tested.
                    if (currentChannelIndex != -1)
                    {
                        database.UnLockSymb(currentChannelIndex);
                    }

                    gdb.UnLock();
                }
            }
        }

        /// <summary>
        /// Both checks always run, so a base failure and an empty output list can be reported
        /// together. The empty-list error is attached to the output list's label.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool passed = true;
            // base checks
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                passed = false;
            }

            if (this.OutputChannelsList.Items.Count == 0)
            {
                this.ControlErrorProvider.SetError(this.labelControlDatabaseChannels, _("Output database channels are required."));
                passed = false;
            }

            return passed;
        }

        /// <summary>
        /// Rebuilds the input list with every element of the channel selected in the combo and
        /// empties the output list, so changing the channel discards any chosen elements. If the
        /// combo value is not an integer, both lists are cleared. With no selection, nothing
        /// changes.
        /// </summary>
        private void UpdateInputChannelList()
        {
            Ixritra.Desktop.GXNet.CEDB gdb = null;
            CDB database = null;
            int channelIndex = -1;
            if (this.arrayChannels.SelectedIndex != -1)
            {
                if (!Int32.TryParse(this.arrayChannels.strGetValue(), out channelIndex))
                {
                    this.InputArrayChannels.Items.Clear();
                    this.OutputChannelsList.Items.Clear();
                    return;
                }

                if (channelIndex != -1)
                {
                    try
                    {
                        gdb = Ixritra.Desktop.GXNet.CEDB.Current();
                        database = gdb.Lock();
                        database.LockSymb(channelIndex, 0, -1);

                        int arraySize = database.iGetChanArraySize(channelIndex);
                        this.InputArrayChannels.Items.Clear();
                        for (int i = 0; i < arraySize; i++)
                        {
                            this.AddNewItemToInputArrayList(arrayChannels.CurrentValue() + IndexStartCharacter + i + IndexEndCharacter);
                        }

                        this.OutputChannelsList.Items.Clear();
                        database.UnLockSymb(channelIndex);
                    }
                    finally
                    {
                        gdb.UnLock();
                    }
                }
            }
        }

        #endregion

        #region Form entry

        /// <summary>
        /// Entry point: prepares the form, takes parameters from the dialog or, in batch, from the
        /// stored settings, and calls Execute only when the result is OK.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                ////initialize the form
                this.InitializeForm();

                // Any mode other than iNO shows the dialog. In batch, the current control values
                // are written to the settings so that Execute can read them.
                if (CSYS.iInteractive() != CONSTANTS.iNO)
                {
                    result = this.ShowDialog();
                }
                else
                {
                    //no need to show the dialog -- save running parameters that are the 
                    //same as what the dialog explicitly specifies
                    this.ini.SyncDiskToMatchCurrentControls();
                }
            }
            catch (ApplicationException ex)
            {
                //"Cancel" will be thrown as exception if it is pressed while running: get out now
                if (ex.Message.Trim().Length > 0)
                {
                    // An ApplicationException with text aborts with that text. An empty one counts
                    // as Cancel, so Execute is skipped.
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a database with no array channels, aborts with the
                // message wrapped by CreateGXFailureMessage.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (result == DialogResult.OK)
            {
                // Exceptions with empty messages are dropped here and the run simply ends.
                try
                {
                    //execute the GX
                    this.Execute();
                }
                catch (Exception ex)
                {
                    //Exception is thrown if user pressed cancel in one of the other message box
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each saved element. For an entry EM;2 with the combo on EM, it copies EM[2] into
        /// EM2 and then calls LoadChan on EM2. Only the index part of each entry is used; the array
        /// name always comes from the combo.
        /// </summary>
        private void Execute()
        {
            //if all parameters are not pre-set, get outta here
            string errorMessage = string.Empty;
            // Validates without the error provider and aborts on failure, for example when in
            // batch no saved entry matched the channel and the output list stayed empty.
            if (!this.bValidateDialog(ref errorMessage, false))
            {
                CSYS.Abort(errorMessage);
            }

            string stringArray = "";
            char[] delimiter = { ',' };
            string arrayChan = arrayChannels.CurrentValue();

            // The literal group name here matches ini.GroupName, under which SaveListBox writes
            // the selection.
            if (CSYS.iExistString("ARRAYTOCHAN", "SELECTEDCHANNELS") == CONSTANTS.iNO)
            {
                CSYS.Abort(_("No channel[s] selected"));
            }

            CSYS.GtString("ARRAYTOCHAN", "SELECTEDCHANNELS", ref stringArray);
            string[] chanArray = stringArray.Split(delimiter);

            Ixritra.Desktop.GXNet.CEDB EDB;
            EDB = Ixritra.Desktop.GXNet.CEDB.Current();
            foreach (string c in chanArray)
            {
                // Each entry must contain a ';', or parsedArray[1] throws.
                string[] parsedArray = c.Split(new char[] { ';' });
                string indexToChan = parsedArray[1];
                string lefthandInputChan = arrayChan + IndexStartCharacter + indexToChan + IndexEndCharacter;
                string righthandInputChan = arrayChan + indexToChan;

                RunCopyFromToChannel(lefthandInputChan, righthandInputChan);
                EDB.LoadChan(righthandInputChan);
            }

            EDB.Dispose();
        }

        /// <summary>
        /// Given an array channel name with a meta-data containing a '[index]' parameter, 
        /// it returns the 'index' value.
        /// </summary>
        /// <param name="meta">An array channel with a meta-data containing a '[index]' parameter.
        /// E.g.: meta = 'MyFabulousArrayChannel[17]'.</param>
        /// <returns>The index string if found, else empty string.</returns>
        private static string GetArrayChannelElementIndexFromMeta(string meta)
        {
            // Takes the text between the first '[' and the last ']'. With either bracket missing,
            // the result is empty.
            int startBracket = meta.IndexOf(IndexStartCharacter);
            int endBracket = meta.LastIndexOf(IndexEndCharacter);
            if (startBracket != -1 && endBracket != -1)
            {
                return meta.Substring(startBracket + 1, endBracket - startBracket - 1);
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs copy.gx non-interactively with the COPY settings pointed at the two channels, then
        /// restores the previous interactive mode and COPY settings. DECIMATE 1 and empty FIDSTART
        /// and FIDINCR are set on every call, overwriting whatever the COPY group held.
        /// </summary>
        private void RunCopyFromToChannel(string sourceChannelName, string destinationChannelName)
        {
            CREG iniMoveBack = null;
            try
            {
                iniMoveBack = CREG.Create(1024);
                // Takes a snapshot of the COPY group before it is overwritten; SetREG puts it back
                // after the copy.
                CSYS.GetREG(iniMoveBack, "COPY");
                CSYS.SetString("COPY", "FROM", sourceChannelName);
                CSYS.SetString("COPY", "TO", destinationChannelName);
                CSYS.SetInt("COPY", "DECIMATE", 1);
                CSYS.SetString("COPY", "FIDSTART", "");
                CSYS.SetString("COPY", "FIDINCR", "");

                int interactive = CSYS.iInteractive();
                // The mode is switched to iNO so that copy.gx runs on the values set above.
                CSYS.SetInteractive(CONSTANTS.iNO);

                if (CSYS.iRunGX("copy.gx") != 0)
                {
                    throw new Exception(_("Copying Channels GX failed"));
                }

                // Restoring happens only after a successful run; every failure path goes to
                // CSYS.Abort instead.
                CSYS.SetInteractive(interactive);
                CSYS.SetREG(iniMoveBack);
                //
                // done
                //
            }
            catch (CERROR ex)
            {
                CSYS.Abort(ex.Message);
            }
            catch (CREFERENCE_ERROR ex)
            {
                CSYS.Abort(ex.Message);
            }
            catch (Exception ex)
            {
                CSYS.Abort(ex.Message);
            }
            finally
            {
                if (iniMoveBack != null)
                {
                    iniMoveBack.Dispose();
                }
            }
        }

        #endregion entry

        /// <summary>
        /// Leaves DialogResult as None, which keeps the dialog open, if validation fails or saving
        /// throws. Otherwise it stores the control values and then the output list as
        /// SELECTEDCHANNELS before the OK result closes the form.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!base.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                this.ini.SyncDiskToMatchCurrentControls();

                this.SetChannelsToINI();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void SetChannelsToINI()
        {
            // List order is kept, so Execute copies the elements in the order they appear in the
            // output list.
            this.SaveListBox(this.OutputChannelsList, "SELECTEDCHANNELS", false);
        }

        /// <summary>
        /// Joins the list items into comma-separated name;index pairs, so items EM[0] and EM[2]
        /// become EM;0,EM;2. The trailing comma is trimmed before the string is stored.
        /// </summary>
        private void SaveListBox(DragDropListBox listbox, string parameter, bool saveOnlyChanged)
        {
            // save it to ixritra ini
            string options = "";
            char[] trimTokens = { ',' };
            foreach (string entry in listbox.Items)
            {
                string chanName = this.GetArrayChannelName(entry);
                string chanIndex = GetArrayChannelElementIndexFromMeta(entry);

                if (saveOnlyChanged && chanName != chanIndex)
                {
                    options = string.Format("{0}{1};{2},", options, chanName, chanIndex);
                }
                else
                {
                    options = string.Format("{0}{1};{2},", options, chanName, chanIndex);
                }
            }

            // remove the trailing character
            options = options.Trim(trimTokens);

            // The string is written under this form's INI group, the same ARRAYTOCHAN group that
            // Execute reads.
            CSYS.SetString(this.ini.GroupName, parameter, options);
        }

        /// <summary>
        /// Returns the text before the first '[', or an empty string when there is none.
        /// </summary>
        private string GetArrayChannelName(string channel)
        {
            int startBracket = channel.IndexOf(IndexStartCharacter);
            if (startBracket != -1)
            {
                return channel.Substring(0, startBracket);
            }

            return string.Empty;
        }

        #region Preset Channels

        private void SetPreselected()
        {
            this.LoadChannelDictionary(this.selectedArrayChannelElements, this.selectedArrayChannels, "SELECTEDCHANNELS");
        }

        /// <param name="channelDict">channel dictionary</param>
        /// <param name="channelList">channel list</param>
        /// <param name="parameter">the parameter in the ini file that contains the channel[s]</param>
        protected void LoadChannelDictionary(Dictionary<int, string> channelDict, List<string> channelList, string parameter)
        {
            string preselected = "";
            char[] charArray = { ',' };
            channelList.Clear();

            // Parses name;index pairs, so EM;0,EM;2 gives the dictionary {0: EM, 2: EM} and the
            // list EM[0], EM[2]. An entry without a ';', including the single entry an empty
            // string yields, stops parsing and keeps whatever was already added.
            if (CSYS.iExistString(this.ini.GroupName, parameter) != CONSTANTS.iNO)
            {
                CSYS.GtString(this.ini.GroupName, parameter, ref preselected);
                string[] splitArray = preselected.Split(charArray);
                foreach (string i in splitArray)
                {
                    string[] preselected_channel = i.Split(new char[] { ';' });

                    if (preselected_channel != null && preselected_channel.LongLength < 2) 
                    {
                        // preferences for this gx are not 
                        return;
                    }

                    string index = preselected_channel[1];
                    // int.Parse throws on a non-numeric index. Add throws if the index is already
                    // a key, even when it belongs to another channel.
                    channelDict.Add(int.Parse(index), preselected_channel[0]);
                    channelList.Add(string.Format(Ixritra.GX.Controls.Helpers.TranslateForm._n("{0}[{1}]"), preselected_channel[0], index));
                }
            }

            return;
        }

        #endregion

        #region helpers
        /// <summary>
        /// Adds a channel to the Input Channels pane, keeping the list sorted. Fist by name then by index.
        /// </summary>
        /// <param name="item"></param>
        private void AddNewItemToInputArrayList(string item)
        {
            string foo;
            int index, compIndex;
            // Finds the first item to insert before: either an item of the same channel with a
            // larger index, or an item of another channel whose name sorts after the new item's
            // full text. For example, with EM[0] and EM[2] listed, EM[1] goes in at position 1. If
            // no such item exists, the new item is appended. The callers in this form add indices
            // in ascending order, so for them every call appends.
            this.SplitArrayChannelName(item, out foo, out index);
            for (int i = 0; i < this.InputArrayChannels.Items.Count; i++)
            {
                string chan;
                this.SplitArrayChannelName(this.InputArrayChannels.Items[i].ToString(), out chan, out compIndex);
                if (foo.Equals(chan))
                {
                    if (index < compIndex)
                    {
                        this.InputArrayChannels.Items.Insert(i, item);
                        return;
                    }
                }
                else if (item.CompareTo(chan) < 0)
                {
                    this.InputArrayChannels.Items.Insert(i, item);
                    return;
                }
            }

            this.InputArrayChannels.Items.Add(item);
        }

        /// <summary>
        /// Expects a '[' followed by a ']' with an integer between them; otherwise Substring or
        /// Int32.Parse throws. EM[12] gives chan EM and index 12.
        /// </summary>
        private void SplitArrayChannelName(string p, out string chan, out int index)
        {
            // split array channels here
            int left = p.IndexOf("[");
            int right = p.IndexOf("]");
            chan = p.Substring(0, left);
            index = Int32.Parse(p.Substring(left + 1, right - left - 1));
        }
        #endregion

        #region events
        /// <summary>
        /// Moves the selected input items to the output list through the selection control, which
        /// is wired to both lists.
        /// </summary>
        private void InputArrayChannels_DoubleClick(object sender, EventArgs e)
        {
            this.selectionSpecifier.AddSelectedFromInputToOutput();
        }

        private void OutputChannelsList_DoubleClick(object sender, EventArgs e)
        {
            // Moves the selected output items back to the input list through the same selection
            // control.
            this.selectionSpecifier.RemoveSelectedFromOutputToInput();
        }

        private void arrayChannels_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilding for the newly chosen channel also clears the output list.
            this.UpdateInputChannelList();
        }

        #endregion

        #region windows code
        /// <summary>
        /// Creates and lays out the form's controls
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArrayToChannels));
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.arrayChannels = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.InputArrayChannels = new Ixritra.GX.Controls.DragDropListBox();
            this.OutputChannelsList = new Ixritra.GX.Controls.DragDropListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.selectionSpecifier = new Ixritra.GX.Controls.DragDropListBoxSelectionSpecifierControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.separator1 = new Ixritra.GX.Controls.Separator();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.labelControlDatabaseChannels = new Ixritra.GX.Controls.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // arrayChannels
            // 
            resources.ApplyResources(this.arrayChannels, "arrayChannels");
            this.arrayChannels.DataSource = null;
            this.arrayChannels.DefaultValue = "";
            this.arrayChannels.ErrorProviderBuddy = null;
            this.arrayChannels.Force = true;
            this.arrayChannels.Name = "arrayChannels";
            this.arrayChannels.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.arrayChannels.Required = true;
            this.arrayChannels.SelectionChangeCommitted += new System.EventHandler(this.arrayChannels_SelectionChangeCommitted);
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
            this.panelControl1.Controls.Add(this.m_btnOK);
            this.panelControl1.Controls.Add(this.m_btnCancel);
            this.panelControl1.Name = "panelControl1";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "ARRAYTOCHAN";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.arrayChannels;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "ARRAYCHANNEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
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
            // selectionSpecifier
            // 
            resources.ApplyResources(this.selectionSpecifier, "selectionSpecifier");
            this.selectionSpecifier.InputListBox = this.InputArrayChannels;
            this.selectionSpecifier.Name = "selectionSpecifier";
            this.selectionSpecifier.OutputListBox = this.OutputChannelsList;
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.arrayChannels;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // separator1
            // 
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControlDatabaseChannels
            // 
            resources.ApplyResources(this.labelControlDatabaseChannels, "labelControlDatabaseChannels");
            this.labelControlDatabaseChannels.Name = "labelControlDatabaseChannels";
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
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.selectionSpecifier);
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.OutputChannelsList);
            this.panel3.Controls.Add(this.labelControlDatabaseChannels);
            this.panel3.Name = "panel3";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.labelControl1);
            this.panel4.Name = "panel4";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.arrayChannels);
            this.panel5.Name = "panel5";
            // 
            // ArrayToChannels
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.ixritra_gx_database_arraytochannels";
            this.Name = "ArrayToChannels";
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
