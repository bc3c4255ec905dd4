/*
 * Turns a velocity database channel into a density channel, using a regression method picked from
 * a CSV table. InitializeForm reads stored settings, lists the current database's channels, and
 * sets the unit radios and conversion factors on the shared cc object. It then loads the method
 * table, whose chosen row gives cc six coefficients and two limits. Handlers keep cc and the
 * displayed limits in step with the controls. Run shows the dialog, or in non-interactive mode
 * syncs the controls from disk. On OK it calls Execute, which hands both channel combos to
 * cc.CalculateChannel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.VelocityDensityConversion;

namespace Ixritra.GX.VelocityToDensity
{
  [Translation("core", "GX/Database")]
  public class VelocityToDensity : BaseForm
  {
    /// <summary>
    /// Shared state that the load, selection and unit handlers fill in and Execute finally uses. It
    /// lives as long as the form, so values set early persist until the calculation.
    /// </summary>
    private CommonCode cc = new CommonCode();
    /// <summary>
    /// Method table loaded in PopulateMethodDropDown. It stays open so later selections can read
    /// rows by index, and it is released in Dispose.
    /// </summary>
    private CLTB ltb;

    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.PanelControl m_panelButtons;
    private Ixritra.GX.Controls.ButtonControl m_btnCancel;
    private Ixritra.GX.Controls.AdvancedButtonControl advancedButtonControl1;
    private Ixritra.GX.Controls.LabelControl lblOutputChannel;
    private Ixritra.GX.Controls.LabelControl lblInputChannel;
    private Ixritra.GX.Controls.INI ini;
    private Ixritra.GX.Controls.LabelControl lblMethod;
    private Ixritra.GX.Controls.CheckBoxControl chkDummies;
    private Ixritra.GX.Controls.LabelControl lblA0;
    private Ixritra.GX.Controls.LabelControl lblA1;
    private Ixritra.GX.Controls.LabelControl lblA2;
    private Ixritra.GX.Controls.LabelControl lblA3;
    private Ixritra.GX.Controls.LabelControl lblA4;
    private Ixritra.GX.Controls.LabelControl lblA5;
    private Ixritra.GX.Controls.ComboBoxControl cboMethod;
    private Ixritra.GX.Controls.ComboBoxControl cboOutputChannel;
    private Ixritra.GX.Controls.ComboBoxControl cboInputChannel;
    private Ixritra.GX.Controls.ButtonControl m_btnOK;
    private Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
    private Ixritra.GX.Controls.GroupBoxControl groupBoxControl2;
    private Ixritra.GX.Controls.LabelControl lblA4text;
    private Ixritra.GX.Controls.LabelControl lblA3text;
    private Ixritra.GX.Controls.LabelControl lblA2text;
    private Ixritra.GX.Controls.LabelControl lblA1text;
    private Ixritra.GX.Controls.LabelControl lblA0text;
    private Ixritra.GX.Controls.LabelControl lblA5text;
    private Ixritra.GX.Controls.LabelControl labelControl2;
    private Ixritra.GX.Controls.LabelControl labelControl3;
    private Ixritra.GX.Controls.DualChoiceRadioControl dualChoiceRadioVelocity;
    private Ixritra.GX.Controls.DualChoiceRadioControl dualChoiceRadioDensity;
    private Ixritra.GX.Controls.InfoLabel infoLabelMax;
    private Ixritra.GX.Controls.InfoLabel infoLabelMin;


    #region Constructors
    public VelocityToDensity()
    {
      InitializeComponent();
    }

    public VelocityToDensity(System.IntPtr pGeo)
      : base(pGeo)
    {
      InitializeComponent();
    }

    #endregion

    
    #region Dispose() pattern
    /// <summary>
    /// ltb is disposed whatever the disposing flag is, while components are disposed only when
    /// disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (ltb != null)
        ltb.Dispose();

      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    
    
    #region InitializeForm()
    protected override void InitializeForm()
    {
      // Translation and all of the setup below run between the Start and End grow calls, so
      // translated text can enlarge the form.
      this.StartGrowFormDuringTranslation();
      TranslateControls();

      // Invoke the base to ensure interop and database installation.
      base.InitializeForm();

      // Get database channels for output drop down, and stored values.
      PopulateDBDropDowns();

      // Coefficient and limit labels start blank, and LoadFromLTB fills them once a table row is
      // read.
      lblA0text.Text = "";
      lblA1text.Text = "";
      lblA2text.Text = "";
      lblA3text.Text = "";
      lblA4text.Text = "";
      lblA5text.Text = "";
      infoLabelMin.TextRight = "";
      infoLabelMax.TextRight = "";

      // Only a stored value of 1 checks the box; 0, the default, or any other value leaves it
      // unchecked.
      int v = ini.GetInt("USE_DUMMIES");
      if (v == 1)
        chkDummies.Checked = true;
      else
        chkDummies.Checked = false;

      // A stored 0 or -2147483647 selects metres per second with factor 1; any other value selects
      // feet per second with factor 3.2808…, the number of feet in a metre. This must be set
      // before PopulateMethodDropDown, whose DecorateLimits call scales the limits by it.
      int velocityUnits = ini.GetInt("VELOCITY_UNITS");
      if (velocityUnits == 0 || velocityUnits == -2147483647)
      {
        dualChoiceRadioVelocity.SetCurrentValue(0); // m/s
        cc.VelocityConversionFactor = 1.0;

      }
      else
      {
        dualChoiceRadioVelocity.SetCurrentValue(1); // ft/s
        cc.VelocityConversionFactor = 3.280839895013123;
      }

      int densityUnits = ini.GetInt("DENSITY_UNITS");
      // The same rule as for velocity: 0 or -2147483647 selects SGU with factor 1, and anything
      // else selects g/cc with factor 1000.
      if (densityUnits == 0 || densityUnits == -2147483647)
      {
        dualChoiceRadioDensity.SetCurrentValue(0); // SGU
        cc.DensityConvversionFactor = 1.0;
      }
      else
      {
        dualChoiceRadioDensity.SetCurrentValue(1); // g/cc
        cc.DensityConvversionFactor = 1000;
      }

      // Read CSV file of regression methods and populate the dropdown.
      PopulateMethodDropDown();
      this.EndGrowFormDuringTranslation();
    }
    #endregion


    /// <summary>
    /// Looks up vel_density.csv, loads it into ltb and adds column 0 of each record to the combo in
    /// record order, so combo index equals row index. The selected row is the one whose name equals
    /// the stored METHOD; with duplicates the last match wins, and with no match row 0 is used. For
    /// example, with METHOD "B" and rows A, B, C, index 1 is selected and loaded.
    /// </summary>
    private void PopulateMethodDropDown()
    {
      string m = ini.GetString("METHOD");
      string filePath = "";
      string empty = "";
      CSYS.iFindPathEx("vel_density.csv", 0, 14, ref filePath);

      ltb = CLTB.Create(filePath, 0, 1, empty);

      int index = 0;
      if (ltb != null)
      {
        for (int i = 0; i < ltb.iRecords(); i++)
        {
          string stringA = "";
          ltb.IGetString(i, 0, ref stringA);

          cboMethod.AddItem(stringA);
          if (stringA == m)
            index = i;
        }
      }
      else
      {
        CSYS.Abort(String.Format( _("CSV file not found: {0}"), filePath));
      }
      cboMethod.SelectedIndex = index;
      LoadFromLTB(index);
    }


    /// <summary>
    /// Fills both channel combos from one channel list of the locked current database. A stored
    /// channel is applied only if it is still in the list. With nothing stored, input takes the
    /// first channel and output the second, if there are at least two, so the defaults differ.
    /// </summary>
    private void PopulateDBDropDowns()
    {
      CEDB db = null;
      CDB EDB = null;
      try
      {
        db = CEDB.Current();
        EDB = db.Lock();

        CLST list = CLST.Create(128);
        EDB.ChanLST(list);

        if (list.iSize() < 1)
        {
          CSYS.Abort(_("At least one database channel is required."));
        }
        cboInputChannel.Init(list, 0);
        cboOutputChannel.Init(list, 0);

        string channelInput = ini.GetString("CHANNELINPUT");
        if (channelInput != "")
        {
          if (list.iFindItem(0, channelInput) != -1)
            cboInputChannel.SetCurrentValue(channelInput);
        }
        else
        {
          if (cboInputChannel.Items.Count > 0)
            cboInputChannel.SelectedIndex = 0;
        }
        channelInput = ini.GetString("CHANNELOUTPUT");
        if (channelInput != "")
        {
          if (list.iFindItem(0, channelInput) != -1)
            cboOutputChannel.SetCurrentValue(channelInput);
        }
        else
        {
          if (cboOutputChannel.Items.Count > 1)
            cboOutputChannel.SelectedIndex = 1;
        }
      }
      finally
      {
        // The finally block unlocks symbols, then the database, then disposes both, and each step
        // is skipped if that object was never obtained.
        if (EDB != null)
          EDB.UnLockAllSymb();
        if (db != null)
          db.UnLock();
        if (EDB != null)
          EDB.Dispose();
        if (db != null)
          db.Dispose();
      }
    }


    /// <summary>
    /// Column 0 holds the method name, columns 1–6 coefficients A0–A5, and columns 7–8 the low and
    /// high limits. If ltb is missing or invalid, cc and the labels keep their previous values.
    /// </summary>
    private void LoadFromLTB(int idx)
    {

      if (ltb != null && ltb.bIsValid())
      {
        cc.A0 = ltb.rGetReal(idx, 1);
        cc.A1 = ltb.rGetReal(idx, 2);
        cc.A2 = ltb.rGetReal(idx, 3);
        cc.A3 = ltb.rGetReal(idx, 4);
        cc.A4 = ltb.rGetReal(idx, 5);
        cc.A5 = ltb.rGetReal(idx, 6);
        cc.LowLimit = ltb.rGetReal(idx, 7);
        cc.HighLimit = ltb.rGetReal(idx, 8);
        lblA0text.Text = cc.A0.ToString();
        lblA1text.Text = cc.A1.ToString();
        lblA2text.Text = cc.A2.ToString();
        lblA3text.Text = cc.A3.ToString();
        lblA4text.Text = cc.A4.ToString();
        lblA5text.Text = cc.A5.ToString();

        DecorateLimits();
      }
    }

    /// <summary>
    /// The limits are multiplied by the velocity factor and shown with no decimals in invariant
    /// culture, with the unit text of the chosen radio. For example, a low limit of 1500 in ft/s
    /// gives 1500 × 3.2808 = 4921.26, shown as "4921" plus Text2.
    /// </summary>
    private void DecorateLimits()
    {
      double low = cc.LowLimit * cc.VelocityConversionFactor;
      double high = cc.HighLimit * cc.VelocityConversionFactor;

      if (dualChoiceRadioVelocity.CurrentValue() == 0)
      {
        infoLabelMin.TextRight = String.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), low, dualChoiceRadioVelocity.Text1);
        infoLabelMax.TextRight = String.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), high, dualChoiceRadioVelocity.Text1);
      }
      else
      {
        infoLabelMin.TextRight = String.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), low, dualChoiceRadioVelocity.Text2);
        infoLabelMax.TextRight = String.Format(System.Globalization.CultureInfo.InvariantCulture, TranslateForm._n("{0:F0} {1}"), high, dualChoiceRadioVelocity.Text2);
      }
    }

    /// <summary>
    /// Adds no checks of its own, so validity is whatever the base dialog reports.
    /// </summary>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool isValid = true;

      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
      {
        isValid = false;
      }

      return isValid;
    }

    [CGXAttribute("")]
    public void Run()
    {
      DialogResult diagResult = DialogResult.OK;

      try
      {
        // The direction flag is set before InitializeForm so cc is configured before any loading
        // happens.
        cc.ToDensity = true;
        InitializeForm();

        if (CSYS.iInteractive() != 0)
        {
          diagResult = this.ShowDialog();
        }
        else
        {
          // Non-interactive runs take their settings from the stored values on disk, and
          // diagResult stays OK so Execute still runs.
          ini.SyncCurrentControlsToMatchDisk();
        }
      }
      catch (ApplicationException ap)
      {
        if (ap.Message.Length > 0)
          CSYS.Abort(ap.Message);
        else
        {
          // An ApplicationException with an empty message counts as a cancel, and Execute is
          // skipped.
          diagResult = DialogResult.Cancel;
        }
      }
      catch (Exception ex)
      {
        CSYS.Abort(CreateGXFailureMessage(ex.Message));
      }
      if (diagResult == DialogResult.OK)
      {
        try
        {
          Execute();
        }
        catch (Exception ex)
        {
          if (ex.Message.Length > 0)
            CSYS.Abort(ex.Message);
        }
      }
    }
    /// <summary>
    /// Validates again without the error provider, copies the checkbox into DummyOutsideOfRange,
    /// then runs the calculation on the chosen channels.
    /// </summary>
    private void Execute()
    {
      string stringA = string.Empty;

      if (!bValidateDialog(ref stringA, false))
      {
        CSYS.Abort(stringA);
      }

      if (chkDummies.Checked)
        cc.DummyOutsideOfRange = true;
      else
        cc.DummyOutsideOfRange = false;

      cc.CalculateChannel(cboInputChannel, cboOutputChannel);
    }

    /// <summary>
    /// If validation fails, DialogResult None keeps the dialog open. On success the current control
    /// values are written to disk, so the next InitializeForm restores them.
    /// </summary>
    private void m_btnOK_Click_1(object sender, EventArgs e)
    {
      try
      {
        if (!bValidateDialog())
        {
          this.DialogResult = DialogResult.None;
          return;
        }

        this.DialogResult = DialogResult.OK;

        //Sync the dialog settings to the last used settings
        ini.SyncDiskToMatchCurrentControls();

      }
      catch (Exception ex)
      {
        if (ex.Message.Length > 0)
          MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        // After a failure the pending error is cleared and the dialog stays open, so the user can
        // correct and retry.
        CSYS.iClearErrAP();
        this.DialogResult = DialogResult.None;
      }
    }

    private void cboMethod_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // The combo index can be used directly as a row number because items were added in table
      // record order.
      LoadFromLTB(cboMethod.SelectedIndex);
    }

    private void chkDummies_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Only the factor changes here; the displayed limits are in velocity units, so DecorateLimits
    /// is not called.
    /// </summary>
    private void dualChoiceRadioDensity_CheckedChanged(object sender, EventArgs e)
    {
      if (dualChoiceRadioDensity.CurrentValue() == 0) // SGU
      {
        cc.DensityConvversionFactor = 1.0;
      }
      else // g/cc
      {
        cc.DensityConvversionFactor = 1000f;
      }
    }

    private void dualChoiceRadioVelocity_CheckedChanged(object sender, EventArgs e)
    {
      if (dualChoiceRadioVelocity.CurrentValue() == 0)
      {
        cc.VelocityConversionFactor = 1.0;
      }
      else
      {
        cc.VelocityConversionFactor = 3.280839895013123;
      }
      // The displayed limits are refreshed so they match the new velocity unit.
      DecorateLimits();
    }





    /// <summary>
    /// The ini group VEL2DEN binds USE_DUMMIES, VELOCITY_UNITS, DENSITY_UNITS, CHANNELINPUT,
    /// CHANNELOUTPUT and METHOD to their controls for loading and saving. The Cancel button's
    /// DialogResult closes the dialog as a cancel without running OK validation.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelocityToDensity));
      Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
      Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter2 = new Ixritra.GX.Controls.StringParameter();
      Ixritra.GX.Controls.StringParameter stringParameter3 = new Ixritra.GX.Controls.StringParameter();
      this.chkDummies = new Ixritra.GX.Controls.CheckBoxControl();
      this.dualChoiceRadioVelocity = new Ixritra.GX.Controls.DualChoiceRadioControl();
      this.dualChoiceRadioDensity = new Ixritra.GX.Controls.DualChoiceRadioControl();
      this.cboInputChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.cboOutputChannel = new Ixritra.GX.Controls.ComboBoxControl();
      this.cboMethod = new Ixritra.GX.Controls.ComboBoxControl();
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.lblOutputChannel = new Ixritra.GX.Controls.LabelControl();
      this.lblInputChannel = new Ixritra.GX.Controls.LabelControl();
      this.ini = new Ixritra.GX.Controls.INI(this.components);
      this.lblMethod = new Ixritra.GX.Controls.LabelControl();
      this.lblA0 = new Ixritra.GX.Controls.LabelControl();
      this.lblA1 = new Ixritra.GX.Controls.LabelControl();
      this.lblA2 = new Ixritra.GX.Controls.LabelControl();
      this.lblA3 = new Ixritra.GX.Controls.LabelControl();
      this.lblA4 = new Ixritra.GX.Controls.LabelControl();
      this.lblA5 = new Ixritra.GX.Controls.LabelControl();
      this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
      this.lblA5text = new Ixritra.GX.Controls.LabelControl();
      this.lblA4text = new Ixritra.GX.Controls.LabelControl();
      this.lblA3text = new Ixritra.GX.Controls.LabelControl();
      this.lblA2text = new Ixritra.GX.Controls.LabelControl();
      this.lblA1text = new Ixritra.GX.Controls.LabelControl();
      this.lblA0text = new Ixritra.GX.Controls.LabelControl();
      this.groupBoxControl2 = new Ixritra.GX.Controls.GroupBoxControl();
      this.infoLabelMax = new Ixritra.GX.Controls.InfoLabel();
      this.infoLabelMin = new Ixritra.GX.Controls.InfoLabel();
      this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
      this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
      this.m_panelButtons.SuspendLayout();
      this.groupBoxControl1.SuspendLayout();
      this.groupBoxControl2.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkDummies
      // 
      resources.ApplyResources(this.chkDummies, "chkDummies");
      this.chkDummies.ErrorProviderBuddy = null;
      this.chkDummies.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomMost;
      this.chkDummies.MaximumSize = new System.Drawing.Size(0, 0);
      this.chkDummies.MinimumSize = new System.Drawing.Size(0, 0);
      this.chkDummies.Name = "chkDummies";
      this.chkDummies.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.chkDummies.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.chkDummies.CheckedChanged += new System.EventHandler(this.chkDummies_CheckedChanged);
      // 
      // dualChoiceRadioVelocity
      // 
      resources.ApplyResources(this.dualChoiceRadioVelocity, "dualChoiceRadioVelocity");
      this.dualChoiceRadioVelocity.ErrorProviderBuddy = null;
      this.dualChoiceRadioVelocity.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomMost;
      this.dualChoiceRadioVelocity.MaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioVelocity.MinimumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioVelocity.Name = "dualChoiceRadioVelocity";
      this.dualChoiceRadioVelocity.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioVelocity.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioVelocity.CheckedChanged += new System.EventHandler(this.dualChoiceRadioVelocity_CheckedChanged);
      // 
      // dualChoiceRadioDensity
      // 
      resources.ApplyResources(this.dualChoiceRadioDensity, "dualChoiceRadioDensity");
      this.dualChoiceRadioDensity.ErrorProviderBuddy = null;
      this.dualChoiceRadioDensity.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomMost;
      this.dualChoiceRadioDensity.MaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioDensity.MinimumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioDensity.Name = "dualChoiceRadioDensity";
      this.dualChoiceRadioDensity.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioDensity.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.dualChoiceRadioDensity.CheckedChanged += new System.EventHandler(this.dualChoiceRadioDensity_CheckedChanged);
      // 
      // cboInputChannel
      // 
      resources.ApplyResources(this.cboInputChannel, "cboInputChannel");
      this.cboInputChannel.DataSource = null;
      this.cboInputChannel.DefaultValue = "";
      this.cboInputChannel.ErrorProviderBuddy = null;
      this.cboInputChannel.Force = true;
      this.cboInputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomMost;
      this.cboInputChannel.Name = "cboInputChannel";
      this.cboInputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
      // 
      // cboOutputChannel
      // 
      resources.ApplyResources(this.cboOutputChannel, "cboOutputChannel");
      this.cboOutputChannel.DataSource = null;
      this.cboOutputChannel.DefaultValue = "";
      this.cboOutputChannel.ErrorProviderBuddy = null;
      this.cboOutputChannel.Force = false;
      this.cboOutputChannel.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomMost;
      this.cboOutputChannel.Name = "cboOutputChannel";
      this.cboOutputChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
      this.cboOutputChannel.Required = true;
      // 
      // cboMethod
      // 
      resources.ApplyResources(this.cboMethod, "cboMethod");
      this.cboMethod.DataSource = null;
      this.cboMethod.DefaultValue = "";
      this.cboMethod.ErrorProviderBuddy = null;
      this.cboMethod.Force = true;
      this.cboMethod.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.BottomMost;
      this.cboMethod.Name = "cboMethod";
      this.cboMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
      this.cboMethod.SelectionChangeCommitted += new System.EventHandler(this.cboMethod_SelectionChangeCommitted);
      // 
      // m_panelButtons
      // 
      resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
      this.m_panelButtons.Controls.Add(this.m_btnOK);
      this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
      this.m_panelButtons.Controls.Add(this.m_btnCancel);
      this.m_panelButtons.Name = "m_panelButtons";
      // 
      // m_btnOK
      // 
      resources.ApplyResources(this.m_btnOK, "m_btnOK");
      this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.m_btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
      this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click_1);
      // 
      // advancedButtonControl1
      // 
      resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
      this.advancedButtonControl1.MaximumSize = new System.Drawing.Size(76, 23);
      this.advancedButtonControl1.MinimumSize = new System.Drawing.Size(76, 23);
      this.advancedButtonControl1.Name = "advancedButtonControl1";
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
      // lblOutputChannel
      // 
      this.lblOutputChannel.BuddyControl = this.cboOutputChannel;
      resources.ApplyResources(this.lblOutputChannel, "lblOutputChannel");
      this.lblOutputChannel.Name = "lblOutputChannel";
      // 
      // lblInputChannel
      // 
      this.lblInputChannel.BuddyControl = this.cboInputChannel;
      resources.ApplyResources(this.lblInputChannel, "lblInputChannel");
      this.lblInputChannel.Name = "lblInputChannel";
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "VEL2DEN";
      this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
      intParameter1.BuddyControl = this.chkDummies;
      intParameter1.DefaultValue = 0;
      intParameter1.HelpDescription = "(none)";
      intParameter1.Name = "USE_DUMMIES";
      intParameter2.BuddyControl = this.dualChoiceRadioVelocity;
      intParameter2.DefaultValue = 0;
      intParameter2.HelpDescription = "(none)";
      intParameter2.Name = "VELOCITY_UNITS";
      intParameter3.BuddyControl = this.dualChoiceRadioDensity;
      intParameter3.DefaultValue = 0;
      intParameter3.HelpDescription = "(none)";
      intParameter3.Name = "DENSITY_UNITS";
      this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
      this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
      stringParameter1.BuddyControl = this.cboInputChannel;
      stringParameter1.DefaultValue = "";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "CHANNELINPUT";
      stringParameter2.BuddyControl = this.cboOutputChannel;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "CHANNELOUTPUT";
      stringParameter3.BuddyControl = this.cboMethod;
      stringParameter3.DefaultValue = "";
      stringParameter3.HelpDescription = "(none)";
      stringParameter3.Name = "METHOD";
      this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2,
        stringParameter3};
      // 
      // lblMethod
      // 
      this.lblMethod.BuddyControl = this.cboMethod;
      resources.ApplyResources(this.lblMethod, "lblMethod");
      this.lblMethod.Name = "lblMethod";
      // 
      // lblA0
      // 
      resources.ApplyResources(this.lblA0, "lblA0");
      this.lblA0.Name = "lblA0";
      // 
      // lblA1
      // 
      resources.ApplyResources(this.lblA1, "lblA1");
      this.lblA1.Name = "lblA1";
      // 
      // lblA2
      // 
      resources.ApplyResources(this.lblA2, "lblA2");
      this.lblA2.Name = "lblA2";
      // 
      // lblA3
      // 
      resources.ApplyResources(this.lblA3, "lblA3");
      this.lblA3.Name = "lblA3";
      // 
      // lblA4
      // 
      resources.ApplyResources(this.lblA4, "lblA4");
      this.lblA4.Name = "lblA4";
      // 
      // lblA5
      // 
      resources.ApplyResources(this.lblA5, "lblA5");
      this.lblA5.Name = "lblA5";
      // 
      // groupBoxControl1
      // 
      resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
      this.groupBoxControl1.Controls.Add(this.lblA5text);
      this.groupBoxControl1.Controls.Add(this.lblA4text);
      this.groupBoxControl1.Controls.Add(this.lblA3text);
      this.groupBoxControl1.Controls.Add(this.lblA2text);
      this.groupBoxControl1.Controls.Add(this.lblA1text);
      this.groupBoxControl1.Controls.Add(this.lblA0text);
      this.groupBoxControl1.Controls.Add(this.lblA5);
      this.groupBoxControl1.Controls.Add(this.lblA4);
      this.groupBoxControl1.Controls.Add(this.lblA3);
      this.groupBoxControl1.Controls.Add(this.lblA2);
      this.groupBoxControl1.Controls.Add(this.lblA1);
      this.groupBoxControl1.Controls.Add(this.lblA0);
      this.groupBoxControl1.Name = "groupBoxControl1";
      this.groupBoxControl1.TabStop = false;
      // 
      // lblA5text
      // 
      resources.ApplyResources(this.lblA5text, "lblA5text");
      this.lblA5text.Name = "lblA5text";
      // 
      // lblA4text
      // 
      resources.ApplyResources(this.lblA4text, "lblA4text");
      this.lblA4text.Name = "lblA4text";
      // 
      // lblA3text
      // 
      resources.ApplyResources(this.lblA3text, "lblA3text");
      this.lblA3text.Name = "lblA3text";
      // 
      // lblA2text
      // 
      resources.ApplyResources(this.lblA2text, "lblA2text");
      this.lblA2text.Name = "lblA2text";
      // 
      // lblA1text
      // 
      resources.ApplyResources(this.lblA1text, "lblA1text");
      this.lblA1text.Name = "lblA1text";
      // 
      // lblA0text
      // 
      resources.ApplyResources(this.lblA0text, "lblA0text");
      this.lblA0text.Name = "lblA0text";
      // 
      // groupBoxControl2
      // 
      resources.ApplyResources(this.groupBoxControl2, "groupBoxControl2");
      this.groupBoxControl2.Controls.Add(this.infoLabelMax);
      this.groupBoxControl2.Controls.Add(this.infoLabelMin);
      this.groupBoxControl2.Name = "groupBoxControl2";
      this.groupBoxControl2.TabStop = false;
      // 
      // infoLabelMax
      // 
      resources.ApplyResources(this.infoLabelMax, "infoLabelMax");
      this.infoLabelMax.Name = "infoLabelMax";
      // 
      // infoLabelMin
      // 
      resources.ApplyResources(this.infoLabelMin, "infoLabelMin");
      this.infoLabelMin.Name = "infoLabelMin";
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.dualChoiceRadioVelocity;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl3
      // 
      this.labelControl3.BuddyControl = this.dualChoiceRadioDensity;
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.dualChoiceRadioDensity);
      this.Controls.Add(this.dualChoiceRadioVelocity);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.groupBoxControl2);
      this.Controls.Add(this.groupBoxControl1);
      this.Controls.Add(this.cboInputChannel);
      this.Controls.Add(this.cboOutputChannel);
      this.Controls.Add(this.cboMethod);
      this.Controls.Add(this.chkDummies);
      this.Controls.Add(this.lblMethod);
      this.Controls.Add(this.lblInputChannel);
      this.Controls.Add(this.lblOutputChannel);
      this.Controls.Add(this.m_panelButtons);
      this.HelpTopicID = "geogxnet.ixritra_gx_velocity_to_density_gx";
      this.Name = "VelocityGDBToDensity";
      this.m_panelButtons.ResumeLayout(false);
      this.groupBoxControl1.ResumeLayout(false);
      this.groupBoxControl1.PerformLayout();
      this.groupBoxControl2.ResumeLayout(false);
      this.groupBoxControl2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }





  }

}
