/*
 * Runs the installer's ID-service calls, made through QualeRoUtilities and the client classes,
 * against a local HTTP server. That server records each request it receives as a line of the form
 * "METHOD path | Session token", so the tests check what was sent as well as what came back. The
 * constructor points the three client factories at the server and clears the stored session.
 * Dispose clears the session again and stops the server. Store.Instance and the Burn variables
 * that BurnSession sets are statics, so this class shares a collection with the other bootstrapper
 * tests and never runs beside them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Ixritra.Id.Client.API;
using Ixritra.IdService.StandIn;
using MainUtils;
using QualeRo.Settings;
using Xunit;

namespace Ixritra.Tests.Bootstrapper
{
    /// <summary>
    /// The ID service jobs, against the stand-in on loopback (the client factories are pointed at
    /// it). It refuses sign-in and answers every licence key as not valid.
    /// </summary>
    [Collection("Bootstrapper statics")]
    public class IdServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// server and starts with an empty Requests list.
        /// </summary>
        private readonly IdServiceStandIn server = new IdServiceStandIn();

        public IdServiceTests()
        {
            // The factories are static delegates, so every client that QualeRoUtilities creates
            // from now on talks to this server's api/ path instead of the real service.
            QualeRoUtilities.CreateAuthClient = () => new AuthenticationClient(server.BaseUrl + "api/");
            QualeRoUtilities.CreateLoggingClient = () => new ActivityLogClient(server.BaseUrl + "api/");
            QualeRoUtilities.CreateLicenseKeyClient = () => new LicenseKeyClient(server.BaseUrl + "api/");
            // Clearing the token makes each test start signed out, whatever an earlier test
            // stored.
            Store.Instance.SessionToken = null;
        }

        public void Dispose()
        {
            // Cleared before the server stops, so a session set by this test does not reach the
            // next one.
            Store.Instance.SessionToken = null;
            server.Dispose();
        }

        // Job: the licence key check of the licence page, with a stored session.
        [Fact]
        public void LicenseKeyCheckAnswersNotValid()
        {
            var burn = BurnSession.Start();
            // The build date is read from the Burn variable, and the request line below shows it
            // sent as year-month-day with a two-digit month and day.
            burn.StringVariables[BurnVariables.InstallBuildDate] = "2016/4/26";
            // A stored session is required for the check; its token is sent with the request.
            Store.Instance.SessionToken = new StoredSessionToken("session-1");

            // Result is a tuple whose second item is the key's status; the server answers every
            // key as not valid.
            var result = QualeRoUtilities.GetProductAndStatus("ABCD-1234");

            Assert.Equal(LicenseKeyClient.LicenseStatus.Invalid, result.Item2);
            Assert.Contains("GET /api/license/class?key=ABCD-1234&buildDate=2016-04-26 | Session session-1", server.Requests);
        }

        [Fact]
        public void LicenseKeyCheckNeedsASessionAndABuildDate()
        {
            // No session is stored and no build date is set yet.
            var burn = BurnSession.Start();
            // Without a session the call returns null before sending anything.
            Assert.Null(QualeRoUtilities.GetProductAndStatus("ABCD-1234"));
            Assert.Empty(server.Requests);

            Store.Instance.SessionToken = new StoredSessionToken("session-1");
            // With a session but a date that does not parse, the call still returns null.
            burn.StringVariables[BurnVariables.InstallBuildDate] = "not a date";
            Assert.Null(QualeRoUtilities.GetProductAndStatus("ABCD-1234"));
            // The parse failure is caught and written to the Burn log, not thrown.
            Assert.Contains(burn.LogLines, l => l.Contains("GetProductAndStatus Exception"));
            // Still no request, so the date is parsed before the service is called.
            Assert.Empty(server.Requests);
        }

        // Job: the installer reports its activity (here an uninstall) for a stored session only.
        [Fact]
        public void ActivityIsLoggedOnlyWithAStoredSession()
        {
            var burn = BurnSession.Start();
            burn.StringVariables[BurnVariables.MainProductName] = "Oasis montaj";
            burn.StringVariables[BurnVariables.InstallVersion] = "22.5.5";

            // With no session, LogUninstall returns false and sends nothing.
            Assert.False(QualeRoUtilities.LogUninstall());
            Assert.Empty(server.Requests);

            // Once a session is stored, exactly one POST is sent and it carries that token.
            Store.Instance.SessionToken = new StoredSessionToken("session-4");
            Assert.True(QualeRoUtilities.LogUninstall());
            Assert.Equal(new[] { "POST /api/activitylog | Session session-4" }, server.Requests);
        }

        // Job: sign-in with an Ixritra ID: the service is reachable, refuses, and nothing is stored.
        [Fact]
        public void SignInIsRefusedAndNothingIsStored()
        {
            // Starts non-null so the test can show that a refused sign-in sets the ref to null.
            SessionToken token = new SessionToken("old");
            string fullName = "unchanged";

            // IsOnline returning true shows that the server is reachable, so the failures below
            // are refusals, not network errors.
            Assert.True(QualeRoUtilities.IsOnline());
            // The refused sign-in returns false, clears the ref token, and stores nothing in
            // Store.Instance.
            Assert.False(QualeRoUtilities.RequestSignIn("user@example.com", "secret", ref token));
            Assert.Null(token);
            Assert.Null(Store.Instance.SessionToken);
            // When not signed in, fullName is left as it was passed in.
            Assert.False(QualeRoUtilities.IsSignedIn(ref fullName));
            Assert.Equal("unchanged", fullName);
            // Single sign-on and ADFS sign-in also return false against this server.
            Assert.False(QualeRoUtilities.SingleSignOn("code-1", "googleDesktop"));
            bool adfsSuccess = false;
            Assert.False(QualeRoUtilities.RequestSignInADFS("user@example.com", ref adfsSuccess));
        }

        // Job: notifications are marked read, or as ready to delete, up to a date that the service
        // reads in its fixed format, whatever the regional settings.
        [Fact]
        public void NotificationDatesAreSentInTheFixedFormatUnderAnyCulture()
        {
            // These clients are built directly, so the factories are not used, and the session is
            // passed by hand.
            var session = new SessionToken("session-5");
            var upTo = new DateTime(2021, 3, 5, 9, 0, 0);
            using (var notifications = new NotificationsClient(server.BaseUrl + "api/"))
            {
                // The calls run under de-DE, where a culture-sensitive format would put the day
                // first with dots; the sent date must not change.
                Ixritra.Tests.Shared.Cultures.Run("de-DE", () =>
                {
                    Assert.True(notifications.SetNotificationsAsRead(session, upTo));
                    Assert.True(notifications.SetNotificationsAsDeleteOK(session, upTo, "n1"));
                });
            }
            // Each recorded line is cut at the bar, URL-decoded and trimmed, leaving the request
            // line with the date as month/day/year and a 24-hour time.
            Assert.Equal(new[] { "GET /api/notification/setasread?upToDate=03/05/2021 09:00:00",
                                 "GET /api/notification/setasdeleteok?upToDate=03/05/2021 09:00:00&notificationId=n1" },
                         server.Requests.Select(r => HttpUtility.UrlDecode(r.Split('|')[0]).Trim()));
        }

        [Fact]
        public void OfflineServiceMeansNotOnline()
        {
            // Stopping the server makes the address refuse connections, so IsOnline turns false.
            // Dispose runs it again after the test.
            server.Dispose();
            Assert.False(QualeRoUtilities.IsOnline());
        }

        [Fact]
        public void FullNameComesFromTheXidClaimOfTheSession()
        {
            // The xid claim is a base-64 encoded query string of email, firstname, lastname and
            // id.
            string claims = Convert.ToBase64String(Encoding.UTF8.GetBytes("email=ada@example.com&firstname=Ada&lastname=Lovelace&id=42"));

            // GetFullName finds xid in the session string, decodes it, and joins firstname and
            // lastname with a space.
            Assert.Equal("Ada Lovelace", QualeRoUtilities.GetFullName("s=1&xid=" + HttpUtility.UrlEncode(claims)));
            // With no xid, both name parts are empty, which leaves just the joining space.
            Assert.Equal(" ", QualeRoUtilities.GetFullName("s=1&other=2"));
            // A value that is not base 64 throws FormatException, not a caught error.
            Assert.ThrowsAny<FormatException>(() => QualeRoUtilities.GetFullName("xid=@@@"));
        }

        // The settings store's file name and key are hidden strings that are not available here:
        // nothing is read or saved, and no one is signed in by file.
        [Fact]
        public void SettingsStoreWithoutItsHiddenNameKeepsDefaults()
        {
            Assert.False(Store.Load());
            Assert.Null(Store.Instance.SessionToken);
            Assert.Equal(string.Empty, Store.Instance.Email);
            Assert.False(Store.IsSignedInByFile);
        }

        [Fact]
        public void UnreachableServiceFailsTheCallAndRecordsWhy()
        {
            // The URL is read before the server stops; it then points at a port with nothing
            // listening.
            var session = new SessionToken("session-3");
            string url = server.BaseUrl + "api/";
            server.Dispose();

            // IsSignedIn throws on the failed connection, and before that it records the reason in
            // the session's ErrorMessage.
            using (var auth = new AuthenticationClient(url))
                Assert.ThrowsAny<Exception>(() => auth.IsSignedIn(session));
            Assert.False(string.IsNullOrEmpty(session.ErrorMessage));

            // GetTicket does not throw on the same failure; it reports it in MissingRightsMessage.
            using (var tickets = new TicketClient(url))
                Assert.False(string.IsNullOrEmpty(tickets.GetTicket(session, "dap", new Dictionary<string, string>()).MissingRightsMessage));
        }
    }
}
