// Stand-in for the data behind the maker's DAP server, DappleSearch server and WMS server: the
// catalog of the datasets in one folder. Which files are datasets, and of which type, is decided
// by Ixritra.PELNELIA.Client.Library's FileMappings (the cataloguer's table of extensions, loaded from file_mappings.xml).
// Grids are the plain text grids of the GX API stand-in (first line "nx ny x0 y0 dx dy", then one
// line of nx values a row from y0 upwards, "*" a dummy); point databases are .csv files with X and
// Y columns; documents are served as they are. Extents are read from the data (geographic,
// WGS 84); the metadata is "<file>.xml" beside the file, or is written from what the data holds.
// Searches and extractions are computed from the request.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Ixritra.DAP.API.DataContracts;
using Ixritra.PELNELIA.Client.Library.FileMapping;
using MappedType = Ixritra.PELNELIA.Client.Library.FileMapping.Extension.DatasetType;

namespace Ixritra.DataServer.StandIn
{
    public sealed class CatalogEntry
    {
        public int Number;
        public string Id;
        public string Title;
        public string Path;
        public string Hierarchy;
        public DatasetType Type;
        public double MinX, MinY, MaxX, MaxY;
        public string Keywords = "";
        // grids
        public int NX, NY;
        public double X0, Y0, DX, DY;
        // point databases
        public int Fields, Records;

        public bool Intersects(double minx, double miny, double maxx, double maxy)
        {
            return MinX <= maxx && MaxX >= minx && MinY <= maxy && MaxY >= miny;
        }

        public bool Within(double minx, double miny, double maxx, double maxy)
        {
            return MinX >= minx && MaxX <= maxx && MinY >= miny && MaxY <= maxy;
        }

        /// <summary>Every word of the query (any case) stands in the title, hierarchy or keywords.</summary>
        public bool Matches(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return true;
            string text = (Title + " " + Hierarchy + " " + Keywords + " " + System.IO.Path.GetFileName(Path)).ToLowerInvariant();
            return query.ToLowerInvariant().Split(new[] { ' ', ',', ';', '&' }, StringSplitOptions.RemoveEmptyEntries).All(text.Contains);
        }
    }

    public sealed class Catalog
    {
        public const string CoordinateSystem = "WGS 84";
        public readonly string Folder;
        public readonly List<CatalogEntry> Entries = new List<CatalogEntry>();

        public Catalog(string folder, FileMappings mappings)
        {
            Folder = System.IO.Path.GetFullPath(folder);
            int n = 0;
            foreach (string file in System.IO.Directory.GetFiles(Folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (!mappings.IsValidFile(file))
                    continue;
                var entry = Read(file, mappings.GetMapping(file).Type);
                entry.Number = ++n;
                entry.Id = entry.Number.ToString(CultureInfo.InvariantCulture);
                Entries.Add(entry);
            }
        }

        public string Edition
        {
            get
            {
                long ticks = Entries.Select(e => File.GetLastWriteTimeUtc(e.Path).Ticks).DefaultIfEmpty(0).Max();
                return Entries.Count.ToString(CultureInfo.InvariantCulture) + "." + ticks.ToString(CultureInfo.InvariantCulture);
            }
        }

        public CatalogEntry Find(string id)
        {
            var entry = Entries.FirstOrDefault(e => e.Id == id);
            if (entry == null) throw new ArgumentException("No dataset " + id);
            return entry;
        }

        public List<CatalogEntry> Search(string query, double[] box, bool entirelyWithin, string path)
        {
            return Entries.Where(e => e.Matches(query)
                && (box == null || (entirelyWithin ? e.Within(box[0], box[1], box[2], box[3]) : e.Intersects(box[0], box[1], box[2], box[3])))
                && (string.IsNullOrEmpty(path) || path == "/" || e.Hierarchy.StartsWith(path.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))).ToList();
        }

        /// <summary>Loads the cataloguer's file mappings (the form of Ixritra.PELNELIA.Client.Library).</summary>
        public static FileMappings LoadMappings(string file)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            var mappings = new FileMappings();
            mappings.bLoad(doc.DocumentElement);
            return mappings;
        }

