/*
 * Runs core engine jobs through their default implementations, replacing native parts where a test
 * needs control: a delegate on the settings implementation, a swappable vector factory, and
 * temporary files for grids and metadata. Each test that swaps a static hook restores it in a
 * finally block, because other classes in the "Core facades" collection use the same statics.
 */
using Ixritra.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace Ixritra.Tests.Core
{
    /// <summary>
    /// The engine API's jobs through the facades' default implementations. The facades are static,
    /// so these tests share one collection and never run side by side.
    /// </summary>
    [Collection("Core facades")]
    public class CoreJobsTests
    {
        [Fact]
        public void SettingsReadGroupAndParameterFromTheKey()
        {
            // The INI object and the settings built on it are both disposed when the using block
            // ends.
            using (var ini = Ixritra.Engine.Core.SWIG.IINI.ipCreate())
            using (ISettings settings = Ixritra.Core.Settings.Create(ini))
            {
                settings["SURVEY.NAME"] = "Block A";

                // Records the group and parameter that the handler is given, so the test can show
                // how the key is split.
                string asked = null;
                ((SettingsImplementation)settings).GetStringHandler = (group, param, buffer) =>
                {
                    // The key is split at its dots: the first part is the group and the second is
                    // the parameter. A third part, EXTRA here, does not reach the handler.
                    asked = group + "|" + param;
                    // The value is returned through the buffer's string field, and true reports
                    // that it was found.
                    buffer.m_strRef = "Block A";
                    return true;
                };
                Assert.Equal("Block A", settings["SURVEY.NAME.EXTRA"]);
                Assert.Equal("SURVEY|NAME", asked);
            }
        }

        [Fact]
        public void GridCopiedOntoItselfKeepsItsFiles()
        {
            // A GUID in the folder name keeps parallel or repeated runs apart.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "grid-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            try
            {
                string grid = System.IO.Path.Combine(dir, "elevation.grd");
                System.IO.File.WriteAllText(grid, "cells");
                // The .gi file beside the grid is copied and kept along with it.
                System.IO.File.WriteAllText(grid + ".gi", "params");
                var grids = new GridMethodsImplementation();

                // Copying a grid onto its own path must leave both files with their contents, not
                // truncated or removed.
                grids.Copy(grid, grid);
                Assert.Equal("cells", System.IO.File.ReadAllText(grid));
                Assert.Equal("params", System.IO.File.ReadAllText(grid + ".gi"));

                // Copying to a new name copies the companion too, as copy.grd.gi.
                grids.Copy(grid, System.IO.Path.Combine(dir, "copy.grd"));
                Assert.Equal("cells", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "copy.grd")));
                Assert.Equal("params", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "copy.grd.gi")));
            }
            finally
            {
                // Recursive delete removes the grid, its copy and their companion files.
                System.IO.Directory.Delete(dir, true);
            }
        }

        /// <summary>A vector that keeps its length; the other calls go to the native stand-in.</summary>
        class LengthVV : Ixritra.Engine.Core.SWIG.IVV
        {
            /// <summary>
            /// Starts at 0; only sSetLength changes it, and lLength reads it back.
            /// </summary>
            int length;
            /// <summary>
            /// Built on a null native pointer; only the two members below are answered by this
            /// class.
            /// </summary>
            public LengthVV() : base(System.IntPtr.Zero, false) { }
            public override int lLength() { return length; }
            /// <summary>
            /// Returns 0 from sSetLength to report success.
            /// </summary>
            public override short sSetLength(int n) { length = n; return 0; }
        }

        [Fact]
        public void TrimByIndexKeepsOneElementAnIndex()
        {
            // CreateIVV is a static factory, so it is saved here and restored in finally.
            var saved = VectorImplementation.CreateIVV;
            // Every vector that VectorImplementation creates in this test gets a LengthVV,
            // whatever the data type.
            VectorImplementation.CreateIVV = type => new LengthVV();
            try
            {
                using (var vector = new VectorImplementation(Data.DataType.DOUBLE, 10))
                {
                    // Three indices leave three elements, in whatever order they are given.
                    vector.TrimByIndex(new[] { 0, 5, 2 });
                    Assert.Equal(3, vector.Length);
                    // On the three-element vector, index 3 is out of range, so each index is
                    // checked against the current length.
                    Assert.Throws<System.IndexOutOfRangeException>(() => vector.TrimByIndex(new[] { 0, 1, 2, 3 }));
                }
            }
            finally
            {
                VectorImplementation.CreateIVV = saved;
            }
        }

        [Fact]
        public void XmlDescriptionIsStoredOnceAsWritten()
        {
            // The test writes a metadata file with one abstract whose text is "old".
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "meta-" + System.Guid.NewGuid().ToString("N") + ".xml");
            System.IO.File.WriteAllText(file,
                "<gmd:MD_Metadata xmlns:gmd='http://www.isotc211.org/2005/gmd' xmlns:gco='http://www.isotc211.org/2005/gco' xmlns:geo='http://www.ixritra.com/schema/geo'>" +
                "<geo:ixritra><geo:dataset/></geo:ixritra><gmd:identificationInfo><gmd:MD_DataIdentification>" +
                "<gmd:abstract><gco:CharacterString>old</gco:CharacterString></gmd:abstract>" +
                "</gmd:MD_DataIdentification></gmd:identificationInfo></gmd:MD_Metadata>");
            try
            {
                // The description holds XML special characters, so the test shows that they are
                // escaped as text and not parsed as markup.
                Metadata.SetXmlDescription(file, "Cu & Au <10 ppm>");
                Assert.Equal("Cu & Au <10 ppm>", Metadata.GetXmlDescription(file));

                var doc = new System.Xml.XmlDocument();
                doc.Load(file);
                // Counting gmd:abstract by namespace shows that the old abstract was replaced and
                // no second one was added.
                var abstracts = doc.GetElementsByTagName("abstract", "http://www.isotc211.org/2005/gmd");
                Assert.Equal(1, abstracts.Count);
                Assert.Equal("Cu & Au <10 ppm>", abstracts[0].InnerText);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
