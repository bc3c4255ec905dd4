using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// CheckBox Control for GX dialogs
    /// </summary>
	[
	System.ComponentModel.Designer(typeof(DesignContainerControlDesigner)),
    System.Drawing.ToolboxBitmap(typeof(CheckBoxControl),"CheckBoxControl.bmp"),
    System.ComponentModel.ToolboxItem("System.Windows.Forms.Design.AutoSizeToolboxItem,System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
    TranslationAttribute("core", "GX/Controls")
    ]	
	public class CheckBoxControl : BaseControl, IDesignContainerControl, IIntControl, IIniParameterControl
	{
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.CheckBox m_checkBox;

        /// <summary>
        /// Initializes a new instance of the CheckBoxControl class
        /// </summary>
        public CheckBoxControl()
        {
            ClearMinimumSize();
            ClearMaximumSize();
            // This runs before InitializeComponent, which applies the resource layout to this
            // control.
            InitializeComponent();

            // This must follow InitializeComponent, because m_checkBox is created there.
            CTRHelper.DisableCTRIfNecessary(m_checkBox);
        }

        /// <summary>
        /// Gets or sets the text displayed next to the checkbox.
        /// </summary>
        [
        Description("Gets or sets the text displayed next to the checkbox."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        DefaultValue("Label Text"),
        Browsable(true),
        SettingsBindable(true),
        Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor)),
        Category("GX_Parameters")
        ]
        public override string Text
        {
            // The text lives on the inner checkbox. The wrapper's own Text is not used.
            get {return this.m_checkBox.Text;}
            set {this.m_checkBox.Text = value;}
        }

        /// <summary>
        /// Gets or sets a value indicating whether the CheckBox will allow three check states rather than two.
        /// </summary>
        [
        DefaultValue(false),
        Browsable(true),
        Category("GX_Parameters"),
        Description("Sets the default check state.")
        ]
        public bool ThreeState
        {
            get {return m_checkBox.ThreeState;}
            set {m_checkBox.ThreeState = value;}
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control is checked.
        /// </summary>
        [
        SettingsBindable(true),
        Bindable(true),
        DefaultValue(false)
        ]
        public bool Checked
        {
            get {return m_checkBox.Checked;}
            // Setting this raises CheckedChanged and CheckStateChanged through the forwarded
            // handlers, including when the change comes from SetCurrentValue.
            set {m_checkBox.Checked = value;}
        }

        /// <summary>
        /// Gets or sets the state of the CheckBox.
        /// </summary>
        [
        Bindable(true),
        DefaultValue(CheckState.Unchecked),
        Browsable(true),
        Category("GX_Parameters"),
        Description("Sets the default check state.")
        ]
        public CheckState CheckState
        {
            get {return m_checkBox.CheckState;}
            set {m_checkBox.CheckState = value;}
        }

		/// <summary>
		/// Event that is raised when the check state of the control changes.
		/// </summary>
		public event System.EventHandler CheckStateChanged;

		/// <summary>
		/// The sender passed on is the inner CheckBox, not this control.
		/// </summary>
		private void OnCheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if(CheckStateChanged != null)
				CheckStateChanged(sender, e);
		}

		/// <summary>
		/// Event that is raised when the checked state of the control changes.
		/// </summary>
		public event System.EventHandler CheckedChanged;

		private void OnCheckedChanged(System.Object sender, System.EventArgs e)
		{
			if(CheckedChanged != null)
				CheckedChanged(sender, e);
		}

		/// <summary>
		/// Checked is true for both Checked and Indeterminate, so an indeterminate box yields 1.
		/// </summary>
		public int CurrentValue()
		{
			if (this.Checked)
				return 1;
			return 0;
		}

		/// <summary>
		/// Any non-zero value checks the box. Writing -1 or 5 reads back as 1.
		/// </summary>
		public void SetCurrentValue(int newValue)
		{
			if (0 == newValue)
                this.Checked = false;
			else
				this.Checked = true;
		}

		/// <summary>
		/// Retrieves the Control that is to be snapped
		/// </summary>
		public Control SnapControl
		{
			get
			{
				return this.m_checkBox;
			}
		}

		/// <summary>
		/// raised when the control is clicked
		/// </summary>
		public event System.EventHandler Click;

		/// <summary>
		/// Handlers attached through this type receive clicks on the inner checkbox, with the
		/// checkbox as sender.
		/// </summary>
		private void OnClick(object sender, System.EventArgs e)
		{
			if (Click != null)
                Click(sender, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckBoxControl));
            this.m_checkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_checkBox
            // 
            resources.ApplyResources(this.m_checkBox, "m_checkBox");
            this.m_checkBox.Name = "m_checkBox";
            this.m_checkBox.UseVisualStyleBackColor = true;
            this.m_checkBox.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            this.m_checkBox.CheckStateChanged += new System.EventHandler(this.m_checkBox_CheckStateChanged);
            this.m_checkBox.Click += new System.EventHandler(this.m_checkBox_Click);
            // 
            // CheckBoxControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_checkBox);
            this.Name = "CheckBoxControl";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#region IIniParameterControl Members
		/// <summary>
		/// This maps the interface name straight onto Control.Name.
		/// </summary>
		string IIniParameterControl.Name
		{
			get
			{
				return Name;
			}
			set
			{
				Name = value;
			}
		}
		#endregion

		private void m_checkBox_CheckStateChanged(object sender, EventArgs e)
		{
			OnCheckStateChanged(sender, e);
		}

		private void m_checkBox_CheckedChanged(object sender, EventArgs e)
		{
		    OnCheckedChanged(sender, e);
		}

		private void m_checkBox_Click(object sender, EventArgs e)
		{
		    OnClick(sender, e);
		}
	}
}
