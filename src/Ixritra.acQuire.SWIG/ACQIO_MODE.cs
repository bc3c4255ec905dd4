/*
 * Lists three modes, which take the default values 0, 1 and 2.
 */
namespace Ixritra.acQuire.SWIG {
public enum ACQIO_MODE {
  ACQIO_MODE_DRILLHOLES,
  ACQIO_MODE_POINTSAMPLES,
  ACQIO_MODE_SERVERDEFAULT
}

}
