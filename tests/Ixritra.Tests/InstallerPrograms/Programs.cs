using System;
using System.Diagnostics;
using System.IO;
using Ixritra.ResMan.Catalog;

namespace Ixritra.Tests.InstallerPrograms
{
    /// <summary>A temp folder of its own, removed on Dispose; runs the programs as the installer does.</summary>
    public class ProgramFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "installerprograms-" + Guid.NewGuid().ToString("N"));

        public ProgramFolder()
        {
            Directory.CreateDirectory(Root);
        }

        public string Path_(params string[] parts)
        {
            string path = Root;
            foreach (string part in parts)
                path = Path.Combine(path, part);
            return path;
        }

        /// <summary>A resource pack folder as the custom resource pack builder makes it (table.csv, maps/style.xml); a custom pack with CatalogType.Custom.</summary>
        public string MakePack(string name, string licenses = null, CatalogType type = CatalogType.Resource)
        {
            string source = Path_("source-" + name);
            Directory.CreateDirectory(Path.Combine(source, "maps"));
            File.WriteAllText(Path.Combine(source, "table.csv"), "a,b");
            File.WriteAllText(Path.Combine(source, "maps", "style.xml"), "<x/>");
            string pack = Path_("packs", name);
            CatalogUtil.CreateNewAndReturnNumberOfCustomFilesAdded(source, pack, new Version(1, 0, 0, 0), name, "Tester", "Test pack", null, null, null, type);
            if (licenses != null)
            {
                string catalogFile = Path.Combine(pack, "resource_catalog.xmlz");
                Catalog catalog = Catalog.Load(catalogFile);
                catalog.AffectedLicenses = licenses;
                File.Delete(catalogFile);
                catalog.Save(catalogFile);
            }
            return pack;
        }

        /// <summary>Runs a program of the test's bin folder under Mono, in this folder, with TMPDIR here.</summary>
        public int Run(string exe, params string[] args)
        {
            return Run(exe, false, args) ?? -1;
        }

        /// <summary>As Run; with endIfHung, a program still running after the wait is ended and null returned.</summary>
        public int? Run(string exe, bool endIfHung, params string[] args)
        {
            var start = new ProcessStartInfo("mono")
            {
                Arguments = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")),
                UseShellExecute = false,
                WorkingDirectory = Root,
            };
            start.EnvironmentVariables["TMPDIR"] = Root;
            using (Process process = Process.Start(start))
            {
                if (!process.WaitForExit(endIfHung ? 20000 : 60000))
                {
                    process.Kill();
                    if (endIfHung)
                        return null;
                    throw new TimeoutException(exe + " did not end (a message box open?)");
                }
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }
}
