using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Tools.WindowsInstallerXml.UX;
using MainUtils;

namespace QualeRo.Controls
{
	/// <summary>
	/// Logic for single-sign-on user control.
	/// </summary>
	internal partial class SSOControl
	{
		private string navigationUrl = string.Empty;
		/// <summary>
		/// Defaults to Google, so a control whose SSOProvider is never set still reacts as the
		/// Google button.
		/// </summary>
		private MainUtils.QualeRoUtilities.OAuthProviders ssoProvider = QualeRoUtilities.OAuthProviders.Google;

		public SSOControl()
		{
			InitializeComponent();
		}

		public RootView View { get; set; }

		/// <summary>
		/// Gets the provider of the single-sign-on control.
		/// </summary>
		public QualeRoUtilities.OAuthProviders SSOProvider
		{
			get
			{
				return ssoProvider;
			}

			// The setter swaps the image and caption; ADFS and any other provider keep whatever
			// the control showed before.
			set
			{
				ssoProvider = value;

				if (ssoProvider == QualeRoUtilities.OAuthProviders.Google)
				{
					SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_google.png"));
					SSOText.Content = _("Sign in with your Google Account");
				}
				else if (ssoProvider == QualeRoUtilities.OAuthProviders.LinkedIn)
				{
					SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_linkedin.png"));
					SSOText.Content = _("Sign in with your LinkedIn account");
				}
				else if (ssoProvider == QualeRoUtilities.OAuthProviders.Microsoft)
				{
					SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_windows_live.png"));
					SSOText.Content = _("Sign in with your Windows Live account");
				}
			}
		}

		/// <summary>
		/// Called when the mouse cursor enters the control boundaries.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event information.</param>
		/// <remarks>Highlight the single-sign-on control when the mouse cursor enters its area.</remarks>
		private void grid_MouseEnter(object sender, MouseEventArgs e)
		{
			var bc = new System.Windows.Media.BrushConverter();
			this.Background = (System.Windows.Media.Brush)bc.ConvertFrom("#FFAAAAAA");

			if (ssoProvider == QualeRoUtilities.OAuthProviders.Google)
			{
				SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_google_hover.png"));
			}
			else if (ssoProvider == QualeRoUtilities.OAuthProviders.LinkedIn)
			{
				SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_linkedin_hover.png"));
			}
			else if (ssoProvider == QualeRoUtilities.OAuthProviders.Microsoft)
			{
				SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_windows_live_hover.png"));
			}
		}

		/// <summary>
		/// Called when the mouse cursor exits the control boundaries.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event information.</param>
		/// <remarks>Remove the single-sign-on control highlight when the mouse cursor leaves its area.</remarks>
		private void grid_MouseLeave(object sender, MouseEventArgs e)
		{
			var bc = new System.Windows.Media.BrushConverter();
			this.Background = (System.Windows.Media.Brush)bc.ConvertFrom("#FFFFFFFF");

			if (ssoProvider == QualeRoUtilities.OAuthProviders.Google)
			{
				SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_google.png"));
			}
			else if (ssoProvider == QualeRoUtilities.OAuthProviders.LinkedIn)
			{
				SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_linkedin.png"));
			}
			else if (ssoProvider == QualeRoUtilities.OAuthProviders.Microsoft)
			{
				SSOImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/social_windows_live.png"));
			}
		}

		/// <summary>
		/// Called when the control is clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event information.</param>
		/// <remarks>Display the UI for the corresponding provider if the user is not already signed in.</remarks>
		private void grid_Click(object sender, MouseButtonEventArgs e)
		{
			// Without a View there is no window to sign into, so the click is ignored.
			if (View == null)
			{
				return;
			}

			// SignInAndUpdateQualeRoStatus runs only when the request reports success.
			if (QualeRoUtilities.RequestSingleSignIn(View, SSOProvider))
			{
				View.SignInAndUpdateQualeRoStatus();
			}
		}

		private static string _(string str)
		{
			return LanguageUtilities.GetStringFromResource(str);
		}

		/// <summary>
		/// Returns the string untranslated; it only marks text for extraction.
		/// </summary>
		private static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}
	}
}
