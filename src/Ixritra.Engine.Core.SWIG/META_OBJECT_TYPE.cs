// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

public enum META_OBJECT_TYPE {
  OT_ATTRIBUTE = 0,
  OT_GROUP = 1,
  META_OT_ATTRIB = OT_ATTRIBUTE,
  META_OT_CLASS = OT_GROUP,
  META_ATTRIB = OT_ATTRIBUTE,
  META_CLASS = OT_GROUP,
  GS_ATTRIB = OT_ATTRIBUTE,
  GS_CLASS = OT_GROUP,
}

}
