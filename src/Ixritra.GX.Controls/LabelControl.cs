/*
 * Shows a label for the control on its right and marks it with a small red box on its left while
 * it is required. The mark shows when ForceRequired is set or the buddy control reports Required.
 * It is updated when the label moves, changes parent or visibility, or when the buddy raises
 * RequiredChanged. The mark is created on first need, placed in the label's parent, and hidden
 * rather than removed when not needed. Dispose unsubscribes from the buddy and disposes the mark.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A label that names the control to its right (its buddy). While the buddy is required, or
    /// ForceRequired is set, a RequiredPictureBox marks the label on its left.
    /// </summary>
    [Translation("core", "GX/Controls")]
    [System.ComponentModel.Designer(typeof(Ixritra.GX.Controls.Design.LabelControlDesigner))]
    [ToolboxItem(true)]
    public class LabelControl : Label, ILeftBuddyDesignator, IGrowParentAnchorFamilyControlClass
    {
        private Control m_buddy = null;
        private bool m_bForceRequired = false;
        /// <summary>
        /// Lives in the parent's Controls, not the label's, so it can sit outside the label's
        /// bounds.
        /// </summary>
        private RequiredPictureBox m_requiredMark = null;

        public LabelControl()
        {
            this.AutoSize = true;
            this.LocationChanged += delegate { UpdateRequiredMark(); };
            this.ParentChanged += delegate { UpdateRequiredMark(); };
            this.VisibleChanged += delegate { UpdateRequiredMark(); };
        }

        /// <summary>
        /// The control that this label names (on its right).
        /// </summary>
        [DefaultValue(null), Browsable(true), Category("GX_Parameters"),
        Description("Set the control that this label is for (sizing purposes, assumes left to right sizing)")]
        public Control BuddyControl
        {
            get { return m_buddy; }
            set
            {
                // Unsubscribes from the old buddy first, so its changes no longer update this
                // label.
                if (m_buddy is IRequiredControl)
                    ((IRequiredControl)m_buddy).RequiredChanged -= Buddy_RequiredChanged;
                m_buddy = value;
                if (m_buddy is IRequiredControl)
                    ((IRequiredControl)m_buddy).RequiredChanged += Buddy_RequiredChanged;
                UpdateRequiredMark();
            }
        }

        /// <summary>
        /// Marks the label as required whatever its buddy says.
        /// </summary>
        [DefaultValue(false), Browsable(true), Category("GX_Parameters")]
        public bool ForceRequired
        {
            get { return m_bForceRequired; }
            set { m_bForceRequired = value; UpdateRequiredMark(); }
        }

        /// <summary>
        /// True when the label shows the required mark.
        /// </summary>
        [Browsable(false)]
        public bool IsRequired
        {
            get { return m_bForceRequired || (m_buddy is IRequiredControl && ((IRequiredControl)m_buddy).Required); }
        }

        [DefaultValue(false), Browsable(false)]
        public bool GrowParentToFitEnabled { get; set; }

        [DefaultValue(GrowParentAnchorFamilyBehaviour.Undefined), Browsable(true), Category("GX_Parameters")]
        public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour { get; set; } = GrowParentAnchorFamilyBehaviour.Undefined;

        private void Buddy_RequiredChanged(object sender, EventArgs e)
        {
            UpdateRequiredMark();
        }

        private void UpdateRequiredMark()
        {
            // No mark is created in the designer.
            if (DesignMode)
                return;
            // A parent is needed to host the mark.
            bool show = IsRequired && Parent != null && Visible;
            if (!show)
            {
                if (m_requiredMark != null)
                    m_requiredMark.Visible = false;
                return;
            }
            if (m_requiredMark == null)
            {
                m_requiredMark = new RequiredPictureBox();
                m_requiredMark.Size = new Size(6, 6);
                m_requiredMark.BackColor = Color.Red;
            }
            // Adding the mark to the new parent also moves it out of the old one when the label
            // changes parent.
            if (m_requiredMark.Parent != Parent)
                Parent.Controls.Add(m_requiredMark);
            // The mark sits 1 px left of the label, clamped at 0: with Left 10 it is at x 3, and
            // with Left 4 it is at x 0.
            m_requiredMark.Location = new Point(Math.Max(0, Left - m_requiredMark.Width - 1), Top + 1);
            m_requiredMark.Visible = true;
        }

        /// <summary>
        /// Unsubscribes so the buddy no longer calls this label, and disposes the mark it created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_buddy is IRequiredControl)
                    ((IRequiredControl)m_buddy).RequiredChanged -= Buddy_RequiredChanged;
                if (m_requiredMark != null)
                    m_requiredMark.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
