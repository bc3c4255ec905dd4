using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Management;
using System.Security.Principal;
using Ixritra.Id.Client.API;
using QualeRo.Models;
using QualeRo.Presenters;
using QualeRo.Views;
using MainUtils;

namespace QualeRo.Utils
{
	/// <summary>
	/// Holds the ADFS login URL and sub-domain from the last sign-in request, which
	/// SingleSignOnPresenter reads when it builds the ADFS URL.
	/// </summary>
	internal static class ActiveDirectoryUtil
	{
		internal static string ADFSLoginUrl = string.Empty;
		internal static string ADFSSubDomain = string.Empty;

		internal static string SecurityNamespace
		{
			get
			{
				return "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
			}
		}

		internal static string TokenName
		{
			get
			{
				return "BinarySecurityToken";
			}
		}

		internal static bool SignInWithActiveDirectory(ActiveDirectoryLoginResponse adfsLoginResponse)
		{
			if (adfsLoginResponse == null)
			{
				return false;
			}

			// Both fields are set before the URL check, so a response with no URL still replaces
			// the values of an earlier request.
			ADFSLoginUrl = adfsLoginResponse.LoginUrl;
			ADFSSubDomain = adfsLoginResponse.SubDomain;

			if (string.IsNullOrEmpty(ADFSLoginUrl))
			{
				// the request will fail if there is no login URL
				return false;
			}

			var view = new SingleSignOnWindow(null);

			var presenter = new SingleSignOnPresenter(QualeRoUtilities.OAuthProviders.ADFS);

			view.Presenter = presenter;
			view.Topmost = true;
			view.Activate();
			// ShowDialog blocks until the window closes; Presenter.Code is read only after that.
			view.ShowDialog();

			// Success needs both a non-empty code and a successful exchange through SingleSignOn;
			// cancelling the window leaves Code empty and gives false.
			if (!string.IsNullOrEmpty(view.Presenter.Code) && QualeRoUtilities.SingleSignOn(view.Presenter.Code,string.Empty))
			{
				return true;
			}

			return false;
		}

		// get full domain (from Active Directory) for the currently logged in user
		private static string GetCurrentUserDomain()
		{
			try
			{
				var domain = Domain.GetCurrentDomain();

				if (domain == null)
				{
					return string.Empty;
				}

				return domain.Name;
			}
			catch
			{
				// if not connected to a domain (i.e., not an Active Directory user) we
				// will throw an exception, so we will just return the empty string.
				return string.Empty;
			}
		}
	}
}
