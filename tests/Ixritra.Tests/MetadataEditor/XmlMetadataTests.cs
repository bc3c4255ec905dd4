/*
 * Tests the metadata helpers against a small XML document and two value mappings, "title" and
 * "purpose", that point at idinfo paths. The save path is exercised in the order the editor uses:
 * known nodes are cleared first, then each value is set through its mapping and read back. The
 * other tests check the required-value check and an id that has no mapping.
 */
using System.Collections.Generic;
using System.Xml;
using Ixritra.XML.Metadata;
using Ixritra.XML.Metadata.Mapping;
using Xunit;

namespace Ixritra.Tests.MetadataEditor
{
    public class XmlMetadataTests
    {
        /// <summary>
        /// Builds a fresh list for each test, keyed by mapping id, so that a test's changes cannot
        /// reach another test; bSet, bGet and bVerify look up the id in this list.
        /// </summary>
        private static SortedList<string, BaseMapping> Mappings()
        {
            var oMappings = new SortedList<string, BaseMapping>();
            // Only the title and purpose mappings differ in the first boolean and in their path;
            // the tests rely on each path resolving under the metadata root element.
            oMappings.Add("title", new ValueMapping("title", "t", "c", true, true, false, "idinfo/title", "", "", false, ""));
            oMappings.Add("purpose", new ValueMapping("purpose", "t", "c", false, true, false, "idinfo/purpose", "", "", false, ""));
            return oMappings;
        }

        [Fact]
        public void KnownNodesAreClearedAndValuesSetThroughTheirMappingAreReadBack()
        {
            // the editor's save: clear the nodes the mappings know, then set each page's values
            var oDoc = new XmlDocument();
            oDoc.LoadXml("<metadata><idinfo><title>Old</title></idinfo><other>kept</other></metadata>");
            var oMappings = Mappings();

            // Clearing removes only the nodes that a mapping points at: the old title goes, and
            // the unmapped other element keeps its text.
            MetaXml.ClearKnownNodes(oDoc, oMappings);
            Assert.Null(oDoc.SelectSingleNode("/metadata/idinfo/title"));
            Assert.Equal("kept", oDoc.SelectSingleNode("/metadata/other").InnerText);

            Assert.True(MetaXml.bSet(oDoc, oMappings, "title", "  Magnetics "));
            Assert.True(MetaXml.bSet(oDoc, oMappings, "purpose", "Regional mapping"));
            string strValue;
            // The value was set with surrounding spaces and is read back as "Magnetics", so the
            // padding is trimmed on the way in or on the way out.
            Assert.True(MetaXml.bGet(oDoc, oMappings, "title", out strValue));
            Assert.Equal("Magnetics", strValue);
            Assert.Equal("Regional mapping", oDoc.SelectSingleNode("/metadata/idinfo/purpose").InnerText);
        }

        [Fact]
        public void VerifyFailsWhileARequiredValueIsMissing()
        {
            var oDoc = new XmlDocument();
            oDoc.LoadXml("<metadata><idinfo><purpose>Regional mapping</purpose></idinfo></metadata>");
            var oMappings = Mappings();
            var oRequired = new List<string> { "title" };

            // The document has a purpose but no title, so verification fails until the required
            // title is set.
            Assert.False(MetaXml.bVerify(oDoc, oMappings, oRequired));
            MetaXml.bSet(oDoc, oMappings, "title", "Magnetics");
            Assert.True(MetaXml.bVerify(oDoc, oMappings, oRequired));
        }

        [Fact]
        public void AnUnknownIdIsNotSet()
        {
            var oDoc = new XmlDocument();
            oDoc.LoadXml("<metadata/>");
            // With no mapping under the id, bSet returns false.
            Assert.False(MetaXml.bSet(oDoc, Mappings(), "nosuchid", "x"));
        }
    }
}
