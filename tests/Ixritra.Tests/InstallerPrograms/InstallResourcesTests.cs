/*
 * Runs InstallResources.exe through ProgramFolder with a command and its paths. The tests check
 * the exit code, the files put in the resource file folder and the catalog records under the user
 * resource folder. MakePack builds a pack whose table.csv and maps/style.xml read back as "a,b"
 * and "<x/>". One test calls ClientUtil.InstallIxritraResources directly to set the force flag.
 * Each ProgramFolder is disposed at the end of its test.
 */
using System.IO;
using Ixritra.ResMan.Catalog;
using Xunit;

namespace Ixritra.Tests.InstallerPrograms
{
    /// <summary>InstallResources.exe: INSTALLRESOURCES COMMAND BinPath ResourcePath UserResourcePath ResourceFilePath.</summary>
    public class InstallResourcesTests
    {
        [Fact]
        public void InstallThenUninstallOfAPack()
        {
            using (var folder = new ProgramFolder())
            {
                folder.MakePack(Path.Combine("resources", "core"));
                // Path_ builds paths under the folder: the packs, the per-user records and the
                // installed files.
                string resources = folder.Path_("packs", "resources"), records = folder.Path_("user", "resources"), files = folder.Path_("files");

                // The empty string is the BinPath; exit code 0 is success.
                Assert.Equal(0, folder.Run("InstallResources.exe", "INSTALL", "", resources, records, files));
                Assert.Equal("a,b", File.ReadAllText(Path.Combine(files, "table.csv")));
                Assert.Equal("<x/>", File.ReadAllText(Path.Combine(files, "maps", "style.xml")));
                // The install records the pack as resource_catalog.xmlz in a folder named after
                // the pack.
                Assert.True(File.Exists(Path.Combine(records, "core", "resource_catalog.xmlz")));

                // UNINSTALL takes the same paths and removes both the installed files and the
                // record.
                Assert.Equal(0, folder.Run("InstallResources.exe", "UNINSTALL", "", resources, records, files));
                Assert.False(File.Exists(Path.Combine(files, "table.csv")));
                Assert.False(File.Exists(Path.Combine(files, "maps", "style.xml")));
                Assert.False(File.Exists(Path.Combine(records, "core", "resource_catalog.xmlz")));
            }
        }

        // FULLINSTALL ResourcePath UserResourcePath ResourceFilePath CustomResourcePath, and INSTALL with
        // CustomResourcePath and a log file: the custom pack is installed too.
        [Fact]
        public void FullInstallAndInstallWithALogFileInstallTheCustomPack()
        {
            using (var folder = new ProgramFolder())
            {
                // A custom pack with no licences, recorded as user_catalog.xmlz rather than
                // resource_catalog.xmlz.
                folder.MakePack(Path.Combine("custom", "mine"), null, CatalogType.Custom);
                string resources = folder.Path_("packs", "resources"), records = folder.Path_("user", "resources"), files = folder.Path_("files");
                // The standard resource folder exists but holds no pack, so only the custom pack
                // gives files.
                Directory.CreateDirectory(resources);

                // FULLINSTALL takes no BinPath, so the custom pack folder comes fourth.
                Assert.Equal(0, folder.Run("InstallResources.exe", "FULLINSTALL", resources, records, files, folder.Path_("packs", "custom")));
                Assert.Equal("a,b", File.ReadAllText(Path.Combine(files, "table.csv")));
                Assert.True(File.Exists(Path.Combine(records, "mine", "user_catalog.xmlz")));

                string records2 = folder.Path_("user2", "resources");
                // The second run goes to new record and file folders, so the custom record there
                // comes from this INSTALL; the setup.log path is last.
                Assert.Equal(0, folder.Run("InstallResources.exe", "INSTALL", "", resources, records2, folder.Path_("files2"), folder.Path_("packs", "custom"), folder.Path_("setup.log")));
                Assert.True(File.Exists(Path.Combine(records2, "mine", "user_catalog.xmlz")));
            }
        }

