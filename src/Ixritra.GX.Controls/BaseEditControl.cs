using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Base textbox control with a label to display units
    /// </summary>
    [TranslationAttribute("core", "GX/Controls"), ToolboxItem(false)]
    public class BaseEditControl : BaseControl, IRequiredControl, IDesignContainerControl
    {
        /// <summary>
        /// Event raised when Required changes
        /// </summary>
        public event EventHandler RequiredChanged;
        /// <summary>
        /// Event raised when the bitmap button is clicked (if present)
        /// </summary>
        public event EventHandler BtnClick;
        /// <summary>
        /// Event raised on textbox leave (if necessary)
        /// </summary>
        public event EventHandler TextBoxLeave;

        /// <summary></summary>
        protected TextBox m_tbText;
        /// <summary></summary>
        protected System.Windows.Forms.Label m_lblUnits;
        /// <summary></summary>
        protected Panel m_panel;
        /// <summary></summary>
        protected bool m_bRequired = true;
        /// <summary></summary>
        protected ButtonControl m_btnBitmap;
        /// <summary></summary>
        protected bool m_bMinIncl = true;
        /// <summary></summary>
        protected bool m_bMaxIncl = true;
        /// <summary>
        /// The flag is stored because Visible on the button reads false whenever a parent is
        /// hidden, so it cannot report the setting.
        /// </summary>
        private bool bitmapButton;

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseEditControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Units and BitmapButton run after InitializeComponent because their setters resize
            // and dock the child controls. With "" the units label is hidden and the panel fills
            // the control. With false the button is hidden and the text box fills the panel.
            CTRHelper.DisableCTRIfNecessary(m_lblUnits);
            Units = "";
            BitmapButton = false;
            m_tbText.TextChanged += new EventHandler(OnTextChanged);
            m_tbText.Leave += new EventHandler(OnTextBoxLeave);
            m_btnBitmap.Click += new EventHandler(OnBtnClick);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are in Controls, so base disposal also disposes the text box, button,
            // label and panel.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseEditControl));
            this.m_tbText = new System.Windows.Forms.TextBox();
            this.m_btnBitmap = new Ixritra.GX.Controls.ButtonControl();
            this.m_lblUnits = new System.Windows.Forms.Label();
            this.m_panel = new System.Windows.Forms.Panel();
            this.m_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tbText
            // 
            resources.ApplyResources(this.m_tbText, "m_tbText");
            this.m_tbText.Name = "m_tbText";
            this.m_tbText.KeyPress += new KeyPressEventHandler(m_tbText_KeyPress);
            this.m_tbText.PreviewKeyDown += new PreviewKeyDownEventHandler(m_tbText_PreviewKeyDown);
            // 
            // m_btnBitmap
            // 
            resources.ApplyResources(this.m_btnBitmap, "m_btnBitmap");
            this.m_btnBitmap.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnBitmap.Name = "m_btnBitmap";
            this.m_btnBitmap.RealMaximumSize = new System.Drawing.Size(1000, 21);
            this.m_btnBitmap.RealMinimumSize = new System.Drawing.Size(21, 21);
            this.m_btnBitmap.UseVisualStyleBackColor = true;
            // 
            // m_lblUnits
            // 
            resources.ApplyResources(this.m_lblUnits, "m_lblUnits");
            this.m_lblUnits.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_lblUnits.Name = "m_lblUnits";
            // 
            // m_panel
            // 
            this.m_panel.Controls.Add(this.m_btnBitmap);
            this.m_panel.Controls.Add(this.m_tbText);
            resources.ApplyResources(this.m_panel, "m_panel");
            this.m_panel.Name = "m_panel";
            // 
            // BaseEditControl
            // 
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.m_lblUnits);
            resources.ApplyResources(this, "$this");
            this.Name = "BaseEditControl";
            this.m_panel.ResumeLayout(false);
            this.m_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Show of hide a bitmap button
        /// </summary>
        [Browsable(true), Category("GX_Parameters"),
        Description("Enable or disable a bitmap button"), TypeConverter(typeof(System.Boolean)), DefaultValue(false)]
        public bool BitmapButton
        {
            get { return this.bitmapButton; }
            set
            {
                this.bitmapButton = value;
                m_btnBitmap.Visible = value;
                if (value)
                {
                    // Dock is cleared first so the anchors and the explicit width below take
                    // effect.
                    m_tbText.Dock = System.Windows.Forms.DockStyle.None;
                    m_tbText.Anchor = System.Windows.Forms.AnchorStyles.Top |
                                        System.Windows.Forms.AnchorStyles.Bottom |
                                        System.Windows.Forms.AnchorStyles.Left |
                                        System.Windows.Forms.AnchorStyles.Right;
                    // This leaves room for the button plus a 4-pixel gap. For example, a panel 200
                    // wide with a 21-wide button gives a text box 175 wide, and the anchors keep
                    // that gap on resize.
                    m_tbText.Size = new Size(m_panel.Size.Width - m_btnBitmap.Size.Width - 4, m_tbText.Height);
                }
                else
                {
                    m_tbText.Dock = System.Windows.Forms.DockStyle.Fill;
                    m_tbText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
                }
            }
        }

        /// <summary>
        /// Button text
        /// </summary>
        [Browsable(true), Category("GX_Parameters"), Localizable(true),
        Description("Button Text"), TypeConverter(typeof(System.Boolean)), DefaultValue("")]
        public string ButtonText
        {
            get { return this.m_btnBitmap.Text; }
            set
            {
                this.m_btnBitmap.Text = value;
                // A null or empty text hides the button and any other text shows it. Setting
                // BitmapButton directly can still show a button with no text.
                BitmapButton = !String.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Display a string (usually units) to the right of this control.
        /// </summary>
        [Browsable(true), Category("GX_Parameters"), Localizable(true), 
        Description("Display a string (usually units) to the right of this control"),
        DefaultValue("")]
        public string Units
        {
            get { return m_lblUnits.Text; }
            set
            {
                m_lblUnits.SuspendLayout();
                m_lblUnits.Text = value;
                m_lblUnits.ResumeLayout(true);
                // A null value throws here, so callers must pass "" to clear the units.
                if (value.Length == 0)
                {
                    m_lblUnits.Visible = false;
                    // The panel is widened to the whole control before Fill docking takes over.
                    m_panel.Size = new Size(this.Size.Width, m_panel.Height);
                    m_panel.Dock = DockStyle.Fill;
                }
                else
                {
                    m_lblUnits.Visible = true;
                    m_panel.Dock = DockStyle.None;
                    m_panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | 
                        AnchorStyles.Left | AnchorStyles.Right;

                    // With AutoSize the control is resized around the text box. For example, a
                    // text box 100 wide and a label 30 wide give a control 130 wide, with the
                    // label at x = 104.
                    if (this.AutoSize)
                    {
                        int iTextBoxWidth = m_tbText.Width;
                        int iUnitsWidth = m_lblUnits.Width;
                        this.Width = iTextBoxWidth + iUnitsWidth;
                        m_lblUnits.Location = new Point(iTextBoxWidth + 4, m_lblUnits.Location.Y);
                        m_panel.Size = new Size(iTextBoxWidth, m_panel.Height);
                    }
                    else
                    {
                        // Without AutoSize the label sits against the right edge and the panel
                        // takes the rest less a 4-pixel gap. For example, a control 150 wide with
                        // a label 30 wide puts the label at x = 120 and makes the panel 116 wide.
                        int iUnitsX = this.Size.Width - m_lblUnits.Size.Width;
                        m_lblUnits.Location = new Point(iUnitsX, m_lblUnits.Location.Y);
                        m_panel.Size = new Size(iUnitsX - 4, m_panel.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Image displayed on the bitmap button.
        /// </summary>
        [Browsable(true), Category("GX_Parameters"), TypeConverter(typeof(System.Boolean)),
        Description("Image displayed on bitmap button"),
        DefaultValue(null)]
        public Image ButtonImage
        {
            get { return m_btnBitmap.Image; }
            set
            {
                m_btnBitmap.Image = value;
            }
        }

        /// <summary>
        /// Gets or sets a check mark meaning that the text in the 
        /// associated textbox is read-only 
        /// </summary>
        [Category("Behavior"), Description("Sets the default value. If 'Required' is 'true', then this must be a list value."),
        DefaultValueAttribute(false), Browsable(true)]
        public bool ReadOnly
        {
            get { return m_tbText.ReadOnly; }
            set { m_tbText.ReadOnly = value; }
        }


        /// <summary>
        /// Gets or sets the maximum number of characters allowable
        /// in the textbox.
        /// </summary>
        [Category("GX_Parameters"), Browsable(true),
        Description("Gets or sets the maximum number of characters allowable in the textbox."),
        TypeConverter(typeof(Ixritra.GX.Controls.Helpers.GeoInt32Converter))]
        public virtual int MaximumLength
        {
            get { return m_tbText.MaxLength; }
            set { m_tbText.MaxLength = value; }
        }

        /// <summary>
        /// If true, then the control may 
        /// not be left blank (dummy).
        /// </summary>
        [Category("GX_Parameters"), Browsable(true),
        Description("If true, then the control may not be left blank (dummy)."),
        DefaultValue(true)]
        public bool Required
        {
            get { return m_bRequired; }
            set
            {
                m_bRequired = value;
                // This is raised on every set, even when the value does not change.
                if (RequiredChanged != null)
                {
                    RequiredChanged(this, new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// Determines the justification of any text displayed
        /// </summary>
        [Category("Appearance"), Localizable(true), Browsable(true),
        DefaultValue(typeof(HorizontalAlignment), "Left")]
        public HorizontalAlignment TextAlign
        {
            get { return m_tbText.TextAlign; }
            set { m_tbText.TextAlign = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the currently typed value.
        /// </summary>
        public string strCurrentValue()
        {
            return m_tbText.Text;
        }

        /// <summary>
        /// Scrolls the text content in the textbox to the end
        /// </summary>
        public void ScrollToEnd()
        {
            // This puts the caret after the last character.
            m_tbText.SelectionStart = m_tbText.Text.Length;
        }

        #endregion

        /// <summary>
        /// Re-publish text changed to those listening here.
        /// </summary>
        [Browsable(true)]
        public new event EventHandler TextChanged;
        /// <summary>
        /// The event hides Control.TextChanged, so code holding this control as a plain Control
        /// subscribes to the base event instead.
        /// </summary>
        protected void OnTextChanged(Object o, System.EventArgs e)
        {
            if (TextChanged != null)
            {
                // The sender is this control, not the inner text box. The button and leave events
                // do the same.
                TextChanged(this, e);
            }
        }

        /// <summary>
        /// Event that occurs when the bitmap button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnBtnClick(Object sender, System.EventArgs e)
        {
            if (BtnClick != null)
            {
                BtnClick(this, e);
            }
        }

        /// <summary>
        /// Event that occurs when an "Enter" key is pressed in the textbox
        /// </summary>
        [Browsable(true)]
        public event EventHandler EnterKeyPressed;
        protected void m_tbText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r'. It is consumed only while someone listens, otherwise the text
            // box receives the key as usual.
            if (EnterKeyPressed != null && e.KeyChar == '\r')
            {
                e.Handled = true;
                EnterKeyPressed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Event that occurs when a "Escape" key is pressed in the textbox
        /// </summary>
        [Browsable(true)]
        public event EventHandler EscapeKeyPressed;
        private void m_tbText_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape is caught in PreviewKeyDown, before KeyDown, and only while someone listens.
            if (EscapeKeyPressed != null && e.KeyCode == Keys.Escape)
            {
                EscapeKeyPressed(this, EventArgs.Empty);
                // Marking Escape as an input key keeps it from being processed as a dialog key by
                // the form.
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Event that occurs when the Textbox lose the focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTextBoxLeave(Object sender, System.EventArgs e)
        {
            if (TextBoxLeave != null)
            {
                TextBoxLeave(this, e);
            }
        }

        /// <summary>
        /// The control to snap (align) with
        /// </summary>
        public Control SnapControl
        {
            // The inner text box is returned so alignment uses its edges rather than those of the
            // panel or units label.
            get { return m_tbText; }
        }
    }
}
