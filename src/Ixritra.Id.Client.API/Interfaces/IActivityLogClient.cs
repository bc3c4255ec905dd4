/*
 * Contract for a disposable client that logs one activity entry per session.
 */
using System;

namespace Ixritra.Id.Client.API
{
    public interface IActivityLogClient : IDisposable
    {
        bool LogActivity(SessionToken sessionToken, ActivityLogMessage message);
    }
}
