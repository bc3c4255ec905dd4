using System;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// Base class for Dataset connectors
    /// </summary>
    public abstract class DatasetConnector : IDatasetConnector, IDisposable
    {
        /// <summary>
        ///  Display name associated with the dataset.
        /// </summary>
        protected string m_strFileName;
        /// <summary>
        /// String containing control data
        /// </summary>
        protected string m_strQualifiers;
        /// <summary>
        /// Coordinate system
        /// </summary>
        protected IIPJ m_oIPJ;
        /// <summary>
        /// Extents
        /// </summary>
        protected GS_D2AREA m_oExtents;

        /// <summary>
        /// Meta data object
        /// </summary>
        protected IMETA m_oMeta;

        /// <summary>
        /// Client dataset type
        /// </summary>
        protected Extension.DatasetType m_eClientType;
        /// <summary>
        /// Server dataset type
        /// </summary>
        protected IDapConnector.DatasetType m_eServerType;

        /// <summary>
        /// Composite file CRC
        /// </summary>
        protected int m_iCRC;

        /// <summary>
        /// True if the dataset has section orientation
        /// </summary>
        protected bool m_bIsSection = false;


        /// <summary>
        /// Source constructor
        /// </summary>
        /// <param name="strFileName">Dataset file name</param>
        /// <param name="eClientType">Client side dataset type</param>
        /// <param name="eServerType">Server side dataset type</param>
        /// <param name="strQualifiers">Dataset control qualifiers</param>
        protected DatasetConnector(string strFileName, Extension.DatasetType eClientType, IDapConnector.DatasetType eServerType, string strQualifiers)
        {
            // Both arguments must be non-null, since the CRC below hashes the qualifiers and reads
            // file times.
            if (strFileName == null)
                throw new ArgumentNullException("strFileName");
            if (strQualifiers == null)
                throw new ArgumentNullException("strQualifiers");
            
            m_strFileName = strFileName;
            m_eClientType = eClientType;
            m_eServerType = eServerType;
            m_strQualifiers = strQualifiers;
            // Extents start inverted (min at the largest value, max at the smallest) so that any
            // real point widens them; until bInit succeeds they describe an empty area.
            m_oExtents = new GS_D2AREA();
            m_oExtents.dMinX = Constant.GS_R8MX;
            m_oExtents.dMinY = Constant.GS_R8MX;
            m_oExtents.dMaxX = Constant.GS_R8MN;
            m_oExtents.dMaxY = Constant.GS_R8MN;

            // we need to use UTC write time since daplib files are
            // compressed
            m_iCRC = System.IO.File.GetLastWriteTimeUtc(m_strFileName).GetHashCode();

            m_iCRC ^= m_strQualifiers.GetHashCode();

            if (System.IO.File.Exists(m_strFileName + ".gi"))
                m_iCRC ^= System.IO.File.GetLastWriteTimeUtc(m_strFileName + ".gi").GetHashCode();
            if (System.IO.File.Exists(m_strFileName + ".ixritrameta"))
                m_iCRC ^= System.IO.File.GetLastWriteTimeUtc(m_strFileName + ".ixritrameta").GetHashCode();
            if (System.IO.File.Exists(m_strFileName + ".xml"))
                m_iCRC ^= System.IO.File.GetLastWriteTimeUtc(m_strFileName + ".xml").GetHashCode();
        }

        /// <summary>
        /// Generate the coordinate system and extents, fails if Base class fails
        /// </summary>
        /// <returns>True if no error</returns>
        protected bool bInit()
        {
            bool bRet = true;

            //when intialized section earlier...try to revert extents to the orginal so that other initialization is not optimitically 
            //affected due to section stuff

            GS_D2AREA sExt = m_oExtents;
            // A failed coordinate-system lookup marks the result false but does not stop the
            // extents from being read.
            if (!Ixritra.Dap.Library.MetaData.Util.bGetCoordinateSystem(m_oMeta, out m_oIPJ))
                bRet = false;

            // The previous extents are kept in sExt so they can be restored if the metadata has
            // none.
            m_oExtents = null;
            if (!Ixritra.Dap.Library.MetaData.Util.bGetExtents(m_oMeta, out m_oExtents))
            {                
                if (m_oExtents != null)
                    m_oExtents.Dispose();
                // On failure the earlier extents are kept and sExt is nulled so they are not
                // disposed below.
                m_oExtents = sExt;                                  //restore back if there were problems with retrieving actual extents     
                sExt = null;
                bRet = false;
                
            }
            //dispose if not null.                               
            if (sExt != null)
                sExt.Dispose();            

            return bRet;
        }

        /// <summary>
        /// Handles section data
        /// </summary>
        /// <returns>True if no error</returns>
        protected bool bHandleSection()
        {
            // Fix for section data sets problem with extent bounding.

            if (m_oIPJ.bOrientation())
            {
                // Section extents are converted into the 2D plane of the orientation before being
                // written back.
                m_oIPJ.sOrientationTo2D(m_oExtents);

                // A zero-width range is padded by 2.5% of the other axis on each side, so Y from 0
                // to 200 gives X ±5; if both axes are zero-width the padding is zero.
                if (m_oExtents.dMinX == m_oExtents.dMaxX)
                {
                    double dXDelta = (m_oExtents.dMaxY - m_oExtents.dMinY) * 0.025;
                    m_oExtents.dMinX = m_oExtents.dMinX - dXDelta;
                    m_oExtents.dMaxX = m_oExtents.dMaxX + dXDelta;
                }

                if (m_oExtents.dMinY == m_oExtents.dMaxY)
                {
                    double dYDelta = (m_oExtents.dMaxX - m_oExtents.dMinX) * 0.025;
                    m_oExtents.dMinY = m_oExtents.dMinY - dYDelta;
                    m_oExtents.dMaxY = m_oExtents.dMaxY + dYDelta;
                }

                Ixritra.SWIG.Geolib.IPJ_ORIENT_TYPE eOrientationType = m_oIPJ.eGetOrientationType();
                // The orientation type is read before clearing, because clearing removes it and
                // the section flag below depends on it.
                m_oIPJ.sClearOrientation();

                if (Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ) && Ixritra.Dap.Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents))
                {
                    // Line-oriented sections (4D line and XYZ line) are stored flattened but are
                    // not flagged as sections.
                    if (eOrientationType != IPJ_ORIENT_TYPE.ipj_orient_4dline && eOrientationType != IPJ_ORIENT_TYPE.ipj_orient_xyzline)
                        m_bIsSection = true;
                    return true;
                }
                return false;
            }
            // No orientation
            return true;
        }

        /// <summary>
        /// Returns a Dataset object containing the first or only data channel
        /// </summary>
        /// <param name="oCallback">Callback delegate</param>
        /// <returns></returns>
        public virtual bool bIterate(AddDatasetHandler oCallback)
        {
            Dataset oDataset = null;

            if (oCallback == null)
                throw new System.ArgumentNullException("oCallback");

            // One dataset with an empty key; it is disposed after the callback, so the callback
            // must not keep it.
            oDataset = new Dataset(this, String.Empty, this.m_oMeta, this.m_oExtents, this.m_oIPJ, m_eClientType, m_eServerType, this.m_strQualifiers);
            bool bRet = oCallback(oDataset, String.Empty);
            oDataset.Dispose();
            return bRet;
        }
        /// <summary>
        /// Draw the dataset image to a GDI bitmap
        /// </summary>
        /// <param name="strKey">Image key</param>
        /// <param name="oGDIGraphics"></param>
        /// <param name="iBitmapWidth"></param>
        /// <param name="iBitmapHeight"></param>
        public virtual void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
        {
            if (strKey == null)
                throw new System.ArgumentNullException("strKey");
            if (oGDIGraphics == IntPtr.Zero)
                throw new System.ArgumentNullException("oGDIGraphics");

            IDrawUtil oDrw = null;
            string str;

            // The metadata name is drawn if present, otherwise the file path.
            if (!Ixritra.Dap.Library.MetaData.Util.bGetName(m_oMeta, out str))
                str = m_strFileName;

            try
            {
                oDrw = IDrawUtil.ipCreate();
                oDrw.sRenderDefault(oGDIGraphics, str, iBitmapWidth, iBitmapHeight);
            }
            finally
            {
                if (oDrw != null)
                {
                    oDrw.Destroy();
                    oDrw.Dispose();
                }
            }
        }
        /// <summary>
        /// Composite file CRC
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual int iCRC(string strKey)
        {
            return m_iCRC;
        }
        /// <summary>
        /// Returns true if the dataset has legacy bitmap data that we can 
        /// redirect the view to. This will save us from double rendering 
        /// that occurs when we request the actual data from the DAP server. 
        /// This matters most with .gmap files.
        /// By default returns false since the dataset has no direct image 
        /// file for us to view.
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual bool HasRedirectImage(string strKey)
        {
        return false;
        }
        /// <summary>
        /// Creates the file name and qualifiers for the pseudo image file
        /// for a dataset. For instance, the way a .map file stores its
        /// image is as a .gmap file, so we say it has a .gmap file. The 
        /// client side can then redirect the view to use the actual 
        /// image file.
        /// </summary>
        /// <param name="fileName">Name of the image file if there is one</param>
        /// <param name="qualifiers">File qualifiers</param>
        /// <param name="fileType">File type</param>
        /// <returns></returns>
        public virtual bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Extension.DatasetType fileType)
        {
            fileName = String.Empty;
            qualifiers = string.Empty;
            fileType = Ixritra.Dap.Library.FileMapping.Extension.DatasetType.Document;
            return false;
        }
        /// <summary>
        /// If a pseudo image file exists for a dataset, creates the 
        /// QUALIFIERS= clause for that file to be used in the URI we 
        /// send back to the client side.
        /// 
        /// By default, we don't have any such case so we just return
        /// the original qualifiers.
        /// </summary>
        /// <param name="strRedirectImage">Contains name of image file if there is one</param>
        /// <returns></returns>
        public virtual string RedirectImage(string strKey, string strRedirectImage)
        {
            return strRedirectImage;
        }
        /// <summary>
        /// Name of file mapped to
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual string FileName(string strKey)
        {
            return m_strFileName;
        }
        /// <summary>
        /// Get the XML metadata file  name for this dataset. By default, DAP just adds .xml to the dataset name.
        /// Derived classes may handle the XML file differently.
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual string MetaFileName(string strKey)
        {
            return m_strFileName + ".xml";
        }
        /// <summary>
        /// Qualifier for mapped file name
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual string Qualifiers(string strKey)
        {
            return m_strQualifiers;
        }
        /// <summary>
        /// Dataset type (e.g. Document, Grid, Line3D, View3D, Image)
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual Extension.DatasetType ClientType(string strKey)
        {
            return m_eClientType;
        }
        /// <summary>
        /// Dataset type (e.g. dctDocument, dctGrid, dctPLine3D, dctView3D, dctImage)
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual IDapConnector.DatasetType ServerType(string strKey)
        {
            return m_eServerType;
        }
        /// <summary>
        /// Extents coordinate system
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual IIPJ oCoordinateSystem(string strKey)
        {
            return m_oIPJ;
        }
        /// <summary>
        /// Extents
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual GS_D2AREA oExtents(string strKey)
        {
            return m_oExtents;
        }
        /// <summary>
        /// Dynamic parameters
        /// </summary>
        /// <param name="strKey">Which file to get. Ignored for now</param>
        /// <returns></returns>
        public virtual IMETA oMeta(string strKey)
        {
            return m_oMeta;
        }
        /// <summary>
        /// It's an IPPLY version of extents, it used to be created but looks 
        /// like most subclasses que the base class and do not overwrite it
        /// a new IPPLY.
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="ipPPLY"></param>
        public virtual void BoundaryPolygon(string strKey, IPPLY ipPPLY)
        {
            IPPLY ippTmp = null;
            try
            {
                // A boundary stored in metadata wins; otherwise the polygon is built from the
                // extents rectangle and coordinate system.
                if (!Ixritra.Dap.Library.MetaData.Util.bGetBoundary(m_oMeta, out ippTmp))
                {
                    if (ipPPLY.sRectangle(m_oExtents) != 0)
                        throw new System.ArgumentException("failed to create bounding polygon from extents");
                    if (ipPPLY.sSetIPJ(m_oIPJ) != 0)
                        throw new System.ArgumentException("failed to set coordinate system for bounding polygon");
                }
                else
                    ipPPLY.sCopy(ippTmp);
            }
            finally
            {
                if (ippTmp != null)
                    ippTmp.Destroy();
            }
        }

        /// <summary>
        /// Instructs the class to save IMETA changes to disk if appropriate.
        /// Returns true if save completed with no errors or saving not needed (REMOTE).
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual bool bSaveMeta(string strKey)
        {
            return false;
        }
        /// <summary>
        /// Returns true if custom binary data exists
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual bool bHasCustomData(string strKey)
        {
            return false;
        }
        /// <summary>
        /// Optionally writes out custom binary data to the file stream
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="oBF"></param>
        public virtual void GetCustomData(string strKey, IBF oBF)
        {
        }
        /// <summary>
        /// Virtual method that accepts source directory, destination directory and a hierarchy
        /// representing the project structure. 
        /// </summary>
        /// <param name="strSrcDir"></param>
        /// <param name="strDestDir"></param>
        /// <param name="strHierarchy"></param>
        public virtual void Copy(string strSrcDir, string strDestDir, string strHierarchy)
        {
            System.IO.DirectoryInfo srcDir = new System.IO.DirectoryInfo(strSrcDir);
            System.IO.DirectoryInfo destDir = new System.IO.DirectoryInfo(strDestDir + strHierarchy);

            if (!destDir.Exists)
                destDir.Create();

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(m_strFileName);

            // Files match on the text before the first dot, so "a.grd.xml" and "a.grd.gi" go with
            // "a.grd", and so does any unrelated "a.txt".
            string strDatasetName = fileInfo.Name.Split('.')[0];

            foreach (System.IO.FileInfo file in srcDir.GetFiles())
            {
                string strFileName = file.Name.Split('.')[0];

                if (strFileName.Equals(strDatasetName))
                    file.CopyTo(destDir.FullName + @"\" + file.Name, true);
            }
        }        
        /// <summary>
        /// Dispose the object
        /// </summary>
        public virtual void Dispose()
        {
            // Native coordinate system and metadata are destroyed here; the object must not be
            // used after disposal.
            if (m_oIPJ != null)
                m_oIPJ.Destroy();
            m_oIPJ = null;
            if (m_oMeta != null)
                m_oMeta.Destroy();
            m_oMeta = null;
            if (m_oExtents != null)
                m_oExtents.Dispose();
            
            System.GC.SuppressFinalize(this);
        }
    }
}
