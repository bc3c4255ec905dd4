using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Navigation;
using System.Runtime.InteropServices;
using System.Web;

using QualeRo.Presenters;

using MainUtils;

namespace QualeRo.Views
{
    /// <summary>
    /// Interaction logic for SingleSignOnWindow.xaml
    /// </summary>
    internal partial class SingleSignOnWindow : Window, SingleSignOnView
    {
        private SingleSignOnPresenter presenter;

        public string SubmitMessage
        {
            get;
            set;
        }

        internal SingleSignOnWindow(Window owner)
        {
            this.Owner = owner;
            InitializeComponent();
        }

        internal SingleSignOnPresenter Presenter
        {
            set
            {
                this.presenter = value;
            }
            get
            {
                return this.presenter;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string url = this.presenter.GetAuthenticationUrl();

            QualeRoUtilities.InternetSetOption(IntPtr.Zero, 42, IntPtr.Zero, 0);
            wbBrowser.Navigate(url);
        }

        private void wbBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (this.presenter.OAuthProvider == QualeRoUtilities.OAuthProviders.LinkedIn)
            {
                if (e.Uri.AbsoluteUri.Contains(SingleSignOnPresenter.LinkedInRedirectUrl))
                {
                    e.Cancel = true;

                    try
                    {
                        NameValueCollection queryString = HttpUtility.ParseQueryString(e.Uri.Query);
                        this.presenter.Code = queryString["code"];
                        this.presenter.Error = queryString["error"];
                    }
                    catch (Exception ex)
                    {
                        this.presenter.Error = ex.Message;
                    }
                    Close();
                }
            }
        }

        public void Exit()
        {
            Action closeAction = new Action(this.Close);
            this.Dispatcher.Invoke(closeAction);

        }

        public static string _n(string text)
        {
            return text;
        }

        public static string _(string text)
        {
            return text;
        }
    }
}
