/*
 * Modal prompt that shows a caller-supplied message and asks whether exported features should be
 * displayed in 3D, in ArcScene, or both. The caller sets Message, shows the form, then reads
 * Display3D and DisplayArcScene. OK closes with DialogResult.Yes and Cancel with
 * DialogResult.Cancel. OK stays disabled until at least one option is ticked, and both checkbox
 * handlers keep it in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls;
using ESRI.ArcGIS;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DrillHole
{
  /// <summary>
  /// Prompt for exporting trace features
  /// </summary>
  [TranslationAttribute("drillhole", "GX")]
  public class TfAExport3DFeaturesPrompt : BaseForm
  {
    #region Fields

    private System.ComponentModel.IContainer components;
    private Ixritra.GX.Controls.PanelControl m_panelButtons;
    private Ixritra.GX.Controls.ButtonControl m_btnOK;
    private Ixritra.GX.Controls.ButtonControl m_btnCancel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox checkBox3D;
    private System.Windows.Forms.CheckBox checkBoxArcScene;
    private System.Windows.Forms.Label labelMsg;
    private System.Windows.Forms.PictureBox pictureBox;

    #endregion

    #region Constructor

    /// <summary>
    /// Prompt for exporting trace features
    /// </summary>
    public TfAExport3DFeaturesPrompt()
    {
      InitializeComponent();
      // Any Translation of a ixritra form must be done before InitializeForm - otherwise loaded settings will not be visible on some control.
      InitializeForm();
      // Neither box starts ticked, so OK starts disabled to match the rule the checkbox handlers
      // apply.
      this.m_btnOK.Enabled = false;
      this.pictureBox.Image = SystemIcons.Information.ToBitmap();
      // Without an ArcScene licence this box cannot be ticked, so only the 3D option can enable
      // OK.
      checkBoxArcScene.Enabled = ESRILicTester.ArcSceneAvailable;
    }

    #endregion

    #region Dispose() override

    /// <summary>
    /// Dispose of items
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // components is only set when the designer adds container-managed parts, so it may be null
      // here.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion

    #region InitializeForm() override

    /// <summary>
    /// InitializeForm
    /// </summary>
    protected override void InitializeForm()
    {
      // Translation runs inside the grow bracket so controls can widen to fit longer translated
      // text before the base class loads settings.
      this.StartGrowFormDuringTranslation();
      this.TranslateControls();         // handle all strings marked for translation
      base.InitializeForm();
      this.EndGrowFormDuringTranslation();
    }

    #endregion

    #region -- U S E R   P R O P E R T I E S ---------------------------------------------------------------------------------


    /// <summary>
    ///	Set the prompt message
    /// </summary>
    public string Message
    {
      set
      {
        // Write-only; the text is only shown, never read back by this form.
        labelMsg.Text = value;
      }
    }

    /// <summary>
    ///	Get display ArcScene status
    /// </summary>
    public bool DisplayArcScene
    {
      get
      {
        // Always false when ArcScene is unlicensed, because the box was disabled in the
        // constructor.
        return this.checkBoxArcScene.Checked;
      }
    }


    /// <summary>
    ///	Get display 3D status
    /// </summary>
    public bool Display3D
    {
      get
      {
        return this.checkBox3D.Checked;
      }
    }
    #endregion

    #region -- E V E N T   H A N D L E R S-------------------------------------------------------------------------------

    /// <summary>
    ///	ArcScene option changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void checkBoxArcScene_CheckedChanged(object sender, EventArgs e)
    {
      // For example, unticking ArcScene while 3D is still ticked leaves OK enabled; unticking both
      // disables it.
      this.m_btnOK.Enabled = checkBoxArcScene.Checked || checkBox3D.Checked;
    }

    /// <summary>
    ///	3D option changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void checkBox3D_CheckedChanged(object sender, EventArgs e)
    {
      // Same rule as the ArcScene handler, so the order in which the boxes are toggled does not
      // matter.
      this.m_btnOK.Enabled = checkBoxArcScene.Checked || checkBox3D.Checked;
    }

    #endregion

    #region InitializeComponent()

    /// <summary>
    ///	InitializeComponent
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfAExport3DFeaturesPrompt));
      this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
      this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
      this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
      this.label2 = new System.Windows.Forms.Label();
      this.checkBox3D = new System.Windows.Forms.CheckBox();
      this.checkBoxArcScene = new System.Windows.Forms.CheckBox();
      this.labelMsg = new System.Windows.Forms.Label();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.m_panelButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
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
      this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnOK.UseVisualStyleBackColor = true;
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
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // checkBox3D
      // 
      resources.ApplyResources(this.checkBox3D, "checkBox3D");
      this.checkBox3D.Name = "checkBox3D";
      this.checkBox3D.UseVisualStyleBackColor = true;
      this.checkBox3D.CheckedChanged += new System.EventHandler(this.checkBox3D_CheckedChanged);
      // 
      // checkBoxArcScene
      // 
      resources.ApplyResources(this.checkBoxArcScene, "checkBoxArcScene");
      this.checkBoxArcScene.Name = "checkBoxArcScene";
      this.checkBoxArcScene.UseVisualStyleBackColor = true;
      this.checkBoxArcScene.CheckedChanged += new System.EventHandler(this.checkBoxArcScene_CheckedChanged);
      // 
      // labelMsg
      // 
      resources.ApplyResources(this.labelMsg, "labelMsg");
      this.labelMsg.Name = "labelMsg";
      // 
      // pictureBox
      // 
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // TfAExport3DFeaturesPrompt
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.label2);
      this.Controls.Add(this.checkBox3D);
      this.Controls.Add(this.checkBoxArcScene);
      this.Controls.Add(this.labelMsg);
      this.Controls.Add(this.pictureBox);
      this.Controls.Add(this.m_panelButtons);
      this.HelpButton = false;
      this.HelpTopicID = "geogxnet.tfaexp3dfeat_gx";
      this.Name = "TfAExport3DFeaturesPrompt";
      this.m_panelButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
