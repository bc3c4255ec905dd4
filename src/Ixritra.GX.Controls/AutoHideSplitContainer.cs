/*
 * Turns a SplitContainer into an auto-hiding tool pane: a caption bar and a one-page vertical tab
 * strip are docked into the tool panel (Panel1, or Panel2 after SetRightHand). When the caption's
 * auto-hide state turns on, the tab strip is shown. Mouse movement then calls Expand and Collapse,
 * which reopen or shrink the tool panel by moving and fixing the splitter. m_iLastSplitterDistance
 * holds the open width, and m_binternal stops the class's own splitter moves from overwriting it.
 * Hosts lay out their content in InsideClientRect whenever the PositionPanel event is raised.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;

namespace Ixritra.GX.Controls
{
    [DefaultEvent("SplitterMoved")]
    [Docking(DockingBehavior.AutoDock)]
    [Designer("System.Windows.Forms.Design.SplitContainerDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public class AutoHideSplitContainer : System.Windows.Forms.SplitContainer
    {
        private AutoHideCaption c_cap;
        private TabControl c_tabControl;
        private TabPage c_tabPage;
		/// <summary>
		/// Splitter distance of the open tool panel, not counting the tab strip; Expand and the end
		/// of auto-hide restore it.
		/// </summary>
		private int m_iLastSplitterDistance;
		/// <summary>
		/// Set while this class moves the splitter, so the SplitterMoved handler records only moves
		/// made by the user.
		/// </summary>
		private bool m_binternal = false;
		/// <summary>
		/// Cached rendering of the vertical tab; it is built on first draw and released when
		/// TabText changes.
		/// </summary>
		private Bitmap m_tabImage = null;
        private bool pinOnLeft = true;

        public AutoHideSplitContainer()
		{
            InitializeComponent();
            
            c_cap = new AutoHideCaption();
            c_tabControl = new TabControl();
            c_tabPage = new TabPage();
							
            Panel1.Controls.Add(c_cap);
            Panel1.Controls.Add(c_tabControl);

            // 
            // autoHideCaption1
            // 
            c_cap.Location = new System.Drawing.Point(0, 0);
            c_cap.Dock = DockStyle.Top;
            c_cap.Size = new System.Drawing.Size(Width, 19);
            c_cap.AutoHideChanged += new System.EventHandler(c_cap_AutoHideChanged);
            // The caption stays hidden until OnCreateControl, so it never shows at design time.
            c_cap.Visible = false;

            // 
            // tabControl1
            // 
            c_tabControl.Alignment = System.Windows.Forms.TabAlignment.Left;
            c_tabControl.Controls.Add(c_tabPage);
            c_tabControl.Location = new System.Drawing.Point(0, 0);
            c_tabControl.Multiline = true;
            c_tabControl.Name = "tabControl1";
            c_tabControl.SelectedIndex = 0;
            c_tabControl.Size = new System.Drawing.Size(23, 495);
            c_tabControl.TabIndex = 0;
            c_tabControl.Dock = DockStyle.Left;
            // The tab strip appears only while auto-hide is on; it is owner-drawn so its label can
            // be rotated.
            c_tabControl.Visible = false;
            c_tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            c_tabControl.DrawItem += new DrawItemEventHandler(c_tabControl_DrawItem);
            c_tabControl.MouseEnter += new EventHandler(c_tabControl_MouseEnter);
			
            // 
            // tabPage2
            // 
            c_tabPage.Location = new System.Drawing.Point(23, 4);
            c_tabPage.Name = "tabPage2";
			c_tabPage.Padding = new System.Windows.Forms.Padding(3);
            c_tabPage.Size = new System.Drawing.Size(0, 487);
            c_tabPage.TabIndex = 1;
            c_tabPage.Text = _n("ToolsToolsToolsToolsTools");
            c_tabPage.UseVisualStyleBackColor = true;
		}

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // initialize the last positions info.
            if (!DesignMode)
            {
                c_cap.Visible = true;
                // Records the starting splitter distance so a later Expand has an open width to
                // return to.
                m_iLastSplitterDistance = SplitterDistance;
                PositionToolPanel();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            
            // Draw the splitter with a sunken border
            ControlPaint.DrawBorder3D(e.Graphics, SplitterRectangle, Border3DStyle.Sunken, Border3DSide.Left|Border3DSide.Right);
        }
        
        public void SetRightHand()
        {
            c_tabControl.Alignment = System.Windows.Forms.TabAlignment.Right;
            c_tabControl.Dock = DockStyle.Right;
            
            // Moves the caption and tab strip to Panel2 and docks the strip on the right edge; the
            // alignment set here decides how every later splitter calculation treats the strip.
            Panel2.Controls.Add(c_cap);
            Panel2.Controls.Add(c_tabControl);
            
            if (Panel1.Controls.Contains(c_cap))
            {
                Panel1.Controls.Remove(c_cap);
            }
                                    
            if (Panel1.Controls.Contains(c_tabControl))
            {
                Panel1.Controls.Remove(c_tabControl);
            }
        }
        
        
        public Image TabImage
        {
            get;
            set;
		}

        /// <summary>
        /// Retrieves/Sets the window name in the split container.
        /// </summary>
        [Localizable(true)]
        [DefaultValue("")]
        public string TabText
        {
            set
            {
                // The comparison is case-sensitive, so the cached tab image is dropped only when
                // the title actually changes.
                if (String.Compare(c_cap.Title, value, false) != 0)
                {
                    if (m_tabImage != null)
                    {
                        m_tabImage.Dispose();
                        m_tabImage = null;
                    }
                }

                c_cap.Title = value;
            }
            get
            {
                return c_cap.Title;
            }
        }

        /// <summary>
        /// Determines the side of the tool caption. When True (default), tool panel on 
        /// left side.
        /// </summary>
        [DefaultValue(true)]
        public Boolean PinOnLeft
        {
            set
            {
                this.pinOnLeft = value;
            }
            get
            {
                return this.pinOnLeft;
            }
        }

		private void c_tabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (m_tabImage == null)
			{
				// Width and height are swapped because the label is drawn horizontally and the
				// bitmap is then rotated; a tab 23 wide and 100 tall gets a 100 by 23 bitmap,
				// which becomes 23 by 100 after the rotation.
				m_tabImage = new Bitmap(e.Bounds.Height, e.Bounds.Width);
				Graphics g = Graphics.FromImage(m_tabImage);
			
				try
				{
					g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
					
 					if (TabRenderer.IsSupported)
 					{
 						TabRenderer.DrawTabItem (g, new Rectangle (0, 0, e.Bounds.Height, e.Bounds.Width), TabText, Font, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter, false, System.Windows.Forms.VisualStyles.TabItemState.Hot);
					}
					else
					{
						StringFormat sformat = new StringFormat(StringFormat.GenericDefault);
                        sformat.Alignment = StringAlignment.Center;
                        sformat.LineAlignment = StringAlignment.Center;
                        g.DrawString(TabText, Font, SystemBrushes.ControlDarkDark, new Rectangle(0, 0, e.Bounds.Height, e.Bounds.Width), sformat);
					}
                    
                    if (TabImage != null)
                    {
                        Bitmap rotatedImage = new Bitmap(TabImage);
                        // Turned 270 degrees here so that, after the whole bitmap is turned 90
                        // degrees below, the image ends up upright.
                        rotatedImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        g.DrawImageUnscaled(rotatedImage, (e.Bounds.Width - TabImage.Width) / 2, (e.Bounds.Width - TabImage.Height) / 2);
                    }
					
				}
				finally
				{
					g.Dispose();
				}
				
				// Rotating after drawing makes the horizontal label read top to bottom in the
				// vertical tab.
				m_tabImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
			
			e.Graphics.DrawImage(m_tabImage, 0, 0);
			
		}

		private void c_cap_AutoHideChanged(object sender, EventArgs e)
		{
			m_binternal = true;
			// Auto-hide off restores the saved open width and unlocks the splitter. Auto-hide on
			// saves the current width and moves the splitter by the strip width, so the content
			// area beside the strip stays the same size.
			if (c_cap.IsAutoHide == false)
			{
				SplitterDistance = m_iLastSplitterDistance;
				IsSplitterFixed = false;

				c_tabControl.Visible = false;

				PositionToolPanel();
			}
			else
			{
				m_iLastSplitterDistance = SplitterDistance;
				if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Left)
				{
					SplitterDistance = m_iLastSplitterDistance + c_tabControl.Width;
				}
				else if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Right)
				{
					SplitterDistance = m_iLastSplitterDistance - c_tabControl.Width;
				}
				
				c_tabControl.Visible = true;

				PositionToolPanel();
			}
			m_binternal = false;
		}

		public void Expand()
		{
			m_binternal = true;
			// Acts only when the panel is collapsed, meaning auto-hide is on and Collapse has
			// locked the splitter. The saved width is widened by the strip, for example 200 + 23 =
			// 223 on the left.
			if (c_cap.IsAutoHide == true && IsSplitterFixed == true)
			{
				if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Left)
				{
					SplitterDistance = m_iLastSplitterDistance + c_tabControl.Width;
				}
				else if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Right)
				{
					SplitterDistance = m_iLastSplitterDistance - c_tabControl.Width;
				}
				IsSplitterFixed = false;
			}
			m_binternal = false;
		}

        private void AutoHideSplitContainer_Panel1_MouseEnter(object sender, EventArgs e)
        {
            // Entering the pinned side's panel opens the tool pane, and entering the other panel
            // collapses it.
            if (PinOnLeft)
            {
                Expand();
            }
            else
            {
                Collapse();
            }
        }

        private void AutoHideSplitContainer_Panel2_MouseEnter(object sender, EventArgs e)
        {
            if (!PinOnLeft)
            {
                Expand();
            }
            else
            {
                Collapse();
            }
        }

        private void c_tabControl_MouseEnter(object sender, EventArgs e)
		{
			Expand();
		}
		
		public event EventHandler PositionPanel;
        
 		/// <summary>
 		/// Raised after every layout change so the host can place its content inside
 		/// InsideClientRect.
 		/// </summary>
 		private void PositionToolPanel()
		{
			if (PositionPanel != null)
			{
				PositionPanel(this, new EventArgs());
			}
		}
		
		/// <summary>
		/// Returns the inside client rectangle between the caption bar and the
		/// Tab control.
		/// </summary>
		public Rectangle InsideClientRect
		{
			get
			{ 
				Rectangle rect;
				
				if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Left)
				{			
                    rect = Panel1.ClientRectangle;
                    if (c_cap.Visible == true)
                    {
                        // ClientRectangle starts at zero, so subtracting the new Y takes away
                        // exactly the caption height; a 200 by 500 panel with a 19-pixel caption
                        // and a 23-pixel strip gives (23, 19, 177, 481).
                        rect.Y += c_cap.Height;
                        rect.Height -= rect.Y;
                    }
                    if (c_tabControl.Visible == true)
                    {
                        rect.X += c_tabControl.Width;
                        rect.Width -= rect.X;
                    }
				}
				else if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Right)
				{
					rect = Panel2.ClientRectangle;
                    if (c_cap.Visible == true)
                    {
                        rect.Y += c_cap.Height;
                        rect.Height -= rect.Y;
                    }
                    if (c_tabControl.Visible == true)
                    {
                        // With the strip docked on the right, content starts at the left edge and
                        // loses only the strip width.
                        rect.X = 0;
                        rect.Width -= c_tabControl.Width;
                    }
				}
                else
                    throw new NotImplementedException();
				
				return rect;
				
			}
		}
		
		/// <summary>
		/// Collapse the splitter
		/// </summary>
		public void Collapse()
		{
			m_binternal = true;
			// Acts only when auto-hide is on and the pane is open. Locking the splitter afterwards
			// marks the pane as collapsed for Expand.
			if (c_cap.IsAutoHide == true &&
				IsSplitterFixed == false)
			{
                if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Left)
                {
                    SplitterDistance = c_tabControl.Width;
                }
                else if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Right)
                {
                    // Places the splitter a strip width in from Panel2's right edge, so Panel2
                    // shows only the tabs; with Panel2 at left 304 and 300 wide, this gives 604 -
                    // 23 = 581.
                    SplitterDistance = Panel2.Left + Panel2.ClientRectangle.Right - c_tabControl.Width;
                }
                IsSplitterFixed = true;
			}
			m_binternal = false;
		}

		private void AutoHideSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
			if (m_binternal == false)
			{
				m_iLastSplitterDistance = SplitterDistance;
				// While the strip is visible, the distance includes the strip width, so that width
				// is removed to store the content-only width that Expand adds back.
				if (c_tabControl.Visible == true)
				{
					if (c_tabControl.Alignment == System.Windows.Forms.TabAlignment.Right)
						m_iLastSplitterDistance = m_iLastSplitterDistance + c_tabControl.Width;
					else
						m_iLastSplitterDistance = m_iLastSplitterDistance - c_tabControl.Width;
				}
			}
		}
		
		private void AutoHideSplitContainer_Panel1_SizeChanged(object sender, EventArgs e)
		{
			PositionToolPanel();
		}
		
		private void AutoHideSplitContainer_Panel2_SizeChanged(object sender, EventArgs e)
		{
			// Size changes of a disabled Panel2 do not trigger a relayout.
			if (Panel2.Enabled)
			{
				PositionToolPanel();
			}
		}
		
		/// <summary>
		/// Returns its argument unchanged; the tab page text passes through it.
		/// </summary>
		public static String _n (String stringToBeTranslated)
		{
			return stringToBeTranslated;
		}
		
		//AFX_COMP_BEGIN -- DO NOT REMOVE THIS COMMENT.
		#region Designer generated code
		/// <summary>
		/// Disposes resources used by this control.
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoHideSplitContainer));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Name = "AutoHideSplitter";
            this.Panel1.SizeChanged += new System.EventHandler(this.AutoHideSplitContainer_Panel1_SizeChanged);
            this.Panel1.MouseEnter += new System.EventHandler(this.AutoHideSplitContainer_Panel1_MouseEnter);
            resources.ApplyResources(this, "$this");
            this.Panel2.SizeChanged += new System.EventHandler(this.AutoHideSplitContainer_Panel2_SizeChanged);
            this.Panel2.MouseEnter += new System.EventHandler(this.AutoHideSplitContainer_Panel2_MouseEnter);
            this.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.AutoHideSplitContainer_SplitterMoved);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
        /// <summary>
        /// Container the Dispose override releases; it is not assigned in the code here, so the
        /// null check in Dispose applies.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion
		//AFX_COMP_END
	}
}
