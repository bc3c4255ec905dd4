/*
 * Database row for a layer, holding a double extent, a thumbnail, descriptive text and a link to
 * its Server. The code keeps both sides of that link in step. Setting Server moves this layer from
 * the old server's Layers to the new one's and copies the server's Id into ServerIDRef. Setting
 * ServerIDRef to a different id clears a Server whose Id no longer matches. The two setters call
 * each other, and their equality checks end the recursion.
 */
namespace Ixritra.DappleSearch.Database
{
    using System;

    public class Layer
    {
        private int _serverIDRef;
        private double _rankModifier;
        private Server _server;

        #region Primitive Properties
    
        public virtual int Id
        {
            get;
            set;
        }
    
        public virtual double MinX
        {
            get;
            set;
        }
    
        public virtual double MinY
        {
            get;
            set;
        }
    
        public virtual double MaxX
        {
            get;
            set;
        }
    
        public virtual double MaxY
        {
            get;
            set;
        }
    
        public virtual byte[] Thumbnail
        {
            get;
            set;
        }
    
        /// <summary>
        /// For example, with Server Id 5, setting 7 clears Server. That removes this layer from
        /// server 5's Layers, and then the setter stores 7.
        /// </summary>
        public virtual int ServerIDRef
        {
            get { return _serverIDRef; }
            set
            {
                if (_serverIDRef != value)
                {
                    if (Server != null && Server.Id != value)
                    {
                        Server = null;
                    }
                    _serverIDRef = value;
                }
            }
        }
    
        public virtual double RankModifier
        {
            get { return _rankModifier; }
            set
            {
                _rankModifier = value;
            }
        }

        /// <summary>
        /// GetStaleLayers skips rows where this is null.
        /// </summary>
        public virtual Nullable<System.DateTime> LastCheck
        {
            get;
            set;
        }
    
        public virtual bool IsValid
        {
            get;
            set;
        }
    
        public virtual string Title
        {
            get;
            set;
        }
    
        public virtual string Description
        {
            get;
            set;
        }
    
        public virtual string Keywords
        {
            get;
            set;
        }
    
        public virtual string Type
        {
            get;
            set;
        }
    
        public virtual string Name
        {
            get;
            set;
        }
    
        public virtual string XML
        {
            get;
            set;
        }
    
        public virtual string ServerType
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        public virtual Server Server
        {
            get { return _server; }
            set
            {
                if (!ReferenceEquals(_server, value))
                {
                    var previousValue = _server;
                    _server = value;
                    FixupServer(previousValue);
                }
            }
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Runs after _server has changed. Clearing Server to null leaves ServerIDRef as it was.
        /// </summary>
        private void FixupServer(Server previousValue)
        {
            if (previousValue != null && previousValue.Layers.Contains(this))
            {
                previousValue.Layers.Remove(this);
            }

            if (Server != null)
            {
                // The Contains check stops this layer from being added to the same server's Layers
                // twice.
                if (!Server.Layers.Contains(this))
                {
                    Server.Layers.Add(this);
                }
                // This calls the ServerIDRef setter; since the new value equals Server.Id, that
                // setter leaves Server alone.
                if (ServerIDRef != Server.Id)
                {
                    ServerIDRef = Server.Id;
                }
            }
        }

        #endregion
    }
}
