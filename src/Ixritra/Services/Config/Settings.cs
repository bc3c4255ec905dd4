/*
 * Keeps one Settings instance for the process, which holds the service stack choice. It is stored
 * as DataContract XML in settings.config under the Ixritra\ServiceStack folder of local
 * application data. Load replaces the instance with the file's contents, and Save writes the
 * instance back. Until a Load succeeds, the instance holds the defaults from SetDefaults.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Ixritra.Services.Config
{
    [DataContract]
    public class Settings
    {
        /// <summary>
        /// Private, so the only instances are the static one and those made by Load.
        /// </summary>
        private Settings()
        {
            SetDefaults();
        }

        /// <summary>
        /// Read on each access, so the folder path is never cached.
        /// </summary>
        private static string SettingsDir
        {
            get
            {
                string localDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                string dir = Path.Combine(localDir, "Ixritra");
                return Path.Combine(dir, "ServiceStack");
            }
        }

        private static string SettingsFile
        {
            get { return Path.Combine(SettingsDir, "settings.config"); }
        }

        public static void Load()
        {
            try
            {
                // If the file is missing, the current instance stays as it is.
                if (File.Exists(SettingsFile))
                {
                    using (FileStream reader = File.OpenRead(SettingsFile))
                    {
                        var serializer = new DataContractSerializer(typeof(Settings));
                        // DataContractSerializer does not run constructors, so SetDefaults is
                        // skipped and values come only from the file.
                        instance = (Settings)serializer.ReadObject(reader);
                        reader.Close();
                    }
                }
            }
            catch
            {
                // Any read or parse failure deletes the file and resets to defaults, so the same
                // bad file is not read again.
                if (File.Exists(SettingsFile))
                {
                    File.Delete(SettingsFile);
                }
                instance = new Settings();
            }
        }

        public static void Save()
        {
            try
            {
                if (!Directory.Exists(SettingsDir))
                {
                    Directory.CreateDirectory(SettingsDir);
                }

                // The old file is deleted before writing. If writing then fails, the catch deletes
                // any partial file, which leaves no settings file at all.
                if (File.Exists(SettingsFile))
                {
                    File.Delete(SettingsFile);
                }

                using (FileStream writer = File.Create(SettingsFile))
                {
                    var serializer = new DataContractSerializer(typeof(Settings));
                    serializer.WriteObject(writer, instance);
                    writer.Close();
                }
            }
            catch
            {
                if (File.Exists(SettingsFile))
                {
                    File.Delete(SettingsFile);
                }
            }
        }

        private void SetDefaults()
        {
            // Production is the starting choice whenever Settings is built through its
            // constructor.
            this.ServiceStackChoice = Ixritra.Services.Config.ServiceStackChoice.Production;
        }

        public static Settings Instance
        {
            get { return instance; }
        }

        private static Settings instance = new Settings();

        /// <summary>
        /// The only serialized member, so it is the only value that survives Save and Load.
        /// </summary>
        [DataMember]
        public ServiceStackChoice ServiceStackChoice { get; set; }
    }
}
