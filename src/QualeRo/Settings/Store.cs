/*
 * Holds the program's persisted per-machine settings as one static Store instance. The instance is
 * serialized with DataContractSerializer into an encrypted file in the machine settings folder.
 * Load replaces the instance with the file's contents. If the name, the key or the file is
 * missing, or reading fails, it uses a fresh defaulted Store instead and returns false. Save
 * writes the current instance back. SetDefaults repairs fields that are null because the loaded
 * file lacks them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace QualeRo.Settings
{
    [DataContract()]
    internal class Store
    {
        #region Fields

        private readonly static string SettingsName = Connect.EncryptedStrings.Settings2;
        private static string FlexLMSignInXID = Connect.EncryptedStrings.Settings4;

        #endregion

        #region Constructors
        /// <summary>
        /// Used by the static initializer and by Load's fallback, so a new store always starts
        /// fully defaulted.
        /// </summary>
        private Store()
        {
            this.SetDefaults(true);
        }

        #endregion

        #region store file handler functions

        // testing function to allow proper debugging               
        internal static string SettingsFile
        {
            // Full path of the store file, built from the machine folder and SettingsName.
            get { return Path.Combine(SettingsStorage.GetMachineFolder(), SettingsName); }
        }


        internal static bool Load()
        {
            // If GetStoreKey gives null, the storage skips the file, runs the fallback that
            // creates a new Store, and returns false.
            return SettingsStorage.ReadWriteFile(SettingsName, Resources2.GetStoreKey(), (cs) =>
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(Store));
                instance = (Store)ser.ReadObject(cs);
                // DataContractSerializer does not run the constructor, so fields absent from the
                // file arrive null. This call fills them in.
                instance.SetDefaults(false);

            }, () =>
            {
                instance = new Store();
            }
            );
        }

        internal static void Save()
        {
            // The storage result is ignored here. With a null name or key, nothing is written.
            SettingsStorage.ReadWriteFile(SettingsName, Resources2.GetStoreKey(), (cs) =>
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(Store));
                ser.WriteObject(cs, instance);
            }
            );
        }

        /// <summary>
        /// With force true, every field listed here is reset. With false, only null reference
        /// fields are filled, and value-type fields keep their loaded values. Example: an older
        /// file without Email loads Email as null, which becomes empty, while its GlobalID stays as
        /// read.
        /// </summary>
        private void SetDefaults(bool force)
        {
            // to avoid broken stores in the field introduced by new versions where
            // we add new fields. If a new field is null or a string is null,
            // this will set the correct default

            if (force || this.SessionToken == null)
                SessionToken = null; // don't reinit them
            if (force || this.ExternalId == null)
                ExternalId = string.Empty;
            if (force || this.Email == null)
                Email = string.Empty;
            if (force || this.Language == null)
                Language = string.Empty;
            if (force)
                GlobalID = Guid.Empty;
            if (force)
                HasGeoFilesSharePermission = false;
            if (force)
                LastUpdateCheck = DateTime.MinValue;
            if (force || this.CurrentLogFile == null)
                CurrentLogFile = string.Empty;

            if (force || this.AllowedExternalApps == null)
                AllowedExternalApps = new List<KeyValuePair<ExternalAppInformation, DateTime>>();
            if (force || this.ApplicationIsAliveRecord == null)
                ApplicationIsAliveRecord = new SortedList<String, DateTime>();
            if (force)
                VideoCardInformationHash = 0;

            if (force)
                LastSoftwareUpdateCheck = DateTime.MinValue;

            // default is "every day"
            if (force)
                NumberOfDaysToPostponeSoftwareUpdateCheck = 0;
            if (force)
                DefaultSubscriptionPoolSelection = string.Empty;
        }

        #endregion


        #region persisted properties
        /// <summary>
        /// Created at type initialization, so Instance is never null, even before Load runs.
        /// </summary>
        static Store instance = new Store();
        internal static Store Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// True when the stored ExternalId equals FlexLMSignInXID, ignoring case under invariant
        /// culture.
        /// </summary>
        internal static bool IsSignedInByFile
        {
            get
            {
                return
                	String.Equals(Instance.ExternalId, FlexLMSignInXID, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        [DataMember()]
        internal string ExternalId { get; set; }
        [DataMember()]
        internal string Email { get; set; }


        // this saves only the 2 letter language
        [DataMember()]
        internal string Language { get; set; }

        [DataMember()]
        internal Guid GlobalID { get; set; }
        [DataMember()]
        internal bool HasGeoFilesSharePermission { get; set; }
        [DataMember()]
        internal DateTime LastUpdateCheck { get; set; }
        [DataMember()]
        internal StoredSessionToken SessionToken { get; set; }

        [DataMember()]
        internal string CurrentLogFile { get; set; }

        [DataMember()]
        internal List<KeyValuePair<ExternalAppInformation, DateTime>> AllowedExternalApps
        {
            get; set;
        }

        /// <summary>
        /// Entries are kept sorted by key, and adding a key that already exists with Add throws.
        /// </summary>
        [DataMember()]
        internal SortedList<String, DateTime> ApplicationIsAliveRecord { get; set; }

        [DataMember()]
        internal string CurrentMemCacheFile { get; set; }

        [DataMember()]
        internal int VideoCardInformationHash { get; set; }

        [DataMember()]
        internal DateTime LastSoftwareUpdateCheck { get; set; }

        [DataMember()]
        // Number of days to post pone the software update check.
        internal int NumberOfDaysToPostponeSoftwareUpdateCheck { get; set; }

        [DataMember()]
        // saves the value of the default subscription pool selection of the user.
        internal string DefaultSubscriptionPoolSelection { get; set; }

        #endregion
    }
}
