// Utils: the helpers the voxel, import and drill-hole GXs of geogxnet share:
// showing and unloading voxels, adding files to
// the project, map locking around a voxel rewrite, and the performance log of the voxel tools.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.VoxUtils
{
    public static partial class Utils
    {
        private static readonly List<CEMAP> lockedMaps = new List<CEMAP>();
        private static int lockDepth;

        /// <summary>Shows a voxel the GX wrote: it joins the project as a displayed voxel document.</summary>
        public static void DisplayNewVoxel(string voxel)
        {
            if (string.IsNullOrEmpty(voxel)) return;
            CPROJ.iAddDocument(voxel, "Voxel", 1);
        }

        /// <summary>Unloads a voxel before it is overwritten.</summary>
        public static void UnLoadVoxel(string voxel)
        {
            if (string.IsNullOrEmpty(voxel)) return;
            if (CEDOC.iLoaded(voxel, 0) != 0)
                CEDOC.UnLoad(voxel, 0);
        }

        /// <summary>Locks the current map while voxels are unloaded and rewritten (pairs with UnLockLoadedMaps).</summary>
        public static void LockLoadedMaps()
        {
            lock (lockedMaps)
            {
                if (lockDepth++ > 0) return;
                if (CEMAP.iHaveCurrent() != 0)
                {
                    CEMAP map = CEMAP.Current();
                    map.Lock();
                    lockedMaps.Add(map);
                }
            }
        }

        public static void UnLockLoadedMaps()
        {
            lock (lockedMaps)
            {
                if (lockDepth == 0 || --lockDepth > 0) return;
                foreach (CEMAP map in lockedMaps)
                    map.UnLock();
                lockedMaps.Clear();
            }
        }

        /// <summary>Adds files to the project as documents of the given type (displayed in tabs when asked).</summary>
        public static void AddFilesToProject(IEnumerable<string> files, string type, bool openInTabs)
        {
            foreach (string file in files)
                CPROJ.iAddDocument(file, type, openInTabs ? 1 : 0);
        }

        /// <summary>
        /// Sizes of a voxel file for the performance log: the cell counts in x, y and z, then the
        /// element size in bytes, the cells in all, the file size in kilobytes and the element bytes
        /// again (the tools name the last four differently; all are read as sizes).
        /// </summary>
        public static void GetVoxelSizeInfo(string voxel, out long nx, out long ny, out long nz,
            out long elementBytes, out long cells, out long fileKB, out long elementBytesAgain)
        {
            int x = 0, y = 0, z = 0, type = 0, dummy = 0;
            nx = ny = nz = 0;
            if (File.Exists(voxel))
            {
                CVOX vox = CVOX.Create(voxel);
                vox.GetInfo(ref type, ref dummy, ref x, ref y, ref z);
                nx = x; ny = y; nz = z;
            }
            elementBytes = elementBytesAgain = type == 0 ? 4 : type;
            cells = nx * ny * nz;
            fileKB = File.Exists(voxel) ? new FileInfo(voxel).Length / 1024 : 0;
        }

        /// <summary>Kilobytes of the largest column of 64-cell cubes along x, y or z.</summary>
        public static long MaxColumnOfCubesKilobytesInXYZ(long nx, long ny, long nz, long elementBytes)
        {
            long cube = 64L * 64L * 64L * elementBytes;
            long columns = Math.Max(nx, Math.Max(ny, nz)) / 64L + 1;
            return columns * cube / 1024L;
        }

        /// <summary>The parameters of a voxel tool's performance log entry.</summary>
        public static Dictionary<string, string> GetPerformanceParameters(Stopwatch stopwatch, bool success,
            long type, long nx, long ny, long nz, long memory, long peak)
        {
            return new Dictionary<string, string>
            {
                { "Success", success.ToString() },
                { "ElapsedMilliseconds", (stopwatch == null ? 0 : stopwatch.ElapsedMilliseconds).ToString() },
                { "Type", type.ToString() },
                { "NX", nx.ToString() },
                { "NY", ny.ToString() },
                { "NZ", nz.ToString() },
                { "Memory", memory.ToString() },
                { "Peak", peak.ToString() },
            };
        }

        /// <summary>Writes a performance log entry of a tool to the GX session's log.</summary>
        public static void LogPerformance(string tool, long memory, Dictionary<string, string> parameters)
        {
            var line = new System.Text.StringBuilder(tool).Append(": memory ").Append(memory);
            foreach (var p in parameters)
                line.Append(", ").Append(p.Key).Append('=').Append(p.Value);
            Trace.WriteLine(line.ToString());
        }
    }
}
