using Ixritra.Engine.Map.SWIG;

namespace Ixritra.DDDViewer
{
    public enum WireFrameCommand
    {
        ClearAll,
        Undo,
        Redo,
        Add,
        Delete
    }

    /// <summary>
    /// Plain managed copy of the flags, so it stays valid after the unmanaged capabilities object
    /// is disposed.
    /// </summary>
    public struct WireFrameCommandCapabilities
    {
        public bool CanSave;
        public bool CanClearAll;
        public bool CanUndo;
        public bool CanRedo;
        public bool CanAdd;
        public bool CanDelete;
    }

    /// <summary>
    /// useful utilities for wireframing.
    /// </summary>
    public static class WireframeUtilities
    {
        /// <summary>
        /// Sends a wireframe command to a <see cref="I3DView"/> interface.
        /// </summary>
        /// <param name="view">An <see cref="I3DView"/> interface.</param>
        /// <param name="command">A <see cref="WireFrameCommand"/></param>
        public static void ExecuteWireFrameCommand(I3DView view, WireFrameCommand command)
        {
            // The unmanaged call reports failure only through a non-zero return, which becomes an
            // exception here.
            if (view.sExecuteWireFrameCommand((Ixritra.Engine.Map.SWIG.WireFrameCommand)command) != 0)
                throw new Ixritra.Core.UnmanagedException("I3DView.sExecuteWireFrameCommand");
        }

        /// <summary>
        /// Obtain a <see cref="WireFrameCommandCapabilities"/> from a <see cref="I3DView"/> interface.
        /// </summary>
        /// <param name="view">A <see cref="I3DView"/> interface.</param>
        /// <returns>A <see cref="WireFrameCommandCapabilities"/>.</returns>
        public static WireFrameCommandCapabilities GetWireFrameCommandCapabilities(I3DView view)
        {
            // The wrapper holds unmanaged state and is disposed on leaving this block, so every
            // flag is copied into the managed struct first.
            using (Ixritra.Engine.Map.SWIG.WireFrameCommandCapabilities caps = view.GetWireFrameCommandCapabilities())
            {
                return new WireFrameCommandCapabilities()
                {
                    CanSave = caps.CanSave,
                    CanClearAll = caps.CanClearAll,
                    CanUndo = caps.CanUndo,
                    CanRedo = caps.CanRedo,
                    CanAdd = caps.CanAdd,
                    CanDelete = caps.CanDelete
                };
            }
        }
    }
}
