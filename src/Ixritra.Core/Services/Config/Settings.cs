using System;

namespace Ixritra.Services.Config
{
    using System.Runtime.Serialization;
    using System.IO;

    /// <summary>
    /// Holds salient client application configuration.
    /// </summary>
    [DataContract]
    public class Settings
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        private Settings()
        {
            // The private constructor means instances come only from this static field or from
            // deserialization; every path that builds one goes through here to get the defaults.
            SetDefaults();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// path to config file
        /// </summary>
        private static String SettingsDir
        {
            get
            {
                // The folder is per user and per machine, so settings do not roam between
                // computers.
                string appSettings = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string ixritraSettings = Path.Combine(appSettings, "Ixritra");
                return Path.Combine(ixritraSettings, "ServiceStack");
            }
        }

        /// <summary>
        /// Settings config file path
        /// </summary>
        private static String SettingsFile
        {
            get { return Path.Combine(SettingsDir, "settings.config"); }
        }

        /// <summary>
        /// Loads settings from xml config file.
        /// </summary>
        public static void Load()
        {
            // Any failure while reading, including a corrupt or incompatible file, is swallowed,
            // and the caller never sees an exception from Load.
            try
            {
                if (File.Exists(SettingsFile))
                {
                    using (FileStream fs = File.OpenRead(SettingsFile))
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(Settings));
                        // The serializer does not run the constructor, so members missing from the
                        // file are not given their defaults here.
                        instance = (Settings)serializer.ReadObject(fs);
                        fs.Close();
                    }
                }
            }
            catch
            {
                // An unreadable file is deleted so the next Load does not fail the same way, and
                // defaults are used from then on.
                if (File.Exists(SettingsFile))
                    File.Delete(SettingsFile);

                // load defaults
                instance = new Settings();
            }
        }

        /// <summary>
        /// Save current settings to the xml config file.
        /// </summary>
        public static void Save()
        {
            // Save never throws to the caller; a failed write leaves no settings file, and the
            // next Load falls back to defaults.
            try
            {
                // Create directory if needed
                if (!Directory.Exists(SettingsDir))
                {
                    Directory.CreateDirectory(SettingsDir);
                }

                // delete old file if one exists
                if (File.Exists(SettingsFile))
                    File.Delete(SettingsFile);

                // create new file for saving
                using (FileStream fs = File.Create(SettingsFile))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(Settings));
                    serializer.WriteObject(fs, instance);
                    fs.Close();
                }
            }
            catch
            {
                // A partly written file would fail on the next Load, so it is removed here
                // instead.
                if (File.Exists(SettingsFile))
                    File.Delete(SettingsFile);
            }
        }

        /// <summary>
        /// Set the defaults settings
        /// </summary>
        private void SetDefaults()
        {
            this.ServiceStackChoice = ServiceStackChoice.Production;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Current setting instance
        /// </summary>
        public static Settings Instance
        {
            get { return instance; }
        }
        #endregion

        #region Static Members

        /// <summary>
        /// Until Load is called this holds defaults, so reading Instance before Load gives the
        /// Production choice.
        /// </summary>
        private static Settings instance = new Settings();

        #endregion

        #region Public Members

        /// <summary>
        /// Which ServiceStack choice
        /// </summary>
        [DataMember]
        public ServiceStackChoice ServiceStackChoice { get; set; }

        #endregion
    }
}
