/*
 * Loads a DAP server's configuration from a per-server XML cache under the user settings
 * directory, and refreshes it from the server on a thread-pool thread. GetConfiguration returns
 * what the cache holds, which is null when there is no readable file. It also always queues
 * GetConfigurationFromServer, which fetches the XML, rewrites the cache file and passes the parsed
 * configuration to the caller's callback. Both paths read the same
 * /ixritra_xml/response/configuration/meta node and swallow every error, so a failure shows only
 * as a null result or a callback that never runs.
 */
using Ixritra.GX.Controls.Helpers;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
    [TranslationAttribute("core", "GX/Seeker")]
    class DapServerConfiguration : TranslateClass
    {
        /// <summary>
        /// Bundles the arguments for the background fetch into the one state object that a
        /// WaitCallback accepts.
        /// </summary>
        [TranslationAttribute("core", "GX/Seeker")]
        private class ConfigurationParameters : TranslateClass
        {
            public string url;
            public Ixritra.Dap.Configuration configuration;
            public Action<string, Ixritra.Dap.Configuration> callback;
        }

        static string ConfigurationDirectory
        {
            get
            {
                return Path.Combine(Configuration.UserSettingsDirectory, "configuration");
            }
        }

        static string ConfigurationCacheFile(string url)
        {
            string pattern = string.Format("[{1}{0}]",
                        new string(Path.GetInvalidPathChars()),
                        new string(Path.GetInvalidFileNameChars()));
            Regex reg = new Regex(pattern, RegexOptions.CultureInvariant | RegexOptions.Singleline);
            string escaped = reg.Replace(url, "_");
            string cacheDir = Path.Combine(ConfigurationDirectory, escaped);
            if (!Directory.Exists(cacheDir))
            {
                Directory.CreateDirectory(cacheDir);
            }
            return Path.Combine(cacheDir, "configuration.xml");
        }
        /// <summary>
        /// Retrieves the configuration for the specified server. If the configuration is not
        /// already cached a basic configuration is returned while the database is being retrieved
        /// in the background. A callback is provided to allow for updating the configuration in the
        /// user interface.
        /// </summary>
        /// <param name="url">url of the Dap server</param>
        /// <param name="updatedConfiguration">callback to notify when the query is complete</param>
        public static Ixritra.Dap.Configuration GetConfiguration(string url, Action<string, Ixritra.Dap.Configuration> updatedConfiguration)
        {
            // May be null; the caller gets it at once, before the server is contacted.
            Ixritra.Dap.Configuration configuration = GetConfigurationFromCache(url); 

            ConfigurationParameters parameters = new ConfigurationParameters()
            {
                url = url,
                callback = updatedConfiguration,
                configuration = configuration
            };

            // Queued on every call, even with a cached copy, so the callback fires later on a pool
            // thread rather than the caller's thread and must marshal any UI work itself.
            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(GetConfigurationFromServer), parameters);

            return configuration;
        }

        internal static Ixritra.Dap.Configuration GetConfigurationFromCache(string url)
        {
            Ixritra.Dap.Configuration configuration = null;

            try
            {
                string targetFile = ConfigurationCacheFile(url);
                // A missing file leaves the result null; a corrupt file makes Load throw, and the
                // catch turns that into null as well.
                if (File.Exists(targetFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(targetFile);

                    configuration = new Ixritra.Dap.Configuration(doc.SelectSingleNode(string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "configuration", "meta")));
                }
            }
            catch
            {
                //fail silently and move on. It is not fatal to this control.
            }

            return configuration;
        }

        private static void GetConfigurationFromServer(object stateInfo)
        {
            ConfigurationParameters parameters = stateInfo as ConfigurationParameters;
            try
            {
                Ixritra.Dap.Command command = new Ixritra.Dap.Command(parameters.url, Ixritra.Dap.Command.Version.V1, Configuration.HttpTimeout);

                XmlDocument doc = command.GetConfiguration();

                // Parsing comes before saving, so a response that cannot be turned into a
                // configuration is never written to the cache.
                Ixritra.Dap.Configuration configuration = new Ixritra.Dap.Configuration(doc.SelectSingleNode(string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "configuration", "meta")));
                // The cache is written before the callback runs, so an exception from the callback
                // cannot undo the save.
                SaveConfiguration(parameters.url, doc);

                // Without a callback the fetch still refreshes the cache for the next read.
                if (parameters.callback != null)
                {
                    parameters.callback(parameters.url, configuration);
                }
            }
            catch
            {
                //fail silently and move on. It is not fatal to this control.
            }
        }

        /// <summary>
        /// Overwrites any earlier file for the url; if Save throws, the caller's catch skips the
        /// callback.
        /// </summary>
        private static void SaveConfiguration(string url, XmlDocument configDocument)
        {
            string targetFile = ConfigurationCacheFile(url);

            configDocument.Save(targetFile);
        }
    }
}
