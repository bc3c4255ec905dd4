using System;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.GX.Geochemistry
{
	[Translation("geochemistry", "GX")]
	public class InitMineralChannel : BaseForm
	{
		protected CEDB m_hEDB = null;
		protected CDB m_hDB = null;
		protected CLST m_hChanLST = null;

		#region Constructors

		/// <summary>
		///  Create a standard Ixritra GX dialog.
		/// </summary>
		public InitMineralChannel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Create a standard Ixritra GX dialog using the calling instances GMSYS 3D handle.
		/// </summary>
		/// <param name="pGeo">GMSYS 3D Handle</param>
		/// <remarks>
		/// pGeo is the handle pointer passed from Ixritra.
		/// The call to
		///	<code>
		///	base(pGeo)
		///	</code>
		///	sets this handle to CGXForm::m_hGeo in the base class.
		///	m_hGeo handle is used internally by GX.NET and must be set correctly.
		/// </remarks>
		public InitMineralChannel(IntPtr pGeo) : base(pGeo)
		{
			InitializeComponent();
		}
		#endregion

		#region Implementation

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initializes the form
		/// </summary>
		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			//Translate the form controls
			TranslateControls();
			//Call to the base class.
			base.InitializeForm();

			CDB pDB = null;

			try
			{
				m_hEDB = CEDB.Current();
				pDB = m_hEDB.Lock();

				//Get the channel name and satisfy ASAP to avoid depends.gst check.
				m_hChanLST = CLST.Create(128);
				pDB.ClassChanLST(m_hChanLST, "MINERAL");

				//Set the value for the channel name.
				string mineralChan = "";
				CSYS.IiGlobal("SEMPLOT.MINERAL_CHANNEL", ref mineralChan);
				// An empty global falls back to the translated default name.
				if (mineralChan.Length == 0)
					mineralChan = _("Mineral");

				EditStringMineralChannel.SetValue(mineralChan);

				//Initialize the mineral list.
				CLST pMineralLST = CLST.Create(64);
				CSEMPLOT.GetFullMineralLST(pMineralLST);

				//remove "All Minerals"
				int MineralItem = pMineralLST.iFindItem(0, _("All Minerals"));
				// iFindItem returns -1 when the item is missing, and then nothing is removed.
				if (MineralItem != -1)
					pMineralLST.DelItem(MineralItem);

				//insert "Auto-identify" at first in the list
				pMineralLST.InsertItem(0, _("Auto-identify"), "");

				//init ComboBoxSelectMineral
				ComboBoxSelectMineral.Init(pMineralLST, 0);
			}
			finally
			{
				// Unlocks only when Lock succeeded.
				if (pDB != null)
					m_hEDB.UnLock();
			}

			EndGrowFormDuringTranslation();
		}

		/// <summary>
		/// Validate the form and return an error if the validation fails.
		/// </summary>
		/// <param name="strINIError">Validation error string</param>
		/// <param name="bUseErrorProvider">true to use the windows error provider</param>
		/// <returns>True if the validation passes, false if it failed (strINIError contains the error)</returns>
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			bool bIniFormValid = true;

			//first of all validate the ini controls
			if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
				bIniFormValid = false;

			return bIniFormValid;
		}

		/// <summary>
		/// Mineral channel initialization entry.
		/// </summary>
		[CGXAttribute("")]
		public void Run()
		{
			//by default ini processing is automatic and expects an OK
			DialogResult dlgResult = DialogResult.OK;

			try
			{
				//Note: This sequence ties up initializing everything to make the INI work.
				InitializeForm();

				//Nothing to do if a mineral class channel already exists.
				if (m_hChanLST.iSize() != 0)
					return;

				// In non-interactive runs dlgResult stays OK, so Execute runs with the stored ini
				// values.
				if (CSYS.iInteractive() != 0)
					dlgResult = ShowDialog();
				else
					//force controls to refresh because we are not going to enter the windows event loop
					ini.RefreshControls();
			}
			catch (ApplicationException appErr)
			{
				//if there is a message is a failure
				if (appErr.Message.Length > 0)
					CSYS.Abort(appErr.Message);
				else
					//treat this as a user cancel
					dlgResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				//catch all other exceptions as a failure
				CSYS.Abort(CreateGXFailureMessage(ex.Message));
			}

			if (dlgResult == DialogResult.OK)
			{
				try
				{
					Execute();
				}
				catch (Exception ex)
				{
					// An exception with an empty message ends the run without an abort message.
					if (ex.Message.Length > 0)
						CSYS.Abort(ex.Message);
				}
			}
		}

		/// <summary>
		/// Commit to dialog parameter changes.
		/// </summary>
		/// <remarks>
		/// If the ini process is automatic, do not de-reference the stored control
		/// parameter with the control as the program may be running in
		/// automatic mode or batch mode.ini entry is in force.
		/// That is, the program is not receiving messages generated by defining
		/// controls.Alternativly call bEnable(false) in
		/// OnInitializeForm() if you do not wish to automate ini file creating/storing etc and
		/// set values for ini entries yourself.
		/// </remarks>
		private void Execute()
		{
			// first validate the dialog
			string strError = string.Empty;
			// No error provider here, since this also runs when no dialog was shown.
			if (!bValidateDialog(ref strError, false))
				CSYS.Abort(strError);

			//calculate mineral channel on the fly
			string strMineralCh = string.Empty;
			try
			{
				//get the channel name entered
				strMineralCh = EditStringMineralChannel.strGetValue();
				string strMineral = ComboBoxSelectMineral.strGetName();

				// Which mineral to work with, calc on the fly or crate a normal channel?
				if (strMineral.Equals(_("Auto-identify")))
				{
					MineralID MineralID = new MineralID();
					MineralID.RunWithChannelName(strMineralCh);
					m_hEDB.LoadChan(strMineralCh);

					return;
				}
				else
				{
					// m_hDB is set only on this branch, so the finally block unlocks only when
					// this lock was taken.
					m_hDB = m_hEDB.Lock();
					DeleteMineralChannelIfItExists(strMineralCh);
					CreateAndWriteMineralChannel(strMineral, strMineralCh);

					//Save last mineral channel and the last mineral to the profile
					CSYS.SetString("SEMPLOT", "MINERAL_CHANNEL", strMineralCh);
					CSYS.SetString("SEMMINPOS", "MINERAL", strMineral);
				}
			}
			finally
			{
				if (m_hDB != null)
					m_hEDB.UnLock();

				if (strMineralCh.Length > 0)
					m_hEDB.LoadChan(strMineralCh);
			}
		}

		private void DeleteMineralChannelIfItExists(string strMineralCh)
		{
			int symb = m_hDB.FindChan(strMineralCh);
			// does channel exist
			if (symb != -1)
			{
				// Without interaction there is no prompt and an existing channel is always
				// overwritten.
				if (CSYS.iInteractive() == 1)
				{
					string strMsg = string.Format(_("The {0} channel already exists. Do you wish to overwrite it?"), strMineralCh);
					if (CSYS.iDisplayQuestion(_("Initializing mineral channel"), strMsg) == 0)
						CSYS.Cancel();
				}

				// Locks the existing channel before deleting it so a new one can take its name.
				m_hDB.LockSymb(symb, 1, -1);
				m_hDB.DeleteSymb(symb);
			}
		}

		private void CreateAndWriteMineralChannel(string strMineral, string strMineralCh)
		{
			int MineralCh = -1;

			try
			{
				MineralCh = m_hDB.CreateSymb(strMineralCh, 2, 0, -16);	//string channel
				m_hDB.LockSymb(MineralCh, 1, -1);

				m_hDB.SetChanClass(MineralCh, "MINERAL");
				m_hDB.AssociateClass(MineralCh, TranslateForm._n("Semplot"));

				WriteMineralsToMineralChannel(strMineral, MineralCh);
			}
			finally
			{
				// MineralCh stays -1 if creation fails, so only a created channel is unlocked.
				if (MineralCh != -1)
					m_hDB.UnLockSymb(MineralCh);
			}
		}

		private void WriteMineralsToMineralChannel(string strMineral, int iMineralCh)
		{
			int iReference = -1;
			try
			{
				CLST symblst = CLST.Create(128);
				m_hDB.SymbLST(symblst, 1);

				CVV vv = CVV.Create(-16, 0);

				iReference = GetReferenceChannel(iMineralCh);
				int symbmax = symblst.iSize();

				for (int i = 0; i < symbmax; i++)
				{
					// Each listed symbol is used as the line when the reference channel is read.
					int symb_nr = symblst.iGetInt(1, i);
					m_hDB.LockSymb(symb_nr, 0, -1); //Lock symbol Channel reference

					int iReferenceLength = m_hDB.iGetChannelLength(symb_nr, iReference);
					vv.SetLen(iReferenceLength);
					// Fills one value per row of the reference channel on this line, so the new
					// channel gets the same length, e.g. 250 rows gives 250 copies of the mineral
					// name.
					vv.SetStringN(0, iReferenceLength, strMineral);

					//Set FidStart and FidIncr
					double rFidStart = m_hDB.rGetFidStart(symb_nr, iReference);
					double rFidIncr = m_hDB.rGetFidIncr(symb_nr, iReference);
					vv.SetFidStart(rFidStart);
					vv.SetFidIncr(rFidIncr);

					//Write the VV.
					m_hDB.PutChanVV(symb_nr, iMineralCh, vv);

					// Each line is unlocked before the next one is locked.
					m_hDB.UnLockSymb(symb_nr);
				}
			}
			finally
			{
				// iReference stays -1 if GetReferenceChannel fails, so only a locked reference is
				// unlocked.
				if (iReference != -1)
					m_hDB.UnLockSymb(iReference);
			}
		}


		/// <summary>
		/// Picks the channel whose lengths and fiducials the mineral channel copies, trying the
		/// first XYZ channel, then SAMPLE, then MASK, then any other channel.
		/// </summary>
		private int GetReferenceChannel(int MineralCh)
		{
			//Find a reference channel for Mineral channel
			//Try x_?, sample or mask
			int iReference = m_hDB.GetXYZChanSymb(0);

			if (iReference == -1)
				iReference = m_hDB.FindChan("SAMPLE");

			if (iReference == -1)
				iReference = m_hDB.FindChan("MASK");

			if (iReference == -1)
			{
				//Use first one that is not current mineral channel
				m_hDB.SymbLST(m_hChanLST, 2);
				iReference = m_hChanLST.iGetInt(1, 0);

				// If the first listed channel is the new mineral channel, the second one is used
				// instead.
				if (iReference == MineralCh)
					iReference = m_hChanLST.iGetInt(1, 1);
			}

			// The reference stays locked after return; WriteMineralsToMineralChannel unlocks it in
			// its finally block.
			m_hDB.LockSymb(iReference, 0, -1); //Lock symbol Channel reference

			return iReference;
		}

		#endregion

		#region Event Handlers

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!bValidateDialog())
				{
					//Important!!, always skip all processing and raise a message
					DialogResult = DialogResult.None;
					return;
				}

				//Important! if you specified Translation on the class you must call this
				ini.SyncDiskToMatchCurrentControls();

			}
			catch (Exception err)
			{
				if (err.Message.Length > 0)
					MessageBox.Show(err.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

				//flush all error
				CSYS.iClearErrAP();
				DialogResult = DialogResult.None;
			}
		}
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitMineralChannel));
			Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
			Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
			this.EditStringMineralChannel = new Ixritra.GX.Controls.EditStringControl();
			this.ComboBoxSelectMineral = new Ixritra.GX.Controls.ComboBoxControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.m_lblChannel = new Ixritra.GX.Controls.LabelControl();
			this.m_lblMineral = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// EditStringMineralChannel
			// 
			resources.ApplyResources(this.EditStringMineralChannel, "EditStringMineralChannel");
			this.EditStringMineralChannel.DefaultValue = "Mineral";
			this.EditStringMineralChannel.ErrorProviderBuddy = null;
			this.EditStringMineralChannel.Name = "EditStringMineralChannel";
			this.EditStringMineralChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Enable;
			// 
			// ComboBoxSelectMineral
			// 
			resources.ApplyResources(this.ComboBoxSelectMineral, "ComboBoxSelectMineral");
			this.ComboBoxSelectMineral.DataSource = null;
			this.ComboBoxSelectMineral.DefaultValue = "Auto-identify";
			this.ComboBoxSelectMineral.ErrorProviderBuddy = null;
			this.ComboBoxSelectMineral.Force = true;
			this.ComboBoxSelectMineral.Name = "ComboBoxSelectMineral";
			this.ComboBoxSelectMineral.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
			this.ComboBoxSelectMineral.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Enable;
			this.ComboBoxSelectMineral.Required = true;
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
			// m_lblChannel
			// 
			this.m_lblChannel.BuddyControl = this.EditStringMineralChannel;
			resources.ApplyResources(this.m_lblChannel, "m_lblChannel");
			this.m_lblChannel.Name = "m_lblChannel";
			// 
			// m_lblMineral
			// 
			this.m_lblMineral.BuddyControl = this.ComboBoxSelectMineral;
			resources.ApplyResources(this.m_lblMineral, "m_lblMineral");
			this.m_lblMineral.Name = "m_lblMineral";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "INITMINERALCHAN";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameter1.BuddyControl = this.EditStringMineralChannel;
			stringParameter1.DefaultValue = "Mineral";
			stringParameter1.HelpDescription = "(none)";
			stringParameter1.Name = "CHAN";
			stringParameter2.BuddyControl = this.ComboBoxSelectMineral;
			stringParameter2.DefaultValue = "Auto-identify";
			stringParameter2.HelpDescription = "(none)";
			stringParameter2.Name = "MINERAL";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
			// 
			// InitMineralChannel
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.m_lblMineral);
			this.Controls.Add(this.m_lblChannel);
			this.Controls.Add(this.ComboBoxSelectMineral);
			this.Controls.Add(this.EditStringMineralChannel);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.Ixritra_GX_Geochemistry_InitMineralChannel";
			this.Name = "InitMineralChannel";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		// Required designer variable.
		private System.ComponentModel.IContainer components;
		private Ixritra.GX.Controls.PanelControl m_panelButtons;
		private Ixritra.GX.Controls.ButtonControl m_btnOK;
		private Ixritra.GX.Controls.ButtonControl m_btnCancel;
		private Ixritra.GX.Controls.ComboBoxControl ComboBoxSelectMineral;
		private Ixritra.GX.Controls.EditStringControl EditStringMineralChannel;
		private Ixritra.GX.Controls.LabelControl m_lblChannel;
		private Ixritra.GX.Controls.LabelControl m_lblMineral;
		private Ixritra.GX.Controls.INI ini;
		#endregion
	}
}
