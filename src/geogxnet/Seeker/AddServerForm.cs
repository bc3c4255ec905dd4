/*
 * A modal dialog that takes a server URL, normalizes it, rejects any URL already in the caller's
 * list, then contacts the server to confirm it answers before closing with OK. The two-argument
 * constructor sets up a DAP server, and the three-argument one chains to it and switches to an
 * image server of the given type. okButton_Click builds the final URL and calls one validator,
 * which reports problems through errorProvider on the URL box and returns false to keep the dialog
 * open. After OK, the caller reads Url and, in DAP mode, ServerConfiguration, or for WMS,
 * ServerName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;

namespace Ixritra.GX.Seeker
{
  [Translation("core", "GX/Seeker")]
  internal class AddServerForm : TranslateForm
  {
    /// <summary>
    /// URLs entered earlier; okButton_Click compares against them ignoring case and slashes at
    /// either end.
    /// </summary>
    private IList<string> existingURLs;
    private ImageServerManager.ImageServerType serverType;
    /// <summary>
    /// Chooses the trailing-slash rule and the DAP validator; true unless the image-server
    /// constructor clears it.
    /// </summary>
    private bool isDapServer;

    private System.ComponentModel.IContainer components;
    private Button okButton;
    private Button cancelButton;
    private ErrorProvider errorProvider;
    private LabelControl urlLabel;
    private EditStringControl urlBox;
    private CheckBoxControl useSSL;

    internal AddServerForm(string caption, IList<string> existingURLList)
    {
      InitializeComponent();

      // TranslateControls must stay between the grow start and end calls.
      StartGrowFormDuringTranslation();
      TranslateControls();
      EndGrowFormDuringTranslation();

      // Set the caption and existing URLs
      Text = caption;
      existingURLs = existingURLList;

      isDapServer = true;
      // The box starts with the plain scheme so useSSL_CheckedChanged has a prefix to swap.
      urlBox.SetValue(_n("http://"));
    }

    /// <summary>
    /// Creation for non-Web Services URLs (Image servers)
    /// </summary>
    /// <param name="caption">Strings that identifies the type of servers being added</param>
    /// <param name="existingURLList">List of currently defined URLs</param>
    /// <param name="_serverType">The image server type</param>
    internal AddServerForm(string caption, IList<string> existingURLList, ImageServerManager.ImageServerType _serverType)
      : this(caption, existingURLList)
    {
      // Runs after the chained constructor, so it overrides that constructor's DAP default.
      isDapServer = false;
      serverType = _serverType;
    }

    /// <summary>
    /// Gets the URL.
    /// </summary>
    /// <value>The URL.</value>
    public string Url { get; private set; }

    /// <summary>
    /// Gets the server's configuration.
    /// </summary>
    /// <value>The server configuration.</value>
    public Ixritra.Dap.Configuration ServerConfiguration { get; private set; }

    /// <summary>
    /// Gets the name of the server derived from its web services
    /// </summary>
    /// <value>The name of the server.</value>
    public string ServerName { get; private set; }

    /// <summary>
    /// Handles the Click event of the okButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void okButton_Click(object sender, EventArgs e)
    {
      bool cancelClose = false;
      // Trim removes slashes from both ends, e.g. "a.com/dap//" becomes "a.com/dap", so the slash
      // rule below starts from a known state.
      Url = urlBox.strGetValue().Trim('/');

      // Clears the error from an earlier attempt before revalidating.
      errorProvider.SetError(urlBox, string.Empty);

      Url = Ixritra.GX.GetData.FindDataControl.UtilityClasses.Url.EnsureBeginsWithHTTP(Url, useSSL.Checked);

      if (isDapServer)
        Url = string.Format("{0}/", Url);

      string lowerCaseUrl = Url.ToLower();

      // Check to see if URL already exists
      foreach (string currentURL in existingURLs)
      {
        string existingUrl = currentURL.ToLower().Trim('/');

        if (existingUrl.Equals(lowerCaseUrl.Trim('/')))
        {
          errorProvider.SetError(urlBox, _("URL already exists"));
          cancelClose = true;
          break;
        }
      }

      // The network check runs only when the URL is not a duplicate.
      if (!cancelClose)
      {
        // Every validator catches all exceptions, so the saved cursor is always restored below.
        Cursor cursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;

        if (isDapServer)
          cancelClose = !ValidateDapServer();
        else if (serverType == ImageServerManager.ImageServerType.ArcIMS)
          cancelClose = !ValidateArcIMSServer();
        else
          cancelClose = !ValidateWMSServer();

        Cursor.Current = cursor;
      }

      // Setting DialogResult closes the modal dialog; otherwise it stays open with the error
      // shown.
      if (!cancelClose)
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Validates the WMS server.
    /// </summary>
    /// <returns>true if the URL is valid and reachable</returns>
    private bool ValidateWMSServer()
    {
      // Despite its name, this local holds true on success and is returned as the result; it turns
      // false only on an unknown server or an exception.
      bool cancelClose = true;

      try
      {
        List<Ixritra.DappleSearch.DataStore.LayerData> layerList;
        List<Ixritra.DappleSearch.DataStore.KeywordData> keywordList;

        // The as cast gives null when the created object is not WMS server data, which is reported
        // as an unknown URL.
        Ixritra.DappleSearch.DataStore.WMSServerData server =
          Ixritra.DappleSearch.Utility.CreateServerData(Url,
            Ixritra.DappleSearch.DataStore.ServerData.ServerType.WMS)
            as Ixritra.DappleSearch.DataStore.WMSServerData;

        if (server == null)
        {
          errorProvider.SetError(urlBox, _("Unknown URL"));
          cancelClose = false;
        }
        else
        {
          // The layer and keyword lists are discarded; these calls only prove the server answers,
          // and any exception becomes an "Invalid URL" error.
          server.catalog(out layerList, out keywordList);
          server.GetCapabilities();
          // Title is read only after both server calls have succeeded.
          ServerName = server.Title;
        }
      }
      catch (Exception exception)
      {
        errorProvider.SetError(urlBox, string.Format(_("Invalid URL - {0}"), exception.Message));
        cancelClose = false;
      }

      return cancelClose;
    }

    /// <summary>
    /// Validates the ArcIMS server.
    /// </summary>
    /// <returns>true if the URL is valid and reachable</returns>
    private bool ValidateArcIMSServer()
    {
      bool cancelClose = true;

      try
      {
        List<Ixritra.DappleSearch.DataStore.LayerData> layerList;
        List<Ixritra.DappleSearch.DataStore.KeywordData> keywordList;

        // Same probe as the WMS check, but no ServerName is recorded for ArcIMS.
        Ixritra.DappleSearch.DataStore.ArcIMSServerData server =
          Ixritra.DappleSearch.Utility.CreateServerData(Url,
            Ixritra.DappleSearch.DataStore.ServerData.ServerType.ArcIMS)
            as Ixritra.DappleSearch.DataStore.ArcIMSServerData;

        if (server == null)
        {
          errorProvider.SetError(urlBox, _("Unknown URL"));
          cancelClose = false;
        }
        else
        {
          server.catalog(out layerList, out keywordList);
        }
      }
      catch (Exception exception)
      {
        errorProvider.SetError(urlBox, string.Format(_("Invalid URL - {0}"), exception.Message));
        cancelClose = false;
      }

      return cancelClose;
    }

    /// <summary>
    /// Validates the DAP server.
    /// </summary>
    /// <returns>true if the URL is valid and reachable</returns>
    private bool ValidateDapServer()
    {
      bool cancelClose = true;

      try
      {
        Ixritra.Dap.Command command = new Ixritra.Dap.Command(Url,
          Ixritra.Dap.Command.Version.Current, useSSL.Checked, string.Empty, Configuration.HttpTimeout);

        // Any failure to fetch or parse the configuration is caught below and shown with its
        // message.
        System.Xml.XmlDocument xmlDoc = command.GetConfiguration();

        // Looks up the node at /ixritra_xml/response/configuration/meta; if it is missing,
        // "Invalid URL" is shown with no detail.
        System.Xml.XmlNode metaNode = xmlDoc.SelectSingleNode(string.Format("/{0}/{1}/{2}/{3}",
                      new object[] { "ixritra_xml",
                             "response",
                                     "configuration",
                                            "meta" }));

        if (metaNode != null)
        {
          // ServerConfiguration is set only when the meta node exists.
          ServerConfiguration = new Ixritra.Dap.Configuration(metaNode);
        }
        else
        {
          errorProvider.SetError(urlBox, _("Invalid URL"));
          cancelClose = false;
        }
      }
      catch (Exception exception)
      {
        errorProvider.SetError(urlBox, string.Format(_("Invalid URL - {0}"), exception.Message));
        cancelClose = false;
      }

      return cancelClose;
    }

    /// <summary>
    /// Handles the CheckedChanged event of the useSSL control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void useSSL_CheckedChanged(object sender, EventArgs e)
    {
      string url = urlBox.strGetValue();

      if (useSSL.Checked)
        urlBox.SetValue(url.Replace(_n("http://"), _n("https://")));
      else
        urlBox.SetValue(url.Replace(_n("https://"), _n("http://")));
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components owns errorProvider, so disposing it releases that provider too.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The cancel button carries DialogResult.Cancel and closes without validation, while
    /// AcceptButton makes Enter run okButton_Click.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddServerForm));
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.urlLabel = new Ixritra.GX.Controls.LabelControl();
      this.urlBox = new Ixritra.GX.Controls.EditStringControl();
      this.useSSL = new Ixritra.GX.Controls.CheckBoxControl();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // errorProvider
      // 
      this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.errorProvider.ContainerControl = this;
      // 
      // urlLabel
      // 
      this.urlLabel.BuddyControl = this.urlBox;
      resources.ApplyResources(this.urlLabel, "urlLabel");
      this.urlLabel.Name = "urlLabel";
      // 
      // urlBox
      // 
      resources.ApplyResources(this.urlBox, "urlBox");
      this.urlBox.DefaultValue = "Value";
      this.urlBox.ErrorProviderBuddy = null;
      this.urlBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.GrowParent;
      this.urlBox.Name = "urlBox";
      this.urlBox.UsePasswordChars = false;
      // 
      // useSSL
      // 
      resources.ApplyResources(this.useSSL, "useSSL");
      this.useSSL.ErrorProviderBuddy = null;
      this.useSSL.MaximumSize = new System.Drawing.Size(0, 0);
      this.useSSL.MinimumSize = new System.Drawing.Size(0, 0);
      this.useSSL.Name = "useSSL";
      this.useSSL.RealMaximumSize = new System.Drawing.Size(0, 0);
      this.useSSL.RealMinimumSize = new System.Drawing.Size(0, 0);
      this.useSSL.CheckedChanged += new System.EventHandler(this.useSSL_CheckedChanged);
      // 
      // AddServerForm
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Lavender;
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.useSSL);
      this.Controls.Add(this.urlBox);
      this.Controls.Add(this.urlLabel);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AddServerForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }
}
