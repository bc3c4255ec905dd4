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
    }
}
