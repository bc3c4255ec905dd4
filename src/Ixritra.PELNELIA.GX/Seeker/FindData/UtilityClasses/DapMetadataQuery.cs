using Ixritra.DappleSearch.DataStore;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// Carries one metadata query in two forms, as plain text and as XML.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    public class DapMetadataQuery : TranslateClass
    {
        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DapMetadataQuery"/> class.
        /// </summary>
        /// <param name="textString">The text string.</param>
        /// <param name="xmlString">The XML string.</param>
        public DapMetadataQuery(string textString, string xmlString)
        {
            // Both strings are stored as given, with no check that they agree. Both properties
            // stay settable, so they can diverge later.
            TextString = textString;
            XmlString = xmlString;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the XML string.
        /// </summary>
        /// <value>The XML string.</value>
        public string XmlString { get; set; }

        /// <summary>
        /// Gets or sets the text string.
        /// </summary>
        /// <value>The text string.</value>
        public string TextString { get; set; }
        #endregion
    }
}
