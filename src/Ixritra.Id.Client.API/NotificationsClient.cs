/*
 * Client for the notification endpoints: fetching current or all notifications, counting new ones,
 * checking availability, and marking notifications read or deletable up to a point in time. Each
 * method sets the session's authentication header, sends a GET through WrapCall with the same
 * token, and blocks until the response arrives. Failures are not raised as exceptions here. The
 * fetches return an empty NotificationMessage, the counts return 0, and the marking calls return
 * false.
 */
using System;
using System.Globalization;
using System.Net.Http;
using clr = System.Web;

namespace Ixritra.Id.Client.API
{
    public class NotificationsClient : BaseClient, INotificationsClient
    {
        private readonly string GetNotificationUrl = "/api/notification";
        private readonly string GetAllNotificationUrl = "/api/notification/all";
        private readonly string GetNewNotificationCountUrl = "/api/notification/count";
        private readonly string SetNotificationsAsReadUrl = "/api/notification/setasread";
        private readonly string CheckForNotificationUrl = "/api/notification/available";
        private readonly string SetNotificationsAsDeleteOKUrl = "/api/notification/setasdeleteok";

        public NotificationsClient(string uri) : base(uri)
        {
        }

        public NotificationMessage GetNotifications(SessionToken sessionToken)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(GetNotificationUrl).Result);

            if (response.IsSuccessStatusCode)
            {
                return response.Content.ReadAsAsync<NotificationMessage>().Result;
            }
            // On failure this returns an empty message instead of null, so a failed fetch looks
            // the same as having no notifications.
            return new NotificationMessage();
        }

        public int GetNewNotificationCount(SessionToken sessionToken)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(GetNewNotificationCountUrl).Result);

            if (response.IsSuccessStatusCode)
            {
                return response.Content.ReadAsAsync<int>().Result;
            }
            // A failed call yields 0, which cannot be told apart from a real count of zero.
            return 0;
        }

        public NotificationMessage GetAllNotifications(SessionToken sessionToken)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(GetAllNotificationUrl).Result);

            if (response.IsSuccessStatusCode)
            {
                return response.Content.ReadAsAsync<NotificationMessage>().Result;
            }
            return new NotificationMessage();
        }

        public bool SetNotificationsAsRead(SessionToken sessionToken, DateTime upToDate)
        {         
            SetAuthenticationHeader(sessionToken);
            // The invariant culture fixes the date and time separators whatever the machine's
            // culture. UrlEncode then escapes them, so a time of 14:05:09 is sent as 14%3a05%3a09,
            // and the space between date and time becomes a plus.
            var url = string.Format("{0}?upToDate={1}", SetNotificationsAsReadUrl, clr::HttpUtility.UrlEncode(upToDate.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)));
            var response = WrapCall(sessionToken,
                () => request.GetAsync(url).Result);

            if (response.IsSuccessStatusCode)
            {
                return true;
            }
            return false;
        }

        public bool SetNotificationsAsDeleteOK(SessionToken sessionToken, DateTime upToDate, string notificationId = "")
        {
            SetAuthenticationHeader(sessionToken);
            // Encodes the date the same way as SetNotificationsAsRead, then appends notificationId
            // as given. With the default argument, the query ends in notificationId= with no
            // value.
            var url = string.Format("{0}?upToDate={1}&notificationId={2}", SetNotificationsAsDeleteOKUrl, clr::HttpUtility.UrlEncode(upToDate.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)), notificationId);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(url).Result);

            return response.IsSuccessStatusCode;
        }

        public int CheckForNotifications(SessionToken sessionToken)
        {
            SetAuthenticationHeader(sessionToken);
            var response = WrapCall(sessionToken,
                () => request.GetAsync(CheckForNotificationUrl).Result);

            if (response.IsSuccessStatusCode)
            {
                var result = response.Content.ReadAsAsync<int>().Result;
                return result;
            }

            // Returns 0 both when nothing is available and when the call fails.
            return 0;
        }
    }
}
