/*
 * Three open modes with implicit values 0, 1 and 2 in declaration order.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	public enum OBASE_MODE {
		OBASE_OPEN_READ,
		OBASE_OPEN_CREATE,
		OBASE_OPEN_MODIFY
	}
}
