using System;
using System.Text;
using Newtonsoft.Json;

namespace Bootstrapper.Utilities
{
	/// <summary>
	/// This is the decoded reply: Products comes from Classes, and DataForGeolicense is Data
	/// decoded from Base64.
	/// </summary>
	public class EmailLicensingResponse
	{
		public string[] Products { get; private set; }
		public byte[] DataForGeolicense { get; private set; }

		/// <summary>
		/// Any failure, including bad Base64 or JSON, comes back as null instead of an exception,
		/// so callers must check for null.
		/// </summary>
		public static EmailLicensingResponse Parse(string input)
		{
			try
			{
				return ParseInternal(input);
			}
			catch (Exception)
			{
				return null;
			}			
		}

		static EmailLicensingResponse ParseInternal(string input)
		{
			var envelope = ParseEnvelopeFromEmailResponseText(input);
			if (envelope == null)
				return null;

			// Both fields are required, and a reply missing either one yields null rather than a
			// partial result.
			if (envelope.Classes == null)
				return null;

			if (envelope.Data == null)
				return null;

			return new EmailLicensingResponse
			{
				Products = envelope.Classes,
				DataForGeolicense = Convert.FromBase64String(envelope.Data)
			};
		}

		static Envelope ParseEnvelopeFromEmailResponseText(string input)
		{
			// The input is replaced with just the Base64 payload, padding restored.
			var isValid = RemoveHeaderAndFooterAndPad(ref input);
			if (!isValid)
				return null;

			var json = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(input));

			return JsonConvert.DeserializeObject<Envelope>(json);
		}

		/// <summary>
		/// Returns true if the text provided seems to be a properly formed email response.  This involves finding the delimeters and 
		/// removing any white space.  Sometimes a copy past would include line breaks that could not be accounted for, so this method
		/// tried to clean it up and only return true if it thinks it looks right.
		/// 
		/// Note that this method does NOT check for valid characters in the envelope, implicit cyptographic checks are accounted for
		/// in geolicense.exe, so there is no need to have internalcryptography with the payload stored in the script.
		/// </summary>
		/// <param name="input">The pasted response text; cleaned up in place.</param>
		static bool RemoveHeaderAndFooterAndPad(ref string input)
		{
			// Remove linebreaks, spaces, and tabs
			input = input.Replace("\t", string.Empty)
				.Replace("\r", string.Empty)
				.Replace("\n", string.Empty)
				.Replace(" ", string.Empty)
				.Trim();

			// Find the center of the delimiter, that is make sure that any excess equals on the
			// front end of the paylaod are trimmed, after which the payload will appear cleaner.
			int index = input.IndexOf("=====", StringComparison.InvariantCultureIgnoreCase);
			if (index == -1)
			{
				// delimiters not found??
				return false;				
			}
			// This starts at the first run of five '=' and strips the whole header, however long
			// it is.
			input = input.Substring(index).TrimStart('=');

			// now do the footer again -- and presently it should only have the tail delimiter
			// around.
			int event_horizon = input.IndexOf("=====", StringComparison.InvariantCultureIgnoreCase);
			if (event_horizon == -1)
			{
				return false;
			}
			// The next five-'=' run is the footer. Anything after it is dropped, and any stray '='
			// before it is trimmed.
			input = input.Substring(0, event_horizon).TrimEnd('=');

			// Finally ensure that the content of the payload is consistent with base-64.
			int pad = (4 - input.Length % 4);
			if (pad == 3)
			{
				// a single leftover character can never be valid base-64
				return false;
			}
			switch (pad)
			{
				case 0:
					break;
				case 4:
					// can happen if the data is around, just didn't hit the cutter
					break;
				default:
					input = input + new string('=', pad);
					break;
			}
			return true;
		}

		class Envelope
		{
			public string[] Classes;
			public string Data;
		}			
	}
}
