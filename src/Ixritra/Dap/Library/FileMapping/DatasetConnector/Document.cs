/*
 * Opens a single document file and works out its metadata, coordinate system and extents, which
 * later serve as the document's georeference. The constructor first looks for a user XML file next
 * to the document; if it holds both a non-empty projection and extents, those are used. Otherwise
 * the base class's bInit reads them from the document, and when that fails the whole world in
 * WGS84 is used. A document can have companion files named in its Extension entry; these mark it
 * as multi-file ("zip" in the meta) and are listed in the custom data sent to the client.
 */
using System;
using System.Collections.Generic;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Dapserver;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    public class Document : DatasetConnector
    {
        /// <summary>
        /// Native document handle; bSaveMeta writes through it and Dispose destroys it.
        /// </summary>
        protected IDOCU m_oDOC;
        protected IEnumerable<string> m_oAssociatedExtensions;

        public Document(string strFileName, string strQualifiers, Extension oExtension)
            : base(strFileName, Extension.DatasetType.Document, IDapConnector.DatasetType.File, strQualifiers)
        {
            // Extensions of associated files and associated directories go into one list; both
            // kinds are later resolved as siblings of the document with the same base name.
            List<string> lstExtensions = new List<string>();
            foreach (ExcludedExtension oExt in oExtension.AssociatedExtensions)
                lstExtensions.Add(oExt.Extension);
            foreach (ExcludedExtension oExt in oExtension.AssociatedDirectories)
                lstExtensions.Add(oExt.Extension);
            m_oAssociatedExtensions = lstExtensions;

            /////////////////////////////////////////////////////
            // Check documents meta ... it might have extents and coordinate system
            //
            // IF NOT:
            // Get extents and coordinate system from the file
            int h = Context.iDebugStack();
            IUserMeta oUserMeta = null;
            bool bExtents = false;
            try
            {
                m_oDOC = IDOCU.ipCreate();
                if (m_oDOC == null)
                    throw new ApplicationException("Error creating document handle");

                string strType = System.IO.Path.GetExtension(strFileName).TrimStart('.');
                // A ".map" file is opened with no type unless the qualifiers also say "map"; the
                // comparison ignores case.
                if (string.Compare(strType, "map", true) == 0  && string.Compare(strQualifiers, "map", true) != 0)
                    strType = string.Empty;

                if (m_oDOC.sSetFileMeta(strType, strFileName, strFileName) != 0)
                    throw new ApplicationException("Error opening document");

                m_oMeta = IMETA.ipCreate();
                if (m_oDOC.sGetMETA(m_oMeta) != 0)
                    throw new ApplicationException("Error retrieving metadata");

                // Any associated file makes the meta report a "zip" extension, because such
                // documents are sent as a multi-file package.
                if (System.Linq.Enumerable.Count(m_oAssociatedExtensions) > 0)
                {
                    if (!Ixritra.Dap.Library.MetaData.Util.bSetExtension(m_oMeta, "zip"))
                        throw new ApplicationException("Error updating multifile document extension");
                }


                /////////////////////////////////////////////////////
                // CHECK THE DOCUMENT'S META
                string strUserMetaFile = strFileName + ".xml";
                // The user meta file is the document's full name with ".xml" added, for example
                // "site.pdf" becomes "site.pdf.xml".
                oUserMeta = IUserMeta.Create(IUserMeta.USERMETA_TYPE.XML, strUserMetaFile);
                if (oUserMeta != null)
                {
                    m_oIPJ = IIPJ.ipCreate();
                    if (oUserMeta.bGetIPJ(m_oIPJ))
                    {
                        // could have one, two, or three extents
                        GS_D3VOLUME oUser3D = new GS_D3VOLUME();
                        bool bGotExtents = false;

                        // 2D extents take priority; only when none are found are the X and Y
                        // bounds of the 3D extents used.
                        if (oUserMeta.bGet2DExtents(m_oExtents))
                        {
                            bGotExtents = true;
                        }
                        else if (oUserMeta.bGet3DExtents(oUser3D))
                        {
                            bGotExtents = true;
                            m_oExtents.dMaxX = oUser3D.dMaxX;
                            m_oExtents.dMaxY = oUser3D.dMaxY;
                            m_oExtents.dMinX = oUser3D.dMinX;
                            m_oExtents.dMinY = oUser3D.dMinY;
                        }

                        // User meta is used only if it gives extents and a non-empty projection;
                        // flattening the orientation adjusts m_oExtents before both are written to
                        // the meta.
                        if (bGotExtents && m_oIPJ.eSourceType() != IPJ_TYPE.EMPTY_IPJ)
                        {
                            m_oIPJ.sFlattenOrientation(m_oExtents);

                            Ixritra.Dap.Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
                            Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);
                            bExtents = true;
                        }
                        
                    }
                    // A projection without extents, or extents with an empty projection, are both
                    // dropped, so the document is read instead.
                    if (!bExtents)
                    {
                        m_oIPJ.Destroy();
                        m_oIPJ = null;
                    }
                }


                /////////////////////////////////////////////////////
                //  if extents are not found add them from the doc
                //
                if (!bExtents)
                {
                    // From the document
                    if (!bInit())
                    {
                        // not a doc type we can read extents from
                        if (m_oIPJ != null)
                        {
                            m_oIPJ.Destroy();
                            m_oIPJ = null;
                        }
                        // When the document cannot supply a georeference, a WGS84 projection and
                        // the whole-world box (-180 to 180, -90 to 90) are written to the meta.
                        m_oIPJ = IIPJ.ipCreate();
                        m_oIPJ.MakeWGS84();
                        m_oExtents.dMaxX = 180.0;
                        m_oExtents.dMaxY = 90.0;
                        m_oExtents.dMinX = -180.0;
                        m_oExtents.dMinY = -90.0;
                        Ixritra.Dap.Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
                        Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);
                    }
                    else
                    {
                        // success
                        m_oIPJ.sFlattenOrientation(m_oExtents);
                        // A georeference read from the document is flattened and stored in the
                        // meta the same way as one from user meta.
                        Ixritra.Dap.Library.MetaData.Util.bSetExtents(m_oMeta, m_oExtents);
                        Ixritra.Dap.Library.MetaData.Util.bSetCoordinateSystem(m_oMeta, m_oIPJ);
                    }
                }
            }
            catch 
            { 
                // Releases the document handle and base resources before rethrowing; the finally
                // block still destroys the user meta and unwinds the debug stack.
                Dispose(); 
                throw;
            }
            finally
            {
                if (oUserMeta != null)
                {
                    oUserMeta.Destroy();
                    oUserMeta.Dispose();
                    oUserMeta = null;
                }

                Context.DebugUnstack(h);
            }
        }

        ~Document()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();   
            
            if (m_oDOC != null)
                m_oDOC.Destroy();
            m_oDOC = null;

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Save meta in document
        /// </summary>
        public override bool bSaveMeta(string strKey)
        {
            // Writes the current meta through the document handle and reports success only when
            // the native call returns 0.
            if (m_oDOC.sSetMETA(m_oMeta) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Is there a custom information block to write
        /// </summary>
        public override bool bHasCustomData(string strKey)
        {
            // Custom data exists only for multi-file documents, the same test that set the "zip"
            // extension in the constructor.
            return System.Linq.Enumerable.Count(m_oAssociatedExtensions) > 0;
        }

        /// <summary>
        /// Pack custom data for transfer
        /// </summary>
        public override void GetCustomData(string strKey, IBF oBF)
        {
            short iLength = 4096;

            // A vector of file names is filled below and serialized into oBF.
            IVV oExt = IVV.ipCreate((short)(-iLength), 0);
            try
            {
                // The index advances only for companions that exist, so the stored names have no
                // gaps.
                int i = 0;
                foreach (string strExt in m_oAssociatedExtensions)
                {
                    // Example: the document "C:\d\map.tif" with extension "tfw" gives
                    // "C:\d\map.tfw"; a match may be a file or a directory.
                    string strAssocFileExt = System.IO.Path.ChangeExtension(m_strFileName, strExt);

                    if (System.IO.File.Exists(strAssocFileExt) || System.IO.Directory.Exists(strAssocFileExt))
                    {
                        if (oExt.sSetE(i++, System.IO.Path.GetFileName(strAssocFileExt)) != 0)
                            throw new ArgumentException("Error adding a filename to the list of associated files");

                        // Each stored name is read back and compared with the name written; a
                        // difference throws and reports both values.
                        UTF8RefString strRef = new UTF8RefString(string.Empty, iLength);
                        oExt.sGetE(i - 1, ref strRef, iLength);
                        if (strRef.m_strRef != System.IO.Path.GetFileName(strAssocFileExt))
                        {
                            throw new ArgumentException(string.Format("Error validating filename in list of associated files: '{0}' stored, but '{1}' retrieved", strAssocFileExt, strRef.m_strRef));
                        }
                    }
                }

                oExt.Serialize(oBF);
            }
            finally
            {
                if (oExt != null)
                {
                    oExt.Destroy();
                    oExt.Dispose();
                    oExt = null;
                }
            }
        }
    }
}
