/*
 * Tests the resource catalog library in a temp root that Dispose removes. MakeFolder writes small
 * text files, CatalogUtil builds catalogs and packed file stores from those folders,
 * ResourceUpdatesUtil zips them into a custom pack, and Catalog.Load reads them back. The tests
 * cover which files are taken, the stored details and digests, the aliasing of CatalogType kinds
 * with their file names, update catalogs that pack only new or changed files, and saving a catalog
 * over a longer file.
 */
using System;
using System.IO;
using System.Linq;
using Ionic.Zip;
using Ixritra.ResMan.Catalog;
using Xunit;

namespace Ixritra.Tests.Libraries
{
    public class CatalogTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets a root of its own.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "libs-catalog-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }

        /// <summary>
        /// File names may contain subfolders, which are created as needed. With no files given, the
        /// folder itself is not created.
        /// </summary>
        string MakeFolder(string name, params string[] files)
        {
            string folder = Path.Combine(root, name);
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "content of " + file);
            }
            return folder;
        }

        /// <summary>
        /// The custom resource pack job (CustomResourcePackBuilder): a resource catalog and a user catalog are built
        /// and zipped side by side; each catalog loads back with its files and details.
        /// </summary>
        [Fact]
        public void CustomPackHoldsResourceAndUserCatalogsThatLoadBack()
        {
            // skip.po and resource.xml must stay out of the catalog; only a.txt and sub/b.txt are
            // taken.
            string resources = MakeFolder("res", "a.txt", Path.Combine("sub", "b.txt"), "skip.po", "resource.xml");
            string user = MakeFolder("usr", "u.txt");
            string resOut = Path.Combine(root, "resOut"), userOut = Path.Combine(root, "userOut");
            string pack = Path.Combine(root, "pack", "custom.zip");
            var version = new Version(1, 2, 3);

            int added = CatalogUtil.CreateNewAndReturnNumberOfCustomFilesAdded(resources, resOut, version, "Pack", "Me", "Desc", null, null, null, CatalogType.Resource);
            added += CatalogUtil.CreateNewAndReturnNumberOfCustomFilesAdded(user, userOut, version, "Pack", "Me", "Desc", null, null, null, CatalogType.Catalog);
            ResourceUpdatesUtil.BuildCustomPack(resOut, pack, userOut);

            // Two resource files plus one user file give 3.
            Assert.Equal(3, added);
            using (var zip = ZipFile.Read(pack))
            {
                // Both catalogs and both file stores sit at the zip's top level; they are sorted
                // ordinally for a stable comparison.
                Assert.Equal(new[] { "files.ixritra_resources", "resource_catalog.xmlz", "user_catalog.xmlz", "user_files.ixritra_resources" },
                             zip.EntryFileNames.OrderBy(n => n, StringComparer.Ordinal).ToArray());
            }

            Catalog loaded = Catalog.Load(Path.Combine(resOut, "resource_catalog.xmlz"));
            Assert.Equal(CatalogType.Resource, loaded.Type);
            Assert.Equal(version, loaded.CatalogVersion);
            // A new catalog's base version equals its own version.
            Assert.Equal(version, loaded.CatalogBaseVersion);
            Assert.Equal("Pack", loaded.Name);
            Assert.Equal("Me", loaded.Author);
            Assert.Equal("Desc", loaded.UpdateDescription);
            Assert.Equal(new[] { "a.txt", Path.Combine("sub", "b.txt") }, loaded.Files.Keys.OrderBy(k => k, StringComparer.Ordinal).ToArray());
            // Each file maps to the SHA1 digest of its source, and DownloadSize equals the length
            // of the packed store.
            Assert.Equal(SHA1Digest.ComputeFileDigest(new FileInfo(Path.Combine(resources, "a.txt"))), loaded.Files["a.txt"]);
            Assert.Equal(new FileInfo(Path.Combine(resOut, "files.ixritra_resources")).Length, loaded.DownloadSize);

            Catalog userCatalog = Catalog.Load(Path.Combine(userOut, "user_catalog.xmlz"));
            // The catalog was built with CatalogType.Catalog and loads as User, because the two
            // kinds are the same value.
            Assert.Equal(CatalogType.User, userCatalog.Type);
            Assert.Equal(new[] { "u.txt" }, userCatalog.Files.Keys.ToArray());
        }

        /// <summary>
        /// The names InstallResources and CustomResourcePackBuilder use mean Ixritra.ResMan.Catalog's
        /// kinds: the same file names, and a catalog saved under a caller's name is written and read
        /// under the library's name.
        /// </summary>
        [Fact]
        public void CallerNamesOfCatalogTypeMeanTheSameKinds()
        {
            // Standard carries the resource catalog's file names, while Custom and Catalog equal
            // User and carry the user names and the "user" folder.
            Assert.Equal("resource_catalog.xmlz", CatalogType.Standard.GetAttributeOfType<CatalogName>().Value);
            Assert.Equal("files.ixritra_resources", CatalogType.Standard.GetAttributeOfType<FilesName>().Value);
            foreach (CatalogType userKind in new[] { CatalogType.Custom, CatalogType.Catalog })
            {
                Assert.Equal(CatalogType.User, userKind);
                Assert.Equal("user_catalog.xmlz", userKind.GetAttributeOfType<CatalogName>().Value);
                Assert.Equal("user_files.ixritra_resources", userKind.GetAttributeOfType<FilesName>().Value);
                Assert.Equal("user", userKind.GetAttributeOfType<ResourceFileFolder>().Value);
            }

            Directory.CreateDirectory(root);
            string file = Path.Combine(root, "c.xmlz");
            // The catalog is saved with Type set to Custom; the raw gzip-decompressed XML below
            // shows the type written as User.
            new Catalog { Type = CatalogType.Custom, CatalogVersion = new Version(1, 0), CatalogBaseVersion = new Version(1, 0) }.Save(file);
            Assert.Equal(CatalogType.User, Catalog.Load(file).Type);
            using (var stream = new Ionic.Zlib.GZipStream(File.OpenRead(file), Ionic.Zlib.CompressionMode.Decompress))
            using (var reader = new StreamReader(stream))
            {
                Assert.Contains(">User</Type>", reader.ReadToEnd());
            }
        }

        /// <summary>
        /// An update starts from an initial catalog: only new or changed files are packed into
        /// storage (the index lists them), every file is listed in the catalog, the base version
        /// is kept; an update that is not newer than the old catalog is refused.
        /// </summary>
        [Fact]
        public void UpdatePacksOnlyChangedFilesAndRefusesOlderVersions()
        {
            string v1 = MakeFolder("v1", "same.txt", "changed.txt");
            string oldOut = Path.Combine(root, "oldOut");
            // The base catalog, version 1.0.0, holds same.txt and changed.txt.
            CatalogUtil.CreateNewAndReturnNumberOfFilesAdded(v1, oldOut, new Version(1, 0, 0), "Base", null, null, null, CatalogType.Resource);

            string v2 = MakeFolder("v2", "same.txt");
            File.WriteAllText(Path.Combine(v2, "changed.txt"), "new content");
            File.WriteAllText(Path.Combine(v2, "added.txt"), "added");
            string newOut = Path.Combine(root, "newOut");
            // v2 keeps same.txt, rewrites changed.txt and adds added.txt; the call returns 3 and
            // the catalog lists all three files.
            int count = CatalogUtil.CreateUpdateAndReturnNumberOfFilesAddedOrChanged(oldOut, v2, newOut, new Version(1, 1, 0), "Upd", "d", "LIC", "en", null, null, null, null, CatalogType.Resource);

            Assert.Equal(3, count);
            Catalog update = Catalog.Load(Path.Combine(newOut, "resource_catalog.xmlz"));
            Assert.Equal(new Version(1, 0, 0), update.CatalogBaseVersion);
            Assert.Equal(new Version(1, 1, 0), update.CatalogVersion);
            Assert.Equal("LIC", update.AffectedLicenses);
            Assert.Equal(3, update.Files.Count);

            // The store is read in this order: an Int64 magic number, an Int32 serial version, and
            // an Int64 offset of the index. At that offset come an Int32 entry count, then an
            // Int64 and a length-prefixed name for each entry.
            using (var reader = new BinaryReader(File.OpenRead(Path.Combine(newOut, "files.ixritra_resources"))))
            {
                Assert.Equal(Catalog.RESOURCE_MAGIC_NO, reader.ReadInt64());
                Assert.Equal(Catalog.SERIAL_VERSION, reader.ReadInt32());
                reader.BaseStream.Seek(reader.ReadInt64(), SeekOrigin.Begin);
                int entries = reader.ReadInt32();
                var names = Enumerable.Range(0, entries).Select(i => { reader.ReadInt64(); return reader.ReadString(); }).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "added.txt", "changed.txt" }, names);
            }

            // A second update from the same base at 1.0.0 is not newer, so it is refused with an
            // ApplicationException.
            var ex = Assert.Throws<ApplicationException>(() =>
                CatalogUtil.CreateUpdateAndReturnNumberOfFilesAddedOrChanged(oldOut, v2, Path.Combine(root, "again"), new Version(1, 0, 0), "Upd", "d", null, null, null, null, null, null, CatalogType.Resource));
            Assert.Contains("newer or equal", ex.Message);
        }

        /// <summary>
        /// A catalog saved over a longer one leaves nothing of the old file behind.
        /// </summary>
        [Fact]
        public void CatalogSavedOverALongerOneIsWrittenAnew()
        {
            SHA1Digest digest = SHA1Digest.ComputeFileDigest(new FileInfo(Path.Combine(MakeFolder("f", "a.txt"), "a.txt")));
            string file = Path.Combine(root, "resource_catalog.xmlz");
            var big = new Catalog { Name = "Big" };
            // 200 entries make the first file much longer than the second save, so any leftover
            // tail would show.
            for (int i = 0; i < 200; i++)
                big.Files.Add("file" + i + ".txt", digest);
            big.Save(file);

            var small = new Catalog { Name = "Small" };
            small.Save(file);
            string fresh = Path.Combine(root, "fresh.xmlz");
            small.Save(fresh);

            // Byte equality with a fresh save of the same catalog shows that nothing of the longer
            // file remains.
            Assert.Equal(File.ReadAllBytes(fresh), File.ReadAllBytes(file));
            Assert.Equal("Small", Catalog.Load(file).Name);
        }
    }
}
