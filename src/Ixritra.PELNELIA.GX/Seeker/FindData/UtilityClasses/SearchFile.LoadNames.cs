/*
 * Lists the saved searches of SearchesDirectory in both file kinds as SearchFileInfo items, sorted
 * by name with a culture-invariant, case-insensitive comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    public partial class SearchFile
    {
        /// <summary>The saved searches (.smqy, .mdqy) of the searches' folder, by name.</summary>
        public static List<SearchFileInfo> LoadNames()
        {
            var directory = new DirectoryInfo(SearchesDirectory);
            // The .smqy files come first, then the .mdqy ones. OrderBy is a stable sort, so two
            // files with names that compare equal keep that order. A missing folder makes GetFiles
            // throw instead of returning an empty list.
            return directory.GetFiles("*.smqy").Concat(directory.GetFiles("*.mdqy"))
                .Select(f => new SearchFileInfo(f))
                .OrderBy(i => i.Name, StringComparer.InvariantCultureIgnoreCase)
                .ToList();
        }
    }
}
