/*
 * Design-time support for label controls: it stops drag-resizing while AutoSize is on, adds a text
 * baseline snap line, and shifts the leading edge snap line by the label's text padding. For
 * LabelControl components, it also draws a buddy glyph. Initialize puts an adorner holding that
 * glyph on the behavior service and subscribes to selection changes. OnSelectionChanged updates
 * the glyph when the label or its BuddyControl becomes selected or deselected, and Dispose removes
 * the adorner and unsubscribes. SnapLines reads TextAlign, AutoSize and BorderStyle through
 * TypeDescriptor and falls back to defaults when a property is absent.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Ixritra.GX.Controls.Design
{
    internal class LabelControlDesigner : ControlDesigner
    {
        /// <summary>
        /// Returns its argument unchanged; SnapLines wraps the reflected method name with it.
        /// </summary>
        public static string _n(string stringToBeTranslated){return stringToBeTranslated;}
        public LabelControlDesigner()
        {
            AutoResizeHandles = true;
        }

        /// <summary>
        /// Gives the pixel correction added to the baseline when AutoSize is off. Middle- or
        /// bottom-aligned text gets +1 with a FixedSingle or Fixed3D border and 0 otherwise.
        /// Top-aligned text gets -1 with no border and 0 with any border. For example, TopLeft with
        /// BorderStyle.None yields -1, and MiddleCenter with Fixed3D yields +1.
        /// </summary>
        private int LabelBaselineOffset(ContentAlignment alignment, BorderStyle borderStyle)
        {
            if ((alignment & (ContentAlignment.MiddleCenter | ContentAlignment.MiddleLeft | ContentAlignment.MiddleRight)) != 0 || (alignment & (ContentAlignment.TopCenter | ContentAlignment.TopLeft | ContentAlignment.TopRight)) == 0)
            {
                if (borderStyle != BorderStyle.None)
                {
                    if (borderStyle == BorderStyle.FixedSingle || borderStyle == BorderStyle.Fixed3D) return 1;
                    return 0;
                }
                return 0;
            }
            if (borderStyle != BorderStyle.None)
            {
                if (borderStyle == BorderStyle.FixedSingle || borderStyle == BorderStyle.Fixed3D) return 0;
                return 0;
            }
            return -1;
        }
        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules selectionRules = base.SelectionRules;
                PropertyDescriptor autoSize = TypeDescriptor.GetProperties(base.Component)["AutoSize"];
                // With AutoSize on, all four sizeable edges are cleared, so the control can still
                // be moved but not resized by dragging.
                if (autoSize != null && (bool)autoSize.GetValue(base.Component)) selectionRules &= ~(SelectionRules.BottomSizeable | SelectionRules.TopSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable);
                return selectionRules;
            }
        }
        public override IList SnapLines
        {
            get
            {
                ArrayList arrayList = base.SnapLines as ArrayList;
                ContentAlignment alignment = ContentAlignment.TopLeft;
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(base.Component);
                PropertyDescriptor pdesc;
                pdesc = properties["TextAlign"];
                // Without a TextAlign property the alignment stays TopLeft.
                if (pdesc != null) alignment = (ContentAlignment)pdesc.GetValue(base.Component);
                int textBaseline = DesignerUtils.GetTextBaseline(Control, alignment);
                pdesc = properties["AutoSize"];
                // The border correction is applied only when an AutoSize property exists and is
                // false.
                if (pdesc != null && !(bool)pdesc.GetValue(base.Component))
                {
                    BorderStyle borderStyle = BorderStyle.None;
                    pdesc = properties["BorderStyle"];
                    if (pdesc != null) borderStyle = (BorderStyle)pdesc.GetValue(base.Component);
                    textBaseline += LabelBaselineOffset(alignment, borderStyle);
                }
                arrayList.Add(new SnapLine(SnapLineType.Baseline, textBaseline, SnapLinePriority.Medium));
                Label label = Control as Label;
                if (label != null && label.BorderStyle == BorderStyle.None)
                {
                    // The padding adjustment runs only for a borderless Label, and only when
                    // reflection finds both the type and its non-public method; otherwise the snap
                    // lines are returned without it.
                    Type type = Type.GetType("System.Windows.Forms.Label");
                    if (type != null)
                    {
                        MethodInfo method = type.GetMethod(_n("GetLeadingTextPaddingFromTextFormatFlags"), BindingFlags.Instance | BindingFlags.NonPublic);
                        if (method != null)
                        {
                            int leadingPadding = (int)method.Invoke(base.Component, null);
                            bool isRightToLeft = label.RightToLeft == RightToLeft.Yes;
                            // Only the first Left snap line is shifted, or the first Right one
                            // when RightToLeft is Yes, and the padding is negated for
                            // right-to-left. For example, a padding of 3 moves a Left line by +3
                            // and a Right line by -3.
                            for (int i = 0; i < arrayList.Count; i++)
                            {
                                SnapLine snapLine = arrayList[i] as SnapLine;
                                if (snapLine != null && snapLine.SnapLineType == (isRightToLeft ? SnapLineType.Right : SnapLineType.Left))
                                {
                                    snapLine.AdjustOffset(isRightToLeft ? (-leadingPadding) : leadingPadding);
                                    break;
                                }
                            }
                        }
                    }
                }
                return arrayList;
            }
        }
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // The adorner, glyph and selection subscription are created only for LabelControl
            // components; for other controls those fields stay null.
            if (component is LabelControl)
            {
                this.labelControl = (LabelControl)component;
                this.adorner = new Adorner();
                base.BehaviorService.Adorners.Add(this.adorner);
                this.buddyGlyph = new BuddyGlyph(base.BehaviorService, this.labelControl);
                this.adorner.Glyphs.Add(this.buddyGlyph);
                this.iss = (this.GetService(typeof(ISelectionService)) as ISelectionService);
                if (this.iss != null)
                {
                    this.iss.SelectionChanged += new EventHandler(this.OnSelectionChanged);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The adorner is removed only while the behavior service is still available; the
                // field is cleared either way.
                if (this.adorner != null)
                {
                    BehaviorService behaviorService = base.BehaviorService;
                    if (behaviorService != null)
                    {
                        behaviorService.Adorners.Remove(this.adorner);
                    }
                }
                this.adorner = null;
                if (this.iss != null)
                {
                    this.iss.SelectionChanged -= new EventHandler(this.OnSelectionChanged);
                    this.iss = null;
                }
            }
            base.Dispose(disposing);
        }
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            bool componentSelected = this.iss.GetComponentSelected(this.labelControl);
            // The buddy's selection is checked only when the label itself is not selected and has
            // a BuddyControl.
            if (!componentSelected && this.labelControl.BuddyControl != null)
            {
                componentSelected = this.iss.GetComponentSelected(this.labelControl.BuddyControl);
            }
            // Comparing against the glyph's current state means the adorner repaints only when the
            // self-or-buddy selection actually changes.
            if (this.buddyGlyph.IsSelfOrBuddySelected != componentSelected)
            {
                this.buddyGlyph.IsSelfOrBuddySelected = componentSelected;
                this.adorner.Invalidate();
            }
        }
        /// <summary>
        /// Created in Initialize for LabelControl components and removed from the behavior service
        /// in Dispose.
        /// </summary>
        private Adorner adorner;
        private BuddyGlyph buddyGlyph;
        /// <summary>
        /// Subscribed to in Initialize; Dispose unsubscribes and clears it.
        /// </summary>
        private ISelectionService iss;
        private LabelControl labelControl;
    }
}
