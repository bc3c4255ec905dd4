using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Ixritra.Managed
{
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Credentials")]
    internal class Credentials
    {
        #region import library: CREDUI.DLL
        [DllImport("credui.dll", EntryPoint = "CredUIConfirmCredentialsW", CharSet = CharSet.Unicode)]
        private static extern CredUIReturnCodes CredUIConfirmCredentials(string targetName,
            [MarshalAs(UnmanagedType.Bool)] bool confirm);

        /// <summary>
		/// Assuming the word size of the OS is also the native type used for string encoding,
		/// Ansi and auto are the same, and will adjust the encoding for us. The user/pass
		/// is parsed and converted to ASCII for the service to use. I am assuming that ASCII
		/// can represent all the characters in the ID and password. I have worded this
		/// note badly, as it is a known issue for Framework 1.x below W2K, where our assumption
		/// would not hold true. The solution here would be to change the extern BOOL to bool,
		/// which would force a Unicode (UTF-16) marshaled string.
		/// </summary>	
		[DllImport("credui.dll", CharSet = CharSet.Ansi)]
		private static extern CredUIReturnCodes CredUIPromptForCredentials(ref CREDUI_INFO creditUR,
			string targetName,
			IntPtr reserved1,
			int iError,
			StringBuilder userName,
			int maxUserName,
			StringBuilder password,
			int maxPassword,
            [MarshalAs(UnmanagedType.Bool)] ref bool pfSave,
            CREDUI_FLAGS flags);

        #endregion
        #region import library: CREDUI.DLL interface

        [Flags]
        internal enum CREDUI_FLAGS
        {
            INCORRECT_PASSWORD = 0x1,
            DO_NOT_PERSIST = 0x2,
            REQUEST_ADMINISTRATOR = 0x4,
            EXCLUDE_CERTIFICATES = 0x8,
            REQUIRE_CERTIFICATE = 0x10,
            SHOW_SAVE_CHECK_BOX = 0x40,
            ALWAYS_SHOW_UI = 0x80,
            REQUIRE_SMARTCARD = 0x100,
            PASSWORD_ONLY_OK = 0x200,
            VALIDATE_USERNAME = 0x400,
            COMPLETE_USERNAME = 0x800,
            PERSIST = 0x1000,
            SERVER_CREDENTIAL = 0x4000,
            EXPECT_CONFIRMATION = 0x20000,
            GENERIC_CREDENTIALS = 0x40000,
            USERNAME_TARGET_CREDENTIALS = 0x80000,
            KEEP_USERNAME = 0x100000,
        }
        internal struct CREDUI_INFO
        {
            public int cbSize;
            public IntPtr hwndParent;
            public string pszMessageText;
            public string pszCaptionText;
            public IntPtr hbmBanner;
        }
        internal enum CredUIReturnCodes
        {
            NO_ERROR = 0,
            ERROR_CANCELLED = 1223,
            ERROR_NO_SUCH_LOGON_SESSION = 1312,
            ERROR_NOT_FOUND = 1168,
            ERROR_INVALID_ACCOUNT_NAME = 1315,
            ERROR_INSUFFICIENT_BUFFER = 122,
            ERROR_INVALID_PARAMETER = 87,
            ERROR_INVALID_FLAGS = 1004
        }

        #endregion
        #region library CredInterface

        /// <summary>
        /// MAX_DOMAIN is declared alongside but no domain buffer is passed to the prompt.
        /// </summary>
        private const int MAX_USER_NAME = 100;
        private const int MAX_PASSWORD = 100;
        private const int MAX_DOMAIN = 100;

        /// <summary>
        /// Wraps the native prompt; userName and password are outputs only, their incoming values
        /// are not passed to the dialog.
        /// </summary>
        private static CredUIReturnCodes PromptForCredentials(ref CREDUI_INFO creditUI,
            string targetName, int netError, ref string userName, 
            ref string password, ref bool save, CREDUI_FLAGS flags)
        {
            // Both buffers are sized to the same limits passed as maxUserName and maxPassword, so
            // the dialog cannot write past them.
            StringBuilder usr = new StringBuilder(MAX_USER_NAME);
            StringBuilder pwd = new StringBuilder(MAX_PASSWORD);

            // CREDUI_INFO must carry its own size in cbSize before the call; it is recomputed here
            // so callers never have to set it.
            creditUI.cbSize = Marshal.SizeOf(creditUI);
            CredUIReturnCodes rc = CredUIPromptForCredentials(ref creditUI, targetName, IntPtr.Zero,
                netError, usr, MAX_USER_NAME, pwd, MAX_PASSWORD, ref save, flags);
            // The buffers are copied back whatever the return code, so on cancel or error the
            // caller's strings are overwritten with whatever the buffers hold.
            userName = usr.ToString();
            password = pwd.ToString();
            return rc;
        }

        /// <summary>
        /// Shows the proxy login dialog for url and returns the native result; the caller must
        /// check for NO_ERROR before using the returned name and password.
        /// </summary>
        internal static CredUIReturnCodes AskCredit(string url, ref string username, ref string password)
        {
			CREDUI_INFO creditUI = new CREDUI_INFO();

            // initialize the message body
            creditUI.pszCaptionText = _("Setup Proxy Credentials");
            creditUI.pszMessageText = _("The proxy server requires a username and password.");
			// DO_NOT_PERSIST with save fixed at false means nothing is stored by the dialog;
			// ALWAYS_SHOW_UI forces the prompt even if credentials are cached.
			CREDUI_FLAGS flags = CREDUI_FLAGS.DO_NOT_PERSIST | CREDUI_FLAGS.ALWAYS_SHOW_UI | CREDUI_FLAGS.EXPECT_CONFIRMATION | CREDUI_FLAGS.GENERIC_CREDENTIALS;

			// set up the querying service
			bool save = false;

			// netError is 0, so the dialog opens without an error message for a previous failed
			// attempt.
			CredUIReturnCodes err = PromptForCredentials(ref creditUI, url, 0, ref username, ref password, ref save, flags);
            return err;
        }

        #endregion

        /// <summary>
        /// Translation is looked up per type, so the strings belong to the "GX/Credentials" domain
        /// named in the attribute.
        /// </summary>
        private static string _(string stringToBeTranslated) { return Ixritra.GX.Controls.Helpers.LanguageUtil.Translate(stringToBeTranslated, typeof(Credentials)); }
        /// <summary>
        /// Returns the text unchanged; it only marks a string for extraction without translating it
        /// at runtime.
        /// </summary>
        private static string _n(string stringToBeTranslated) { return stringToBeTranslated; }
    }
}
