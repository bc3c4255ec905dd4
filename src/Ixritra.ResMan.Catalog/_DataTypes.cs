/*
 * Defines the catalog record and its collections, which are serialized with DataContractSerializer
 * as gzip-compressed XML. It also defines a SHA-1 digest type that compares by content, so old and
 * new catalogs can be matched file by file.
 */
using System;
using System.IO;
using Ionic.Zlib;
using System.Xml;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Ixritra.ResMan.Catalog
{
	[CollectionDataContract(ItemName="FileSignaturePair", KeyName="File")]
	public class FileSignatures : Dictionary<string, SHA1Digest>
	{
	}

	[CollectionDataContract(ItemName="FileName")]
	public class FileList: List<string>
	{ }

	[DataContract()]
	public class Catalog
	{
		/// <summary>
		/// Written first to the resource file as an 8-byte long, followed by SERIAL_VERSION as a
		/// 4-byte int; together they make the 12 bytes that come before the index-offset slot.
		/// </summary>
		public const Int64 RESOURCE_MAGIC_NO = -999888777666;
		public const int SERIAL_VERSION = 1;

		[DataMember()]
		public Version CatalogVersion { get; set;}

		[DataMember()]
		public Version CatalogBaseVersion { get; set; }

		[DataMember]
		public CatalogType Type { get; set; }

		[DataMember()]
		public FileSignatures Files { get; set; }
		[DataMember()]
		public FileList DeleteFiles { get; set; } 
		[DataMember()]
		public Int64 DownloadSize { get; set; }

		[DataMember()]
		public string Name { get; set; }

		[DataMember()]
		public string UpdateDescription { get; set;}

		[DataMember()]
		public string AffectedLicenses { get; set; }

		[DataMember()]
		public string AffectedLanguages { get; set; }

		[DataMember()]
		public string Author { get; set; }
			
		public Catalog()
		{
			Files = new FileSignatures();
			DeleteFiles = new FileList();
		}
		
		// Static load reads the old catalog. Save writes the new one
		public static Catalog Load(string catalogFileName)
		{
			Catalog result = null;

			var catFile = new FileInfo(catalogFileName);
			using (var afs = catFile.OpenRead())
			using (var zipStream = new Ionic.Zlib.GZipStream(afs, CompressionMode.Decompress))
			using (XmlReader reader = XmlReader.Create(zipStream))
			{
				// DataContractSerializer does not run the constructor, so a loaded catalog's Files
				// and DeleteFiles come only from the XML.
				var serializer = new DataContractSerializer(typeof(Catalog));
				result = (Catalog) serializer.ReadObject(reader);
			}

			return result;
		}

		/// <summary>
		/// The file is created anew, so a shorter catalog over a longer file leaves no stale
		/// trailing bytes.
		/// </summary>
		public void Save(string catalogFileName)
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(Catalog));
			var catalogFile = new FileInfo(catalogFileName);
			using (var fileStream = catalogFile.Create())
			using (var zipStream = new Ionic.Zlib.GZipStream(fileStream, CompressionMode.Compress))
			{
				XmlWriterSettings writerSettings = new XmlWriterSettings();
				writerSettings.Indent = true;
				// The XmlWriter is disposed inside the gzip stream's scope, so its buffered XML
				// reaches the compressor before the gzip stream is closed.
				using (XmlWriter writer = XmlWriter.Create(zipStream, writerSettings))
				{
					serializer.WriteStartObject(writer, this);
					serializer.WriteObjectContent(writer, this);
					serializer.WriteEndObject(writer);
				}
			}
		}
	}

	[DataContract()]
	public class SHA1Digest
	{
		/// <summary>
		/// XOR of all digest bytes, kept in step by the Digest setter, so its value ranges from 0
		/// to 255; for example, bytes 0x01 and 0x03 give 2.
		/// </summary>
		int hashCode;
		byte[] digest;
		
		[DataMember(IsRequired=true)]
		public byte[] Digest
		{
			get { return digest; }
			set { 
				digest = value; 
				hashCode = 0;
				if (digest != null)

				{
					foreach (var b in digest)
					{
						hashCode ^= b;
					}
				}
			}
		}

		/// <summary>
		/// Hashes the whole file content with SHA-1, giving a 20-byte digest.
		/// </summary>
		public static SHA1Digest ComputeFileDigest(FileInfo fi)
		{
			using (var fs = fi.OpenRead())
			{
				var sha = new SHA1CryptoServiceProvider();
				var hash = sha.ComputeHash(fs);
				fs.Close();
				return new SHA1Digest { Digest = hash };
			}
		}

		public override int GetHashCode()
		{
			return hashCode;
		}

		/// <summary>
		/// Equal only when both digests are non-null, non-empty, of the same length and
		/// byte-identical; two null or two empty digests compare unequal.
		/// </summary>
		public override bool Equals(object comp)
		{
			if (!(comp is SHA1Digest))
				return false;
			var otherSHA1 = comp as SHA1Digest;

			if (Digest != null && otherSHA1.Digest != null && Digest.Length > 0 && Digest.Length == otherSHA1.Digest.Length)
			{
				for (int i = 0; i < Digest.Length; i++)
				{
					if (Digest[i] != otherSHA1.Digest[i])
						return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Both operators call Equals on the left operand, which must not be null.
		/// </summary>
		public static bool operator==(SHA1Digest v1, SHA1Digest v2)
		{
			return v1.Equals(v2);
		}

		public static bool operator!=(SHA1Digest v1, SHA1Digest v2)
		{
			return !v1.Equals(v2);
		}

		public override string ToString()
		{
			return Digest != null ? System.Convert.ToBase64String(Digest) : "";
		}
	}
}
