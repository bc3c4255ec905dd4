/*
 * Shows, read-only, the trend that was removed from a grid. Run reads the grid name from the
 * GRIDSTAT/GRID setting and makes one CIMU.GridStatTrendExt call that returns the order, origin
 * and up to ten coefficients into fields and the vector vmCoef. InitializeForm then writes those
 * fields to the edit controls, and DisplayTrendCoefficients drops the coefficient rows the count
 * does not use and shrinks the form. The fields must be filled before InitializeForm, since it
 * only reads them. Run owns vmCoef and releases it once the dialog closes, and Execute afterwards
 * runs only the base validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using GeoEngine.Core.GXNet;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using static Ixritra.GX.Controls.Helpers.TranslateForm;

namespace Ixritra.GX.GridUtils
{
  /// <summary>
  /// Summary description for DisplayRemovedTrendCoefficeints
  /// </summary>
  [Translation("core", "GX/Grid")]
  class DisplayRemovedTrendCoefficients : BaseForm
  {
    #region Trend surface removed grid stat variables
    /// <summary>
    /// Grid name read in Run from the GRIDSTAT/GRID setting and shown in the file name field.
    /// </summary>
    private string sGrid = string.Empty;
    private int iTrOrder;
    /// <summary>
    /// Coefficient count from GridStatTrendExt. Zero stops the form from being built; any other
    /// value picks which rows are kept and filled.
    /// </summary>
    private int iTrNumCoef;
    private double rTrXo;
    private double rTrYo;
    /// <summary>
    /// Ten-slot vector read by DisplayCoefficients, where index 0 feeds Co and index 9 feeds Cyyy.
    /// </summary>
    private CVM vmCoef;
    #endregion
    /// <summary>
    /// Owns ini, so disposing it also disposes that component.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PanelControl m_panelButtons;
    /// <summary>
    /// Set as the OK button and as the form's AcceptButton, so pressing it, or Enter, runs
    /// m_btnOK_Click with OK already set as the result.
    /// </summary>
    private ButtonControl m_btnBack;
    private ButtonControl m_btnCancel;
    private INI ini;
    private EditStringControl editStringControlCyyy;
    private EditStringControl editStringControlCxyy;
    private EditStringControl editStringControlCxxy;
    private EditStringControl editStringControlCxxx;
    private EditStringControl editStringControlCyy;
    private EditStringControl editStringControlCxy;
    private EditStringControl editStringControlCxx;
    private EditStringControl editStringControlCy;
    private EditStringControl editStringControlCx;
    private EditStringControl editStringControlCo;
    private EditStringControl editStringControlOriginYo;
    private EditStringControl editStringControlOriginXo;
    /// <summary>
    /// In InitializeComponent this field is paired with labelControlElementType, not with a label
    /// named for the order.
    /// </summary>
    private EditStringControl editStringControlTrendOrder;
    private EditStringControl editStringControlFileName;
    private LabelControl labelControlCyyy;
    private LabelControl labelControlCxyy;
    private LabelControl labelControlCxxy;
    private LabelControl labelControlCxxx;
    private LabelControl labelControlCyy;
    private LabelControl labelControlCxy;
    private LabelControl labelControlCxx;
    private LabelControl labelControlCy;
    private LabelControl labelControlCx;
    private LabelControl labelControlCo;
    private LabelControl labelControlOriginYo;
    private LabelControl labelControlOriginXo;
    private LabelControl labelControlElementType;
    private LabelControl labelControlFileName;

    #region Constructor/destructor
    /// <summary>
    /// Both constructors build the controls first and translate them second; this one passes no
    /// handle to the base form.
    /// </summary>
    public DisplayRemovedTrendCoefficients()
    {
      InitializeComponent();
      TranslateControls();
    }
    /// <summary>
    /// Required to translate contents when translating into other languages.
    /// </summary>
    public DisplayRemovedTrendCoefficients(System.IntPtr pGeo) : base(pGeo)
    {
      // Hands pGeo to the base form before the controls are built.
      InitializeComponent();
      TranslateControls();
    }
    /// <summary>
    /// Delete & set to null any object you created
    /// </summary>
    protected override void Dispose(bool bDisposing)
    {
      // vmCoef is released whether or not disposing is true, because it is not held in components.
      if (vmCoef != null)
      {
        vmCoef.Dispose();
        vmCoef = null;
      }
      if (bDisposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(bDisposing);
    }
    #endregion

    #region Form Initialization
    /// <summary>
    /// Run calls this only after the trend fields are filled, so the values written here are the
    /// ones GridStatTrendExt returned.
    /// </summary>
    protected override void InitializeForm()
    {
      // Growth during translation is started before the values are set and ended after the rows
      // are removed, so the height set in RemoveUnusedCoefficients is applied inside that
      // bracket.
      StartGrowFormDuringTranslation();
      TranslateControls();
      base.InitializeForm();

      // Assign initial values
      editStringControlFileName.SetCurrentValue(sGrid);
      // Values are written after base.InitializeForm so they are not replaced by the controls'
      // empty defaults.
      editStringControlTrendOrder.SetCurrentValue(iTrOrder.ToString());
      // The origin uses the same FormatDouble arguments as every coefficient, so all numeric
      // fields are formatted alike.
      editStringControlOriginXo.SetCurrentValue(GridStat.FormatDouble(rTrXo, 12, 9));
      editStringControlOriginYo.SetCurrentValue(GridStat.FormatDouble(rTrYo, 12, 9));
      DisplayTrendCoefficients(iTrNumCoef);
      EndGrowFormDuringTranslation();
    }
    /// <summary>
    /// Both steps take the same count, so the kept layout and the filled values follow one number.
    /// </summary>
    void DisplayTrendCoefficients(int numCoef)
    {
      RemoveUnusedCoefficients(numCoef);
      DisplayCoefficients(numCoef);
    }

    /// <summary>
    /// Hides coefficient rows in tiers that match the coefficient counts 10, 6, 3 and 1, and
    /// shrinks the form to fit. The checks fall through, so a smaller count removes every tier
    /// above it as well.
    /// </summary>
    void RemoveUnusedCoefficients(int numCoef)
    {
      // Starts at the top coefficient row, so a count from 7 to 9, which passes none of the
      // checks, keeps every row and sizes the form from Cyyy.
      int bottomControlOverall = labelControlCyyy.Bottom;
      // Measured before any control is removed, so the gap between the last coefficient row and
      // the button panel is kept when the form shrinks.
      int remainingPanelSpace = m_panelButtons.Top - (labelControlCyyy.Bottom);
      // With all ten coefficients the full designer layout is kept and the height is left
      // unchanged.
      if (numCoef == 10)
        return;
      else if (numCoef <= 6)
      {
        // Each row is a label plus its edit control, so both are removed to clear the row.
        this.Controls.Remove(labelControlCyyy);
        this.Controls.Remove(editStringControlCyyy);
        this.Controls.Remove(labelControlCxyy);
        this.Controls.Remove(editStringControlCxyy);
        this.Controls.Remove(labelControlCxxy);
        this.Controls.Remove(editStringControlCxxy);
        this.Controls.Remove(labelControlCxxx);
        this.Controls.Remove(editStringControlCxxx);
        // The bottom moves to the lowest kept row, and the height formula adds the saved gap below
        // it.
        bottomControlOverall = labelControlCyy.Bottom;
      }
      if (numCoef <= 3)
      {
        this.Controls.Remove(labelControlCyy);
        this.Controls.Remove(editStringControlCyy);
        this.Controls.Remove(labelControlCxy);
        this.Controls.Remove(editStringControlCxy);
        this.Controls.Remove(labelControlCxx);
        this.Controls.Remove(editStringControlCxx);

        // With 3 coefficients the rows Co, Cx and Cy remain, and Cy is taken as the lowest of
        // them.
        bottomControlOverall = labelControlCy.Bottom;
      }
      if (numCoef <= 1)
      {
        this.Controls.Remove(labelControlCy);
        this.Controls.Remove(editStringControlCy);
        this.Controls.Remove(labelControlCx);
        this.Controls.Remove(editStringControlCx);

        // For any count of 1 or less, only the Co row is kept.
        bottomControlOverall = labelControlCo.Bottom;
      }
      // Height is set from the lowest kept row plus twice the button panel height plus the gap
      // measured before removal. For example, if Co's bottom is 120, the panel is 30 high and the
      // gap was 40, the form becomes 120 + 60 + 40 = 220.
      this.Height = bottomControlOverall + (m_panelButtons.Height * 2) + remainingPanelSpace;
    }

    /// <summary>
    /// Fills rows tier by tier from the top index down. Counts between tiers fill only the lower
    /// tiers, which matches the rows that RemoveUnusedCoefficients keeps.
    /// </summary>
    void DisplayCoefficients(int numCoef)
    {
      // Example: a count of 6 skips this block and fills indices 5 down to 0, that is Cyy, Cxy,
      // Cxx, Cy, Cx and Co.
      if (numCoef >= 10)
      {
        editStringControlCyyy.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(9), 12, 9));
        editStringControlCxyy.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(8), 12, 9));
        editStringControlCxxy.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(7), 12, 9));
        editStringControlCxxx.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(6), 12, 9));
      }
      if (numCoef >= 6)
      {
        editStringControlCyy.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(5), 12, 9));
        editStringControlCxy.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(4), 12, 9));
        editStringControlCxx.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(3), 12, 9));
      }
      if (numCoef >= 3)
      {
        editStringControlCy.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(2), 12, 9));
        editStringControlCx.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(1), 12, 9));
      }
      if (numCoef >= 1)
      {
        // Index 0 is written for every count of at least 1, so Co is filled whenever the form is
        // built.
        editStringControlCo.SetCurrentValue(GridStat.FormatDouble(vmCoef.rGetReal(0), 12, 9));
      }
    }
    #endregion

    #region Validation
    /// <param name="bUseErrorProvider">True to use error provider on control, false to not use it</param>
    public override bool bValidateDialog(ref string strINIError,
                                bool bUseErrorProvider)
    {
      // The result is the base check alone; this form adds no checks of its own.
      bool bRet = true;

      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        bRet = false;

      return bRet;
    }
    #endregion

    #region Run Dialog
    /// <summary>
    /// Run the dialog
    /// </summary>
    [CGXAttribute("")]
    public void Run()
    {
      // Starts as OK, so the zero-count path, which shows only a message, still reaches Execute.
      DialogResult rcDialog = DialogResult.OK;

      try
      {
        // Initialize grid stat variables
        CSYS.GtString(_n("GRIDSTAT"), _n("GRID"), ref sGrid);

        // Every slot starts at -1e32 so that any coefficient not written by GridStatTrendExt holds
        // a known value instead of zero.
        vmCoef = CVM.Create(1, 10);
        for (int i = 0; i < 10; i++) vmCoef.SetReal(i, -1e32);

        // Fills the order, coefficient count, origin and coefficients for the named grid. The
        // count read here decides which rows are kept.
        CIMU.GridStatTrendExt(sGrid,
                       ref iTrOrder,
                       ref iTrNumCoef,
                       ref rTrXo,
                       ref rTrYo,
                       vmCoef);
        // A zero count means no trend was removed, so only a message is shown and the form is
        // never initialized.
        if (iTrNumCoef == 0)
        {
          // Inform user
          CSYS.DisplayMessage(@_("Grid trend removed"), @_("No trend has been removed."));
        }
        else // height based on number of coefficients 
        {
          // Builds and sizes the form from the fetched fields before it is shown or refreshed.
          InitializeForm();
          // In non-interactive mode the form is not shown and rcDialog stays OK, so Execute still
          // runs.
          if (CSYS.iInteractive() != 0)
          {
            // Show form
            rcDialog = ShowDialog();
          }
          else
          {
            // Make sure control where default visualization is true are visualized
            ini.RefreshControls();
          }
        }
      }
      catch (System.ApplicationException e)
      {
        // An ApplicationException with an empty message is treated as a cancel, not as a failure.
        if (e.Message.Length > 0)
          CSYS.Abort(e.Message);
        else
          rcDialog = DialogResult.Cancel;
      }
      catch (System.Exception e)
      {
        // Any other exception aborts with a message built from its text; the finally block still
        // releases vmCoef.
        CSYS.Abort(CreateGXFailureMessage(e.Message));
      }
      finally
      {
        // The vector is released here, after the dialog has closed, because the coefficients are
        // only read while the form is being built.
        if (vmCoef != null)
        {
          // Setting null here stops Dispose from releasing the same vector a second time.
          vmCoef.Dispose();
          vmCoef = null;
        }
      }
      // Cancel, including an empty-message ApplicationException turned into Cancel above, skips
      // Execute.
      if (rcDialog == DialogResult.OK)
      {
        try
        {
          // Execute
          Execute();
        }
        catch (System.Exception e)
        {
          // An exception with an empty message ends Run without any message.
          if (e.Message.Length > 0)
            CSYS.Abort(e.Message);
        }
      }
    }
    /// <summary>
    /// Executes the task. 
    /// </summary>
    private void Execute()
    {
      // Validate the dialog before doing anything
      string strDummy = string.Empty;
      // Only base validation applies, since every field is read-only.
      if (!bValidateDialog(ref strDummy, false))
        CSYS.Abort(strDummy);
    }
    #endregion

    #region Dialog control click functions
    /// <summary>
    /// Wired to m_btnBack's Click in InitializeComponent.
    /// </summary>
    private void m_btnOK_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Check error state with error provider
        if (!bValidateDialog())
        { 
          // Setting None keeps the dialog open after the OK button has set OK as its result.
          DialogResult = DialogResult.None; 
          return; 
        }
        // Save off control state
        ini.SyncDiskToMatchCurrentControls();
      }
      catch (System.Exception except)
      {
        // Errors are shown in a message box instead of aborting, so the user stays in the open
        // dialog.
        if (except.Message.Length > 0)
          MessageBox.Show(except.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // The error state is cleared so that a later GX call does not report this error again.
        CSYS.iClearErrAP();
        DialogResult = DialogResult.None;
      }
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Every value field is read-only with validation off, and each label is tied to its field
    /// through BuddyControl. Sizes and positions come from the resource file, and
    /// RemoveUnusedCoefficients later measures them to resize the form.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DisplayRemovedTrendCoefficients));
      m_panelButtons = new PanelControl();
      m_btnBack = new ButtonControl();
      m_btnCancel = new ButtonControl();
      ini = new INI(components);
      editStringControlCyyy = new EditStringControl();
      editStringControlCxyy = new EditStringControl();
      editStringControlCxxy = new EditStringControl();
      editStringControlCxxx = new EditStringControl();
      editStringControlCyy = new EditStringControl();
      editStringControlCxy = new EditStringControl();
      editStringControlCxx = new EditStringControl();
      editStringControlCy = new EditStringControl();
      editStringControlCx = new EditStringControl();
      editStringControlCo = new EditStringControl();
      editStringControlOriginYo = new EditStringControl();
      editStringControlOriginXo = new EditStringControl();
      editStringControlTrendOrder = new EditStringControl();
      editStringControlFileName = new EditStringControl();
      labelControlCyyy = new LabelControl();
      labelControlCxyy = new LabelControl();
      labelControlCxxy = new LabelControl();
      labelControlCxxx = new LabelControl();
      labelControlCyy = new LabelControl();
      labelControlCxy = new LabelControl();
      labelControlCxx = new LabelControl();
      labelControlCy = new LabelControl();
      labelControlCx = new LabelControl();
      labelControlCo = new LabelControl();
      labelControlOriginYo = new LabelControl();
      labelControlOriginXo = new LabelControl();
      labelControlElementType = new LabelControl();
      labelControlFileName = new LabelControl();
      m_panelButtons.SuspendLayout();
      SuspendLayout();
      // 
      // m_panelButtons
      // 
      resources.ApplyResources(m_panelButtons, "m_panelButtons");
      m_panelButtons.Controls.Add(m_btnBack);
      m_panelButtons.Controls.Add(m_btnCancel);
      m_panelButtons.Name = "m_panelButtons";
      // 
      // m_btnBack
      // 
      resources.ApplyResources(m_btnBack, "m_btnBack");
      m_btnBack.BackColor = System.Drawing.SystemColors.Control;
      m_btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
      m_btnBack.Name = "m_btnBack";
      m_btnBack.RealMaximumSize = new System.Drawing.Size(1000, 23);
      m_btnBack.RealMinimumSize = new System.Drawing.Size(20, 23);
      m_btnBack.UseVisualStyleBackColor = true;
      m_btnBack.Click += new System.EventHandler(this.m_btnOK_Click);
      // 
      // m_btnCancel
      // 
      resources.ApplyResources(m_btnCancel, "m_btnCancel");
      m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
      m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      m_btnCancel.Name = "m_btnCancel";
      m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // ini
      // 
      ini.ContainerControl = this;
      ini.GroupName = "GROUPNAME";
      ini.GSColorParameters = new GSColorParameter[0];
      ini.IntParameters = new IntParameter[0];
      ini.RealParameters = new RealParameter[0];
      ini.StringParameters = new StringParameter[0];
      // 
      // editStringControlCyyy
      // 
      editStringControlCyyy.DefaultValue = "";

      editStringControlCyyy.DoValidation = false;
      editStringControlCyyy.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCyyy, "editStringControlCyyy");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCyyy).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCyyy.Name = "editStringControlCyyy";
      editStringControlCyyy.ReadOnly = true;
      editStringControlCyyy.Required = false;
      editStringControlCyyy.UsePasswordChars = false;
      // 
      // editStringControlCxyy
      // 
      editStringControlCxyy.DefaultValue = "";

      editStringControlCxyy.DoValidation = false;
      editStringControlCxyy.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCxyy, "editStringControlCxyy");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCxyy).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCxyy.Name = "editStringControlCxyy";
      editStringControlCxyy.ReadOnly = true;
      editStringControlCxyy.Required = false;
      editStringControlCxyy.UsePasswordChars = false;
      // 
      // editStringControlCxxy
      // 
      editStringControlCxxy.DefaultValue = "";

      editStringControlCxxy.DoValidation = false;
      editStringControlCxxy.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCxxy, "editStringControlCxxy");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCxxy).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCxxy.Name = "editStringControlCxxy";
      editStringControlCxxy.ReadOnly = true;
      editStringControlCxxy.Required = false;
      editStringControlCxxy.UsePasswordChars = false;
      // 
      // editStringControlCxxx
      // 
      editStringControlCxxx.DefaultValue = "";

      editStringControlCxxx.DoValidation = false;
      editStringControlCxxx.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCxxx, "editStringControlCxxx");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCxxx).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCxxx.Name = "editStringControlCxxx";
      editStringControlCxxx.ReadOnly = true;
      editStringControlCxxx.Required = false;
      editStringControlCxxx.UsePasswordChars = false;
      // 
      // editStringControlCyy
      // 
      editStringControlCyy.DefaultValue = "";

      editStringControlCyy.DoValidation = false;
      editStringControlCyy.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCyy, "editStringControlCyy");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCyy).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCyy.Name = "editStringControlCyy";
      editStringControlCyy.ReadOnly = true;
      editStringControlCyy.Required = false;
      editStringControlCyy.UsePasswordChars = false;
      // 
      // editStringControlCxy
      // 
      editStringControlCxy.DefaultValue = "";

      editStringControlCxy.DoValidation = false;
      editStringControlCxy.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCxy, "editStringControlCxy");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCxy).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCxy.Name = "editStringControlCxy";
      editStringControlCxy.ReadOnly = true;
      editStringControlCxy.Required = false;
      editStringControlCxy.UsePasswordChars = false;
      // 
      // editStringControlCxx
      // 
      editStringControlCxx.DefaultValue = "";

      editStringControlCxx.DoValidation = false;
      editStringControlCxx.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCxx, "editStringControlCxx");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCxx).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCxx.Name = "editStringControlCxx";
      editStringControlCxx.ReadOnly = true;
      editStringControlCxx.Required = false;
      editStringControlCxx.UsePasswordChars = false;
      // 
      // editStringControlCy
      // 
      editStringControlCy.DefaultValue = "";

      editStringControlCy.DoValidation = false;
      editStringControlCy.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCy, "editStringControlCy");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCy).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCy.Name = "editStringControlCy";
      editStringControlCy.ReadOnly = true;
      editStringControlCy.Required = false;
      editStringControlCy.UsePasswordChars = false;
      // 
      // editStringControlCx
      // 
      editStringControlCx.DefaultValue = "";

      editStringControlCx.DoValidation = false;
      editStringControlCx.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCx, "editStringControlCx");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCx).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCx.Name = "editStringControlCx";
      editStringControlCx.ReadOnly = true;
      editStringControlCx.Required = false;
      editStringControlCx.UsePasswordChars = false;
      // 
      // editStringControlCo
      // 
      editStringControlCo.DefaultValue = "";

      editStringControlCo.DoValidation = false;
      editStringControlCo.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlCo, "editStringControlCo");
      ((Ixritra.GX.Controls.BaseControl)editStringControlCo).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlCo.Name = "editStringControlCo";
      editStringControlCo.ReadOnly = true;
      editStringControlCo.Required = false;
      editStringControlCo.UsePasswordChars = false;
      // 
      // editStringControlOriginYo
      // 
      editStringControlOriginYo.DefaultValue = "";

      editStringControlOriginYo.DoValidation = false;
      editStringControlOriginYo.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlOriginYo, "editStringControlOriginYo");
      ((Ixritra.GX.Controls.BaseControl)editStringControlOriginYo).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlOriginYo.Name = "editStringControlOriginYo";
      editStringControlOriginYo.ReadOnly = true;
      editStringControlOriginYo.Required = false;
      editStringControlOriginYo.UsePasswordChars = false;
      // 
      // editStringControlOriginXo
      // 
      editStringControlOriginXo.DefaultValue = "";

      editStringControlOriginXo.DoValidation = false;
      editStringControlOriginXo.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlOriginXo, "editStringControlOriginXo");
      ((Ixritra.GX.Controls.BaseControl)editStringControlOriginXo).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlOriginXo.Name = "editStringControlOriginXo";
      editStringControlOriginXo.ReadOnly = true;
      editStringControlOriginXo.Required = false;
      editStringControlOriginXo.UsePasswordChars = false;
      // 
      // editStringControlTrendOrder
      // 
      editStringControlTrendOrder.DefaultValue = "";

      editStringControlTrendOrder.DoValidation = false;
      editStringControlTrendOrder.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlTrendOrder, "editStringControlTrendOrder");
      ((Ixritra.GX.Controls.BaseControl)editStringControlTrendOrder).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlTrendOrder.Name = "editStringControlTrendOrder";
      editStringControlTrendOrder.ReadOnly = true;
      editStringControlTrendOrder.Required = false;
      editStringControlTrendOrder.UsePasswordChars = false;
      // 
      // editStringControlFileName
      // 
      editStringControlFileName.DefaultValue = "";

      editStringControlFileName.DoValidation = false;
      editStringControlFileName.ErrorProviderBuddy = null;

      resources.ApplyResources(editStringControlFileName, "editStringControlFileName");
      ((Ixritra.GX.Controls.BaseControl)editStringControlFileName).GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      editStringControlFileName.Name = "editStringControlFileName";
      editStringControlFileName.ReadOnly = true;
      editStringControlFileName.Required = false;
      editStringControlFileName.UsePasswordChars = false;
      // 
      // labelControlCyyy
      // 
      labelControlCyyy.BuddyControl = editStringControlCyyy;
      labelControlCyyy.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCyyy, "labelControlCyyy");
      labelControlCyyy.Name = "labelControlCyyy";
      // 
      // labelControlCxyy
      // 
      labelControlCxyy.BuddyControl = editStringControlCxyy;
      labelControlCxyy.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCxyy, "labelControlCxyy");
      labelControlCxyy.Name = "labelControlCxyy";
      // 
      // labelControlCxxy
      // 
      labelControlCxxy.BuddyControl = editStringControlCxxy;
      labelControlCxxy.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCxxy, "labelControlCxxy");
      labelControlCxxy.Name = "labelControlCxxy";
      // 
      // labelControlCxxx
      // 
      labelControlCxxx.BuddyControl = editStringControlCxxx;
      labelControlCxxx.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCxxx, "labelControlCxxx");
      labelControlCxxx.Name = "labelControlCxxx";
      // 
      // labelControlCyy
      // 
      labelControlCyy.BuddyControl = editStringControlCyy;
      labelControlCyy.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCyy, "labelControlCyy");
      labelControlCyy.Name = "labelControlCyy";
      // 
      // labelControlCxy
      // 
      labelControlCxy.BuddyControl = editStringControlCxy;
      labelControlCxy.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCxy, "labelControlCxy");
      labelControlCxy.Name = "labelControlCxy";
      // 
      // labelControlCxx
      // 
      labelControlCxx.BuddyControl = editStringControlCxx;
      labelControlCxx.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCxx, "labelControlCxx");
      labelControlCxx.Name = "labelControlCxx";
      // 
      // labelControlCy
      // 
      labelControlCy.BuddyControl = editStringControlCy;
      labelControlCy.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCy, "labelControlCy");
      labelControlCy.Name = "labelControlCy";
      // 
      // labelControlCx
      // 
      labelControlCx.BuddyControl = editStringControlCx;
      labelControlCx.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCx, "labelControlCx");
      labelControlCx.Name = "labelControlCx";
      // 
      // labelControlCo
      // 
      labelControlCo.BuddyControl = editStringControlCo;
      labelControlCo.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlCo, "labelControlCo");
      labelControlCo.Name = "labelControlCo";
      // 
      // labelControlOriginYo
      // 
      labelControlOriginYo.BuddyControl = editStringControlOriginYo;
      labelControlOriginYo.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlOriginYo, "labelControlOriginYo");
      labelControlOriginYo.Name = "labelControlOriginYo";
      // 
      // labelControlOriginXo
      // 
      labelControlOriginXo.BuddyControl = editStringControlOriginXo;
      labelControlOriginXo.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlOriginXo, "labelControlOriginXo");
      labelControlOriginXo.Name = "labelControlOriginXo";
      // 
      // labelControlElementType
      // 
      labelControlElementType.BuddyControl = editStringControlTrendOrder;
      labelControlElementType.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlElementType, "labelControlElementType");
      labelControlElementType.Name = "labelControlElementType";
      // 
      // labelControlFileName
      // 
      labelControlFileName.BuddyControl = editStringControlFileName;
      labelControlFileName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.SameAnchor;
      resources.ApplyResources(labelControlFileName, "labelControlFileName");
      labelControlFileName.Name = "labelControlFileName";
      // 
      // DisplayRemovedTrendCoefficeints
      // 
      AcceptButton = m_btnBack;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      CancelButton = m_btnCancel;
      Controls.Add(editStringControlCyyy);
      Controls.Add(editStringControlCxyy);
      Controls.Add(editStringControlCxxy);
      Controls.Add(editStringControlCxxx);
      Controls.Add(editStringControlCyy);
      Controls.Add(editStringControlCxy);
      Controls.Add(editStringControlCxx);
      Controls.Add(editStringControlCy);
      Controls.Add(editStringControlCx);
      Controls.Add(editStringControlCo);
      Controls.Add(editStringControlOriginYo);
      Controls.Add(editStringControlOriginXo);
      Controls.Add(editStringControlTrendOrder);
      Controls.Add(editStringControlFileName);
      Controls.Add(labelControlCyyy);
      Controls.Add(labelControlCxyy);
      Controls.Add(labelControlCxxy);
      Controls.Add(labelControlCxxx);
      Controls.Add(labelControlCyy);
      Controls.Add(labelControlCxy);
      Controls.Add(labelControlCxx);
      Controls.Add(labelControlCy);
      Controls.Add(labelControlCx);
      Controls.Add(labelControlCo);
      Controls.Add(labelControlOriginYo);
      Controls.Add(labelControlOriginXo);
      Controls.Add(labelControlElementType);
      Controls.Add(labelControlFileName);
      Controls.Add(m_panelButtons);
      HelpTopicID = "GXHELP.gridstat_gx";
      Name = "DisplayRemovedTrendCoefficients";
      m_panelButtons.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

  }
}
