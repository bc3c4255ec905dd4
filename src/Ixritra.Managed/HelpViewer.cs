using System;
using System.Windows.Forms;

namespace Ixritra.Managed
{
    /// <summary>
    /// Shows a help system: its context-sensitive page (htmFile, the *_CSH.htm beside the help
    /// system file) opened on a topic ID, or its default topic.
    /// </summary>
    public class HelpViewer : Form
    {
        private readonly string helpSystemFile;
        private readonly string htmFile;
        private readonly WebBrowser browser = new WebBrowser();

        public HelpViewer(string helpSystemFile, string helpTopicID, string htmFile)
        {
            this.helpSystemFile = helpSystemFile;
            this.htmFile = htmFile;
            Text = "Help";
            ClientSize = new System.Drawing.Size(800, 600);
            browser.Name = "browser";
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            Load += (sender, e) =>
            {
                if (string.IsNullOrEmpty(helpTopicID))
                    ShowDefaultTopic();
                else
                    ShowTopicID(helpTopicID);
            };
        }

        public void ShowDefaultTopic()
        {
            browser.Navigate(new Uri(helpSystemFile));
        }

        public void ShowTopicID(string helpTopicID)
        {
            browser.Navigate(new Uri(htmFile + "#" + helpTopicID));
        }
    }
}
