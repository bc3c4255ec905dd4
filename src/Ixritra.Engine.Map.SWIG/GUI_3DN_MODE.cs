// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

public enum GUI_3DN_MODE {
  GUI_3DN_MODE_ROTATE,
  GUI_3DN_MODE_ZOOM,
  GUI_3DN_MODE_PAN,
}

}
