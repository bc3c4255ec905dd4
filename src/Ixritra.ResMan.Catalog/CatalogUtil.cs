/*
 * Builds a resource package from a directory tree. The package has two parts: a binary resource
 * file that holds each selected file gzip-compressed, and a gzipped XML catalog that maps every
 * file's relative name to its SHA-1 digest. Each static entry point picks a constructor and may
 * load a delete list, then runs a fixed sequence: open the log, create the resource file and its
 * header, walk the tree through the ProcessFileFoundByTraverse hook, append the offset index, then
 * close everything and save the catalog. In update mode the old catalog's digests decide which
 * files are stored again; unchanged files are still listed in the catalog. PublishPatchCatalog
 * copies a finished catalog and resource file under a release-specific prefix.
 */
using System;
using System.IO;
using Ionic.Zlib;
using System.Collections.Generic;

namespace Ixritra.ResMan.Catalog
{
	// We have 2 types of things here:
	// 1. Types used to serialize things to the resources file
	// - Catalog
	// - FileSignatures
	// - SHADigest (byte[])
	// 2. Helpers to create those resource/catalog files

	public class CatalogUtil : TraverseDirectory
	{
		/// <summary>
		/// One index entry: the name of a stored file and the stream position of its int32 length
		/// prefix.
		/// </summary>
		public class StorageInfo 
		{
			public Int64 Offset;
			public string Name;
		}
		#region Data Members

		/// <summary>
		/// CleanStorage creates the stream and writer, and SaveFiles disposes them; every write in
		/// between assumes both are open, so CleanStorage must run before traversal.
		/// </summary>
		private FileStream resourcesStream = null;
		private BinaryWriter resourcesWriter = null;
		private TextWriter logWriter = null;
		/// <summary>
		/// Index entries in write order, one per stored file; this stays null until CleanStorage
		/// creates it.
		/// </summary>
		private List<StorageInfo> storageInfos;
		private Catalog myCatalog;
		/// <summary>
		/// Only the update constructors set this; while it is null, every traversed file is stored.
		/// </summary>
		private Catalog oldCatalog;
		private DirectoryInfo outputDirectoryInfo;
		/// <summary>
		/// Optional folder prefix put in front of every relative name; null leaves names as they
		/// are found under the root.
		/// </summary>
		private string extraDestPath;
		/// <summary>
		/// Counts every file entered into the catalog, including unchanged files whose bytes were
		/// not stored again.
		/// </summary>
		private int filesAdded;

		#endregion

		#region Constructors

		/// <summary>
		/// Wipes and recreates the output directory when base and version are equal. The update
		/// constructors chain through here with the version passed twice, so they also wipe it,
		/// before they overwrite CatalogBaseVersion.
		/// </summary>
		CatalogUtil(string directoryPath, string outputDirectory, Version catalogVersion, Version catalogBaseVersion , string name, string extraDestPath, CatalogType catalogType )
			: base(new DirectoryInfo(directoryPath))
		{
			myCatalog = new Catalog();
			myCatalog.CatalogBaseVersion = catalogBaseVersion;
			myCatalog.CatalogVersion = catalogVersion;
			myCatalog.Name = name;
			myCatalog.Type = catalogType;

			if (catalogBaseVersion == catalogVersion)
				CleanOutputDirectory(outputDirectory);

			outputDirectoryInfo = new DirectoryInfo(outputDirectory);

			this.extraDestPath = extraDestPath;
		}

		CatalogUtil(string directoryPath, string outputDirectory, Version catalogVersion, string name, string extraDestPath, CatalogType type)
			:this(directoryPath,outputDirectory,catalogVersion,catalogVersion,name, extraDestPath, type)
		{ 
		}


		CatalogUtil(string directoryPath, string outputDirectory, Version catalogVersion, string name, string author, string description, string extraDestPath, CatalogType type)
			:this(directoryPath,outputDirectory,catalogVersion,catalogVersion ,name, extraDestPath, type)
		{ 
			myCatalog.Author = author;
			myCatalog.UpdateDescription = description;
		}

		/// <summary>
		/// Update constructor: the chained call wipes the output directory, then the base version
		/// is copied from the old catalog.
		/// </summary>
		CatalogUtil(string directoryPath, string outputDirectory, Version catalogVersion, Catalog _oldCatalog, string name, string extraDestPath)
			:this(directoryPath, outputDirectory, catalogVersion, name, extraDestPath, _oldCatalog.Type)
		{
			oldCatalog = _oldCatalog;
			myCatalog.CatalogBaseVersion = oldCatalog.CatalogBaseVersion;
		}