        private CatalogEntry Read(string file, MappedType mapped)
        {
            string relative = file.Substring(Folder.Length).Replace('\\', '/');
            var entry = new CatalogEntry
            {
                Path = file,
                Title = System.IO.Path.GetFileNameWithoutExtension(file),
                Hierarchy = relative.Substring(0, relative.LastIndexOf('/') + 1),
            };
            if (mapped == MappedType.Grid || mapped == MappedType.HyperGrid)
            {
                entry.Type = DatasetType.Grid;
                double[] h = Numbers(File.ReadLines(file).First());
                entry.NX = (int)h[0]; entry.NY = (int)h[1]; entry.X0 = h[2]; entry.Y0 = h[3]; entry.DX = h[4]; entry.DY = h[5];
                entry.MinX = entry.X0; entry.MinY = entry.Y0;
                entry.MaxX = entry.X0 + (entry.NX - 1) * entry.DX; entry.MaxY = entry.Y0 + (entry.NY - 1) * entry.DY;
            }
            else if (mapped == MappedType.IxritraGDB || mapped == MappedType.HyperXYZ || mapped == MappedType.acQuirePoint)
            {
                entry.Type = DatasetType.Point;
                var lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToList();
                string[] header = lines[0].Split(',');
                int ix = Column(header, "X"), iy = Column(header, "Y");
                var points = lines.Skip(1).Select(l => l.Split(',')).Select(p => new[] { Number(p[ix]), Number(p[iy]) }).ToList();
                entry.Fields = header.Length; entry.Records = points.Count;
                entry.MinX = points.Min(p => p[0]); entry.MaxX = points.Max(p => p[0]);
                entry.MinY = points.Min(p => p[1]); entry.MaxY = points.Max(p => p[1]);
            }
            else
            {
                entry.Type = DatasetType.Document;
            }
            string metadata = file + ".xml";
            if (File.Exists(metadata))
            {
                var doc = new XmlDocument();
                doc.Load(metadata);
                var title = doc.SelectSingleNode("//title");
                if (title != null && title.InnerText.Trim().Length > 0) entry.Title = title.InnerText.Trim();
                entry.Keywords = doc.DocumentElement.InnerText;
            }
            return entry;
        }

