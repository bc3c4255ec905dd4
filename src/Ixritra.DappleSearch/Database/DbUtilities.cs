using System;
using System.Linq;
using Ixritra.DappleSearch.DataStore;
using System.Collections.Generic;

namespace Ixritra.DappleSearch.Database
{
    /// <summary>
    /// Query and update helpers on the context. Every update method calls SaveChanges, which also
    /// commits any other pending changes.
    /// </summary>
    public static class DbUtilities
    {
        /// <summary>
        /// Get the layer given its id
        /// </summary>
        /// <param name="layerId">Layer id</param>
        /// <returns>Layer object</returns>
        public static Layer GetLayerWithId(this DappleSearchEntities context, long layerId)
        {
            // Null when no layer has this id.
            return context.Layers.Where(d => d.Id == layerId).FirstOrDefault<Layer>();
        }

        /// <summary>
        /// Get a list of layers belonging to the specified server
        /// </summary>
        /// <param name="context">Data source context reference</param>
        /// <param name="serverId">Server id</param>
        /// <returns></returns>
        public static List<Layer> GetLayersWithServerId(this DappleSearchEntities context, long serverId)
        {
            return context.Layers.Where(d => d.ServerIDRef == serverId).ToList<Layer>();
        }

        /// <summary>
        /// Return the total numebr of layers
        /// </summary>
        /// <param name="context">Data source context reference</param>
        /// <returns></returns>
        public static int GetLayerCount(this DappleSearchEntities context)
        {
            return context.Layers.Count<Layer>();
        }

        /// <summary>
        /// Get all outdated layers
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="lastCatalogCutoffDate">Cut-off date</param>
        /// <returns></returns>
        public static List<Layer> GetStaleLayers(this DappleSearchEntities context, DateTime lastCatalogCutoffDate)
        {
            // Layers never checked (LastCheck null) are left out.
            return context.Layers.Where(d => d.LastCheck != null && d.LastCheck <= lastCatalogCutoffDate).ToList<Layer>();
        }

        /// <summary>
        /// Get a layer given its name and owning server
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="name">Layer name</param>
        /// <param name="serverId">Server id</param>
        /// <returns></returns>
        public static Layer GetLayerWithNameAndServerId(this DappleSearchEntities context, string name, long serverId)
        {
            // Null when the server has no layer with this name.
            return context.Layers.Where(d => d.Name == name && d.ServerIDRef == serverId).FirstOrDefault<Layer>();
        }

        /// <summary>
        /// Get a list of all servers in the data store
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <returns></returns>
        public static List<Server> GetAllServers(this DappleSearchEntities context)
        {
            return context.Servers.ToList<Server>();
        }


        /// <summary>
        /// Get number of servers in data store
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <returns></returns>
        public static int GetAllServersCount(this DappleSearchEntities context)
        {
            return context.Servers.Count();
        }

        /// <summary>
        /// Return a server reference with the specified id
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="id">Server id</param>
        /// <returns></returns>
        public static Server GetServerWithId(this DappleSearchEntities context, int id)
        {
            return context.Servers.Where(d => d.Id == id).FirstOrDefault<Server>();
        }

        /// <summary>
        /// Determine if a server exists, given its url and its type
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="url">Server url</param>
        /// <param name="type">Server type</param>
        /// <returns></returns>
        public static bool DoesServerExist(this DappleSearchEntities context, string url, string type)
        {
            return context.Servers.Where<Server>(d => d.Url == url && d.Type == type).FirstOrDefault<Server>() != null;
        }

        /// <summary>
        /// Get all uncataloged servers
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <returns></returns>
        public static List<Server> GetUncatalogedServers(this DappleSearchEntities context)
        {
            // Uncataloged means not excluded and never cataloged; stale servers are the cataloged
            // counterpart.
            return context.Servers.Where<Server>(d => d.IsExcluded == false && d.LastCatalogDate == default(DateTime?)).ToList<Server>();
        }

        /// <summary>
        /// Get a list of all stale servers. A stale server is one that's last cataloged time
        /// is before the given date, and that the server's "IsExcluded" is set to false
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="lastCatalogCutoffDate">Last catalog cut off time (look for servers before this date)</param>
        /// <returns></returns>
        public static List<Server> GetStaleServers(this DappleSearchEntities context, DateTime lastCatalogCutoffDate)
        {
            // Servers with no catalog date are left out; GetUncatalogedServers returns those.
            return context.Servers.Where<Server>(d => d.IsExcluded == false && d.LastCatalogDate != default(DateTime?) && d.LastCatalogDate <= lastCatalogCutoffDate).ToList<Server>();
        }