		CatalogUtil(string directoryPath, string outputDirectory, Version catalogVersion, Catalog _oldCatalog, string name, string description, string licenses, string languages, string extraDestPath)
			:this(directoryPath, outputDirectory, catalogVersion, name, extraDestPath, _oldCatalog.Type)
		{
			myCatalog.UpdateDescription = description;
			myCatalog.AffectedLicenses = licenses;
			myCatalog.AffectedLanguages = languages;
			oldCatalog = _oldCatalog;
			myCatalog.CatalogBaseVersion = oldCatalog.CatalogBaseVersion;
		}

		#endregion 

		/// <summary>
		/// Skips the files named by the catalog type's FilesName and CatalogName attributes,
		/// compared case-insensitively, so earlier outputs lying in the source tree are not packed.
		/// It returns true in every case, so the walk never stops early from here.
		/// </summary>
		protected override bool ProcessFileFoundByTraverse(FileInfo fi)
		{
			if(!fi.Name.Equals(Ixritra.ResMan.Catalog.EnumHelper.GetAttributeOfType<FilesName>(myCatalog.Type).Value, StringComparison.InvariantCultureIgnoreCase) && !fi.Name.Equals(Ixritra.ResMan.Catalog.EnumHelper.GetAttributeOfType<CatalogName>(myCatalog.Type).Value, StringComparison.InvariantCultureIgnoreCase))
				AddFileToCatalog(fi);
			return true;
		}

		/// <summary>
		/// Every file gets a catalog entry with its digest, but its bytes go to storage only when
		/// it is new or its digest differs from the old catalog's entry.
		/// </summary>
		void AddFileToCatalog(FileInfo fi)
		{
			var relativeFileName = GetRelativeName(fi);
			var digest = SHA1Digest.ComputeFileDigest(fi);
			if (!IsFileInOldCatalogTheSame(relativeFileName, digest))
				AddFileToStorage(fi, relativeFileName);
			myCatalog.Files.Add(relativeFileName, digest);
			++filesAdded;
		}

		/// <summary>
		/// True only in update mode, when the old catalog has the same relative name with a
		/// byte-identical digest; a file under a new name therefore counts as changed.
		/// </summary>
		bool IsFileInOldCatalogTheSame(string relativeFileName, SHA1Digest digest)
		{
			return oldCatalog != null && oldCatalog.Files.ContainsKey(relativeFileName) && oldCatalog.Files[relativeFileName] == digest;
		}

		/// <summary>
		/// The offset is recorded before anything is written, so it points at the int32 length
		/// prefix. Each blob is gzipped into memory first because its compressed length must be
		/// written ahead of the data.
		/// </summary>
		void AddFileToStorage(FileInfo fi, string relativeFileName)
		{
			AddStorageInfo(relativeFileName);
			using (var memoryStream = new MemoryStream()){
				CompressUtil.Compress(fi, memoryStream);
				var data = memoryStream.ToArray();
				resourcesWriter.Write(data.Length);
				resourcesWriter.Write(data);
			}
		}

		void AddStorageInfo(string storageName)
		{
			storageInfos.Add(
				new StorageInfo
				{
					Name = storageName,
					Offset = resourcesStream.Position,
				});
		}

		/// <summary>
		/// Creates the parent folder of the given path when it does not exist.
		/// </summary>
		static void EnsureOutputDirectoryExists(string outputFileName)
		{
			string directory = Path.GetDirectoryName(outputFileName);
			if (!Directory.Exists(directory))
				Directory.CreateDirectory(directory);
		}

		/// <summary>
		/// Maps a relative name to a .gz path under the output directory, e.g. a\b.txt becomes
		/// &lt;output&gt;\a\b.txt.gz.
		/// </summary>
		string GetOutputGZippedName(string relativeFileName)
		{
			return Path.Combine(outputDirectoryInfo.FullName, relativeFileName + ".gz");
		}

		string GetCorrectedFileName(string fileName)
		{
			if (extraDestPath == null)
				return fileName;
			
			return Path.Combine(extraDestPath, fileName);
		}

