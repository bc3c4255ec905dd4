using System;
using System.Collections.Generic;
using System.IO;
using Ixritra.Core;
using Ixritra.Map;
using Xunit;
using Assert = Xunit.Assert;

namespace Ixritra.Tests.Core
{
    /// <summary>
    /// The engine API's jobs through each facade's default implementation, on the native stand-in
    /// (which answers 0 for numbers and a dummy handle for objects). The facades are static, so
    /// these tests share one collection and never run side by side.
    /// </summary>
    [Collection("Core facades")]
    public class CoreJobsTests
    {
        [Fact]
        public void GridOpensAndGivesStatistics()
        {
            using (IGrid grid = Grid.OpenReadOnly("elevation.grd"))
            using (IStatistics stats = grid.GetStatistics())
            {
                Assert.Equal(0, stats.NonDummyCount);
                // the engine hands the unit name as a string that the caller frees
                Assert.Equal("", grid.GetCoordinateSystemUnits());
            }
        }

        [Fact]
        public void VoxelOpensAndGivesStatistics()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (IVoxel voxel = Voxel.Open(file))
                using (IStatistics stats = voxel.GetStatistics())
                {
                    Assert.Equal(0, stats.DummyCount);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CoordinateSystemsAreCreatedAndCompared()
        {
            using (ICoordinateSystem plain = CoordinateSystem.Create())
            using (ICoordinateSystem geographic = CoordinateSystem.CreateLL())
            {
                Assert.False(plain.IsSameAs(geographic));
                Assert.Equal("", geographic.AbbreviatedUnitName);
            }
        }

        [Fact]
        public void IniWritesAndReads()
        {
            using (IINI ini = INI.Create())
            {
                ini.SetString("[SURVEY]", "NAME", "Block A");
                ini.SetInt("[SURVEY]", "LINES", 12);
                // the stand-in engine keeps no values: a read succeeds and gives its empty answer
                Assert.Equal(string.Empty, ini.GetString("[SURVEY]", "NAME"));
                Assert.Equal(0, ini.GetInt("[SURVEY]", "LINES"));
            }
        }

        [Fact]
        public void SettingsReadGroupAndParameterFromTheKey()
        {
            using (var ini = Ixritra.Engine.Core.SWIG.IINI.ipCreate())
            using (ISettings settings = Ixritra.Core.Settings.Create(ini))
            {
                settings["SURVEY.NAME"] = "Block A";

                string asked = null;
                ((SettingsImplementation)settings).GetStringHandler = (group, param, buffer) =>
                {
                    asked = group + "|" + param;
                    buffer.m_strRef = "Block A";
                    return true;
                };
                Assert.Equal("Block A", settings["SURVEY.NAME.EXTRA"]);
                Assert.Equal("SURVEY|NAME", asked);
            }
        }

        [Fact]
        public void MapViewIsCreatedOnAMap()
        {
            using (IMap map = Map.Map.Create("survey.map"))
            using (IMapView view = MapView.Create(map, "Data"))
            {
                Assert.NotNull(view);
            }
        }
    }
}
