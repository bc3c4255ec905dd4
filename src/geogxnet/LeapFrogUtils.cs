/*
 * Converts meshes between GX surface files and a model file made of an XML header followed by a
 * zlib-compressed binary block. The header's binaryInfo element gives the block's length and
 * SHA-256 checksum. Import first parses the XML and reads the trailing block, then checks the
 * hash. It then decompresses each mesh's vertex and triangle slices and passes every mesh to a
 * callback that turns it into a surface item. Export merges each surface item's components into
 * one mesh and sorts the meshes by a stored value, then by name. WriteLmf then writes the XML
 * header, a separator and the compressed buffer.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Collections;
using System.Security.Cryptography;
using System.Globalization;
using Ionic.Zlib;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX
{
    /// <summary>
    /// Stateless helpers; the only shared data are the two source identifiers below.
    /// </summary>
    public static class LeapFrogUtils
    {
        /// <summary>
        /// Passed to SetProperties as the source identifier on every imported surface item.
        /// </summary>
        const string LeapfrogSourceGUID = "{14C453E8-84E1-4D90-893F-4F11597E908B}";
        /// <summary>
        /// Passed to SetProperties as the second source identifier on every imported surface item.
        /// </summary>
        const string LeapfrogSecondarySourceGUID = "{86CB5E6B-4031-4DE6-BC63-F01A9C7C877E}";

        /// <summary>
        /// Creates the output surface with the given projection and adds one surface item per mesh
        /// read from the model file. Each of the three stop checks makes the callback return false,
        /// which ends ReadLmf's loop; the surface is still disposed and keeps whatever items were
        /// already added.
        /// </summary>
        public static void ImportLeapfrogModel(string inputLeapfrogModel, string outputGeosurface, CIPJ ipj)
        {
            using (GeoEngine.Core.GXNet.CSURFACE surface = GeoEngine.Core.GXNet.CSURFACE.Create(outputGeosurface, ipj))
            {
                try
                {
                    // Malformed XML is rethrown as InvalidDataException, the same type a checksum
                    // mismatch raises, so callers handle one exception type for bad files.
                    try
                    {
                        LeapFrogUtils.ReadLmf(
                            inputLeapfrogModel,
                            (collectionName, meshData, meshNum, numMeshes) =>
                            {
                                if (CSYS.iCheckStop() == 1)
                                    return false;

                                // meshNum is the zero-based mesh index and numMeshes the total, as
                                // IterateMeshes passes them.
                                CSYS.ProgUpdateL(meshNum, numMeshes);

                                // The item starts with empty strings; its name and type come from
                                // SetProperties further down.
                                using (GeoEngine.Core.GXNet.CSURFACEITEM item =
                                    GeoEngine.Core.GXNet.CSURFACEITEM.Create(string.Empty, string.Empty))
                                    using (GeoEngine.Core.GXNet.CVV x = GeoEngine.Core.GXNet.CVV.Create(1, meshData.VerticesX.Length),
                                           y = GeoEngine.Core.GXNet.CVV.Create(1, meshData.VerticesY.Length),
                                           z = GeoEngine.Core.GXNet.CVV.Create(1, meshData.VerticesZ.Length),
                                           t1 = GeoEngine.Core.GXNet.CVV.Create(0, meshData.TrianglesV1.Length),
                                           t2 = GeoEngine.Core.GXNet.CVV.Create(0, meshData.TrianglesV2.Length),
                                           t3 = GeoEngine.Core.GXNet.CVV.Create(0, meshData.TrianglesV3.Length))
                                    {
                                        foreach (var i in Enumerable.Range(0, meshData.VerticesX.Length))
                                            x.SetReal(i, meshData.VerticesX[i]);
                                        foreach (var i in Enumerable.Range(0, meshData.VerticesY.Length))
                                            y.SetReal(i, meshData.VerticesY[i]);
                                        foreach (var i in Enumerable.Range(0, meshData.VerticesZ.Length))
                                            z.SetReal(i, meshData.VerticesZ[i]);
                                        foreach (var i in Enumerable.Range(0, meshData.TrianglesV1.Length))
                                            t1.SetInt(i, meshData.TrianglesV1[i]);
                                        foreach (var i in Enumerable.Range(0, meshData.TrianglesV2.Length))
                                            t2.SetInt(i, meshData.TrianglesV2[i]);
                                        foreach (var i in Enumerable.Range(0, meshData.TrianglesV3.Length))
                                            t3.SetInt(i, meshData.TrianglesV3[i]);

                                        // Checked after the copy and before iAddMesh, so a stop
                                        // requested during copying leaves this mesh out of the
                                        // surface.
                                        if (CSYS.iCheckStop() == 1)
                                            return false;

                                        item.iAddMesh(x, y, z, t1, t2, t3);
                                        // Colour is built from the mesh's RGB bytes; the other two
                                        // values fill the pen thickness and symbol slots, in the
                                        // order GetDefaultRenderProperties returns them on export.
                                        item.SetDefaultRenderProperties(
                                            new ColAny((byte)2, meshData.R, meshData.G, meshData.B).GetGeoCol(), 1.0, 0);
                                        // The eighth argument is the value GetIsosurfaceValue
                                        // reads back on export, and imported items get -1e32
                                        // there. An exported file therefore lists re-imported
                                        // meshes by name order only.
                                        item.SetProperties(
                                            _n("LFM"),
                                            meshData.Name,
                                            LeapfrogSourceGUID,
                                            inputLeapfrogModel,
                                            -1e32,
                                            LeapfrogSecondarySourceGUID,
                                            meshData.Name,
                                            -1e32
                                        );
                                        surface.AddSurfaceItem(item);
                                    }
                                // Returning true asks ReadLmf to go on to the next mesh.
                                if (CSYS.iCheckStop() == 1)
                                    return false;
                                return true;
                            }
                        );
                    }
                    catch (XmlException ex)
                    {
                        throw new InvalidDataException(ex.Message, ex);
                    }
                }
                finally
                {
                    // Runs even on error or cancellation, so the progress display always ends at
                    // 100.
                    CSYS.ProgUpdate(100);
                }
            }
        }

        /// <summary>
        /// Reads every item of the input surface into a LeapfrogMesh and writes them as one
        /// collection. The collection is named after the input file without its extension. No
        /// output file is created until every item has been read.
        /// </summary>
        public static void ExportLeapfrogModel(string inputGeosurface, string outputLeapfrogModel)
        {
            // Keyed by mesh name; Add throws ArgumentException when two items share a name, which
            // aborts the export before WriteLmf runs.
            var meshIsosurfaceValues = new SortedDictionary<string, double>();
            using (GeoEngine.Core.GXNet.CSURFACE surface = GeoEngine.Core.GXNet.CSURFACE.Open(inputGeosurface,
                       GeoEngine.Core.GXNet.CSURFACE.OpenMode.READ))
            {
                // Created empty and reused for every component, because GetMesh refills them each
                // time.
                using (GeoEngine.Core.GXNet.CVV x = GeoEngine.Core.GXNet.CVV.Create(1, 0),
                       y = GeoEngine.Core.GXNet.CVV.Create(1, 0),
                       z = GeoEngine.Core.GXNet.CVV.Create(1, 0),
                       t1 = GeoEngine.Core.GXNet.CVV.Create(0, 0),
                       t2 = GeoEngine.Core.GXNet.CVV.Create(0, 0),
                       t3 = GeoEngine.Core.GXNet.CVV.Create(0, 0))
                using (var itemsList = GeoEngine.Core.GXNet.CLST.Create(4096))
                {
                    // Column 0 of each entry is the key passed to GetSurfaceItem and column 1 is
                    // the mesh name.
                    surface.GetSurfaceItems(itemsList);

                    var meshes = new List<LeapfrogMesh>();

                    foreach (var itemIndex in Enumerable.Range(0, itemsList.iSize()))
                    {
                        string meshType = null, meshName = null;
                        itemsList.GtItem(0, itemIndex, ref meshType);
                        itemsList.GtItem(1, itemIndex, ref meshName);

                        using (GeoEngine.Core.GXNet.CSURFACEITEM surfaceItem = surface.GetSurfaceItem(meshType))
                        {
                            var verticesX = new List<double>();
                            var verticesY = new List<double>();
                            var verticesZ = new List<double>();
                            var trianglesV1 = new List<int>();
                            var trianglesV2 = new List<int>();
                            var trianglesV3 = new List<int>();

                            // All components of an item are merged into one vertex list and one
                            // triangle list.
                            foreach (var componentIndex in Enumerable.Range(0, surfaceItem.iNumComponents()))
                            {
                                // Offset for this component's indices. Example: if the first
                                // component has 4 vertices, index 2 in the second component is
                                // stored as 6.
                                int numPointsAlreadyAdded = verticesX.Count;

                                surfaceItem.GetMesh(componentIndex, x, y, z, t1, t2, t3);

                                foreach (var i in Enumerable.Range(0, x.iLength()))
                                {
                                    verticesX.Add(x.rGetReal(i));
                                    verticesY.Add(y.rGetReal(i));
                                    verticesZ.Add(z.rGetReal(i));
                                }
                                foreach (var i in Enumerable.Range(0, t1.iLength()))
                                {
                                    trianglesV1.Add(numPointsAlreadyAdded + t1.iGetInt(i));
                                    trianglesV2.Add(numPointsAlreadyAdded + t2.iGetInt(i));
                                    trianglesV3.Add(numPointsAlreadyAdded + t3.iGetInt(i));
                                }
                            }

                            // Only the colour is kept; thickness and symbol are read because the
                            // call requires them.
                            int defaultColourInDatabase = 0, defaultSizeInDatabase = 0, defaultSymbolInDatabase = 0;
                            double defaultPenThicknessInDatabase = 0.0;
                            surfaceItem.GetDefaultRenderProperties(
                                ref defaultColourInDatabase, ref defaultPenThicknessInDatabase, ref defaultSymbolInDatabase);
                            // Converts the stored colour to RGB so RHC, GSM and BVY can be used as
                            // red, green and blue.
                            var defaultColour = new ColAny(defaultColourInDatabase);
                            defaultColour.ConvertToRGB();
                            // The only attribute written is an empty "comments" entry.
                            meshes.Add(new LeapfrogMesh
                            {
                                Attributes = new Dictionary<string, string>() { { "comments", "" } },
                                R = defaultColour.RHC,
                                G = defaultColour.GSM,
                                B = defaultColour.BVY,
                                Name = meshName,
                                VerticesX = verticesX.ToArray(),
                                VerticesY = verticesY.ToArray(),
                                VerticesZ = verticesZ.ToArray(),
                                TrianglesV1 = trianglesV1.ToArray(),
                                TrianglesV2 = trianglesV2.ToArray(),
                                TrianglesV3 = trianglesV3.ToArray()
                            });

                            meshIsosurfaceValues.Add(meshName, GetIsosurfaceValue(surfaceItem));
                        } // dispose surfaceItem
                    }

                    // Meshes are sorted by the stored value, with ties broken by name. Example:
                    // (1.5, "b"), (0.5, "z"), (1.5, "a") are written as z, a, b.
                    WriteLmf(
                        outputLeapfrogModel,
                        Path.GetFileNameWithoutExtension(inputGeosurface),
                        meshes.OrderBy(m => Tuple.Create(meshIsosurfaceValues[m.Name], m.Name))
                    );
                } // dispose all RAII objects
            }
        }

        /// <summary>
        /// Reads all item properties and returns only the last double out parameter. On imported
        /// items that value is -1e32.
        /// </summary>
        static double GetIsosurfaceValue(CSURFACEITEM surfaceItem)
        {
            var meshType = string.Empty;
            var secondarySource = string.Empty;
            var secondarySourceGDBId = string.Empty;
            var secondarySourceFilename = string.Empty;
            var secondaryValue = 0.0;

            var primarySource = string.Empty;
            var primarySourceGDBId = string.Empty;
            var primaryValue = 0.0;

            surfaceItem.GetProperties(
                ref meshType,
                ref secondarySource,
                ref secondarySourceGDBId,
                ref secondarySourceFilename,
                ref secondaryValue,
                ref primarySource,
                ref primarySourceGDBId,
                ref primaryValue);
            return primaryValue;
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        static string _n(string s)
        {
            return s;
        }

        /// <summary>
        /// Order matters: parse the XML header, read length and checksum, then read and verify the
        /// trailing block, then walk the meshes. The file stays open throughout. The callback gets
        /// the collection name, the mesh, its zero-based index and the mesh count, and returning
        /// false stops the loop.
        /// </summary>
        public static void ReadLmf(string filename, Func<string, LeapfrogMesh, int, int, bool> callback)
        {
            using (FileStream stream = File.OpenRead(filename))
            {
                XmlDocument xmlDoc = ReadXmlFromLeapfrogModelFile(stream);
                XmlNamespaceManager namespaceMgr = CreateNamespaceManager(xmlDoc);

                GetBinaryDataLength(xmlDoc, namespaceMgr, out int binaryDataLength, out string checksum);

                byte[] compressedData = ReadBinaryDataFromLeapfrogModel(stream, binaryDataLength, checksum);

                // iterate through all the meshes
                IterateMeshes(xmlDoc, namespaceMgr, compressedData, callback);
            }
        }

        static XmlDocument ReadXmlFromLeapfrogModelFile(Stream stream)
        {
            // xmlnodes in the leapfrog model don't have a namespace.
            // i use a reader to work around this issue.
            var xmlReader = XmlReader.Create(stream, new XmlReaderSettings());
            // Skips the declaration, whitespace and comments that come before the root element.
            while (!xmlReader.IsStartElement())
                xmlReader.Read();

            var outDoc = new XmlDocument();
            // ReadSubtree stops at the root's end tag, so the separator and binary bytes after the
            // XML are not parsed as XML.
            outDoc.Load(xmlReader.ReadSubtree());
            return outDoc;
        }

        static XmlNamespaceManager CreateNamespaceManager(XmlDocument doc)
        {
            // XPath 1.0 treats unprefixed names as having no namespace. The file's default
            // namespace therefore has to be bound to a prefix for the queries to match.
            var nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("lf", "http://www.leapfrog3d.com/leapfrogmodelfile");
            return nsmgr;
        }

        static void GetBinaryDataLength(XmlDocument doc, XmlNamespaceManager nsmgr, out int length, out string checksum)
        {
            // If the node is missing the cast yields null and GetAttribute throws
            // NullReferenceException; a non-numeric length makes int.Parse throw FormatException.
            // Neither is an XmlException, so ImportLeapfrogModel does not wrap them.
            var binaryInfoNode = (XmlElement)doc.SelectSingleNode("/lf:leapfrogModelFile/lf:binaryInfo", nsmgr);

            length = int.Parse(binaryInfoNode.GetAttribute("length"));
            checksum = binaryInfoNode.GetAttribute("sha256checksum");
        }

        static byte[] ReadBinaryDataFromLeapfrogModel(Stream stream, int binaryDataLength, string checksum)
        {
            // The binary block is taken as the last `length` bytes of the file, so the reader's
            // position after the XML does not matter.
            stream.Seek(-binaryDataLength, SeekOrigin.End);
            var reader = new BinaryReader(stream);
            var compressedData = reader.ReadBytes(binaryDataLength);
            // The stored checksum is lowercased because ComputeSHA256Hash returns lowercase hex,
            // so uppercase checksums in files still match.
            if (!checksum.ToLowerInvariant().Equals(ComputeSHA256Hash(compressedData)))
            {
                throw new InvalidDataException("Binary data does not match checksum");
            }

            return compressedData;
        }

        /// <summary>
        /// Returns 64 lowercase hex characters, two per hash byte; for example byte 0x0A becomes
        /// "0a".
        /// </summary>
        static string ComputeSHA256Hash(byte[] data)
        {
            var sha256Str = new StringBuilder();

            using (SHA256 sha256 = SHA256.Create())
            {
                foreach (var byteVal in sha256.ComputeHash(data))
                    sha256Str.Append(byteVal.ToString("x2"));
            }

            return sha256Str.ToString();
        }

        static void IterateMeshes(XmlDocument doc, XmlNamespaceManager namespaceMgr, byte[] compressedData, Func<string, LeapfrogMesh, int, int, bool> callback)
        {
            // iterate through all the meshes
            var meshes = doc.SelectNodes(
                "/lf:leapfrogModelFile/lf:leapfrogObject/lf:collectionOfMeshes/lf:attributedMesh", namespaceMgr);

            foreach (var i in Enumerable.Range(0, meshes.Count))
            {
                var meshNode = (XmlElement)meshes[i];

                // The collection name is the name element of the mesh's parent; if it is missing,
                // InnerText throws NullReferenceException.
                var collectionName = meshNode.ParentNode.SelectSingleNode("lf:name", namespaceMgr).InnerText;

                var meshData = new LeapfrogMesh();

                // get the mesh attributes
                meshData.Attributes = new Dictionary<string, string>();
                var attributeNodes = meshNode.SelectNodes("lf:meshAttribute", namespaceMgr);

                foreach (var item in attributeNodes)
                {
                    XmlElement attributeNode = (XmlElement)item;
                    // A repeated attribute name keeps the last value seen.
                    meshData.Attributes[attributeNode.GetAttribute("name")] = attributeNode.GetAttribute("value");
                }

                // parse the mesh node
                XmlElement meshTag = (XmlElement)meshNode.SelectSingleNode("lf:mesh", namespaceMgr);

                meshData.Name = meshTag.SelectSingleNode("lf:name", namespaceMgr).InnerText;

                // get the vertices that make up the mesh
                XmlElement verticesNode = (XmlElement)meshTag.SelectSingleNode("lf:vertices", namespaceMgr);

                ReadVertexData(verticesNode, compressedData, out meshData.VerticesX, out meshData.VerticesY, out meshData.VerticesZ);

                // get the triangles that make up the mesh
                XmlElement trianglesNode = (XmlElement)meshTag.SelectSingleNode("lf:triangles", namespaceMgr);

                ReadTriangleData(trianglesNode, compressedData, out meshData.TrianglesV1, out meshData.TrianglesV2, out meshData.TrianglesV3);

                // get the colour information
                var colourNode = (XmlElement)meshTag.SelectSingleNode("lf:colour", namespaceMgr);
                // A mesh without a colour element is imported grey (128, 128, 128).
                if (colourNode == null)
                {
                    // if no colour information was provided, default to grey
                    meshData.R = meshData.G = meshData.B = 128;
                }
                else
                {
                    // byte.Parse throws OverflowException for values outside 0–255 and
                    // FormatException for missing or non-numeric ones.
                    meshData.R = byte.Parse(colourNode.GetAttribute("red"));
                    meshData.G = byte.Parse(colourNode.GetAttribute("green"));
                    meshData.B = byte.Parse(colourNode.GetAttribute("blue"));
                }

                // The loop stops as soon as the callback returns false; meshes after that point
                // are never decoded.
                if (!callback(collectionName, meshData, i, meshes.Count))
                    break;
            }
        }

        /// <summary>
        /// Decompresses the slice of the binary block given by offset and size. numElements counts
        /// doubles, three per vertex, and the decompressed bytes must be exactly numElements times
        /// 8. Example: numElements 12 gives 4 vertices and requires 96 bytes. Values are
        /// interleaved x, y, z and read little-endian by BinaryReader.
        /// </summary>
        static void ReadVertexData(XmlElement verticesNode, byte[] compressedData, out double[] vX, out double[] vY, out double[] vZ)
        {
            byte[] rawData = Decompress(
                compressedData, int.Parse(verticesNode.GetAttribute("offset")), int.Parse(verticesNode.GetAttribute("size")));

            int numElements = int.Parse(verticesNode.GetAttribute("numElements"));
            int numVertices = numElements / 3;
            if (numElements * 8 != rawData.Length)
                throw new InvalidDataException();
            // Rejects element counts that are not a multiple of three, since integer division
            // would otherwise drop the remainder.
            if (numVertices * 3 != numElements)
                throw new InvalidDataException();

            vX = new double[numVertices];
            vY = new double[numVertices];
            vZ = new double[numVertices];

            var reader = new BinaryReader(new MemoryStream(rawData));
            foreach (var vertexIndex in Enumerable.Range(0, numVertices))
            {
                vX[vertexIndex] = reader.ReadDouble();
                vY[vertexIndex] = reader.ReadDouble();
                vZ[vertexIndex] = reader.ReadDouble();
            }
        }

        /// <summary>
        /// Same as ReadVertexData but with 4-byte integers, three per triangle. Example:
        /// numElements 9 gives 3 triangles and requires 36 bytes.
        /// </summary>
        static void ReadTriangleData(XmlElement trianglesNode, byte[] compressedData, out int[] t1, out int[] t2, out int[] t3)
        {
            byte[] rawData = Decompress(
                compressedData, int.Parse(trianglesNode.GetAttribute("offset")), int.Parse(trianglesNode.GetAttribute("size")));

            int numElements = int.Parse(trianglesNode.GetAttribute("numElements"));
            int numTriangles = numElements / 3;
            if (numElements * 4 != rawData.Length)
                throw new InvalidDataException();
            if (numTriangles * 3 != numElements)
                throw new InvalidDataException();

            t1 = new int[numTriangles];
            t2 = new int[numTriangles];
            t3 = new int[numTriangles];

            var reader = new BinaryReader(new MemoryStream(rawData));
            foreach (var triangleIndex in Enumerable.Range(0, numTriangles))
            {
                t1[triangleIndex] = reader.ReadInt32();
                t2[triangleIndex] = reader.ReadInt32();
                t3[triangleIndex] = reader.ReadInt32();
            }
        }

        /// <summary>
        /// offset and size are relative to the start of the binary block, not the file. Each slice
        /// is a complete zlib stream and is decompressed on its own.
        /// </summary>
        static byte[] Decompress(byte[] compressedData, int offset, int size)
        {
            using (var decompressedData = new MemoryStream())
            {
                using (var originalData = new MemoryStream(compressedData, offset, size))
                using (var zlib = new ZlibStream(originalData, CompressionMode.Decompress))
                {
                    zlib.CopyTo(decompressedData);
                }
                return decompressedData.ToArray();
            }
        }

        /// <summary>
        /// Lays out 24 bytes per vertex (x, y, z), the order ReadVertexData reads. The vertex count
        /// comes from x.Length, and y and z are read at the same indices.
        /// </summary>
        static void WriteVertexData(double[] x, double[] y, double[] z, Stream output, out long offset, out long size)
        {
            byte[] rawData = new byte[8 * x.Length * 3];
            foreach (var i in Enumerable.Range(0, x.Length))
            {
                Array.Copy(BitConverter.GetBytes(x[i]), 0, rawData, 0 + 24 * i, 8);
                Array.Copy(BitConverter.GetBytes(y[i]), 0, rawData, 8 + 24 * i, 8);
                Array.Copy(BitConverter.GetBytes(z[i]), 0, rawData, 16 + 24 * i, 8);
            }

            Compress(rawData, output, out offset, out size);
        }

        /// <summary>
        /// Lays out 12 bytes per triangle (v1, v2, v3); t1.Length sets the triangle count.
        /// </summary>
        static void WriteTriangleData(int[] t1, int[] t2, int[] t3, Stream output, out long offset, out long size)
        {
            byte[] rawData = new byte[4 * t1.Length * 3];
            foreach (var i in Enumerable.Range(0, t1.Length))
            {
                Array.Copy(BitConverter.GetBytes(t1[i]), 0, rawData, 0 + 12 * i, 4);
                Array.Copy(BitConverter.GetBytes(t2[i]), 0, rawData, 4 + 12 * i, 4);
                Array.Copy(BitConverter.GetBytes(t3[i]), 0, rawData, 8 + 12 * i, 4);
            }

            Compress(rawData, output, out offset, out size);
        }

        /// <summary>
        /// Appends one complete zlib stream to output and reports where it starts and how long it
        /// is. Example: with the buffer at position 0 and 100 compressed bytes written, offset is
        /// 0, size is 100 and the next block starts at 100.
        /// </summary>
        static void Compress(byte[] rawData, Stream output, out long offset, out long size)
        {
            var start = output.Position;

            // The third argument leaves output open, so later blocks can still be appended after
            // this stream is closed.
            var zlib = new ZlibStream(output, CompressionMode.Compress, true);
            zlib.Write(rawData, 0, rawData.Length);
            // Closing writes the zlib trailer; without it, end would not cover the whole stream.
            zlib.Close(); // dispose / flush

            var end = output.Position;

            offset = start;
            size = end - start;
        }

        /// <summary>
        /// The XML header goes straight to the file while each mesh's compressed data collects in
        /// memoryStream. Offsets are therefore relative to the start of the binary block, which is
        /// how Decompress slices it on import. The mesh sequence is enumerated once.
        /// </summary>
        public static void WriteLmf(string outputFilename, string collectionName, IEnumerable<LeapfrogMesh> meshes)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var fileStream = File.Create(outputFilename))
                {
                    // CloseOutput = false keeps fileStream open after the writer is disposed, so
                    // the separator and binary block can follow the XML.
                    var writerSettings = new XmlWriterSettings
                    {
                        // 'omitXmlDeclaration = false;' is needed to get the '<?xml version="1.0" encoding="utf-8" ?>' that Leapfrog expects
                        Encoding = new System.Text.UTF8Encoding(encoderShouldEmitUTF8Identifier: false),
                        OmitXmlDeclaration = false,
                        CloseOutput = false,
                        Indent = true,
                        NewLineChars = "\n"
                    };

                    using (var writer = XmlWriter.Create(fileStream, writerSettings))
                    {
                        // Child elements written by local name only take on this default
                        // namespace, which the reader's lf: queries depend on.
                        writer.WriteStartElement(
                            "leapfrogModelFile", "http://www.leapfrog3d.com/leapfrogmodelfile");
                        writer.WriteAttributeString("version", "1.0");
                        writer.WriteAttributeString(
                            "xsi", "schemaLocation",
                            "http://www.w3.org/2001/XMLSchema-instance",
                            "http://www.leapfrog3d.com/leapfrogmodelfile http://www.leapfrog3d.com/xml_schemas/leapfrogmodelfile.xsd");
                        writer.WriteStartElement("leapfrogObject");
                        writer.WriteStartElement("collectionOfMeshes");
                        writer.WriteElementString("name", collectionName);

                        // write the mesh header
                        foreach (var mesh in meshes)
                            WriteAttributedMeshHeaderElement(writer, mesh, memoryStream);
                        // Closes collectionOfMeshes and then leapfrogObject, leaving binaryInfo as
                        // a direct child of the root, where GetBinaryDataLength looks for it.
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        // write the header for the binary data
                        WriteBinaryInfoHeaderElement(writer, memoryStream.ToArray());

                        // Closes the root element; disposing the writer then flushes the XML
                        // before any raw bytes are appended.
                        writer.WriteEndElement();
                    }

                    // write a separator and the data
                    fileStream.WriteByte(0x0A);
                    fileStream.WriteByte(0x5C);
                    fileStream.WriteByte(0x30);
                    // Compress left the position at the end of the buffer, so it is rewound before
                    // copying.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    memoryStream.CopyTo(fileStream);
                }
            }
        }

        /// <summary>
        /// Writes attributedMesh holding a mesh element (name, vertices, triangles, colour)
        /// followed by meshAttribute elements, the layout IterateMeshes queries. Each data block is
        /// compressed before its element, so its offset and size are known when the attributes are
        /// written.
        /// </summary>
        static void WriteAttributedMeshHeaderElement(XmlWriter headerXml, LeapfrogMesh mesh, Stream binaryInfoBuffer)
        {
            headerXml.WriteStartElement("attributedMesh");
            headerXml.WriteStartElement("mesh");
            // write mesh name
            headerXml.WriteElementString("name", mesh.Name);

            // Reused for the triangle block after the vertex element is written.
            long offset, size;
            WriteVertexData(mesh.VerticesX, mesh.VerticesY, mesh.VerticesZ, binaryInfoBuffer, out offset, out size);
            headerXml.WriteStartElement("vertices");
            headerXml.WriteAttributeString("datatype", "3float64");
            // numElements counts scalars, three per vertex, matching the divisibility check in
            // ReadVertexData.
            headerXml.WriteAttributeString("numElements", (mesh.VerticesX.Length * 3).ToString(CultureInfo.InvariantCulture));
            headerXml.WriteAttributeString("offset", offset.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteAttributeString("size", size.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteEndElement();

            WriteTriangleData(mesh.TrianglesV1, mesh.TrianglesV2, mesh.TrianglesV3, binaryInfoBuffer, out offset, out size);
            headerXml.WriteStartElement("triangles");
            headerXml.WriteAttributeString("datatype", "3int32");
            headerXml.WriteAttributeString("numElements", (mesh.TrianglesV1.Length * 3).ToString(CultureInfo.InvariantCulture));
            headerXml.WriteAttributeString("offset", offset.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteAttributeString("size", size.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteEndElement();

            // The reader looks colour attributes up by name, so their order here does not matter.
            headerXml.WriteStartElement("colour");
            headerXml.WriteAttributeString("blue", mesh.B.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteAttributeString("green", mesh.G.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteAttributeString("red", mesh.R.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteEndElement();

            headerXml.WriteEndElement();

            WriteAttributedMeshHeaderElementAttributes(headerXml, mesh);

            headerXml.WriteEndElement();
        }

        /// <summary>
        /// Writes one meshAttribute element per dictionary entry; a null Attributes dictionary
        /// throws here.
        /// </summary>
        static void WriteAttributedMeshHeaderElementAttributes(XmlWriter headerXml, LeapfrogMesh mesh)
        {
            foreach (var data in mesh.Attributes)
            {
                headerXml.WriteStartElement("meshAttribute");
                headerXml.WriteAttributeString("name", data.Key);
                headerXml.WriteAttributeString("value", data.Value);
                headerXml.WriteEndElement();
            }
        }

        /// <summary>
        /// length is the byte size of the whole compressed buffer, which the reader uses to seek
        /// back from the end of the file. The checksum covers those same bytes. The compression and
        /// endian attributes are written but not read on import.
        /// </summary>
        static void WriteBinaryInfoHeaderElement(XmlWriter headerXml, byte[] binaryInfo)
        {
            headerXml.WriteStartElement("binaryInfo");
            headerXml.WriteAttributeString("compression", "zlib");
            headerXml.WriteAttributeString("endian", "little");
            headerXml.WriteAttributeString("length", binaryInfo.LongLength.ToString(CultureInfo.InvariantCulture));
            headerXml.WriteAttributeString("sha256checksum", ComputeSHA256Hash(binaryInfo));
            headerXml.WriteEndElement();
        }
    }

    /// <summary>
    /// Mesh data exchanged between file and surface. The three vertex arrays run in parallel, and
    /// the three triangle arrays run in parallel holding zero-based vertex indices. R, G and B are
    /// colour bytes.
    /// </summary>
    public class LeapfrogMesh
    {
        public string Name;
        public Dictionary<string, string> Attributes;
        public double[] VerticesX;
        public double[] VerticesY;
        public double[] VerticesZ;
        public int[] TrianglesV1;
        public int[] TrianglesV2;
        public int[] TrianglesV3;
        public byte R;
        public byte G;
        public byte B;
    }
}
