using Ixritra.GX.Controls.Helpers.Sanity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System.Globalization;

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// A UserControl that will implement a range control that uses two numeric edits and a horizontal slider
	/// </summary>
	/// <remarks>
	/// <para>
	/// The range control has two spin edits covering the high and low limits for the range, and a horizontal scrollbar
	/// that serves at the main user interface for the control.  Drag the left bar for the low limit and the right bar for
	/// the high range.  Click on the end buttons for even finer control using the actual underlying number in the spin edits.
	/// </para>
	/// <para>Since 6.2</para>
	/// </remarks>
	[ToolboxItem(true), Translation("core", "GX/Controls")]
	public class RangeControl : BaseControl
	{
		private static Cursor leftCursor = null;    // bitmap for the left drag cursor
		private static Cursor rightCursor = null;	// bitmap for the right drag cursor
		private static Cursor minCursor = null;     // bitmap for the min click button cursor
		private static Cursor maxCursor = null;     // bitmap for the max click button cursor

		// the width of the scroll bar arrow for right now and the width of the thumb
		private static int scrollArrowWidth = NativeMethods.GetSystemMetrics(
																NativeMethods.SystemMetric.SM_CXHSCROLL);
		private static int scrollBtnWidth = NativeMethods.GetSystemMetrics(
																NativeMethods.SystemMetric.SM_CXHTHUMB);
        private Range<double> m_Limits = Helpers.Sanity.Range.Create(0.0, 100.0);                               // the limits of our control
		private Range<double> m_RealLimits = Helpers.Sanity.Range.Create(0.0, 100.0);							// m_Limits minus sensitivity.
        private Range<double> m_Range = Helpers.Sanity.Range.Create(10.0, 40.0);								// the values we cover
		private int m_iDragMark;                                        // for dragging our drag rects
		private const double BIG_RANGE = 100000000.0;                       // a big int range for our scroll bar
		private bool m_bUpdateRange = false;                                // so we know when we are updating our range internally
		private bool m_bInternal = false;                                   // so we know when we are updating our values internally
		private RangeControlSensitivity m_setSens;                      // sensitivity controls
        private PopupControl.Popup m_sensPopup;						// popup window
        private EventHandler bh;        // The range value was changed.

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.HScrollBar c_scroll;
		private HDragRect c_dragLeft;
		private HDragRect c_dragRight;
		private System.Windows.Forms.ToolTip c_toolTip;
		private System.Windows.Forms.Button c_btnPrecision;
		private EditRealControl c_numMin;
		private EditRealControl c_numMax;
		private HDragRect c_dragMax;
		private HDragRect c_dragMin;
		private LabelControl c_label;

		/// <summary>
		/// Default constructor for RangeControl
		/// </summary>
		/// <remarks><para>Since 6.2</para></remarks>
		public RangeControl()
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            m_sensPopup = new PopupControl.Popup(m_setSens = new RangeControlSensitivity());
			if (SystemInformation.IsComboBoxAnimationEnabled)
			{
                m_sensPopup.ShowingAnimation = PopupControl.PopupAnimations.TopToBottom | PopupControl.PopupAnimations.Slide;
                m_sensPopup.HidingAnimation = PopupControl.PopupAnimations.BottomToTop | PopupControl.PopupAnimations.Slide;

			}
			else
			{
                m_sensPopup.ShowingAnimation = m_sensPopup.HidingAnimation = PopupControl.PopupAnimations.None;
			}

            m_sensPopup.Closed += new ToolStripDropDownClosedEventHandler(m_sensPopup_Closed);
			// Run after the popup exists, because UpdateRangeBar reads the sensitivity from
			// m_setSens.
			UpdateRangeBar();
			PlaceControls();

			//===================================================
			// if our cursors are not loaded, load them from resources
            if (leftCursor == null || rightCursor == null ||
                minCursor == null || maxCursor == null)
            {
                // The cursors are static and shared by all instances, so they are loaded from
                // resources only once.
                using (var mLeftStream = new System.IO.MemoryStream(Ixritra.GX.Controls.Properties.Resources.left))
                using (var mRightStream = new System.IO.MemoryStream(Ixritra.GX.Controls.Properties.Resources.right))
                using (var minRightStream = new System.IO.MemoryStream(Ixritra.GX.Controls.Properties.Resources.min))
                using (var maxRightStream = new System.IO.MemoryStream(Ixritra.GX.Controls.Properties.Resources.max))
                {
                    leftCursor = new Cursor(mLeftStream);
                    rightCursor = new Cursor(mRightStream);
                    minCursor = new Cursor(minRightStream);
                    maxCursor = new Cursor(maxRightStream);
                }
            }

            // set the cursors for the appropriate controls
            this.c_dragLeft.Cursor = leftCursor;
            this.c_dragMin.Cursor = minCursor;
            this.c_dragRight.Cursor = rightCursor;
            this.c_dragMax.Cursor = maxCursor;
            //===================================================
        }

        void m_sensPopup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Applies the sensitivity chosen in the popup to the edits' decimal places.
            AdjustForSensitivity();
            this.c_btnPrecision.Enabled = true;
        }

        /// <summary>
        /// Gets/Sets the range for this control.
        /// </summary>
        [
        Browsable(true),
        Category("GX_Parameters"),
        Description("Range value.")
        ]
        public Range<double> Value
        {
            get { return m_Range; }
            set
            {
                // Raised so the edit handlers, set off by SetValue below, leave the value alone
                // while it is being set.
                m_bInternal = true;
                // Each bound is clamped into the limits on its own; the setter does not make the
                // lower bound at most the upper bound.
                double dMin = Math.Max(value.LowerBound, m_Limits.LowerBound);
                dMin = Math.Min(dMin, m_Limits.UpperBound);
                double dMax = Math.Max(value.UpperBound, m_Limits.LowerBound);
                dMax = Math.Min(dMax, m_Limits.UpperBound);
                m_Range = Helpers.Sanity.Range.Create(dMin, dMax);
                this.c_numMin.SetValue(m_Range.LowerBound);
                this.c_numMax.SetValue(m_Range.UpperBound);
                UpdateRangeBar();
                PlaceControls();
                UpdateValid();
                // Raised on every assignment, even when the clamped range equals the old one.
                if (bh != null)
                    bh (this,new EventArgs());
                m_bInternal = false;
            }
        }

        /// <summary>
        /// Gets/Sets the text label portion for this control
        /// </summary>
        [Browsable(true),
        DefaultValue("Val"),
        Category("GX_Parameters"),
        Localizable(true)]
        public string LabelText
        {
            get
            {
                // Strips the colon that the setter appends.
                return this.c_label.Text.TrimEnd(new char[] { ':' });
            }
            set
            {
                string sTest = null;
                if (!String.IsNullOrEmpty(value))
                    sTest = value.TrimEnd(':');

                // Null, empty or colon-only text sets the label to null, with no colon added.
                if (String.IsNullOrEmpty(sTest))
                    this.c_label.Text = sTest;
                else
                    this.c_label.Text = String.Format(TranslateUserControl._n("{0}:"), sTest);
                PlaceControls();
            }
        }

        void UpdateValid()
        {
            // The whole control is disabled while the limits are empty or inverted.
            this.Enabled = m_Limits.LowerBound < m_Limits.UpperBound;

            // The upper edit's valid range starts at the current low, and the lower edit's range
            // ends at the current high.
            this.c_toolTip.SetToolTip(c_numMax, string.Format(System.Globalization.CultureInfo.InvariantCulture,
			TranslateUserControl._n("Valid values are between {0:G8} and {1:G8}"),
			Value.LowerBound, m_Limits.UpperBound));
				
            this.c_toolTip.SetToolTip(c_numMin, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                TranslateUserControl._n("Valid values are between {0:G8} and {1:G8}"),
			m_Limits.LowerBound, Value.UpperBound));
        }

		/// <summary>
		/// Gets/sets the limits for this control
		/// </summary>
		/// <remarks><para>The left edit represents the low limit while the right edit
		/// represents the high limit</para>
		/// <para>Since 6.2</para>
		/// </remarks>
		[
		Description("Limits."),
        Browsable(true),
        Category("GX_Parameters")
		]
		public Range<double> Limits
		{
			get { return m_Limits; }
			set
			{
				// set the internal flag
				m_bInternal = true;

				// set our sensitivity range
				m_setSens.Range = value;
				// set
				m_RealLimits = value;
				// Must run before ClampValuesToLimits, because it refreshes m_Limits from
				// m_RealLimits and the clamp then uses the new limits.
				AdjustForSensitivity();
				// The clamp has to happen before the bar and markers are redrawn from Value.
				ClampValuesToLimits();
				UpdateRangeBar();
				PlaceControls();
                UpdateValid();

				// clear the internal flag
				m_bInternal = false;
			}
        } // Limits

        /// <summary>
        /// Gets the number of decimals/fixed with required for this control.
        /// </summary>
        public int Decimals
        {
            get { return c_numMin.DecimalPlaces; }
        }

		void AdjustForSensitivity()
		{
			// This branch returns early, after refreshing m_Limits from m_RealLimits.
			if (m_setSens.Sensitivity <= 0.0 || m_setSens.Sensitivity == -1.0e32)
			{
				c_numMin.DecimalPlaces = -1;
				c_numMax.DecimalPlaces = -1;
				m_Limits = Helpers.Sanity.Range.Create(m_RealLimits.LowerBound, m_RealLimits.UpperBound);
				return;
			}
			else if (m_setSens.Sensitivity >= 1.0)
            {
				c_numMin.DecimalPlaces = 0;
				c_numMax.DecimalPlaces = 0;
			}
			else
			{
				// find the power of 10 first
				double decPow = Math.Log10(m_setSens.Sensitivity);
				int prec = 0;
				// Counts decimal places from the power of ten: 0.05 gives log10 -1.30, so prec is
				// 2; 0.1 gives -1, so prec is 1.
				while (decPow < 0.0)
				{
					prec += 1;
					decPow += 1.0;
				}

				// set the sensitivity
				c_numMin.DecimalPlaces = prec;
				c_numMax.DecimalPlaces = prec;
            }
            // make sure it is a multiple of the sensitivity
            m_Limits = Helpers.Sanity.Range.Create(m_RealLimits.LowerBound, m_RealLimits.UpperBound);
		}

        /// <summary>
        /// Range was changed.
        /// </summary>
        [Category("Behavior")]
        [Description("Event fires when the range value is changed")]
        public event EventHandler RangeChanged
        {
            add
            {
                EventHandler h;
                EventHandler h2;
                // Lock-free subscribe: this retries until no other thread has replaced the handler
                // list between the read and the swap.
                do
                {
                    h = this.bh;
                    h2 = (EventHandler)System.Delegate.Combine(h, value);
                }
                while (h != System.Threading.Interlocked.CompareExchange(ref this.bh, h2, h));
            }
            remove
            {
                EventHandler h;
                EventHandler h2;
                do
                {
                    h = this.bh;
                    h2 = (EventHandler)System.Delegate.Remove(h, value);
                }
                while (h != System.Threading.Interlocked.CompareExchange(ref this.bh, h2, h));
            }
        }
				
		void ClampValuesToLimits()
		{
			if (Value.LowerBound >= m_Limits.LowerBound && Value.LowerBound <= m_Limits.UpperBound &&
				Value.UpperBound >= m_Limits.LowerBound && Value.UpperBound <= m_Limits.UpperBound &&
				Value.LowerBound <= Value.UpperBound)
			{
				// all ok
				return;
			}

			// need to clamp
            double dMin = Math.Max(m_Limits.LowerBound, m_Range.LowerBound);
			// If the whole range lies above the limits, the low end falls back to the lower limit
			// rather than the upper one.
			if (dMin > m_Limits.UpperBound) dMin = m_Limits.LowerBound;
            double dMax = Math.Min(m_Limits.UpperBound, m_Range.UpperBound);
			// Likewise, a range wholly below the limits puts the high end at the upper limit.
			if (dMax < m_Limits.LowerBound) dMax = m_Limits.UpperBound;
            Value = Helpers.Sanity.Range.Create(dMin, dMax);
		}

		void UpdateRangeBar()
		{
			// Guard against reentry; c_scroll_Scroll ignores scroll events while this flag is set.
			if (!m_bUpdateRange)
			{
				m_bUpdateRange = true;
				c_scroll.Minimum = 0;
				c_scroll.Maximum = (int)BIG_RANGE;

				// avoid divide by 0
				if (m_Limits.UpperBound - m_Limits.LowerBound != 0)
				{
					// calculate our timing factors
					double dPos = Math.Round((Value.LowerBound - m_Limits.LowerBound) /
													(m_Limits.UpperBound - m_Limits.LowerBound) * BIG_RANGE);
					// Holds the position within 0..BIG_RANGE even when the value lies outside the
					// limits.
					dPos = Math.Min(Math.Max(dPos, 0), BIG_RANGE);
					// SmallChange must be at least 1 because the scrollbar works in ints.
					// Sensitivity 0.1 over limits 0..100 gives 0.001 * 1e8 = 100,000 units per
					// arrow click.
					double dSmallTick = Math.Min(Math.Max(1.0, Math.Round(m_setSens.Sensitivity /
									(m_Limits.UpperBound - m_Limits.LowerBound) * BIG_RANGE)), BIG_RANGE);	// can't be 0
                    // LargeChange is the range width scaled to the bar, so the thumb size shows
                    // how much of the limits the range covers. It is never smaller than one small
                    // step.
                    double dLargeTick = Math.Min(Math.Max(dSmallTick, Math.Round((Value.UpperBound - Value.LowerBound) / (m_Limits.UpperBound - m_Limits.LowerBound) * BIG_RANGE)), BIG_RANGE);

					c_scroll.Value = (int)dPos;
					c_scroll.SmallChange = (int)dSmallTick;
					c_scroll.LargeChange = (int)dLargeTick;
				}

				m_bUpdateRange = false;
			}
		}

		private void c_numMin_Leave(object sender, EventArgs e)
		{
			c_numMin_EnterKeyPressed(sender, e);
		}

		private void c_numMax_Leave(object sender, EventArgs e)
		{
			c_numMax_EnterKeyPressed(sender, e);
		}

		// when [Enter] is pressed is one of our edit controls
		private void c_numMin_EnterKeyPressed(object sender, EventArgs e)
		{
			// do nothing if limits are 0 or if is internal
			if (m_Limits.UpperBound - m_Limits.LowerBound != 0 && !m_bInternal)
			{
				// Set so that a Leave or Enter raised while this handler runs is ignored.
				m_bInternal = true;
				// make sure the value is valid
				if (c_numMin.dGetValue() > Value.UpperBound)
				{
					// The lower edit is capped at the current high, not at the upper limit.
					c_numMin.SetValue(Value.UpperBound);
				}
				else if (c_numMin.dGetValue() < m_Limits.LowerBound)
				{
					c_numMin.SetValue(m_Limits.LowerBound);
				}

				// if it is OK, then set it to our value
				if (Value.LowerBound != c_numMin.dGetValue()) Value = Helpers.Sanity.Range.Create(c_numMin.dGetValue(), Value.UpperBound);

				m_bInternal = false;
			}
		}

		// when [Enter] is pressed is one of our edit controls
		private void c_numMax_EnterKeyPressed(object sender, EventArgs e)
		{
			// do nothing if limits are 0 or if is internal
			if (m_Limits.UpperBound - m_Limits.LowerBound != 0 && !m_bInternal)
			{
				m_bInternal = true;
				// make sure the value is valid
				if (c_numMax.dGetValue() < Value.LowerBound)
				{
					// The upper edit is held at or above the current low.
					c_numMax.SetValue(Value.LowerBound);
				}
				else if (c_numMax.dGetValue() > m_Limits.UpperBound)
				{
					c_numMax.SetValue(m_Limits.UpperBound);
				}
				// if it is OK, then set it to our value
				if (Value.UpperBound != c_numMax.dGetValue()) Value = Helpers.Sanity.Range.Create(Value.LowerBound, c_numMax.dGetValue());
				m_bInternal = false;
			}
		}

		// place controls from the left to the right
		private void PlaceControls()
		{
			this.c_numMin.Left = this.c_label.Right + 3;
			// The two edits split the space between the label and the precision button equally,
			// with 3 px gaps. For example, 200 px leaves 98 each.
			this.c_numMin.Width = Math.Max(0, (this.c_btnPrecision.Left - c_numMin.Left - 3)/2);
			this.c_numMax.Left = this.c_numMin.Right + 3;
			this.c_numMax.Width = this.c_numMin.Width;
            PlaceDragRects();
		}

		// places the drag rectangles all by themselves
		private void PlaceDragRects()
		{
            if (m_Limits.UpperBound - m_Limits.LowerBound != 0)
            {
                // Pixel position on the track, excluding both arrow buttons. A 200 px bar with 17
                // px arrows gives a 166 px track, so a value at 50% lands 83 px in. The left
                // marker's right edge sits on the low value.
                this.c_dragLeft.Left = c_scroll.Left + scrollArrowWidth +
                                (int)Math.Round((Value.LowerBound - m_Limits.LowerBound) / (m_Limits.UpperBound - m_Limits.LowerBound) *
                                    (c_scroll.Right - c_scroll.Left - 2 * scrollArrowWidth)) -
                                c_dragLeft.Width + 2;

                this.c_dragRight.Left = c_scroll.Left + scrollArrowWidth +
                                (int)Math.Round((Value.UpperBound - m_Limits.LowerBound) / (m_Limits.UpperBound - m_Limits.LowerBound) *
                                    (c_scroll.Right - c_scroll.Left - 2 * scrollArrowWidth)) - 2;


                // Stops the markers from overlapping: the marker in the left half stays put and
                // the other is pushed away from it.
                if (c_dragLeft.Left < c_scroll.Left + scrollArrowWidth + (c_scroll.Right - c_scroll.Left - 2 * scrollArrowWidth) / 2)
                    c_dragRight.Left = Math.Max(c_dragLeft.Right, c_dragRight.Left);
                else
                    c_dragLeft.Left = Math.Min(c_dragRight.Left - c_dragLeft.Width, c_dragLeft.Left);
                // Repaints at once so the markers follow the mouse during a drag.
                this.Update();
            }
		}

		private void RangeControl_SizeChanged(object sender, System.EventArgs e)
		{
			PlaceControls();
		}

		private void c_scroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
            double
                dHigh, dLow, dModulo;

			if (m_Limits.UpperBound - m_Limits.LowerBound != 0 && !m_bUpdateRange && e.NewValue != e.OldValue)
			{
				dHigh = Value.UpperBound - Value.LowerBound;
				// Maps the scroll position back to a value: limits 0..100 with NewValue 25,000,000
				// give dLow = 25. The current width of the range is kept, so dHigh moves by the
				// same amount.
				dLow = m_Limits.LowerBound + e.NewValue * ((m_Limits.UpperBound - m_Limits.LowerBound) / BIG_RANGE);
				dHigh += dLow;

				// Moving left snaps the low end to the sensitivity and moving right snaps the high
				// end; both ends shift by the same remainder, so the width is unchanged. With
				// sensitivity 0.5 and dLow 12.3, Math.Round(24.6) = 25 gives 12.5, so dModulo is
				// -0.2 and dLow becomes 12.5.
				if (e.NewValue - e.OldValue < 0)
				{
                    dModulo = dLow - m_setSens.Sensitivity * Math.Round(dLow / m_setSens.Sensitivity);
				}
				else
				{
					dModulo = dHigh - m_setSens.Sensitivity * Math.Round(dHigh / m_setSens.Sensitivity);
				}
				if (m_setSens.Sensitivity > 0.0)
				{
					dLow -= dModulo;
					dHigh -= dModulo;
				}

				// Snapping can push the high end past the upper limit, so the whole range slides
				// back by the overshoot and keeps its width. The lower end is not checked here;
				// the Value setter clamps it.
				if (dHigh > m_Limits.UpperBound)
				{
					double dOOB = dHigh - m_Limits.UpperBound;
					dLow -= dOOB;
					dHigh -= dOOB;
				}

				Value = Helpers.Sanity.Range.Create(dLow, dHigh);
			}
		}

		private void c_dragMax_Click(object sender, System.EventArgs e)
		{
			Value = Helpers.Sanity.Range.Create(Value.LowerBound, m_Limits.UpperBound);
		}

		private void c_dragMin_Click(object sender, System.EventArgs e)
		{
			Value = Helpers.Sanity.Range.Create(m_Limits.LowerBound, Value.UpperBound);
		}

		private void c_dragLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			c_dragLeft.Capture = true;
			// Remembers where inside the marker the grab happened, so MouseMove moves the marker
			// relative to that point.
			m_iDragMark = e.X;
			this.Invalidate(true);
		}

		private void c_dragLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			c_dragLeft.Capture = false;
		}

		private void c_dragLeft_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            double 
                dLow, dModulo;

			// move only with the mouse captured and valid x-range
			if (m_Limits.UpperBound - m_Limits.LowerBound != 0 && c_dragLeft.Capture)
			{
				// figure out the new low
				dLow = (m_Limits.UpperBound - m_Limits.LowerBound) *
							(c_dragLeft.Left + e.X - m_iDragMark - c_scroll.Left - scrollArrowWidth +
							c_dragLeft.Width - 2) / (c_scroll.Right - c_scroll.Left - 2 * scrollArrowWidth) +
							m_Limits.LowerBound;

				// adjust it to conform to our sensitivity
        		dModulo = dLow - m_setSens.Sensitivity * Math.Round(dLow / m_setSens.Sensitivity);
				if (m_setSens.Sensitivity > 0.0)
					dLow -= dModulo;

				// set it
				Value = Helpers.Sanity.Range.Create(Math.Min(Math.Max(dLow,
														m_Limits.LowerBound),
														Value.UpperBound),
												Value.UpperBound);
			}
		}

		private void c_dragRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			c_dragRight.Capture = true;
			m_iDragMark = e.X;
			this.Invalidate(true);
		}

		private void c_dragRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			c_dragRight.Capture = false;
		}

		private void c_dragRight_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            double 
                dHigh, dModulo;

			// move only with the mouse captured and valid x-range
			if (m_Limits.UpperBound - m_Limits.LowerBound != 0 && c_dragRight.Capture)
			{
				// figure out the new high
				dHigh = (m_Limits.UpperBound - m_Limits.LowerBound) *
							(c_dragRight.Left + e.X - m_iDragMark - c_scroll.Left - scrollArrowWidth + 2) /
							(c_scroll.Right - c_scroll.Left - 2 * scrollArrowWidth) +
							m_Limits.LowerBound;

				// adjust it to conform to our sensitivity
				dModulo = dHigh - m_setSens.Sensitivity * Math.Round(dHigh / m_setSens.Sensitivity);
				if (m_setSens.Sensitivity > 0.0)
					dHigh -= dModulo;

				// set it
				Value = Helpers.Sanity.Range.Create(Value.LowerBound,
											Math.Max(Math.Min(dHigh,
														m_Limits.UpperBound),
														Value.LowerBound));
			}
		}

		private void c_btnPrecision_Click(object sender, System.EventArgs e)
		{
            // Disabled while the popup is open; m_sensPopup_Closed enables it again.
            c_btnPrecision.Enabled = false;

            // The popup is sized to span the scrollbar.
            m_sensPopup.Width = c_scroll.Right - c_scroll.Left;
			m_sensPopup.Height = m_setSens.Height;
			m_sensPopup.Show(this.c_scroll);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeControl));
			this.c_scroll = new System.Windows.Forms.HScrollBar();
			this.c_dragLeft = new HDragRect();
			this.c_dragRight = new HDragRect();
			this.c_toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.c_btnPrecision = new System.Windows.Forms.Button();
			this.c_numMin = new EditRealControl();
			this.c_numMax = new EditRealControl();
			this.c_dragMax = new HDragRect();
			this.c_dragMin = new HDragRect();
			this.c_label = new LabelControl();
			this.SuspendLayout();
			// 
			// c_scroll
			// 
			resources.ApplyResources(this.c_scroll, "c_scroll");
			this.c_scroll.Name = "c_scroll";
			this.c_scroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.c_scroll_Scroll);
			// 
			// c_dragLeft
			// 
			this.c_dragLeft.LeftPointing = false;
			resources.ApplyResources(this.c_dragLeft, "c_dragLeft");
			this.c_dragLeft.Name = "c_dragLeft";
			this.c_dragLeft.TabStop = false;
			this.c_dragLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.c_dragLeft_MouseDown);
			this.c_dragLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c_dragLeft_MouseMove);
			this.c_dragLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.c_dragLeft_MouseUp);
			// 
			// c_dragRight
			// 
			this.c_dragRight.LeftPointing = true;
			resources.ApplyResources(this.c_dragRight, "c_dragRight");
			this.c_dragRight.Name = "c_dragRight";
			this.c_dragRight.TabStop = false;
			this.c_dragRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.c_dragRight_MouseDown);
			this.c_dragRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c_dragRight_MouseMove);
			this.c_dragRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.c_dragRight_MouseUp);
			// 
			// c_btnPrecision
			// 
			resources.ApplyResources(this.c_btnPrecision, "c_btnPrecision");
			this.c_btnPrecision.Image = Ixritra.GX.Controls.Properties.Resources.downcenter;
			this.c_btnPrecision.Name = "c_btnPrecision";
			this.c_toolTip.SetToolTip(this.c_btnPrecision, resources.GetString("c_btnPrecision.ToolTip"));
			this.c_btnPrecision.UseVisualStyleBackColor = true;
			this.c_btnPrecision.Click += new System.EventHandler(this.c_btnPrecision_Click);
			// 
			// c_numMin
			// 
			this.c_numMin.ErrorProviderBuddy = null;
			resources.ApplyResources(this.c_numMin, "c_numMin");
			this.c_numMin.MaximumLength = 32767;
			this.c_numMin.Name = "c_numMin";
			this.c_numMin.EnterKeyPressed += new System.EventHandler(this.c_numMin_EnterKeyPressed);
			this.c_numMin.Leave += new System.EventHandler(this.c_numMin_Leave);
			// 
			// c_numMax
			// 
			this.c_numMax.ErrorProviderBuddy = null;
			resources.ApplyResources(this.c_numMax, "c_numMax");
			this.c_numMax.MaximumLength = 32767;
			this.c_numMax.Name = "c_numMax";
			this.c_numMax.EnterKeyPressed += new System.EventHandler(this.c_numMax_EnterKeyPressed);
			this.c_numMax.Leave += new System.EventHandler(this.c_numMax_Leave);
			// 
			// c_dragMax
			// 
			resources.ApplyResources(this.c_dragMax, "c_dragMax");
			this.c_dragMax.LeftPointing = false;
			this.c_dragMax.Name = "c_dragMax";
			this.c_dragMax.TabStop = false;
			this.c_dragMax.Click += new System.EventHandler(this.c_dragMax_Click);
			// 
			// c_dragMin
			// 
			this.c_dragMin.LeftPointing = true;
			resources.ApplyResources(this.c_dragMin, "c_dragMin");
			this.c_dragMin.Name = "c_dragMin";
			this.c_dragMin.TabStop = false;
			this.c_dragMin.Click += new System.EventHandler(this.c_dragMin_Click);
			// 
			// c_label
			// 
			resources.ApplyResources(this.c_label, "c_label");
			this.c_label.Name = "c_label";
			// 
			// RangeControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.c_label);
			this.Controls.Add(this.c_dragMax);
			this.Controls.Add(this.c_dragMin);
			this.Controls.Add(this.c_scroll);
			this.Controls.Add(this.c_numMax);
			this.Controls.Add(this.c_numMin);
			this.Controls.Add(this.c_btnPrecision);
			this.Controls.Add(this.c_dragRight);
			this.Controls.Add(this.c_dragLeft);
			this.MaximumSize = new System.Drawing.Size(0, 0);
			this.MinimumSize = new System.Drawing.Size(60, 56);
			this.Name = "RangeControl";
			this.RealMaximumSize = new System.Drawing.Size(0, 0);
			this.RealMinimumSize = new System.Drawing.Size(60, 56);
			resources.ApplyResources(this, "$this");
			this.SizeChanged += new System.EventHandler(this.RangeControl_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
