using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Ixritra.GX.Controls;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Database
{
	/// <summary>
	/// This form allows an user to create an array channel based on several
	/// chosen channels.
	/// </summary>
	[Translation("core", "GX/Database")]
	public class ChannelsToArray : BaseForm
	{
		public ChannelsToArray()
		{
			InitializeComponent();
		}
		public ChannelsToArray(IntPtr pGeo):base(pGeo)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Data

		#region Constants

		private const char IndexStartCharacter = '[';
		private const char IndexEndCharacter = ']';

		private const int ChannelSymbolType = 2;
		private const int SharedOwner = 0;
		private const int DoubleCategory = 5;
		private const int NormalChannelFormat = 0;
		private const int ReadOnlyLock = 0;
		private const int ReadWriteLock = 1;
		private const int WaitInfinitely = -1;

		#endregion

		#region Members

		#region Graphical control members

		#endregion

		#region Control variables

		// GDB by default
		protected CEDB hEDB;
		protected CDB  hDB;

		// Other 
		protected int m_iCurChannel;
		protected string m_szCurChannel = "";

		// Include script params into dialog...
		protected int m_iArraySize;
		protected List<string> selectedArrayChannelElements = new List<string>();
		protected List<string> selectedAndPresentArrayChannelElements = new List<string>();

		protected int m_iCurLine;

		private string newArrayChannelName = "";

		#endregion

		#endregion

		#endregion

		#region Windows form code
		/// <summary>
		/// Initialization form data and control settings
		/// </summary>

		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();

			// translate controls
			this.TranslateControls();

			// Allow base class to process first
			base.InitializeForm();

			// Initialize form member & control data 
			InitializeFormData();

			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Initializes form control (& member) data.
		/// </summary>
		/// 
		private void InitializeFormData()
		{
			CVV vvHandles = null;

			try
			{

				// Without an interactive session, no database listing is done. The values come
				// from the ini settings instead.
				if (CSYS.iInteractive() != 0)
				{
					vvHandles = CVV.Create(0, 0);

					this.hEDB = CEDB.Current();
					this.hEDB.iAllChanList(vvHandles);

					// Get the name of the associated .gdb file ...
					string gdbName = "";
					this.hEDB.IGetName(ref gdbName);


					// The database stays locked while each channel's name and array size are read.
					// The lock is released only after every channel has been sorted into a list.
					this.hDB = this.hEDB.Lock();

					// Get the name of the .gdb file we previously used ...
					string gdbLast = "";

					// process ini file, use for backwards compatability,
					// use old gdb name to initialize previously used grids as available channels again.
					if (CSYS.iExistString(this.ini.GroupName, "GDB_NAME_STR") == 1)
					{
						CSYS.GtString(this.ini.GroupName, "GDB_NAME_STR", ref gdbLast);
					}
					// The previous selection is restored only when the open database has the same
					// name as the one stored by the last run. With another database, every channel
					// goes to the input list.
					if (gdbName == gdbLast)
					{
						SetPreselected();
					}
					for (int i = 0; i < vvHandles.iLength(); i++)
					{
						// Extract the name of this channel into a CString ...
						string chanName = "";
						int iChan = vvHandles.iGetInt(i);
						this.hDB.IGetChanName(iChan, ref chanName);

						// If this is an array channel, expand it into multiple channel entries ...
						int iSize = this.hDB.iGetChanArraySize(iChan);
						// there are some channel with length of 0
						if (iSize > 1)
						{
							for (int j = 0; j < iSize; j++)
							{
								// Each element of an array channel is listed on its own as
								// "name[index]". For example, a channel "Mag" of size 3 gives
								// "Mag[0]", "Mag[1]" and "Mag[2]". These names must match the
								// saved selection entries exactly for them to be restored.
								SelectComboBoxForChannel(String.Format("{0}{1}{2}{3}", chanName, IndexStartCharacter, j, IndexEndCharacter));
							}
						}
						// Otherwise it's a single channel entry
						else
						{
							SelectComboBoxForChannel(chanName);
						}
					}

					// Close the GDB
					this.hEDB.UnLock();

					// This loop walks the saved list, not the database, so the output list keeps
					// the saved element order. Saved channels that no longer exist in this
					// database are dropped.
					foreach (string selectedChannel in selectedArrayChannelElements)
					{
						if (selectedAndPresentArrayChannelElements.Contains(selectedChannel))
						{
							OutputChannelsList.Items.Add(selectedChannel.ToString());
						}
					}
				}
				// The saved selection is used only while the dialog is being filled. Clearing it
				// here keeps it from affecting a later call.
				selectedArrayChannelElements.Clear();
			}
			finally
			{
				if (vvHandles != null)
				{
					vvHandles.Dispose();
				}
			}

		}

		#endregion

		#region GX functions
		[CGXAttribute("")]
		public void Run()
		{
			DialogResult dr = DialogResult.OK;
			try
			{
				InitializeForm();

				if (CSYS.iInteractive() != 0)
				{
					dr = ShowDialog();
				}
				else
				{
					this.ini.RefreshControls();
				}
			}
			catch (ApplicationException e)
			{
				// An ApplicationException with an empty message is treated as a quiet cancel, so
				// Execute is skipped. A non-empty message aborts the run.
				if (e.Message.Trim().Length > 0)
				{
					CSYS.Abort(e.Message);
				}
				else
				{
					dr = DialogResult.Cancel;
				}
			}
			catch (Exception e)
			{
				CSYS.Abort(CreateGXFailureMessage(e.Message));
			}


			if (dr == DialogResult.OK)
			{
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

		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool passed = true;
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
			{
				passed = false;
			}

			if (!Validator.IsChannelNameValid(arrayChannel.CurrentValue()))
			{
				ControlErrorProvider.SetError(arrayChannel, _("Channel name is not a valid channel  name."));
				passed = false;
			}

			// The element list is required only in interactive mode. Otherwise the list box is
			// never filled, and the selection comes from the stored setting.
			if (OutputChannelsList.Items.Count == 0 && CSYS.iInteractive() != 0)
			{
				ControlErrorProvider.SetError(labelControlArrayChannelElements, _("Output array channel elements are required."));
				passed = false;
			}

			return passed;
		}

		private void Execute()
		{
			// Validate sel InputsList before any others 
			string error = string.Empty;
			if (!bValidateDialog(ref error, false))
			{
				CSYS.Abort(error);
			}
			
			CVA vaTemp = null;

			// Init access to GDB
			this.hEDB = CEDB.Current();
			this.hDB = this.hEDB.Lock();

			//Get GDB name and store it
			string gdbName = "";
			this.hEDB.IGetName(ref gdbName);
			// The database name is stored so that the next run can tell whether its saved
			// selection belongs to the same database.
			CSYS.SetString(this.ini.GroupName, "GDB_NAME_STR", gdbName);
			

			// Get saved selected channels
			// Note: This is the GDB activated at the last invocation of this dialog, which
			// may be different than the current one.
			string szList = "";
			// The element order in this string sets the order of the new array's columns.
			CSYS.GtString(this.ini.GroupName, "SELECTEDCHANNELS", ref szList);
			// Isolate single entries in the list

			string[] selectedChannels = szList.Split(';');
			if (selectedChannels.Length == 0)
			{
				throw new System.Exception(_("No channels selected"));
			}

			// Init the first and new 'output' symbol
			CLST lstLines = CLST.Create(128);
			this.hDB.LineLST(lstLines);

			// Create the new array
			this.newArrayChannelName = arrayChannel.CurrentValue();

			// The new channel's array size equals the number of selected elements. For example,
			// "A;B;C" gives an array of 3 doubles per row.
			int iNewSymbObj = this.hDB.CreateSymbEx(this.newArrayChannelName, 
													ChannelSymbolType, 
													SharedOwner, 
													DoubleCategory, 
													selectedChannels.Length);

			// Init the 'temp' arrays
			CVV vvTemp = CVV.CreateExt(DoubleCategory, 0);
			// Every line in the database gets its own copy of the combined data.
			for (int i = 0; i < lstLines.iSize(); i++)
			{
				// Get the name and handle of this line symbol
				string szLine = "";
				int iLineObj = 0;
				lstLines.GtSymbItem(i, ref szLine, ref iLineObj);

				// Init the 'output' array
				vaTemp = CVA.CreateExt(DoubleCategory, 0, selectedChannels.Length);

				for (int j = 0; j < selectedChannels.Length; j++)
				{
					// Element j is copied into column j, so the column order follows the saved
					// list.
					int iChan = this.hDB.FindChan(selectedChannels[j]);

					// Each source channel is locked read-only only while its values are read, then
					// unlocked.
					this.hDB.LockSymb(iChan, ReadOnlyLock, WaitInfinitely); // Performance enhancement
					this.hDB.GetChanVV(iLineObj, iChan, vvTemp);
					vaTemp.SetVV(j, 1, vvTemp);
					this.hDB.UnLockSymb(iChan);

				}

				// The new channel is locked for writing before its label, name, format and data
				// are set for this line.
				this.hDB.LockSymb(iNewSymbObj, ReadWriteLock, WaitInfinitely);

				// Write this output data out to new symbol
				this.hDB.SetChanLabel(iNewSymbObj, this.newArrayChannelName);
				this.hDB.SetChanName(iNewSymbObj, this.newArrayChannelName);

				this.hDB.SetChanFormat(iNewSymbObj, NormalChannelFormat);

				// Write out the data
				this.hDB.PutChanVA(iLineObj, iNewSymbObj, vaTemp);

				this.hDB.UnLockSymb(iNewSymbObj);
				vaTemp.Dispose();
			}

			// Unlock the GDB and free/delete any used objects
			this.hEDB.UnLock();
			this.hDB.Dispose();

			// If running in interactive mode, load the new channel
			if (CSYS.iInteractive()!=0)
			{
				// The new channel is shown only when a user is present to see it.
				this.hEDB.LoadChan(this.newArrayChannelName);
			}

			// Closing the database if it hasn't been locked
			// until now
			this.hEDB.Dispose();

		}
		#endregion

		#region	Helper Methods
		/// <summary>
		/// If channelName *PreSelected* Then, 
		///		ComboBx.Item[xName].Checked = True
		/// Else
		///		ComboBx.Add(xName) 
		///	End If
		/// </summary>
		/// <param name="channelName"></param>
		private void SelectComboBoxForChannel(string channelName)
		{
			// A channel that was selected before is kept out of the input list and only recorded
			// as present. After the loop, the output list is filled from these recorded channels.
			if (selectedArrayChannelElements.Contains(channelName) == true)
			{
				if (selectedAndPresentArrayChannelElements.Contains(channelName) == false)
				{
					selectedAndPresentArrayChannelElements.Add(channelName);
				}
			}
			else if (InputArrayChannels.Items.Contains(channelName) != true)
			{
				InputArrayChannels.Items.Add(channelName);
			}
		}

		/// <summary>
		/// Called when the dialog box's OK button is clicked.
		/// Performs validation of all input controls on the dialog box.
		/// If validation fails, then the dialog box will remain displayed.
		/// </summary>
		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!this.bValidateDialog())
				{
					// Setting None keeps the dialog open, so the user can correct the flagged
					// fields.
					this.DialogResult = DialogResult.None;
				}
				else
				{
					this.ini.SyncDiskToMatchCurrentControls(); // No errors: sync the ini file w/ our Dialog's controls
					// Execute reads the element list back from the ini setting, not from the list
					// box. It must therefore be written here, before the dialog closes.
					SetChannelsToINI(); // Write any remaining list contents
				}
			}
			catch (System.Exception ex)
			{							
				// if something bad happened (bad value, etc.) show error dialog box to user and swallow the error 
				// so program execution can continue.
				if (ex.Message.Length > 0)
				{
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Clearing the pending error lets the dialog keep running after the message box is
				// shown.
				CSYS.iClearErrAP();				
				this.DialogResult = DialogResult.None; // Transfer and Run code does the brunt of the ixritra work AFTER dialog close.
			}
		}

		private void SetChannelsToINI()
		{
			// Synch lists
			SaveListBox(OutputChannelsList, "SELECTEDCHANNELS");
		}

		private void SaveListBox(DragDropListBox listbox, string parameter)
		{
			string channelList = string.Empty;
			foreach (string listItem in listbox.Items)
			{
				// Items are joined with ';' and the trailing separator is then removed. For
				// example, items A and B give "A;B". An empty list is stored as an empty string.
				channelList = string.Format("{0}{1};", channelList, listItem);
			}
			if (!string.IsNullOrEmpty(channelList))
			{
				channelList = channelList.Remove(channelList.Length - 1);
			}
			CSYS.SetString(this.ini.GroupName, parameter, channelList);
		}

		private void GetCurrentGDB()
		{
			this.hEDB = CEDB.Current();
			this.hDB = this.hEDB.Lock();
		}

		private void DisposeGDBResources()
		{
			if (hDB != null) this.hDB.Dispose();
			if (hEDB != null) this.hEDB.Dispose();
		}

		private void SetPreselected()
		{
			LoadChannelDictionary(selectedArrayChannelElements, "SELECTEDCHANNELS");
		}

		protected void LoadChannelDictionary(List<string> channelList, string parameter)
		{
			// Get saved input channelnames
			string szList = "";
			char[] charList = { ';' };
			// Nothing is added when the setting has never been stored. In that case, no channel
			// counts as preselected.
			if (CSYS.iExistString(this.ini.GroupName, parameter) != 0)
			{
				CSYS.GtString(this.ini.GroupName, parameter, ref szList);

				// Isolate single entries in the list
				string[] selectedChannels = szList.Split(charList);

				foreach (string selectedChannel in selectedChannels)
				{
					channelList.Add(selectedChannel);
				}
			}

		}
		#endregion

		#region Control event handling

		private void InputArrayChannels_DoubleClick(object sender, EventArgs e)
		{
			this.selectionSpecifier.AddSelectedFromInputToOutput();
		}

		private void OutputChannelsList_DoubleClick(object sender, EventArgs e)
		{
			this.selectionSpecifier.RemoveSelectedFromOutputToInput();
		}

		#endregion

		#region Generated windows form code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Ixritra.GX.Controls.INI ini;
		private System.Windows.Forms.ToolTip toolTip1;
		private Ixritra.GX.Controls.PanelControl panelControl1;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel4;
		private Ixritra.GX.Controls.LabelControl labelControl1;
		private Ixritra.GX.Controls.EditStringControl arrayChannel;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private Ixritra.GX.Controls.DragDropListBox InputArrayChannels;
		private Ixritra.GX.Controls.LabelControl labelControl2;
		private System.Windows.Forms.Panel panel2;
		private Ixritra.GX.Controls.DragDropListBoxSelectionSpecifierControl selectionSpecifier;
		private Ixritra.GX.Controls.DragDropListBox OutputChannelsList;
		private System.Windows.Forms.Panel panel3;
		private Ixritra.GX.Controls.LabelControl labelControlArrayChannelElements;

		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelsToArray));
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			this.arrayChannel = new Ixritra.GX.Controls.EditStringControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.InputArrayChannels = new Ixritra.GX.Controls.DragDropListBox();
			this.OutputChannelsList = new Ixritra.GX.Controls.DragDropListBox();
			this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.selectionSpecifier = new Ixritra.GX.Controls.DragDropListBoxSelectionSpecifierControl();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelControlArrayChannelElements = new Ixritra.GX.Controls.LabelControl();
			this.panelControl1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// arrayChannel
			// 
			resources.ApplyResources(this.arrayChannel, "arrayChannel");
			this.arrayChannel.DefaultValue = "";
			this.arrayChannel.ErrorProviderBuddy = null;
			this.arrayChannel.Name = "arrayChannel";
			this.arrayChannel.UsePasswordChars = false;
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "CHANTOARRAY";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = this.arrayChannel;
			stringParameter1.DefaultValue = "";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "ARRAYNAME";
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
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Controls.Add(this.m_btnOK);
			this.panelControl1.Controls.Add(this.m_btnCancel);
			this.panelControl1.Name = "panelControl1";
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
			// panel5
			// 
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Controls.Add(this.arrayChannel);
			this.panel5.Name = "panel5";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Controls.Add(this.labelControl1);
			this.panel4.Name = "panel4";
			// 
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.arrayChannel;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel5, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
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
			this.panel3.Controls.Add(this.labelControlArrayChannelElements);
			this.panel3.Name = "panel3";
			// 
			// labelControlArrayChannelElements
			// 
			resources.ApplyResources(this.labelControlArrayChannelElements, "labelControlArrayChannelElements");
			this.labelControlArrayChannelElements.Name = "labelControlArrayChannelElements";
			// 
			// ChannelsToArray
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.tableLayoutPanel2);
			this.HelpTopicID = "geogxnet.ixritra_gx_database_channelstoarray";
			this.Name = "ChannelsToArray";
			this.panelControl1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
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
	}
}
