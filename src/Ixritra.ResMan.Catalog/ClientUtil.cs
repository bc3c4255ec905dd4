using System;
using System.IO;

namespace Ixritra.ResMan.Catalog
{
	/// <summary>
	/// The client half of the catalogs: installs and removes the resource packs that CatalogUtil
	/// builds, for InstallResources and GeoRefresh's resource updates.
	/// A pack is a folder holding a catalog and its resource file; the resource file's stored
	/// files are written under resourceFilePath, and the catalog is kept as the record of the
	/// install under userResourcePath at the pack's relative folder.
	/// </summary>
	public static class ClientUtil
	{
		/// <summary>
		/// Called once a pack folder before it is installed (the folder, its index, the count);
		/// returning 1 cancels the install.
		/// </summary>
		public delegate Int16 ProgressCallbackReturns1ToCancel(string resourceDir, int file, int total);

		/// <summary>
		/// Installs every pack found in resourcePath (and its subfolders) as catalogType, then the
		/// custom packs in customResourcePath. Without force a pack whose record holds the same
		/// base version and an equal or newer version is skipped.
		/// </summary>
		public static bool InstallIxritraResources(string binPath, string resourcePath, string userResourcePath, string resourceFilePath, string customResourcePath, ref string errorMessageIfUnsucessful, CatalogType catalogType, bool force, ProgressCallbackReturns1ToCancel callback)
		{
			if (!Directory.Exists(resourcePath))
			{
				errorMessageIfUnsucessful = string.Format("The resource folder {0} does not exist.", resourcePath);
				return false;
			}

			if (!InstallPacks(resourcePath, userResourcePath, resourceFilePath, catalogType, force, callback, ref errorMessageIfUnsucessful))
				return false;

			if (!string.IsNullOrEmpty(customResourcePath) && Directory.Exists(customResourcePath))
				return InstallPacks(customResourcePath, userResourcePath, resourceFilePath, CatalogType.Custom, force, callback, ref errorMessageIfUnsucessful);

			return true;
		}

		/// <summary>
		/// Removes the files of every standard pack recorded under userResourcePath, and the
		/// records; custom packs the user installed stay.
		/// </summary>
		public static bool UninstallResources(string binPath, string resourcePath, string userResourcePath, string resourceFilePath, ref string errorMessageIfUnsucessful)
		{
			if (!Directory.Exists(userResourcePath))
			{
				errorMessageIfUnsucessful = string.Format("The user resource folder {0} does not exist.", userResourcePath);
				return false;
			}

			foreach (string record in Directory.GetFiles(userResourcePath, CatalogFileName(CatalogType.Standard), SearchOption.AllDirectories))
			{
				foreach (var file in Catalog.Load(record).Files)
				{
					string path = Path.Combine(resourceFilePath, file.Key);
					if (File.Exists(path))
						File.Delete(path);
				}
				File.Delete(record);
			}
			return true;
		}

		static string CatalogFileName(CatalogType type)
		{
			return EnumHelper.GetAttributeOfType<CatalogName>(type).Value;
		}

		static bool InstallPacks(string packRoot, string userResourcePath, string resourceFilePath, CatalogType type, bool force, ProgressCallbackReturns1ToCancel callback, ref string errorMessage)
		{
			string[] catalogs = Directory.GetFiles(packRoot, CatalogFileName(type), SearchOption.AllDirectories);
			string root = new DirectoryInfo(packRoot).FullName;

			for (int i = 0; i < catalogs.Length; i++)
			{
				string packDir = Path.GetDirectoryName(Path.GetFullPath(catalogs[i]));
				if (callback != null && callback(packDir, i, catalogs.Length) == 1)
				{
					errorMessage = "The resource installation was cancelled.";
					return false;
				}

				string relative = packDir.Substring(root.TrimEnd(Path.DirectorySeparatorChar).Length).Trim(Path.DirectorySeparatorChar);
				InstallPack(packDir, Path.Combine(userResourcePath, relative), resourceFilePath, type, force);
			}
			return true;
		}

		static void InstallPack(string packDir, string recordDir, string resourceFilePath, CatalogType type, bool force)
		{
			string catalogFile = Path.Combine(packDir, CatalogFileName(type));
			string recordFile = Path.Combine(recordDir, CatalogFileName(type));
			Catalog pack = Catalog.Load(catalogFile);

			if (!force && File.Exists(recordFile))
			{
				Catalog installed = Catalog.Load(recordFile);
				if (installed.CatalogBaseVersion == pack.CatalogBaseVersion && installed.CatalogVersion >= pack.CatalogVersion)
					return;
			}

			ExtractFiles(Path.Combine(packDir, EnumHelper.GetAttributeOfType<FilesName>(type).Value), resourceFilePath);

			foreach (string deleted in pack.DeleteFiles)
			{
				string path = Path.Combine(resourceFilePath, deleted);
				if (deleted.Length > 0 && File.Exists(path))
					File.Delete(path);
			}

			Directory.CreateDirectory(recordDir);
			File.Copy(catalogFile, recordFile, true);
		}

		/// <summary>
		/// Reads the layout CatalogUtil writes: magic number, serial version, index offset; at the
		/// index the count, then offset and name of each stored file; at each offset the length
		/// and the gzip bytes.
		/// </summary>
		static void ExtractFiles(string resourceFile, string resourceFilePath)
		{
			using (var stream = File.OpenRead(resourceFile))
			using (var reader = new BinaryReader(stream))
			{
				if (reader.ReadInt64() != Catalog.RESOURCE_MAGIC_NO)
					throw new InvalidDataException(string.Format("{0} is not a resource file.", resourceFile));
				reader.ReadInt32();
				stream.Seek(reader.ReadInt64(), SeekOrigin.Begin);

				int count = reader.ReadInt32();
				var infos = new CatalogUtil.StorageInfo[count];
				for (int i = 0; i < count; i++)
					infos[i] = new CatalogUtil.StorageInfo { Offset = reader.ReadInt64(), Name = reader.ReadString() };

				foreach (var info in infos)
				{
					stream.Seek(info.Offset, SeekOrigin.Begin);
					byte[] data = reader.ReadBytes(reader.ReadInt32());
					var target = new FileInfo(Path.Combine(resourceFilePath, info.Name));
					Directory.CreateDirectory(target.DirectoryName);
					CompressUtil.Decompress(new MemoryStream(data), target);
				}
			}
		}
	}
}
