/*
 * Holds the native module file name as a compile-time constant string.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	public class IxritraPELNELIAServerModuleGlobals {
		public const string IxritraPELNELIAServerModule = "Ixritra.PELNELIA.Core.dll";
	}
}
