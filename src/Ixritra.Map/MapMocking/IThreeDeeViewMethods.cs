/*
 * Declares a single method that wraps an engine I3DView handle as an IThreeDeeView.
 */
using Ixritra.Map;

namespace Ixritra.MapMocking
{
	public interface IThreeDeeViewMethods
	{
		Ixritra.Map.IThreeDeeView Wrap(Ixritra.Engine.Map.SWIG.I3DView handle);
	}
}
