using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Control for displaying and manipulating various DDD tools. This includes the "Interpretations" .
    /// </summary>
    public partial class ToolsControl : TranslateUserControl
    {
        /// <summary>
        /// Maintains auto statistics window.
        /// </summary>
        static VoxStats g_voxStatsDlg = null;

        /// <summary>
        /// Maintains the last thematic visible height for the legend
        /// </summary>
        private static int g_lastThematicHeight = -1;

        /// <summary>
        /// Maintains auto statistics window.
        /// </summary>
        static VectorStats g_vectorStatsDlg = null;

        /// <summary>
        /// Pen used to draw the drag hint where a drop is allowed.
        /// </summary>
        private static Pen m_dragHintPen = new Pen(Brushes.Black, 2f);

        /// <summary>
        /// Pen used to draw the drag hint where a drop is not allowed.
        /// </summary>
        private static Pen m_dragHintNoPen = new Pen(Brushes.White, 2f);

        #region classifications

        #region transparency info for items

        /// <summary>
        /// Walks the item and all nested children depth-first; the item itself comes before its
        /// descendants.
        /// </summary>
        private IEnumerable<IItemTransparencyInfo> EnumerateTransparencyInfosForInterpretationItem(InterpretationItem item)
        {
            // Items that do not support transparency are skipped, but their children are still
            // visited.
            if (item.SupportsTransparency)
                yield return item;

            // Lazy recursion: nothing is walked until the caller enumerates, and each nesting
            // level adds one iterator frame.
            foreach (var i in item.ChildItems.SelectMany(delegate(KeyValuePair<string, InterpretationItem> x)
            {return EnumerateTransparencyInfosForInterpretationItem(x.Value);}))
                yield return i;
        }

        /// <summary>
        /// A group yields nothing of its own; only its items and their descendants are collected,
        /// and an empty group yields an empty sequence.
        /// </summary>
        private IEnumerable<IItemTransparencyInfo> EnumerateTransparencyInfosForInterpretationGroup(InterpretationGroupInfo group)
        {
            foreach (var i in group.Items.SelectMany(delegate(KeyValuePair<string, InterpretationItem> x)
            {return EnumerateTransparencyInfosForInterpretationItem(x.Value);}))
                yield return i;
        }
        #endregion transparency info for items

        #region clip infos for items

        /// <summary>
        /// Items count as having a clip setting only when SecondaryGuid is not Guid.Empty.
        /// </summary>
        IEnumerable<IItemClipInfo> EnumerateClipInfosForInterpretationItem(InterpretationItem item)
        {
            // An item without a clip guid is left out, yet its children are still searched.
            if (item.SecondaryGuid != Guid.Empty)
                yield return item;

            foreach (var i in item.ChildItems.SelectMany(delegate(KeyValuePair<string, InterpretationItem> x)
            {return EnumerateClipInfosForInterpretationItem(x.Value);}))
            {
                // Re-checks the guid on every yielded item; the recursive call already filters
                // this way, so the result is the same without it.
                if (i.SecondaryGuid != Guid.Empty)
                    yield return i;
            }
        }

        IEnumerable<IItemClipInfo> EnumerateClipInfosForInterpretationGroup(InterpretationGroupInfo group)
        {
            foreach (var i in group.Items.SelectMany(delegate(KeyValuePair<string, InterpretationItem> x)
            {return EnumerateClipInfosForInterpretationItem(x.Value);}))
                yield return i;
        }

        #endregion clip infos for items

        #endregion classifications
    }
}
