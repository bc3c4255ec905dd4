/*
 * Parses the GET_SERVICE_INFO response of an ArcIMS image service into per-layer records, each
 * with a bounding box and a scale range, and also parses metadata dataset listings.
 * ArcIMSImageServiceData reads the service's coordinate system and envelope and turns the envelope
 * into a BoundingBox. It then builds an ArcIMSLayerInfoData for each LAYERINFO element and keeps
 * only those that report themselves valid. Each layer starts with the service box and replaces it
 * with its own envelope when that converts cleanly. ArcIMSMetadataServiceData collects
 * METADATA_DATASET entries for image services on one host and downloads each entry's metadata
 * document as it is found.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Globalization;
using Ixritra.DappleSearch.Database;
using System.Xml;

namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>
    /// Layer list and coordinate-system flag for one image service, filled entirely by the
    /// constructor.
    /// </summary>
    class ArcIMSImageServiceData : ArcIMSServiceData
    {
        private List<ArcIMSLayerInfoData> m_aLayerInfos;
        /// <summary>
        /// Starts true and is cleared only when the response has no usable FEATURECOORDSYS.
        /// </summary>
        private bool m_blHasCRS = true;

        public ArcIMSImageServiceData(string strHost, string strPath, string strService,
                                      XPathNavigator oRoot, CultureInfo oInfo)
        {
            m_aLayerInfos = new List<ArcIMSLayerInfoData>();
            // Walks down RESPONSE/SERVICEINFO/PROPERTIES. A step that finds no child leaves the
            // navigator where it was, so the following steps search from that position.
            oRoot.MoveToChild("RESPONSE", oRoot.NamespaceURI);
            oRoot.MoveToChild("SERVICEINFO", oRoot.NamespaceURI);
            oRoot.MoveToChild("PROPERTIES", oRoot.NamespaceURI);

            string strCRSID = string.Empty;
            string strCRSString = string.Empty;
            // With no coordinate system the constructor stops early: HasCRS is false and Layers
            // stays empty.
            if (!oRoot.MoveToChild("FEATURECOORDSYS", oRoot.NamespaceURI))
            {
                this.m_blHasCRS = false;
                return;
            }
            
            strCRSID = oRoot.GetAttribute("id", oRoot.NamespaceURI);
            strCRSString = oRoot.GetAttribute("string", oRoot.NamespaceURI);

            // GetAttribute returns an empty string for a missing attribute, so an element lacking
            // both id and string counts the same as a missing element.
            if (strCRSString.Equals(string.Empty) && strCRSID.Equals(string.Empty))
            {
                this.m_blHasCRS = false;
                return;
            }

            // record which type of CRS (ID or WKT).
            bool isCRSIDAvailable = !string.IsNullOrEmpty(strCRSID);

            // Backs up to PROPERTIES to reach its ENVELOPE sibling.
            oRoot.MoveToParent();
            oRoot.MoveToChild("ENVELOPE", oRoot.NamespaceURI);

            BoundingBox bbox = null;
            try
            {
                // Parsed with the service's culture, so in a locale that uses a comma as decimal
                // separator "1,5" reads as 1.5. A missing attribute, including the case where no
                // ENVELOPE was found, gives an empty string, which throws FormatException and
                // leaves bbox null.
                float minx = float.Parse(oRoot.GetAttribute("minx", oRoot.NamespaceURI), oInfo.NumberFormat);
                float miny = float.Parse(oRoot.GetAttribute("miny", oRoot.NamespaceURI), oInfo.NumberFormat);
                float maxx = float.Parse(oRoot.GetAttribute("maxx", oRoot.NamespaceURI), oInfo.NumberFormat);
                float maxy = float.Parse(oRoot.GetAttribute("maxy", oRoot.NamespaceURI), oInfo.NumberFormat);
                if (isCRSIDAvailable)
                {
                    // CRS record will be either a 'real' datum, or WKT
                    try
                    {
                        // if a geodetic system, then it must work!
                        bbox = new BoundingBox("EPSG:" + strCRSID, minx, miny, maxx, maxy);
                    }
                    catch (ReprojectException)
                    {
                        // Not a geodetic system. Probably a spherical one (e.g. 'Clarke1889_Meridian')
                        bbox = Utility.DoGetProject(strHost, strPath, strService, strCRSID, true/*isID*/, minx, miny, maxx, maxy);
                    }
                }
                else
                {
                    // CRS record will be either a 'real' datum, or WKT
                    bbox = Utility.DoGetProject(strHost, strPath, strService, strCRSString, false/*isID*/, minx, miny, maxx, maxy);
                }

            }
            catch (System.FormatException)
            {
            }
            catch (System.OverflowException)
            {
            }

            // Canonicalize runs before the check. A box whose MinY still exceeds MaxY is dropped,
            // and the layers then rely on their own envelopes or get rejected.
            if (bbox != null)
            {
                bbox.Canonicalize();
                if (bbox.MinY > bbox.MaxY)
                {
                    bbox = null;
                }
            }

            oRoot.MoveToParent();
            oRoot.MoveToParent();

            ArcIMSLayerInfoData layerInfo;
            // The absolute path finds every LAYERINFO no matter where the two MoveToParent calls
            // left the navigator. Each layer receives the service box as its fallback, and only
            // layers whose IsValid holds are kept.
            foreach (XPathNavigator oNav in oRoot.Select("/ARCXML/RESPONSE/SERVICEINFO/LAYERINFO"))
            {
                layerInfo = new ArcIMSLayerInfoData(strHost, strPath, strService, oNav, strCRSID, strCRSString, bbox, oInfo);
                if (layerInfo.IsValid)
                {
                    m_aLayerInfos.Add(layerInfo);
                }
            }
        }

        public bool HasCRS
        {
            get { return m_blHasCRS; }
        }

        public List<ArcIMSLayerInfoData> Layers
        {
            get { return m_aLayerInfos; }
        }

        /// <summary>
        /// Rebuilt on every read from the kept layers' names, in layer order.
        /// </summary>
        public List<string> Keywords
        {
            get
            {
                List<string> strKeywords = new List<string>();
                foreach(ArcIMSLayerInfoData oLayerInfo in m_aLayerInfos)
                {
                    strKeywords.Add(oLayerInfo.LayerName);
                }
                return strKeywords;
            }
        }
    }

    /// <summary>
    /// One LAYERINFO element: its scale range, name, id, and the bounds used to decide whether the
    /// layer is kept.
    /// </summary>
    class ArcIMSLayerInfoData
    {
        private double m_dMinScale;
        private double m_dMaxScale;
        private string m_szName;
        private string m_szId;
        private BoundingBox m_oBounds;

        public ArcIMSLayerInfoData(string strHost, string strPath, string strService, XPathNavigator oRoot,
            string szCRSID, string strCRSString, BoundingBox oServiceBoundingBox, CultureInfo oInfo)
        {
            // A missing minscale means 0. Unparseable text throws FormatException, which is
            // caught, and the field keeps its default of 0.
            if (oRoot.GetAttribute("minscale", oRoot.NamespaceURI).Equals(string.Empty))
            {
                m_dMinScale = 0;
            }
            else
            {
                try
                {
                    m_dMinScale = double.Parse(oRoot.GetAttribute("minscale", oRoot.NamespaceURI), oInfo.NumberFormat);
                }
                catch (System.FormatException)
                {
                }
            }

            // A missing maxscale means 1, but unparseable text leaves the field at its default of
            // 0. Any positive minscale then fails IsValid; for example, minscale 500 with maxscale
            // "abc" gives 0 < 500.
            if (oRoot.GetAttribute("maxscale", oRoot.NamespaceURI).Equals(string.Empty))
            {
                m_dMaxScale = 1;
            }
            else
            {
                try
                {
                    m_dMaxScale = double.Parse(oRoot.GetAttribute("maxscale", oRoot.NamespaceURI), oInfo.NumberFormat);
                }
                catch (System.FormatException)
                {
                }
            }

            m_szName = oRoot.GetAttribute("name", oRoot.NamespaceURI);
            m_szId = oRoot.GetAttribute("id", oRoot.NamespaceURI);

            // Default to the containing service's bounds.
            m_oBounds = oServiceBoundingBox;

            // Try to get a more specific boundary for this layer.
            XPathNavigator oTemp = oRoot.SelectSingleNode("ENVELOPE");
            // Prefers a direct ENVELOPE child, then one under FCLASS. These are paths relative to
            // the LAYERINFO element, unlike the absolute select in the service parser.
            if (oTemp == null)
            {
                oTemp = oRoot.SelectSingleNode("FCLASS/ENVELOPE");
            }

            BoundingBox oBBox = null;
            if (oTemp != null)
            {
                try
                {
                    float minx = float.Parse(oTemp.GetAttribute("minx", oTemp.NamespaceURI), oInfo.NumberFormat);
                    float miny = float.Parse(oTemp.GetAttribute("miny", oTemp.NamespaceURI), oInfo.NumberFormat);
                    float maxx = float.Parse(oTemp.GetAttribute("maxx", oTemp.NamespaceURI), oInfo.NumberFormat);
                    float maxy = float.Parse(oTemp.GetAttribute("maxy", oTemp.NamespaceURI), oInfo.NumberFormat);

                    // Follows the same rule as the service envelope: the id is preferred when
                    // present, and the WKT string is used only when the id is empty.
                    if (!string.IsNullOrEmpty(szCRSID))
                    {
                        try
                        {
                            // CRSID type
                            oBBox = new BoundingBox("EPSG:" + szCRSID, minx, miny, maxx, maxy);
                        }
                        catch (ReprojectException)
                        {
                            // CRSID type, but not a true EPSG code (eg 'Geodetic_WGS84')
                            oBBox = Utility.DoGetProject(strHost, strPath, strService, szCRSID, true/*isID*/, minx, miny, maxx, maxy);
                        }
                    }
                    else
                    {
                        oBBox = Utility.DoGetProject(strHost, strPath, strService, strCRSString, false/*isID*/, minx, miny, maxx, maxy);
                    }
                }
                catch (System.OverflowException)
                {
                }
                catch (System.FormatException)
                {
                }

                // A layer box that fails the MinY check is discarded, which leaves the service box
                // as the layer's bounds.
                if(oBBox != null)
                {
                    oBBox.Canonicalize();
                    if (oBBox.MinY > oBBox.MaxY)
                    {
                        oBBox = null;
                    }
                }
            }

            // Only a successfully converted layer box overrides the service default, so a bad
            // layer envelope never clears bounds that the service supplied.
            if (oBBox != null)
            {
                m_oBounds = oBBox;
            }
        }

        /// <summary>
        /// A layer is usable only when MaxScale &gt;= MinScale, bounds exist, and those bounds
        /// report positive Longitude and Latitude. For example, minscale missing and maxscale
        /// missing give 0..1, which passes the scale test.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ((m_dMaxScale >= m_dMinScale)
                    && (null != m_oBounds)
                    && (m_oBounds.Longitude > 0)
                    && (m_oBounds.Latitude > 0));
            }
        }

        public double MinScale
        {
            get { return m_dMinScale; }
        }

        public double MaxScale
        {
            get { return m_dMaxScale; }
        }

        public string LayerID
        {
            get { return m_szId; }
        }

        public string LayerName
        {
            get { return m_szName; }
        }

        public BoundingBox Bounds
        {
            get { return m_oBounds; }
        }
    }

    /// <summary>
    /// Metadata documents for the image services of one host, looked up by service name.
    /// </summary>
    class ArcIMSMetadataServiceData : ArcIMSServiceData
    {
        private List<ArcIMSMetadataDataset> m_oDatasets;

        public ArcIMSMetadataServiceData(XPathNavigator oRoot, string strHost)
        {
            m_oDatasets = new List<ArcIMSMetadataDataset>();
            // MoveToFollowing scans forward in document order from the current position, so each
            // call lands on the next METADATA_DATASET. The loop ends after the last one.
            while (oRoot.MoveToFollowing("METADATA_DATASET", oRoot.NamespaceURI))
            {
                ArcIMSMetadataDataset oDataset = new ArcIMSMetadataDataset(oRoot);
                if (oDataset.ServiceType.Equals("image")
                    && oDataset.Server.Equals("http://" + strHost))
                {
                    m_oDatasets.Add(oDataset);
                    oDataset.downloadMetadata();
                }
            }
        }

        /// <summary>
        /// The first dataset with a matching service name wins. Returns null when none matches or
        /// when that dataset's download failed.
        /// </summary>
        internal XmlDocument getMetadata(string strServiceName)
        {
            foreach(ArcIMSMetadataDataset oDataset in m_oDatasets)
            {
                if (oDataset.ServiceName.Equals(strServiceName))
                    return oDataset.XmlDocument;
            }
            return null;
        }
    }

    /// <summary>
    /// Attributes of one METADATA_DATASET element plus its downloaded metadata document.
    /// </summary>
    class ArcIMSMetadataDataset
    {
        private bool m_bHasChildren;
        private string m_strDocID;
        private bool m_bIsFolder;
        private string m_strName;
        private string m_strOwner;
        private bool m_bIsPrivate;
        private int m_iRefCount;
        private bool m_bHasSiblings;
        private string m_strUrl;
        private string m_strServiceType;
        private string m_strServer;
        private string m_strServiceName;
        private string m_strOnlink;
        private string m_strContent;
        private XmlDocument m_hMetadata;

        public ArcIMSMetadataDataset(XPathNavigator oRoot)
        {
            // Boolean attributes are true only for the exact lowercase text "true".
            m_bHasChildren = oRoot.GetAttribute("children", oRoot.NamespaceURI).Equals("true");
            m_strDocID = oRoot.GetAttribute("docid", oRoot.NamespaceURI);
            m_bIsFolder = oRoot.GetAttribute("folder", oRoot.NamespaceURI).Equals("true");
            m_strName = oRoot.GetAttribute("name", oRoot.NamespaceURI);
            m_strOwner = oRoot.GetAttribute("owner", oRoot.NamespaceURI);
            m_bIsPrivate = oRoot.GetAttribute("private", oRoot.NamespaceURI).Equals("true");
            // int.Parse uses the current culture and throws on a missing or non-numeric refcount.
            // That exception propagates out of this constructor and out of the metadata service
            // parser.
            m_iRefCount = int.Parse(oRoot.GetAttribute("refcount", oRoot.NamespaceURI));
            m_bHasSiblings = oRoot.GetAttribute("siblings", oRoot.NamespaceURI).Equals("true");
            m_strUrl = oRoot.GetAttribute("url", oRoot.NamespaceURI);
            m_strServiceType = oRoot.GetAttribute("servicetype", oRoot.NamespaceURI);
            m_strServer = oRoot.GetAttribute("server", oRoot.NamespaceURI);
            m_strServiceName = oRoot.GetAttribute("service", oRoot.NamespaceURI);
            m_strOnlink = oRoot.GetAttribute("onlink", oRoot.NamespaceURI);
            m_strContent = oRoot.GetAttribute("content", oRoot.NamespaceURI);
        }

        public string ServiceType
        {
            get { return m_strServiceType; }
        }

        public string Server
        {
            get { return m_strServer; }
        }

        public string ServiceName
        {
            get { return m_strServiceName; }
        }

        public XmlDocument XmlDocument
        {
            get { return m_hMetadata; }
        }

        /// <summary>
        /// Any failure, not only a network error, leaves the document null instead of throwing. The
        /// second argument is the XOR of the URL's hash and the hash of a fixed string.
        /// </summary>
        public void downloadMetadata()
        {
            try
            {
                m_hMetadata = Utility.downloadXmlDocument(m_strUrl, m_strUrl.GetHashCode() ^ "ARCIMS_META_DOWNLOAD".GetHashCode());
            }
            catch (Exception)
            {
                m_hMetadata = null;
            }
        }

        public override string ToString()
        {
            return m_strName + " @ " + m_strServer + "::" + m_strServiceName;
        }
    }
}
