using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Xml;

namespace Ixritra.PELNELIA.GX.Connection
{
	/// <summary>
	/// Handles all requests for an IIS ISAPI catalog server.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The instances of this class should not be shared between threads.
	/// Instead each thread should have its own instance.
	/// </para>
	/// </remarks>
	internal class ISAPICatalogConnection : ICatalogConnection
	{
		/// <summary>
		/// This is a catalog server connection object. 
		/// </summary>
		/// <remarks>
		/// For an ISAPI catalog connection, this tells the connection class
		/// how to talk to a catalog running as an ISAPI DLL. This supports
		/// a simple communication protocol with the ISAPI based catalog 
		/// in that each request has a command name and this implementation 
		/// matches this command name with a method and returns the reply 
		/// to this call as an XmlDocument.
		/// </remarks>
		private Ixritra.DAP.Xml.Client.Command dapConnectionObject;
		
		/// <summary>
		/// The catalog server accessed when this object is instantiated.
		/// </summary>
		public String Url { get; private set; }

		/// <summary>
		/// The command instance for the catalog server.
		/// </summary>
		private Ixritra.DAP.Xml.Client.Command dapConnection
		{
			get
			{
				// The command is built once per instance and then reused, so its Url, protocol
				// version, timeout and token are fixed from then on.
				if (dapConnectionObject != null)
				{
					return dapConnectionObject;
				}
				lock (CatalogConnection.SyncObject)
				{
					dapConnectionObject =
						new Ixritra.DAP.Xml.Client.Command(Url,
									Ixritra.DAP.Xml.Client.Command.Version.V_1_0,
									Configuration.HttpTimeout);

					// With an empty token, ChangeLogin is never called.
					if (!string.IsNullOrEmpty(Token))
					{
						dapConnectionObject.ChangeLogin(Token);
					}
					return dapConnectionObject;
				}
			}
		}

		/// <summary>
		/// Static, so it is shared by all instances, unlike the per-instance command.
		/// </summary>
		private static object lockObj = new object();

		/// <summary>
		/// The secure client token used to access the PELNELIA server.
		/// </summary>
		public string Token { get; private set; }

		/// <summary>
		/// Not used by ISAPI catalogs; always empty.
		/// </summary>
		public string IxritraIdToken
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// The type of catalog being accessed by this object instance.
		/// </summary>
		public CatalogType Type
		{
			get { return CatalogType.ISAPI; }
		}

		/// <summary>
		/// Constructor for a catalog connection accessing an ISAPI catalog.
		/// </summary>
		/// <param name="url">The url of the ISAPI catalog DLL</param>
		public ISAPICatalogConnection(string url)
		{
			// The url must end in '/' because GetMetaProperties appends "DAP" to it, so "cat"
			// becomes "cat/" and later "cat/DAP". An empty url throws IndexOutOfRangeException
			// here, and a null url throws NullReferenceException.
			if (url[url.Length - 1] != '/')
			{
				url = string.Format("{0}/", url);
			}

			Token = string.Empty;
			Url = url;
		}

		/// <summary>
		/// Constructor taking a secure token to login with.
		/// </summary>
		/// <param name="url">The url of the ISAPI catalog DLL</param>
		/// <param name="secureToken">The secure token to login with</param>
		public ISAPICatalogConnection(string url, string secureToken)
		{
			// Same trailing '/' rule and the same exceptions as the other constructor.
			if (url[url.Length - 1] != '/')
			{
				url = string.Format("{0}/", url);
			}

			Token = secureToken;
			Url = url;
		}

		/// <summary>
		/// Checks whether this object instance represents the
		/// interface to a valid ISAPI connection.
		/// </summary>
		public bool IsValid()
		{
			// The getter builds the command on first access, so this returns true unless building
			// the command throws.
			return (dapConnection != null);
		}

