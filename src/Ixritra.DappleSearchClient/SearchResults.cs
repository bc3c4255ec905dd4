/*
 * Holds one page of a search response: the format version, the server handle for refining the
 * search, the server's total hit count and the parsed layers. The layers are exposed read-only
 * through Count and an indexer. Construction and adding layers are internal to this assembly.
 */
using System;
using System.Collections.Generic;

namespace Ixritra.DappleSearchClient
{
    public class SearchResults
    {
        public string Version { get; private set; }

        public string Handle { get; private set; }

        /// <summary>
        /// Taken from the response's totalcount, so it can exceed Count, which covers only the
        /// returned page.
        /// </summary>
        public int TotalResults { get; private set; }

        public int Count
        {
            get { return this.results.Count; }
        }

        /// <summary>
        /// Follows List indexing, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Layer this[int index]
        {
            get { return results[index]; }
        }

        readonly List<Layer> results = new List<Layer>();

        internal SearchResults(string version, string handle, int totalResults)
        {
            this.Version = version;
            this.Handle = handle;
            this.TotalResults = totalResults;
        }

        internal void AddResult(Layer result)
        {
            results.Add(result);
        }
    }
}
