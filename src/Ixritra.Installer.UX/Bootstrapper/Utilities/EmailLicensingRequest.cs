using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using MainUtils;

namespace Bootstrapper.Utilities
{
    /// <summary>
    /// The EmailLicensingRequest is shared by the two engines to generate the request
    /// for the license server.
    /// 
    /// There needs to be some minimal obfuscation, since the nonce is tied to the IxritraID. So
    /// even though its shared across engines, they both need the constants to encrypt it.
    /// </summary>
    public static class EmailLicensingRequest
    {
		/// <summary>
		/// The key is parts 1, 2 and 3 joined in that order: 5 + 8 + 3 = 16 bytes, a 128-bit key.
		/// Changing a part's length changes the key size. The response side must hold the same
		/// bytes to read the payload.
		/// </summary>
		static byte[] KeyPart1 = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };
		static byte[] KeyPart2 = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		static byte[] KeyPart3 = new byte[] { 0x00, 0x00, 0x00 };

		/// <summary>
		/// The IV parts join to 7 + 9 = 16 bytes, which matches the default 128-bit block size. Any
		/// other total makes the IV assignment throw.
		/// </summary>
		static byte[] IvPart1 = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		static byte[] IvPart2 = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };		

        /// <summary>
        /// The transport envelope for the license server.
        /// </summary>
        class Envelope
        {
            /// <summary>
            /// These field names become the JSON property names the license server reads, so
            /// renaming one changes the request format.
            /// </summary>
            public string LicenseKey1;
            public string LicenseKey2;
            public string Nonce;
            public string UserName;
        }

        /// <summary>
        /// Assembles the email request from the parameters provided.
        /// </summary>
        /// <param name="licenseKey1">First license key.</param>
        /// <param name="licenseKey2">Second license key.</param>
        /// <param name="nonce">Installer nonce.</param>
        /// <param name="userName">User name of the requester.</param>
        /// <returns>The delimited request body.</returns>
        public static string CreateRequestText(string licenseKey1, string licenseKey2, Guid nonce, string userName)
        {
            // A null license key or user name is left out of the JSON rather than written as null.
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
            };
            // The nonce is written in "D" form: 36 characters, hyphenated, no braces.
            var envelope = JsonConvert.SerializeObject(
                new Envelope
                {
                    LicenseKey1 = licenseKey1,
                    LicenseKey2 = licenseKey2,
                    Nonce = nonce.ToString("D"),
                    UserName = userName,
                }, settings);
            // The ciphertext is always a whole number of 16-byte blocks. So 16 bytes give 24
            // Base64 characters ending "==", 32 give 44 ending "=", and 48 give 64 with no
            // padding.
            var cipher = System.Convert.ToBase64String(Encrypt(System.Text.Encoding.UTF8.GetBytes(envelope)))
                //
                // This padding is harmless since we're going to be clipping the payload,
                // and it either makes no sense to have = in the middle of the line, or
                // its harmless since we can account for it in code at both ends.  This
                // does have the side effect of masking the difference between style
                // ==== and ==== (2 chars vs 4 chars) for the delimiters, which is a nuance
                // we wish to overlook.
                //
                .TrimEnd('=');

            // The trimmed Base64 holds no '=', so the first '=' after the payload marks where the
            // 15-character footer begins.
            var body = string.Format("==============={0}===============", cipher);
            return body;
        }

        /// <summary>
        /// +======================================================================================+
        /// |                                                                                      |
        /// |  While nowhere near actual security as we would want to impliment in another form,   |
        /// |  this is to prevent casual or nefarious inspection of the nonce.  Because the nonce  |
        /// |  is tied to the IxritraID of the owner of the product, we have a potential privacy   |
        /// |  issue if we don't obfuscate it.                                                     |
        /// |                                                                                      |
        /// +======================================================================================+
        /// </summary>
        /// <param name="plaintext">Bytes to encrypt.</param>
        /// <returns>The encrypted bytes.</returns>
        static byte[] Encrypt(byte[] plaintext)
        {
            // Encryption happens as the CryptoStream is read in Read mode. The padded final block
            // is produced only when the input reaches its end.
            using (var ms = new MemoryStream(plaintext, /* writable */ false))
            using (var ms2 = new MemoryStream())
            using (var alg = Rijndael.Create())
            {

				// Key and IV are set before CreateEncryptor, which is handed the same values.
				alg.Key = KeyPart1.Concat(KeyPart2).Concat(KeyPart3).ToArray();
				alg.IV = IvPart1.Concat(IvPart2).ToArray();

                var encryptor = alg.CreateEncryptor(alg.Key, alg.IV);
                using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Read))
                {
                    // CopyTo reads until the CryptoStream reports its end, final block included.
                    // So ms2 is complete before ToArray, even though cs is still open.
                    cs.CopyTo(ms2);
					return ms2.ToArray();
                }
            }
        }

		/// <summary>
		/// Instructs the OS to compse a MAPI (mailto:) request to the email client.  A default email client should 
		/// be installed.
		/// </summary>
		/// <param name="recipient">The email to receive this request.</param>
		/// <param name="subject">The subject line for the email.  Should be a convienent reference for whatever customer support process is quickest.</param>
        /// <param name="body">we can tell the user to send the actual contents we created, so no formatting is needed</param>
		public static void ComposeEmail(string recipient, string subject, string body)
		{
			// Subject and body are percent-escaped so that '=', '&' and line breaks in them cannot
			// cut the query short. The recipient goes in unescaped. A null subject or body becomes
			// empty.
			Process.Start(
				string.Format("mailto:{0}?subject={1}&body={2}", recipient,
					Uri.EscapeDataString(subject ?? string.Empty),
					Uri.EscapeDataString(body ?? string.Empty)));
		}

        /// <summary>
        /// Public API to launch an email license request if these parameters are at hand.
        /// </summary>
        /// <param name="licenseKey1">First license key.</param>
        /// <param name="licenseKey2">Second license key.</param>
        /// <param name="nonce">Installer nonce.</param>
        /// <param name="userName">User name of the requester.</param>
        public static void ComposeLicenseRequest(string licenseKey1, string licenseKey2, Guid nonce, string userName)
        {
            //
            // Generate the request to be sent
            //
            string bodyCipher = CreateRequestText(licenseKey1, licenseKey2, nonce, userName);

            //
            // Launch the email window and send a license request.
            //
            EmailLicensingRequest.ComposeEmail(
                    recipient: "licensing@vendor.example",
                    subject: QualeRoUtilities.SubjectLineForEmailLicensing,
                    body: bodyCipher
                );
        }
    }
}
