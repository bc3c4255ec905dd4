using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace Ixritra.DappleSearch.API.DataContracts
{
    /// <summary>
    /// A DataContract for all the searchParameters a user can ask for
    /// </summary>
    [DataContract]
    public class SearchParameters
    {
        /// <summary>
        /// The offset of the query we are asking for
        /// </summary>
        [DataMember]
        public int Offset { get; set; }

        /// <summary>
        /// The  maximum number of results to return
        /// </summary>
        [DataMember]
        public int MaxCount { get; set; }

        /// <summary>
        /// a text query the server should fulfill
        /// </summary>
        [DataMember]
        public string FreeTextQuery { get; set; }
        /// <summary>
        /// A BoundingBox the server should also filter with
        /// </summary>
        [DataMember]
        public BoundingBox BoundingBox { get; set; }

        /// <summary>
        /// A constructor for the search parameters
        /// </summary>
        /// <param name="offset">The offset of the query we are asking for</param>
        /// <param name="maxCount">The maximum number of results to return</param>
        /// <param name="freeTextQuery">a text query the server should fulfill</param>
        /// <param name="bbox">A spatial BoundingBox the server should also filter with</param>
        public SearchParameters(int offset, int maxCount, string freeTextQuery, BoundingBox bbox)
        {
            this.Offset = offset;
            this.MaxCount = maxCount;
            this.FreeTextQuery = freeTextQuery;
            this.BoundingBox = bbox;
        }

        /// <summary>
        /// A constructor to convert from an XmlFormat to our search DataContract
        /// </summary>
        /// <param name="xmlText">the xml string coming from geoportal</param>

        public SearchParameters(string xmlText)
        {
            //load our xml document
            XmlDocument xmlDoc = new XmlDocument();
            // No resolver means external DTDs and entities in the incoming text are not fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            //get our documentElement which is just the ixritra_xml tag
            XmlElement rootElem = xmlDoc.DocumentElement;
            //set that to the ixritra_search element from previouslt created ixritratextsearchparams element
            rootElem = (XmlElement)rootElem.FirstChild;

            //now look through all the attributes of our rootElement and fill it in this DataContract

            this.MaxCount = int.Parse(rootElem.GetAttribute("maxcount"));
            // Both attributes must be present and integral; a missing one yields an empty string
            // and int.Parse throws FormatException.
            this.Offset = int.Parse(rootElem.GetAttribute("offset"));

            //loop through our children finding out bounding_box and text_filter
            foreach (XmlElement childElem in rootElem.ChildNodes)
            {
                // Matching is on exact element names; unknown children are ignored, and a repeated
                // bounding_box or text_filter keeps the last one seen.
                if (childElem.Name == "bounding_box")
                {
                    BoundingBox bbox = new BoundingBox();
                    // Parsed as float and widened to double, so coordinates lose precision beyond
                    // about seven significant digits; parsing uses the invariant culture.
                    bbox.MinX = float.Parse(childElem.GetAttribute("minx"), CultureInfo.InvariantCulture);
                    bbox.MinY = float.Parse(childElem.GetAttribute("miny"), CultureInfo.InvariantCulture);
                    bbox.MaxX = float.Parse(childElem.GetAttribute("maxx"), CultureInfo.InvariantCulture);
                    bbox.MaxY = float.Parse(childElem.GetAttribute("maxy"), CultureInfo.InvariantCulture);
                    this.BoundingBox = bbox;
                }
                else if (childElem.Name == "text_filter")
                {
                    // When no text_filter is present FreeTextQuery stays null, and BoundingBox
                    // likewise stays null without a bounding_box.
                    this.FreeTextQuery = childElem.InnerText;
                }
            }
        }
    }
}
