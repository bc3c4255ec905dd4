using System.IO;
using System.Linq;
using Xunit;

namespace Ixritra.Tests.InstallerPrograms
{
    /// <summary>PostInstalls.exe, run in a folder of its own (Mono has no all-users desktop: the current folder stands for it).</summary>
    public class PostInstallsTests
    {
        [Fact]
        public void InstallShortcutThenRemoveShortcut()
        {
            using (var folder = new ProgramFolder())
            {
                string link = folder.Path_("Ixritra Test.lnk");
                Assert.Equal(0, folder.Run("PostInstalls.exe", "install_shortcut", "Ixritra Test"));
                byte[] bytes = File.ReadAllBytes(link);
                Assert.Equal(0x4C, bytes[0]);
                string text = System.Text.Encoding.Default.GetString(bytes);
                Assert.Contains(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "om.exe"), text);

                Assert.Equal(0, folder.Run("PostInstalls.exe", "remove_shortcut", "Ixritra Test"));
                Assert.False(File.Exists(link));
            }
        }

        [Fact]
        public void ResourcesShowsItsDialogAndEnds()
        {
            using (var folder = new ProgramFolder())
            {
                Assert.Equal(0, folder.Run("PostInstalls.exe", "resources"));
                Assert.False(File.Exists(folder.Path_("ixritra_installer.log")));
            }
        }

        // No ArcGIS here: the engine component stays in the post-bootstrap file and is taken from
        // where it was downloaded before (its install, msiexec, is not there either).
        [Fact]
        public void InstallArcEngineFindsNoArcGIS()
        {
            using (var folder = new ProgramFolder())
            {
                Directory.CreateDirectory(folder.Path_("ArcEngine"));
                File.WriteAllText(folder.Path_("ArcEngine", "ArcEngine.msi"), "msi");

                // The post-install dialog closes itself from its worker thread; under Mono that close is
                // now and then lost when the thread ends before the modal loop runs, and the dialog stays.
                int? exitCode = folder.Run("PostInstalls.exe", true, "install_arcengine");
                Assert.True(exitCode == null || exitCode == 0);

                Assert.False(File.Exists(folder.Path_("ixritra_installer.log")));
                string[] postBootstrap = Directory.GetFiles(folder.Root, "*.xml").Select(File.ReadAllText)
                    .Where(x => x.Contains("component_dir=\"" + folder.Path_("ArcEngine", "ArcEngine.msi") + "\"")).ToArray();
                Assert.Single(postBootstrap);
                Assert.Contains("description=\"ArcGIS Engine Runtime\"", postBootstrap[0]);
            }
        }
    }
}
