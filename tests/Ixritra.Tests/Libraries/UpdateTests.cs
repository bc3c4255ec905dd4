using System;
using System.Collections.Generic;
using System.IO;
using Ixritra.UpdateLibrary;
using Xunit;

namespace Ixritra.Tests.Libraries
{
    public class UpdateTests
    {
        /// <summary>
        /// An update description saved and loaded again keeps its values, the per-language
        /// dictionaries included; saving over a longer file leaves none of the old content.
        /// </summary>
        [Fact]
        public void SaveThenLoadKeepsTheUpdateAndOverwritesOlderFiles()
        {
            // GetTempFileName creates the file, so every save in this test writes over an existing
            // file.
            string file = Path.GetTempFileName();
            try
            {
                // A 5000-character name makes this file much longer than the next save, so
                // leftover bytes would spoil loading.
                new Update { ProductName = new string('x', 5000), Description = "old" }.Save(file);
                var update = new Update
                {
                    ProductName = "Suite",
                    ProductCode = "{ABC}",
                    Type = Update.UpdateType.Hotfix,
                    Version = "9.1",
                    HotfixNumber = "3",
                    LanguageSpecificDescription = new Dictionary<string, string> { { "fr", "Correctif" }, { "de", "Fehlerbehebung" } },
                };
                update.Save(file);

                Update loaded = Update.Load(file);
                Assert.Equal("Suite", loaded.ProductName);
                Assert.Equal("{ABC}", loaded.ProductCode);
                Assert.Equal(Update.UpdateType.Hotfix, loaded.Type);
                Assert.Equal("9.1", loaded.Version);
                Assert.Equal("3", loaded.HotfixNumber);
                // The second update sets no Description, so null shows that the first file's "old"
                // is gone.
                Assert.Null(loaded.Description);
                Assert.Equal("Fehlerbehebung", loaded.LanguageSpecificDescription["de"]);
                // Both language entries come back, and no more.
                Assert.Equal(2, loaded.LanguageSpecificDescription.Count);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