		private bool DatasetIsWithinBoundingBox(DapDataset dataset, BoundingBox bbox, bool entirelyWithin)
		{
			// All comparisons are inclusive. With a box X range of 20 to 30, a dataset spanning 10
			// to 20 counts as overlapping, and one spanning 20 to 30 counts as entirely within.
			if (entirelyWithin)
			{
				// Dataset has to be entirely within the bbox
				if (dataset.MinX >= bbox.MinX && dataset.MinX <= bbox.MaxX &&
					dataset.MaxX >= bbox.MinX && dataset.MaxX <= bbox.MaxX &&
					dataset.MinY >= bbox.MinY && dataset.MinY <= bbox.MaxY &&
					dataset.MaxY >= bbox.MinY && dataset.MaxY <= bbox.MaxY)
				{
					return true;
				}
			}
			else
			{
				// Dataset must only overlap the bbox
				if (dataset.MaxX >= bbox.MinX && dataset.MaxY >= bbox.MinY && 
					dataset.MinX <= bbox.MaxX && dataset.MinY <= bbox.MaxY)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Searches the root of the catalog for datasets matching
		/// the given keyword / bbox parameters.
		/// </summary>
		/// <param name="keyword">
		/// The keyword to search for.
		/// </param>
		/// <param name="bbox">
		/// The bounding box to search within.
		/// If null, the search is not bounded.
		/// </param>
		/// <param name="structureQuery">
		/// The structured query XML string. The XML should be in this format:
		/// &lt;structured_query&gt;&lt;condition field="" operator="" value=""/&gt;&lt;/structured_query&gt;
		/// </param>
		/// <param name="entirelyWithin">
		/// If true, only return datasets that are entire within the given bounding box.
		/// If false, return datasets that overlap the bounding box.
		/// </param>
		/// <param name="maxResults">
		/// The maximum number of results to return.
		/// Use 0 to return all results.
		/// </param>
		/// <param name="startIndex">
		/// The start index into the (virtual) catalog to request, useful
		/// for getting subsequent 'pages' of results. Initial value should be 0.
		/// </param>
		public List<Dataset> Search(String keyword, String structureQuery,
			BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
		{
			// A null path and depth 0 search the whole catalog from the root.
			return Search(null, keyword, structureQuery, bbox, entirelyWithin, 0,
				startIndex, maxResults);
		}

		/// <summary>
		/// Searches the given path of the catalog for datasets matching
		/// the given keyword / bbox parameters.
		/// </summary>
		/// <param name="path">
		/// Catalog path to search in. If null, search root folder.
		/// </param>
		/// <param name="keyword">
		/// The keyword to search for.
		/// </param>
		/// <param name="bbox">
		/// The bounding box to search within.
		/// If null, the search is not bounded.
		/// </param>
		/// <param name="structureQuery">
		/// The structured query XML string. The XML should be in this format:
		/// &lt;structured_query&gt;&lt;condition field="" operator="" value=""/&gt;&lt;/structured_query&gt;
		/// </param>
		/// <param name="entirelyWithin">
		/// If true, only return datasets that are entire within the given bounding box.
		/// If false, return datasets that overlap the bounding box.
		/// </param>
		/// <param name="depth">
		/// The depth to search into the hierarchy. Use 0 to search all of path.
		/// </param>
		/// <param name="maxResults">
		/// The maximum number of results to return.
		/// Use 0 to return all results.
		/// </param>
		/// <param name="startIndex">
		/// The start index into the (virtual) catalog to request, useful
		/// for getting subsequent 'pages' of results. Initial value should be 0.
		/// </param>
		public List<Dataset> Search(String path, String keyword, String structureQuery,
			BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
		{
			List<Ixritra.DAP.Xml.Client.DataSet> results = new List<Ixritra.DAP.Xml.Client.DataSet>();
			List<Dataset> datasets = new List<Dataset>();
			
			dapConnection.GetCatalog(path, depth, startIndex, maxResults,
				keyword, structureQuery, bbox == null ? null : bbox.ToXmlBoundingBox(), out results);

			foreach (Ixritra.DAP.Xml.Client.DataSet xmlDataset in results)
			{
				DapDataset dataset = FromXmlDataset(xmlDataset);
				// The server has already filtered by keyword, query and box, and this second test
				// applies the entirelyWithin choice. Because it runs after the server has paged by
				// startIndex and maxResults, a page can hold fewer datasets than maxResults.
				if (bbox == null || DatasetIsWithinBoundingBox(dataset, bbox, entirelyWithin))
				{
					datasets.Add(dataset);
				}
			}

			return datasets;
		}

		/// <summary>
		/// Finds the total number of records returned by the search query.
		/// </summary>
		/// <param name="keyword">
		/// The keyword to search for.
		/// </param>
		/// <param name="bbox">
		/// The bounding box to search within.
		/// If null, the search is not bounded.
		/// </param>
		/// <param name="structureQuery">
		/// The structured query XML string. The XML should be in this format:
		/// &lt;structured_query&gt;&lt;condition field="" operator="" value=""/&gt;&lt;/structured_query&gt;
		/// </param>
		/// <param name="entirelyWithin">
		/// If true, only return datasets that are entire within the given bounding box.
		/// If false, return datasets that overlap the bounding box.
		/// </param>
		/// <param name="maxResults">
		/// The maximum number of results to return.
		/// Use 0 to return all results.
		/// </param>
		/// <param name="startIndex">
		/// The start index into the (virtual) catalog to request, useful
		/// for getting subsequent 'pages' of results. Initial value should be 0.
		/// </param>
		public int GetSearchCount(String keyword, String structureQuery,
			BoundingBox bbox, bool entirelyWithin, int startIndex, int maxResults)
		{
			try
			{
				int totalSize;

				// Any failure yields -1, so callers must tell -1 apart from a count of zero.
				dapConnection.GetDataSetCount(null, 0, startIndex, maxResults, keyword,
									structureQuery, bbox == null ? null : bbox.ToXmlBoundingBox(), out totalSize);

				return totalSize;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Finds the total number of records returned by the search query.
		/// </summary>
		/// <param name="path">
		/// Catalog path to search in. If null, search root folder.
		/// </param>
		/// <param name="keyword">
		/// The keyword to search for.
		/// </param>
		/// <param name="bbox">
		/// The bounding box to search within.
		/// If null, the search is not bounded.
		/// </param>
		/// <param name="structureQuery">
		/// The structured query XML string. The XML should be in this format:
		/// &lt;structured_query&gt;&lt;condition field="" operator="" value=""/&gt;&lt;/structured_query&gt;
		/// </param>
		/// <param name="entirelyWithin">
		/// If true, only return datasets that are entire within the given bounding box.
		/// If false, return datasets that overlap the bounding box.
		/// </param>
		/// <param name="depth">
		/// The depth to search into the hierarchy. Use 0 to search all of path.
		/// </param>
		/// <param name="maxResults">
		/// The maximum number of results to return.
		/// Use 0 to return all results.
		/// </param>
		/// <param name="startIndex">
		/// The start index into the (virtual) catalog to request, useful
		/// for getting subsequent 'pages' of results. Initial value should be 0.
		/// </param>
		public int GetSearchCount(String path, String keyword, String structureQuery,
			BoundingBox bbox, bool entirelyWithin, int depth, int startIndex, int maxResults)
		{
			try
			{
				int totalSize;

				// Same -1 on failure as the root overload.
				dapConnection.GetDataSetCount(path, depth, startIndex, maxResults, keyword,
										structureQuery, bbox == null ? null : bbox.ToXmlBoundingBox(), out totalSize);

				return totalSize;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Gets an Image object of the dataset.
		/// </summary>
		/// <param name="dataSet">
		/// The dataset to draw a map of.
		/// </param>
		/// <param name="bbox">
		/// The bounding box to use when drawing.
		/// </param>
		/// <param name="format">
		/// The image format.
		/// </param>
		/// <param name="resolution">
		/// The desired resolution of the image in pixels.
		/// </param>
		public Image GetImage(Dataset dataSet, BoundingBox bbox,
			                  DAPImageFormat format, Resolution resolution)
		{
			try
			{
				ArrayList xmlDatasets = new ArrayList();
				xmlDatasets.Add(ToXmlDataset(dataSet));
				XmlDocument xmlResponse = dapConnection.GetImageEx(ImageHelper.ToXmlType(format),
											     bbox.ToXmlBoundingBox(),
												 resolution.ToXmlResolution(),
												 false, false, xmlDatasets);

				// The image arrives as Base64 text in the first child of the picture node. A
				// missing node, bad Base64 or unreadable image data all reach the catch and give
				// null.
				String xpath = string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "image", "picture");
				XmlNode pictureNode = xmlResponse.SelectSingleNode(xpath);
				XmlNode text = pictureNode.ChildNodes[0];
				byte[] bytes = Convert.FromBase64String(text.Value);

				MemoryStream memStream = new MemoryStream();
				memStream.Write(bytes, 0, bytes.Length);
				memStream.Position = 0;

				Image image;
				using (Image loaded = Image.FromStream(memStream))
				{
					image = new Bitmap(loaded);
				}
				memStream.Dispose();

				return image;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Draws a browser map
		/// </summary>
		public Image DrawBrowserMap(BoundingBox bbox, DAPImageFormat format, Resolution resolution)
		{
			try
			{
				
				// This is the same request shape as GetImage, but with the first flag true and an
				// empty dataset list. Failures give null in the same way.
				XmlDocument xmlResponse = dapConnection.GetImage(ImageHelper.ToXmlType(format),
												 bbox.ToXmlBoundingBox(),
												resolution.ToXmlResolution(), true,
												false, new ArrayList());

				String xpath = string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "image", "picture");
				XmlNode pictureNode = xmlResponse.SelectSingleNode(xpath);
				XmlNode text = pictureNode.ChildNodes[0];
				byte[] bytes = Convert.FromBase64String(text.Value);

				MemoryStream memStream = new MemoryStream();
				memStream.Write(bytes, 0, bytes.Length);
				memStream.Position = 0;

				Image image;
				using (Image loaded = Image.FromStream(memStream))
				{
					image = new Bitmap(loaded);
				}
				memStream.Dispose();

				return image;
			}
			catch
			{
				return null;
			}
		}

		public ServerConfiguration GetConfiguration()
		{
			int major = 0;
			int minor = 0;
			double dMaxX = 0;
			double dMaxY = 0;
			double dMinX = 0;
			double dMinY = 0;
			string sProjection = string.Empty;
			string sDatum = string.Empty;
			string sMethod = string.Empty;
			string sUnits = string.Empty;
			string localDatum = string.Empty;

			XmlDocument xmlConfig = dapConnection.GetConfiguration();
			String xpath = string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "configuration", "meta");
			Ixritra.DAP.Xml.Client.Configuration config = new Ixritra.DAP.Xml.Client.Configuration(xmlConfig.SelectSingleNode(xpath));

			config.GetVersion(out major, out minor);

			config.GetDefaultAOI(out dMaxX, out dMaxY, out dMinX, out dMinY, out sProjection,
								out sDatum, out sMethod, out sUnits, out localDatum);
			BoundingBox defExtents = GetBoundingBox(dMaxX, dMaxY, dMinX, dMinY, sProjection,
					sDatum, sMethod, sUnits, localDatum);

			// Build out list of AOI's
			ArrayList aoiList = config.GetAreaList() as ArrayList;
			Dictionary<string, BoundingBox> areasOfInterest = new Dictionary<string, BoundingBox>();
			string areaLocalDatum = string.Empty;
			foreach (string entry in aoiList)
			{
				areaLocalDatum = string.Empty;
				config.GetBoundingBox(entry, out dMaxX, out dMaxY, out dMinX, out dMinY, out areaLocalDatum);
				// Areas are keyed by name, so a duplicate area name makes Dictionary.Add throw
				// ArgumentException. Area boxes carry only a local datum, while the default
				// extents carry the full coordinate system.
				areasOfInterest.Add(entry, new BoundingBox(dMaxX, dMaxY, dMinX, dMinY, areaLocalDatum));
			}

			ServerConfiguration serverConfig = new ServerConfiguration(config.GetServerName(),
				config.bLogin(),
				config.UseBingAsBrowserMap(),
				defExtents,
				areasOfInterest,
				major,
				minor);

			return serverConfig;
		}

		/// <summary>
		/// Helper method to get a BoundingBox from the XML config.
		/// </summary>
		private BoundingBox GetBoundingBox(Double maxX, Double maxY, Double minX, Double minY,
			String projection, String datum, String method, String unit, String localdatum)
		{
			Ixritra.DAP.Xml.Client.BoundingBox xmlBbox =
				new Ixritra.DAP.Xml.Client.BoundingBox(maxX, maxY, minX, minY);
			xmlBbox.CoordinateSystem = new Ixritra.DAP.Xml.Client.CoordinateSystem();
			xmlBbox.CoordinateSystem.Projection = projection;
			xmlBbox.CoordinateSystem.Datum = datum;
			xmlBbox.CoordinateSystem.Method = method;
			xmlBbox.CoordinateSystem.Units = unit;
			xmlBbox.CoordinateSystem.LocalDatum = localdatum;

			return new BoundingBox(xmlBbox);
		}

		public List<HierarchyDirectory> GetCatalogHierarchy(String keyword, String structureQuery,
			BoundingBox bbox, bool entirelyWithin)
		{
			List<HierarchyDirectory> hierarchy = new List<HierarchyDirectory>();
			XmlDocument xmlHierarchy = dapConnection.GetCatalogHierarchy(
				keyword, structureQuery, bbox.ToXmlBoundingBox());

			XmlReader reader = new XmlNodeReader(xmlHierarchy);
			// The first "folder" element becomes the root of a new document. Every node of the
			// tree is expected to carry a name attribute.
			if (reader.ReadToFollowing("folder"))
			{
				XmlDocument subDocument = new XmlDocument();
				subDocument.Load(reader);

				if (subDocument.ChildNodes[0] != null)
				{
					foreach (XmlNode child in subDocument.ChildNodes)
					{
						string hName = child.Attributes["name"].Value;
						HierarchyDirectory hDir = new HierarchyDirectory(hName);
						hDir.Children = GetChildren(child.ChildNodes);
						hierarchy.Add(hDir);
					}
				}
			}
			return hierarchy;
		}

		private List<HierarchyDirectory> GetChildren(XmlNodeList children)
		{
			List<HierarchyDirectory> ThisLevel = new List<HierarchyDirectory>();
			// XmlNodeList returns null for an index past the end, so an empty list gives an empty
			// level and ends the recursion.
			if (children[0] != null)
			{
				foreach (XmlNode child in children)
				{
					string hName = child.Attributes["name"].Value;
					HierarchyDirectory hDir = new HierarchyDirectory(hName);
					hDir.Children = GetChildren(child.ChildNodes);
					ThisLevel.Add(hDir);
				}
			}
			return ThisLevel;
		}

		/// <summary>
		/// Gets the name of the file associated with a dataset.
		/// </summary>
		public String GetDatasetFileName(DapDataset dataset)
		{
			String strFileName = string.Empty;
			dapConnection.GetDataSetFileName(ToXmlDataset(dataset), out strFileName);
			return strFileName;
		}

		public IDictionary<string, string> GetStructuredQueryFields()
		{
			IDictionary<string, string> data = new Dictionary<string, string>();
			dapConnection.GetStructuredQueryFields(out data, null);
			return data;
		}

		public List<string> GetStructuredQueryFieldOperators(string field)
		{
			List<string> data = new List<string>();
			dapConnection.GetStructuredQueryFieldOperators(field, out data);
			return data;
		}

		public List<string> GetStructuredQueryFieldValues(string field)
		{
			List<string> data = new List<string>();
			dapConnection.GetStructuredQueryFieldValues(field, out data);
			return data;
		}

		public String GetDisclaimer(Dataset dataset)
		{
			XmlReader xmlResponse = null;
			try
			{
				xmlResponse = dapConnection.GetDisclaimerEx(ToXmlDataset(dataset), null);
			}
			catch (System.Net.WebException ex)
			{
				// A WebException is rethrown with the dataset title added to its Data. Any other
				// failure of the request is treated as having no disclaimer.
				ex.Data["dataset"] = dataset.Title;
				throw;
			}
			catch
			{
				return string.Empty;
			}

			try
			{
				if (xmlResponse.ReadToFollowing("disclaimer"))
				{
					String value = xmlResponse.GetAttribute("value");
					// The compare ignores case, so "True" also counts. Any other value, or a
					// missing attribute, falls through to the empty result.
					if (String.Compare(value, "true", true) == 0)
					{
						// we have an encoded disclaimer to store
						string tempFile = Path.GetTempFileName();
						try
						{
							// GetTempFileName creates an empty .tmp file. It is removed because
							// the content goes to the same name with an .htm extension, and a
							// failed delete is ignored. FileMode.Create then replaces any existing
							// .htm of that name.
							File.Delete(tempFile);
						}
						catch { }

						tempFile = Path.ChangeExtension(tempFile, ".htm");

						FileStream file = new FileStream(tempFile, FileMode.Create);
						byte[] byteBuf = new byte[64 * 1024];
						int count = 0;
						// write the file 
						do
						{
							// ReadElementContentAsBase64 returns 0 once the element content is
							// used up, which ends the loop. Each pass writes up to 65536 decoded
							// bytes, so 150000 bytes are written as 65536, 65536 and 18928,
							// followed by a final read of 0.
							count = xmlResponse.ReadElementContentAsBase64(byteBuf, 0, 64 * 1024);
							file.Write(byteBuf, 0, count);
						} while (count != 0);

						if (file != null)
						{
							file.Close();
						}

						file = null;
						// The caller receives the .htm path and is responsible for the file. An
						// empty string means the server sent no encoded disclaimer.
						return tempFile;
					}
				}
			}
			finally
			{
				if (xmlResponse != null)
				{
					xmlResponse.Close();
				}
			}
				
			return string.Empty;
		}

		public XmlDocument GetMetadata(string datasetIdentifier)
		{
			return dapConnection.GetXMLMetaData(datasetIdentifier);
		}
		
		public DatasetProperties GetProperties(string datasetIdentifier)
		{
			Ixritra.Engine.Core.SWIG.IMETA metaObj = null;
			DatasetProperties properties = new DatasetProperties();

			try
			{
				metaObj = GetMetaProperties(datasetIdentifier);
			
				// The code treats UInt32.MaxValue as the not-found handle, so every handle starts
				// at that value and is tested against it.
				UInt32 hMetaObj = UInt32.MaxValue;
				UInt32 hMetaAttrib = UInt32.MaxValue;
				UInt32 hMetaBMaxX = UInt32.MaxValue;
				UInt32 hMetaBMaxY = UInt32.MaxValue;
				UInt32 hMetaBMaxZ = UInt32.MaxValue;
				UInt32 hMetaBMinX = UInt32.MaxValue;
				UInt32 hMetaBMinY = UInt32.MaxValue;
				UInt32 hMetaBMinZ = UInt32.MaxValue;

				hMetaObj = metaObj.hResolveUMN(metaObj.hClassBase(), Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data", false);
				hMetaAttrib = metaObj.hResolveUMN(hMetaObj, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/CoordinateSystem", false);
				hMetaBMaxX = metaObj.hResolveUMN(hMetaObj, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/BoundingMaxX", false);
				hMetaBMaxY = metaObj.hResolveUMN(hMetaObj, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/BoundingMaxY", false);
				hMetaBMaxZ = metaObj.hResolveUMN(hMetaObj, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/BoundingMaxZ", false);
				hMetaBMinX = metaObj.hResolveUMN(hMetaObj, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/BoundingMinX", false);
				hMetaBMinY = metaObj.hResolveUMN(hMetaObj, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/BoundingMinY", false);
				hMetaBMinZ = metaObj.hResolveUMN(hMetaObj, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/BoundingMinZ", false);

				// Each bound stays zero when its attribute handle is missing or sGetAttribValue
				// returns non-zero.
				properties.NativeMaxX = 0.0;
				properties.NativeMaxY = 0.0;
				properties.NativeMaxZ = 0.0;
				properties.NativeMinX = 0.0;
				properties.NativeMinY = 0.0;
				properties.NativeMinZ = 0.0;

				properties.CoordinateSystem = null;
				if (hMetaObj != UInt32.MaxValue)
				{
					// This object is created whenever the Data class resolves, so CoordinateSystem
					// is non-null even without the CoordinateSystem attribute. It is null only
					// when the class itself is absent.
					Ixritra.Engine.Core.SWIG.IIPJ coordSys = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();

					if (hMetaAttrib != UInt32.MaxValue)
					{
						metaObj.sGetObject(hMetaObj, hMetaAttrib, coordSys.pGetInternal());
					}
					
					double attribValue = 0.0;
					if (hMetaBMaxX != UInt32.MaxValue && metaObj.sGetAttribValue(hMetaObj, hMetaBMaxX, ref attribValue) == 0)
						properties.NativeMaxX = attribValue;
					if (hMetaBMaxY != UInt32.MaxValue && metaObj.sGetAttribValue(hMetaObj, hMetaBMaxY, ref attribValue) == 0)
						properties.NativeMaxY = attribValue;
					if (hMetaBMaxZ != UInt32.MaxValue && metaObj.sGetAttribValue(hMetaObj, hMetaBMaxZ, ref attribValue) == 0)
						properties.NativeMaxZ = attribValue;
					if (hMetaBMinX != UInt32.MaxValue && metaObj.sGetAttribValue(hMetaObj, hMetaBMinX, ref attribValue) == 0)
						properties.NativeMinX = attribValue;
					if (hMetaBMinY != UInt32.MaxValue && metaObj.sGetAttribValue(hMetaObj, hMetaBMinY, ref attribValue) == 0)
						properties.NativeMinY = attribValue;
					if (hMetaBMinZ != UInt32.MaxValue && metaObj.sGetAttribValue(hMetaObj, hMetaBMinZ, ref attribValue) == 0)
						properties.NativeMinZ = attribValue;

					properties.CoordinateSystem = coordSys;
				}

				// Clear error system
				GeoEngine.Core.GXNet.CSYS.iClearErrAP();
				return properties;
			}
			finally
			{
				if (metaObj != null)
				{
					metaObj.Destroy();
				}
			}
		}

		public DocumentProperties GetDocumentProperties(string datasetIdentifier)
		{
			Ixritra.Engine.Core.SWIG.IMETA metaObj = null;
			DocumentProperties properties = new DocumentProperties();
			try
			{
				metaObj = GetMetaProperties(datasetIdentifier);

				string stringValue = String.Empty;
				// Casting to int turns the UInt32.MaxValue not-found handle into -1 under the
				// default unchecked conversion, which is the value tested below.
				int hDocument = (int)metaObj.hResolveUMN(metaObj.hClassBase(), Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/Document", false);
				if (hDocument != -1)
				{
					// Both the buffer and the read are sized at 1040 characters. Extension keeps
					// its default when the Document class is absent.
					UTF8RefString refStr = new UTF8RefString(stringValue, 1040);
					UInt32 hMetaExt = metaObj.hResolveUMN((UInt32)hDocument, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Document/Extension", false);
					metaObj.sGetAttribString((UInt32)hDocument, hMetaExt, ref refStr, 1040);
					properties.Extension = refStr.m_strRef;
				}
				return properties;
			}
			finally
			{
				if (metaObj != null)
				{
					metaObj.Destroy();
				}
			}
		}

		/// <summary>
		/// Gets the grid properties
		/// </summary>
		public GridProperties GetGridProperties(string datasetIdentifier)
		{
			UInt32 hMetaClass;
			UInt32 hMetaAttrib;
			UInt32 hMetaAttrib2;

			int gridXSize = 0;
			int gridYSize = 0;
			double gridXOrigin = 0.0;
			double gridYOrigin = 0.0;
			double gridXCellSize = 0.0;
			double gridYCellSize = 0.0;

			Ixritra.Engine.Core.SWIG.IMETA metaObj = null;
			GridProperties properties = new GridProperties();
			try
			{
				metaObj = GetMetaProperties(datasetIdentifier);

				hMetaClass = metaObj.hResolveUMN(metaObj.hClassBase(), Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/Grid", false);
				hMetaAttrib = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Grid/X Dimension", false);
				hMetaAttrib2 = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Grid/Y Dimension", false);

				// Grid Size
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib, ref gridXSize);
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib2, ref gridYSize);

				// Location
				hMetaClass = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/Grid/Location", false);
				hMetaAttrib = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Grid/Location/X Origin", false);
				hMetaAttrib2 = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Grid/Location/Y Origin", false);
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib, ref gridXOrigin);
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib2, ref gridYOrigin);

				// Location Separation
				hMetaAttrib = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Grid/Location/X Point Separation", false);
				hMetaAttrib2 = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Grid/Location/Y Point Separation", false);
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib, ref gridXCellSize);
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib2, ref gridYCellSize);

				properties.XCellSize = gridXCellSize;
				properties.XOrigin = gridXOrigin;
				properties.XSize = gridXSize;
				properties.YCellSize = gridYCellSize;
				properties.YOrigin = gridYOrigin;
				properties.YSize = gridYSize;
				return properties;
			}
			finally
			{
				if (metaObj != null)
				{
					metaObj.Destroy();
				}
			}

		}

		/// <summary>
		/// Gets the HXYZ properties
		/// </summary>
		public HXYZProperties GetHXYZProperties(string datasetIdentifier)
		{
			UInt32 hMetaClass;
			UInt32 hMetaAttrib;
			UInt32 hMetaAttrib2;

			int fields = 0;
			int records = 0;

			Ixritra.Engine.Core.SWIG.IMETA metaObj = null;
			HXYZProperties properties = new HXYZProperties();
			try
			{
				metaObj = GetMetaProperties(datasetIdentifier);

				hMetaClass = metaObj.hResolveUMN(metaObj.hClassBase(), Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/HXYZ", false);
				hMetaAttrib = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/HXYZ/Fields", false);
				hMetaAttrib2 = metaObj.hResolveUMN(hMetaClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/HXYZ/Records", false);

				// Fields and records
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib, ref fields);
				metaObj.sGetAttribValue(hMetaClass, hMetaAttrib2, ref records);

				properties.Fields = fields;
				properties.Records = records;
				return properties;
			}
			finally
			{
				if (metaObj != null)
				{
					metaObj.Destroy();
				}
			}
		}

		/// <summary>
		/// Gets the Map Properties
		/// </summary>
		public MapProperties GetMapProperties(string datasetIdentifier)
		{
			GeoEngine.Core.GXNet.CLTB table = null;
			String tempFile = String.Empty;
			int subTableLoc = -1;
			SortedList<double, int> resolutionList = new SortedList<double, int>();
			Ixritra.Engine.Core.SWIG.IMETA metaObj = null;
			MapProperties properties = new MapProperties();

			try
			{
				metaObj = GetMetaProperties(datasetIdentifier);

				// Use sub tables to populate the resolution
				tempFile = Path.GetTempFileName();
				subTableLoc = (int)metaObj.hResolveUMN(metaObj.hClassBase(), Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/HMAP/Indexes", false);
				if (subTableLoc != -1)
				{
					metaObj.sExportTableCSV((UInt32)subTableLoc, tempFile);
					table = GeoEngine.Core.GXNet.CLTB.Create(tempFile, 0, 1, string.Empty);
					double resValue;
					int indexValue;
					int records = table.iRecords();
					// Fields are found by the names "0" and "2". Column "2" supplies the
					// resolution, which becomes the key, so the list is sorted ascending by
					// resolution. Column "0" supplies the value. A repeated resolution makes
					// SortedList.Add throw ArgumentException.
					int hResField = table.iFindField("2");
					int hIndexField = table.iFindField("0");
					for (int i = 0; i < records; i++)
					{
						resValue = table.rGetReal(i, hResField);
						indexValue = table.iGetInt(i, hIndexField);
						resolutionList.Add(resValue, indexValue);
					}
				}
				properties.ResolutionList = resolutionList;
				return properties;
			}
			finally
			{
				if (metaObj != null)
				{
					metaObj.Destroy();
				}

				if (tempFile != String.Empty)
				{
					File.Delete(tempFile);
				}

				if (table != null)
				{
					table.Dispose();
				}
			}
		}

		/// <summary>
		/// Gets the voxel properties
		/// </summary>
		public VoxelProperties GetVoxelProperties(string datasetIdentifier)
		{
			GeoEngine.Core.GXNet.CLTB table = null; ;
			String tempFile = String.Empty;
			int subTableLoc = -1;
			SortedList<double, int> resolutionList = new SortedList<double, int>();
			SortedList<double, int> xSizeList = new SortedList<double, int>();
			SortedList<double, int> ySizeList = new SortedList<double, int>();
			SortedList<double, int> zSizeList = new SortedList<double, int>();
			Ixritra.Engine.Core.SWIG.IMETA metaObj = null;
			VoxelProperties properties = new VoxelProperties();

			try
			{
				metaObj = GetMetaProperties(datasetIdentifier);

				// Use sub tables to populate the resolution
				tempFile = Path.GetTempFileName();
				subTableLoc = (int)metaObj.hResolveUMN(metaObj.hClassBase(), Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/VOX/Indexes", false);
				if (subTableLoc != -1)
				{
					metaObj.sExportTableCSV((UInt32)subTableLoc, tempFile);
					table = GeoEngine.Core.GXNet.CLTB.Create(tempFile, 0, 1, string.Empty);
					double resValue;
					int index;
					int zSize;
					int ySize;
					int records = table.iRecords();
					int hResField = table.iFindField("3");
					int hIndexField = table.iFindField("0");
					int hZField = table.iFindField("1");
					int hYField = table.iFindField("2");
					for (int i = 0; i < records; i++)
					{
						resValue = table.rGetReal(i, hResField);
						index = table.iGetInt(i, hIndexField);
						zSize = table.iGetInt(i, hZField);
						ySize = table.iGetInt(i, hYField);
						// Read the mapping from the code, not the variable names. X gets column
						// "2", Y gets column "1" and Z gets column "0", each keyed by the
						// resolution in column "3". ResolutionList values are always 0.
						// SortedList.Add throws ArgumentException if two rows share a resolution,
						// which ends the whole call.
						resolutionList.Add(resValue, 0);
						xSizeList.Add(resValue, ySize);
						ySizeList.Add(resValue, zSize);
						zSizeList.Add(resValue, index);
					}
				}
				properties.ResolutionList = resolutionList;
				properties.X = xSizeList;
				properties.Y = ySizeList;
				properties.Z = zSizeList;
				return properties;
			}
			finally
			{
				if (metaObj != null)
				{
					metaObj.Destroy();
				}

				if (tempFile != String.Empty)
				{
					File.Delete(tempFile);
				}

				if (table != null)
				{
					table.Dispose();
				}
			}
		}

		/// <summary>
		/// Get the file properties for a specific Dataset.
		/// </summary>
		internal Ixritra.Engine.Core.SWIG.IMETA GetMetaProperties(string datasetIdentifier)
		{
			UInt32 hClass;
			UInt32 hClassInformation;

			// lockObj is static, so every instance takes this lock and only one dataset
			// description runs at a time in the process.
			lock (lockObj)
			{
				Ixritra.PELNELIA.Core.SWIG.IDapTaskConnector interfaceObj = null;
				Ixritra.Engine.Core.SWIG.IMETA objMetaData = null;

				try
				{
					// Don't report any Ixritra Messages
					int numErrors = GeoEngine.Core.GXNet.CSYS.iNumErrorsAP();
					// Server messages are switched off before the request, and the error count
					// taken beforehand is passed to HandleErrors if the lookup fails.
					GeoEngine.Core.GXNet.CSYS.SetServerMessagesAP(0);

					interfaceObj = Ixritra.PELNELIA.Core.SWIG.IDapTaskConnector.ipCreate(GeoEngine.Core.GXNet.CGXNETCore.GetGeoGXHandle(), this.Url + "DAP", string.Empty);
					objMetaData = Ixritra.Engine.Core.SWIG.IMETA.ipCreate();
					interfaceObj.DescribeDataSet(datasetIdentifier, objMetaData);

					Ixritra.Engine.Core.SWIG.IMETA objMetaInformation = Ixritra.Engine.Core.SWIG.IMETA.ipCreate();
					hClass = objMetaData.hResolveUMN(objMetaData.hClassBase(), Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Core/DAP/Data/DatasetInfo", false);
					hClassInformation = objMetaData.hResolveUMN(hClass, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Core/DAP/Data/DatasetInfo/Information", false);
					// Either handle missing means the description has no information block. The
					// new objMetaInformation is destroyed before throwing because it will not be
					// returned.
					if (hClass == UInt32.MaxValue || hClassInformation == UInt32.MaxValue)
					{
						objMetaInformation.Destroy();

						// Report error
						ISAPIFileConnection.HandleErrors(numErrors);
						throw new Exception("Unable to load dataset properties");
					}

					objMetaData.sGetObject(hClass, hClassInformation, objMetaInformation.pGetInternal());
					// The caller owns the returned IMETA and must Destroy it, as every properties
					// method here does in its finally block. objMetaData and interfaceObj are
					// destroyed on every path, including the throw above.
					return (objMetaInformation);
				}
				finally
				{
					if (objMetaData != null)
					{
						objMetaData.Destroy();
					}

					if (interfaceObj != null)
					{
						interfaceObj.Destroy();
					}
				}
			}
		}

		public XmlDocument GetStylesheet(string styleSheet)
		{
			return dapConnection.GetStylesheet(styleSheet);
		}

		public SortedList<string, string> ListStylesheets()
		{
			SortedList<string, string> stylesheets;
			dapConnection.ListStylesheets(out stylesheets);
			return stylesheets;
		}

		private static Ixritra.DAP.Xml.Client.DataSet ToXmlDataset(DapDataset dataset)
		{
			Ixritra.DAP.Xml.Client.DataSet xmlDataset = new Ixritra.DAP.Xml.Client.DataSet()
			{
				Boundary = dataset.Boundary.ToXmlBoundingBox(),
				Url = dataset.ServerUrl,
				Hierarchy = dataset.Hierarchy,
				Name = dataset.ServerId,
				Original = dataset.HasOriginal,
				Stylesheet = dataset.Stylesheet,
				Title = dataset.Title,
				Type = dataset.Type.ToString()
			};

			return xmlDataset;
		}

		/// <summary>
		/// Carries only url, server id, title and type. The boundary, hierarchy, stylesheet and
		/// original flag are not set.
		/// </summary>
		private static Ixritra.DAP.Xml.Client.DataSet ToXmlDataset(Dataset dataset)
		{
			Ixritra.DAP.Xml.Client.DataSet xmlDataset = new Ixritra.DAP.Xml.Client.DataSet()
			{
				Url = dataset.ServerUrl,
				Name = dataset.ServerId,
				Title = dataset.Title,
				Type = dataset.Type.ToString()
			};
			return xmlDataset;
		}

		private static DapDataset FromXmlDataset(Ixritra.DAP.Xml.Client.DataSet dataSet)
		{
			// Type matching is case-insensitive. A type string with no matching DatasetType makes
			// Enum.Parse throw ArgumentException, so one such dataset makes Search throw instead
			// of returning a list.
			DapDataset dsetData = new DapDataset(
				new BoundingBox(dataSet.Boundary),
				dataSet.Url,
				dataSet.Title,
				dataSet.Name,
				(Dataset.DatasetType)Enum.Parse(typeof(Dataset.DatasetType), dataSet.Type, true),
				dataSet.Stylesheet,
				dataSet.Hierarchy,
				dataSet.Original);
			return dsetData;
		}
	}
}