		/// <summary>
		/// Removes the root's full path from the file's full path and trims leading separators. For
		/// example, root C:\src and file C:\src\a\b.txt give a\b.txt, and an extraDestPath of x
		/// turns that into x\a\b.txt. Replace removes every occurrence of the root string, not only
		/// the leading one.
		/// </summary>
		string GetRelativeName(FileInfo fi)
		{
			return GetCorrectedFileName(fi.FullName.Replace(traverseRootDirectory.FullName, "").TrimStart(Path.DirectorySeparatorChar));
		}
			
		/// <summary>
		/// Update-mode pipeline, whose call order matters: CleanStorage opens the file and writes
		/// the header, traversal appends blobs, WriteStorageInfo appends the index and patches the
		/// header, and SaveFiles closes the file before measuring it.
		/// </summary>
		private int CreateUpdateAndReturnNumberOfFilesAddedOrChanged(string logFolder, string logFileName) 
		{
			OpenLogFile(logFolder, logFileName);
			CleanStorage();
			TraverseFiles();
			WriteStorageInfo();
			SaveFiles();
			return filesAdded;
		}

		/// <summary>
		/// Same pipeline for new and patch catalogs. A non-null version switches to versioned file
		/// names and deletes any earlier resource file with that name.
		/// </summary>
		int CreateAndReturnNumberOfFilesAdded(string logFolder, string logFileName, Version version = null, string servicePackNumber = "", string resultFolder = "")
		{
			OpenLogFile(logFolder, logFileName);
			CleanStorage(version, servicePackNumber);
			TraverseFiles();
			// With a result folder, catalog digests are replaced by those of same-named files
			// found there, after extraDestPath is stripped. The stored bytes still come from the
			// source tree, and files missing from the result folder keep their source digest.
			if (!String.IsNullOrEmpty(resultFolder))
			{
				// Updates are buffered and applied after the loop, so the dictionary is not
				// changed while it is being enumerated.
				var myUpdatedContent = new Dictionary<string, SHA1Digest>();
				foreach (var file in myCatalog.Files)
				{
					var relativeFileName = file.Key;
					if (!String.IsNullOrEmpty(extraDestPath))
					{
						relativeFileName = file.Key.Replace(extraDestPath, "").Trim(Path.DirectorySeparatorChar);
					}
					var newFilePath = new FileInfo(Path.Combine(resultFolder, relativeFileName));
					if (newFilePath.Exists)
					{
						var sha = SHA1Digest.ComputeFileDigest(newFilePath);
						myUpdatedContent.Add(file.Key, sha);
					}
				}
				foreach (var file in myUpdatedContent)
				{
					myCatalog.Files[file.Key] = file.Value;
				}
			}
			WriteStorageInfo();
			SaveFiles(version, servicePackNumber);
			return filesAdded;
		}

		/// <summary>
		/// Every line of the file, trimmed, becomes a DeleteFiles entry; blank lines and repeats
		/// are kept as they are.
		/// </summary>
		private void AddDeleteList(string deleteListName) 
		{
			using (StreamReader sr = new StreamReader(deleteListName)) {
				while (!sr.EndOfStream) {
					string relativeFileName = sr.ReadLine().Trim();
					myCatalog.DeleteFiles.Add(relativeFileName);
				}
			}
		}

		private void CloseLogFile() 
		{
			if (logWriter != null) {
				logWriter.Dispose();
				logWriter = null;
			}
		}

		/// <summary>
		/// Must run last. It closes the log and the resource writer, then reads the file's length
		/// into DownloadSize, which needs the writer flushed and closed first. Names are built as
		/// in CleanStorage: version 2.3.4 with service pack 1 gives
		/// files_2_3_4_SP1.ixritra_resources and resource_catalog_2_3_4_SP1.xmlz. The service-pack
		/// form reads the version as well.
		/// </summary>
		void SaveFiles(Version version = null, string servicePackNumber = "")
		{
			var catalogFileName = EnumHelper.GetAttributeOfType<CatalogName>(myCatalog.Type).Value;
			var resourceFileName = EnumHelper.GetAttributeOfType<FilesName>(myCatalog.Type).Value;
			if (version != null)
				resourceFileName = String.Format("files_{0}_{1}_{2}.ixritra_resources", version.Major, version.Minor, version.Build);
			if (!String.IsNullOrEmpty(servicePackNumber))
				resourceFileName = String.Format("files_{0}_{1}_{2}_SP{3}.ixritra_resources", version.Major, version.Minor, version.Build, servicePackNumber);
			
            if (version != null)
                catalogFileName = String.Format("resource_catalog_{0}_{1}_{2}.xmlz", version.Major, version.Minor, version.Build);
            if (!String.IsNullOrEmpty(servicePackNumber))
                catalogFileName = String.Format("resource_catalog_{0}_{1}_{2}_SP{3}.xmlz", version.Major, version.Minor, version.Build, servicePackNumber);

			CloseLogFile();
			var resourceFile = Path.Combine(outputDirectoryInfo.FullName, resourceFileName);
			resourcesWriter.Dispose();
			resourcesStream.Dispose();

			var fileInfo = new FileInfo(resourceFile);
			myCatalog.DownloadSize = fileInfo.Length;

			var catalogFile = Path.Combine(outputDirectoryInfo.FullName, catalogFileName);
			myCatalog.Save(catalogFile);
		}

