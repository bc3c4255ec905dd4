/*
 * Entity Framework ObjectContext for the DappleSearchEntities container, exposing the Layers,
 * Servers and Settings sets that the DbUtilities extension methods query. Each constructor takes
 * the connection a different way: the named configuration entry, a given string, or an existing
 * EntityConnection. Every constructor turns on lazy loading. Each set is created on first access
 * and cached in its field, so one context reuses one ObjectSet per entity type.
 */
namespace Ixritra.DappleSearch.Database
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.Xml.Serialization;

    public class DappleSearchEntities : ObjectContext
    {
        /// <summary>
        /// The "name=" form makes EntityClient look up the connection string of that name in the
        /// application configuration.
        /// </summary>
        public const string ConnectionString = "name=DappleSearchEntities";
        public const string ContainerName = "DappleSearchEntities";

        #region Constructors
    
        /// <summary>
        /// Initializes a new DappleSearchEntities object using the connection string found in the 'DappleSearchEntities' section of the application configuration file.
        /// </summary>
        public DappleSearchEntities() : base(ConnectionString, ContainerName)
        {
            // With lazy loading on, related entities load when a navigation property is first
            // read.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new DappleSearchEntities object.
        /// </summary>
        public DappleSearchEntities(string connectionString) : base(connectionString, ContainerName)
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new DappleSearchEntities object.
        /// </summary>
        public DappleSearchEntities(EntityConnection connection) : base(connection, ContainerName)
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties

        public IObjectSet<Layer> Layers
        {
            // The ?? assignment builds the set only once per context.
            get { return  _layers  ?? (_layers = CreateObjectSet<Layer>("Layers")); }
        }
        private ObjectSet<Layer> _layers;

        public IObjectSet<Server> Servers
        {
            get { return _servers ?? (_servers = CreateObjectSet<Server>("Servers")); }
        }
        private ObjectSet<Server> _servers;

        public IObjectSet<Setting> Settings
        {
            get { return _settings ?? (_settings = CreateObjectSet<Setting>("Settings")); }
        }
        private ObjectSet<Setting> _settings;

        #endregion
    }
}
