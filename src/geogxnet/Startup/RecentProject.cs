using Ixritra.GX.Properties;
using System;
using System.Windows.Forms;

namespace Ixritra.GX.Startup
{
  /// <summary>
  /// Represents a single recent project.
  /// </summary>
  internal partial class RecentProject : UserControl
  {
    private EventHandler clickEvent;

    internal string Path { get; set; }

    /// <summary>
    /// Creates a new RecentProject-UserControl
    /// </summary>
    /// <param name="clickEvent">The click event is triggered when any type of the control is clicked.</param>
    /// <param name="labelText">Filename of the project.</param>
    /// <param name="pathText">Full path of the project.</param>
    internal RecentProject(EventHandler clickEvent, string labelText, string pathText)
    {
      InitializeComponent();

      // Clicks on child controls do not reach this handler, so each child below forwards its own
      // click.
      Click += clickEvent;
      // Kept so child clicks raise the handler with this control as sender, letting it read Path.
      // Must not be null, since child clicks invoke it directly.
      this.clickEvent = clickEvent;

      linkLabel.Text = labelText;
      linkLabel.Click += linkLabel_Click;

      pathLabel.Text = pathText;
      pathLabel.Click += pathLabel_Click;

      logo.Click += logo_Click;

      // A tooltip shows only for the control under the cursor, so every child gets the path too.
      pathToolTip.SetToolTip(this, pathText);
      pathToolTip.SetToolTip(linkLabel, pathText);
      pathToolTip.SetToolTip(pathLabel, pathText);
      pathToolTip.SetToolTip(logo, pathText);

      Path = pathText;
    }

    private void pathLabel_Click(object sender, EventArgs e)
    {
      clickEvent.Invoke(this, e);
    }

    private void logo_Click(object sender, EventArgs e)
    {
      clickEvent.Invoke(this, e);
    }

    private void linkLabel_Click(object sender, EventArgs e)
    {
      clickEvent.Invoke(this, e);
    }
  }
}
