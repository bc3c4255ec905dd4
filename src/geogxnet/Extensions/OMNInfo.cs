/*
 * Reads an OMN menu file from the core OMN directory and records its title, its top-level menu
 * names and the files it pulls in through LOADMENU lines, parsing each such file with a new
 * instance and merging its menus. After parsing, the constructor looks up the lowercased file name
 * in the extension map to set the owning extension. Load state is a Loaded flag plus a list of
 * excluded top-level menus. SetTopLevelMenuLoaded edits both, while FindExclusion and
 * IsTopLevelMenuLoaded read them, comparing names with hotkey ampersands removed by RemoveHotkeys.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixritra.GX.Extensions
{
    /// <summary>
    /// Represents all about an OMN Extension.
    /// </summary>
    internal class OMNInfo
    {
        public OMNInfo(string omnName, string coreOMNDir, string coreBARDir,
            Dictionary<string, Dictionary<string, List<string>>> exts)
        {
            this.coreOMNDir = coreOMNDir;
            this.coreBARDir = coreBARDir;

            // Name is lowercased for matching against the extension map, while the file itself is
            // opened with omnName as given.
            Name = omnName.ToLower();
            extensions = exts;
            // Parse clears this on the first MENU or LOADMENU line, so a missing file leaves it
            // true and the menu lists empty.
            IsEmpty = true;
            Parse(omnName);

            // The title comes from the first comment line; without one, the file name as passed,
            // not lowercased, is used.
            if (string.IsNullOrEmpty(Title))
            {
                Title = omnName;
            }

            SetExtension();
        }

        /// <summary>
        /// Name of the omn file.
        /// </summary>
        public string Name
        {
            get; private set;
        }

        /// <summary>
        /// Title of the omn.
        /// </summary>
        public string Title
        {
            get; private set;
        }

        /// <summary>
        /// Name of the extension this omn belongs to.
        /// </summary>
        public string Extension
        {
            get; private set;
        }

        /// <summary>
        /// True until a MENU or LOADMENU line is read, even if no top-level menu was kept from it.
        /// </summary>
        public bool IsEmpty
        {
            get; private set;
        }

        /// <summary>
        /// List of the top level menus in this omn.
        /// </summary>
        public List<string> TopLevelMenus
        {
            // Returns the internal list itself, so a caller's changes alter what the load methods
            // see.
            get
            {
                return topLevelMenus;
            }
        }

        /// <summary>
        /// List of Nested LoadMenu Files in this OMN.
        /// Only names, without directory.
        /// </summary>
        public List<string> NestedLoadMenuFiles
        {
            get
            {
                return nestedLoadMenuFiles;
            }
        }

        /// <summary>
        /// Is there at least one menu loaded from this OMN.
        /// </summary>
        public bool Loaded
        {
            get; set;
        }

        /// <summary>
        /// Holds top-level menu names as written in the file, hotkey markers included, that are not
        /// loaded while Loaded is true.
        /// </summary>
        public List<string> Exclusions
        {
            get
            {
                return exclusions;
            }
            set
            {
                exclusions = value;
            }
        }

        /// <summary>
        /// Check if a specific top-level menu is loaded from this omn.
        /// </summary>
        /// <param name="topLevelMenuName"></param>
        /// <returns></returns>
        public bool IsTopLevelMenuLoaded(string topLevelMenuName)
        {
            // A menu counts as loaded only when the file is loaded and the name, compared without
            // hotkey markers, is not excluded.
            return Loaded && FindExclusion(topLevelMenuName) < 0;
        }

        public static string RemoveHotkeys(string menuName)
        {
            // Each ampersand is dropped and the character after it kept, so "&File" becomes "File"
            // and "R&&D" becomes "R&D".
            return ampRegex.Replace(menuName, "$1");
        }

        /// <summary>
        /// Load/unload a specific top-level menu.
        /// </summary>
        /// <param name="topLevelMenuName"></param>
        /// <param name="load"></param>
        public void SetTopLevelMenuLoaded(string topLevelMenuName, bool load)
        {
            string removedHotKeysName;
            if (load)
            {
                // Loading a menu of an unloaded file marks the file loaded and excludes every
                // other top-level menu. Example: with menus "&Data" and "&Grid", loading "Data"
                // gives Loaded true and exclusions ["&Grid"].
                if (!Loaded)
                {
                    Loaded = true;
                    exclusions.Clear();
                    foreach (string item in topLevelMenus)
                    {
                        removedHotKeysName = RemoveHotkeys(item);
                        // LoadUnload passes topLevelMenuName with its hotkey markers already
                        // removed; stripping it again would turn "R&D" (from "R&&D") into "RD".
                        if (removedHotKeysName != topLevelMenuName)
                        {
                            exclusions.Add(item);
                        }
                    }
                }
                else
                {
                    // With the file already loaded, only the first exclusion that matches after
                    // stripping is removed.
                    removedHotKeysName = RemoveHotkeys(topLevelMenuName);
                    for (int i = 0; i < exclusions.Count; i++)
                    {
                        if (removedHotKeysName == RemoveHotkeys(exclusions[i]))
                        {
                            exclusions.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            else
            {
                // Unloading when the file is not loaded does nothing.
                if (Loaded)
                {
                    // Adds at most one exclusion per call, and none when that menu is already
                    // excluded, so the count check in UnloadIfEverythingIsExcluded stays accurate.
                    foreach (string item in topLevelMenus)
                    {
                        string removedMenuItemName = RemoveHotkeys(item);
                        if (removedMenuItemName == topLevelMenuName)
                        {
                            if (FindExclusion(item) < 0)
                            {
                                exclusions.Add(item);
                            }
                            break;
                        }
                    }

                    // Continuing the example, unloading "Data" makes the exclusions ["&Grid",
                    // "&Data"], two of two, so the file unloads.
                    UnloadIfEverythingIsExcluded();
                }
            }
        }

        public void UnloadIfEverythingIsExcluded()
        {
            // Relies on exclusions holding no duplicates; with no top-level menus, an empty
            // exclusion list also matches and clears Loaded.
            if (exclusions.Count == topLevelMenus.Count)
            {
                exclusions.Clear();
                Loaded = false;
            }
        }

        private void Parse(string omnName)
        {
            string path = Path.Combine(coreOMNDir, omnName);
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    Parse(sr);
                }
            }
        }

        private void Parse(StreamReader streamReader)
        {
            // Each line is checked for a title comment and, separately, for a MENU or LOADMENU
            // entry.
            for (string line = streamReader.ReadLine(); line != null; line = streamReader.ReadLine())
            {
                Match commentmatch = commentRegex.Match(line);
                Match menuMatch = menuRegex.Match(line);
                Match loadMenuMatch = loadMenuRegex.Match(line);

                if (commentmatch.Success)
                {
                    ParseComment(commentmatch);
                }

                if (menuMatch.Success)
                {
                    ParseMenu(menuMatch);
                    // Set even when ParseMenu keeps no name, such as for a submenu path.
                    IsEmpty = false;
                }
                else if (loadMenuMatch.Success)
                {
                    ParseLoadMenu(loadMenuMatch);
                    IsEmpty = false;
                }
            }
        }

        private void ParseComment(Match commentMatch)
        {
            // Only the first matching comment line sets the title; its text must begin with a
            // letter or digit after the slash.
            if (string.IsNullOrEmpty(Title))
            {
                Title = commentMatch.Groups[1].Value.Trim();
            }
        }

        private void ParseLoadMenu(Match loadMenuMatch)
        {
            string nestedLoadMenu = Path.Combine(coreOMNDir, loadMenuMatch.Groups[1].Value);
            // The nested file is parsed by a full new instance, so its own LOADMENU lines are
            // followed too and its menu list already includes theirs.
            var otherOmn = new OMNInfo(loadMenuMatch.Groups[1].Value, coreOMNDir, coreBARDir, 
                extensions);
            // Nested menus are filtered like local ones, dropping names already present here,
            // &File, &Help and names starting with @.
            var validMenus = otherOmn.TopLevelMenus
                .Where(menuName => IsValidNewToplevelMenu(topLevelMenus, menuName));
            topLevelMenus.AddRange(validMenus);
            // Only this file's direct LOADMENU targets are recorded, lowercased and without
            // directory; deeper files are not added here.
            nestedLoadMenuFiles.Add(Path.GetFileName(nestedLoadMenu).ToLower());
        }

        private void ParseMenu(Match menuMatch)
        {
            string value = menuMatch.Groups[1].Value;
            string[] splits = value.Split('/');
            // A name with a slash is a submenu path: "&Data/Import" splits into two parts and is
            // skipped, while "&Data" is a top-level candidate.
            if (splits.Length == 1)
            {
                if (IsValidNewToplevelMenu(topLevelMenus, value))
                {
                    topLevelMenus.Add(value);
                }
            }
        }

        protected static string _n(string stringToBeTranslated)
        {
            // Returns its argument unchanged, so every wrapped pattern and name is used literally.
            return stringToBeTranslated;
        }

        private static Regex ampRegex = new Regex(_n("&(.)"));
        private static Regex commentRegex = new Regex(_n(@"^/\s*([a-z0-9A-Z]+.*)"));
        /// <summary>
        /// Matches a line starting with MENU, whitespace and a quoted name, capturing the text
        /// inside the quotes; matching is case-sensitive.
        /// </summary>
        private static Regex menuRegex = new Regex(_n(@"^MENU\s+""([^""]+)"""));
        private static Regex loadMenuRegex = new Regex(_n(@"^LOADMENU\s+""([^""]+)"""));

        private static bool IsValidNewToplevelMenu(List<string> topLevelMenus, string menuName)
        {
            // Comparisons are exact, so "&File" is rejected but "File" without its marker is not.
            return menuName != _n("&File") && menuName != _n("&Help") && !menuName.StartsWith("@")
                && topLevelMenus.IndexOf(menuName) == -1;
        }

        public int FindExclusion(string name)
        {
            // Returns the index of the first exclusion equal to name once both drop their hotkey
            // markers, or -1.
            for (int i = 0; i < Exclusions.Count; i++)
            {
                string actual = RemoveHotkeys(Exclusions[i]);
                string expected = RemoveHotkeys(name);
                if (actual == expected)
                {
                    return i;
                }
            }

            return -1;
        }

        private void SetExtension()
        {
            string extensionPath = string.Empty;
            // Inner keys are extension names whose lists hold omn names compared exactly with the
            // lowercased Name. The break leaves only the innermost loop, so a later match replaces
            // an earlier one, and no match leaves an empty string.
            foreach (var kv in extensions)
            {
                foreach (var kv2 in kv.Value)
                {
                    string ext = kv2.Key;
                    List<string> omns = kv2.Value;

                    foreach (string omn in omns)
                    {
                        if (omn == Name)
                        {
                            extensionPath = ext;
                            break;
                        }
                    }
                }
            }

            Extension = extensionPath;
        }

        /// <summary>
        /// Outer keys are not read here; the map is passed unchanged to nested instances.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> extensions;
        private List<string> topLevelMenus = new List<string>();
        private List<string> nestedLoadMenuFiles = new List<string>();
        private List<string> exclusions = new List<string>();
        private string coreOMNDir;
        private string coreBARDir;
    }
}
