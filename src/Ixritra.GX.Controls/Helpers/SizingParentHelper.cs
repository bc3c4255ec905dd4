using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Internal class used to control the size on the parent form being translated.
    /// </summary>
    /// <remarks>
    /// The resizing algorithm happens when some control grows after translation (only in dialogs, not in DockHosts which 
    /// are always resizable).
    /// That control is designated to command the resize of the parent and all the neighbor controls:
    /// - neighbors that also contain the "GrowParentAnchorFamilyBehaviour != NONE" will follow the commanding control 
    /// (shifting positions and adjusting sizes if they end up out of bounds)
    /// - neighbors that don't have GrowParentAnchorFamilyBehaviour defined have to be explicitely manipulated for adjustment
    /// (currently only done for TranslateForm children - an extension could be to treat them more generically, e.g., using IGrowParentAnchorFamilyControlClass)
    /// </remarks>
    internal class SizingParentHelper<T> where T : Control
    {
        /// <summary>
        /// Ideal parent right margin - i.e., when the parent needs to grow so that its children fit, 
        /// this is the margim that will be left between the rightmost child and the border of the parent.
        /// </summary>
		private const int IDEAL_PARENT_RIGHT_MARGIN = 20;

		private T parentControl;

        /// <summary>
        /// Dictionary holding a mapping from a control to its previous left coordinate.
        /// </summary>
        /// <remarks>
        /// For memoization purposes and to preserve information even for controls that are not visible.
        /// </remarks>
        private IDictionary<IGrowParentAnchorFamilyControlClass, int> previousLocationDict = new Dictionary<IGrowParentAnchorFamilyControlClass, int>();

        /// <summary>
        /// Variable that helps us discern the controls that are moving by deliberate action of the user from the ones that
        /// are moving programatically.
        /// </summary>
        /// <remarks>
        /// This is used so that the programatic movement doesn't trigger any default behaviour - e.g., spread.
        /// </remarks>
		private IGrowParentAnchorFamilyControlClass controlBeingMovedInternally; //null if none... otherwise the one being moved/grown

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="parentControl">Control whose size will be controlled by this class.</param>
		public SizingParentHelper(T parentControl)
		{
			this.parentControl = parentControl;
		}

        /// <summary>
        /// Enables the resize impact of the children of the parentControl on the current control - eventually correcting its size.
        /// </summary>
        public void StartGrowParentDuringTranslation()
		{
            // Handlers are attached before the flag is set; events raised in between are treated
            // as disabled.
            SetupGrowParentAnchorFamilyControl((Control) parentControl);
            growParentToFitEnabled = true;
		}


        /// <summary>
        /// Stops the grow of the parent control due to translation.
        /// </summary>
        /// <remarks>
        /// This method should be called at the beginning of the layout (OnLayout) so that afterwards the controls can be resized
        /// properly by the user without the parent resizing exclusively due to the translation.
        /// </remarks>
        public void EndGrowParentDuringTranslation()
		{
			growParentToFitEnabled = false;
			// The flag is cleared before the final fit so that resizing the children here does not
			// spread to their siblings.
			GrowParentsToFitChain((Control) parentControl);
		}

        /// <summary>
        /// Computes the desired growth of the control due to the impact of its children.
        /// </summary>
        /// <remarks>
        /// Each child will compute its desired growth and the governing parent will end up with the maximum 
        /// desired grow among all its children.
        /// </remarks>
        /// <param name="control">Control whose children will be iterated.</param>
        private static void GrowParentsToFitChain(Control control)
        {
            // Children are grown first (post-order), so a parent measures its children at their
            // final widths.
            foreach (Control c in control.Controls)
            {
                GrowParentsToFitChain(c);                
            }

            // Only these container kinds grow; any other control only passes the recursion on to
            // its children.
            if (!(control is GroupBoxControl) && !(control is TranslateForm) && !(control is TranslateDialogUserControl) && !(control is CollapsePanelControl))
            {
                return;
            }

            int desiredGrow = 0;
            foreach (Control childC in control.Controls)
            {                
                // Controls on tab pages are measured against their TabPage but still add to the
                // growth of this container, since tab pages are not grown themselves.
                if (childC is TabControl)
                {
                    foreach (TabPage childTabPage in ((TabControl)childC).TabPages)
                    {
                        foreach (Control control3 in childTabPage.Controls)
                        {                            
                            ComputeDesiredGrowth(childTabPage, control3, ref desiredGrow);
                        }
                    }
                }

                if (childC is IGrowParentAnchorFamilyControlClass || (childC is TranslateDialogUserControl) || (childC is CollapsePanelControl))
                {                    
                    ComputeDesiredGrowth(control, childC, ref desiredGrow);
                }
            }

            // The parent only widens, never shrinks; zero or negative growth leaves it as it is.
            if (desiredGrow > 0)
            {
                control.Width += desiredGrow;
            }
        }

        /// <summary>
        /// Computes the desired growth on the parent control to fit a child control (which 
        /// may be at the extremity of the parent control - or even beyond it).
        /// </summary>
        /// <param name="parentControl">Parent control whose resize will be computed.</param>
        /// <param name="childControl">Child control that will determine the desired grow for the parent.</param>
        /// <param name="desiredGrowth">Desired grow for the parent control.</param>
        private static void ComputeDesiredGrowth(Control parentControl, Control childControl, ref int desiredGrowth)
        {
            // Example: the margin is 20, ClientSize.Width is 300 and child.Right is 295, so 295 +
            // 20 - 300 = 15 and the parent grows by 15.
            var desiredRightMargin = IDEAL_PARENT_RIGHT_MARGIN;

            // Nested dialog user controls, collapse panels and group boxes in a dialog user
            // control use the parent's own right margin in place of the fixed margin.
            if ((childControl is TranslateDialogUserControl) || (childControl is CollapsePanelControl) || ((parentControl is TranslateDialogUserControl) && (childControl is GroupBoxControl)))
            {
                desiredRightMargin = parentControl.Margin.Right;
            }

            //if too wide (out of bounds) - will grow the right margin to fit exactly
            if (childControl.Right > parentControl.ClientSize.Width - desiredRightMargin)
            {
                var desiredGrowingDistance = 
                    childControl.Right + desiredRightMargin - parentControl.ClientSize.Width;

                // The parent is widened after this by the same distance, so a left+right anchored
                // child shrinks now and grows back, and a right anchored child moves left now and
                // returns, each ending the distance wide of the margin.
                if ((childControl.Anchor & AnchorStyles.Left) != 0 &&
                    (childControl.Anchor & AnchorStyles.Right) != 0)
                {
                    childControl.Width -= desiredGrowingDistance;
                }
                else if ((childControl.Anchor & AnchorStyles.Right) != 0)
                {
                    childControl.Left -= desiredGrowingDistance;
                }

                // Keeps the largest overflow among the children; the parent is widened once by
                // this amount.
                if (desiredGrowingDistance > desiredGrowth)
                {
                    desiredGrowth = desiredGrowingDistance;
                }
            }
        }

        /// <summary>
        /// Sets up the properties in the parent control for grouping behaviour (recursively - search for IGrowParentAnchorFamilyControlClass)
        /// </summary>
        /// <param name="control">Target control to search for growth-parent anchor family.</param>
        private void SetupGrowParentAnchorFamilyControl(Control control)
        {
            foreach (Control childC in control.Controls)
            {
                if (ControlHasDefinedGrowParentAnchorFamilyBehaviour(childC))
                {
					//configure
                    childC.LocationChanged +=
                        new EventHandler(IGrowParentAnchorFamilyControlClass_LocationChanged);
					childC.SizeChanged += 
						new EventHandler(IGrowParentAnchorFamilyControlClass_SizeChanged);

					// Holds the starting Left so that the first LocationChanged can compute a
					// delta.
					UpdateControlPreviousLocation(childC);
                }
                else if (childC is ILeftBuddyDesignator)
                {
                    //setup growing for left-buddies so that impact of the labels on layout is also taken into account
                    ((ILeftBuddyDesignator)childC).GrowParentToFitEnabled = true;
                }                                
            }

            //recursive call for children of children
            foreach (Control childControl in control.Controls)
            {
                // Second pass, so all the children of one level are set up before any
                // grandchildren.
                SetupGrowParentAnchorFamilyControl(childControl);
            }
        }

        /// <summary>
        /// Updates the control previous location in the memoization dictionary.
        /// </summary>
        /// <param name="c">Control being moved.</param>
        private void UpdateControlPreviousLocation(Control c)
        {
            IGrowParentAnchorFamilyControlClass controlCasted = (IGrowParentAnchorFamilyControlClass)c;

            // Set up can run more than once on the same control, so the key may already be there.
            if (previousLocationDict.ContainsKey(controlCasted))
            {
                previousLocationDict[controlCasted] = c.Left;
            }
            else
            {
                previousLocationDict.Add(controlCasted, c.Left);   
            }            
        }

        /// <summary>
        /// Only Move, Grow and MoveAndGrow take part; Fixed and Undefined controls get no handlers
        /// and no memoized location.
        /// </summary>
        private static bool ControlHasDefinedGrowParentAnchorFamilyBehaviour(Control c)
        {
            return c is IGrowParentAnchorFamilyControlClass &&
                (((IGrowParentAnchorFamilyControlClass) c).GrowthAnchorFamilyBehaviour !=
                    GrowParentAnchorFamilyBehaviour.Fixed) &&
                (((IGrowParentAnchorFamilyControlClass)c).GrowthAnchorFamilyBehaviour !=
                    GrowParentAnchorFamilyBehaviour.Undefined);
        }

        private void IGrowParentAnchorFamilyControlClass_LocationChanged(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            IGrowParentAnchorFamilyControlClass growControl = (IGrowParentAnchorFamilyControlClass)control;

            // ShiftControl and GrowControl set controlBeingMovedInternally, so their own moves do
            // not spread again and loop among siblings.
            if (!IsControlBeingMovedInternally(growControl))
            {
                if (ShouldMoveAnchorFamilyControl(growControl))
                {
                    // Example: the previous Left is 100 and the new one is 130, so every sibling
                    // family member is shifted by +30.
                    var deltaX = control.Location.X - previousLocationDict[growControl];

                    foreach (Control c in control.Parent.Controls)
                    {
                        if ((c != control) && (c is IGrowParentAnchorFamilyControlClass))
                        {
                            ShiftControl(deltaX, c);
                        }
                    }
                }
            }

            // Always refreshed, even for internal moves, so the next delta is measured from the
            // current position.
            UpdateControlPreviousLocation(control);
        }

		/// <summary>
		/// Determines if a control in the grow parent anchor is being moved interally.
		/// </summary>
		/// <remarks>
		/// Controls being moved internally shouldn't be moved the most up to date way possible.
		/// </remarks>
		/// <param name="growControl">Control that may be moving internally.</param>
		/// <returns>Returns <c>true</c> if the control is moving internally and <c>false</c> if not.</returns>
		private bool IsControlBeingMovedInternally(IGrowParentAnchorFamilyControlClass growControl)
		{
			return controlBeingMovedInternally == growControl;
		}

		/// <summary>
		/// Shifts a control to a position by a given distance (only horizontally).
		/// </summary>
		/// <param name="deltaX">Delta of moving.</param>
		/// <param name="c">Control to be moved.</param>
		private void ShiftControl(int deltaX, Control c)
		{
			// Set before the move so that the LocationChanged this move raises is ignored; it is
			// cleared again afterwards.
			controlBeingMovedInternally = (IGrowParentAnchorFamilyControlClass)c;
			if (ShouldMoveAnchorFamilyControl(controlBeingMovedInternally))
			{
				c.Left += deltaX;
			}

			controlBeingMovedInternally = null;
		}

		/// <summary>
		/// Unlike LocationChanged, no previous size is kept; siblings are grown to the right edge
		/// of the sender and not by a delta.
		/// </summary>
		private void IGrowParentAnchorFamilyControlClass_SizeChanged(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			IGrowParentAnchorFamilyControlClass growControl = (IGrowParentAnchorFamilyControlClass)control;

			if (!IsControlBeingMovedInternally(growControl))
			{
				if (ShouldGrowAnchorFamilyControl(growControl))
				{
					foreach (Control c in control.Parent.Controls)
					{
						if ((c != control) && (c is IGrowParentAnchorFamilyControlClass))
						{
							GrowControl(control, c);
						}
					}
				}
			}
		}

		/// <summary>
		/// Grows a control to fit horizontally in another control.
		/// </summary>
		/// <param name="control">Control containing the control to grow.</param>
		/// <param name="c">Control to be grown.</param>
		private void GrowControl(Control control, Control c)
		{
			controlBeingMovedInternally = (IGrowParentAnchorFamilyControlClass)c;
			// Only widens: a sibling already reaching the right edge of the sender or beyond it is
			// left as it is.
			if ((c.Right < control.Right) && ShouldGrowAnchorFamilyControl(controlBeingMovedInternally))
			{
				c.Width += control.Right - c.Right;
			}
			controlBeingMovedInternally = null;
		}

		private bool growParentToFitEnabled;

		private bool ShouldGrowAnchorFamilyControl(IGrowParentAnchorFamilyControlClass control)
		{
			// Both checks return false once EndGrowParentDuringTranslation has cleared the flag,
			// so moves by the user after layout do not spread.
			return growParentToFitEnabled && (
				(control.GrowthAnchorFamilyBehaviour == GrowParentAnchorFamilyBehaviour.MoveAndGrow) || 
				(control.GrowthAnchorFamilyBehaviour == GrowParentAnchorFamilyBehaviour.Grow));
		}

		private bool ShouldMoveAnchorFamilyControl(IGrowParentAnchorFamilyControlClass control)
		{
			return growParentToFitEnabled && (
				(control.GrowthAnchorFamilyBehaviour == GrowParentAnchorFamilyBehaviour.MoveAndGrow) || 
				(control.GrowthAnchorFamilyBehaviour == GrowParentAnchorFamilyBehaviour.Move));
		}
    }
}
