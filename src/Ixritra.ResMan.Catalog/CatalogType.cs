/*
 * Declares the two catalog kinds, Resource and User, and attaches to each the file names and
 * folder name used to find its catalog and files. The other members are aliases of these two
 * kinds.
 */
namespace Ixritra.ResMan.Catalog
{
	public enum CatalogType
	{
		[FilesName("files.ixritra_resources")]
		[CatalogName("resource_catalog.xmlz")]
		[ResourceFileFolder("resourcefiles")]
		Resource,
		[CatalogName("user_catalog.xmlz")]
		[FilesName("user_files.ixritra_resources")]
		[ResourceFileFolder("user")]
		User,
		// Names the callers use (InstallResources: Standard/Custom, CustomResourcePackBuilder:
		// Resource/Catalog) for the same two kinds.
		[FilesName("files.ixritra_resources")]
		[CatalogName("resource_catalog.xmlz")]
		[ResourceFileFolder("resourcefiles")]
		Standard = Resource,
		/// <summary>
		/// Custom and Catalog share User's value and Standard shares Resource's value, so each
		/// alias repeats the same attributes, giving identical names whichever member a value is
		/// read back as.
		/// </summary>
		[CatalogName("user_catalog.xmlz")]
		[FilesName("user_files.ixritra_resources")]
		[ResourceFileFolder("user")]
		Custom = User,
		[CatalogName("user_catalog.xmlz")]
		[FilesName("user_files.ixritra_resources")]
		[ResourceFileFolder("user")]
		Catalog = User
	}
}
