using Ixritra.Desk;
using Xunit;
using Assert = Xunit.Assert;

namespace Ixritra.Tests.Core
{
    [Collection("Core facades")]
    public class DeskJobsTests
    {
        [Fact]
        public void ProjectWrapsTheDesktopProjectSettings()
        {
            using (var gp = new Ixritra.Engine.Core.SWIG.IOBJ_GP(new System.IntPtr(1), false))
            using (IProject project = Project.Create(gp))
            {
                Assert.NotNull(project.Settings);
            }
        }

        [Fact]
        public void HelpShowsATopicThroughTheEngine()
        {
            Help.Show("IXRITRA_GX_METADATA_EDIT");
        }

        [Fact]
        public void HelpOpensWebAddressesOutsideTheHelpViewer()
        {
            string started = null, topic = null;
            var help = new HelpMethodsImplementation
            {
                StartProcess = s => started = s,
                ShowHelpTopic = s => topic = s
            };
            Ixritra.DeskMocking.Mocking.SetInterface(help);
            try
            {
                Help.Show("https://localhost/help");
                Help.Show("GRID_MATH");
            }
            finally
            {
                Ixritra.DeskMocking.Mocking.SetInterface(new HelpMethodsImplementation());
            }
            Assert.Equal("https://localhost/help", started);
            Assert.Equal("GRID_MATH", topic);
        }
    }
}
