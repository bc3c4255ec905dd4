/*
 * Maps a pair of mutually exclusive radio buttons, laid out in a two-column table, onto one of two
 * integers, EnumValue1 or EnumValue2. CurrentValue and SetCurrentValue convert between that
 * integer and which button is checked, and DefaultValue passes straight through to them instead of
 * storing anything. ReadOnly disables the unchecked button, and SetCurrentValue repeats that step
 * after it changes the selection. Click and CheckedChanged from the inner buttons are raised again
 * as this control's own events, with CheckedChanged filtered through previousState so that one
 * switch is reported only once.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Dual Choice, Mutually-Exclusive radio button GX control with optional read-only mode.
    /// </summary>
    [Designer("System.Windows.Forms.Design.RadioButtonDesigner, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [ToolboxItem("System.Windows.Forms.Design.AutoSizeToolboxItem,System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [Translation("core", "GX/Controls")]
    public class DualChoiceRadioControl : BaseControl, IDesignContainerControl, IIntControl, IIniParameterControl
    {
        #region Properties

        /// <summary>
        /// Gets or sets the numeric value associated with Radio Button 1. 
        /// </summary>
        [DefaultValue(0)]
        [Browsable(true)]
        [Category("GX_Parameters")]
        [Description("Gets or sets the numeric value associated with Radio Button 1.")]
        [TypeConverter(typeof(GeoInt32Converter))]
        public int EnumValue1 { get; set; }

        /// <summary>
        /// Gets or sets the numeric value associated with Radio Button 2.  
        /// </summary>
        [Browsable(true)]
        [DefaultValue(1)]
        [Category("GX_Parameters")]
        [Description("Gets or sets the numeric value associated with Radio Button 1.")]
        [TypeConverter(typeof(GeoInt32Converter))]
        public int EnumValue2 { get; set; }
      
        /// <summary>
        /// Gets or sets the default value of this control.  
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        [Category("GX_Parameters")]
        [Description("Gets or sets the default value of this control.")]
        [TypeConverter(typeof(GeoInt32Converter))]
        public int DefaultValue
        {
            // Nothing is stored here: reading DefaultValue returns whatever value the current
            // selection gives.
            get
            {
                return CurrentValue();
            }
            set
            {
                // A value matching neither EnumValue1 nor EnumValue2 leaves the selection as it
                // was.
                SetCurrentValue(value);
            }
        }

        /// <summary>
        /// Make the columns of same width for better alignment with other controls. 
        /// </summary>
        [Browsable(true)]
        [Category("Layout")]
        [Description("Make the columns of same width for better alignment with other controls.")]
        public bool EqualColumnWidths
        {
            // Derived from AutoSize rather than stored, so changing AutoSize elsewhere also flips
            // this property.
            get { return !AutoSize; }
            set 
            {
                AutoSize = !value;
                // Indexes 0 and 1 rely on InitializeComponent having added exactly two column
                // styles. True gives two 50 percent columns; false goes back to the default style,
                // which sizes each column to fit its content.
                tableLayoutPanel1.ColumnStyles[0] = value ?  new ColumnStyle(SizeType.Percent, 50) : new ColumnStyle();
                tableLayoutPanel1.ColumnStyles[1] = value ? new ColumnStyle(SizeType.Percent, 50) : new ColumnStyle();
            }
        }

        /// <summary>
        /// Gets or sets the text next to Radio Button 1.  
        /// </summary>
        [Browsable(true)]
        [Localizable(true)]
        [Category("GX_Parameters")]
        [Description("Gets or sets the text next to Radio Button 1.")]
        public string Text1
        {
            get { return radioButton1.Text; }
            set { radioButton1.Text = value; }
        }

        /// <summary>
        /// Gets or sets the text next to Radio Button 2.  
        /// </summary>
        [Browsable(true)]
        [Localizable(true)]
        [Category("GX_Parameters")]
        [Description("Gets or sets the text next to Radio Button 2.")]
        public string Text2
        {
            get { return radioButton2.Text; }
            set { radioButton2.Text = value; }
        }

        private bool bReadOnly;
        /// <summary>
        /// Gets or sets the read-only status of this control; when set, the unchecked option is disabled to prevent changing.
        /// </summary>
        [Description("Gets or sets the read-only status of this control; when set, the unchecked option is disabled to prevent changing.")]
        public bool ReadOnly
        {
            get { return bReadOnly; }
            set
            {
                bReadOnly = value;
                // Only the unchecked button is disabled. The checked one stays enabled and drawn
                // normally, but the user cannot switch away from it. Clearing ReadOnly re-enables
                // both buttons.
                if (bReadOnly)
                    if (radioButton1.Checked)
                        radioButton2.Enabled = false;
                    else
                        radioButton1.Enabled = false;
                else
                {
                    radioButton1.Enabled = true;
                    radioButton2.Enabled = true;
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Constructor for DualChoiceRadioControl UI control.
        /// </summary>
        public DualChoiceRadioControl()
        {
            // Must run first, because every later line touches the radio buttons or the layout
            // panel that it creates.
            this.InitializeComponent();

            CTRHelper.DisableCTRIfNecessary(radioButton1);
            CTRHelper.DisableCTRIfNecessary(radioButton2);
            this.ClearMinimumSize();
            this.ClearMaximumSize();

            Margin = new Padding(0);
           
            // The enum values are set before DefaultValue, so DefaultValue = 0 matches EnumValue1
            // and checks radioButton1.
            EnumValue1 = 0;
            EnumValue2 = 1;
            DefaultValue = 0;
        }

        /// <summary>
        /// Determines whether the specified values is Valid.
        /// </summary>
        internal override bool bIsValid(ref string strError)
        {
            strError = "";
            // A value equal to int.MinValue + 1 in either property fails with the "not defined"
            // message before any other check runs.
            if (EnumValue1 == int.MinValue + 1 || EnumValue2 == int.MinValue + 1)
            {
                strError = _("The EnumValue1 and EnumValue2 properties for this control was not defined.");
                return false;
            }

            // With equal values, CurrentValue returns the same number for either button. For
            // example, with both set to 5, reading the value cannot tell which option is chosen.
            if (EnumValue1 == EnumValue2)
            {
                strError = _("The EnumValue1 and EnumValue2 properties for this control should not be equal.");
                return false;
            }

            // The base checks run only after both of this control's own checks have passed.
            return base.bIsValid(ref strError);
        }

        #region IIntControl

        /// <summary>
        /// Get current value
        /// </summary>
        /// <returns></returns>
        public int CurrentValue()
        {
            // radioButton2 is never tested. Any state in which radioButton1 is not checked returns
            // EnumValue2.
            if (this.radioButton1.Checked)
            {
                return (this.EnumValue1);
            }

            return (this.EnumValue2);
        }

        /// <summary>
        /// Set current value
        /// </summary>
        /// <param name="newValue"></param>
        public void SetCurrentValue(int newValue)
        {
            // EnumValue1 is compared first, so if the two values are equal, radioButton1 wins.
            // Setting Checked from code works even on a disabled button.
            if (newValue == EnumValue1)
            {
                this.radioButton1.Checked = true;
            }

            else if (newValue == EnumValue2)
            {
                this.radioButton2.Checked = true;
            }

            //Deactivate if Read Only
            if (bReadOnly)
                if (radioButton1.Checked)
                    radioButton2.Enabled = false;
                else
                    radioButton1.Enabled = false;
        }

        #endregion

        #region Public EventHandlers

        /// <summary>
        /// CheckedChanged (DataChanged) only when checked state changed
        /// </summary>
        public new event EventHandler CheckedChanged;

        /// <summary>
        /// Click
        /// </summary>
        public new event EventHandler Click;

        /// <summary>
        /// radioButton1 Click
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            // Raised with this control as sender, so subscribers see the composite control rather
            // than the inner button.
            if (Click != null)
                Click(this, e);
        }

        /// <summary>
        /// radioButton2 Click
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            // Same forwarding as for radioButton1, so a click on either option raises the one
            // Click event.
            if (Click != null)
                Click(this, e);
        }

        /// <summary>
        /// Holds -1 until the first check, so the first call to HasCheckedStateChanged always
        /// reports a change.
        /// </summary>
        private int previousState = -1;
        
        /// <summary>
        /// Checked state has changed
        /// </summary>
        /// <returns></returns>
        private bool HasCheckedStateChanged()
        {
            // Encodes the state as 0 when radioButton1 is checked and 1 otherwise, compares it
            // with the previous state, then stores it.
            var isChanged = (int) ((this.radioButton1.Checked) ? 0 : 1) != this.previousState;
            this.previousState = (this.radioButton1.Checked) ? 0 : 1;
            return isChanged;
        }

        /// <summary>
        ///  radioButton2 CheckedChanged
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Switching options raises CheckedChanged on both buttons. The first handler to run
            // records the new state, and the second sees no difference, so subscribers get a
            // single event. Because of short-circuiting, previousState is not updated while there
            // are no subscribers.
            if (CheckedChanged != null && HasCheckedStateChanged())
                CheckedChanged(this, e);
        }

        /// <summary>
        /// radioButton1 CheckedChanged
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Shares previousState with the radioButton2 handler, so the order in which the two
            // handlers fire does not matter.
            if (CheckedChanged != null && HasCheckedStateChanged())
                CheckedChanged(this, e);
        }

        #endregion Public EventHandlers

        #region IDesignContainerControl

        /// <summary>
        /// Part of IDesignContainerControl. It returns the first inner radio button rather than the
        /// container itself.
        /// </summary>
        public Control SnapControl
        {
            get
            {
                return radioButton1;
            }
        }
        #endregion IDesignContainerControl

        #region Component Designer generated code

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radioButton1.Checked is set before its CheckedChanged handler is attached, so this
        /// initial selection raises no event.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.radioButton1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton2, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(134, 21);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(3, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(61, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "123456";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.Click += new EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(70, 3);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(61, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "678910";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton2.Click += new EventHandler(this.radioButton2_Click);
            // 
            // DualChoiceRadioControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new Size(0, 0);
            this.Name = "DualChoiceRadioControl";
            this.RealMinimumSize = new Size(0, 0);
            this.Size = new Size(134, 21);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region IIniParameterControl

        /// <summary>
        /// Explicit interface member that reads and writes Control.Name, so renaming through the
        /// interface renames the control itself.
        /// </summary>
        string IIniParameterControl.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        #endregion IIniParameterControl
    }
}
