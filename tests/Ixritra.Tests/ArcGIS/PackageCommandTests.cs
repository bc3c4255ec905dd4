/*
 * Runs the ArcCatalog command class from the Ixritra.DAP.MxDPackager assembly through the
 * ArcMapHost example host and inspects the dialog it opens. ClickOn hooks Application.Idle, waits
 * for a visible form whose type is named PackageMXD, keeps a reference to it and closes it, so Run
 * can return without a user. The tests then read the dialog's private text box and combo box by
 * field name. EscapeArgument is called directly on the form type.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ixritra.Tests.ArcGIS
{
    /// <summary>Ixritra.DAP.MxDPackager, the ArcCatalog command "Create LYR Package for DAP", run by examples/ArcMapHost.</summary>
    [Collection("ArcGIS")]
    public class PackageCommandTests
    {
        const string Command = "Ixritra.DAP.MxDPackager.PackageMXDCommand";
        static readonly string Dll = Assembly.Load("Ixritra.DAP.MxDPackager").Location;

        /// <summary>
        /// GetField returns null for a field that does not exist, so a renamed control makes this
        /// throw NullReferenceException.
        /// </summary>
        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs the command on a catalog selection and returns the dialog it opened (closed again at once).</summary>
        static Form ClickOn(string selected, out bool clicked)
        {
            Form shown = null;
            EventHandler idle = null;
            // The handler unsubscribes itself before closing the form, so it acts only once, on
            // the first idle after the dialog becomes visible.
            idle = (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "PackageMXD");
                if (f != null && f.Visible)
                {
                    Application.Idle -= idle;
                    shown = f;
                    f.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                object app = new ArcMapHost.CatalogApplication(ArcMapHost.Program.CatalogItem(selected));
                // Run reports whether the command was clicked; the dialog is caught by the idle
                // handler while this call is running.
                clicked = ArcMapHost.Program.Run(Dll, Command, app, TextWriter.Null);
            }
            finally
            {
                // Removing the handler again covers the case where no dialog ever appeared, so the
                // handler does not outlive the call.
                Application.Idle -= idle;
            }
            return shown;
        }

        [Fact]
        public void ClickOnAMapDocumentOpensThePackageDialog()
        {
            string dir = ArcFixture.NewFolder();
            string mxd = ArcFixture.SaveMapDocument(Path.Combine(dir, "city.mxd"), "Geology", ArcFixture.RasterLayer(ArcFixture.Grid(dir, "g.asc", ArcFixture.Utm50S), "G"));
            bool clicked;
            Form dialog = ClickOn(mxd, out clicked);
            Assert.True(clicked);
            Assert.Equal("Create LYR Package for DAP", dialog.Text);
            // The suggested package path is the document path with .mxd replaced by .lyr.zip.
            Assert.Equal(Path.Combine(dir, "city.lyr.zip"), Field<TextBox>(dialog, "tbDatasetName").Text);
            ComboBox frames = Field<ComboBox>(dialog, "cbDataframe");
            Assert.Equal(new object[] { "Geology" }, frames.Items.Cast<object>().ToArray());
            Assert.Equal(0, frames.SelectedIndex);
        }

        [Fact]
        public void ALayerFileGetsTheFixedMapFrame()
        {
            string dir = ArcFixture.NewFolder();
            string lyr = ArcFixture.SaveLayerFile(Path.Combine(dir, "roads.lyr"), ArcFixture.RasterLayer(ArcFixture.Grid(dir, "g.asc", null), "G"));
            bool clicked;
            Form dialog = ClickOn(lyr, out clicked);
            // For a layer file, .zip is appended to the whole path, and the data frame choice is
            // fixed to "Map" and disabled.
            Assert.Equal(lyr + ".zip", Field<TextBox>(dialog, "tbDatasetName").Text);
            ComboBox frames = Field<ComboBox>(dialog, "cbDataframe");
            Assert.Equal("Map", frames.SelectedItem);
            Assert.False(frames.Enabled);
        }

        [Fact]
        public void TheCommandIsEnabledOnlyInTheCatalog()
        {
            // Under a map application rather than a catalog, Run returns false, and CatalogItem
            // refuses a grid file.
            Assert.False(ArcMapHost.Program.Run(Dll, Command, new ArcMapHost.MapApplication(), TextWriter.Null));
            Assert.Throws<ArgumentException>(() => ArcMapHost.Program.CatalogItem("grid.asc"));
        }

        [Fact]
        public void ArgumentsAreEscapedForTheCommandLine()
        {
            Type form = Assembly.LoadFrom(Dll).GetType("Ixritra.DAP.MxDPackager.PackageMXD", true);
            // Follows the Windows command-line rules: each double quote gets a backslash,
            // backslashes just before a quote or at the end are doubled, and other backslashes
            // stay as they are. For example, x\"y becomes x\\\"y and C:\dir\ becomes C:\dir\\.
            Assert.Equal("a\\\"b", ArcFixture.Call(form, "EscapeArgument", "a\"b"));
            Assert.Equal("x\\\\\\\"y", ArcFixture.Call(form, "EscapeArgument", "x\\\"y"));
            Assert.Equal("C:\\dir\\\\", ArcFixture.Call(form, "EscapeArgument", "C:\\dir\\"));
            Assert.Equal("", ArcFixture.Call(form, "EscapeArgument", ""));
        }
    }
}
