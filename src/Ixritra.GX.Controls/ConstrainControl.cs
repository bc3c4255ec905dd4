using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Base control whose size limits and margins cannot be changed in the designer.
    /// </summary>
    [ToolboxItem(false)]
    [TranslationAttribute("core", "GX/Controls")]
    public class ConstrainControl : Helpers.TranslateUserControl
    {
        private IContainer components;

        /// <summary>
		/// Constructor
		/// </summary>
        public ConstrainControl()
        {
            // DesignMode is false in the constructor because no site is assigned yet. These writes
            // therefore take effect.
            MaximumSize = new Size(1000, 21);
            MinimumSize = new Size(20, 21);
            Margin = new Padding(2);
            // Goes to base because the new AutoScaleMode setter ignores writes.
            base.AutoScaleMode = AutoScaleMode.None;

            // This call is required by the designer.
            InitializeComponent();
        }

        /// <summary>
        /// Allow setting the margin exterior white space.
        /// </summary>
        [DefaultValue(typeof(Padding), "2, 2, 2, 2")]
        public new Padding Margin
        {
            get { return base.Margin; }
            set
            {
                // In the designer the value is dropped, so only runtime code can change it.
                if (!DesignMode)
                    base.Margin = value;
            }
        }

        /// <summary>
        /// Allow setting the margin interior white space.
        /// </summary>
        public new Padding Padding
        {
            get { return base.Padding; }
            set
            {
                if (!DesignMode)
                    base.Padding = value;
            }
        }

        /// <summary>
        /// Clears out the maximum size
        /// </summary>
        protected void ClearMaximumSize()
        {
            // A size of 0,0 removes the limit.
            base.MaximumSize = new Size(0, 0);
        }

        /// <summary>
        /// Clears out the minimum size
        /// </summary>
        protected void ClearMinimumSize()
        {
            base.MinimumSize = new Size(0, 0);
        }

        /// <summary>
		/// get or set the maximum control size
		/// </summary>
        [Browsable(true), Category("Layout")]
        [DefaultValue(typeof(Size), "1000, 21")]
        [Description("Changes the MaximumSize property. That property is read-only to prevent accidental overrides in designers.")]
        public Size RealMaximumSize
        {
            // Writes to base directly and skips the DesignMode check. This is the
            // designer-editable route to the limit.
            get { return base.MaximumSize;  }
            set { base.MaximumSize = value; }
        }

        /// <summary>
		/// get or set the minimum control size
		/// </summary>
        [Browsable(true), Category("Layout")]
        [DefaultValue(typeof(Size), "20, 21")]
        [Description("Changes the MinimumSize property. That property is read-only to prevent accidental overrides in designers.")]
        public Size RealMinimumSize
        {
            get { return base.MinimumSize; }
            set { base.MinimumSize = value; }
        }

        /// <summary>
        /// get or set the constrained control maximum size
        /// </summary>
        [DefaultValue(typeof(Size), "1000, 21")]
        public new Size MaximumSize
        {
            get { return base.MaximumSize; }
            set
            {
                // Designer writes are ignored. Use RealMaximumSize to change it there.
                if (!DesignMode)
                    base.MaximumSize = value;
            }
        }

        /// <summary>
        /// get or set the constrained control minimum size
        /// </summary>
        [DefaultValue(typeof(Size), "20, 21")]
        public new Size MinimumSize
        {
            get { return base.MinimumSize; }
            set
            {
                if (!DesignMode)
                    base.MinimumSize = value;
            }
        }

        /// <summary>
        /// Do not allow setting auto-scaling by users
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new AutoScaleMode AutoScaleMode
        {
            get 
            {
                return base.AutoScaleMode;
            }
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
            this.SuspendLayout();
            // 
            // ConstrainControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "ConstrainControl";
            this.ResumeLayout(false);
        }
    }
}