        /// <summary>
        /// Get a list of all excluded servers in the data store
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <returns></returns>
        public static List<Server> GetExcludedList(this DappleSearchEntities context)
        {
            return context.Servers.Where<Server>(d => d.IsExcluded == true).ToList<Server>();
        }

        /// <summary>
        /// Put in front of any extra tokens in the stored WMS URL, so the same server always gets
        /// the same key.
        /// </summary>
        public static string GetCapabilitiesToken = "SERVICE=WMS&REQUEST=GetCapabilities";

        /// <summary>
        /// Add a new server to the data store taking precaution to avoid adding a duplicate server if the give 
        /// url + server type already exist.
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="url">Server url</param>
        /// <param name="type">Server type</param>
        /// <returns></returns>
        public static bool AddServer(this DappleSearchEntities context, string url, string type)
        {
            // WMS URLs are rebuilt as host+path+token before the duplicate check, so variants of
            // one server match. Other types are compared exactly as given.
            if (type.Equals("WMS", StringComparison.InvariantCultureIgnoreCase))
            {
                // The cast gives null if the result is not WMSServerData, and the next line then
                // throws.
                WMSServerData serverData = Utility.CreateServerData(url, ServerData.ServerType.WMS) as WMSServerData;
                url = String.Format("{0}{1}?{2}", serverData.Host, serverData.Path, GetCapabilitiesToken);

                if (!String.IsNullOrEmpty(serverData.Tokens))
                {
                    url = String.Format("{0}&{1}", url, serverData.Tokens);
                }
            }

            // Check-then-insert, so two contexts adding the same server at once can both insert.
            if (!DoesServerExist(context, url, type))
            {
                var server = new Server();
                server.Url = url;
                server.Type = type;
                context.Servers.AddObject(server);
                context.SaveChanges();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Exclude a given server, so it won't get harvested.
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="id">Server id</param>
        /// <param name="exclude">True if the server should be excluded, false if the server should
        /// be "unexcluded", i.e. re-included</param>
        public static void IncludeExcludeServer(this DappleSearchEntities context, int id, bool exclude)
        {
            // Throws if no server has this id.
            var server = context.Servers.Where(b => b.Id == id).FirstOrDefault<Server>();
            server.IsExcluded = exclude;
            context.SaveChanges();
        }

        /// <summary>
        /// Update a server's "LastCatalogTime" field to the current time
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="id">Server id</param>
        public static void UpdateServerCatalogDate(this DappleSearchEntities context, int id)
        {
            var server = context.Servers.Where<Server>(d => d.Id == id).FirstOrDefault<Server>();
            if (server != null)
            {
                server.LastCatalogDate = DateTime.Now;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Update server version field
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="id">Server id</param>
        /// <param name="version">Server version string</param>
        public static void UpdateVersion(this DappleSearchEntities context, int id, string version)
        {
            var server = context.Servers.Where<Server>(d => d.Id == id).FirstOrDefault<Server>();
            if (server != null)
            {
                // "unversioned" in any case leaves the stored version as it was, though changes
                // are still saved.
                if (!version.Equals("unversioned", StringComparison.InvariantCultureIgnoreCase))
                {
                    server.Version = version;
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Return the time that the last index was made
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <returns></returns>
        public static DateTime LastIndexTime(this DappleSearchEntities context)
        {
            // Stored as UTC file time in text; MinValue when the setting has never been written.
            var setting = context.Settings.Where(d => d.Name == "LastIndexTime").FirstOrDefault<Setting>();

            if (setting == null)
            {
                return DateTime.MinValue;
            }

            // Throws if the text is not a whole number.
            return DateTime.FromFileTimeUtc(Int64.Parse(setting.Value));
        }

        /// <summary>
        /// Update the "last index time" setting
        /// </summary>
        /// <param name="context">Data store context</param>
        /// <param name="indexTime">Last index time</param>
        public static void UpdateIndexTime(this DappleSearchEntities context, DateTime indexTime)
        {
            var setting = context.Settings.Where(d => d.Name == "LastIndexTime").FirstOrDefault<Setting>();
            if (setting == null)
            {
                setting = new Setting();
                setting.Name = "LastIndexTime";
                context.Settings.AddObject(setting);
            }
            // Stored as UTC file time, which LastIndexTime reads back.
            setting.Value = indexTime.ToFileTimeUtc().ToString();

            context.SaveChanges();
        }
    }
}
