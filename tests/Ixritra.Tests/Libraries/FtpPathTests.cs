using System;
using System.IO;
using System.Linq;
using System.Net;
using FTPUtil;
using FtpServer.Host;
using Xunit;

namespace Ixritra.Tests.Libraries
{
    public class FtpPathTests
    {
        /// <summary>
        /// The split the metadata editor uses before it connects: the address with all but the
        /// last folder, and the last folder, whatever the slashes.
        /// </summary>
        [Fact]
        public void FtpAndLastDirectorySplitsAFullFolder()
        {
            string host = null, last = null;
            FTP.GetFTPAndLastDirectory(@"FTP://server.local\queue\in\batch7\", ref host, ref last);
            Assert.Equal("FTP://server.local/queue/in", host);
            Assert.Equal("batch7", last);

            FTP.GetFTPAndLastDirectory("ftp://server.local/top", ref host, ref last);
            Assert.Equal("ftp://server.local", host);
            Assert.Equal("top", last);

            string dirs = null;
            FTP.GetFTPAddressAndDirectories("ftp://server.local/a/b/", ref host, ref dirs);
            Assert.Equal("ftp://server.local", host);
            Assert.Equal("/a/b", dirs);
        }

        [Fact]
        public void ServerAndDirectoryOnlyAndNonFtpPaths()
        {
            Assert.Equal("ftp://server.local", FTP.GetServerOnly("ftp://server.local/a/b"));
            Assert.Equal("ftp://server.local", FTP.GetServerOnly("ftp://server.local"));
            Assert.Equal("a/b", FTP.GetDirectoryOnly("ftp://server.local/a/b"));
            Assert.Equal("", FTP.GetDirectoryOnly("ftp://server.local"));

            Assert.True(FTP.PathIsFTP(@"ftp:\\server.local\a"));
            Assert.False(FTP.PathIsFTP(@"C:\data\ftp"));
            Assert.False(FTP.PathIsFTP(null));
            Assert.Equal("", FTP.GetServerOnly(@"C:\data"));

            string host = "unchanged", last = "unchanged";
            FTP.GetFTPAndLastDirectory("/local/folder", ref host, ref last);
            Assert.Equal("unchanged", host);
            Assert.Equal("unchanged", last);
        }

        /// <summary>
        /// The FTP server stand-in answers LIST with Unix-style lines: a folder's items keep their
        /// names (spaces too) and subfolders are folders.
        /// </summary>
        [Fact]
        public void DirectoryItemsOfAUnixStyleListing()
        {
            string strRoot = Path.Combine(Path.GetTempPath(), "ftptest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(strRoot, "sub"));
            File.WriteAllText(Path.Combine(strRoot, "my file.txt"), "x");
            var oCallback = ServicePointManager.ServerCertificateValidationCallback;
            try
            {
                using (var oServer = new FtpServerHost(strRoot, "user", "pass", 0))
                {
                    ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => c.GetCertHashString() == oServer.Certificate.Thumbprint;
                    var items = new FTP(oServer.Url, "user", "pass").GetDirectoryInformationCurrentLevel(oServer.Url);
                    Assert.Equal(new[] { "my file.txt:False", "sub:True" }, items.Select(i => i.Name + ":" + i.IsDirectory).OrderBy(n => n).ToArray());
                }
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = oCallback;
                Directory.Delete(strRoot, true);
            }
        }
    }
}
