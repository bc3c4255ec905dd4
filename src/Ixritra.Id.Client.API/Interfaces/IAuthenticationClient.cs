/*
 * Contract for a disposable ID-service client: sign-in by password, provider code or directory
 * code, session checks, directory login lookup by e-mail, single-use keys and an availability
 * check.
 */
using System;
using QualeRo.Models;

namespace Ixritra.Id.Client.API
{
    public interface IAuthenticationClient : IDisposable
    {
        SessionToken SignIn(string username, string password);

        bool IsSignedIn(SessionToken sessionToken);

        SessionToken SingleSignOn(string provider, string code);

        SessionToken ActiveDirectorySingleSignOn(string code);

        ActiveDirectoryLoginResponse GetActiveDirectoryLoginDetails(string email);

        string GetSingleUseKey(SessionToken sessionToken);

        bool IsAvailable(string proxyDialogTitle, string proxyDialogMessage);
    }
}
