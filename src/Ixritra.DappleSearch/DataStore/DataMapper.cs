/*
 * Turns an ArcIMS service-list response into layer and keyword records for search. ArcIMSManifest
 * takes every SERVICE element of type ImageServer from the response and wraps each one in an
 * ArcIMSService, which parses the service's attributes and locale. The expected order of calls is:
 * construct the manifest, then call downloadServiceData, then call HasServicesWithCoordSys or
 * getLayerData. downloadServiceData queries each service for its info and drops the ones that fail
 * with the handled exception types, and the two later calls both read that downloaded data.
 * getLayerData appends one LayerData and one KeywordData for each usable layer, so the two output
 * lists stay index-aligned.
 */
using System;
using System.Collections.Generic;
using Ixritra.DappleSearch.Database;
using System.Data.Entity;
using System.Runtime.CompilerServices;

namespace Ixritra.DappleSearch.DataStore
{
    /// <summary>
    /// Holds the image services of one ArcIMS server. Every query method walks this list, and the
    /// list shrinks as services fail to download.
    /// </summary>
    public class ArcIMSManifest
    {
        private List<ArcIMSService> imageServices;

        public ArcIMSManifest(System.Xml.XPath.XPathNavigator oRoot)
        {
            imageServices = new List<ArcIMSService>();

            ArcIMSService service;
            // The XPath is absolute, so the navigator's current position does not matter. Services
            // of any type other than ImageServer are discarded here.
            foreach (System.Xml.XPath.XPathNavigator oNav in oRoot.Select("/ARCXML/RESPONSE/SERVICES/SERVICE"))
            {
                service = new ArcIMSService(oNav);
                if (service.Type.Equals("ImageServer"))
                {
                    imageServices.Add(service);
                }
            }
        }

        /// <summary>
        /// Downloads info for each kept service from the given host and path. A service that fails
        /// with a WebException, ArcIMSException, ReprojectException or XmlException is removed and
        /// the loop carries on. Any other exception propagates and stops the remaining downloads.
        /// </summary>
        public void downloadServiceData(string strHost, string strPath)
        {
            // Iterates over an array copy because the catch blocks remove from imageServices, and
            // removing from a List while enumerating it would throw InvalidOperationException.
            foreach (var service in imageServices.ToArray())
            {
                try {
                    service.downloadServiceData(strHost, strPath);
                }
                catch (System.Net.WebException)
                {
                    imageServices.Remove(service);
                }
                catch (ArcIMSException)
                {
                    imageServices.Remove(service);
                }
                catch (ReprojectException)
                {
                    imageServices.Remove(service);
                }
                catch (System.Xml.XmlException)
                {
                    imageServices.Remove(service);
                }
            }
        }

        /// <summary>
        /// Builds fresh output lists and lets each remaining service append to them. Call
        /// downloadServiceData first, otherwise services without downloaded data add nothing.
        /// </summary>
        public void getLayerData(out List<LayerData> layers, out List<KeywordData> keywords)
        {
            layers = new List<LayerData>();
            keywords = new List<KeywordData>();

            foreach(ArcIMSService service in imageServices)
            {
                service.getLayerData(layers, keywords);
            }
            
        }

