/*
 * Fetches a DAP server's configuration over one of two SOAP binding generations and caches it on
 * disk per server URL. A synchronous fetch first tries the 12.2-or-higher bindings and retries
 * with 12.1-or-lower on a CommunicationException. The asynchronous fetch instead picks the binding
 * from an already known configuration's version, runs on the thread pool, and reports through a
 * callback. Every successful server fetch rewrites the cache file, which GetConfigurationFromCache
 * reads back.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.ServiceModel;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    [Translation("core", "GX/Seeker")]
    class DapServerConfiguration : TranslateClass
    {
        static string ConfigurationDirectory
        {
            get
            {
                return Path.Combine(Configuration.UserSettingsDirectory, "configuration");
            }
        }

        static string ConfigurationCacheFile(string url)
        {
            var regex = string.Format("[{1}{0}]", new string(Path.GetInvalidPathChars()), new string(Path.GetInvalidFileNameChars()));
            var re = new Regex(regex, RegexOptions.Singleline | RegexOptions.CultureInvariant);
            var filteredUrl = re.Replace(url, "_");
            var configDirectory = Path.Combine(ConfigurationDirectory, filteredUrl);
            // The directory is created here even when the caller only wants to read the cache.
            if (!Directory.Exists(configDirectory))
                Directory.CreateDirectory(configDirectory);
            return Path.Combine(configDirectory, "configuration.dat");
        }

        /// <summary>
        /// The passed configuration only selects the binding type. The callback runs on a pool
        /// thread, and only after a successful fetch.
        /// </summary>
        public static void GetConfigurationAsync(string url, ServerConfiguration configuration, Action<string, ServerConfiguration> updatedConfiguration)
        {

            ConfigurationParameters configParams = new ConfigurationParameters();
            configParams.url = url;
            configParams.callback = updatedConfiguration;
            configParams.type = Ixritra.PELNELIA.GX.Connection.ServerType.DAP12_2_or_Higher;

            // Version 12.1 or 11.x selects the old bindings; 12.2 and 13.0 keep the newer ones.
            if (configuration.MajorVersion < 12 || (configuration.MajorVersion == 12 && configuration.MinorVersion < 2))
            {
                configParams.type = Ixritra.PELNELIA.GX.Connection.ServerType.DAP12_1_or_Lower;
            }

            DelegateWorkToThreadPool.QueueWorkItem(GetConfigurationFromServer, configParams);
        }

        public static ServerConfiguration GetConfigurationFromCache(string url)
        {
            // Stays null when no cache file exists or when any step throws, including creating the
            // directory.
            ServerConfiguration result = null;
            try
            {
                string ccFile = ConfigurationCacheFile(url);
                // if we have a cached copy, do that first
                if (File.Exists(ccFile))
                {
                    result = ServerConfigurationSerializer.Deserialize(ccFile);
                }
            }
            catch // if anything goes wrong, ignore it and get it direct from server
            {
            }
            return result;
        }

        public static ServerConfiguration GetConfigurationFromServer(string url)
        {
            ServerConfiguration result = null;
            try
            {
                // Only a CommunicationException triggers the older-binding retry; any other
                // failure, including one while saving the cache, propagates.
                result = GetConfigurationFromServer(url, Ixritra.PELNELIA.GX.Connection.ServerType.DAP12_2_or_Higher);
            }
            catch (CommunicationException)   // if we have trouble with DAP 12.2 then we will try with the 12.1 soap bindings
            {
                try
                {
                    result = GetConfigurationFromServer(url, Ixritra.PELNELIA.GX.Connection.ServerType.DAP12_1_or_Lower);
                }
                catch
                {
                    throw;
                }
            }
            return result;
        }

        static ServerConfiguration GetConfigurationFromServer(string url, Ixritra.PELNELIA.GX.Connection.ServerType type)
        {
            // Each token is written into a buffer with a capacity of 1040.
            UTF8RefString strGeoIdValue = new UTF8RefString(string.Empty, 1040);
            IDapTaskConnector.CreateSecureToken(ref strGeoIdValue, 1040);
            UTF8RefString tokenValue = new UTF8RefString(string.Empty, 1040);
            IDapTaskConnector.CreateIxritraIdToken(ref tokenValue, 1040);

            ServerConfiguration configuration = null;
            ICatalogConnection cc = CatalogConnection.CreateDapConnection(url, strGeoIdValue.ToString(), tokenValue.ToString(), type);
            configuration = cc.GetConfiguration();
            // The cache is written before the result is returned, so a failed save makes the whole
            // fetch throw.
            SaveConfiguration(url, configuration);
            return configuration;
        }

        static void GetConfigurationFromServer(object stateInfo)
        {
            // Runs as the thread-pool worker. Any failure is swallowed and the callback is not
            // invoked.
            ConfigurationParameters config = stateInfo as ConfigurationParameters;
            try
            {

                ServerConfiguration configuration = GetConfigurationFromServer(config.url, config.type);
                if (config.callback != null)
                    config.callback(config.url, configuration);
            }
            catch // if we have trouble, do not notify since we dont have a config to tell them
            {
            }
        }

        static void SaveConfiguration(string url, ServerConfiguration config)
        {
            string ccFile = ConfigurationCacheFile(url);
            ServerConfigurationSerializer.Serialize(config, ccFile);
        }

        /// <summary>
        /// Bundles the URL, callback and binding type into the single state object the thread-pool
        /// worker receives.
        /// </summary>
        [Translation("core", "GX/Seeker")]
        class ConfigurationParameters : TranslateClass
        {
            public string url;
            public Action<string, ServerConfiguration> callback;
            public Ixritra.PELNELIA.GX.Connection.ServerType type;
        }
    }


}
