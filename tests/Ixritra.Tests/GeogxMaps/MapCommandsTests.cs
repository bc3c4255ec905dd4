/*
 * Runs map, map template, coordinate system and ArcGIS commands through RunCommand in batch mode,
 * and checks the error text they raise. The constructor switches the session to batch mode for
 * each test. RunGx clears the error list before each run, so the string it returns holds only that
 * command's errors and is empty on success. Two tests call template classes directly: one reads
 * data group names from a loaded template, the other checks what a property editor returns when
 * its file dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Tests.Shared;
using Xunit;

namespace Ixritra.Tests.GeogxMaps
{
    /// <summary>
    /// geogxnet's map, map template, coordinate system, datum reprojection and ArcGIS GX commands as the
    /// desktop host runs them: a GX session in batch mode, the parameters set, GXNetBridge.RunGx.
    /// Maps and projections are the stand-in's plain ones, so a command's result is what it checks,
    /// writes back to its settings, or refuses. The GX session is one per process: run this area in
    /// a test process of its own.
    /// </summary>
    public class MapCommandsTests : GxSessionTest
    {
        public MapCommandsTests() : base("GeogxMapsTests")
        {
            // xUnit builds a new instance for each test, so every test starts in batch mode.
            CSYS.SetInteractive(0);
        }

        string RunGx(string entry, params string[] settings)
        {
            // Without this clear, errors left by an earlier run would show up in this run's list.
            CSYS.iClearErrAP();
            bool bError = RunCommand(Tool("geogxnet.dll") + "(" + entry + ")", settings);
            var list = ErrorList();
            // The bool from RunCommand and the error list must agree, so a command that fails
            // without a message, or reports one yet returns success, fails the test here.
            Assert.Equal(bError, list.Count > 0);
            return string.Join("; ", list);
        }

        [Fact]
        public void Gemcom_ImportsIntoANewMap_AndRefusesWithoutInputFile()
        {
            // With no settings, the command refuses because no input file is named.
            Assert.Contains("A file name is required", RunGx("Ixritra.GX.Map.Gemcom;Run"));

            File.WriteAllText("pit.bt2", "");
            // An empty .bt2 file is enough for the import into a new map to finish without errors.
            Assert.Equal("", RunGx("Ixritra.GX.Map.Gemcom;Run", "GEMCOM.INPUTFILE=pit.bt2", "GEMCOM.MAPNAME=pit.map", "GEMCOM.NEWMAP=1"));
        }

        [Fact]
        public void CopyFrom_RunsOnItsSettings_AndDatumReprojectionReprojectsWithoutSources()
        {
            Assert.Equal("", RunGx("Ixritra.GX.CoordSysWizard.CopyFrom;Run"));
            // After CopyFrom runs, the ESRIPRJ setting exists under COORDSYS_COPYFROM, and
            // iExistString gives 1 for it.
            Assert.Equal(1, CSYS.iExistString("COORDSYS_COPYFROM", "ESRIPRJ"));

            // bRunSHP is run with no source settings and must still raise no error.
            Assert.Equal("", RunGx("Ixritra.GX.DatumReprojection.DatumReprojection;bRunSHP"));
        }

        [Fact]
        public void ArcGISCommands_StopAtTheLicenceCheck()
        {
            // Both ArcGIS entries stop at the licence check, so only the message text is compared.
            string error = RunGx("Ixritra.GX.ArcGIS.NewMXD;Run");
            Assert.Contains("requires a licensed installation of the ArcGIS", error);
            Assert.Contains("requires a licensed installation of the ArcGIS", RunGx("Ixritra.GX.ArcGIS.SaveMapAsMXD;Run"));
        }

        [Fact]
        public void NewMapFromLibrary_BuildsFromATemplateWithCoordinates_AndRefusesOneWithout()
        {
            // The library is the user folder of the GX session (CSYS.IGetDirectory(IXRITRA_USER)).
            string library = "";
            CSYS.IGetDirectory(Directories.IXRITRA_USER, ref library);
            // A new GUID in the name keeps this template apart from others in the shared user
            // folder.
            string name = "geogxmaps-" + Guid.NewGuid().ToString("N");
            string template = Path.Combine(library, name + ".ixritra_maptemplate");
            // {0} marks where the coordinates element goes; it is left empty for the first run.
            const string view = "<view><name>Data</name><sequencenumber>0</sequencenumber>{0}<initialplacement><minx>2</minx><miny>2</miny><maxx>25</maxx><maxy>18</maxy></initialplacement></view>";
            const string coordinates = "<coordinates><scale>10000</scale><xycoordinates><minx>0</minx><miny>0</miny><maxx>2300</maxx><maxy>1600</maxy></xycoordinates></coordinates>";
            try
            {
                File.WriteAllText(template, "<maptemplate><media>A4</media><orientation>landscape</orientation><units>cm</units><views>" + string.Format(view, "") + "</views></maptemplate>");
                // A view without coordinates is refused, and the error names the view, Data.
                Assert.Contains("View \"Data\" needs defined coordinates", RunGx("Ixritra.GX.MapTemplate.MapTemplate;NewMapFromLibrary", "MAPTEMPLATE_NEWMAPFROMLIB.TEMPLATE=" + name, "MAPTEMPLATE_NEWMAPFROMLIB.MAPFILE=sheet.map"));

                File.WriteAllText(template, "<maptemplate><media>A4</media><orientation>landscape</orientation><units>cm</units><views>" + string.Format(view, coordinates) + "</views></maptemplate>");
                // With the coordinates filled in, the same settings make sheet.map with no errors.
                Assert.Equal("", RunGx("Ixritra.GX.MapTemplate.MapTemplate;NewMapFromLibrary", "MAPTEMPLATE_NEWMAPFROMLIB.TEMPLATE=" + name, "MAPTEMPLATE_NEWMAPFROMLIB.MAPFILE=sheet.map"));

                // the stored "none" takes the view's coordinates away
                Assert.Contains("View \"Data\" needs defined coordinates", RunGx("Ixritra.GX.MapTemplate.MapTemplate;NewMapFromLibrary", "MAPTEMPLATE_NEWMAPFROMLIB.TEMPLATE=" + name, "MAPTEMPLATE_NEWMAPFROMLIB.MAPFILE=sheet.map", "MAPTEMPLATE_NEWMAPFROMLIB.VIEWPARAM_Data\\coordinates=none"));
            }
            finally
            {
                // The delete is in finally, so a failed assertion does not leave the template in
                // the user library.
                File.Delete(template);
            }
        }

        [Fact]
        public void TemplateQuery_NamesTheDataGroupsOfEachView()
        {
            // The Data view has the data groups mag and grav, and the Base view has none.
            File.WriteAllText("groups.ixritra_maptemplate", "<maptemplate><views><view><name>Data</name><datagroups><datagroup><name>mag</name></datagroup>" +
                "<datagroup><name>grav</name></datagroup></datagroups></view><view><name>Base</name></view></views></maptemplate>");
            var root = new maptemplate.maptemplateType(new maptemplate.maptemplateDoc().Load("groups.ixritra_maptemplate"));
            // Names come out as view\group in document order, and a view without data groups adds
            // none.
            Assert.Equal(new[] { "Data\\mag", "Data\\grav" }, Ixritra.GX.MapTemplate.TemplateQuery.GetDataGroupNames(root));
        }

        [Fact]
        public void ACancelledTemplateFileDialog_KeepsTheStoredValue()
        {
            // the template file is not found here, and the engine's browser comes back cancelled
            Assert.Equal("<TEMPLATEDIR>missing.grd", new Ixritra.GX.MapTemplate.MapTemplateAnyFileOpenEditor().EditValue(null, null, "<TEMPLATEDIR>missing.grd"));
        }

        [Fact]
        public void LayoutViewProperties_MustRunInteractively()
        {
            // In batch mode, MapLayoutViewProperties refuses to run and says so in its error.
            Assert.Contains("GX must be run interactively", RunGx("Ixritra.GX.MapLayout.MapLayout;MapLayoutViewProperties"));
        }
    }
}
