using System;

namespace Ixritra.GX.Controls
{
	/// <summary>
    /// Event arguments to explain a drop process
	/// </summary>
	public class DroppedEventArgs : EventArgs
	{
        /// <summary>
        /// Operation (ie Copy)
        /// </summary>
        public DropOperation Operation { get; set; }

        /// <summary>
        /// Source where we dragged from
        /// </summary>
        public IDragDropSource Source { get; set; }

        /// <summary>
        /// Target where we dragged to
        /// </summary>
        public IDragDropSource Target { get; set; }

        /// <summary>
        /// Items dropped
        /// </summary>
        public object[] DroppedItems { get; set; }
	}
}
