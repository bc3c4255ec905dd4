using System;
using System.IO;
using System.Linq;
using System.Net;
using Ixritra.DAP.API;
using Ixritra.DAP.API.DataContracts;
using Xunit;

namespace Ixritra.Tests.Libraries
{
    public class DapExtractionDownloadTests
    {
        static DapExtractionDownloadTests()
        {
            WebRequest.DefaultWebProxy = null;
        }

        /// <summary>
        /// An extraction is fetched block by block from the server's stream service, the last
        /// block holding the remainder; a block that comes back short is asked for again.
        /// </summary>
        [Fact]
        public void ExtractionDownloadJoinsTheBlocksAndRetriesAShortOne()
        {
            // 2500 bytes in 1000-byte blocks: blocks 0 and 1 are full, and block 2 holds the last
            // 500.
            byte[] data = Enumerable.Range(0, 2500).Select(i => (byte)('a' + i % 26)).ToArray();
            bool shortAnswerGiven = false;
            using (var server = new LoopbackServer(request =>
            {
                int block = int.Parse(request.Url.Segments.Last());
                int size = Math.Min(1000, data.Length - block * 1000);
                // Only the first request for block 1 gets 10 bytes. The retry gets all 1000.
                if (block == 1 && !shortAnswerGiven)
                {
                    shortAnswerGiven = true;
                    size = 10;
                }
                return System.Text.Encoding.ASCII.GetString(data, block * 1000, size);
            }))
            {
                var destination = new MemoryStream();
                var information = new ExtractionDownloadInformation { BlockSize = 1000, NumberOfBlocks = 3, TotalSize = 2500 };

                DAPHelper.ExtractionDownload(server.BaseUrl + "dap", "K1", "EX9", information, destination);

                Assert.Equal(data, destination.ToArray());
                // Each path holds the extraction id and the block index, with the key in the
                // query. Block 1 is fetched twice: the short answer, then the retry.
                Assert.Equal(new[]
                {
                    "/dap/REST/stream/dataset/extract/block/EX9/0?key=K1",
                    "/dap/REST/stream/dataset/extract/block/EX9/1?key=K1",
                    "/dap/REST/stream/dataset/extract/block/EX9/1?key=K1",
                    "/dap/REST/stream/dataset/extract/block/EX9/2?key=K1",
                }, server.Paths);
            }
        }
    }
}
