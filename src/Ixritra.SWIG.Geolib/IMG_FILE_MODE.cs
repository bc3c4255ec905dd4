/*
 * Lists four open modes numbered 0 to 3, with WRITEREAD (1) placed before READWRITE (2).
 */
namespace Ixritra.SWIG.Geolib {

public enum IMG_FILE_MODE {
  READONLY = 0,
  WRITEREAD = 1,
  READWRITE = 2,
  READWRITE_OR_READONLY = 3
}

}
