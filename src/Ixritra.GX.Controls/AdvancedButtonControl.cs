using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Button that expands or collapses the part of the parent form lying below its panel.
    /// </summary>
    [ToolboxBitmap(typeof(AdvancedButtonControl), "AdvancedButtonControl.bmp")]
    [ToolboxItem(true)]
    [TranslationAttribute("core", "GX/Controls")]
    public class AdvancedButtonControl : Helpers.TranslateUserControl
    {
        bool m_bOpen = false;
        int m_iCollapsedHeight = -1;
        /// <summary>
        /// Keyed by window handle. Reading Handle creates the handle if it does not exist yet.
        /// Filled once, and never cleared.
        /// </summary>
        Dictionary<IntPtr, bool> VisibleState = new Dictionary<IntPtr, bool>();
        int m_iAdvancedHeight = -1;
        PanelControl m_panelAdvanced = null;
        private IContainer components;
        private ButtonControl m_buttonControl;

        public AdvancedButtonControl()
        {
            // Base setters are used because the new Margin and size properties here ignore writes.
            // This fixes the control at 76x23.
            base.MaximumSize = new Size(76, 23);
            base.MinimumSize = new Size(76, 23);
            base.Margin = new Padding(2, 10, 2, 5);
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode)
                return;

            // Measurements are taken only on the first load that finds the panel. Later loads keep
            // them.
            if (m_panelAdvanced != null)
                return;

            if (Parent is PanelControl && ParentForm != null)
            { 
                m_panelAdvanced = Parent as PanelControl;

                // Non-client height, such as the title bar and frame. Example: panel at Y 100 with
                // height 80 and a border of 39 gives a collapsed height of 219.
                int iBorderHeight = ParentForm.Height - ParentForm.ClientSize.Height;
                m_iAdvancedHeight = ParentForm.Height;

                // While minimized, Height is not the normal height, so RestoreBounds supplies it.
                if (ParentForm.WindowState == FormWindowState.Minimized)
                    m_iAdvancedHeight = ParentForm.RestoreBounds.Height;
                else
                    m_iAdvancedHeight = ParentForm.Height;
                
                m_iCollapsedHeight = m_panelAdvanced.Location.Y + m_panelAdvanced.Size.Height + iBorderHeight;
            }
            
            // Setting ExpandedState before load does nothing because the panel is still null. The
            // stored state is applied here instead.
            if (m_bOpen)
                ShowControls();
            else
                HideControls();
        }
        
        /// <summary>
        /// Expanded or fold the dialog box
        /// </summary>
        [Category("GX_Parameters")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Show a dialog in an expanded or collapsed state.")]
        public bool ExpandedState
        {
            set
            {
                m_bOpen = value;
                if (m_bOpen == true)
                    ShowControls();
                else
                    HideControls();
            }

            get
            {
                return m_bOpen;
            }
        }

        /// <summary>
        /// Expanded or fold the dialog box
        /// </summary>
        private void m_buttonControl_Click(object sender, EventArgs e)
        {
            ExpandedState = !ExpandedState;
        }

        private void InitializeVisibleState()
        {
            // This should only be done at load time. We generally want to keep the previous state on subsequent calls to Hide/ShowControls
            if (VisibleState.Count != 0)
                return;
            
            if (m_panelAdvanced == null)
                return;
                        
            // Only direct children of the form are checked. A control whose Top equals the panel
            // bottom is not recorded.
            foreach (Control control in ParentForm.Controls)
            {
                // Save the visibility of every control that lies beneath the m_panelAdvanced.
                if (control.Top > m_panelAdvanced.Bottom)
                    VisibleState.Add(control.Handle, control.Visible);
            }
        }

        private void HideControls()
        {
            if (DesignMode)
                return;

            InitializeVisibleState();

            if (m_panelAdvanced == null)
                return;

            m_buttonControl.Image = Properties.Resources.down;
            m_buttonControl.Text = _("More");

            if (m_iCollapsedHeight != -1)
            {
                // Minimum and maximum heights are the same, so the user can resize only the width.
                ParentForm.MinimumSize = new Size(0, m_iCollapsedHeight);
                ParentForm.MaximumSize = new Size(10000, m_iCollapsedHeight);
                this.ParentForm.Height = m_iCollapsedHeight;              
            }

            foreach (Control control in ParentForm.Controls)
            {
                // Hide controls that were below the advanced group.
                bool bVisible;
                // Only controls recorded at load are hidden. Controls added later stay as they
                // are.
                if (VisibleState.TryGetValue(control.Handle, out bVisible))
                {
                    // Exact type match, so subclasses are not collapsed first.
                    if (control.GetType() == typeof(CollapsePanelButtonControl))
                        ((CollapsePanelButtonControl)control).HideControls();

                    control.Visible = false;
                }
            }
        }

        private void ShowControls()
        {
            if (DesignMode)
                return;

            InitializeVisibleState();

            if (m_panelAdvanced == null)
                return;

            // Check if there are any collapsed collaspe panels that should be adjusted for when the advanced panel restores.
            int iCollapsedPanelsHeight = 0;
            foreach (Control c in this.ParentForm.Controls)
            {
                // A collapsed panel has height 0, so the expanded height is reduced by its
                // uncollapsed height. Example: advanced height 400 and one collapsed panel of 120
                // gives 280.
                if (c.GetType() == typeof(CollapsePanelButtonControl) && ((CollapsePanelButtonControl)c).CollapsePanel.Height == 0)
                {
                    iCollapsedPanelsHeight = iCollapsedPanelsHeight + ((CollapsePanelButtonControl)c).iUncollapsedPanelHeight();

                }
            }


                m_buttonControl.Image = Properties.Resources.up;
            m_buttonControl.Text = _("Less");

            if (m_iAdvancedHeight != -1)
            {
                ParentForm.MinimumSize = new Size(0, m_iAdvancedHeight - iCollapsedPanelsHeight);
                ParentForm.MaximumSize = new Size(10000, m_iAdvancedHeight - iCollapsedPanelsHeight);
                ParentForm.Height = m_iAdvancedHeight - iCollapsedPanelsHeight;
            }


            foreach (Control control in ParentForm.Controls)
            {
                bool bVisible;
                if (VisibleState.TryGetValue(control.Handle, out bVisible))
                {
                    // restore the saved visibility
                    control.Visible = bVisible;
                }

                // Make sure any controls in an advanced portion of another control are also shown.
                if (control.GetType() == typeof(CollapsePanelButtonControl))
                    ((CollapsePanelButtonControl)control).ShowControls();
            }
        }
        
        /// <summary>
        /// The background is always transparent; setting it has no effect.
        /// </summary>
        public override Color BackColor 
        { 
            // The getter always reports Transparent, whatever was assigned, including the
            // assignment in InitializeComponent.
            get { return Color.Transparent; }
            set { }
        }

        /// <summary>
        /// The margin exterior white space; setting it has no effect.
        /// </summary>
        public new Padding Margin
        {
            get { return base.Margin;   }
            set
            {
            }
        }

        /// <summary>
        /// The margin interior white space; setting it has no effect.
        /// </summary>
        public new Padding Padding
        {
            get { return base.Padding; }
            set
            {
            }
        }

        /// <summary>
        /// The maximum control size; setting it has no effect.
        /// </summary>
        public new Size MaximumSize
        {
            get { return base.MaximumSize; }
            set
            {
            }
        }

        /// <summary>
        /// The minimum control size; setting it has no effect.
        /// </summary>
        public new Size MinimumSize
        {
            get { return base.MinimumSize; }
            set
            {
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);

        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedButtonControl));
            this.m_buttonControl = new ButtonControl();
            this.SuspendLayout();
            // 
            // m_buttonControl
            // 
            resources.ApplyResources(this.m_buttonControl, "m_buttonControl");
            this.m_buttonControl.BackColor = SystemColors.Control;
            this.m_buttonControl.Image = Properties.Resources.down;
            this.m_buttonControl.Name = "m_buttonControl";
            this.m_buttonControl.RealMaximumSize = new Size(10000, 23);
            this.m_buttonControl.RealMinimumSize = new Size(20, 23);
            this.m_buttonControl.UseVisualStyleBackColor = true;
            this.m_buttonControl.Click += new EventHandler(this.m_buttonControl_Click);
            // 
            // AdvancedButtonControl
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.m_buttonControl);
            this.Name = "AdvancedButtonControl";
            this.ResumeLayout(false);
        }
    }
}
