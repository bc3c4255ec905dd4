/*
 * Adds a position channel to the current geochemistry database and fills it with one position code
 * of 0, 1 or 2. Run calls InitializeForm, which collects existing POSITION-class channels and
 * fills the position combo. If any such channel exists, Run stops there. Otherwise the values come
 * from the dialog when interactive, or from saved INI values when not. Execute then locks the
 * database, replaces any channel with the chosen name, creates it and writes the code row by row
 * against a reference channel. m_hEDB and m_hChanLST are set in InitializeForm and read later, so
 * InitializeForm must run before Execute.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls.Helpers;
using static Ixritra.GX.Controls.Helpers.TranslateForm;

namespace Ixritra.GX.Geochemistry
{
  [Translation("geochemistry", "GX")]
  public class InitPositionChannel : BaseForm
  {
    private System.ComponentModel.IContainer components = null;
    private PanelControl m_panelButtons;
    private ButtonControl m_btnOK;
    private ButtonControl m_btnCancel;
    /// <summary>
    /// Binds the two input controls to the INITPOSITIONCHAN parameters CHAN and POSITION, so their
    /// values persist between runs.
    /// </summary>
    private INI ini;
    private ComboBoxControl m_cmbEditPosition;
    private EditStringControl m_EditChannel;
    private LabelControl m_lblChannel;
    private LabelControl m_lblPosition;
    /// <summary>
    /// Set once in InitializeForm. m_hDB is reassigned on each Lock call.
    /// </summary>
    protected CEDB m_hEDB;
    protected CDB m_hDB;
    /// <summary>
    /// Holds the POSITION-class channels found in InitializeForm. Run stops when this list is not
    /// empty, and GetReferenceChannel may refill it.
    /// </summary>
    protected CLST m_hChanLST;


    /// <summary>
    /// The channel edit defaults to "Position" and the combo to "Centre". Each is paired with an
    /// INI string parameter of the same default so the ini component can load and save it.
    /// </summary>
    private void InitializeComponent()

    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitPositionChannel));
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      this.m_EditChannel = new Ixritra.GX.Controls.EditStringControl();
      this.m_cmbEditPosition = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.m_lblChannel = new Ixritra.GX.Controls.LabelControl();
      this.m_lblPosition = new Ixritra.GX.Controls.LabelControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.m_panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_EditChannel
      // 
      resources.ApplyResources(this.m_EditChannel, "m_EditChannel");
      this.m_EditChannel.DefaultValue = "Position";
      this.m_EditChannel.ErrorProviderBuddy = null;
      this.m_EditChannel.Name = "m_EditChannel";
      this.m_EditChannel.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RIGHT_ANCHOR_GROW_LEFT_ANCHOR;
      // 
      // m_cmbEditPosition
      // 
      resources.ApplyResources(this.m_cmbEditPosition, "m_cmbEditPosition");
      this.m_cmbEditPosition.DataSource = null;
      this.m_cmbEditPosition.DefaultValue = "Centre";
      this.m_cmbEditPosition.ErrorProviderBuddy = null;
      this.m_cmbEditPosition.Force = true;
      this.m_cmbEditPosition.Name = "m_cmbEditPosition";
      this.m_cmbEditPosition.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.NAME;
      this.m_cmbEditPosition.GrowthAnchorFamilyBehaviour = global::Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.RIGHT_ANCHOR_GROW_LEFT_ANCHOR;
      this.m_cmbEditPosition.Required = true;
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
      this.m_btnOK.MaximumSize = new global::System.Drawing.Size((int)(1000), (int)(23));
      this.m_btnOK.MinimumSize = new global::System.Drawing.Size((int)(20), (int)(23));
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.RealMaximumSize = new global::System.Drawing.Size((int)(1000), (int)(23));
      this.m_btnOK.RealMinimumSize = new global::System.Drawing.Size((int)(20), (int)(23));
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
      // 
      // m_btnCancel
      // 
      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btnCancel.MaximumSize = new global::System.Drawing.Size((int)(1000), (int)(23));
      this.m_btnCancel.MinimumSize = new global::System.Drawing.Size((int)(20), (int)(23));
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new global::System.Drawing.Size((int)(1000), (int)(23));
      this.m_btnCancel.RealMinimumSize = new global::System.Drawing.Size((int)(20), (int)(23));
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // m_lblChannel
      // 
      this.m_lblChannel.BuddyControl = this.m_EditChannel;
      resources.ApplyResources(this.m_lblChannel, "m_lblChannel");
      this.m_lblChannel.Name = "m_lblChannel";
      // 
      // m_lblPosition
      // 
      this.m_lblPosition.BuddyControl = this.m_cmbEditPosition;
      resources.ApplyResources(this.m_lblPosition, "m_lblPosition");
      this.m_lblPosition.Name = "m_lblPosition";
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "INITPOSITIONCHAN";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      stringParameter1.BuddyControl = this.m_EditChannel;
      stringParameter1.DefaultValue = "Position";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "CHAN";
      stringParameter2.BuddyControl = this.m_cmbEditPosition;
      stringParameter2.DefaultValue = "Centre";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "POSITION";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
            stringParameter1,
            stringParameter2};
      // 
      // InitPositionChannel
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.m_lblPosition);
      this.Controls.Add(this.m_lblChannel);
      this.Controls.Add(this.m_cmbEditPosition);
      this.Controls.Add(this.m_EditChannel);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.Ixritra_GX_Geochemistry_InitPositionChannel";
      this.Name = "InitPositionChannel";
      this.m_panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    public InitPositionChannel()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Passes the native pointer to BaseForm, then builds the same controls as the parameterless
    /// constructor.
    /// </summary>
    public InitPositionChannel(IntPtr pGeo) : base(pGeo)
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// The database is locked only while the POSITION channel list is read, and is unlocked again
    /// before the combo is built.
    /// </summary>
    protected override void InitializeForm()
    {
      StartGrowFormDuringTranslation();
      TranslateControls();
      base.InitializeForm();

      m_hEDB = CEDB.Current();
      m_hDB = m_hEDB.Lock();
      m_hChanLST = CLST.Create(128);
      m_hDB.ClassChanLST(m_hChanLST, "POSITION");
      m_hEDB.UnLock();
      m_EditChannel.SetValue(_("Position"));

      CLST hList = CLST.Create(64);
      CSEMPLOT.GetFullPositionLST(hList);
      // Walks backwards because DelItem shifts later items down. Only positions 0 to 2 are kept in
      // the combo.
      for (int ix = hList.iSize() - 1; ix >= 0; ix--)
      {
        int iPosition = hList.iGetInt(1, ix);
        if (iPosition < 0 || iPosition > 2)
          hList.DelItem(ix);        
      }
      m_cmbEditPosition.Init(hList, 1);


      EndGrowFormDuringTranslation();
    }

    /// <summary>
    /// Adds no checks of its own and returns the base validation result.
    /// </summary>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool bIsValid = true;
      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        bIsValid = false;

      return bIsValid;
    }

    [CGXAttribute()]
    public void Run()
    {
      // Starts as OK so that the non-interactive path, which never shows the dialog, still reaches
      // Execute.
      DialogResult dr = DialogResult.OK;
      try
      {
        InitializeForm();

        // If the database already has any channel of class POSITION, Run returns here, so no
        // dialog is shown and nothing is written.
        if (m_hChanLST.iSize() != 0)
          return;

        if (CSYS.iInteractive() != 0)
          dr = ShowDialog();
        else
          ini.RefreshControls();
      }
      catch (ApplicationException exc)
      {
        // An empty message means the user cancelled, so Execute is skipped without an abort.
        if (exc.Message.Length > 0)
          CSYS.Abort(exc.Message);
        else
          dr = DialogResult.Cancel;
      }
      catch (Exception exc)
      {
        CSYS.Abort(CreateGXFailureMessage(exc.Message));
      }

      if (dr == DialogResult.OK)
      {
        try
        {
          Execute();
        }
        catch (Exception exc)
        {
          // Exceptions with an empty message are swallowed without an abort.
          if (exc.Message.Length > 0)
            CSYS.Abort(exc.Message);
        }
      }
    }

    /// <summary>
    /// A validation failure aborts before the database is locked.
    /// </summary>
    private void Execute()
    {
      string strINIError = "";
      if (!bValidateDialog(ref strINIError, false))
        CSYS.Abort(strINIError);

      string posChanName = string.Empty;
      try
      {
        // A fresh lock is needed because InitializeForm released the one it took.
        m_hDB = m_hEDB.Lock();

        int iPosition;
        // For example, a combo value of "1" gives 1, while "abc" fails to parse and gives 0.
        if (!int.TryParse(m_cmbEditPosition.strGetValue(), out iPosition))
          iPosition = 0;

        // Unparsable or out-of-range values fall back to position 0, so the channel always holds
        // 0, 1 or 2.
        if (iPosition < 0 || iPosition > 2)
          iPosition = 0;

        posChanName = m_EditChannel.strGetValue();

        DeletePositionChannelIfItExists(posChanName);
        CreateAndWritePositionChannel(iPosition, posChanName);

        // Stores the chosen position so later runs can read it back.
        CSYS.SetInt("SEMMINPOS", "POSITION", iPosition);
      }
      finally
      {
        if (m_hDB != null)
          m_hEDB.UnLock();

        // This runs after the unlock and loads the channel whenever a name was read, even if a
        // later step threw.
        if (posChanName.Length > 0)
          m_hEDB.LoadChan(posChanName);
      }
    }

    private void DeletePositionChannelIfItExists(string strPositionCh)
    {
      // FindChan returns -1 when no channel has this name, and nothing is deleted in that case.
      int iPositionChan = m_hDB.FindChan(strPositionCh);
      if (iPositionChan != -1)
      {
        if (CSYS.iInteractive() == 1)
        {
          string strMessage = string.Format(_("The {0} channel already exists. Do you wish to overwrite it?"), strPositionCh);
          // A reply of 0 cancels the run before anything is deleted.
          if (CSYS.iDisplayQuestion(_("Initializing position channel"), strMessage) == 0)
            CSYS.Cancel();
        }

        // The channel is write-locked before it is deleted.
        m_hDB.LockSymb(iPositionChan, 1, -1);
        m_hDB.DeleteSymb(iPositionChan);        
      }
    }

    private void CreateAndWritePositionChannel(int iPosition, string strPositionCh)
    {
      int iPositionChan = -1;
      try
      {
        iPositionChan = m_hDB.CreateSymb(strPositionCh, 2, 0, 2);
        m_hDB.LockSymb(iPositionChan, 1, -1);
        // Giving the channel class POSITION lets ClassChanLST find it on later runs, which then
        // stop before showing the dialog.
        m_hDB.SetChanClass(iPositionChan, "POSITION");
        m_hDB.AssociateClass(iPositionChan, _n("Semplot"));
        WritePositionsToPositionChannel(iPosition, iPositionChan);
      }
      finally
      {
        // Unlocks only if CreateSymb returned a channel.
        if (iPositionChan != -1)
          m_hDB.UnLockSymb(iPositionChan);
      }
    }

    /// <summary>
    /// One buffer is resized and refilled for each listed entry. For example, an entry of 50 rows
    /// gets SetLen(50) and 50 copies of iPosition, stamped with the reference channel's fiducial
    /// start and increment.
    /// </summary>
    private void WritePositionsToPositionChannel(int iPosition, int iPositionCh)
    {
      int iRefDataChan = -1;
      try
      {
        CLST hDataChanList = CLST.Create(128);
        m_hDB.SymbLST(hDataChanList, 1);
        CVV hPositionW = CVV.CreateExt(2, 0);

        iRefDataChan = GetReferenceChannel(iPositionCh);

        int iNumChannels = hDataChanList.iSize();
        for (int i = 0; i < iNumChannels; i++)
        {
          int iReadChan = hDataChanList.iGetInt(1, i);
          m_hDB.LockSymb(iReadChan, 0, -1);

          // Length and fiducials are taken per line from the reference channel. The position data
          // then matches it row for row.
          int iNumberElements = m_hDB.iGetChannelLength(iReadChan, iRefDataChan);
          hPositionW.SetLen(iNumberElements);
          hPositionW.SetIntN(0, iNumberElements, iPosition);

          double rFidStart = m_hDB.rGetFidStart(iReadChan, iRefDataChan);
          double rFidIncr = m_hDB.rGetFidIncr(iReadChan, iRefDataChan);
          hPositionW.SetFidStart(rFidStart);
          hPositionW.SetFidIncr(rFidIncr);

          m_hDB.PutChanVV(iReadChan, iPositionCh, hPositionW);
          m_hDB.UnLockSymb(iReadChan);
        }
      }
      finally
      {
        if (iRefDataChan != -1)
          m_hDB.UnLockSymb(iRefDataChan);
      }
    }

    /// <summary>
    /// The first match wins: the XYZ channel symbol, then channels named MINERAL, SAMPLE and MASK.
    /// For example, with no XYZ channel but both SAMPLE and MASK present, SAMPLE is used.
    /// </summary>
    private int GetReferenceChannel(int iPositionCh)
    {
      int refdata_ch = m_hDB.GetXYZChanSymb(0);
      if (refdata_ch == -1)
        refdata_ch = m_hDB.FindChan("MINERAL");
      if (refdata_ch == -1)
        refdata_ch = m_hDB.FindChan("SAMPLE");
      if (refdata_ch == -1)
        refdata_ch = m_hDB.FindChan("MASK");
      if (refdata_ch == -1)
      {
        m_hDB.SymbLST(m_hChanLST, 2);
        // Falls back to the first listed channel, skipping it if it is the new position channel
        // itself. This reuses m_hChanLST and overwrites the list built in InitializeForm.
        refdata_ch = m_hChanLST.iGetInt(1, 0);
        if (refdata_ch == iPositionCh)
          refdata_ch = m_hChanLST.iGetInt(1, 1);
      }

      // Read-locked here. The caller's finally block releases it.
      m_hDB.LockSymb(refdata_ch, 0, -1);

      return refdata_ch;
    }

    /// <summary>
    /// Validates with the parameterless overload. Only if that passes are the control values saved
    /// to the INI group, so that non-interactive runs read the same settings.
    /// </summary>
    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        if (!bValidateDialog())
        {
          // Setting None keeps the dialog open so the input can be corrected.
          DialogResult = DialogResult.None;
          return;
        }

        ini.SyncDiskToMatchCurrentControls();
      }
      catch (Exception exc)
      {
        if (exc.Message.Length > 0)
          MessageBox.Show(exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);

        // Clears the pending error so the dialog stays usable.
        CSYS.iClearErrAP();
        DialogResult = DialogResult.None;
      }
    }
  }
}
