using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Linq;
using System.Runtime.InteropServices;

namespace MainUtils {
	/// <summary>
	/// Matches running processes by name without extension, ignoring case.
	/// </summary>
	internal static class FileChecker {
		#region Process Kill Stuff

		//A list of processes we should kill if they are running, if they have UI we still need to shut them down
		private static HashSet<string> listOfProcessesToKill = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) {
			"arcgispostbootsrap",
			"geoabort",
			"geohelp",
			"geolicense",
			"georefresh",
			"geotifcp",
			"Ixritra.ChartServer",
			"cvtgms",
			"esrilictester",
			"geolanguagesettings",
			"Ixritra.ChartServer",
			"Ixritra.PELNELIA.ESRI.Interface",
			"Ixritra.PELNELIA.ESRI.Interfacex64",
			"ixritra.geocomserver.host",
			"IxritraConnLocalInstaller",
			"PQChk",
			"postinstalls",
			"imgk_convert",
			"imgk_identify",
			"telledor",
			"oms",
			"omscore",
			"omscore",
			"potentq",
			"plt2cgm",
			"xyzgms"
		};

		/// <summary>
		/// The values are the names shown to the user. A repeated key here would throw when the
		/// class is first used. Repeated names in the HashSet above are simply dropped.
		/// </summary>
		private static Dictionary<string, string> listOfProcesses = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) {
			{ "Ixritra.MetaDataEditor", "MetaData Editor" },
			{ "gmwin", "GM-SYS" },
			{ "om", "Oasis montaj" },
			{ "omcore", "Oasis montaj" },
			{ "omv", "Oasis montaj Viewer" },
			{ "omedu", "Oasis montaj - Educational" },
			{ "omtarget", "Target" },
			{ "SEGYReaderApp", "SEG-Y Reader" },
		};

		private static Dictionary<string, string> listOfESRIProcesses = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) {
			{ "arcmap", "ArcMap" },
			{ "arccatalog", "ArcCatalog" },
			{ "arcscene", "ArcScene" }
		};

		private static Dictionary<string, string> listOfMapInfoProcesses = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) {
			{ "mapinfo", "MapInfo" },
			{ "mapinfow", "MapInfo" },
		};

		/// <summary>
		/// Once this is false it stays false for the rest of the process, so WMI is never queried
		/// again.
		/// </summary>
		private static bool WMIAvailable = true;
		public static string Utility { get; private set; }

		/// <summary>
		/// This is a substring test, not a prefix test: "C:\Ob" also matches "C:\Obx\a.exe". An
		/// empty folder matches every path.
		/// </summary>
		private static bool IsInFolder(string pathToCheck, string folder) {
			if (string.IsNullOrEmpty(folder)) {
				return true;
			}
			return pathToCheck.IndexOf(folder, StringComparison.InvariantCultureIgnoreCase) >= 0;
		}

		private static bool IsInFolders(string pathToCheck, string installLocation, string subFolders) {
			if (string.IsNullOrEmpty(pathToCheck)) {
				return false;
			}
			if (string.IsNullOrEmpty(subFolders)) {
				// if no subfolders are defined, just check the install location path
				return IsInFolder(pathToCheck, installLocation);
			} else {
				// With location "C:\Ob" and "bin;lib", the path must contain "C:\Ob\bin" or
				// "C:\Ob\lib". If every entry is empty, as in ";;", nothing matches.
				string[] folders = subFolders.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string folder in folders) {
					string folderToCheck = Path.Combine(installLocation, folder);
					if (IsInFolder(pathToCheck, folderToCheck)) {
						// we have matched one, so return true
						return true;
					}
				}
			}
			return false;
		}

		private static string GetMainModuleFilepath(Process process) {
			// The id is an integer, so it needs no quoting. If no row comes back because the
			// process has exited, this returns null.
			string query = "SELECT ExecutablePath FROM Win32_Process WHERE ProcessId = " + process.Id;
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query)) {
				using (ManagementObjectCollection moc = searcher.Get()) {
					ManagementObject mo = moc.Cast<ManagementObject>().FirstOrDefault();
					if (mo != null) {
						return (string)mo["ExecutablePath"];
					}
				}
			}
			return null;
		}

		private static string GetProcessFileName(Process process) {
			string fileName = string.Empty;
			try {
				// sometimes we don't have the rights to retrieve this info
				return process.MainModule.FileName;
			} catch { }

			// retrieve the module path using managementObject - queries have proven to be really slow on some computers and in some cases they block
			// so lets check if this system supports wmi, if it does and it has blocked before, lets skip it
			// check any way, this only comes up with old xp systems and we want to reinstall on those anyway.
			try {
				if (WMIAvailable) {
					fileName = GetMainModuleFilepath(process);
				}
			} catch (COMException) {
				// If a COMException occurs, then WMI is not available on this system, so lets not bother with it from now on
				WMIAvailable = false;
			} catch { }
			// Empty or null means neither MainModule nor WMI gave a path. Callers treat both the
			// same.
			return fileName;
		}
		#endregion

		public static List<string> CloseApplicationsWithNoUIReturnApplicationsWithUIForUpdates(string installLocation) {
			string errorMessage = string.Empty;
			// Unlike the overload below, a null result is returned as is, with no fallback scan.
			return CloseApplicationsWithNoUIReturnApplicationsWithUI(installLocation, "", false, true, ref errorMessage);
		}

		public static List<string> CloseApplicationsWithNoUIReturnApplicationsWithUIOldMethod(string installLocation, string subFolders = "", bool install = false, bool updates = false) {
			List<string> processesWithWindows = new List<string>();
			IEnumerable<string> processAggregate = listOfProcessesToKill.Union(listOfProcesses.Keys);
			processAggregate = processAggregate.Union(listOfESRIProcesses.Keys);
			processAggregate = processAggregate.Union(listOfMapInfoProcesses.Keys);
			// Any exception ends the scan and returns the names collected so far.
			try {
				Process[] processes = Process.GetProcesses();
				// Union drops duplicate names. The query is lazy and is enumerated again for each
				// running process.
				foreach (var process in processes.Where(process => processAggregate.Contains(process.ProcessName, StringComparer.InvariantCultureIgnoreCase))) {
					string fileName = GetProcessFileName(process);
					if (string.IsNullOrEmpty(fileName)) {
						// couldn't retrieve the file path... best thing to do is add it to the problem list
						processesWithWindows.Add(process.ProcessName);
					} else if (updates && process.ProcessName.ToLower().Contains(@"georefresh")) {
						// we don't want to close process if this is an update and the process is georefresh, this allows us to update georefresh itself as well
					} else {
						// Only processes inside the install folders get killed. ESRI and MapInfo
						// programs are reported wherever they run from.
						if (IsInFolders(fileName, installLocation, subFolders)) {
							// we only good to close any of the Ixritra processes defined in the list if this process is from the folder we defined earlier
							if (listOfProcesses.Keys.Contains(process.ProcessName.ToLowerInvariant())) {
								// We do not want to kill this as it may have modified data that the user wants to keep
								// Instead, we add the name to the list of processes that we need the user to close
								processesWithWindows.Add(listOfProcesses[process.ProcessName]);
							} else if (listOfESRIProcesses.Keys.Contains(process.ProcessName.ToLowerInvariant())) {
								// We do not want to kill this as it may have modified data that the user wants to keep
								// Instead, we add the name to the list of processes that we need the user to close
								processesWithWindows.Add(listOfESRIProcesses[process.ProcessName]);
							} else if (listOfMapInfoProcesses.Keys.Contains(process.ProcessName.ToLowerInvariant())) {
								// We do not want to kill this as it may have modified data that the user wants to keep
								// Instead, we add the name to the list of processes that we need the user to close
								processesWithWindows.Add(listOfMapInfoProcesses[process.ProcessName]);
							} else {
								// lets just kill our processes that don't have UI anyway...
								try {
									// If the kill fails, the full executable path is listed rather
									// than a display name.
									process.Kill();
								} catch {
									// if we couldn't kill it... we'll treat it as a problem child
									processesWithWindows.Add(fileName);
								}
							}
						} else if (listOfESRIProcesses.Keys.Contains(process.ProcessName.ToLowerInvariant())) {
							// We do not want to kill this as it may have modified data that the user wants to keep
							// Instead, we add the name to the list of processes that we need the user to close
							processesWithWindows.Add(listOfESRIProcesses[process.ProcessName]);
						} else if (listOfMapInfoProcesses.Keys.Contains(process.ProcessName.ToLowerInvariant())) {
							// We do not want to kill this as it may have modified data that the user wants to keep
							// Instead, we add the name to the list of processes that we need the user to close
							processesWithWindows.Add(listOfMapInfoProcesses[process.ProcessName]);
						}
					}
				}
			} catch { }
			return processesWithWindows;
		}

		public static List<string> CloseApplicationsWithNoUIReturnApplicationsWithUI(string installLocation) {
			// allow for a method we can call externally
			string errorMessage = string.Empty;
			List<string> blockingApps = CloseApplicationsWithNoUIReturnApplicationsWithUI(installLocation, string.Empty, false, false, ref errorMessage);
			// Null means the utility failed or reported an error, so the older scan is used
			// instead. An empty install location gives an empty list, not null, and so never falls
			// back.
			if (blockingApps == null)
				blockingApps = CloseApplicationsWithNoUIReturnApplicationsWithUIOldMethod(installLocation, string.Empty, false, false);

			return blockingApps;
		}

		public static List<string> CloseApplicationsWithNoUIReturnApplicationsWithUI(string installLocation, string subFolders, bool install, bool updates, ref string errorMessage) {
			List<string> processesWithWindows = new List<string>();

			if (string.IsNullOrEmpty(installLocation)) {
				return processesWithWindows;
			}

			string testFolders = string.Empty;
			// subFolders must not be null. "" yields the install location itself. "C:\Ob" with
			// "bin;lib" gives ";C:\Ob\bin\;C:\Ob\lib\", which always has a leading ';'.
			string[] folders = subFolders.Split(new char[] { ';' });
			foreach (string folder in folders) {
				string testFolder = Path.Combine(installLocation, folder);
				if (testFolder[testFolder.Length - 1] != Path.DirectorySeparatorChar) {
					testFolder += Path.DirectorySeparatorChar;
				}
				testFolders = string.Format("{0};{1}", testFolders, testFolder);
			}
			if (string.IsNullOrEmpty(testFolders)) {
				testFolders = installLocation;
				if (testFolders.Length > 1 && testFolders[testFolders.Length - 1] != Path.DirectorySeparatorChar) {
					testFolders += Path.DirectorySeparatorChar;
				}
			}

			// The folder list is lowercased before it reaches the utility.
			if (!CheckForOpenFileHandlesReturnTrueOnSuccess(Path.Combine(installLocation, "bin"), testFolders.ToLowerInvariant(), ref processesWithWindows, updates, install, ref errorMessage)) {
				return null;
			}

			return processesWithWindows;
		}

		private static void TryDeleteFile(String file) {
			try {
				File.Delete(file);
			} catch { }
		}

		/// <summary>
		/// Returns true only when the process-list file has a "Complete" line. Lines before it are
		/// open-process entries. Any exception returns false.
		/// </summary>
		public static bool CheckForOpenFileHandlesReturnTrueOnSuccess(string binFolder, string installLocation, ref List<string> listOfOpenProcesses, bool update, bool install, ref string errorMessage) {
			bool success = false;
			try {
				string jsonFile = Path.GetTempFileName();
				string errorFile = Path.GetTempFileName();

				// During install the utility is taken from beside this assembly; otherwise it
				// comes from the installed bin folder.
				string currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

				// if we are installation we should run the utility file from the IxritraPackage folder instead...
				if (!install) {
					currentPath = binFolder;
				}

				Utility = Path.Combine(currentPath, @"Ixritra.Installer.Utility.exe");
				using (Process p = new Process()) {
					// Argument order: folder list with its trailing separator trimmed, then the
					// process-list file, then the error-message file, then "updates" when
					// updating.
					string arguments = string.Format("\"{0}\" \"{1}\" \"{2}\"", installLocation.Trim(Path.DirectorySeparatorChar), errorFile, jsonFile);
					if (update) {
						arguments = string.Format("{0} updates", arguments);
					}
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.FileName = FileChecker.Utility;
					p.StartInfo.Arguments = arguments;
					// The child inherits this error mode, so a fault in the utility does not raise
					// a system dialog that holds up the wait.
					ChangeErrorMode error = new ChangeErrorMode(ChangeErrorMode.ErrorModes.FailCriticalErrors | ChangeErrorMode.ErrorModes.NoGpFaultErrorBox);
					try {
						p.Start();
						// Waits at most five minutes and does not kill the utility on timeout. The
						// files are then read in whatever state they are in.
						p.WaitForExit(300000);
					} finally {
						//Turn error mode back the way it was before we started
						error.Dispose();
					}
				}

				// GetTempFileName creates the file empty, so it always exists. Any text in it is
				// an error message, and that means failure.
				if (File.Exists(jsonFile)) {
					string error = File.ReadAllText(jsonFile);
					TryDeleteFile(jsonFile);

					if (!String.IsNullOrEmpty(error)) {
						errorMessage = error;
						return false;
					}
				}

				using (StreamReader sr = new StreamReader(errorFile)) {
					try {
						string line = string.Empty;
						while ((line = sr.ReadLine()) != null) {
							// "Complete" is not added to the list. Lines after it are never read.
							if (line.Equals("Complete", StringComparison.InvariantCultureIgnoreCase)) {
								// we have a false positive, so we don't want to stop the install
								success = true;
								break;
							} else {
								listOfOpenProcesses.Add(line);
							}
						}
					} finally {
						sr.Dispose();
					}
					TryDeleteFile(errorFile);
					listOfOpenProcesses.Sort();
				}
			} catch {
				return false;
			}
			return success;
		}
	}
}
