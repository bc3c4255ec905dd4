/*
 * Turns one search-result element into a listing that result pages can display. create reads the
 * common child and the rankingscore attribute, then picks a subclass from the common type
 * attribute (WMS, DAP or Test) and passes it that type's own child element. The base constructor
 * parses the shared attributes, and the subclasses add type-specific fields and build the links
 * and buttons for the page. Listings compare, hash and sort by layer id only, so two results with
 * the same id count as the same listing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

namespace Ixritra.DappleSearch.Search
{
    public abstract class MapListing : IComparable
    {
        //reflects values for LayerData
        private string m_strServerTitle;
        private string m_strLayerTitle;
        private string m_strDescription;
        private int m_iObaseLayerId;

        private string m_strServerURL;
        /// <summary>
        /// Raw ranking score, 0 to 65535 as parsed from rankingscore; Rank rescales it.
        /// </summary>
        private ushort m_usRank;

        //reflect Rectangle
        private float m_fMinX;
        private float m_fMinY;
        private float m_fMaxX;
        private float m_fMaxY;

        public abstract string getBigThumbnailURL();

        public abstract System.Web.UI.Control createViewButton(int page, int numresults, string keyword, BoundingBox box);

        public abstract List<Control> createServerSpecificButtons();

        /// <summary>
        /// Every numeric attribute must be present and parse. A missing attribute reads as an empty
        /// string, on which int.Parse or float.Parse throws FormatException.
        /// </summary>
        public MapListing(ushort rank, XmlElement commonElement)
        {
            m_usRank = rank;
            this.m_strServerTitle = commonElement.GetAttribute("servertitle");
            this.m_strLayerTitle = commonElement.GetAttribute("layertitle");
            this.m_strDescription = commonElement.GetAttribute("description");
            this.m_iObaseLayerId = int.Parse(commonElement.GetAttribute("obaselayerid"));
            this.m_strServerURL = commonElement.GetAttribute("url");
            this.m_fMinX = float.Parse(commonElement.GetAttribute("minx"));
            this.m_fMinY = float.Parse(commonElement.GetAttribute("miny"));
            this.m_fMaxX = float.Parse(commonElement.GetAttribute("maxx"));
            this.m_fMaxY = float.Parse(commonElement.GetAttribute("maxy"));
        }

        public string ServerTitle
        {
            get { return m_strServerTitle; }
        }
        public string LayerTitle
        {
            get { return m_strLayerTitle; }
        }

        public string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }

        public string URL
        {
            get { return m_strServerURL; }
        }

        public int LayerID
        {
            get { return m_iObaseLayerId; }
        }

        public float Rank
        {
            // Maps the 0 to 65535 score onto 0 to 100: 65535 gives 100, and 32768 gives about
            // 50.0.
            get { return m_usRank / 655.35f; }
        }

        public float MinX
        {
            get { return m_fMinX; }
        }
        public float MinY
        {
            get { return m_fMinY; }
        }
        public float MaxX
        {
            get { return m_fMaxX; }
        }
        public float MaxY
        {
            get { return m_fMaxY; }
        }

        public int ThumbnailWidth
        {
            // The longer side of the box gets 100 and the shorter side scales by the ratio; a box
            // 20 wide and 10 tall gives width 100 and height 50.
            get { return (int)(100 * ((this.m_fMaxX - this.m_fMinX) / Math.Max(this.m_fMaxX - this.m_fMinX, this.m_fMaxY - this.m_fMinY))); }
        }

        public int ThumbnailHeight
        {
            get { return (int)(100 * ((this.m_fMaxY - this.m_fMinY) / Math.Max(this.m_fMaxX - this.m_fMinX, this.m_fMaxY - this.m_fMinY))); }
        }

        public override bool Equals(object obj)
        {
            // Equality ignores everything but the layer id, matching GetHashCode and CompareTo.
            MapListing m = obj as MapListing;
            return this.m_iObaseLayerId == m.m_iObaseLayerId;
        }

        public override int GetHashCode()
        {
            return this.m_iObaseLayerId;
        }

        public int CompareTo(object obj)
        {
            MapListing m = obj as MapListing;
            return this.m_iObaseLayerId.CompareTo(m.m_iObaseLayerId);
        }

        public override string ToString()
        {
            return "ServerTitle: " + this.m_strServerTitle + Environment.NewLine +
                "LayerTitle: " + m_strLayerTitle + Environment.NewLine +
                "Desc: " + m_strDescription + Environment.NewLine +
                "LayerID: " + this.m_iObaseLayerId + Environment.NewLine +
                "URL: " + m_strServerURL + Environment.NewLine +
                "Rank: " + m_usRank + Environment.NewLine;
        }

        /// <summary>
        /// navcom must have a common child and a rankingscore attribute that parses as a ushort, or
        /// an exception is thrown.
        /// </summary>
        public static MapListing create(XmlElement navcom)
        {
            XmlElement commonElement = navcom.SelectSingleNode("common") as XmlElement;    
            if (commonElement == null)
            {
                throw new ArgumentException("No common element found");
            }
            ushort rank = ushort.Parse(navcom.GetAttribute("rankingscore"));
            string type = commonElement.GetAttribute("type");
            if (type == null)
            {
                throw new ArgumentException("No type defined");
            }
            // Type names are compared case-sensitively, and any type other than WMS, DAP or Test
            // ends in ApplicationException.
            if (type.Equals("WMS"))
            {
                XmlElement wmsElement = navcom.SelectSingleNode("wms") as XmlElement;
                if (wmsElement == null)
                {
                    throw new ArgumentException("WMS layer missing wms node");
                }
                return new WMSMapListing(rank, commonElement, wmsElement);
            }
            if (type.Equals("DAP"))
            {
                XmlElement dapElement = navcom.SelectSingleNode("dap") as XmlElement;
                if (dapElement == null)
                {
                    throw new ArgumentException("DAP layer missing dap node");
                }
                return new DAPMapListing(rank, commonElement, dapElement);
            }
            if (type.Equals("Test"))
            {
                XmlElement testElement = navcom.SelectSingleNode("test") as XmlElement;
                if (testElement == null)
                {
                    throw new ArgumentException("Test layer missing test node");
                }
                return new TestMapListing(rank, commonElement, testElement);
            }
            throw new ApplicationException("Don't know how to make a MapListing for " + type + " servers");
        }
    }

    /// <summary>
    /// A MapListing for a DAP Server
    /// </summary>
    class DAPMapListing : MapListing
    {
        /// <summary>
        /// Dataset fields come from the dap element and are passed on unchanged in the view link.
        /// </summary>
        private string m_strDatasetname;
        private int m_iHeight;
        private int m_iSize;
        private string m_strType;
        private string m_strEdition;
        private string m_strHierarchy;
        private int m_iLevels;
        private double m_dLevelZeroTilesize;


        public DAPMapListing(ushort rank, XmlElement commonElement, XmlElement dapElement)
            : base(rank, commonElement)
        {
            this.m_strDatasetname = dapElement.GetAttribute("datasetname");
            this.m_iHeight = int.Parse(dapElement.GetAttribute("height"));
            this.m_iSize = int.Parse(dapElement.GetAttribute("size"));
            this.m_strType = dapElement.GetAttribute("type");
            this.m_strEdition = dapElement.GetAttribute("edition");
            this.m_strHierarchy = dapElement.GetAttribute("hierarchy");
            this.m_iLevels = int.Parse(dapElement.GetAttribute("levels"));
            this.m_dLevelZeroTilesize = double.Parse(dapElement.GetAttribute("lvlzerotilesize"));

            // The description from the dap element replaces the one read from the common element.
            this.Description = dapElement.GetAttribute("layerdescription");
        }

        public override string getBigThumbnailURL()
        {
            // WIDTH and HEIGHT are ten times the thumbnail dimensions, so the longer side is
            // requested at 1000 pixels.
            return "DapImageView.aspx?" + "layerid=" + HttpUtility.UrlEncode(this.LayerID.ToString()) +
                "&serverURL=" + HttpUtility.UrlEncode(this.URL) +
                "&layerName=" + HttpUtility.UrlEncode(m_strDatasetname) +
                "&MinX=" + this.MinX +
                "&MinY=" + this.MinY +
                "&MaxX=" + this.MaxX +
                "&MaxY=" + this.MaxY +
                "&WIDTH=" + this.ThumbnailWidth * 10 +
                "&HEIGHT=" + this.ThumbnailHeight * 10;
        }

        public override Control createViewButton(int page, int numresults, string keyword, BoundingBox box)
        {
            HyperLink viewLink = new HyperLink();
            // The query carries the layer's server, dataset and tiling fields, followed by the
            // current search page, keyword and result count under s-prefixed names.
            viewLink.NavigateUrl = "DappleFileGenerator.aspx?" +
                "&server=" + HttpUtility.UrlEncode(this.URL) +
                "&layerid=" + HttpUtility.UrlEncode(this.LayerID.ToString()) +
                "&layername=" + HttpUtility.UrlEncode(this.m_strDatasetname) +
                "&layertitle=" + HttpUtility.UrlEncode(this.LayerTitle) +
                "&type=" + "DAP" +

                "&minx=" + this.MinX +
                "&miny=" + this.MinY +
                "&maxx=" + this.MaxX +
                "&maxy=" + this.MaxY +
                "&height=" + this.m_iHeight +
                "&size=" + this.m_iSize +
                "&datasettype=" + this.m_strType +
                "&edition=" + HttpUtility.UrlEncode(this.m_strEdition) +
                "&hierarchy=" + HttpUtility.UrlEncode(this.m_strHierarchy) +
                "&levels=" + this.m_iLevels +
                "&lvl0tilesize=" + this.m_dLevelZeroTilesize +

                "&spage=" + page +
                "&skeyword=" + HttpUtility.UrlEncode(keyword) +
                "&snumresults=" + numresults;
            // The search box is appended only when one was given, also under s-prefixed names.
            if (box != null)
                viewLink.NavigateUrl += "&sminx=" + box.MinX + "&sminy=" + box.MinY + "&smaxx=" + box.MaxX + "&smaxy=" + box.MaxY;
            viewLink.ImageUrl = "/images/dapple/viewbutton.gif";
            return viewLink;
        }

        public override List<Control> createServerSpecificButtons()
        {
            List<Control> list = new List<Control>();
            HyperLink metadataLink = new HyperLink();
            // Builds a single button linking to the DAP manifest page for this dataset, opened in
            // a new window through Target _blank.
            metadataLink.NavigateUrl = "ManifestView.aspx?" +
                "serverversion=DAP" +
                "&serverURL=" + HttpUtility.UrlEncode(this.URL) +
                "&layerName=" + HttpUtility.UrlEncode(m_strDatasetname);
            metadataLink.ImageUrl = "/images/dapple/metabutton.gif";
            metadataLink.Target = "_blank";
            list.Add(metadataLink);
            return list;
        }
    }
}
