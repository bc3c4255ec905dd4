// Written in SWIG's form from its callers: the generated proxy for this native type is not in the source.
namespace Ixritra.Engine.Map.SWIG {

public enum GUI_3DN_MODE {
  GUI_3DN_MODE_ROTATE,
  GUI_3DN_MODE_ZOOM,
  GUI_3DN_MODE_PAN,
}

}