        /// <summary>
        /// Downloads and collects layers only for the first service whose name matches exactly.
        /// Unlike downloadServiceData, exceptions from the download are not caught here and the
        /// service stays in the list. Both out lists come back empty when no name matches or when
        /// the service has no coordinate system.
        /// </summary>
        public void DownloadServiceDataAndGetLayerDataForOneService(
            string host, string path, string serviceName,
            out List<LayerData> layers, out List<KeywordData> keywords)
        {
            layers = new List<LayerData>();
            keywords = new List<KeywordData>();

            foreach (ArcIMSService service in imageServices)
            {
                if (service.ServiceName.Equals(serviceName))
                {
                    service.downloadServiceData(host, path);
                    // HasCoordSys reads the data just downloaded. Without a FEATURECOORDSYS the
                    // service has no layers to report.
                    if (!service.HasCoordSys) return;

                    service.getLayerData(layers, keywords);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the access flag of the first service with this exact name, or false when none
        /// matches.
        /// </summary>
        public bool ServiceIsPublic(string serviceName)
        {
            foreach (ArcIMSService service in imageServices)
            {
                if (service.ServiceName.Equals(serviceName))
                {
                    return service.IsPublic;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads each service's downloaded data, so it belongs after downloadServiceData. Returns
        /// true as soon as one service reports a coordinate system, and false for an empty list.
        /// </summary>
        public bool HasServicesWithCoordSys
        {
            get
            {
                foreach (ArcIMSService service in imageServices)
                {
                    if (service.HasCoordSys) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Names come back in list order with duplicates included. After downloadServiceData,
        /// removed services are no longer listed.
        /// </summary>
        public List<string> GetServiceNames()
        {
            List<string> serviceNames = new List<string>();
            foreach (ArcIMSService service in imageServices)
            {
                serviceNames.Add(service.ServiceName);
            }
            return serviceNames;
        }
    }

    /// <summary>
    /// Wraps one SERVICE element: its attributes, a keyword set seeded with "ArcIMS", the locale
    /// used to parse its numbers, and, after downloadServiceData, its parsed service info.
    /// </summary>
    class ArcIMSService
    {
        private string m_strServiceName;
        private string m_strServiceGroup;
        private string m_strType;
        private string m_strVersion;
        private bool m_bPublicAccess;
        private bool m_bEnabled;

        /// <summary>
        /// Null until downloadServiceData has run for an ImageServer. getLayerData and HasCoordSys
        /// both depend on it.
        /// </summary>
        private ArcIMSServiceData m_oServiceData;

        private KeywordData m_oKeywords;
        /// <summary>
        /// Supplies the number format for parsing this service's responses and for later image
        /// requests. Falls back to the invariant culture.
        /// </summary>
        private System.Globalization.CultureInfo m_oCulture;

        public ArcIMSService(System.Xml.XPath.XPathNavigator oRoot)
        {
            m_strServiceName = oRoot.GetAttribute("name",oRoot.NamespaceURI);
            m_strServiceGroup = oRoot.GetAttribute("servicegroup",oRoot.NamespaceURI);
            m_strType = oRoot.GetAttribute("type",oRoot.NamespaceURI);
            m_strVersion = oRoot.GetAttribute("version",oRoot.NamespaceURI);
            m_bPublicAccess = false;
            // access and status are matched case-insensitively through ToUpper. A missing
            // attribute comes back as an empty string and leaves the flag false.
            string temp = oRoot.GetAttribute("access",oRoot.NamespaceURI);
            if ((!string.IsNullOrEmpty(temp)) && (temp.ToUpper().Equals("PUBLIC")))
            {
                m_bPublicAccess = true;
            }

            m_bEnabled = false;
            temp = oRoot.GetAttribute("status",oRoot.NamespaceURI);
            if ((!string.IsNullOrEmpty(temp)) && (temp.ToUpper().Equals("ENABLED")))
            {
                m_bEnabled = true;
            }

            oRoot.MoveToChild("CLEANUP",oRoot.NamespaceURI);
            oRoot.MoveToParent();
            m_oKeywords = new KeywordData();
            m_oKeywords.addKeyword("ArcIMS");

            m_oCulture = System.Globalization.CultureInfo.InvariantCulture;
            // Looks for ENVIRONMENT/LOCALE. Each successful MoveToChild is paired with a
            // MoveToParent, so the navigator ends back on the SERVICE element. Both language and
            // country must be non-empty, otherwise the invariant culture stays.
            if (oRoot.MoveToChild("ENVIRONMENT",oRoot.NamespaceURI))
            {
                if(oRoot.MoveToChild("LOCALE",oRoot.NamespaceURI))
                {
                    string strLanguage = oRoot.GetAttribute("language",oRoot.NamespaceURI);
                    string strCountry = oRoot.GetAttribute("country", oRoot.NamespaceURI);
                    if ((!string.IsNullOrEmpty(strLanguage)) && (!string.IsNullOrEmpty(strCountry)))
                    {
                        m_oCulture = CreateCulture(strLanguage, strCountry);
                    }
                    oRoot.MoveToParent();
                }
                oRoot.MoveToParent();
            }
        }

        /// <summary>
        /// Joins the codes as a lowercase language and an uppercase country; for example, "EN" and
        /// "us" give "en-US".
        /// </summary>
        private static System.Globalization.CultureInfo CreateCulture(string strLanguage, string strCountry)
        {
            try
            {
                return new System.Globalization.CultureInfo(string.Format("{0}-{1}", strLanguage.ToLowerInvariant(), strCountry.ToUpperInvariant()));
            }
            catch (System.ArgumentException)
            {
                // If a CultureInfo could not be created given the strLanguage and strCountry, returns the invariant culture.
                return System.Globalization.CultureInfo.InvariantCulture;
            }
        }

        public string Type
        {
            get { return m_strType; }
        }

        public string ServiceName
        {
            get { return m_strServiceName; }
        }

        public KeywordData Keywords
        {
            get { return m_oKeywords; }
        }

        public bool IsPublic
        {
            get { return m_bPublicAccess; }
        }

        public override string ToString()
        {
            return string.Format("{0} {1}::{2} Public[{3}] Enabled[{4}] Version[{5}]",
                m_strType,
                m_strServiceGroup,
                m_strServiceName,
                m_bPublicAccess,
                m_bEnabled,
                m_strVersion);
        }

        /// <summary>
        /// Only ImageServer services cost a network request: a GET_SERVICE_INFO query whose
        /// response is parsed into ArcIMSImageServiceData, after which the layer names are added to
        /// this service's keywords. Listed non-image types are skipped silently and any other type
        /// is logged as a warning. In both of those cases m_oServiceData is left as it was.
        /// </summary>
        internal void downloadServiceData(string strHost, string strPath)
        {
            System.Xml.XPath.XPathNavigator oRoot = null;
            if (m_strType.Equals("ImageServer"))
            {
                oRoot = Utility.SendArcXML(strHost, strPath,
                    m_strServiceName,
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "<ARCXML version=\"1.1\">" +
                    "<REQUEST><GET_SERVICE_INFO relativescale=\"false\" />" +
                    "</REQUEST></ARCXML>");
                m_oServiceData = new ArcIMSImageServiceData(strHost, strPath, m_strServiceName, oRoot, m_oCulture);
                m_oKeywords.addKeywords(((ArcIMSImageServiceData)m_oServiceData).Keywords);
            }
            else if (m_strType.Equals("MetadataServer"))
            {
                // Ignore.
            }
            else if (m_strType.Equals("FeatureServer")
                || m_strType.Equals("ExtractServer")
                || m_strType.Equals("Feature_IO")
                || m_strType.Equals("LioQuery")
                || m_strType.Equals("PrjSrv")
                || m_strType.Equals("RouteServer")
                || m_strType.Equals("RouteSrv"))
            {
                // Ignore.
            }
            else
            {
                // Unknown service, log it.
                Log.writeMessage(Log.MessageType.Warning, "ArcIMSService.downloadServiceData", "Unknown service type", "Type[" + m_strType + ']');
            }
        }

        /// <summary>
        /// Contributes nothing unless the service is an enabled, public ImageServer with downloaded
        /// data. For each kept layer it adds the LayerData and its KeywordData in the same step, so
        /// the two lists grow together. The layers were already filtered on MaxScale &gt;=
        /// MinScale, so the ArcIMSLayerData scale check does not throw here.
        /// </summary>
        internal void getLayerData(List<LayerData> layers, List<KeywordData> keywords)
        {
            if(m_strType.Equals("ImageServer")
                && m_bEnabled
                && m_bPublicAccess)
            {
                if (m_oServiceData == null) return;

                KeywordData oKeywords;
                foreach(ArcIMSLayerInfoData layerInfo in ((ArcIMSImageServiceData)m_oServiceData).Layers)
                {
                    layers.Add(new ArcIMSLayerData(layerInfo.Bounds, m_strServiceName, layerInfo.LayerID, layerInfo.MinScale, layerInfo.MaxScale, m_oCulture));

                    // Each layer gets its own keyword record carrying the layer title, the service
                    // name as server title, and "ArcIMS". The service-level m_oKeywords are not
                    // copied in.
                    oKeywords = new KeywordData();
                    oKeywords.LayerTitle = layerInfo.LayerName;
                    oKeywords.setServerTitle(m_strServiceName);
                    oKeywords.addKeyword("ArcIMS");
                    keywords.Add(oKeywords);
                }
            }
        }

        /// <summary>
        /// Returns null for any service whose type is not MetadataServer. Otherwise the lookup by
        /// service name is handed to the metadata service data.
        /// </summary>
        internal System.Xml.XmlDocument getMetadata(string strServiceName)
        {
            if(!m_strType.Equals("MetadataServer")) return null;

            return ((ArcIMSMetadataServiceData)m_oServiceData).getMetadata(strServiceName);
        }

        /// <summary>
        /// Returns false for non-image services. For an ImageServer it reads the downloaded data,
        /// so downloadServiceData must have run first.
        /// </summary>
        internal bool HasCoordSys
        {
            get
            {
                if (!m_strType.Equals("ImageServer")) return false;
                return ((ArcIMSImageServiceData)m_oServiceData).HasCRS;
            }
        }
    }
}
