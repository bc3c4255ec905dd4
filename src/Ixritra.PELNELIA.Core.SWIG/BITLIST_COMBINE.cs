/*
 * Four combine modes with implicit values 0 to 3 in declaration order.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	public enum BITLIST_COMBINE {
		BITLIST_COMBINE_AND,
		BITLIST_COMBINE_OR,
		BITLIST_COMBINE_XOR,
		BITLIST_COMBINE_NAND
	}
}
