using System;
using Microsoft.Win32;
using System.Reflection;
using System.Security.Principal;
using System.IO;

namespace Ixritra.MetaDataEditor.Utilities
{
	public class Utilities
	{
		private static string commonFilesFolder = String.Empty;
		private static bool commonFilesFolderInit = false;

		public static string CommonFilesFolder
		{
			get
			{
				// The flag means lookup runs only once, even when it returns an empty string. The
				// getter is not synchronized.
				if (!commonFilesFolderInit && String.IsNullOrEmpty(commonFilesFolder))
				{
					commonFilesFolderInit = true;
					commonFilesFolder = GetCommonFilesFolder();
				}
				return commonFilesFolder;
			}
		}

		private static string GetCommonFilesFolder()
		{
			string path = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			// The first line of ixritra.key, trimmed, names the registry subkey. A missing or
			// blank file gives an empty string.
			FileInfo keyFile = new FileInfo(System.IO.Path.Combine(path, "ixritra.key"));
			if (keyFile.Exists)
			{
				String keyName = String.Empty;
				using (StreamReader sr = new StreamReader(keyFile.FullName))
				{
					keyName = sr.ReadLine();
				}
				if (keyName != null && !String.IsNullOrEmpty(keyName.Trim()))
				{
					return GetCommonPathFromRegistry(keyName.Trim());
				}
			}
			return string.Empty;
		}

		private static string GetCommonPathFromRegistry(string registryName)
		{
			string resourceFolder = String.Empty;
			object resourcePath = null;

			string environmentKey = String.Format(@"SOFTWARE\Ixritra\{0}\Environment", registryName);
			//When the process is 64bit, the OpenSubKey must use the 64bit view to capture the SOFTWARE/Ixritra key
			RegistryKey registry = Microsoft.Win32.Registry.LocalMachine;
			// A 64-bit process opens the 64-bit registry view explicitly.
			if (Environment.Is64BitProcess)
				registry = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

			using (RegistryKey environmentRegistry = registry.OpenSubKey(environmentKey))
			{
				if (environmentRegistry != null)
				{
					resourcePath = environmentRegistry.GetValue("IXRITRA_RESOURCEFILES", null);
				}
			}
			if (resourcePath != null)
			{
				resourceFolder = resourcePath.ToString();
			}

			// Empty when the key or the IXRITRA_RESOURCEFILES value is absent.
			return resourceFolder;
		}
	}
}
