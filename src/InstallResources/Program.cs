/*
 * Command-line tool that installs, repairs, uninstalls, prunes, archives and restores resource
 * files, choosing the operation from the first argument. Main checks the argument count with
 * ValidArguments and then calls one operation. Install and repair go through DoInstall to the
 * catalog library's ClientUtil, while the unlicensed-removal, archive and recover commands walk
 * catalog files and directories directly. The static progressFileLocation is set by
 * SetAndCreateResourceFolderForCallback when a seventh argument is given, filled with marker files
 * by the progress callback, and deleted by Main after success. The exit code is 0 only on success;
 * otherwise the error text is written to InstallResources.error in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Ixritra.ResMan.Catalog;

namespace InstallResources
{
	class Program
	{
		/// <summary>
		/// Empty means the progress callback writes no marker files. Only the first successful
		/// SetAndCreateResourceFolderForCallback call sets it.
		/// </summary>
		static string progressFileLocation = string.Empty;

		/// <summary>
		/// Installs the standard catalog through ClientUtil and returns its result. The progress
		/// callback is passed only when enableCallback is true; otherwise a typed null delegate is
		/// passed. errorMessageIfUnsucessful is handed through by ref.
		/// </summary>
		private static bool DoInstall(string binPath, string resourcePath, string userResourcePath, string resourceFilePath, string customResourcePath, ref string errorMessageIfUnsucessful, bool force = true, bool enableCallback = false)
		{
			if (enableCallback == true)
			{
				if (!ClientUtil.InstallIxritraResources(binPath, resourcePath, userResourcePath, resourceFilePath, customResourcePath, ref errorMessageIfUnsucessful, CatalogType.Standard, force, new ClientUtil.ProgressCallbackReturns1ToCancel(ProgressCallbackReturns1ToCancel)))
					return false;
			}
			else
			{
				if (!ClientUtil.InstallIxritraResources(binPath, resourcePath, userResourcePath, resourceFilePath, customResourcePath, ref errorMessageIfUnsucessful, CatalogType.Standard, force, (ClientUtil.ProgressCallbackReturns1ToCancel)null))
					return false;
			}

			return true;
		}

		private static bool InstallResources(string binPath, string resourcePath, string userResourcePath, string resourceFilePath, string customResourcePath, ref string errorMessageIfUnsucessful, bool enableCallback = false)
		{
			// DoInstall receives null for the bin path and force set to true.
			var isOk = DoInstall(null, resourcePath, userResourcePath, resourceFilePath, customResourcePath, ref errorMessageIfUnsucessful, true, enableCallback);
			if (isOk)
			{
				// The getting-started flag is set only after a successful install.
				Ixritra.Engine.Core.SWIG.ISys.ShowGettingStartedDialogOnNextLaunch();
			}
			return isOk;
		}

		private static bool FullInstallResources(string resourcePath, string userResourcePath, string resourceFilePath, string customResourcePath, ref string errorMessageIfUnsucessful)
		{
			// The uninstall result is ignored, so the returned value reflects only the install
			// step that follows. The install runs with force and without the progress callback.
			UnInstallResources(null, resourcePath, userResourcePath, resourceFilePath, customResourcePath, ref errorMessageIfUnsucessful);
			return InstallResources(null, resourcePath, userResourcePath, resourceFilePath, customResourcePath, ref errorMessageIfUnsucessful, false);
		}

		private static bool RepairResources(string binPath, string resourcePath, string userResourcePath, string resourceFilePath, string customResourcePath, ref string errorMessageIfUnsucessful, bool enableCallback)
		{
			// Uses the same uninstall-then-install order as FullInstallResources, but with force
			// false, the callback honoured, and no getting-started flag.
			UnInstallResources(null, resourcePath, userResourcePath, resourceFilePath, customResourcePath, ref errorMessageIfUnsucessful);
			return DoInstall(null, resourcePath, userResourcePath, resourceFilePath, customResourcePath, ref errorMessageIfUnsucessful, false, enableCallback);
		}

		/// <summary>
		/// Works depth-first, so a directory whose subdirectories were all removed becomes empty
		/// and is removed in turn. For example, with empty a/b/c, the call on a reaches c and
		/// deletes it, and then b is found empty and deleted. startLocation itself is never
		/// deleted, and a missing start is a no-op.
		/// </summary>
		private static void DeleteEmptyDirectory(string startLocation)
		{
			if (Directory.Exists(startLocation))
			{
				foreach (string directory in Directory.GetDirectories(startLocation))
				{
					DeleteEmptyDirectory(directory);
					if (Directory.GetFiles(directory).Length == 0 && Directory.GetDirectories(directory).Length == 0)
						Directory.Delete(directory, false);
				}
			}
		}

		private static bool UnInstallResources(string binPath, string resourcePath, string userResourcePath, string resourceFilePath, string customResourcePath, ref string errorMessageIfUnsucessful)
		{
			return ClientUtil.UninstallResources(binPath, resourcePath, userResourcePath, resourceFilePath, ref errorMessageIfUnsucessful);
		}

		/// <summary>
		/// A null or empty list counts as licensed. Otherwise the semicolon-separated names are
		/// checked against a temporary handle, and a match on any one name gives true. For example,
		/// "A;B" with only B held returns true.
		/// </summary>
		private static bool IsLicensed(string licenseCheck)
		{
			if (string.IsNullOrEmpty(licenseCheck))
				return true;

			IntPtr ap = IntPtr.Zero;
			bool licensed = false;

			try
			{
				ap = Ixritra.Engine.Core.SWIG.ISys.ipCreateAP("tempAP", "0");
				string[] affectedLicenses = licenseCheck.Split(';');
				foreach (string license in affectedLicenses)
				{
					// There is no break, so every name is checked even after a match.
					if (Ixritra.Engine.Core.SWIG.ILM.bHaveMarble(ap, license))
						licensed = true;
				}
			}
			finally
			{
				// Runs in finally, so the handle is destroyed even when a check throws.
				Ixritra.Engine.Core.SWIG.ISys.DestroyAP(ap);
			}

			return licensed;
		}

		/// <summary>
		/// Scans both standard and custom catalogs under userResourcePath, deletes the files of
		/// unlicensed ones, and then prunes empty directories under resourceFilePath. Always
		/// returns true.
		/// </summary>
		private static bool RemoveUnlicensedResources(string binPath, string resourcePath, string userResourcePath, string resourceFilePath, string customResourcePath, ref string errorMessageIfUnsucessful)
		{
			if (Directory.Exists(userResourcePath))
			{
				RemoveResourceCatalogFiles(userResourcePath, resourceFilePath, CatalogType.Standard);
				RemoveResourceCatalogFiles(userResourcePath, resourceFilePath, CatalogType.Custom);
			}

			DeleteEmptyDirectory(resourceFilePath);
			return true;
		}

		private static void RemoveResourceCatalogFiles(string userResourcePath, string resourceFilePath, CatalogType catalogType)
		{
			// The search pattern comes from the CatalogName attribute on the enum value, and the
			// search is recursive.
			string[] catalogPaths = Directory.GetFiles(userResourcePath, EnumHelper.GetAttributeOfType<CatalogName>(catalogType).Value, SearchOption.AllDirectories);

			foreach (string catalogPath in catalogPaths)
			{
				Catalog catalogWithoutLicense = Catalog.Load(catalogPath);

				// Catalog file keys are relative to resourceFilePath. Missing or read-only files
				// are skipped, but the catalog file is still deleted.
				if (!IsLicensed(catalogWithoutLicense.AffectedLicenses))
				{
					foreach (var file in catalogWithoutLicense.Files)
					{
						string filePath = Path.Combine(resourceFilePath, file.Key);
						FileInfo filetoDel = new FileInfo(filePath);
						if (filetoDel.Exists && !filetoDel.IsReadOnly)
						{
							filetoDel.Delete();
						}
					}
					File.Delete(catalogPath);
				}
			}
		}

		/// <summary>
		/// Only standard catalogs are considered here, and a missing folder adds nothing.
		/// </summary>
		private static void AppendFilesInstalledByResources(string resourcePath, string resourceFilePath, ref HashSet<string> filesInstalled)
		{
			if (Directory.Exists(resourcePath))
			{
				AppendFilesInstalledByResourcesType(resourcePath, resourceFilePath, ref filesInstalled, CatalogType.Standard);
			}
		}

		private static void AppendFilesInstalledByResourcesType(string resourcePath, string resourceFilePath, ref HashSet<string> filesInstalled, CatalogType catalogType)
		{
			string[] catalogPaths = Directory.GetFiles(resourcePath, EnumHelper.GetAttributeOfType<CatalogName>(catalogType).Value, SearchOption.AllDirectories);

			foreach (string catalogPath in catalogPaths)
			{
				Catalog installedCatalog = Catalog.Load(catalogPath);

				foreach (var file in installedCatalog.Files)
				{
					string filePath = Path.Combine(resourceFilePath, file.Key);
					FileInfo fileInfo = new FileInfo(filePath);
					// Only files that exist are recorded, using their full path. ArchiveResources
					// later subtracts these paths from the files under resourceFilePath.
					if (fileInfo.Exists)
					{
						filesInstalled.Add(fileInfo.FullName);
					}
				}
			}
		}

		private static HashSet<String> GetFilesInstalledByResources(string resourcePath, string userResourcePath, string resourceFilePath)
		{
			// The set holds the union of files listed by catalogs in both folders, so a file
			// listed in both is kept once.
			var filesInstalled = new HashSet<String>();
			AppendFilesInstalledByResources(resourcePath, resourceFilePath, ref filesInstalled);
			AppendFilesInstalledByResources(userResourcePath, resourceFilePath, ref filesInstalled);
			return filesInstalled;
		}

		/// <summary>
		/// Copies into archivePath every file under resourceFilePath that no installed catalog
		/// lists, mirroring the directory tree, and then removes directories left empty. A log is
		/// written to a new temp file. A missing resourceFilePath does nothing, and the method
		/// returns true.
		/// </summary>
		private static bool ArchiveResources(string resourcePath, string userResourcePath, string resourceFilePath, string archivePath, ref string errorMessageIfUnsucessful)
		{
			if (Directory.Exists(resourceFilePath))
			{
				using (StreamWriter writer = new StreamWriter(Path.GetTempFileName()))
				{
					writer.WriteLine("archive path: " + archivePath);

					HashSet<string> filesInstalled = GetFilesInstalledByResources(resourcePath, userResourcePath, resourceFilePath);

					Directory.CreateDirectory(archivePath);
					foreach (string dirPath in Directory.GetDirectories(resourceFilePath, "*", SearchOption.AllDirectories))
					{
						writer.WriteLine("creating directory" + dirPath.Replace(resourceFilePath, archivePath));
						// Paths are mapped by string Replace of the resourceFilePath text. For
						// example, /res and /arc map /res/sub/a.txt to /arc/sub/a.txt.
						Directory.CreateDirectory(dirPath.Replace(resourceFilePath, archivePath));
					}

					string[] resourceFolder = Directory.GetFiles(resourceFilePath, "*.*", SearchOption.AllDirectories);
					// Except uses exact string comparison, so a file is left out only when its
					// path string matches a collected FullName.
					IEnumerable<string> filesToArchive = resourceFolder.Except(filesInstalled.ToList());

					writer.WriteLine();
					writer.WriteLine("==================");
					writer.WriteLine();

					foreach (String file in filesToArchive)
					{
						writer.WriteLine("copying files to " + file.Replace(resourceFilePath, archivePath));
						// Copy does not overwrite, so an existing target throws, and Main reports
						// the failure.
						File.Copy(file, file.Replace(resourceFilePath, archivePath));
					}

					// Every directory was created up front, so those that received no files are
					// pruned here.
					DeleteEmptyDirectory(archivePath);
				}
			}

			return true;
		}

		/// <summary>
		/// Restores archived files into resourceFilePath, creating parent folders as needed. Files
		/// already present are not replaced. A missing archive is a no-op, and the method always
		/// returns true.
		/// </summary>
		private static bool RecoverResources(string resourceFilePath, string archivePath)
		{
			if (Directory.Exists(archivePath))
			{
				foreach (string newPath in Directory.GetFiles(archivePath, "*",
				SearchOption.AllDirectories))
				{
					string path = newPath.Replace(archivePath, resourceFilePath);
					Directory.CreateDirectory(Path.GetDirectoryName(path));
					if (!File.Exists(path))
						File.Copy(newPath, path);
				}
			}
			return true;
		}

		private static void TryDeleteFile(string filename)
		{
			try
			{
				// Any exception is swallowed; this is used for the error file and the cancel
				// trigger file.
				File.Delete(filename);
			}
			catch
			{

			}

		}

		private static bool TryCreateDirectory(string folder)
		{
			try
			{
				// Returns true when the folder already exists or is created, and false on any
				// exception.
				if (!Directory.Exists(folder))
					Directory.CreateDirectory(folder);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Creates an empty marker file, named after the resource folder, in the progress folder. The marker files
		/// can be counted to update a progress dialog.
		/// </summary>
		/// <param name="resourceDir"></param>
		/// <param name="file"></param>
		/// <param name="total"></param>
		/// <returns></returns>
		public static Int16 ProgressCallbackReturns1ToCancel(string resourceDir, int file, int total)
		{
			try
			{
				if (!string.IsNullOrEmpty(progressFileLocation))
				{
					DirectoryInfo info = new DirectoryInfo(resourceDir);
					string filename = "installresources";
					// For resourceDir /res/Styles/Metric the marker is
					// Styles.Metric.installresources. A directory with no parent gives just its
					// own name plus the suffix.
					string folderFilename = string.Format("{0}.{1}", info.Name, filename);
					if (info.Parent != null)
					{
							folderFilename = string.Format("{0}.{1}.{2}", info.Parent.Name, info.Name, filename);
					}
					
					string path = Path.Combine(progressFileLocation, folderFilename);

					FileInfo progressInfo = new FileInfo(path);
					// Creates one empty marker per directory name, so repeated calls for the same
					// directory add nothing.
					if (!progressInfo.Exists)
					{
						using (progressInfo.CreateText()) { }
					}
				}
			}
			catch
			{

			}

			// Returns 0 in every case, including after errors that the catch swallows.
			return 0;
		}

		/// <summary>
		/// Sets the progress folder to the premade folder if it exists, otherwise creates it
		/// </summary>
		/// <param name="logfile"></param>
		private static void SetAndCreateResourceFolderForCallback(string logfile)
		{
			try
			{
				if (string.IsNullOrEmpty(progressFileLocation))
				{
					// For the log /tmp/setup.log, the folder /tmp/setup.installresources is used.
					// It is stored only if it could be created; otherwise markers stay disabled.
					string path = Path.ChangeExtension(logfile, "installresources");
					if(TryCreateDirectory(path))
						progressFileLocation = path;
				}
			}
			catch
			{
				
			}

		}

		/// <summary>
		/// Checks the number of command line arguments to check if the are valid 
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		private static bool ValidArguments(string[] args)
		{
			bool isFiveArg = args.Length == 5;
			bool isSixArg = args.Length == 6;
			bool isSevenArg = args.Length == 7;
			
			// These four commands take BinPath through ResourceFilePath as five arguments, plus an
			// optional CustomResourcePath and an optional progress log path. Matching is exact and
			// case-sensitive.
			if (isFiveArg || isSixArg || isSevenArg)
			{
				if (args[0].ToString().Equals("INSTALL", StringComparison.InvariantCulture) ||
					args[0].ToString().Equals("REPAIR", StringComparison.InvariantCulture) ||
					args[0].ToString().Equals("UNINSTALL", StringComparison.InvariantCulture) ||
					args[0].ToString().Equals("REMOVEUNLICENSED", StringComparison.InvariantCulture))
				{
					return true;
				}

			}

			// FULLINSTALL has no BinPath, so its argument counts are one lower.
			if (args.Length == 4 || args.Length == 5)
			{
				if (args[0].ToString().Equals("FULLINSTALL", StringComparison.InvariantCulture))
				{
					return true;
				}
			}

			if (args.Length == 5)
			{
				if (args[0].ToString().Equals("ARCHIVE", StringComparison.InvariantCulture))
				{
					return true;
				}

			}

			if (args.Length == 3)
			{
				if (args[0].ToString().Equals("RECOVER", StringComparison.InvariantCulture))
				{
					return true;
				}
			}

			if (args.Length == 1)
			{
				if (args[0].ToString().Equals("TESTRESETDIALOGFLAG", StringComparison.InvariantCulture))
				{
					return true;
				}
			}

			return false;
		}

		static void Main(string[] args)
		{
			// Defaults to failure, so the usage return below also exits with 1.
			Environment.ExitCode = 1;
			string lockFileLoc = string.Empty;
			string errorFile = Path.Combine(Path.GetTempPath(), "InstallResources.error");

			if (!ValidArguments(args))
			{
				Console.WriteLine("USAGE:");
				Console.WriteLine("   INSTALLRESOURCES INSTALL [BinPath] [ResourcePath] [UserResourcePath] [ResourceFilePath] [CustomResourcePath]");
				Console.WriteLine("   INSTALLRESOURCES FULLINSTALL [ResourcePath] [UserResourcePath] [ResourceFilePath] [CustomResourcePath]");
				Console.WriteLine("   INSTALLRESOURCES UNINSTALL [BinPath] [ResourcePath] [UserResourcePath] [ResourceFilePath] [CustomResourcePath]");
				Console.WriteLine("   INSTALLRESOURCES REMOVEUNLICENSED [BinPath] [ResourcePath] [UserResourcePath] [ResourceFilePath] [CustomResourcePath]");
				Console.WriteLine("   INSTALLRESOURCES REPAIR [BinPath] [ResourcePath] [UserResourcePath] [ResourceFilePath] [CustomResourcePath]");
				Console.WriteLine("   INSTALLRESOURCES ARCHIVE [ResourcePath] [UserResourcePath] [ResourceFilePath] [ArchivePath]");
				Console.WriteLine("   INSTALLRESOURCES RECOVER [ResourceFilePath] [ArchivePath]");
				Console.WriteLine("   INSTALLRESOIRCES TESTRESETDIALOGFLAG");
				return;
			}

			// This is the default message, which operations may replace through the ref parameter.
			String errorMessage = "Invalid Command:" + args[0];
			bool success = false;

			try
			{
				string customResourcePath = String.Empty;
				bool enableCallback = false;
				if (args.Length >= 6)
				{
					customResourcePath = args[5];
				}
				// A seventh argument turns on progress markers, placed in a folder derived from
				// that log path.
				if (args.Length == 7)
				{
					enableCallback = true;
					SetAndCreateResourceFolderForCallback(args[6]);
				}

				/* Handle Installation Cancel Using FileWatcher */
				FileSystemWatcher fileWatcher = new FileSystemWatcher(Path.GetTempPath(), string.Format("ixritra_installer_{0}.txt", DateTime.Now.ToString("d_MMM_yyyy")));
				// When a file named ixritra_installer_ followed by today's date in d_MMM_yyyy form
				// appears in the temp folder, the process ends. The watcher is set up before
				// dispatch so it covers the whole operation.
				fileWatcher.Created += fileWatcher_Created;
				fileWatcher.EnableRaisingEvents = true;

				if (args[0] == "INSTALL")
				{
					// lockFileLoc is set only for INSTALL, so the rollback below applies only to a
					// failed INSTALL.
					lockFileLoc = args[3];
					success = InstallResources(args[1], args[2], lockFileLoc, args[4], customResourcePath, ref errorMessage, enableCallback);
				}
				else if (args[0] == "FULLINSTALL")
				{
					// With five arguments, args[4] is the custom path. With four,
					// customResourcePath is still empty because fewer than six arguments were
					// given.
					success = FullInstallResources(args[1], args[2], args[3], args.Length == 5 ? args[4] : customResourcePath, ref errorMessage);
				}
				else if (args[0] == "REPAIR")
				{
					success = RepairResources(args[1], args[2], args[3], args[4], customResourcePath, ref errorMessage, enableCallback);
				}
				else if (args[0] == "UNINSTALL")
				{
					success = UnInstallResources(args[1], args[2], args[3], args[4], customResourcePath, ref errorMessage);
				}
				else if (args[0] == "REMOVEUNLICENSED")
				{
					success = RemoveUnlicensedResources(args[1], args[2], args[3], args[4], customResourcePath, ref errorMessage);
				}
				else if (args[0] == "ARCHIVE")
				{
					success = ArchiveResources(args[1], args[2], args[3], args[4], ref errorMessage);
				}
				else if (args[0] == "RECOVER")
				{
					success = RecoverResources(args[1], args[2]);
				}
				else if (args[0] == "TESTRESETDIALOGFLAG")
				{
					// success is not set here, so this command ends through the failure branch
					// below.
					Ixritra.Engine.Core.SWIG.ISys.ShowGettingStartedDialogOnNextLaunch();
				}
			}
			catch (System.Exception e)
			{
				success = false;
				// The exception text, stack and source replace any earlier message.
				errorMessage = string.Format("{0}\nStack: {1}\nSource: {2}", e.Message, e.StackTrace.ToString(), e.Source.ToString());
			}

			if (!success && !string.IsNullOrEmpty(lockFileLoc))
			{
				try
				{
					// On a failed INSTALL, the user resource folder is deleted recursively, and
					// errors are ignored.
					Directory.Delete(lockFileLoc, true);
				}
				catch
				{

				}

			}

			if (success)
			{
				// Clears an error file left from an earlier run. Directory.Exists returns false
				// for an empty progressFileLocation, so nothing is removed when progress was off.
				TryDeleteFile(errorFile);
				try
				{
					if(Directory.Exists(progressFileLocation))
						Directory.Delete(progressFileLocation, true);
				}
				catch
				{

				}
				Environment.ExitCode = 0;
			}
			else
			{
				// Overwrites any previous error file with this run's message.
				File.WriteAllText(errorFile, errorMessage);
				Environment.ExitCode = 1;
			}

		}

		static void fileWatcher_Created(object sender, FileSystemEventArgs e)
		{
			// Removes the trigger file, then ends the process at once with exit code 1, so Main's
			// cleanup and error-file writing do not run.
			TryDeleteFile(e.FullPath);
			Environment.Exit(1);
		}
	}
}
