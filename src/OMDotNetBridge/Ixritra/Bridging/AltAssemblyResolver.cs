using System;
using System.Reflection;

namespace Ixritra.Bridging
{
	/// <summary>
	/// Assembly resolver helper class.  Resolves requests for this
	/// assembly to the executing assembly.
	/// </summary>
	public class AltAssemblyResolver
	{
		/// <summary>
		/// Constructor.  Loads the resolve handler.
		/// </summary>
		public AltAssemblyResolver()
		{
			// The delegate is kept in a field so the same instance stays reachable for later
			// removal.
			m_ResolveDelegate = new ResolveEventHandler(AssemblyResolveEventHandler);
			AppDomain.CurrentDomain.AssemblyResolve += m_ResolveDelegate;               
		}


		/// <summary>
		/// Resolve to this assembly
		/// </summary>
		public Assembly AssemblyResolveEventHandler (object sender, ResolveEventArgs args)
		{
			// Only an exact full-name match (name, version, culture, public key token) is
			// answered; returning null lets the runtime keep searching other handlers or fail the
			// load.
			if (Assembly.GetExecutingAssembly().FullName == args.Name)
				return Assembly.GetExecutingAssembly();
			else
				return null;
		}


		private string                    m_szDirectory;
		private System.ResolveEventHandler    m_ResolveDelegate;
	}


}
