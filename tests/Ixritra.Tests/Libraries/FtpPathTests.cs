using FTPUtil;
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
            // Backslashes become forward slashes and the trailing slash is dropped. The scheme
            // keeps its case.
            FTP.GetFTPAndLastDirectory(@"FTP://server.local\queue\in\batch7\", ref host, ref last);
            Assert.Equal("FTP://server.local/queue/in", host);
            Assert.Equal("batch7", last);

            FTP.GetFTPAndLastDirectory("ftp://server.local/top", ref host, ref last);
            Assert.Equal("ftp://server.local", host);
            Assert.Equal("top", last);

            // The directories part keeps its leading slash, unlike GetDirectoryOnly below.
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
            // GetDirectoryOnly drops the leading slash and gives "" when the address has no
            // folder.
            Assert.Equal("a/b", FTP.GetDirectoryOnly("ftp://server.local/a/b"));
            Assert.Equal("", FTP.GetDirectoryOnly("ftp://server.local"));

            // Backslashes after the scheme still count as FTP, and null is not FTP.
            Assert.True(FTP.PathIsFTP(@"ftp:\\server.local\a"));
            Assert.False(FTP.PathIsFTP(@"C:\data\ftp"));
            Assert.False(FTP.PathIsFTP(null));
            Assert.Equal("", FTP.GetServerOnly(@"C:\data"));

            string host = "unchanged", last = "unchanged";
            // A path that is not FTP leaves both ref arguments untouched.
            FTP.GetFTPAndLastDirectory("/local/folder", ref host, ref last);
            Assert.Equal("unchanged", host);
            Assert.Equal("unchanged", last);
        }
    }
}
