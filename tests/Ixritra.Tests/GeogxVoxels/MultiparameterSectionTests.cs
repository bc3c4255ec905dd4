using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Tests.Shared;
using Xunit;

namespace Ixritra.Tests.GeogxVoxels
{
    /// <summary>
    /// The multiparameter section GX (geogxnet's CrookedSections) as the desktop host runs it, in batch mode,
    /// on a current database in the GX API stand-in's plain form: two lines, a depth array and two
    /// data arrays of three columns.
    /// </summary>
    public class MultiparameterSectionTests : GxSessionTest
    {
        public MultiparameterSectionTests() : base("MpsTests")
        {
        }

        [Fact]
        public void Each_line_gets_a_map_of_its_channels_gridded_section_views_stacked()
        {
            string db = Path.Combine(m_Dir, "sec.gdb");
            File.WriteAllLines(db, new[]
            {
                "LINE L1", "X Y depth[3] res[3] cond[3]",
                "0 0 0 5 10 1 2 3 10 20 30", "10 0 0 5 10 4 5 6 40 50 60", "20 0 0 5 10 7 8 9 70 80 90",
                "LINE L2", "X Y depth[3] res[3] cond[3]",
                "0 100 0 5 10 11 12 13 110 120 130", "10 100 0 5 10 14 15 16 140 150 160", "20 100 0 5 10 17 18 19 170 180 190",
            });
            Ixritra.Desktop.GXNet.CEDB.Load(db);
            try
            {
                CSYS.SetInteractive(0);
                Assert.False(RunCommand(Tool("geogxnet.dll") + "(Ixritra.GX.CrookedSections.MultiparameterSection;Run)",
                    "SECTION.SELECTED_CHANNELS=res;cond;", "SECTION.LINES=All lines", "SECTION.DISPLAY_METHOD=direct gridding",
                    "SECTION.SURROUNDS=None", "SECTION.SCALE=1000", "CDI.DEPTH_ARRAY_CHAN=depth"), Errors());
            }
            finally
            {
                Ixritra.Desktop.GXNet.CEDB.UnLoad(db);
            }

            // 20 m by 15 m at 1:1000, the second view 2 cm above the first
            Assert.Equal(new[] { "VIEW res 0 0 20 15", "GRID res L1_res_DG.grd(GRD)", "VIEW cond 0 35 20 15", "GRID cond L1_cond_DG.grd(GRD)" },
                File.ReadAllLines("L1.map"));
            Assert.Equal(new[] { "VIEW res 0 0 20 15", "GRID res L2_res_DG.grd(GRD)", "VIEW cond 0 35 20 15", "GRID cond L2_cond_DG.grd(GRD)" },
                File.ReadAllLines("L2.map"));
            // a node a station (10 m) and a depth (5 m), the deepest row first
            Assert.Equal(new[] { "3 3 0 -10 10 5", "3 6 9", "2 5 8", "1 4 7" }, File.ReadAllLines("L1_res_DG.grd"));
            Assert.Equal("110 140 170", File.ReadAllLines("L2_cond_DG.grd")[3]);

            // the displayed line, named by SECTION.LINE in a batch run: only its map is made
            File.Delete("L1.map");
            File.Delete("L2.map");
            Ixritra.Desktop.GXNet.CEDB.Load(db);
            try
            {
                Assert.False(RunCommand(Tool("geogxnet.dll") + "(Ixritra.GX.CrookedSections.MultiparameterSection;Run)",
                    "SECTION.SELECTED_CHANNELS=res;", "SECTION.LINES=Displayed line", "SECTION.LINE=L2", "SECTION.DISPLAY_METHOD=direct gridding",
                    "SECTION.SURROUNDS=None", "SECTION.SCALE=1000", "CDI.DEPTH_ARRAY_CHAN=depth"), Errors());
            }
            finally
            {
                Ixritra.Desktop.GXNet.CEDB.UnLoad(db);
            }
            Assert.False(File.Exists("L1.map"));
            Assert.Equal(new[] { "VIEW res 0 0 20 15", "GRID res L2_res_DG.grd(GRD)" }, File.ReadAllLines("L2.map"));
        }
    }
}
