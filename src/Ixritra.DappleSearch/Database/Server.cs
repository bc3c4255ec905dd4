// The catalogued servers and the settings of the DappleSearch data store (as DappleSearchEntities,
// DbUtilities and Layer use them), in the form of the Layer entity.
namespace Ixritra.DappleSearch.Database
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    public class Server
    {
        private ICollection<Layer> _layers;

        #region Primitive Properties

        public virtual int Id { get; set; }

        public virtual string Url { get; set; }

        public virtual string Type { get; set; }

        public virtual string Version { get; set; }

        /// <summary>An excluded server is not harvested.</summary>
        public virtual bool IsExcluded { get; set; }

        /// <summary>Null until the server has been catalogued once.</summary>
        public virtual DateTime? LastCatalogDate { get; set; }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The layers of the server; a layer added or removed here has its Server set or cleared.
        /// </summary>
        public virtual ICollection<Layer> Layers
        {
            get
            {
                if (_layers == null)
                {
                    var layers = new FixupCollection<Layer>();
                    layers.CollectionChanged += FixupLayers;
                    _layers = layers;
                }
                return _layers;
            }
            set
            {
                if (!ReferenceEquals(_layers, value))
                {
                    var previousValue = _layers as FixupCollection<Layer>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupLayers;
                    }
                    _layers = value;
                    var newValue = value as FixupCollection<Layer>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupLayers;
                    }
                }
            }
        }

        #endregion

        #region Association Fixup

        private void FixupLayers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Layer item in e.NewItems)
                {
                    item.Server = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Layer item in e.OldItems)
                {
                    if (ReferenceEquals(item.Server, this))
                    {
                        item.Server = null;
                    }
                }
            }
        }

        #endregion
    }

    public class Setting
    {
        public virtual string Name { get; set; }

        public virtual string Value { get; set; }
    }
}
