using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using MainUtils;

namespace MainUtils
{
    /// <summary>
    /// Anything that is potentially app specific should be accessible in this utility class.
    /// </summary>
    public static class GeolicenseUtilities
    {
        internal static void InstallLicenses(string installDir, string omKey, string arcKey)
        {
            Engine.Log(LogLevel.Verbose, "Prepare to install licenses.");
            var geolicensePath = Path.Combine(installDir, "bin", "geolicense.exe");
            if (File.Exists(geolicensePath))
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = geolicensePath;
                if (!string.IsNullOrEmpty(omKey) && !string.IsNullOrEmpty(arcKey))
                {
                    info.Arguments = string.Format(@"/SETUP /KEY={0} /ARCKEY={1} /QUIET", omKey, arcKey);
                }
                else if (!string.IsNullOrEmpty(omKey))
                {
                    info.Arguments = string.Format(@"/SETUP /KEY={0} /QUIET", omKey);
                }
                else if (!string.IsNullOrEmpty(arcKey))
                {
                    info.Arguments = string.Format(@"/SETUP /ARCKEY={0} /QUIET", arcKey);
                }
                else
                {
                    // nothing to do
                    return;
                }                
                Engine.Log(LogLevel.Verbose, "Ready to install licenses.");
                var process = Process.Start(info);
                Engine.Log(LogLevel.Verbose, "Install licenses fired off.");
            }
        }

		internal static void SingleInstallerEmailSetup(string installDir, byte[] payload)
		{
			string file = Path.GetTempFileName();
			try
			{
				System.IO.File.WriteAllBytes(file, payload);

				var geolicensePath = Path.Combine(installDir, "bin", "geolicense.exe");
				if (File.Exists(geolicensePath))
				{
					var startInfo = new ProcessStartInfo
					{
						FileName = geolicensePath,
						Arguments = string.Format(@"/SIEMAIL=""{0}"" /CLASS=Ixritra /QUIET", file),
					};
					Process proc = Process.Start(startInfo);
					proc.WaitForExit();
					proc.Close();
				}
			}
			finally
			{
				if (File.Exists(file))
				{
					try { File.Delete(file); }
					catch { }
				}
			}
		}

        internal static void ParkLicenses(string installDir)
        {
            Engine.Log(LogLevel.Verbose, "Prepare to park licenses.");
            var geolicensePath = Path.Combine(installDir, "bin", "geolicense.exe");
            if (File.Exists(geolicensePath))
            {
                Engine.Log(LogLevel.Verbose, "Ready to park licenses.");
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = geolicensePath;
                info.Arguments = @"/UNINSTALL";
                //
                // a synchronous call
                //
                Process process = new System.Diagnostics.Process();
                process.StartInfo = info;
                process.Start();
                process.WaitForExit();
                process.Close();
                Engine.Log(LogLevel.Verbose, "Park licenses request complete.");
            }            
        }

        internal static void PooledLicenseSetup(string installDir, string serverUrl, string poolName)
        {            
            var geolicensePath = Path.Combine(installDir, "bin", "geolicense.exe");
            if (File.Exists(geolicensePath))
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = geolicensePath;
                if (!string.IsNullOrEmpty(serverUrl)  &&  !string.IsNullOrEmpty(poolName))
                {
                    info.Arguments = string.Format(@"/OPTIONS /SERVER={0} /POOL={1} /QUIET", serverUrl, poolName);
                }
                else
                {
                    // nothing to do
                    return;
                }
                //
                // a synchronous call
                //
                Process process = new Process();
                process.StartInfo = info;
                process.Start();
                process.WaitForExit();
                process.Close();
            }
        }

        /// <summary>
        /// Retrieves a tuple with ixritraKey, addonKey
        /// </summary>
        /// <param name="installDir">Installation directory of the product.</param>
        /// <returns>The installed keys, empty strings when none were found.</returns>
        internal static Tuple<string, string> GetLicenses(string installDir)
        {
            Tuple<string, string> keys = new Tuple<string, string>(string.Empty, string.Empty);
            var geolicensePath = Path.Combine(installDir, "bin", "geolicense.exe");
            if (File.Exists(geolicensePath))
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = geolicensePath;
                //
                // note: redirected output argument does not include /SETUP or /UNINSTALL
                //
                info.Arguments = @"/VIEWKEY";
                //
                // To obtain the standard output, you must redirect it (required for reading content), but to do so you have to
                // set the UseShellExecute to false, which is a .NET restriction.
                //
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                // 
                // a synchronous call
                //
                Process process = new Process();
                process.StartInfo = info;
                process.Start();

                // Read the output
                string output = process.StandardOutput.ReadToEnd();

                process.WaitForExit();
                process.Close();

                //
                // parse apart the content pulled out, which should be two or so keys formatted like:
                // MYLICENSEKEY|AVENZAERSLICENSEKEY (the second one is optional and only present
                // for addon bundles!
                //
                string[] licenses = output.Split('|');
                if (licenses.Length == 1 && !string.IsNullOrEmpty(licenses[0]))
                {
                    //
                    // single key
                    //
                    keys = new Tuple<string,string>(licenses[0], string.Empty);
                }
                else if (licenses.Length == 2)
                {
                    //
                    // dual key
                    //
                    keys = new Tuple<string,string>(licenses[0], licenses[1]);
                }
            }
            return keys;
        }

        /// <summary>
        /// Reads the installer nonce stored in the registry, creating and storing a new one when none exists yet.
        /// </summary>
        /// <returns>The installer nonce.</returns>
        internal static Guid GetOrCreateInstallerNonce()
        {            
            using (RegistryKey parentKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\XMV.Direct.Network.Authenticator\Authentications", /* writable */ true))
            {
                string data = Base32.Encode(Encoding.ASCII.GetBytes("IXRITRA.INSTALLER_NONCE"));
                string hexKey = "MAC:" + data;
                byte[] rawBytes = (byte[])parentKey.GetValue(hexKey, null, RegistryValueOptions.None);
                Guid nonce;
                if (rawBytes == null)
                {
                    //
                    // if the Nonce was not found, we need to create one and write it to the key.
                    //
                    nonce = Guid.NewGuid();

                    //
                    // The GUID is written into the registry base-32 encoded.
                    //
					rawBytes = Encoding.ASCII.GetBytes(Base32.Encode(Encoding.ASCII.GetBytes(nonce.ToString("D"))));
                    parentKey.SetValue(hexKey, rawBytes, RegistryValueKind.Binary);
                }
                else
                {
                    //
                    // We found the originally created Nonce for the install host previously, so we're good to go.
                    //
                    nonce = Guid.Parse(Encoding.ASCII.GetString(Base32.Decode(Encoding.ASCII.GetString(rawBytes))));
                }
                return nonce;
            }
        }			
    }
}
