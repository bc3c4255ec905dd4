// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Map.SWIG {

public enum WireFrameCommand {
  ClearAll,
  Undo,
  Redo,
  Add,
  Delete,
}

}
