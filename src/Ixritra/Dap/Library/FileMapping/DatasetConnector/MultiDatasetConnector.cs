namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Base for connectors that expose several datasets from one file, keyed by a string in
    /// m_listInfo; subclasses fill the list and this class serves lookups and frees the native
    /// handles on Dispose.
    /// </summary>
    public abstract class MultiDatasetConnector : IDatasetConnector, System.IDisposable
    {
        /// <summary>
        /// Per-dataset record held as a value in m_listInfo; a record with an error message stands
        /// for a dataset that is listed but not usable.
        /// </summary>
        protected struct DatasetInfo
        {
            public string strHierarchy;
            public string strQualifier;
            public Extension.DatasetType eClientType;
            public Ixritra.SWIG.Dapserver.IDapConnector.DatasetType eServerType;
            public Ixritra.SWIG.Geolib.IIPJ hIPJ;
            public Ixritra.SWIG.Geolib.GS_D2AREA Area;
            public Ixritra.SWIG.Geolib.IMETA hMETA;
            public string strErrorMsg;

            /// <summary>
            /// A record is valid only when no error message was set, so the error constructor must
            /// never be given an empty string.
            /// </summary>
            public bool Valid
            {
                get { return string.IsNullOrEmpty(strErrorMsg); }
            }

            public DatasetInfo(string hierarchy, 
                               Extension.DatasetType clientType, 
                               Ixritra.SWIG.Dapserver.IDapConnector.DatasetType serverType,
                               string strQualifier,
                               Ixritra.SWIG.Geolib.IIPJ ipj,
                               Ixritra.SWIG.Geolib.GS_D2AREA area, 
                               Ixritra.SWIG.Geolib.IMETA meta) 
            {
                strHierarchy = hierarchy;
                eClientType = clientType;
                eServerType = serverType;
                this.strQualifier = strQualifier;
                hIPJ = ipj;
                Area = area;
                hMETA = meta;
                strErrorMsg = string.Empty;
            }

            /// <summary>
            /// Builds a failed entry; the types are placeholders and every handle is null, so
            /// callers must check Valid before using them.
            /// </summary>
            public DatasetInfo(string strErrorMessage) 
            {
                strHierarchy = string.Empty;
                eClientType = Extension.DatasetType.Document;
                eServerType = SWIG.Dapserver.IDapConnector.DatasetType.STRING;
                strQualifier = string.Empty;
                hIPJ = null;
                Area = null;
                hMETA = null;
                strErrorMsg = strErrorMessage;
            }
        }

        protected string m_strFileName;
        protected string m_strQualifier;
        /// <summary>
        /// Keys are dataset keys and values are boxed DatasetInfo structs; SortedList keeps them in
        /// key order, which sets the order bIterate reports them in.
        /// </summary>
        protected System.Collections.SortedList m_listInfo;

        //--------------------------------------------------------------
        protected MultiDatasetConnector(string strFileName, string strQualifier)
        {
            if (strFileName == null) throw new System.ArgumentNullException("strFileName");
            m_strFileName = strFileName;
            m_strQualifier = strQualifier;
            m_listInfo = new System.Collections.SortedList();
        }
        #region IDatasetConnector Members
        
        /// <summary>
        /// This property is a default implementation that returns false
        /// </summary>
        public virtual bool IsLocalData
        {
            get { return false; }
        }

        /// <summary>
        /// Default implementation for iterating over a collection of datasets
        /// </summary>
        /// <param name="oCallback"></param>
        /// <returns></returns>
        public virtual bool bIterate(AddDatasetHandler oCallback)
        {
            bool bResult = true;

            if (oCallback == null) throw new System.ArgumentNullException("oCallback");

            // Each dataset is wrapped in a fresh Dataset and disposed right after the callback, so
            // the callback must not keep that object.
            System.Collections.IDictionaryEnumerator iter = m_listInfo.GetEnumerator();
            while (iter.MoveNext())
            {
                string strKey = (string) iter.Key;
                if(strKey!=null)
                {
                    DatasetInfo setInfo = (DatasetInfo) iter.Value;

                    Dataset oDSConn;
                    if (setInfo.Valid)
                        oDSConn = new Dataset(this, 
                                              strKey, 
                                              setInfo.hMETA, 
                                              setInfo.Area, 
                                              setInfo.hIPJ,
                                              setInfo.eClientType, 
                                              setInfo.eServerType,
                                              setInfo.strQualifier);
                    else
                        oDSConn = new Dataset(this, strKey,setInfo.strErrorMsg);
                    
                    // The callback returning false stops the walk, and that false is what bIterate
                    // returns; an empty list returns true.
                    bResult = oCallback(oDSConn, setInfo.strHierarchy);
                    oDSConn.Dispose();
                    
                    if (!bResult) break;
                }
            }

            return bResult;
        }

        //--------------------------------------------------------------
        private DatasetInfo oFindInformation(string strKeyToFind)
        {
            DatasetInfo setInfo = default(DatasetInfo);
            System.Collections.IDictionaryEnumerator iter = m_listInfo.GetEnumerator();
            while (iter.MoveNext())
            {
                string strKey = (string) iter.Key;
                if(strKey!=null)
                {
                    if (System.String.Compare(strKey,strKeyToFind) == 0)
                        return (DatasetInfo) iter.Value;
                }                
            }
            return setInfo;
        }

        /// <summary>
        /// Default render implementation that uses the meta, if it smells like a filename use it else default to our filename
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="oGDIGraphics"></param>
        /// <param name="iBitmapWidth"></param>
        /// <param name="iBitmapHeight"></param>
        public virtual void RenderToBitmap(string strKey, System.IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            DatasetInfo setInfo;
            string strFileName;
            Ixritra.SWIG.Geolib.IDrawUtil ipRender = null;

            if (strKey == null) throw new System.ArgumentNullException("strKey");
            
            setInfo = oFindInformation(strKey);

            strFileName = m_strFileName;

            // Uses the name stored in the meta when one is found, otherwise the connector's own
            // file; with no meta at all the connector's own file is passed to the renderer.
            if (setInfo.hMETA != null && !Ixritra.Dap.Library.MetaData.Util.bGetName(setInfo.hMETA, out strFileName))
                strFileName = m_strFileName;

            // The renderer is a native handle, so it is destroyed in finally even when rendering
            // throws.
            try
            {
                ipRender = Ixritra.SWIG.Geolib.IDrawUtil.ipCreate();
                ipRender.sRenderDefault(oGDIGraphics, strFileName, iBitmapWidth, iBitmapHeight);
            }
            finally
            {
                if (ipRender != null)
                {
                    ipRender.Destroy();
                    ipRender.Dispose();
                }
            }
        }

        /// <summary>
        /// This is the default implementation for the CRC function, it returns 0
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual int iCRC(string strKey)
        {
            return 0;
        }

        /// <summary>
        /// This is the default implementation for HasRedirectImage, return false
        /// </summary>
        /// <param name="strKey">internal key of the dataset</param>
        /// <returns></returns>
        public virtual bool HasRedirectImage(string strKey)
        {
            return false;
        }

        /// <summary>
        /// This is the default implementation for ProduceRedirectImage, just return false
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="fileName"></param>
        /// <param name="qualifiers"></param>
        /// <param name="fileType"></param>
        public virtual bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Extension.DatasetType fileType)
        {
            fileName = string.Empty;
            qualifiers = string.Empty;
            fileType = Extension.DatasetType.Document;
            return false; //we don't want it to use in the client
        }

        /// <summary>
        /// This is the default implementation for RedirectImage, just pass the passed image in as a redirect
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strRedirectImage"></param>
        public virtual string RedirectImage(string strKey, string strRedirectImage)
        {
            return strRedirectImage;
        }

        /// <summary>
        /// This is the default implementation for the FileName function, it returns the File of the class
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual string FileName(string strKey)
        {
            return m_strFileName;
        }

        //--------------------------------------------------------------
        public virtual string MetaFileName(string strKey)
        {
            // The cache file sits in a folder beside the source file, e.g. "a.gdb" with key "t1"
            // gives "a.gdb.cache\t1.xml".
            return string.Format("{0}.cache\\{1}.xml", m_strFileName, strKey);
        }

        /// <summary>
        /// This is the default implementation for the Qualifiers function, it returns the list of qualifiers associated with the dataset
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual string Qualifiers(string strKey)
        {
            return oFindInformation(strKey).strQualifier;
        }

        /// <summary>
        /// This is the default implementation for the ClientType function, it returns the client type associated with the dataset
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual Extension.DatasetType ClientType(string strKey)
        {
            return oFindInformation(strKey).eClientType;
        }

        /// <summary>
        /// This is the default implementation for the ServerType function, it returns the server type associated with the dataset
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual Ixritra.SWIG.Dapserver.IDapConnector.DatasetType ServerType(string strKey)
        {
            return oFindInformation(strKey).eServerType;
        }

        /// <summary>
        /// This is the default implementation for the oCoordinateSystem function, it returns the coordinate system associated with the dataset
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual Ixritra.SWIG.Geolib.IIPJ oCoordinateSystem(string strKey)
        {
            return oFindInformation(strKey).hIPJ;
        }

        /// <summary>
        /// This is the default implementation for the oExtents function, it returns the extents associated with the dataset
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual Ixritra.SWIG.Geolib.GS_D2AREA oExtents(string strKey)
        {
            return oFindInformation(strKey).Area;
        }

        /// <summary>
        /// This is the default implementation for the oMeta function, it returns the meta data associated with the dataset
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual Ixritra.SWIG.Geolib.IMETA oMeta(string strKey)
            {
                return oFindInformation(strKey).hMETA;
            }

        /// <summary>
        /// This is the default implementation for the Boundary function, it returns a poly that bounds the dataset
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="ipPPLY"></param>
        public virtual void BoundaryPolygon(string strKey, Ixritra.SWIG.Geolib.IPPLY ipPPLY)
        {
            Ixritra.SWIG.Geolib.IPPLY ipSourcePoly = null;
            try
            {
                DatasetInfo Info = oFindInformation(strKey);
                // Prefers a boundary stored in the meta; otherwise it falls back to the extents
                // rectangle in the dataset's coordinate system.
                if (!Ixritra.Dap.Library.MetaData.Util.bGetBoundary(Info.hMETA, out ipSourcePoly))
                {                    
                    if (ipPPLY.sRectangle(Info.Area) != 0)
                        throw new System.ArgumentException("failed to create bounding polygon from extents");
                    if (ipPPLY.sSetIPJ(Info.hIPJ) != 0)
                        throw new System.ArgumentException("failed to set coordinate system for bounding polygon");
                }
                else
                    ipPPLY.sCopy(ipSourcePoly);
            }
            finally { if (ipSourcePoly != null) ipSourcePoly.Destroy(); }
        }

        /// <summary>
        /// This method would attempt to save any local data if the data supports it, default implementation disables its
        /// </summary>
        /// <param name="strKey"></param>
        public virtual bool bSaveMeta(string strKey)
        {
            return false;
        }

        /// <summary>
        /// This attempts to see if there is any custom local data attached to this file, default implementation disables its
        /// </summary>
        /// <param name="strKey"></param>
        public virtual bool bHasCustomData(string strKey)
        {
            return false;
        }

        /// <summary>
        /// This attempts to see if there is any custom local data attached to this file, default implementation disables it
        /// </summary>
        /// <param name="strKey"></param>
        public virtual void GetCustomData(string strKey, Ixritra.SWIG.Geolib.IBF oBF)
        {
            //do nothing right now
        }

        /// <summary>
        /// Copies the source dataset and any other artifacts (such as associated metafiles) to a new
        /// location.
        /// </summary>
        /// <param name="strSrcDir">The dataset's folder to copy</param>
        /// <param name="strDestDir">The destination folder where it should be copied</param>
        /// <param name="strHierarchy">The hierarchy of the dataset</param>
        public virtual void Copy(string strSrcDir, string strDestDir, string strHierarchy)
        {
            //default implementation just does nothing
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        public virtual void Dispose()
        {
            // Destroys the native meta and coordinate-system handles owned by every record.
            // Records returned earlier by the lookups share these handles, so they must not be
            // used after Dispose.
            System.Collections.IDictionaryEnumerator myEnumerator = m_listInfo.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                DatasetInfo info = (DatasetInfo) myEnumerator.Value;
                if (info.hMETA != null)
                    info.hMETA.Destroy();
                if (info.hIPJ != null)
                    info.hIPJ.Destroy();
            }

            if (m_listInfo != null)
            {
                m_listInfo.Clear();
            }
            // Derived finalizers call Dispose, so suppressing finalization here keeps the handles
            // from being destroyed twice.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