        /// <summary>The metadata document: the file beside the dataset, else written from the catalog.</summary>
        public string Metadata(CatalogEntry e)
        {
            string file = e.Path + ".xml";
            if (File.Exists(file)) return File.ReadAllText(file);
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("metadata");
                w.WriteElementString("title", e.Title);
                w.WriteElementString("type", e.Type.ToString());
                w.WriteElementString("hierarchy", e.Hierarchy);
                w.WriteStartElement("extents");
                w.WriteAttributeString("minx", e.MinX.ToString("R", CultureInfo.InvariantCulture));
                w.WriteAttributeString("miny", e.MinY.ToString("R", CultureInfo.InvariantCulture));
                w.WriteAttributeString("maxx", e.MaxX.ToString("R", CultureInfo.InvariantCulture));
                w.WriteAttributeString("maxy", e.MaxY.ToString("R", CultureInfo.InvariantCulture));
                w.WriteAttributeString("coordinate_system", CoordinateSystem);
                w.WriteEndElement();
                if (e.Type == DatasetType.Grid)
                    w.WriteElementString("size", e.NX.ToString(CultureInfo.InvariantCulture) + " x " + e.NY.ToString(CultureInfo.InvariantCulture));
                if (e.Type == DatasetType.Point)
                    w.WriteElementString("records", e.Records.ToString(CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>
        /// The extraction: the part of the dataset inside the box (the whole of it for no box), in
        /// the dataset's own form, under the file name asked for (without a GX qualifier such as
        /// "(GRD)", as a server writes it).
        /// </summary>
        public byte[] Extract(CatalogEntry e, BoundingBox box, string filename)
        {
            double minx = box == null ? double.MinValue : box.MinX, miny = box == null ? double.MinValue : box.MinY;
            double maxx = box == null ? double.MaxValue : box.MaxX, maxy = box == null ? double.MaxValue : box.MaxY;
            if (string.IsNullOrEmpty(filename)) filename = System.IO.Path.GetFileName(e.Path);
            filename = System.Text.RegularExpressions.Regex.Replace(filename, @"\([^()]*\)$", "");
            string text;
            if (e.Type == DatasetType.Grid)
            {
                var rows = GridRows(e);
                int c0 = Math.Max(0, (int)Math.Ceiling((minx - e.X0) / e.DX - 1e-9)), c1 = Math.Min(e.NX - 1, (int)Math.Floor((maxx - e.X0) / e.DX + 1e-9));
                int r0 = Math.Max(0, (int)Math.Ceiling((miny - e.Y0) / e.DY - 1e-9)), r1 = Math.Min(e.NY - 1, (int)Math.Floor((maxy - e.Y0) / e.DY + 1e-9));
                if (c1 < c0 || r1 < r0) throw new ArgumentException("The area holds no cell of " + e.Title);
                var sb = new StringBuilder();
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5}\n", c1 - c0 + 1, r1 - r0 + 1, e.X0 + c0 * e.DX, e.Y0 + r0 * e.DY, e.DX, e.DY);
                for (int r = r0; r <= r1; r++)
                    sb.Append(string.Join(" ", rows[r].Skip(c0).Take(c1 - c0 + 1))).Append('\n');
                text = sb.ToString();
            }
            else if (e.Type == DatasetType.Point)
            {
                var lines = File.ReadAllLines(e.Path).Where(l => l.Trim().Length > 0).ToList();
                string[] header = lines[0].Split(',');
                int ix = Column(header, "X"), iy = Column(header, "Y");
                var keep = lines.Skip(1).Where(l =>
                {
                    string[] p = l.Split(',');
                    double x = Number(p[ix]), y = Number(p[iy]);
                    return x >= minx && x <= maxx && y >= miny && y <= maxy;
                });
                text = string.Join("\n", new[] { lines[0] }.Concat(keep)) + "\n";
            }
            else
            {
                return Zip(filename, File.ReadAllBytes(e.Path));
            }
            return Zip(filename, Encoding.ASCII.GetBytes(text));
        }

        private static byte[] Zip(string name, byte[] content)
        {
            using (var zip = new Ionic.Zip.ZipFile(Encoding.UTF8))
            using (var ms = new MemoryStream())
            {
                zip.AddEntry(name, content);
                zip.Save(ms);
                return ms.ToArray();
            }
        }

        public static string[][] GridRows(CatalogEntry e)
        {
            return File.ReadLines(e.Path).Skip(1).Where(l => l.Trim().Length > 0)
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }

        /// <summary>
        /// Draws a grid into the box asked for (grey levels from its smallest to its largest value,
        /// dummies and the outside transparent), as a PNG.
        /// </summary>
        public byte[] Draw(CatalogEntry e, int width, int height, double minx, double miny, double maxx, double maxy)
        {
            using (var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                if (e.Type == DatasetType.Grid)
                {
                    var rows = GridRows(e);
                    var values = rows.SelectMany(r => r).Where(v => v != "*").Select(Number).ToList();
                    double lo = values.DefaultIfEmpty(0).Min(), hi = values.DefaultIfEmpty(1).Max();
                    for (int py = 0; py < height; py++)
                        for (int px = 0; px < width; px++)
                        {
                            double x = minx + (px + 0.5) * (maxx - minx) / width, y = maxy - (py + 0.5) * (maxy - miny) / height;
                            int c = (int)Math.Round((x - e.X0) / e.DX), r = (int)Math.Round((y - e.Y0) / e.DY);
                            if (c < 0 || r < 0 || c >= e.NX || r >= e.NY || r >= rows.Length || c >= rows[r].Length || rows[r][c] == "*") continue;
                            int g = hi > lo ? (int)(255 * (Number(rows[r][c]) - lo) / (hi - lo)) : 128;
                            bmp.SetPixel(px, py, Color.FromArgb(255, g, g, g));
                        }
                }
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }

        private static int Column(string[] header, string name)
        {
            int i = Array.FindIndex(header, h => string.Equals(h.Trim(), name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new InvalidDataException("No " + name + " column");
            return i;
        }

        private static double Number(string s)
        {
            return double.Parse(s.Trim(), CultureInfo.InvariantCulture);
        }

        private static double[] Numbers(string line)
        {
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();
        }
    }
}
