/*
 * Wraps one dataset reached through an IDatasetConnector and keeps its own metadata, projection
 * and bounding box, along with its key, client and server types, qualifier and display title. The
 * full constructor copies the caller's meta and projection and works out a title. The error
 * constructor stores only the key, the connector and a message, so Valid becomes false. Refresh
 * calls GetMetaParameters, which rebuilds the projection from the meta and the extents from either
 * the meta or, for IxritraGDB datasets, the Database connector. Dispose, which the finalizer also
 * calls, releases the native meta, projection and bounding box under a lock.
 */
using System;
using System.IO;

using Ixritra.Engine.Core.SWIG ;
using Ixritra.PELNELIA.Core.SWIG ;

using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Basic dataset object that will talk to any connector
    /// </summary>
    public class Dataset : IDisposable
    {
        //public: ========================================
        #region Public Constructors
        /// <summary>
        /// Full dataset object data constructor
        /// </summary>
        public Dataset(IDatasetConnector oConnector,
            string strKey,
            IMETA ipMeta,
            GS_D2AREA oExtents,
            IIPJ oIPJ,
            Extension.DatasetType eClientType,
            IDapConnector.DatasetType eServerType,
            string strQualifier)
        {
            // Only the meta, connector and projection are checked; strKey and strQualifier may be
            // null, and oExtents is not checked even though SetExtents reads its four fields.
            if (ipMeta == null)
            {
                throw new ArgumentNullException("ipMeta");
            }
            if (oConnector == null)
            {
                throw new ArgumentNullException("oConnector");
            }
            if (oIPJ == null)
            {
                throw new ArgumentNullException("oIPJ");
            }
            m_strKey = strKey;
            m_eClientDatasetType = eClientType;
            m_eServerDatasetType = eServerType;
            m_strQualifier = strQualifier;
            m_oConnector = oConnector;

            // A new meta object is created and filled from ipMeta with sCopy; Dispose later
            // destroys this object, not the caller's ipMeta.
            m_oMeta = IMETA.ipCreate();
            m_oMeta.sCopy(ipMeta);

            // Get the full meta if there is one and use "Title" tag
            string strMetaFileName = oConnector.MetaFileName(strKey);
            // The title is chosen in order: the title of the user meta file if there is one and it
            // is non-empty, then the name in the meta from Util.bGetName, then the data file name.
            if (File.Exists(strMetaFileName))
            {
                IUserMeta ipUserMeta = null;

                try
                {
                    ipUserMeta = IUserMeta.Create(IUserMeta.USERMETA_TYPE.USERMETA_AUTO, strMetaFileName);
                    if (ipUserMeta != null)
                    {
                        if (!string.IsNullOrEmpty(ipUserMeta.GetTitle()))
                        {
                            m_strTitle = ipUserMeta.GetTitle();
                        }
                        else
                        {
                            Util.bGetName(m_oMeta, out m_strTitle);
                        }
                    }
                    else
                    {
                        Util.bGetName(m_oMeta, out m_strTitle);
                    }
                }
                finally
                {
                    // The finally block releases the user meta object even when Create or GetTitle
                    // throws, calling Destroy before Dispose.
                    if (ipUserMeta != null)
                    {
                        ipUserMeta.Destroy();
                        ipUserMeta.Dispose();
                        ipUserMeta = null;
                    }
                }
            }
            else
            {
                Util.bGetName(m_oMeta, out m_strTitle);
            }

            // Last fallback: if the connector's FileName returns "survey.grd", the title becomes
            // "survey".
            if (string.IsNullOrEmpty(m_strTitle))
            {
                m_strTitle = Path.GetFileNameWithoutExtension(oConnector.FileName(strKey));
            }
            // Every title source passes through MakeValidName, and the Title setter applies it
            // too, so the stored title has always been through it.
            m_strTitle = Constant.MakeValidName(m_strTitle);

            // SetExtents copies the four coordinates into a new box owned by this instance instead
            // of keeping a reference to oExtents.
            SetExtents(oExtents);

            // projection
            if (m_oIPJ != null)
            {
                m_oIPJ.Destroy();
            }
            m_oIPJ = null;
            // As with the meta, the projection is a fresh object filled by sCopy, so Dispose
            // destroys only this instance's copy.
            m_oIPJ = IIPJ.ipCreate();
            m_oIPJ.sCopy(oIPJ);
        }
        /// <summary>
        /// Dataset error object constructor
        /// </summary>
        public Dataset(IDatasetConnector oConnector,
            string strKey,
            string strErrorMessage)
        {
            // An empty message is rejected because Valid treats an empty message as success. Meta,
            // projection, box, title and types are left at their defaults, so Meta and
            // CoordinateSystem return null and Extents returns the fallback values.
            if (string.IsNullOrEmpty(strErrorMessage))
            {
                throw new ArgumentNullException("strErrorMessage");
            }
            if (oConnector == null)
            {
                throw new ArgumentNullException("oConnector");
            }
            m_strKey = strKey;
            m_oConnector = oConnector;
            m_strErrorMessage = strErrorMessage;
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~Dataset()
        {
            Dispose();
        }
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // The lock makes concurrent Dispose calls run one after another. Each field is set to
            // null after it is released, so a second call, including the one from the finalizer,
            // releases nothing again.
            lock (this)
            {
                if (m_oMeta != null)
                {
                    m_oMeta.Destroy();
                }
                m_oMeta = null;

                if (m_oIPJ != null)
                {
                    m_oIPJ.Destroy();
                }
                m_oIPJ = null;

                if (m_oBoundingBox != null)
                {
                    m_oBoundingBox.Dispose();
                }
                m_oBoundingBox = null;
            }
            // Suppressing finalization after an explicit Dispose stops the finalizer from running
            // Dispose a second time.
            GC.SuppressFinalize(this);
        }
        #endregion Public Constructors

        #region Public Methods
        /// <summary>
        /// To refresh meta, such as CS
        /// </summary>
        public void Refresh()
        {
            // Refresh rebuilds only the projection and extents from the current meta; the title,
            // key and types stay as the constructor set them.
            GetMetaParameters();
        }
        /// <summary>
        /// Get the dataset's internal redirection image and render qualifiers 
        /// </summary>
        public bool ProduceRedirectImage(out string fileName, out string qualifiers, out Extension.DatasetType fileType)
        {
            // This forwards to the connector, using Key to identify the dataset there.
            return m_oConnector.ProduceRedirectImage(Key, out fileName, out qualifiers, out fileType);
        }
        #endregion Public Methods

        #region Public Properties
        /// <summary>
        /// Dataset's title
        /// </summary>
        public string Title
        {
            get
            {
                return m_strTitle;
            }
            set
            {
                m_strTitle = Constant.MakeValidName(value);
            }
        }
        /// <summary>
        /// Dataset's key
        /// </summary>
        public string Key
        {
            get
            {
                return m_strKey;
            }
        }
        /// <summary>
        /// Dataset's coordinate system
        /// </summary>
        public IIPJ CoordinateSystem
        {
            get
            {
                return m_oIPJ;
            }
        }
        /// <summary>
        /// Dataset's meta object
        /// </summary>
        public IMETA Meta
        {
            get
            {
                return m_oMeta;
            }
        }
        /// <summary>
        /// Dataset's geographic extents
        /// </summary>
        public GS_D2AREA Extents
        {
            get
            {
                // A new GS_D2AREA is built on each read, so a caller who changes the returned area
                // does not change the stored bounding box.
                GS_D2AREA oArea = new GS_D2AREA();
                if (m_oBoundingBox == null)
                {
                    // When there is no box, as in an error object, all four coordinates are set to
                    // Constant.GS_R8DM.
                    oArea.dMaxX = Constant.GS_R8DM;
                    oArea.dMaxY = Constant.GS_R8DM;
                    oArea.dMinX = Constant.GS_R8DM;
                    oArea.dMinY = Constant.GS_R8DM;
                }
                else
                {
                    oArea.dMaxX = m_oBoundingBox.dMaxX;
                    oArea.dMaxY = m_oBoundingBox.dMaxY;
                    oArea.dMinX = m_oBoundingBox.dMinX;
                    oArea.dMinY = m_oBoundingBox.dMinY;
                }
                return oArea;
            }
        }
        /// <summary>
        /// Server type of the dataset. Was determined on connection
        /// </summary>
        public IDapConnector.DatasetType ServerDatasetType
        {
            get
            {
                return m_eServerDatasetType;
            }
        }
        /// <summary>
        /// Client type. Was determined on connection
        /// </summary>
        public Extension.DatasetType ClientDatasetType
        {
            get
            {
                return m_eClientDatasetType;
            }
        }
        /// <summary>
        /// Dataset's qualifier, ie, what was used to open/access the dataset
        /// </summary>
        public string Qualifier
        {
            get
            {
                return m_strQualifier;
            }
        }
        /// <summary>
        /// Get the connector
        /// </summary>
        public IDatasetConnector Connector
        {
            get
            {
                return m_oConnector;
            }
        }
        /// <summary>
        /// Get the error message. Empty string if is ok
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return m_strErrorMessage;
            }
        }
        /// <summary>
        /// True if this is not an error object
        /// </summary>
        public bool Valid
        {
            get
            {
                // The full constructor never sets the message, so objects built through it are
                // always valid.
                return String.IsNullOrEmpty(m_strErrorMessage);
            }
        }
        /// <summary>
        /// True if a redirect image can be produced for this dataset
        /// </summary>
        public bool HasRedirectImage
        {
            get
            {
                // The connector is asked on every read; the answer is not cached.
                return m_oConnector.HasRedirectImage(Key);
            }
        }
        #endregion Public Properties

        #region Protected Methods

        protected void GetMetaParameters()
        {
            // The old projection is destroyed before bGetCoordinateSystem assigns a new one
            // through its out parameter.
            if (m_oIPJ != null)
            {
                m_oIPJ.Destroy();
                m_oIPJ = null;
            }
            Util.bGetCoordinateSystem(m_oMeta, out m_oIPJ);

            // get the extents
            if (this.m_eClientDatasetType == Extension.DatasetType.IxritraGDB)
            {
                // For the IxritraGDB client type the connector must be a Database, or this cast
                // throws InvalidCastException. The extents then come from the database, not from
                // the metadata.
                SetExtents(((Database)(m_oConnector)).oExtents(m_strKey));
                // Returning here skips the meta-based extents, so for IxritraGDB datasets only the
                // database supplies the box.
                return;
            }
            else
            {
                // bounding box
                if (m_oBoundingBox != null)
                {
                    m_oBoundingBox.Dispose();
                }
                // The previous box is disposed first because bGetExtents replaces the field
                // through its out parameter. If it leaves the field null, Extents returns the
                // GS_R8DM fallback.
                Util.bGetExtents(m_oMeta, out m_oBoundingBox);
            }
        }

        protected void SetExtents(GS_D2AREA oExtents)
        {
            // The old box is disposed before it is replaced, so each instance holds one box at a
            // time.
            if (m_oBoundingBox != null)
            {
                m_oBoundingBox.Dispose();
            }
            m_oBoundingBox = new GS_D2AREA();
            m_oBoundingBox.dMaxX = oExtents.dMaxX;
            m_oBoundingBox.dMinX = oExtents.dMinX;
            m_oBoundingBox.dMaxY = oExtents.dMaxY;
            m_oBoundingBox.dMinY = oExtents.dMinY;
        }
        #endregion Protected Methods

        #region Protected Properties
        /// <summary>
        /// The meta, projection and bounding box belong to this instance and are released in
        /// Dispose; derived classes that replace them must follow the same pattern.
        /// </summary>
        protected IMETA m_oMeta;
        protected IIPJ m_oIPJ;
        protected GS_D2AREA m_oBoundingBox;
        protected IDapConnector.DatasetType m_eServerDatasetType;
        protected Extension.DatasetType m_eClientDatasetType;
        protected string m_strQualifier;
        protected string m_strKey;
        protected string m_strTitle;
        protected string m_strErrorMessage;
        /// <summary>
        /// The connector is shared and is not released by Dispose.
        /// </summary>
        protected IDatasetConnector m_oConnector;
        #endregion Protected Properties
    }
}
