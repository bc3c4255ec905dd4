/*
 * Holds a dataset's own copies of metadata, coordinate system and bounding box together with the
 * connector that produced it, or else holds only an error message. The full constructor copies the
 * meta and projection it is given, picks a title and copies the extents. The error constructor
 * leaves those fields null, so Valid reports false. Refresh reads the coordinate system and
 * extents again from the held meta; for geodatabase datasets the extents come from the connector
 * instead. Redirect-image requests are passed on to the connector with this dataset's key.
 */
using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;
using Ixritra.Dap.Library.MetaData;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    public class Dataset : IDisposable
    {
        protected IMETA            m_oMeta;
        protected IIPJ             m_oIPJ;
        /// <summary>
        /// Null for datasets built with the error constructor; Extents then reports a box made of
        /// dummy values.
        /// </summary>
        protected GS_D2AREA        m_oBoundingBox;
        protected IDapConnector.DatasetType m_eServerDatasetType;
        protected Extension.DatasetType     m_eClientDatasetType;
        protected string           m_strQualifier;
        protected string           m_strKey;
        protected string           m_strTitle;
        protected string           m_strErrorMessage;
        protected IDatasetConnector m_oConnector;

        public string Title
        {
            get
            {
                return m_strTitle;
            }
            set
            {
                // Titles assigned through the property are passed through MakeValidName, the same
                // as the title chosen in the constructor.
                m_strTitle = Constant.MakeValidName(value);
            }
        }
        public string Key
        {
            get
            {
                return m_strKey;
            }
        }
        public IIPJ CoordinateSystem
        {
            get
            {
                return m_oIPJ;
            }
        }
        public IMETA Meta
        {
            get
            {
                return m_oMeta;
            }
        }
        public GS_D2AREA Extents
        {
            get
            {
                // Returns a fresh copy, so callers cannot change the stored bounding box through
                // it; without a bounding box every side is GS_R8DM.
                GS_D2AREA oArea= new GS_D2AREA();
                if (m_oBoundingBox == null)
                {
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
        public IDapConnector.DatasetType ServerDatasetType
        {
            get
            {
                return m_eServerDatasetType;
            }
        }
        public Extension.DatasetType ClientDatasetType
        {
            get
            {
                return m_eClientDatasetType;
            }
        }
        public string Qualifier
        {
            get
            {
                return m_strQualifier;
            }
        }
        public IDatasetConnector Connector
        {
            get
            {
                return m_oConnector;
            }
        }
        public string ErrorMessage
        {
            get
            {
                return m_strErrorMessage;
            }
        }
        public bool Valid
        {
            get
            {
                // A dataset is valid only when it has no error message; the error constructor
                // refuses an empty message, so datasets built that way always report invalid.
                return (string.IsNullOrEmpty(m_strErrorMessage));
            }
        }
        public bool HasRedirectImage
        {
            get
            {
                return m_oConnector.HasRedirectImage(Key);
            }
        }

        public Dataset(IDatasetConnector oConnector, string strKey, IMETA ipMeta,  
                       GS_D2AREA oExtents, IIPJ oIPJ, Extension.DatasetType eClientType,
                       IDapConnector.DatasetType eServerType, string strQualifier)
        {
            if (ipMeta == null)
                throw new ArgumentNullException("ipMeta");
            if (oConnector == null)
                throw new ArgumentNullException("oConnector");
            if (oIPJ == null)
                throw new ArgumentNullException("oIPJ");

            m_strKey = strKey;
            m_eClientDatasetType = eClientType;
            m_eServerDatasetType = eServerType;
            m_strQualifier = strQualifier;
            m_oConnector = oConnector;
            // The meta is copied into a new object, so the caller keeps ownership of ipMeta and
            // may destroy it afterward.
            m_oMeta = IMETA.ipCreate();
            m_oMeta.sCopy(ipMeta);

            // Title
            string strMetaFileName = oConnector.MetaFileName(strKey);
            // Title order: the title in the user XML meta file, then the name stored in the meta,
            // then the file name without its extension. For example, with no XML file and no meta
            // name, a key whose file is "survey.gdb" gives "survey".
            if (System.IO.File.Exists(strMetaFileName))
            {
                IUserMeta oUserMeta = null;
                try
                {
                    oUserMeta = IUserMeta.Create(IUserMeta.USERMETA_TYPE.XML, strMetaFileName);
                    if (oUserMeta != null)
                    {
                        if (!string.IsNullOrEmpty(oUserMeta.GetTitle()))
                            m_strTitle = oUserMeta.GetTitle();
                        else
                            Ixritra.Dap.Library.MetaData.Util.bGetName(m_oMeta, out m_strTitle);
                    }
                    else
                        Ixritra.Dap.Library.MetaData.Util.bGetName(m_oMeta, out m_strTitle);
                }
                finally
                {
                    // The user meta object is destroyed even when reading the title throws.
                    if (oUserMeta != null)
                    {
                        oUserMeta.Destroy();
                        oUserMeta.Dispose();
                        oUserMeta = null;
                    }
                }
            }
            else
                Ixritra.Dap.Library.MetaData.Util.bGetName(m_oMeta, out m_strTitle);

            if (string.IsNullOrEmpty(m_strTitle))
                m_strTitle = System.IO.Path.GetFileNameWithoutExtension(oConnector.FileName(strKey));

            // The chosen title, from whichever source, is passed through MakeValidName.
            m_strTitle = Constant.MakeValidName(m_strTitle);

            // Extents
            SetExtents(oExtents);

            // Coodinate system
            if (m_oIPJ != null)
                m_oIPJ.Destroy();
            m_oIPJ = null;
            // The coordinate system is copied as well, so oIPJ stays owned by the caller.
            m_oIPJ = IIPJ.ipCreate();
            m_oIPJ.sCopy(oIPJ);
        }

        public Dataset(IDatasetConnector oConnector, string strKey, string strErrorMessage)
        {
            // An empty message would make the dataset look valid, so it is refused here.
            if (string.IsNullOrEmpty(strErrorMessage))
                throw new ArgumentNullException("strErrorMessage");
            if (oConnector == null)
                throw new ArgumentNullException("oConnector");

            m_strKey = strKey;
            m_oConnector = oConnector;
            m_strErrorMessage = strErrorMessage;
        }

        ~Dataset()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Locks so that an explicit Dispose and the finalizer do not release the same native
            // objects together; each field is set to null after release, so a second call does
            // nothing.
            lock (this)
            {
                if (m_oMeta != null)
                    m_oMeta.Destroy();
                m_oMeta = null;

                if (m_oIPJ != null)
                    m_oIPJ.Destroy();
                m_oIPJ = null;

                if (m_oBoundingBox != null)
                    m_oBoundingBox.Dispose();
                m_oBoundingBox = null;
            }

            GC.SuppressFinalize(this);
        }

        public void Refresh()
        {
            GetMetaParameters();
        }

        public bool ProduceRedirectImage(out string fileName, out string qualifiers, out Extension.DatasetType fileType)
        {
            return m_oConnector.ProduceRedirectImage(Key, out fileName, out qualifiers, out fileType);
        }

        /// <summary>
        /// Discards the current projection and reads it again from the meta through the out
        /// parameter.
        /// </summary>
        protected void GetMetaParameters()
        {
            if (m_oIPJ != null)
            {
                m_oIPJ.Destroy();
                m_oIPJ = null;
            }

            Util.bGetCoordinateSystem(m_oMeta, out m_oIPJ);

            // For geodatabases the connector is cast to Database and asked for the extents for
            // this key; other types read the extents stored in the meta.
            if (m_eClientDatasetType == Extension.DatasetType.IxritraGDB)
                SetExtents( ((Database)m_oConnector).oExtents(m_strKey));
            else
            {
                if (m_oBoundingBox != null)
                    m_oBoundingBox.Dispose();
                Util.bGetExtents(m_oMeta, out m_oBoundingBox);
            }
        }

        protected void SetExtents(GS_D2AREA oExtents)
        {
            if (m_oBoundingBox != null)
                m_oBoundingBox.Dispose();
            // The four bounds are copied into a new GS_D2AREA, so the caller's object is never
            // shared.
            m_oBoundingBox = new GS_D2AREA();
            m_oBoundingBox.dMaxX = oExtents.dMaxX;
            m_oBoundingBox.dMinX = oExtents.dMinX;
            m_oBoundingBox.dMaxY = oExtents.dMaxY;
            m_oBoundingBox.dMinY = oExtents.dMinY;
        }
    }
}
