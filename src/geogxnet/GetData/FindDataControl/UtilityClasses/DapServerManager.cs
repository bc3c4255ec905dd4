using System;
using System.Collections;
using System.Collections.Generic;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Seeker;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
    /// <summary>
    /// Class to manage multiple DAP servers
    /// </summary>
    [TranslationAttribute("core", "GX/Seeker")]
    internal class DapServerManager : TranslateClass
    {
        #region Private Fields

        /// <summary>
        /// Keyed by url, so urls are unique and the list stays in ordinal-insensitive sort order of
        /// the comparer; Urls comes back in that sorted order, not insertion order.
        /// </summary>
        private SortedList<string, ServerParameters> listOfDAPServers;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a list of the urls of all the servers.
        /// </summary>
        public IList<string> Urls
        {
            get
            {
                // The Keys collection is a live read-only view of the list, so it changes as
                // servers are added or removed and callers cannot add to it.
                return listOfDAPServers.Keys;
            }
        }

        /// <summary>
        /// Gets the count of the number of servers
        /// </summary>
        public int Count
        {
            get
            {
                return listOfDAPServers.Count;
            }
        }

        /// <summary>
        /// This query is built empty in the constructor and is separate from the per-server
        /// queries, which may be null.
        /// </summary>
        public DapMetadataQuery MetadataQuery
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// One record per managed server; Url repeats the dictionary key and is never changed after
        /// construction.
        /// </summary>
        [TranslationAttribute("core", "GX/Seeker")]
        private class ServerParameters : TranslateClass
        {
            public string Url { get; set; }
            public string Name { get; set; }
            public Dap.Configuration Configuration { get; set; }
            public DapMetadataQuery MetadataQuery { get; set; }
            public bool Enabled { get; set; }

            public ServerParameters(string url, string name, Dap.Configuration configuration, DapMetadataQuery query, bool enabled)
            {
                Url = url;
                Name = name;
                Configuration = configuration;
                MetadataQuery = query;
                Enabled = enabled;
            }
        }

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public DapServerManager()
        {
            // Starts with no servers; Count is zero and Urls is empty until AddServer is called.
            this.listOfDAPServers = new SortedList<string, ServerParameters>();
            this.MetadataQuery = new DapMetadataQuery(string.Empty, string.Empty);
        }

        #endregion

        /// <summary>
        /// whether the dap server manager contains a particular dap server url
        /// </summary>
        /// <param name="url">the dap server url</param>
        /// <returns>returns true if the dap server manager contains the dap server, false otherwise</returns>
        public bool Contains(string url)
        {
            return this.listOfDAPServers.ContainsKey(url);
        }

        /// <summary>
        /// Add an enabled server to the list of managed servers, using the url as its name.
        /// If the server is already known nothing is changed.
        /// </summary>
        /// <param name="url">the url to add</param>
        /// <param name="configuration">the dap configuration of the server</param>
        /// <returns>if the server was added return true, otherwise false</returns>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        public bool AddServer(string url, Dap.Configuration configuration)
        {
            // The url doubles as the name and no per-server query is stored, so GetName returns
            // the url until SetName changes it.
            return AddServer(url, configuration, url, null, true);
        }

        /// <summary>
        /// Add a server to the list of managed servers. If the server is
        /// already known the new query and enabled settings are ignored.
        /// </summary>
        /// <param name="url">the url to add</param>
        /// <param name="configuration">the dap configuration of the server</param>
        /// <param name="name">a unique descriptive name for the server</param>
        /// <param name="query">the DAP metadata to use with the server</param>
        /// <param name="enabled">whether the server is enabled</param>
        /// <returns>if the server was added return true, otherwise false</returns>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        public bool AddServer(string url, Dap.Configuration configuration, string name, DapMetadataQuery query, bool enabled)
        {
            // A duplicate url leaves the existing name, configuration, query and enabled flag
            // untouched rather than replacing them.
            if (listOfDAPServers.ContainsKey(url))
            {
                return false;
            }

            // Add throws ArgumentNullException for a null url, which the check above would already
            // have raised from ContainsKey.
            listOfDAPServers.Add(url, new ServerParameters(url, name, configuration, query, enabled));
            return true;
        }

        /// <summary>
        /// Remove a server
        /// </summary>
        /// <param name="url">the server url</param>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        public void RemoveServer(string url)
        {
            // Removing an unknown url is not an error; SortedList.Remove just does nothing.
            this.listOfDAPServers.Remove(url);
        }

        /// <summary>
        /// Gets the descriptive name of the server
        /// </summary>
        /// <param name="url">the server url</param>
        /// <returns>the name associated with the server</returns>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">throws if the url is not in the list of managed servers</exception>
        public string GetName(string url)
        {
            // Checked first so a missing url gives a translated ArgumentOutOfRangeException
            // instead of the indexer's KeyNotFoundException.
            if (!listOfDAPServers.ContainsKey(url))
            {
                throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
            }

            return this.listOfDAPServers[url].Name;
        }

        /// <summary>
        /// Sets the descriptive name of the server
        /// </summary>
        /// <param name="url">the server url</param>
        /// <param name="name">the name associated with the server</param>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">throws if the url is not in the list of managed servers</exception>
        public void SetName(string url, string name)
        {
            if (!listOfDAPServers.ContainsKey(url))
            {
                throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
            }
            this.listOfDAPServers[url].Name = name;
        }

        /// <summary>
        /// Gets a value indicating whether the server is enabled for searching
        /// </summary>
        /// <param name="url">the server url</param>
        /// <returns>true if server is enabled for searching</returns>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">throws if the url is not in the list of managed servers</exception>
        public bool GetEnabled(string url)
        {
            if (!listOfDAPServers.ContainsKey(url))
            {
                throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
            }

            return this.listOfDAPServers[url].Enabled;
        }

        /// <summary>
        /// Sets a value indicating whether the server is enabled for searching
        /// </summary>
        /// <param name="url">the server url</param>
        /// <param name="enabled">true if server is enabled for searching</param>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">throws if the url is not in the list of managed servers</exception>
        public void SetEnabled(string url, bool enabled)
        {
            if (!listOfDAPServers.ContainsKey(url))
            {
                throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
            }

            this.listOfDAPServers[url].Enabled = enabled;
        }

        /// <summary>
        /// Gets the dap metadata configuration instance for a server.
        /// The url is also tried with or without a trailing slash.
        /// </summary>
        /// <param name="url">the server url</param>
        /// <returns>the dap metadata, or null if the server is not in the list of managed servers</returns>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        public Dap.Configuration GetConfiguration(string url)
        {
            // Only this getter forgives a trailing slash mismatch; all setters and GetName need
            // the exact key as stored.
            if (!listOfDAPServers.ContainsKey(url))
            {
                if (url.EndsWith("/"))
                {
                    url = url.TrimEnd(new char[] { '/' });
                }
                else
                {
                    url = string.Format("{0}/", url);
                }
                if (!listOfDAPServers.ContainsKey(url))
                {
                    // Unlike the other getters, an unknown url returns null instead of throwing.
                    return null;
                }
            }

            // The url here may be the adjusted variant, which is the one that matched a key.
            return this.listOfDAPServers[url].Configuration;
        }

        /// <summary>
        /// Sets the dap metadata configuration instance for a server.
        /// </summary>
        /// <param name="url">the server url</param>
        /// <param name="configuration">the dap metadata</param>
        /// <exception cref="ArgumentNullException">throws if the url is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">throws if the url is not in the list of managed servers</exception>
        public void SetConfiguration(string url, Dap.Configuration configuration)
        {
            if (!listOfDAPServers.ContainsKey(url))
            {
                throw new ArgumentOutOfRangeException(_n("url"), _("Url not found in list"));
            }

            this.listOfDAPServers[url].Configuration = configuration;
        }

    }
}
