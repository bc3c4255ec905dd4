// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

public enum WireFrameCommand {
  ClearAll,
  Undo,
  Redo,
  Add,
  Delete,
}

}
