/*
 * Tests the installer's licensing helpers: the registry-stored installer nonce and its Base32
 * codec, the parsing and building of e-mailed licence texts, the licence-server ping and pong
 * check, version comparison, and the search for an earlier install's licence files. Private
 * `Licensing` methods are reached through reflection by name and parameter list. Tests that touch
 * the registry or the file system create what they need and remove it in a `finally` block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Bootstrapper.Utilities;
using Ixritra.IdService.StandIn;
using MainUtils;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace Ixritra.Tests.Bootstrapper
{
    /// <summary>
    /// xUnit runs the test classes in one named collection one after another, so these tests never
    /// run at the same time as others that change the same static state.
    /// </summary>
    [Collection("Bootstrapper statics")]
    public class LicensingTests
    {
        /// <summary>
        /// Relative to `HKEY_LOCAL_MACHINE`. This test creates the key and may delete its parent.
        /// </summary>
        private const string AuthenticatorKey = @"SOFTWARE\Classes\XMV.Direct.Network.Authenticator\Authentications";

        // Job: the installer nonce is created once, stored Base32-encoded in the registry, and
        // read back (decoded) on every later call.
        [Fact]
        public void InstallerNonceIsStoredBase32AndReadBack()
        {
            // Records whether the key was already there, so the `finally` block removes only a
            // tree this test created.
            bool existed = Registry.LocalMachine.OpenSubKey(AuthenticatorKey) != null;
            Registry.LocalMachine.CreateSubKey(AuthenticatorKey).Close();
            try
            {
                // Two calls in a row: the first one creates the nonce if it is missing, and the
                // second must return the same value from the registry.
                Guid first = InvokeNonce();
                Guid second = InvokeNonce();

                Assert.NotEqual(Guid.Empty, first);
                Assert.Equal(first, second);
                using (var key = Registry.LocalMachine.OpenSubKey(AuthenticatorKey))
                {
                    // The value's name is "MAC:" plus the Base32 of the ASCII label. The value is
                    // a byte array holding ASCII Base32 text, which must decode to the GUID in "D"
                    // (hyphenated) format.
                    string stored = Encoding.ASCII.GetString((byte[])key.GetValue("MAC:" + Base32.Encode(Encoding.ASCII.GetBytes("IXRITRA.INSTALLER_NONCE"))));
                    Assert.Equal(first.ToString("D"), Encoding.ASCII.GetString(Base32.Decode(stored)));
                }
            }
            finally
            {
                // The second argument `false` stops `DeleteSubKeyTree` from throwing if the tree
                // is already gone.
                if (!existed)
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Classes\XMV.Direct.Network.Authenticator", false);
            }
        }

        [Fact]
        public void Base32UsesItsOwnAlphabetAndDropsThePaddingBits()
        {
            // One byte is 8 bits, which needs two 5-bit characters (10 bits). The 2 extra bits are
            // dropped on decode, and no '=' padding is added.
            Assert.Equal("UJ", Base32.Encode(new byte[] { 0xFF }));
            Assert.Equal(new byte[] { 0xFF }, Base32.Decode("UJ"));
            // Four bytes is 32 bits, which is not a multiple of 5, so the round trip also covers a
            // partial last character.
            Assert.Equal(new byte[] { 0, 1, 2, 250 }, Base32.Decode(Base32.Encode(new byte[] { 0, 1, 2, 250 })));
            // 'O' and lower case are not in the alphabet.
            Assert.ThrowsAny<Exception>(() => Base32.Decode("UO"));
            // Decoding is case-sensitive.
            Assert.ThrowsAny<Exception>(() => Base32.Decode("uj"));
        }

        // Job: the e-mailed licence response pasted into the e-mail licensing view.
        [Fact]
        public void EmailResponseIsParsedFromPastedText()
        {
            // The response is JSON: `Classes` becomes `Products`, and `Data`, base-64 decoded,
            // becomes `DataForGeolicense`.
            string json = JsonConvert.SerializeObject(new { Classes = new[] { "oasismontaj", "target" }, Data = Convert.ToBase64String(new byte[] { 7, 8, 9 }) });
            // The base-64 padding is removed. The parser must cope without it, because a trailing
            // '=' would run into the '=' footer.
            string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=');
            // A mail client wraps lines and indents them.
            string pasted = "==========\r\n" + payload.Substring(0, 20) + "\r\n\t " + payload.Substring(20) + "\r\n==========";

            // The parser must drop the delimiter lines and the CR, LF, tab and space characters
            // placed inside the payload before it decodes.
            var response = EmailLicensingResponse.Parse(pasted);

            Assert.Equal(new[] { "oasismontaj", "target" }, response.Products);
            Assert.Equal(new byte[] { 7, 8, 9 }, response.DataForGeolicense);
        }

        [Fact]
        public void EmailResponseWithoutDelimitersOrContentIsRejected()
        {
            // This payload keeps its padding, so only the missing delimiter or content makes each
            // case fail.
            string json = JsonConvert.SerializeObject(new { Classes = new[] { "target" }, Data = "AAAA" });
            string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
            string noClasses = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"Data\":\"AAAA\"}"));

            // Each bad input gives `null`, not an exception.
            Assert.Null(EmailLicensingResponse.Parse(payload));                      // no ===== delimiters
            Assert.Null(EmailLicensingResponse.Parse("=====" + payload));            // no footer
            Assert.Null(EmailLicensingResponse.Parse("=====" + noClasses + "====="));  // no products
            Assert.Null(EmailLicensingResponse.Parse("=====abcde====="));            // one char over a base-64 block
            Assert.Null(EmailLicensingResponse.Parse("=====bm90IGpzb24====="));       // "not json"
        }

        // Job: the e-mail licence request: the keys and nonce travel enciphered between the
        // delimiters that the response parser looks for.
        [Fact]
        public void EmailRequestHidesKeysBetweenDelimiters()
        {
            // A fixed nonce lets two calls be compared.
            var nonce = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            string text = EmailLicensingRequest.CreateRequestText("KEY-ONE", "KEY-TWO", nonce, "user@example.com");

            Assert.StartsWith("===============", text);
            Assert.EndsWith("===============", text);
            // `Trim('=')` removes both delimiters and any base-64 padding together.
            string cipher = text.Trim('=');
            Assert.DoesNotContain("KEY-ONE", cipher);
            Assert.DoesNotContain(nonce.ToString("D"), cipher);
            // Puts the padding back: a length of 10 gives (4 - 10 % 4) % 4 = 2 '=' characters, for
            // 12 in all.
            Assert.NotEmpty(Convert.FromBase64String(cipher.PadRight(cipher.Length + (4 - cipher.Length % 4) % 4, '=')));
            // The same inputs give the same text, so the request text depends only on its
            // arguments.
            Assert.Equal(text, EmailLicensingRequest.CreateRequestText("KEY-ONE", "KEY-TWO", nonce, "user@example.com"));
            // Changing only the nonce changes the text.
            Assert.NotEqual(text, EmailLicensingRequest.CreateRequestText("KEY-ONE", "KEY-TWO", Guid.NewGuid(), "user@example.com"));
        }

        // Job: the licence server ping, against the stand-in, which never sends the pong.
        [Fact]
        public void LicenseServerStandInIsNotAccessible()
        {
            // `IdServiceStandIn` is disposed when the block ends.
            using (var server = new IdServiceStandIn())
            {
                // The parameter list `(string)` selects the single-string overload of the private
                // static method.
                var check = typeof(Licensing).GetMethod("CheckIfLicenseServerIsAccessible", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(string) }, null);

                Assert.False((bool)check.Invoke(null, new object[] { server.BaseUrl + "LicenseServer/ping" }));
                // A GET to the ping path was recorded, so the server did receive the request.
                Assert.Contains(server.Requests, r => r.StartsWith("GET /LicenseServer/ping"));
            }
        }

        [Fact]
        public void OnlyTheExactPongCounts()
        {
            // Only the bytes 1 to 5, in order, are accepted. `null`, a shorter array, a longer
            // array and a reordered array are all rejected.
            Assert.True(IsValidPong(new byte[] { 1, 2, 3, 4, 5 }));
            Assert.False(IsValidPong(null));
            Assert.False(IsValidPong(new byte[] { 1, 2, 3, 4 }));
            Assert.False(IsValidPong(new byte[] { 1, 2, 3, 4, 5, 6 }));
            Assert.False(IsValidPong(new byte[] { 1, 2, 3, 5, 4 }));
        }

        [Fact]
        public void VersionComparisonIgnoresRevisionAndAddsTolerance()
        {
            // The build part decides here: 5 > 4, so the result is true whatever the revisions
            // are.
            Assert.True(IsVersionGreater("22.5.5.0", "22.5.4.9", 0));
            Assert.False(IsVersionGreater("22.5.5.9", "22.5.5.1", 0));   // only the revision differs
            // Equal versions are not greater.
            Assert.False(IsVersionGreater("22.5.5", "22.5.5", 0));
            Assert.False(IsVersionGreater("9.0.0", "5.0.0", 4));         // TFA 5.x counts as 9.x
            // A tolerance of 4 adds to the second version's major part: 5.0.0 counts as 9.0.0, so
            // 9.0.0 is not greater but 9.0.1 is.
            Assert.True(IsVersionGreater("9.0.1", "5.0.0", 4));
        }

        // The licence files of an earlier install are taken only with all three kinds present; with
        // validation the earlier version's check is asked, and it refuses.
        [Fact]
        public void LicenseFilesNeedAllThreeKindsAndValidationRefuses()
        {
            // A unique temporary folder stands for the install location. Its files are looked for
            // under `user\lic`.
            string location = Path.Combine(Path.GetTempPath(), "lic-" + Guid.NewGuid().ToString("N"));
            string lic = Path.Combine(location, @"user\lic");
            Directory.CreateDirectory(lic);
            try
            {
                string error = string.Empty;
                File.WriteAllText(Path.Combine(lic, "a.ixritra_marble_table"), "");
                File.WriteAllText(Path.Combine(lic, "a.ixritra_lm"), "");
                // With only two of the three kinds present, the result is false even with
                // validation, and `error` stays empty.
                Assert.False(Licensing.ContainsLicenseFiles(location, ref error, validate: true));
                Assert.Equal(string.Empty, error);

                File.WriteAllText(Path.Combine(lic, "a.ixritra_license"), "");
                // With all three kinds and no validation, the result is true and no error is set.
                Assert.True(Licensing.ContainsLicenseFiles(location, ref error));
                Assert.Equal(string.Empty, error);
                // With validation, the result is still true, but `error` now contains "not valid".
                Assert.True(Licensing.ContainsLicenseFiles(location, ref error, validate: true));
                Assert.Contains("not valid", error);
                // A null location gives false.
                Assert.False(Licensing.ContainsLicenseFiles(null, ref error));
            }
            finally
            {
                // Deletes recursively, files included.
                Directory.Delete(location, true);
            }
        }

        private static Guid InvokeNonce()
        {
            return GeolicenseUtilities.GetOrCreateInstallerNonce();
        }

        private static bool IsValidPong(byte[] result)
        {
            // The `null` inside the argument array is passed to the method as a real null
            // argument.
            return (bool)typeof(Licensing).GetMethod("IsValidPong", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { result });
        }

        private static bool IsVersionGreater(string first, string second, int tolerance)
        {
            // Both strings are parsed into `System.Version`, so a three-part string has no
            // revision part (`Revision` is -1).
            return (bool)typeof(Licensing).GetMethod("IsVersionGreaterExcludingRevision", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new Version(first), new Version(second), tolerance });
        }
    }
}
