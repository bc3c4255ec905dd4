using Microsoft.Win32;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
	/// <summary>
	/// Holds the metadata a GDP server returned for a dataset, as plain text, XML, or both.
	/// </summary>
	[Translation("core", "GX/Seeker")]
	public class DapMetadataQuery : TranslateClass
	{
		/// <summary>
		/// GDP server returned XML payload.
		/// </summary>
		public string XmlString { get; set; }
			
		/// <summary>
		/// GDP server returned text payload.
		/// </summary>
		public string TextString { get; set; }

		/// <summary>
		/// Constructor for DapMetadataquery class that handles k/value information from GDP, which can
		/// be text, Xml, or both.
		/// </summary>
		/// <param name="textString"></param>
		/// <param name="xmlString"></param>
		public DapMetadataQuery(string textString, string xmlString)
		{
			TextString = textString;
			XmlString = xmlString;
		}
	}
}
