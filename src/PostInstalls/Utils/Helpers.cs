using System;
using System.IO;
using MainUtils;

namespace PostInstalls.Utils
{
    /// <summary>
    /// Desktop shortcuts for all users (for PostInstalls' install_shortcut and
    /// remove_shortcut).
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// The all-users desktop. Mono names none: the current folder stands for it.
        /// </summary>
        public static string GetAllUsersDesktopFolderPath()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
            return string.IsNullOrEmpty(path) ? Directory.GetCurrentDirectory() : path;
        }

        /// <summary>
        /// Writes "productName.lnk" on the all-users desktop, pointing at filename in the folder of
        /// executablePath.
        /// </summary>
        public static void AddDesktopShortcut(string productName, string executablePath, string filename)
        {
            using (ShellLink shortcut = new ShellLink())
            {
                string folder = Path.GetDirectoryName(executablePath);
                shortcut.Target = Path.Combine(folder, filename);
                shortcut.WorkingDirectory = folder;
                shortcut.Description = productName;
                shortcut.DisplayMode = ShellLink.LinkDisplayMode.edmNormal;
                shortcut.Save(Path.Combine(GetAllUsersDesktopFolderPath(), productName + ".lnk"));
            }
        }
    }
}
