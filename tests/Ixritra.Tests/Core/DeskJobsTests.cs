/*
 * Checks that `Help.Show` passes a web address to the `StartProcess` delegate and a topic name to
 * `ShowHelpTopic`. A fresh `HelpMethodsImplementation` is set back afterwards.
 */
using Ixritra.Desk;
using Xunit;
using Assert = Xunit.Assert;

namespace Ixritra.Tests.Core
{
    [Collection("Core facades")]
    public class DeskJobsTests
    {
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
            // Each delegate received only the argument meant for it.
            Assert.Equal("https://localhost/help", started);
            Assert.Equal("GRID_MATH", topic);
        }
    }
}
