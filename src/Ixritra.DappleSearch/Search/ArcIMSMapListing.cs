/*
 * Search-result listing for an ArcIMS layer. The base class is built from the common element, and
 * this class adds a service name and an ArcIMS layer id read from a second element. Its view
 * button is an image hyperlink to DappleFileGenerator.aspx that carries the layer, server, service
 * and bounds in the query string. There is no big thumbnail URL, and the list of extra buttons is
 * empty.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Xml;
using System.Web;
using System.Web.UI.WebControls;

namespace Ixritra.DappleSearch.Search
{
    internal class ArcIMSMapListing : MapListing
    {
        private String m_strServiceName = null;
        private String m_szArcIMSLayerID;

        internal ArcIMSMapListing(ushort rank, XmlElement commonElement, XmlElement arcimsElement) 
            : base(rank, commonElement)
        {
            // The service name and the layer id are both read
            // without a namespace.
            m_strServiceName = arcimsElement.GetAttribute("servicename");
            // GetAttribute returns an empty string for a missing attribute, so both fields end up
            // non-null whenever the element exists.
            m_szArcIMSLayerID = arcimsElement.GetAttribute("layerid");
        }

        public override String getBigThumbnailURL()
        {
            return string.Empty;
        }

        public override Control createViewButton(int page, int numresults, String keyword, BoundingBox box)
        {
            // The identifiers, server URL, service name and title are URL-encoded; type is the
            // fixed value ArcIMS, and the four bounds are appended with their default string form,
            // unencoded.
            return new HyperLink()
            {
                NavigateUrl = "DappleFileGenerator.aspx?layerid=" + HttpUtility.UrlEncode(LayerID.ToString()) +
                "&server=" + HttpUtility.UrlEncode(URL) +
                "&servicename=" + HttpUtility.UrlEncode(m_strServiceName) +
                "&layertitle=" + HttpUtility.UrlEncode(LayerTitle) +
                "&arcimslayerid=" + HttpUtility.UrlEncode(m_szArcIMSLayerID) +
                "&type=ArcIMS" +
                "&minx=" + MinX +
                "&miny=" + MinY +
                "&maxx=" + MaxX +
                "&maxy=" + MaxY,
                ImageUrl = "/images/dapple/viewbutton.gif"
            };
        }

        public override List<Control> createServerSpecificButtons()
        {
            return new List<Control>();
        }
    }
}
