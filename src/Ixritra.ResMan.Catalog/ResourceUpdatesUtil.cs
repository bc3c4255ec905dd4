/*
 * Packages catalog/files pairs from a directory tree, either into a zip or as renamed copies for
 * online updates. Each builder reads the Resource or User file names from CatalogType attributes.
 * A directory is used only when both of its files exist. Output folders are created before
 * writing.
 */
using System;
using System.IO;
using Ionic.Zip;

namespace Ixritra.ResMan.Catalog
{
	/// <summary>
	/// Utility Class for provision of helper function to build ResMan updates using a directory containing ResMan catalog/files for the update
	/// </summary>
	public static class ResourceUpdatesUtil
	{
		/// <summary>
		/// Scans every subdirectory below inputDir, but not inputDir itself, and zips each Resource
		/// pair under the product code with its braces removed, followed by the relative path.
		/// </summary>
		public static void BuildOfflinePack(string productCode, string inputDir, string outputFile)
		{
			var outputFolder = Path.GetDirectoryName(outputFile);
			// GetDirectoryName gives an empty string for a bare file name, and in that case the
			// file is saved to the current directory with no folder to create.
			if (!string.IsNullOrEmpty(outputFolder) && !Directory.Exists(outputFolder))
				Directory.CreateDirectory(outputFolder);

			var zipFile = new ZipFile();
			var directoryInfo = new DirectoryInfo(inputDir);

			foreach (var fileInfo in directoryInfo.GetDirectories("*", SearchOption.AllDirectories))
			{
				var catalogFile = Path.Combine(fileInfo.FullName, EnumHelper.GetAttributeOfType<CatalogName>(CatalogType.Resource).Value);
				var filesFile = Path.Combine(fileInfo.FullName, EnumHelper.GetAttributeOfType<FilesName>(CatalogType.Resource).Value);
				if (File.Exists(catalogFile) && File.Exists(filesFile))
				{
					// For example, with product code "{ABC}", input directory C:\in and
					// subdirectory C:\in\a\b, the entries go under ABC\a\b.
					var fullDirectory = Path.Combine(productCode.Replace("{","").Replace("}",""), fileInfo.FullName.Substring(directoryInfo.FullName.Length).Trim('\\'));
					zipFile.AddFile(catalogFile, fullDirectory);
					zipFile.AddFile(filesFile, fullDirectory);
				}
			}
			zipFile.Save(outputFile);
		}

		/// <summary>
		/// Adds both files at the zip root only when the pair exists; otherwise the folder adds
		/// nothing.
		/// </summary>
		static void AddCustomFilesToZip(string inputDir, ZipFile zipFile, CatalogType catalogType)
		{
			var catalogFile = Path.Combine(inputDir, EnumHelper.GetAttributeOfType<CatalogName>(catalogType).Value);
			var filesFile = Path.Combine(inputDir, EnumHelper.GetAttributeOfType<FilesName>(catalogType).Value);

			if (File.Exists(catalogFile) && File.Exists(filesFile))
			{
				zipFile.AddFile(catalogFile, "");
				zipFile.AddFile(filesFile, "");
			}
		}
		
		public static void BuildCustomPack(string inputDir, string outputFile, string userInputDir="")
		{
			var outputFolder = Path.GetDirectoryName(outputFile);
			if (!string.IsNullOrEmpty(outputFolder) && !Directory.Exists(outputFolder))
				Directory.CreateDirectory(outputFolder);

			var zipFile = new ZipFile();

			AddCustomFilesToZip(inputDir, zipFile, CatalogType.Resource);
			// With the default empty userInputDir, Path.Combine yields bare file names resolved
			// against the current directory.
			AddCustomFilesToZip(userInputDir, zipFile, CatalogType.User);

			zipFile.Save(outputFile);
		}

		/// <summary>
		/// Mirrors each qualifying subdirectory into outputDir and copies its pair there under a
		/// prefixed name, overwriting any existing files.
		/// </summary>
		public static void BuildOnlineUpdates(string productCode, string inputDir, string outputDir)
		{
			var directoryInfo = new DirectoryInfo(inputDir);

			foreach (var fileInfo in directoryInfo.GetDirectories("*", SearchOption.AllDirectories))
			{
				var catalogFile = Path.Combine(fileInfo.FullName, EnumHelper.GetAttributeOfType<CatalogName>(CatalogType.Resource).Value);
				var filesFile = Path.Combine(fileInfo.FullName, EnumHelper.GetAttributeOfType<FilesName>(CatalogType.Resource).Value);
				if (File.Exists(catalogFile) && File.Exists(filesFile))
				{
					var fullDirectory = Path.Combine(outputDir, fileInfo.FullName.Substring(directoryInfo.FullName.Length).Trim('\\'));
					if (!Directory.Exists(fullDirectory))
						Directory.CreateDirectory(fullDirectory);
					var catalog = Catalog.Load(catalogFile);
					var prefix = $"{productCode}_{catalog.CatalogBaseVersion.Major}_{catalog.CatalogBaseVersion.Minor}_{catalog.CatalogBaseVersion.Build}_{catalog.CatalogBaseVersion.Revision}_{catalog.CatalogVersion.Major}_{catalog.CatalogVersion.Minor}_{catalog.CatalogVersion.Build}.";
					File.Copy(catalogFile, Path.Combine(fullDirectory, prefix+EnumHelper.GetAttributeOfType<CatalogName>(CatalogType.Resource).Value), true);
					File.Copy(filesFile, Path.Combine(fullDirectory, prefix+EnumHelper.GetAttributeOfType<FilesName>(CatalogType.Resource).Value), true);
				}
			}
		}
	}
}
