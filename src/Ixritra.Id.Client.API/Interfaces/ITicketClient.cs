/*
 * Contract for asking, per session, whether a named service's ticket can be issued with given
 * parameters, and for getting that ticket.
 */
using System;
using System.Collections.Generic;

namespace Ixritra.Id.Client.API
{
    public interface ITicketClient : IDisposable
    {
        TicketMessage GetTicket(SessionToken sessionToken, string serviceName, Dictionary<string, string> listOfParameters);

        bool CanIssueTicket(SessionToken sessionToken, string serviceName, Dictionary<string, string> listOfParameters);
    }
}
