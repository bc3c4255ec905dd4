/*
 * Shows a borderless, always-on-top popup for one dataset, with a title, a thumbnail, a server
 * link and up to three optional sections (metadata, disclaimer, restrictions). Each section is an
 * icon with read-only text, and the metadata and disclaimer sections also have a link. Every
 * public setter runs itself on the UI thread through Invoke when it is called from another thread,
 * and it swallows any exception. ExposeCertainPortions picks which sections show, stacks them in
 * fixed rows and sizes the form to fit. Clicks on the metadata and disclaimer links are passed on
 * as events, while the server link opens the stored URL. The popup hides itself rather than
 * closing.
 */
#pragma warning disable 1591

namespace Ixritra.GX.GetData.FindDataControl.UtilityDialogs
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using Ixritra.DappleSearch.Data;
  using Ixritra.GX.Controls;
  using Ixritra.GX.Controls.Helpers;
  using Ixritra.GX.Seeker;
  using HyperLink = System.Windows.Forms.LinkLabel;

  /// <summary>
  /// WinForm implenetation of Dataset Info dialog.
  /// </summary>
  [TranslationAttribute("core", "GX/Seeker")]
  public class DatasetInfo : TranslateForm
  {
    /// <summary>
    /// Win32 show command for ShowWindow: the window is shown at its current size and position
    /// without being activated. DetailsShow uses it so the popup appears without taking activation
    /// from the results page.
    /// </summary>
    private const int SW_SHOWNOACTIVATE = 4;

    private IContainer components;
    private Panel datasetInfoPanel;
    private Button datasetInfoCloseButton;
    /// <summary>
    /// line1 to line4 are buttons with no click handlers and no tab stop, so they serve only as
    /// drawn separators. Their position and size come from the resource file.
    /// </summary>
    private Button line1;
    private Label datasetInfoTitleLabel;
    private Panel datasetInfoInternalPanel;
    private RichTextBox datasetInfoDisclaimerSnippetBox;
    private Button line3;
    private Button line2;
    private RichTextBox datasetInfoMetadataSnippetBox;
    private LinkLabel datasetInfoDisclaimerLink;
    private LinkLabel datasetInfoMetadataLink;
    private PictureBox datasetInfoDisclaimerPictureBox;
    private PictureBox datasetInfoMetadataPictureBox;
    private PictureBox datasetInfoThumbnailPictureBox;
    private PictureBox datasetInfoLoadingPictureBox;
    private ProgressBar datasetInfoBox;
    private Button line4;
    private RichTextBox datasetInfoRestrictionSnippetBox;
    private PictureBox datasetInfoRestrictionPictureBox;
    private LinkLabel datasetInfoServerLink;
    private Panel coverPanel;

    /// <summary>
    /// Raised with this form as the sender and empty EventArgs. The form opens nothing for these
    /// links itself; a subscriber must act on them.
    /// </summary>
    public event EventHandler MetadataLinkClick;
    public event EventHandler DisclaimerLinkClick;

    private void OnMetadataLinkClick()
    {
      // With no subscribers the delegate is null, and calling it would throw a
      // NullReferenceException.
      if (this.MetadataLinkClick != null)
      {
        this.MetadataLinkClick(this, new EventArgs());
      }
    }

    private void OnDisclaimerLinkClick()
    {
      if (this.DisclaimerLinkClick != null)
      {
        this.DisclaimerLinkClick(this, new EventArgs());
      }
    }

    /// <summary>
    /// P/Invoke into user32. It is used instead of Form.Show so the show command can ask for no
    /// activation.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool ShowWindow(IntPtr hWnd, Int32 cmdShow);

    /// <summary>
    /// Full server URL with a scheme, set by SetServerLink and opened by the server-link click
    /// handler. The link text shown may be cut short, so it is never read back for navigation.
    /// </summary>
    private string serverUrl = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="DatasetInfo"/> class.
    /// </summary>
    public DatasetInfo()
    {
      // Must run before anything else touches a control field: it creates every control and
      // assigns the fields the setters rely on.
      InitializeComponent();

      TranslateControls();
    }

    public void SetTopLeft(int left, int top)
    {
      // Any exception is swallowed, including one from Invoke when the form's handle is gone.
      // Callers therefore get no sign that a setter failed, and every setter below follows the
      // same pattern.
      try
      {
        // True when the caller is not on the thread that owns the form's handle. The method then
        // calls itself again through Invoke, which blocks until the UI thread runs it. On that
        // second pass InvokeRequired is false, so only the else branch changes the control.
        if (this.InvokeRequired)
        {
          Action<int, int> call = this.SetTopLeft;
          Invoke(call, new object[] { left, top });
        }
        else
        {
          // Top and Left are two separate assignments, so the form moves twice, not in a single
          // step.
          this.Top = top;
          this.Left = left;
        }
      }
      catch { }
    }

    public void SetTitle(string title)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<string> call = this.SetTitle;
          Invoke(call, new object[] { title });
        }
        else
        {
          this.datasetInfoTitleLabel.Text = title;
        }
      }
      catch { }
    }

    /// <summary>
    /// Toggles the inner panel, which holds the thumbnail, the server link and all three sections.
    /// The title label and close button sit outside it, so they stay visible.
    /// </summary>
    public void SetDetailsVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetDetailsVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoInternalPanel.Visible = visible;
        }
      }
      catch { }
    }

    /// <summary>
    /// The image becomes the picture box's BackgroundImage, so how it is drawn depends on
    /// BackgroundImageLayout from the resources. The previous image is not disposed here, so the
    /// caller keeps ownership of every image it passes in. ThumbnailWidth and ThumbnailHeight give
    /// the size to fit it to.
    /// </summary>
    public void SetThumbnail(Image thumbnail)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<Image> call = this.SetThumbnail;
          Invoke(call, new object[] { thumbnail });
        }
        else
        {
          this.datasetInfoThumbnailPictureBox.BackgroundImage = thumbnail;
        }
      }
      catch { }
    }

    /// <summary>
    /// Assigns through Text, so the string is treated as plain text, not RTF.
    /// </summary>
    public void SetMetadataSnippet(string text)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<string> call = this.SetMetadataSnippet;
          Invoke(call, new object[] { text });
        }
        else
        {
          this.datasetInfoMetadataSnippetBox.Text = text;
        }
      }
      catch { }
    }

    /// <summary>
    /// Each visibility or position setter changes exactly one control. ExposeCertainPortions keeps
    /// a section's icon, text and link together by calling them as a set.
    /// </summary>
    public void SetMetadataPictureBoxVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetMetadataPictureBoxVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoMetadataPictureBox.Visible = visible;
        }
      }
      catch { }
    }

    public void SetMetadataSnippetBoxVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetMetadataSnippetBoxVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoMetadataSnippetBox.Visible = visible;
        }
      }
      catch { }
    }

    public void SetMetadataLinkVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetMetadataLinkVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoMetadataLink.Visible = visible;
        }
      }
      catch { }
    }
    public void SetMetadataPictureBoxYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetMetadataPictureBoxYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoMetadataPictureBox.Top = top;
        }
      }
      catch { }
    }
    public void SetMetadataSnippetBoxYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetMetadataSnippetBoxYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoMetadataSnippetBox.Top = top;
        }
      }
      catch { }
    }

    /// <summary>
    /// ExposeCertainPortions always puts a link 30 pixels below its section's row: row 114 gives
    /// link 144.
    /// </summary>
    public void SetMetadataLinkYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetMetadataLinkYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoMetadataLink.Top = top;
        }
      }
      catch { }
    }

    /// <summary>
    /// Forwards the click as MetadataLinkClick; the link data in the event arguments is not passed
    /// on.
    /// </summary>
    private void datasetInfoMetadataLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.OnMetadataLinkClick();
    }




    public void SetDisclaimerSnippet(string text)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<string> call = this.SetDisclaimerSnippet;
          Invoke(call, new object[] { text });
        }
        else
        {
          this.datasetInfoDisclaimerSnippetBox.Text = text;
        }
      }
      catch { }
    }

    public void SetDisclaimerPictureBoxVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetDisclaimerPictureBoxVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoDisclaimerPictureBox.Visible = visible;
        }
      }
      catch { }
    }

    public void SetDisclaimerSnippetBoxVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetDisclaimerSnippetBoxVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoDisclaimerSnippetBox.Visible = visible;
        }
      }
      catch { }
    }

    public void SetDisclaimerLinkVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetDisclaimerLinkVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoDisclaimerLink.Visible = visible;

          // Shrinks long link text to fit. Text over 18 characters gets a 7-point font, otherwise
          // 8 points. A 20-character caption is drawn at 7 points and an 18-character one at 8.
          // Only the font family is kept, so bold or italic from the old font is dropped. This
          // runs on every call, even when the link is being hidden.
          if (this.datasetInfoDisclaimerLink.Text.Length > 18)
          {
            this.datasetInfoDisclaimerLink.Font = new Font(this.datasetInfoDisclaimerLink.Font.FontFamily, 7);
          }
          else
          {
            this.datasetInfoDisclaimerLink.Font = new Font(this.datasetInfoDisclaimerLink.Font.FontFamily, 8);
          }
        }
      }
      catch { }
    }

    public void SetDisclaimerPictureBoxYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetDisclaimerPictureBoxYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoDisclaimerPictureBox.Top = top;
        }
      }
      catch { }
    }

    public void SetDisclaimerSnippetBoxYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetDisclaimerSnippetBoxYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoDisclaimerSnippetBox.Top = top;
        }
      }
      catch { }
    }

    public void SetDisclaimerLinkYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetDisclaimerLinkYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoDisclaimerLink.Top = top;
        }
      }
      catch { }
    }

    /// <summary>
    /// Forwards the click as DisclaimerLinkClick.
    /// </summary>
    private void datasetInfoDisclaimerLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.OnDisclaimerLinkClick();
    }

    /// <summary>
    /// Lets callers scale a thumbnail to the picture box before passing it to SetThumbnail.
    /// </summary>
    public int ThumbnailWidth
    {
      get { return this.datasetInfoThumbnailPictureBox.Width; }
    }

    public int ThumbnailHeight
    {
      get { return this.datasetInfoThumbnailPictureBox.Height; }
    }

    /// <summary>
    /// The restrictions section has an icon and text but no link, so there is no restriction link
    /// setter or event.
    /// </summary>
    public void SetRestrictionSnippet(string text)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<string> call = this.SetRestrictionSnippet;
          Invoke(call, new object[] { text });
        }
        else
        {
          this.datasetInfoRestrictionSnippetBox.Text = text;
        }
      }
      catch { }
    }

    public void SetRestrictionPictureBoxVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetRestrictionPictureBoxVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoRestrictionPictureBox.Visible = visible;
        }
      }
      catch { }
    }

    public void SetRestrictionSnippetBoxVisibility(bool visible)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<bool> call = this.SetRestrictionSnippetBoxVisibility;
          Invoke(call, new object[] { visible });
        }
        else
        {
          this.datasetInfoRestrictionSnippetBox.Visible = visible;
        }
      }
      catch { }
    }

    public void SetRestrictionPictureBoxYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetRestrictionPictureBoxYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoRestrictionPictureBox.Top = top;
        }
      }
      catch { }
    }

    public void SetRestrictionSnippetBoxYLocation(int top)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetRestrictionSnippetBoxYLocation;
          Invoke(call, new object[] { top });
        }
        else
        {
          this.datasetInfoRestrictionSnippetBox.Top = top;
        }
      }
      catch { }
    }

    public void SetServerLink(string url)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<string> call = this.SetServerLink;
          Invoke(call, new object[] { url });
        }
        else
        {
          if (!string.IsNullOrEmpty(url))
          {
            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
              this.serverUrl = url;
            }
            else
            {
              this.serverUrl = string.Format("http://{0}", url);

            }
          }
          else
          {
            this.serverUrl = url;
          }

          string endUrl = this.serverUrl;

          // Limits the displayed text to 30 characters plus "...". A 45-character URL is shown as
          // 33 characters, while serverUrl keeps all 45.
          if (endUrl.Length > 30)
          {
            endUrl = string.Format("{0}...", endUrl.Substring(0, 30));
          }

          this.datasetInfoServerLink.Text = endUrl;
          // Centres the link using the form's width with integer division. A 400-wide form and a
          // 120-wide link give Left = 200 - 60 = 140.
          this.datasetInfoServerLink.Left = this.Width / 2 - this.datasetInfoServerLink.Width / 2;
        }
      }
      catch { }
    }

    /// <summary>
    /// Hide rather than Close keeps the instance alive, so the same form can be refilled, moved and
    /// shown again.
    /// </summary>
    private void datasetInfoCloseButton_Click(object sender, EventArgs e)
    {
      this.Hide();
    }

    /// <summary>
    /// Hides the popup as soon as the pointer leaves the form, with no delay.
    /// </summary>
    private void DatasetInfo_MouseLeave(object sender, EventArgs e)
    {
      this.Hide();
    }

    public void SetDatasetInfoHeight(int height)
    {
      try
      {
        if (this.InvokeRequired)
        {
          Action<int> call = this.SetDatasetInfoHeight;
          Invoke(call, new object[] { height });
        }
        else
        {
          this.Height = height;
        }
      }
      catch { }
    }

    /// <summary>
    /// Starts by hiding every section and setting the height to 135, so nothing from an earlier
    /// call lingers. If all three flags are false, no branch matches and that empty 135-pixel state
    /// is the result. Sections that are present fill the rows 114, 172 and 230 in the order
    /// metadata, disclaimer, restrictions. Absent sections are moved to lower rows and kept hidden.
    /// The height is 193 for one section, 253 for two and 304 for three. onGetPage only suppresses
    /// the metadata link.
    /// </summary>
    public void ExposeCertainPortions(bool hasMetadata, bool hasDisclaimer, bool hasRestrictions, bool onGetPage)
    {
      this.SetDatasetInfoHeight(135);

      this.SetMetadataPictureBoxVisibility(false);
      this.SetMetadataSnippetBoxVisibility(false);
      this.SetMetadataLinkVisibility(false);

      this.SetDisclaimerPictureBoxVisibility(false);
      this.SetDisclaimerSnippetBoxVisibility(false);
      this.SetDisclaimerLinkVisibility(false);

      this.SetRestrictionPictureBoxVisibility(false);
      this.SetRestrictionSnippetBoxVisibility(false);

      // The seven branches cover each non-empty combination of the three flags once, so at most
      // one runs.
      if (hasMetadata && hasDisclaimer && hasRestrictions)
      {
        this.SetMetadataPictureBoxYLocation(114);
        this.SetMetadataSnippetBoxYLocation(114);
        this.SetMetadataLinkYLocation(144);

        this.SetDisclaimerPictureBoxYLocation(172);
        this.SetDisclaimerSnippetBoxYLocation(172);
        this.SetDisclaimerLinkYLocation(202);

        this.SetRestrictionPictureBoxYLocation(230);
        this.SetRestrictionSnippetBoxYLocation(230);

        this.SetMetadataPictureBoxVisibility(true);
        this.SetMetadataSnippetBoxVisibility(true);

        if (!onGetPage)
        {
          this.SetMetadataLinkVisibility(true);
        }

        this.SetDisclaimerPictureBoxVisibility(true);
        this.SetDisclaimerSnippetBoxVisibility(true);
        this.SetDisclaimerLinkVisibility(true);

        this.SetRestrictionPictureBoxVisibility(true);
        this.SetRestrictionSnippetBoxVisibility(true);

        // All three rows are used. The last row starts at 230, and the 304 height leaves 74 pixels
        // for the restriction section, which has no link row.
        this.SetDatasetInfoHeight(304);
      }
      else if (hasMetadata && !hasDisclaimer && !hasRestrictions)
      {
        this.SetMetadataPictureBoxYLocation(114);
        this.SetMetadataSnippetBoxYLocation(114);
        this.SetMetadataLinkYLocation(144);

        this.SetDisclaimerPictureBoxYLocation(172);
        this.SetDisclaimerSnippetBoxYLocation(172);
        this.SetDisclaimerLinkYLocation(202);

        this.SetRestrictionPictureBoxYLocation(230);
        this.SetRestrictionSnippetBoxYLocation(230);

        this.SetMetadataPictureBoxVisibility(true);
        this.SetMetadataSnippetBoxVisibility(true);

        if (!onGetPage)
        {
          this.SetMetadataLinkVisibility(true);
        }

        this.SetDisclaimerPictureBoxVisibility(false);
        this.SetDisclaimerSnippetBoxVisibility(false);
        this.SetDisclaimerLinkVisibility(false);

        this.SetRestrictionPictureBoxVisibility(false);
        this.SetRestrictionSnippetBoxVisibility(false);

        // Only metadata is shown, in the first row, with its link at 144 unless onGetPage is set.
        this.SetDatasetInfoHeight(193);
      }
      else if (!hasMetadata && hasDisclaimer && !hasRestrictions)
      {
        this.SetMetadataPictureBoxYLocation(172);
        this.SetMetadataSnippetBoxYLocation(172);
        this.SetMetadataLinkYLocation(202);

        this.SetDisclaimerPictureBoxYLocation(114);
        this.SetDisclaimerSnippetBoxYLocation(114);
        this.SetDisclaimerLinkYLocation(144);

        this.SetRestrictionPictureBoxYLocation(230);
        this.SetRestrictionSnippetBoxYLocation(230);

        this.SetMetadataPictureBoxVisibility(false);
        this.SetMetadataSnippetBoxVisibility(false);
        this.SetMetadataLinkVisibility(false);

        this.SetDisclaimerPictureBoxVisibility(true);
        this.SetDisclaimerSnippetBoxVisibility(true);
        this.SetDisclaimerLinkVisibility(true);

        this.SetRestrictionPictureBoxVisibility(false);
        this.SetRestrictionSnippetBoxVisibility(false);

        // Only the disclaimer is shown, moved up to row 114 with its link at 144. Metadata is
        // parked at 172 and hidden.
        this.SetDatasetInfoHeight(193);
      }
      else if (!hasMetadata && !hasDisclaimer && hasRestrictions)
      {
        this.SetMetadataPictureBoxYLocation(172);
        this.SetMetadataSnippetBoxYLocation(172);
        this.SetMetadataLinkYLocation(202);

        this.SetDisclaimerPictureBoxYLocation(230);
        this.SetDisclaimerSnippetBoxYLocation(230);
        this.SetDisclaimerLinkYLocation(260);

        this.SetRestrictionPictureBoxYLocation(114);
        this.SetRestrictionSnippetBoxYLocation(114);

        this.SetMetadataPictureBoxVisibility(false);
        this.SetMetadataSnippetBoxVisibility(false);
        this.SetMetadataLinkVisibility(false);

        this.SetDisclaimerPictureBoxVisibility(false);
        this.SetDisclaimerSnippetBoxVisibility(false);
        this.SetDisclaimerLinkVisibility(false);

        this.SetRestrictionPictureBoxVisibility(true);
        this.SetRestrictionSnippetBoxVisibility(true);

        // Only restrictions are shown, in row 114. The other two sections are parked lower and
        // hidden.
        this.SetDatasetInfoHeight(193);
      }
      else if (hasMetadata && hasDisclaimer && !hasRestrictions)
      {
        this.SetMetadataPictureBoxYLocation(114);
        this.SetMetadataSnippetBoxYLocation(114);
        this.SetMetadataLinkYLocation(144);

        this.SetDisclaimerPictureBoxYLocation(172);
        this.SetDisclaimerSnippetBoxYLocation(172);
        this.SetDisclaimerLinkYLocation(202);

        this.SetRestrictionPictureBoxYLocation(230);
        this.SetRestrictionSnippetBoxYLocation(230);

        this.SetMetadataPictureBoxVisibility(true);
        this.SetMetadataSnippetBoxVisibility(true);

        if (!onGetPage)
        {
          this.SetMetadataLinkVisibility(true);
        }

        this.SetDisclaimerPictureBoxVisibility(true);
        this.SetDisclaimerSnippetBoxVisibility(true);
        this.SetDisclaimerLinkVisibility(true);

        this.SetRestrictionPictureBoxVisibility(false);
        this.SetRestrictionSnippetBoxVisibility(false);

        // Metadata takes row 114 and the disclaimer row 172, and its link at 202 is the lowest
        // control.
        this.SetDatasetInfoHeight(253);
      }
      else if (hasMetadata && !hasDisclaimer && hasRestrictions)
      {
        this.SetMetadataPictureBoxYLocation(114);
        this.SetMetadataSnippetBoxYLocation(114);
        this.SetMetadataLinkYLocation(144);

        this.SetDisclaimerPictureBoxYLocation(230);
        this.SetDisclaimerSnippetBoxYLocation(230);
        this.SetDisclaimerLinkYLocation(260);

        this.SetRestrictionPictureBoxYLocation(172);
        this.SetRestrictionSnippetBoxYLocation(172);

        this.SetMetadataPictureBoxVisibility(true);
        this.SetMetadataSnippetBoxVisibility(true);

        if (!onGetPage)
        {
          this.SetMetadataLinkVisibility(true);
        }

        this.SetDisclaimerPictureBoxVisibility(false);
        this.SetDisclaimerSnippetBoxVisibility(false);
        this.SetDisclaimerLinkVisibility(false);

        this.SetRestrictionPictureBoxVisibility(true);
        this.SetRestrictionSnippetBoxVisibility(true);

        // With no disclaimer, restrictions move up into the second row at 172, and the hidden
        // disclaimer is parked at 230.
        this.SetDatasetInfoHeight(253);
      }
      else if (!hasMetadata && hasDisclaimer && hasRestrictions)
      {
        this.SetMetadataPictureBoxYLocation(230);
        this.SetMetadataSnippetBoxYLocation(230);
        this.SetMetadataLinkYLocation(260);

        this.SetDisclaimerPictureBoxYLocation(114);
        this.SetDisclaimerSnippetBoxYLocation(114);
        this.SetDisclaimerLinkYLocation(144);

        this.SetRestrictionPictureBoxYLocation(172);
        this.SetRestrictionSnippetBoxYLocation(172);

        this.SetMetadataPictureBoxVisibility(false);
        this.SetMetadataSnippetBoxVisibility(false);
        this.SetMetadataLinkVisibility(false);

        this.SetDisclaimerPictureBoxVisibility(true);
        this.SetDisclaimerSnippetBoxVisibility(true);
        this.SetDisclaimerLinkVisibility(true);

        this.SetRestrictionPictureBoxVisibility(true);
        this.SetRestrictionSnippetBoxVisibility(true);

        // The disclaimer takes the first row (114, link 144) and restrictions the second (172),
        // giving a height of 253.
        this.SetDatasetInfoHeight(253);
      }
    }

    private void datasetInfoServerLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Opens the full stored URL, not the possibly shortened link text.
      Process.Start(this.serverUrl);
    }

    /// <summary>
    /// Does nothing if the popup is already visible. Unlike the setters it does not marshal, so it
    /// must be called on the UI thread. Reading Handle creates the window handle if it does not
    /// exist yet.
    /// </summary>
    public void DetailsShow(ResultsPageControl parent)
    {
      if (!this.Visible)
      {
        // Shows the window without activating it, so the results page keeps keyboard activation.
        ShowWindow(this.Handle, SW_SHOWNOACTIVATE);

        // Allow form inside of results page owner to lose focus
        parent.Focus();
      }
    }

    /// <summary>
    /// Hides only when the pointer is more than about 5 pixels outside the form, so a cursor
    /// resting on the edge keeps the popup open. Take a form spanning x 100 to 300. A cursor at x
    /// 304 gives the square 299 to 309, which overlaps, so the popup stays. At x 306 the square is
    /// 301 to 311, with no overlap, so it hides.
    /// </summary>
    public void DetailsHide()
    {
      Rectangle cursorArea;
      Point cursor = Cursor.Position;
      // A 10 by 10 square centred on the cursor, in screen coordinates, like the form's Bounds.
      cursorArea = new Rectangle(cursor.X - 5, Cursor.Position.Y - 5, 10, 10);
      if (!this.Bounds.IntersectsWith(cursorArea))
      {
        this.Hide();
      }
    }

    /// <summary>
    /// Disposes the designer container when asked, then the base form, which also disposes its
    /// child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Positions, sizes and texts come from the resource file through ApplyResources. The fixed
    /// rows and heights in ExposeCertainPortions must stay consistent with that layout. The form
    /// has no border, does not appear in the taskbar and stays on top. The only handlers wired here
    /// are close, form MouseLeave and the three link clicks.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DatasetInfo));
      this.datasetInfoPanel = new Panel();
      this.datasetInfoCloseButton = new Button();
      this.line1 = new Button();
      this.datasetInfoTitleLabel = new Label();
      this.datasetInfoInternalPanel = new Panel();
      this.datasetInfoServerLink = new LinkLabel();
      this.datasetInfoRestrictionPictureBox = new PictureBox();
      this.datasetInfoRestrictionSnippetBox = new RichTextBox();
      this.line4 = new Button();
      this.datasetInfoDisclaimerSnippetBox = new RichTextBox();
      this.line3 = new Button();
      this.line2 = new Button();
      this.datasetInfoMetadataSnippetBox = new RichTextBox();
      this.datasetInfoDisclaimerLink = new LinkLabel();
      this.datasetInfoMetadataLink = new LinkLabel();
      this.datasetInfoDisclaimerPictureBox = new PictureBox();
      this.datasetInfoMetadataPictureBox = new PictureBox();
      this.datasetInfoThumbnailPictureBox = new PictureBox();
      this.datasetInfoLoadingPictureBox = new PictureBox();
      this.coverPanel = new Panel();
      this.datasetInfoBox = new ProgressBar();
      this.datasetInfoPanel.SuspendLayout();
      this.datasetInfoInternalPanel.SuspendLayout();
      ((ISupportInitialize)(this.datasetInfoRestrictionPictureBox)).BeginInit();
      ((ISupportInitialize)(this.datasetInfoDisclaimerPictureBox)).BeginInit();
      ((ISupportInitialize)(this.datasetInfoMetadataPictureBox)).BeginInit();
      ((ISupportInitialize)(this.datasetInfoThumbnailPictureBox)).BeginInit();
      ((ISupportInitialize)(this.datasetInfoLoadingPictureBox)).BeginInit();
      this.SuspendLayout();
      //
      // datasetInfoPanel
      //
      this.datasetInfoPanel.Controls.Add(this.datasetInfoCloseButton);
      this.datasetInfoPanel.Controls.Add(this.line1);
      this.datasetInfoPanel.Controls.Add(this.datasetInfoTitleLabel);
      this.datasetInfoPanel.Controls.Add(this.datasetInfoInternalPanel);
      this.datasetInfoPanel.Controls.Add(this.datasetInfoLoadingPictureBox);
      this.datasetInfoPanel.Controls.Add(this.coverPanel);
      this.datasetInfoPanel.Controls.Add(this.datasetInfoBox);
      resources.ApplyResources(this.datasetInfoPanel, "datasetInfoPanel");
      this.datasetInfoPanel.Name = "datasetInfoPanel";
      //
      // datasetInfoCloseButton
      //
      this.datasetInfoCloseButton.BackColor = Color.White;
      resources.ApplyResources(this.datasetInfoCloseButton, "datasetInfoCloseButton");
      this.datasetInfoCloseButton.Image = Properties.Resources.red_cross;
      this.datasetInfoCloseButton.Name = "datasetInfoCloseButton";
      this.datasetInfoCloseButton.TabStop = false;
      this.datasetInfoCloseButton.UseVisualStyleBackColor = false;
      this.datasetInfoCloseButton.Click += new EventHandler(this.datasetInfoCloseButton_Click);
      //
      // line1
      //
      this.line1.BackColor = SystemColors.Control;
      this.line1.FlatAppearance.BorderColor = SystemColors.ControlDark;
      this.line1.FlatAppearance.BorderSize = 2;
      resources.ApplyResources(this.line1, "line1");
      this.line1.Name = "line1";
      this.line1.TabStop = false;
      this.line1.UseVisualStyleBackColor = false;
      //
      // datasetInfoTitleLabel
      //
      resources.ApplyResources(this.datasetInfoTitleLabel, "datasetInfoTitleLabel");
      this.datasetInfoTitleLabel.BackColor = SystemColors.Window;
      this.datasetInfoTitleLabel.Name = "datasetInfoTitleLabel";
      //
      // datasetInfoInternalPanel
      //
      resources.ApplyResources(this.datasetInfoInternalPanel, "datasetInfoInternalPanel");
      this.datasetInfoInternalPanel.BackColor = SystemColors.Window;
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoServerLink);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoRestrictionPictureBox);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoRestrictionSnippetBox);
      this.datasetInfoInternalPanel.Controls.Add(this.line4);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoDisclaimerSnippetBox);
      this.datasetInfoInternalPanel.Controls.Add(this.line3);
      this.datasetInfoInternalPanel.Controls.Add(this.line2);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoMetadataSnippetBox);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoDisclaimerLink);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoMetadataLink);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoDisclaimerPictureBox);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoMetadataPictureBox);
      this.datasetInfoInternalPanel.Controls.Add(this.datasetInfoThumbnailPictureBox);
      this.datasetInfoInternalPanel.Name = "datasetInfoInternalPanel";
      //
      // datasetInfoServerLink
      //
      resources.ApplyResources(this.datasetInfoServerLink, "datasetInfoServerLink");
      this.datasetInfoServerLink.BackColor = Color.White;
      this.datasetInfoServerLink.Name = "datasetInfoServerLink";
      this.datasetInfoServerLink.TabStop = true;
      this.datasetInfoServerLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.datasetInfoServerLink_LinkClicked);
      //
      // datasetInfoRestrictionPictureBox
      //
      this.datasetInfoRestrictionPictureBox.BackColor = Color.White;
      this.datasetInfoRestrictionPictureBox.Image = Properties.Resources.restriction32;
      resources.ApplyResources(this.datasetInfoRestrictionPictureBox, "datasetInfoRestrictionPictureBox");
      this.datasetInfoRestrictionPictureBox.Name = "datasetInfoRestrictionPictureBox";
      this.datasetInfoRestrictionPictureBox.TabStop = false;
      //
      // datasetInfoRestrictionSnippetBox
      //
      this.datasetInfoRestrictionSnippetBox.BackColor = SystemColors.Window;
      this.datasetInfoRestrictionSnippetBox.BorderStyle = BorderStyle.None;
      resources.ApplyResources(this.datasetInfoRestrictionSnippetBox, "datasetInfoRestrictionSnippetBox");
      this.datasetInfoRestrictionSnippetBox.Name = "datasetInfoRestrictionSnippetBox";
      this.datasetInfoRestrictionSnippetBox.ReadOnly = true;
      //
      // line4
      //
      this.line4.BackColor = SystemColors.Control;
      this.line4.FlatAppearance.BorderColor = SystemColors.ControlDark;
      this.line4.FlatAppearance.BorderSize = 2;
      resources.ApplyResources(this.line4, "line4");
      this.line4.Name = "line4";
      this.line4.TabStop = false;
      this.line4.UseVisualStyleBackColor = false;
      //
      // datasetInfoDisclaimerSnippetBox
      //
      this.datasetInfoDisclaimerSnippetBox.BackColor = SystemColors.Window;
      this.datasetInfoDisclaimerSnippetBox.BorderStyle = BorderStyle.None;
      resources.ApplyResources(this.datasetInfoDisclaimerSnippetBox, "datasetInfoDisclaimerSnippetBox");
      this.datasetInfoDisclaimerSnippetBox.Name = "datasetInfoDisclaimerSnippetBox";
      this.datasetInfoDisclaimerSnippetBox.ReadOnly = true;
      //
      // line3
      //
      this.line3.BackColor = SystemColors.Control;
      this.line3.FlatAppearance.BorderColor = SystemColors.ControlDark;
      this.line3.FlatAppearance.BorderSize = 2;
      resources.ApplyResources(this.line3, "line3");
      this.line3.Name = "line3";
      this.line3.TabStop = false;
      this.line3.UseVisualStyleBackColor = false;
      //
      // line2
      //
      this.line2.BackColor = SystemColors.Control;
      this.line2.FlatAppearance.BorderColor = SystemColors.ControlDark;
      this.line2.FlatAppearance.BorderSize = 2;
      resources.ApplyResources(this.line2, "line2");
      this.line2.Name = "line2";
      this.line2.TabStop = false;
      this.line2.UseVisualStyleBackColor = false;
      //
      // datasetInfoMetadataSnippetBox
      //
      this.datasetInfoMetadataSnippetBox.BackColor = SystemColors.Window;
      this.datasetInfoMetadataSnippetBox.BorderStyle = BorderStyle.None;
      resources.ApplyResources(this.datasetInfoMetadataSnippetBox, "datasetInfoMetadataSnippetBox");
      this.datasetInfoMetadataSnippetBox.Name = "datasetInfoMetadataSnippetBox";
      this.datasetInfoMetadataSnippetBox.ReadOnly = true;
      //
      // datasetInfoDisclaimerLink
      //
      resources.ApplyResources(this.datasetInfoDisclaimerLink, "datasetInfoDisclaimerLink");
      this.datasetInfoDisclaimerLink.BackColor = Color.White;
      this.datasetInfoDisclaimerLink.Name = "datasetInfoDisclaimerLink";
      this.datasetInfoDisclaimerLink.TabStop = true;
      this.datasetInfoDisclaimerLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.datasetInfoDisclaimerLink_LinkClicked);
      //
      // datasetInfoMetadataLink
      //
      resources.ApplyResources(this.datasetInfoMetadataLink, "datasetInfoMetadataLink");
      this.datasetInfoMetadataLink.BackColor = Color.White;
      this.datasetInfoMetadataLink.Name = "datasetInfoMetadataLink";
      this.datasetInfoMetadataLink.TabStop = true;
      this.datasetInfoMetadataLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.datasetInfoMetadataLink_LinkClicked);
      //
      // datasetInfoDisclaimerPictureBox
      //
      this.datasetInfoDisclaimerPictureBox.BackColor = Color.White;
      this.datasetInfoDisclaimerPictureBox.Image = Properties.Resources.disclaimer32;
      resources.ApplyResources(this.datasetInfoDisclaimerPictureBox, "datasetInfoDisclaimerPictureBox");
      this.datasetInfoDisclaimerPictureBox.Name = "datasetInfoDisclaimerPictureBox";
      this.datasetInfoDisclaimerPictureBox.TabStop = false;
      //
      // datasetInfoMetadataPictureBox
      //
      this.datasetInfoMetadataPictureBox.BackColor = Color.White;
      this.datasetInfoMetadataPictureBox.Image = Properties.Resources.metadata32;
      resources.ApplyResources(this.datasetInfoMetadataPictureBox, "datasetInfoMetadataPictureBox");
      this.datasetInfoMetadataPictureBox.Name = "datasetInfoMetadataPictureBox";
      this.datasetInfoMetadataPictureBox.TabStop = false;
      //
      // datasetInfoThumbnailPictureBox
      //
      this.datasetInfoThumbnailPictureBox.BackColor = Color.White;
      resources.ApplyResources(this.datasetInfoThumbnailPictureBox, "datasetInfoThumbnailPictureBox");
      this.datasetInfoThumbnailPictureBox.Name = "datasetInfoThumbnailPictureBox";
      this.datasetInfoThumbnailPictureBox.TabStop = false;
      //
      // datasetInfoLoadingPictureBox
      //
      this.datasetInfoLoadingPictureBox.BackColor = Color.White;
      this.datasetInfoLoadingPictureBox.Image = Properties.Resources.loading;
      resources.ApplyResources(this.datasetInfoLoadingPictureBox, "datasetInfoLoadingPictureBox");
      this.datasetInfoLoadingPictureBox.Name = "datasetInfoLoadingPictureBox";
      this.datasetInfoLoadingPictureBox.TabStop = false;
      //
      // coverPanel
      //
      resources.ApplyResources(this.coverPanel, "coverPanel");
      this.coverPanel.Name = "coverPanel";
      //
      // datasetInfoBox
      //
      resources.ApplyResources(this.datasetInfoBox, "datasetInfoBox");
      this.datasetInfoBox.BackColor = SystemColors.Window;
      this.datasetInfoBox.Name = "datasetInfoBox";
      //
      // DatasetInfo
      //
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.Window;
      this.Controls.Add(this.datasetInfoPanel);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = "DatasetInfo";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.TopMost = true;
      this.MouseLeave += new EventHandler(this.DatasetInfo_MouseLeave);
      this.datasetInfoPanel.ResumeLayout(false);
      this.datasetInfoPanel.PerformLayout();
      this.datasetInfoInternalPanel.ResumeLayout(false);
      this.datasetInfoInternalPanel.PerformLayout();
      ((ISupportInitialize)(this.datasetInfoRestrictionPictureBox)).EndInit();
      ((ISupportInitialize)(this.datasetInfoDisclaimerPictureBox)).EndInit();
      ((ISupportInitialize)(this.datasetInfoMetadataPictureBox)).EndInit();
      ((ISupportInitialize)(this.datasetInfoThumbnailPictureBox)).EndInit();
      ((ISupportInitialize)(this.datasetInfoLoadingPictureBox)).EndInit();
      this.ResumeLayout(false);
    }
  }
}

#pragma warning restore 1591
