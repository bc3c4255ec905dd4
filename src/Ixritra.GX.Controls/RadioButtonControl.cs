/*
 * Wraps a WinForms RadioButton in a BaseControl so that the RadioButtonControls sharing one parent
 * act as one integer-valued choice. Each control carries an EnumValue. CurrentValue reads the
 * checked sibling's value, and SetCurrentValue checks the sibling whose value matches. Checking an
 * auto-checking control unchecks its checked siblings and then re-raises CheckedChanged. An
 * optional buddy control on the right is pushed to at least 5 pixels away on size changes when
 * GrowParentToFitEnabled is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
  [ToolboxItem("System.Windows.Forms.Design.AutoSizeToolboxItem,System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
  [Translation("core", "GX/Controls")]
  [Designer("System.Windows.Forms.Design.RadioButtonDesigner, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
  public class RadioButtonControl : BaseControl, IDesignContainerControl, IIntControl, IIniParameterControl, ILeftBuddyDesignator
  {
    [DefaultValue(false)]
    [Browsable(false)]
    public bool GrowParentToFitEnabled { get; set; }

    private Control m_buddy = null;

    [DefaultValue(null)]
    [Category("GX_Parameters")]
    [Browsable(true)]
    [Description("Set the control that this label is for")]
    public Control BuddyControl
    {
      get { return m_buddy; }
      set
      {
        m_buddy = value;
      }
    }

    /// <summary>
    /// The buddy is moved only when it shares this control's parent and overlaps it vertically. Its
    /// left edge is then placed 5 pixels past this control's right edge.
    /// </summary>
    private void OnSizeChanged(object sender, EventArgs e)
    {
      if (ShouldGrowParentAndPositionBuddy())
        if (GetHorizontalDistanceBetween(this, m_buddy) < 5)
          SetHorizontalDistanceBetween(this, m_buddy, 5);
    }

    private bool ShouldGrowParentAndPositionBuddy()
    {
      return GrowParentToFitEnabled && ShouldPositionBuddy();
    }

    /// <summary>
    /// Example: this control at Top 10, Bottom 30 and the buddy at Top 25, Bottom 40 give 30 &gt;
    /// 25 and 10 &lt; 40, so the buddy counts as being on the same row.
    /// </summary>
    private bool ShouldPositionBuddy()
    {
      return m_buddy != null &&
        Parent == m_buddy.Parent &&
        Bottom > m_buddy.Top &&
        Top < m_buddy.Bottom;
    }

    private static int GetHorizontalDistanceBetween(Control leftControl, Control rightControl)
    {
      // Touching or overlapping controls give 0, so an overlap also triggers repositioning.
      return (leftControl.Right >= rightControl.Left) ? 0 : rightControl.Left - leftControl.Right;
    }

    private static void SetHorizontalDistanceBetween(Control leftControl, Control rightControl, int distance)
    {
      rightControl.Left = leftControl.Right + distance;
    }

    public RadioButtonControl()
    {
      // This is the same value CurrentValue returns when no button in the group is checked.
      EnumValue = -2147483647;
      ClearMinimumSize();
      ClearMaximumSize();
      // The inner radioButton only exists after this call, so Text, Checked and AutoCheck must not
      // be used before it.
      InitializeComponent();
      SizeChanged += OnSizeChanged;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [SettingsBindable(true)]
    [DefaultValue("Label Text")]
    [Description("Gets or sets the text displayed next to the radio button.")]
    [Category("GX_Parameters")]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
    [Browsable(true)]
    public override string Text
    {
      get { return radioButton.Text; }
      set { radioButton.Text = value; }
    }

    [DefaultValue(false)]
    [Bindable(true)]
    [SettingsBindable(true)]
    public bool Checked
    {
      get { return radioButton.Checked; }
      set { radioButton.Checked = value; }
    }

    [DefaultValue(true)]
    public bool AutoCheck
    {
      get { return radioButton.AutoCheck; }
      set { radioButton.AutoCheck = value; }
    }

    public Control SnapControl
    {
      get { return radioButton; }
    }

    public event EventHandler CheckedChanged;

    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
      // Each inner RadioButton sits alone inside its own wrapper, so WinForms' automatic grouping
      // never sees its siblings; this loop does the grouping instead. A sibling being unchecked
      // runs this handler with Checked false, so it does not cascade.
      var rb = sender as RadioButton;
      if (rb != null && rb.Checked && rb.AutoCheck && Parent != null && Parent.Controls != null)
        foreach (var c in Parent.Controls)
          if (c is RadioButtonControl)
            if (rb != (c as RadioButtonControl).radioButton && (c as RadioButtonControl).Checked)
              (c as RadioButtonControl).Checked = false;

      // Forwarded with the inner RadioButton as the sender, not this wrapper.
      if (CheckedChanged != null)
        CheckedChanged(sender,e);
    }

    [Category("GX_Parameters")]
    [Description("Gets or sets the enumeration value for the radio button")]
    [Browsable(true)]
    [TypeConverter(typeof(GeoInt32Converter))]
    public int EnumValue { get; set; }

    /// <summary>
    /// Returns the EnumValue of the first checked sibling in Parent.Controls order. Siblings with
    /// AutoCheck off are ignored unless they are this control. A missing parent or no checked
    /// button gives -2147483647.
    /// </summary>
    public int CurrentValue()
    {
      if (Parent != null && Parent.Controls != null)
        foreach (var c in Parent.Controls)
          if (c is RadioButtonControl)
            if ((c as RadioButtonControl) == this || (c as RadioButtonControl).AutoCheck)
              if ((c as RadioButtonControl).Checked)
                return (c as RadioButtonControl).EnumValue;

      return -2147483647;
    }

    public void SetCurrentValue(int newValue)
    {
      if (Parent != null && Parent.Controls != null)
        foreach (var c in Parent.Controls)
          if (c is RadioButtonControl)
            if ((c as RadioButtonControl) == this || (c as RadioButtonControl).AutoCheck)
              if ((c as RadioButtonControl).EnumValue == newValue)
              {
                // Unchecking first makes the following set to true a real change, so
                // CheckedChanged fires even if the button was already checked. If no EnumValue
                // matches newValue, the current selection is left unchanged.
                ResetRadioButtonToFireCheckChangedEvent(c as RadioButtonControl);

                (c as RadioButtonControl).Checked = true;
              }
    }

    private void ResetRadioButtonToFireCheckChangedEvent(RadioButtonControl radioButtonControl)
    {
      if (radioButtonControl.Checked)
        radioButtonControl.Checked = false;
    }

    /// <summary>
    /// Hides Control.Click. It is raised from the inner button's Click with that button as the
    /// sender.
    /// </summary>
    public new event EventHandler Click;

    private void radioButton_Click(object sender, EventArgs e)
    {
      if (Click != null)
        Click(sender, e);
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioButtonControl));
      this.radioButton = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // radioButton
      // 
      resources.ApplyResources(this.radioButton, "radioButton");
      this.radioButton.Name = "radioButton";
      this.radioButton.TabStop = true;
      this.radioButton.UseVisualStyleBackColor = true;
      this.radioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      this.radioButton.Click += new System.EventHandler(radioButton_Click);
      // 
      // RadioButtonControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.radioButton);
      this.Name = "RadioButtonControl";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RadioButton radioButton;

    /// <summary>
    /// Maps the interface's Name onto Control.Name, so both names stay the same.
    /// </summary>
    string IIniParameterControl.Name
    {
      get{ return Name; }
      set {Name = value;}
    }
  }
};
