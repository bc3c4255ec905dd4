/*
 * Lets the user pick a positive sensitivity, either from three preset radio buttons or by typing a
 * value into an edit box that a fourth button enables. Setting Range rebuilds the presets from the
 * range width and selects the middle one. The Sensitivity setter and the control handlers share
 * m_bInternal, so that changes the code makes to the edit box and buttons are not fed back in.
 * Picking a preset or pressing Enter closes the parent PopupControl.Popup.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Ixritra.GX.Controls.Helpers.Sanity;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
  [Translation("core", "GX/Controls")]
  internal class RangeControlSensitivity : Ixritra.GX.Controls.Helpers.TranslateDialogUserControl
  {
    #region Locals
    /// <summary>
    /// Set while the code itself is updating the value or the child controls, so the handlers those
    /// updates fire return at once.
    /// </summary>
    bool m_bInternal;
    /// <summary>
    /// -1e+32 serves as the "no value" marker here and in the edit box; the setter treats it as
    /// disabled.
    /// </summary>
    double m_dSensitivity = -1e+32;
    Range<double> m_Range;
    /// <summary>
    /// Maps each preset button to its value; the specific-value button is not a key here.
    /// </summary>
    Dictionary<RadioButton, double> m_rbtns = new Dictionary<RadioButton, double>();
    #endregion

    #region Controls
    private System.ComponentModel.IContainer components;
    private RadioButton c_rbtSpecific;
    private RadioButton c_rbtnDefault;
    private RadioButton c_rbtnMagPlus;
    private RadioButton c_rbtnMagNeg;
    private EditRealControl c_edit;
    private ErrorProvider c_errorProvider;
    private Label label1;
    #endregion

    #region Constructors
    public RangeControlSensitivity()
    {
      this.InitializeComponent();
      this.StartGrowFormDuringTranslation();
      this.TranslateControls();
      this.EndGrowFormDuringTranslation();

      // Starting presets, used until Range replaces them.
      m_rbtns.Add(this.c_rbtnMagNeg, 0.01);
      m_rbtns.Add(this.c_rbtnDefault, 0.1);
      m_rbtns.Add(this.c_rbtnMagPlus, 1.0);

    }
    #endregion

    #region Properties

    /// <summary>
    /// Always stores the value, but syncs the controls only when m_bInternal is clear. A zero,
    /// negative or marker value disables the whole control. A preset value clears and disables the
    /// edit box and checks that preset. Any other value enables the edit box and checks the
    /// specific button.
    /// </summary>
    public double Sensitivity
    {
      get { return m_dSensitivity; }
      set
      {
        m_dSensitivity = value;
        if (!m_bInternal)
        {
          m_bInternal = true;
          this.c_edit.SetValue(m_dSensitivity);
          if (m_dSensitivity == -1e+32 || m_dSensitivity <= 0)
          {
            this.Enabled = false;
          }
          else
          {
            this.Enabled = true;
            if (m_rbtns.ContainsValue(m_dSensitivity))
            {
              this.c_edit.Enabled = false;
              this.c_edit.SetValue(-1e+32);
              foreach (RadioButton rbtn in m_rbtns.Keys)
              {
                if (m_rbtns[rbtn] == value) //means our value is specified here
                {
                  rbtn.Checked = true;
                  break;
                }
              }
            }
            else
            {
              this.c_edit.Enabled = true;
              this.c_rbtSpecific.Checked = true;
            }
          }
          m_bInternal = false;
        }
      }
    }

    public Range<double> Range
    {
      set
      {
        m_Range = value;
        double dWidth = m_Range.UpperBound - m_Range.LowerBound;
        this.c_edit.SetValue(-1e+32);
        int iDefaultPower;
        // Finds the first p, from 4 down to -28, with width / 10^p > 100, and sets the presets to
        // 10^(p-1), 10^p and 10^(p+1). For a width of 50 this gives p = -1 (50 / 0.1 = 500), so
        // the presets are 0.01, 0.1 and 1. For a zero or negative width no p qualifies: the loop
        // ends at -29 and the presets keep their old values.
        for (iDefaultPower = 4; iDefaultPower >= -28 ; iDefaultPower--)
        {
          double dTemp;
          if ((dTemp = dWidth / Math.Pow(10, iDefaultPower)) > 100)
          {
            m_rbtns[this.c_rbtnMagNeg] = Math.Pow(10, iDefaultPower - 1);
            this.c_rbtnMagNeg.Text = m_rbtns[this.c_rbtnMagNeg].ToString();
            m_rbtns[this.c_rbtnDefault] = Math.Pow(10, iDefaultPower);
            this.c_rbtnDefault.Text = m_rbtns[this.c_rbtnDefault].ToString();
            m_rbtns[this.c_rbtnMagPlus] = Math.Pow(10, iDefaultPower + 1);
            this.c_rbtnMagPlus.Text = m_rbtns[this.c_rbtnMagPlus].ToString();
            break;
          }
        }
        // The value goes through the setter with m_bInternal clear, so the controls are re-synced
        // as well.
        this.Sensitivity = Math.Pow(10, iDefaultPower);
      }
    }

    #endregion

    #region Form Events

    private void c_edit_EnterKeyPressed(object sender, EventArgs e)
    {
      this.SetSpecificSensitivity();
      if (this.Parent is PopupControl.Popup)
      {
        (this.Parent as PopupControl.Popup).Close();
      }
    }
    private void c_edit_TextChanged(object sender, EventArgs e)
    {
      this.SetSpecificSensitivity();
    }

    /// <summary>
    /// Applies only a positive, non-marker value. m_bInternal is set first, so the setter stores
    /// the value without touching the controls.
    /// </summary>
    private void SetSpecificSensitivity()
    {
      if (!m_bInternal)
      {
        m_bInternal = true;
        if (this.c_edit.dGetValue() > 0 && this.c_edit.dGetValue() != -1e+32)
        {
          this.Sensitivity = this.c_edit.dGetValue();
        }
        m_bInternal = false;
      }
    }

    /// <summary>
    /// CheckedChanged also fires on the button losing its check, so only the newly checked one
    /// acts. The specific button enables the edit box and applies a valid typed value. A preset
    /// sets Sensitivity and closes the popup.
    /// </summary>
    private void c_rbtn_CheckedChanged(object sender, EventArgs e)
    {
      if (!m_bInternal)
      {
        if (sender is RadioButton)
        {
          RadioButton r = (RadioButton)sender;
          if (r.Checked)
          {
            if (r == this.c_rbtSpecific)
            {
              this.c_edit.Enabled = true;
              if (this.c_edit.dGetValue() != -1e+32 &&
                  this.c_edit.dGetValue() > 0)
              {
                this.Sensitivity = this.c_edit.dGetValue();
              }
            }
            else
            {
              if (m_rbtns.ContainsKey(r))
              {
                this.Sensitivity = m_rbtns[r];
                this.c_edit.Enabled = false;
                if (this.Parent is PopupControl.Popup)
                {
                  (this.Parent as PopupControl.Popup).Close();
                }
              }
            }
          }
        }
      }
    }
    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeControlSensitivity));
      this.c_edit = new EditRealControl();
      this.c_rbtSpecific = new RadioButton();
      this.c_rbtnDefault = new RadioButton();
      this.c_rbtnMagPlus = new RadioButton();
      this.c_rbtnMagNeg = new RadioButton();
      this.c_errorProvider = new ErrorProvider(this.components);
      this.label1 = new Label();
      ((System.ComponentModel.ISupportInitialize)(this.c_errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // c_edit
      // 
      resources.ApplyResources(this.c_edit, "c_edit");
      this.c_edit.ErrorProviderBuddy = null;
      this.c_edit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.MoveAndGrow;
      this.c_edit.MaximumLength = 32767;
      this.c_edit.Name = "c_edit";
      this.c_edit.Required = false;
      this.c_edit.TextChanged += new EventHandler(this.c_edit_TextChanged);
      this.c_edit.EnterKeyPressed += new EventHandler(this.c_edit_EnterKeyPressed);
      // 
      // c_rbtSpecific
      // 
      resources.ApplyResources(this.c_rbtSpecific, "c_rbtSpecific");
      this.c_rbtSpecific.Name = "c_rbtSpecific";
      this.c_rbtSpecific.UseVisualStyleBackColor = true;
      this.c_rbtSpecific.CheckedChanged += new EventHandler(this.c_rbtn_CheckedChanged);
      // 
      // c_rbtnDefault
      // 
      resources.ApplyResources(this.c_rbtnDefault, "c_rbtnDefault");
      this.c_rbtnDefault.Name = "c_rbtnDefault";
      this.c_rbtnDefault.UseVisualStyleBackColor = true;
      this.c_rbtnDefault.CheckedChanged += new EventHandler(this.c_rbtn_CheckedChanged);
      // 
      // c_rbtnMagPlus
      // 
      resources.ApplyResources(this.c_rbtnMagPlus, "c_rbtnMagPlus");
      this.c_rbtnMagPlus.Name = "c_rbtnMagPlus";
      this.c_rbtnMagPlus.UseVisualStyleBackColor = true;
      this.c_rbtnMagPlus.CheckedChanged += new EventHandler(this.c_rbtn_CheckedChanged);
      // 
      // c_rbtnMagNeg
      // 
      resources.ApplyResources(this.c_rbtnMagNeg, "c_rbtnMagNeg");
      this.c_rbtnMagNeg.Name = "c_rbtnMagNeg";
      this.c_rbtnMagNeg.UseVisualStyleBackColor = true;
      this.c_rbtnMagNeg.CheckedChanged += new EventHandler(this.c_rbtn_CheckedChanged);
      // 
      // c_errorProvider
      // 
      this.c_errorProvider.ContainerControl = this;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // RangeControlSensitivity
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.c_edit);
      this.Controls.Add(this.c_rbtSpecific);
      this.Controls.Add(this.c_rbtnDefault);
      this.Controls.Add(this.c_rbtnMagNeg);
      this.Controls.Add(this.c_rbtnMagPlus);
      resources.ApplyResources(this, "$this");
      this.MinimumSize = new System.Drawing.Size(165, 0);
      this.Name = "RangeControlSensitivity";
      ((System.ComponentModel.ISupportInitialize)(this.c_errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
