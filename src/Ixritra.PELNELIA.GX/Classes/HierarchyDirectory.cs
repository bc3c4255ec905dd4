using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Ixritra.DAP.API.DataContracts;

namespace Ixritra.PELNELIA.GX.Classes
{
    /// <summary>
    /// This class provides an mechanism to convert from a list of directories into a directory structure
    /// that is more easily used by navigation code.
    /// </summary>
    public class HierarchyDirectory
    {
        public HierarchyDirectory(string name)
        {
            Name = name;
            Children = new List<HierarchyDirectory>();
        }

        public string Name { get; set; }
        public List<HierarchyDirectory> Children { get; set; }

        public void AddChild(HierarchyDirectory child)
        {
            Children.Add(child);
        }
    }

    /// <summary>
    /// Contains methods to convert server directory structures into more workable structures
    /// </summary>
    public static class HierarchyDirectoryHelpers
    {
        /// <summary>
        /// Converts a directory structure into a hierarchical structure
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static List<HierarchyDirectory> ToHierarchyList(this Ixritra.DAP.API.DataContracts.Directory directory)
        {
            // The root is wrapped in a one-item list, so the result holds a single entry, the root
            // itself, and a path given to FindDirectory must start with the root's name.
            return GenerateOneLevel(new List<Ixritra.DAP.API.DataContracts.Directory>() { directory });
        }

        private static System.Globalization.CultureInfo GetCultureInfoForDirectorySorting(
                List<Ixritra.DAP.API.DataContracts.Directory> directory)
        {
            // Ranges are tested in this order and the first hit wins, so a level holding both
            // accented Latin and Cyrillic names sorts as nb-NO. Only the names at this one level
            // are checked, so each level may sort with a different culture. Every Name must be
            // non-null.
            if (directory.Any(e => e.Name.Any(c => c >= 0x00C0 && c <= 0x00F6)))         //norwegian characters
                return new System.Globalization.CultureInfo("nb-NO");
            if (directory.Any(e => e.Name.Any(c => c >= 0x0400 && c <= 0x04ff)))         //Cyrillic characters
                return new System.Globalization.CultureInfo("ru-RU");
            if (directory.Any(e => e.Name.Any(c => c >= 0x4e00 && c <= 0x9fcc)))         //Chinese characters (CJK)
                return new System.Globalization.CultureInfo("zh-CN");

            return new System.Globalization.CultureInfo("en-Us");
        }

        private static List<HierarchyDirectory> GenerateOneLevel(List<Ixritra.DAP.API.DataContracts.Directory> directory)
        {
            List<HierarchyDirectory> list = new List<HierarchyDirectory>();
            // A null child list yields an empty list, so Children in the generated tree is never
            // null.
            if (directory == null)
                return list;
            System.Globalization.CultureInfo cultureInfo = GetCultureInfoForDirectorySorting(directory);
            // The comparison is case-sensitive. OrderBy is stable, so names that compare equal
            // keep their input order.
            var sortedItems = directory.OrderBy(f => f.Name, StringComparer.Create(cultureInfo, false));        
            foreach (var dir in sortedItems)
            {
                HierarchyDirectory hierarchyDirectory = new HierarchyDirectory(dir.Name);

                //Now recurse into children
                hierarchyDirectory.Children = GenerateOneLevel(dir.Children);

                list.Add(hierarchyDirectory);
            }

            return list;
        }

        /// <summary>
        /// Takes a list of directories, and a hierarchical path, and returns you the last directory in the heirarchical path
        /// </summary>
        /// <param name="list">List of directories</param>
        /// <param name="directoryPath">A string of the form "Folder1/Folder2/Folder3/..."</param>
        /// <returns></returns>
        public static HierarchyDirectory FindDirectory(this List<HierarchyDirectory> list, string directoryPath)
        {
            char[] delimiter = new char[] { '/' };
            // Segments are matched case-sensitively by ordinal equality. For example, "Root/Sub/"
            // returns Sub.
            string[] split = directoryPath.Split(delimiter);
            HierarchyDirectory directory = null;
            foreach (string dir in split)
            {
                if (directory == null)
                {
                    // The first segment is matched even when it is empty, so a leading '/' only
                    // matches a top-level entry with an empty name.
                    var tmpDirectory = list.FirstOrDefault(x => x.Name == dir);
                    if (tmpDirectory == null)
                    {
                        directory = null;
                        break;
                    }

                    directory = tmpDirectory;
                }
                else
                {
                    // Later empty segments are skipped, so "A//B/" resolves the same as "A/B".
                    if (!string.IsNullOrEmpty(dir))
                    {
                        // Children has a public setter and may be null here.
                        if (directory.Children == null)
                        {
                            directory = null;
                            break;             
                        }
                        directory = directory.Children.FirstOrDefault(x => x.Name == dir);
                        if (directory == null)
                            break;
                    }
                }
            }

            return directory;
        }

    }
}
