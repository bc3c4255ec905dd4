/*
 * Opens a downloaded SPF dataset in one of several clients. The abstract base stores the
 * extraction settings and a filename stripped of qualifiers, and gives checks on file type; each
 * client subclass implements Display. The Oasis montaj variant can first create a new map, then
 * imports .shp and .tab files, alone or from a folder, into databases through GX tools. The ArcMap
 * variant loads shape files directly.
 */
using System.IO;
using System;
using GeoEngine.Core.GXNet;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    abstract class OpenSPF : TranslateClass, IOpenOperation
    {
        protected readonly string filename;
        protected readonly OMTypeOptions type;
        protected readonly DatasetExtractInformation extractInformation;

        public abstract void Display();

        /// <summary>
        /// filename is stripped of qualifiers in place once, so every later check and import sees
        /// the plain path.
        /// </summary>
        protected OpenSPF (DatasetExtractInformation _extractInformation, string _filename, OMTypeOptions _type)
        {
            extractInformation = _extractInformation;
            filename = _filename;
            type = _type;

            FileUtil.strStripQualifiers(ref filename);

        }

        /// <summary>
        /// Both file checks need the file to exist and to have the extension, ignoring case;
        /// IsShape only looks at the requested type.
        /// </summary>
        protected bool IsTabFile()
        {
            return File.Exists(filename) && Path.GetExtension(filename).Equals(".tab", StringComparison.InvariantCultureIgnoreCase);
        }

        protected bool IsShape()
        {
            return type == OMTypeOptions.SHP;
        }

        protected bool IsShapeFile()
        {
            return File.Exists(filename) && Path.GetExtension(filename).Equals(".shp", StringComparison.InvariantCultureIgnoreCase);
        }
    }

    [Translation("core", "GX/DappleGetData")]
    class OpenSPFInOasisMontaj : OpenSPF
    {
        public OpenSPFInOasisMontaj(DatasetExtractInformation _extractInformation, string _filename, OMTypeOptions _type)
            : base(_extractInformation, _filename, _type)
        {
        }


        /// <summary>
        /// The filename may be a single file or a folder. For a folder, each .shp and .tab file
        /// directly inside it is imported; subfolders are not searched.
        /// </summary>
        public override void Display()
        {
            string projectFolder = Configuration.BaseDirectory;
            // The map name comes from the dataset name placed in the project folder; a map is made
            // only when NewMap is set.
            string mapPath = Path.Combine (projectFolder, Path.GetFileNameWithoutExtension (filename));
            CreateMapIfNeeded(mapPath);

            if (File.Exists(filename))
            {
                if (IsShapeFile())
                {
                    DisplayShapeFile(projectFolder, filename);
                }
                else if (IsTabFile())
                {
                    DisplayTabFile(projectFolder, filename);
                }
            }
            else if (Directory.Exists(filename))
            {
                foreach (string file in Directory.EnumerateFiles(filename))
                {
                    if (Path.GetExtension(file).ToLower() == ".shp")
                    {
                        DisplayShapeFile(projectFolder, file);
                    }
                    else if (Path.GetExtension(file).ToLower() == ".tab")
                    {
                        DisplayTabFile(projectFolder, file);
                    }
                }
            }
        }

        private void CreateMapIfNeeded(string mapFile)
        {
            if (extractInformation.NewMap) // need to create a new map here
            {
                DownloadHelpers.CreateNewMap (DownloadHelpers.MakeMapName(mapFile), extractInformation.ExtractCoordinateSystem, extractInformation.ExtractExtents);
            }
        }

        private void DisplayTabFile(string projectFolder, string tabFile)
        {
            // Each import writes a database named after its source file in the project folder;
            // roads.tab gives roads.gdb there.
            string databaseFilename = string.Format("{0}.gdb", Path.Combine(projectFolder, Path.GetFileNameWithoutExtension(tabFile)));

            CSYS.SetString("IMPORTMI", "TAB", tabFile);
            CSYS.SetString("IMPORTMI", "DBOUT", "N");
            CSYS.SetString("IMPORTMI", "DB", databaseFilename);
            CSYS.SetString("IMPORTMI", "MAPOUT", "C");

            // A non-zero result from the import GX cancels the current run through CSYS.Cancel.
            if (CSYS.iRunGX("importmi.gx") != 0)
            {
                CSYS.Cancel();
            }
        }

        private void DisplayShapeFile(string projectFolder, string shpFile)
        {
            string databaseFilename = string.Format("{0}.gdb", Path.Combine(projectFolder, Path.GetFileNameWithoutExtension(shpFile)));

            CSYS.SetString("IMPORTARC", "FILES", shpFile);
            CSYS.SetInt("IMPORTARC", "DBOUT", 1);
            CSYS.SetString("IMPORTARC", "DB", databaseFilename);
            CSYS.SetInt("IMPORTARC", "MAPOUT", 0);

            if (CSYS.iRunGX("importarc.gx") != 0)
            {
                CSYS.Cancel();
            }
        }
    }

    [Translation("core", "GX/DappleGetData")]
    class OpenSPFInArcMap : OpenSPF
    {
        public OpenSPFInArcMap(DatasetExtractInformation _extractInformation, string _filename, OMTypeOptions _type)
            : base(_extractInformation, _filename, _type)
        {
        }

        /// <summary>
        /// A single .shp file is loaded and the method returns. A folder is scanned only when the
        /// type is SHP, and only its .shp files are loaded. Any other input loads nothing.
        /// </summary>
        public override void Display()
        {
            if (IsShapeFile())
            {
                CARCMAP.iLoadShape(filename, 0);
                return;
            }

            // if it's a directory we don't know what we should add so we only add the shape files
            if (IsShape() && Directory.Exists(filename))
            {
                foreach (string file in Directory.EnumerateFiles(filename))
                {
                    if (Path.GetExtension(file).Equals(_n(".shp"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        CARCMAP.iLoadShape (file, 0);
                    }
                }
            }
        }
    }

    [Translation("core", "GX/DappleGetData")]
    class OpenSPFInMapInfo : OpenSPF
    {
        public OpenSPFInMapInfo(DatasetExtractInformation _extractInformation, string _filename, OMTypeOptions _type)
            : base(_extractInformation, _filename, _type)
        {
        }

        public override void Display()
        {
        }
    }
}
