/*
 * Contract for a session's notifications: fetching new or all of them, counting new ones, and
 * marking them read or delete-OK up to a date, optionally for one notification id.
 */
using System;

namespace Ixritra.Id.Client.API
{
    public interface INotificationsClient : IDisposable
    {
        NotificationMessage GetNotifications(SessionToken sessionToken);

        int GetNewNotificationCount(SessionToken sessionToken);

        NotificationMessage GetAllNotifications(SessionToken sessionToken);

        bool SetNotificationsAsRead(SessionToken sessionToken, DateTime upToDate);

        bool SetNotificationsAsDeleteOK(SessionToken sessionToken, DateTime upToDate, string notificationId = "");

        int CheckForNotifications(SessionToken sessionToken);
    }
}
