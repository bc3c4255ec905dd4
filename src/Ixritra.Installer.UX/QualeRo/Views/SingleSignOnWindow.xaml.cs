/*
 * A WPF window that runs single sign-on in a hosted web browser and hands the result back to a
 * SingleSignOnPresenter. On load it asks the presenter for the authentication URL and navigates
 * there. For LinkedIn the Navigating handler catches the redirect before it loads. For other
 * providers the LoadCompleted handler reads the response page. Either handler stores Code or Error
 * on the presenter and closes the window. Exit lets another thread close the window.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Navigation;
using System.Runtime.InteropServices;
using System.Web;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using QualeRo.Presenters;
using QualeRo.Utils;

using MainUtils;

namespace QualeRo.Views
{
    /// <summary>
    /// Interaction logic for SingleSignOnWindow.xaml
    /// </summary>
    internal partial class SingleSignOnWindow : Window, SingleSignOnView
    {
        /// <summary>
        /// Must be assigned through Presenter before the window loads, because every handler
        /// dereferences it.
        /// </summary>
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

        /// <summary>
        /// Only LinkedIn is handled here; for other providers the navigation goes ahead.
        /// </summary>
        private void wbBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (this.presenter.OAuthProvider == QualeRoUtilities.OAuthProviders.LinkedIn)
            {
                if (e.Uri.AbsoluteUri.Contains(SingleSignOnPresenter.LinkedInRedirectUrl))
                {
                    // Cancelling keeps the browser from loading the redirect target; the code is
                    // read from its URL instead.
                    e.Cancel = true;

                    try
                    {
                        NameValueCollection queryString = HttpUtility.ParseQueryString(e.Uri.Query);
                        // Missing keys give null, so "?code=abc" yields Code "abc" and Error null.
                        this.presenter.Code = queryString["code"];
                        this.presenter.Error = queryString["error"];
                    }
                    catch (Exception ex)
                    {
                        // A parsing failure is reported through Error, and the window closes in
                        // either case.
                        this.presenter.Error = ex.Message;
                    }
                    Close();
                }
            }
        }

        /// <summary>
        /// Once the provider's response page has loaded, takes the code (or error) from it and
        /// closes: Google puts it in the page title, ADFS in the BinarySecurityToken of the token
        /// posted back (wresult), Microsoft in the query string.
        /// </summary>
        private void wbBrowser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // LoadCompleted fires for every page, so anything other than the provider's response
            // page is ignored. A null Uri is ignored too.
            if (e.Uri == null || !this.presenter.IsAuthenticationResponseUrl(e.Uri.AbsolutePath))
            {
                return;
            }

            try
            {
                object document = wbBrowser.Document;
                if (this.presenter.OAuthProvider == QualeRoUtilities.OAuthProviders.Google)
                {
                    // The title is read by late-bound reflection on the COM document, and the
                    // presenter parses the Google response from it.
                    this.presenter.Response = (string)document.GetType().InvokeMember("title", BindingFlags.GetProperty, null, document, null);
                    this.presenter.ParseGoogleAuthenticationResponse();
                }
                else if (this.presenter.OAuthProvider == QualeRoUtilities.OAuthProviders.ADFS)
                {
                    object root = document.GetType().InvokeMember("documentElement", BindingFlags.GetProperty, null, document, null);
                    string page = (string)root.GetType().InvokeMember("outerHTML", BindingFlags.GetProperty, null, root, null);
                    // Group 1 captures the wresult value up to the next double quote; HtmlDecode
                    // then restores entity-encoded markup into parseable XML. If there is no match
                    // the value is empty, XDocument.Parse throws, and the exception message
                    // becomes Error.
                    Match wresult = Regex.Match(page, "name=\"?wresult\"?\\s+value=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                    // Takes the first element named TokenName in SecurityNamespace. Its text
                    // becomes Code, or Code is null if no such element exists.
                    XElement token = XDocument.Parse(HttpUtility.HtmlDecode(wresult.Groups[1].Value))
                        .Descendants(XName.Get(ActiveDirectoryUtil.TokenName, ActiveDirectoryUtil.SecurityNamespace)).FirstOrDefault();
                    this.presenter.Code = token == null ? null : token.Value;
                }
                else
                {
                    // Other providers return the code or error in the response page's query
                    // string.
                    NameValueCollection queryString = HttpUtility.ParseQueryString(e.Uri.Query);
                    this.presenter.Code = queryString["code"];
                    this.presenter.Error = queryString["error"];
                }
            }
            catch (Exception ex)
            {
                this.presenter.Error = ex.Message;
            }
            // Closes after any response page, whether it brought a code or an error.
            Close();
        }

        public void Exit()
        {
            Action closeAction = new Action(this.Close);
            // WPF windows may only be touched from their owning thread. Dispatcher.Invoke runs
            // Close there synchronously, so Exit can be called from any thread.
            this.Dispatcher.Invoke(closeAction);

        }

        /// <summary>
        /// Returns the text unchanged.
        /// </summary>
        public static string _n(string text)
        {
            return text;
        }

        /// <summary>
        /// Returns the text unchanged, with no lookup, unlike the resource-backed version in
        /// LicenseOptionsView.
        /// </summary>
        public static string _(string text)
        {
            return text;
        }
    }
}