        // The licence manager (native stand-in) refuses every licence: the files of a catalog that
        // names licences go, with the catalog; a catalog naming none stays.
        [Fact]
        public void RemoveUnlicensedStopsAtTheLicenceRefusal()
        {
            using (var folder = new ProgramFolder())
            {
                // This pack names two licences, separated by a semicolon.
                folder.MakePack(Path.Combine("resources", "licensed"), "MARBLE_A;MARBLE_B");
                string resources = folder.Path_("packs", "resources"), records = folder.Path_("user", "resources"), files = folder.Path_("files");
                Assert.Equal(0, folder.Run("InstallResources.exe", "INSTALL", "", resources, records, files));
                Assert.True(File.Exists(Path.Combine(files, "table.csv")));

                // The exit code is 0 even though every licence is refused: removing the pack is
                // the expected outcome.
                Assert.Equal(0, folder.Run("InstallResources.exe", "REMOVEUNLICENSED", "", resources, records, files));
                Assert.False(File.Exists(Path.Combine(files, "table.csv")));
                // The maps subfolder goes along with its file.
                Assert.False(Directory.Exists(Path.Combine(files, "maps")));
                // The catalog record of the licensed pack is removed too.
                Assert.False(File.Exists(Path.Combine(records, "licensed", "resource_catalog.xmlz")));
            }
        }

        [Fact]
        public void InstallFromAMissingFolderFailsWithItsMessage()
        {
            using (var folder = new ProgramFolder())
            {
                string missing = folder.Path_("nothere");
                // Exit code 1, and no user folder is created: the check of the resource folder
                // comes before anything is written.
                Assert.Equal(1, folder.Run("InstallResources.exe", "INSTALL", "", missing, folder.Path_("user"), folder.Path_("files")));
                // The message goes to InstallResources.error in the folder.
                Assert.Equal("The resource folder " + missing + " does not exist.", File.ReadAllText(folder.Path_("InstallResources.error")));
                Assert.False(Directory.Exists(folder.Path_("user")));
            }
        }

        // REPAIR and the online update install without force: a pack no newer than its record is skipped.
        [Fact]
        public void InstallWithoutForceSkipsAPackNotNewerThanItsRecord()
        {
            using (var folder = new ProgramFolder())
            {
                folder.MakePack(Path.Combine("resources", "core"));
                string resources = folder.Path_("packs", "resources"), records = folder.Path_("user"), files = folder.Path_("files");
                string error = null;
                // The arguments here are the resource, record and file paths, the error text by
                // ref, the catalog type, the force flag (false here) and a final null. With no
                // record yet, this first install copies the pack.
                Assert.True(ClientUtil.InstallIxritraResources(null, resources, records, files, null, ref error, CatalogType.Standard, false, null));
                // Deleting an installed file leaves the record as it was.
                File.Delete(Path.Combine(files, "table.csv"));

                // Without force, the pack is no newer than its record and is skipped. The deleted
                // file stays missing, though the call still returns true.
                Assert.True(ClientUtil.InstallIxritraResources(null, resources, records, files, null, ref error, CatalogType.Standard, false, null));
                Assert.False(File.Exists(Path.Combine(files, "table.csv")));

                // With force true the pack is installed again and the file comes back.
                Assert.True(ClientUtil.InstallIxritraResources(null, resources, records, files, null, ref error, CatalogType.Standard, true, null));
                Assert.True(File.Exists(Path.Combine(files, "table.csv")));
            }
        }

        // ARCHIVE ResourcePath UserResourcePath ResourceFilePath ArchivePath: a user file at the top of a resource folder without subfolders is archived into a new folder.
        [Fact]
        public void ArchiveIntoANewFolderCopiesATopLevelUserFile()
        {
            using (var folder = new ProgramFolder())
            {
                string files = folder.Path_("files"), archive = folder.Path_("archive");
                Directory.CreateDirectory(files);
                File.WriteAllText(Path.Combine(files, "note.txt"), "kept");

                // The packs and user folders named here do not exist; the archive folder and its
                // copy are created by the run.
                Assert.Equal(0, folder.Run("InstallResources.exe", "ARCHIVE", folder.Path_("packs"), folder.Path_("user"), files, archive));
                Assert.Equal("kept", File.ReadAllText(Path.Combine(archive, "note.txt")));
            }
        }

        // RECOVER ResourceFilePath ArchivePath: an archived file whose folder the resource folder no longer has is put back.
        [Fact]
        public void RecoverPutsBackAFileOfAFolderNoLongerInTheResourceFolder()
        {
            using (var folder = new ProgramFolder())
            {
                string files = folder.Path_("files"), archive = folder.Path_("archive");
                Directory.CreateDirectory(files);
                Directory.CreateDirectory(Path.Combine(archive, "mine"));
                File.WriteAllText(Path.Combine(archive, "mine", "note.txt"), "kept");

                // RECOVER takes only the file folder and the archive; the mine folder is created
                // again under files.
                Assert.Equal(0, folder.Run("InstallResources.exe", "RECOVER", files, archive));
                Assert.Equal("kept", File.ReadAllText(Path.Combine(files, "mine", "note.txt")));
            }
        }
    }
}
