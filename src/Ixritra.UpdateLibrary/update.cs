/*
 * Describes one product update as a data contract and moves it to and from an XML file. Load opens
 * the file, reads it through an XmlReader with a DataContractSerializer and returns the rebuilt
 * object. Save does the reverse and writes indented XML. Both use a serializer for the Update
 * type, so a file written by Save matches what Load expects.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Collections;

namespace Ixritra.UpdateLibrary
{
	[DataContract]
	public class Update
	{
		/// <summary>
		/// Enum values are written to the XML by member name, so renaming a member stops older
		/// files from reading.
		/// </summary>
		public enum UpdateType { Hotfix, Upgrade, Update };
		[DataMember]
		public String ProductName { get; set; }
		[DataMember]
		public String ProductCode { get; set; }
		[DataMember]
		public UpdateType Type { get; set; }
		[DataMember]
		public String Version { get; set; }
		[DataMember]
		public String PreviousVersion { get; set; }
		[DataMember]
		public String MessageBoxText { get; set; }
		[DataMember]
		public IDictionary<String, String> LanguageSpecificMessageBoxText { get; set; }
		[DataMember]
		public String ReleaseNotesURL { get; set; }
		[DataMember]
		public IDictionary<String, String> LanguageSpecificReleaseNotesURL { get; set; }
		[DataMember]
		public String DownloadURL { get; set; }
		[DataMember]
		public IDictionary<String, String> LanguageSpecificDownloadURL { get; set; }
		[DataMember]
		public String HotfixNumber { get; set; }
		[DataMember]
		public String PreviousHotfixNumber { get; set; }
		[DataMember]
		public String Description { get; set; }
		[DataMember]
		public IDictionary<String, String> LanguageSpecificDescription { get; set; }
		[DataMember]
		public String BuildDate { get; set; }
		[DataMember]
		public String AffectedLicenses { get; set; }
		/// <summary>
		/// Errors from opening the file or from XML that doesn't fit the contract propagate to the
		/// caller.
		/// </summary>
		static public Update Load(String updateFileName)
		{
			Update currentVersion = null;
			var fileInfo = new FileInfo(updateFileName);
			using (FileStream fileStreamReader = fileInfo.OpenRead())
			{
				using (XmlReader xreader = XmlReader.Create(fileStreamReader))
				{
					var s = new DataContractSerializer(typeof(Update));
					currentVersion = (Update)s.ReadObject(xreader);
				}
			}
			return (currentVersion);
		}
		public void Save(String updateFileName)
		{
			var s = new DataContractSerializer(typeof(Update));
			var fileInfo = new FileInfo(updateFileName);
			// FileInfo.Create makes a new file or empties an existing one, so any earlier content
			// is replaced.
			using (FileStream fileStreamWriter = fileInfo.Create())
			{
				var settings = new XmlWriterSettings();
				settings.Indent = true;
				using (XmlWriter xwriter = XmlWriter.Create(fileStreamWriter, settings))
				{
					// These three calls write the root element, then every data member, then the
					// closing tag.
					s.WriteStartObject(xwriter, this);
					s.WriteObjectContent(xwriter, this);
					s.WriteEndObject(xwriter);
				}
				fileStreamWriter.Close();
			}
		}
	}
}