		/// <summary>
		/// Appends the index after the last blob: an int32 entry count, then for each entry an
		/// int64 offset and a length-prefixed name. The index start is then written at offset 12,
		/// over the placeholder, because the header before it is the 8-byte magic number plus the
		/// 4-byte serial version.
		/// </summary>
		void WriteStorageInfo()
		{
			// Captured before anything of the index is written, this is the position where the
			// index begins.
			var endStorageInfos = resourcesStream.Position;
			resourcesWriter.Write(storageInfos.Count);
			foreach(var storageInfo in storageInfos)
			{
				resourcesWriter.Write(storageInfo.Offset);
				resourcesWriter.Write(storageInfo.Name);
				if(logWriter != null) logWriter.WriteLine(storageInfo.Name + " " + storageInfo.Offset.ToString());
			}
			resourcesStream.Seek(12, SeekOrigin.Begin);
			resourcesWriter.Write(endStorageInfos);
		}

		/// <summary>
		/// Gives the parent directory of an output path relative to the output directory, with
		/// surrounding separators trimmed.
		/// </summary>
		string GetDestinationParentStorageRelativePathForFile(string destinationFilePath) 
		{
			return Path.GetDirectoryName(destinationFilePath).Replace(outputDirectoryInfo.FullName,"").Trim(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Logging stays off unless both folder and name are given. Backslashes in the name become
		/// underscores so the log lands directly in logFolder.
		/// </summary>
		void OpenLogFile(string logFolder, string logFileName) 
		{
		    if (!String.IsNullOrEmpty(logFileName) && (!String.IsNullOrEmpty(logFolder)))
		    {
		        if (!Directory.Exists(logFolder))
		        {
		            Directory.CreateDirectory(logFolder);
		        }
		        logWriter = new StreamWriter(Path.Combine(logFolder, logFileName.Replace("\\", "_")));
		    }
		}

		/// <summary>
		/// Opens the resource file with FileMode.CreateNew, which throws if the file already
		/// exists. A versioned name is deleted first; the default name depends on the constructor's
		/// directory wipe, which happens when base and version match.
		/// </summary>
		void CleanStorage(Version version = null, string servicePackNumber = "")
		{
			var resourceFileName = EnumHelper.GetAttributeOfType<FilesName>(myCatalog.Type).Value;
			if (version != null)
				resourceFileName = String.Format("files_{0}_{1}_{2}.ixritra_resources", version.Major, version.Minor, version.Build);
			if (!String.IsNullOrEmpty(servicePackNumber))
				resourceFileName = String.Format("files_{0}_{1}_{2}_SP{3}.ixritra_resources", version.Major, version.Minor, version.Build, servicePackNumber);
			
			var resourceFile = Path.Combine(outputDirectoryInfo.FullName, resourceFileName);
			if (version != null)
			{
				if (File.Exists(resourceFile))
					File.Delete(resourceFile);
			}
			if (!Directory.Exists(outputDirectoryInfo.FullName))
				Directory.CreateDirectory(outputDirectoryInfo.FullName);
			resourcesStream = new FileStream(resourceFile, FileMode.CreateNew);
			resourcesWriter = new BinaryWriter(resourcesStream);
			// The header is the 8-byte magic number, then the 4-byte serial version, then an
			// 8-byte slot that WriteStorageInfo fills with the index offset.
			resourcesWriter.Write(Catalog.RESOURCE_MAGIC_NO);
			resourcesWriter.Write(Catalog.SERIAL_VERSION);
			resourcesWriter.Write((long)0); // Placeholder data - when we've finished it will be provided.
			storageInfos = new List<StorageInfo>();
        }

        // Create a new catalog.
        public static int CreateNewAndReturnNumberOfFilesAdded(string sourceRootDirectory, string outputDirectory, Version catalogVersion, string name, string logFolder, string logFileName, string forceDestFolder, CatalogType catalogType)
		{
			// Initial catalog: base and version are equal, so the output directory is wiped and
			// default file names are used.
			var catalogUtil = new CatalogUtil(sourceRootDirectory, outputDirectory, catalogVersion, name, forceDestFolder, catalogType);
			var result = catalogUtil.CreateAndReturnNumberOfFilesAdded(logFolder, logFileName);
			return result;
        }

		public static int CreateNewAndReturnNumberOfCustomFilesAdded(string sourceRootDirectory, string outputDirectory,Version catalogVersion, string name, string author, string description, string logFolder, string logFileName, string forceDestFolder, CatalogType type = CatalogType.Resource)
		{
			var catalogUtil = new CatalogUtil(sourceRootDirectory, outputDirectory, catalogVersion,name,author,description, forceDestFolder, type);
			var result = catalogUtil.CreateAndReturnNumberOfFilesAdded(logFolder, logFileName);
			return result;
		}
        // Create a new catalog for a patch.
		public static int CreateNewAndReturnNumberOfFilesAddedForPatches(string sourceRootDirectory, string outputDirectory, Version catalogVersion, Version catalogBaseVersion, string name, string logFolder, string logFileName, string forceDestFolder, string deleteFileList, CatalogType catalogType, string servicepackNumber = "", string resultFolder = "")
		{
			// Patch catalog: passing catalogVersion as the version selects versioned output names,
			// and the output directory is wiped only if the base equals catalogVersion.
			var catalogUtil = new CatalogUtil(sourceRootDirectory, outputDirectory, catalogVersion, catalogBaseVersion, name, forceDestFolder, catalogType);
			if (!string.IsNullOrEmpty(deleteFileList))
			{
				catalogUtil.AddDeleteList(deleteFileList);
			}
			var result = catalogUtil.CreateAndReturnNumberOfFilesAdded(logFolder, logFileName, catalogVersion, servicepackNumber, resultFolder);
			return result;

		}

		// Create an update catalog using the old catalog and some new files in a directory.
		public static int CreateUpdateAndReturnNumberOfFilesAddedOrChanged(string oldCatalogDirectory, string updatedRootDirectory, string outputDirectory, 
																		   Version catalogVersion, string name, string description, string licenses, string languages, string logFolder, string logFileName, string forceDestFolder, 
																		   string deleteFileList, CatalogType catalogType) 
		{
			// The old catalog is read from the type's default catalog name inside
			// oldCatalogDirectory, and it must pass the version check before the constructor
			// touches the output directory.
			string oldCatalogFile = Path.Combine(oldCatalogDirectory, Ixritra.ResMan.Catalog.EnumHelper.GetAttributeOfType<CatalogName>(catalogType).Value);
			var oldCatalog = Catalog.Load(oldCatalogFile);
			ValidateUpdateVersionSanity(oldCatalogDirectory, catalogVersion, oldCatalog);
			var catalogUtil = new CatalogUtil(updatedRootDirectory, outputDirectory, catalogVersion, oldCatalog, name, description, licenses, languages, forceDestFolder);
			if (!string.IsNullOrEmpty(deleteFileList))
			{
				catalogUtil.AddDeleteList(deleteFileList);
			}
			var result = catalogUtil.CreateUpdateAndReturnNumberOfFilesAddedOrChanged(logFolder, logFileName);
			return result;
		}

        // Create an update catalog using the old catalog and some new files in a directory.
        static int CreateUpdateAndReturnNumberOfFilesAddedOrChangedFromCatalog(string oldCatalogDirectory, string updatedRootDirectory, string outputDirectory,
                                                                           Version catalogVersion, string name, string description, string licenses, string languages, string logFolder, string logFileName, string forceDestFolder,
                                                                           string deleteFileList, CatalogType catalogType)
        {
            // Not public; it runs the same steps as the public update entry point.
            string oldCatalogFile = Path.Combine(oldCatalogDirectory, Ixritra.ResMan.Catalog.EnumHelper.GetAttributeOfType<CatalogName>(catalogType).Value);
            var oldCatalog = Catalog.Load(oldCatalogFile);
            ValidateUpdateVersionSanity(oldCatalogDirectory, catalogVersion, oldCatalog);
            var catalogUtil = new CatalogUtil(updatedRootDirectory, outputDirectory, catalogVersion, oldCatalog, name, description, licenses, languages, forceDestFolder);
            if (!string.IsNullOrEmpty(deleteFileList))
            {
                catalogUtil.AddDeleteList(deleteFileList);
            }
            var result = catalogUtil.CreateUpdateAndReturnNumberOfFilesAddedOrChanged(logFolder, logFileName);
            return result;
        }
        /// <summary>
        /// Publishes both the Resource and the User catalog for the same input file.
        /// </summary>
        public static void PublishPatch(string inputFile, string baseDir, string sourceDir, string publishDir, string subDir, string productCode, Boolean noPublishName)
		{
			CatalogUtil.PublishPatchCatalog(inputFile, baseDir, sourceDir, publishDir, subDir, productCode, noPublishName, CatalogType.Resource);
			CatalogUtil.PublishPatchCatalog(inputFile, baseDir, sourceDir, publishDir, subDir, productCode, noPublishName, CatalogType.User);
		}

		/// <summary>
		/// Acts only when inputFile's name equals this type's catalog name. The directory is mapped
		/// from baseDir to sourceDir by string replacement, and both files are copied, overwriting
		/// any existing ones, into publishDir/subDir.
		/// </summary>
		public static void PublishPatchCatalog(string inputFile, string baseDir, string sourceDir, string publishDir, string subDir, string productCode, Boolean noPublishName, CatalogType catalogType)
		{
			string catalogName = Ixritra.ResMan.Catalog.EnumHelper.GetAttributeOfType<CatalogName>(catalogType).Value;
			string resourceName = Ixritra.ResMan.Catalog.EnumHelper.GetAttributeOfType<FilesName>(catalogType).Value;
			if (Path.GetFileName(inputFile) == catalogName)
			{
				var dir = Path.GetDirectoryName(inputFile).Replace(baseDir, sourceDir); //source
				var catalogFilePath = Path.Combine(dir, catalogName);
				var resourceFilePath = Path.Combine(dir, resourceName);
				if (File.Exists(catalogFilePath))
				{
					Catalog tempCat = Catalog.Load(catalogFilePath);
					var productRelease = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}.", productCode.Replace("{", "").Replace("}", ""), tempCat.CatalogBaseVersion.Major, tempCat.CatalogBaseVersion.Minor, tempCat.CatalogBaseVersion.Build, tempCat.CatalogBaseVersion.Revision, tempCat.CatalogVersion.Major, tempCat.CatalogVersion.Minor, tempCat.CatalogVersion.Build);
					if (noPublishName)
						productRelease = "";
					Console.WriteLine("Publishing " + productRelease);
					var subDirPath = Path.Combine(publishDir, subDir);
					if (!Directory.Exists(subDirPath))
					{
						Directory.CreateDirectory(subDirPath);
					}
					File.Copy(catalogFilePath, Path.Combine(subDirPath, productRelease + catalogName), true);
					File.Copy(resourceFilePath, Path.Combine(subDirPath, productRelease + resourceName), true);
				}
			}

		}

		/// <summary>
		/// An update may only build on an initial catalog, one whose version equals its base, and
		/// must raise the version: old 1.0.0 with new 1.0.0 throws, while new 1.1.0 passes.
		/// </summary>
		static void ValidateUpdateVersionSanity(string oldCatalogDirectory, Version catalogVersion, Catalog oldCatalog)
		{
			if (oldCatalog.CatalogVersion != oldCatalog.CatalogBaseVersion)
				throw new ApplicationException(
					string.Format(
						"The resource catalog at {0} does not seem to be an initial catalog (CatalogVersion != CatalogBaseVersion)",
						oldCatalogDirectory));
			if (oldCatalog.CatalogVersion >= catalogVersion)
				throw new ApplicationException(
					string.Format(
						"The initial catalog at {0} is newer or equal to the attempted update version ({1} >= {2})",
						oldCatalogDirectory, oldCatalog.CatalogVersion, catalogVersion));
		}

		/// <summary>
		/// Deletes the directory recursively with all its contents, then recreates it empty.
		/// </summary>
		static void CleanOutputDirectory(string outputDirectory)
		{
			if(Directory.Exists(outputDirectory))
			{
				Directory.Delete(outputDirectory,true);
			}
			Directory.CreateDirectory(outputDirectory);
		}
	}
}
