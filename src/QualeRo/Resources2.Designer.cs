using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode, CompilerGenerated]
internal sealed class Resources2
{
	private static ResourceManager resourceMan;
	
	private static CultureInfo resourceCulture;

	internal Resources2()
	{
	}

	/// <summary>
	/// The key of the encrypted settings store, kept as the StoreKey resource. No Resources2
	/// resources ship with the assembly, so there is no key and null is returned.
	/// </summary>
	internal static byte[] GetStoreKey()
	{
		if (resourceMan == null)
		{
			resourceMan = new ResourceManager("Resources2", typeof(Resources2).Assembly);
		}
		try
		{
			return (byte[])resourceMan.GetObject("StoreKey", resourceCulture);
		}
		catch (MissingManifestResourceException)
		{
			return null;
		}
	}
}
