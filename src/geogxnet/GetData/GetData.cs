/*
 * Hosts the data-search control inside a resizable dialog and launches it from the Run entry
 * point. Load builds the control, works out how far the form must grow for each optional panel,
 * records the base form size, and only then wires the size and resize handlers. When the control
 * changes size by exactly one panel's extension, SizeChanged grows or shrinks the form to match
 * and moves its minimum size. The ResizeBegin/ResizeEnd pair can pin the form's size during a drag
 * and restores the limits afterwards. On closing, the form saves its configuration and sets a
 * session flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;

namespace Ixritra.GX.GetData
{
  [Translation("core", "GX/Seeker")]
  public class GetData : BaseForm
  {
    #region Constructors

    public GetData()
    {
      this.InitializeComponent();
      this.TranslateControls();
    }

    public GetData(int i) : base(i)
    {
      this.InitializeComponent();
      this.TranslateControls();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        // fdcontrol is created in Load, so it is still null if the form is disposed before
        // loading.
        if (fdcontrol != null)
          fdcontrol.Dispose();
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private Ixritra.GX.Seeker.FindDataControl fdcontrol;
    private System.ComponentModel.IContainer components;
    #endregion

    #region Member Fields

    /// <summary>
    /// Last seen size of fdcontrol; SizeChanged subtracts it from the new size to get the change.
    /// </summary>
    private int oldFindDataControlWidth;
    private int oldFindDataControlHeight;
    /// <summary>
    /// Form size at the last ResizeEnd, used to detect growth.
    /// </summary>
    private int oldWidth;
    private int oldHeight;
    /// <summary>
    /// Limits saved at ResizeBegin, because that handler may overwrite them to pin the size.
    /// </summary>
    private System.Drawing.Size oldMinSize;
    private System.Drawing.Size oldMaxSize;

    /// <summary>
    /// Form size at Load, before any configured initial size is applied; serves as the minimum size
    /// with no extension open.
    /// </summary>
    public int FORM_WIDTH_WITHOUT_WIDTH_EXTENSION;
    public int FORM_HEIGHT_WITHOUT_HEIGHT_EXTENSION;

    #endregion

    protected override void InitializeForm()
    {
      base.InitializeForm();
    }

    /// <summary>
    /// The main entry point for the Ixritra <c>Get Data</c> command. 
    /// </summary>
    /// <category>Get Data</category>
    [CGXAttribute("")]
    public void Run()
    {
      try
      {
        // With a zero handle the dialog opens straight away, with no extents setup, InitializeForm
        // call or interactive check.
        if (CGX_NET.GetGeoGXHandle() == System.IntPtr.Zero)
        {
          ShowDialog();
        }
        else
        {
          //  This call must go in Run().
          if (!Configuration.SetupExtentsFromCallingProgram())
            return;

          InitializeForm();

          if (CSYS.iInteractive() != 0)
          {
            // In non-interactive mode the form is initialised but never shown.
            ShowDialog();
          }

        }
      }
      catch (ApplicationException aEx)
      {
        // An ApplicationException with an empty message is swallowed without aborting.
        if (aEx.Message.Length > 0)
          CSYS.Abort(aEx.Message);
      }
      catch (Exception ex)
      {
        CSYS.Abort(CreateGXFailureMessage(ex.Message));
      }

      // Tell GX we have a clean exit.
      CSYS.iClearErrAP();
    }

    private void fdcontrol_SizeChanged(object sender, EventArgs e)
    {
      // With all four anchors, changing the form size below would stretch fdcontrol again and fire
      // this handler recursively; pinning to Top|Left breaks that loop until the end.
      this.fdcontrol.Anchor = AnchorStyles.Top | AnchorStyles.Left;

      int widthChange = fdcontrol.Width - this.oldFindDataControlWidth;
      int heightChange = fdcontrol.Height - this.oldFindDataControlHeight;

      // Reacts only when a single axis changed by exactly the size of an extension whose toggle is
      // in progress. Example: PREVIEW_MAP_EXTENSION 441, width +441, height 0 while the preview
      // map toggles, so the form widens by 441. Any other change, such as a user drag, only
      // updates the stored sizes.
      if (widthChange == 0 && fdcontrol.TogglingMetadataExtension && (fdcontrol.METADATA_EXTENSION == Math.Abs(heightChange)) || 
         (heightChange == 0 && fdcontrol.TogglingPreviewMapExtension && (fdcontrol.PREVIEW_MAP_EXTENSION == Math.Abs(widthChange))) ||
         (heightChange == 0 && fdcontrol.TogglingAdvancedSearchExtension && (fdcontrol.ADVANCED_SEARCH_EXTENSION == Math.Abs(widthChange))) ||
         (heightChange == 0 && fdcontrol.TogglingOptionsExtension && (fdcontrol.OPTIONS_EXTENSION == Math.Abs(widthChange))))
      {
        // Minimums drop back to the base size before shrinking; otherwise the current MinimumSize
        // would stop the form from getting smaller.
        if (widthChange < 0)
        {
          this.MinimumSize = new System.Drawing.Size(this.FORM_WIDTH_WITHOUT_WIDTH_EXTENSION, this.MinimumSize.Height);
        }
        if (heightChange < 0)
        {
          this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, this.FORM_HEIGHT_WITHOUT_HEIGHT_EXTENSION);
        }
        this.Width = this.Width + widthChange;
        this.Height = this.Height + heightChange;
        if (widthChange > 0)
        {
          // If several extensions share the same size, preview map wins, then advanced search; the
          // options extension is the fallback.
          if (fdcontrol.PREVIEW_MAP_EXTENSION == Math.Abs(widthChange))
          {
            this.MinimumSize = new System.Drawing.Size(FORM_WIDTH_WITHOUT_WIDTH_EXTENSION + fdcontrol.PREVIEW_MAP_EXTENSION, this.MinimumSize.Height);
          }
          else if (fdcontrol.ADVANCED_SEARCH_EXTENSION == Math.Abs(widthChange))
          {
            this.MinimumSize = new System.Drawing.Size(FORM_WIDTH_WITHOUT_WIDTH_EXTENSION + fdcontrol.ADVANCED_SEARCH_EXTENSION, this.MinimumSize.Height);
          }
          else
          {
            this.MinimumSize = new System.Drawing.Size(FORM_WIDTH_WITHOUT_WIDTH_EXTENSION + fdcontrol.OPTIONS_EXTENSION, this.MinimumSize.Height);
          }
        }
        if (heightChange > 0)
        {
          this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, FORM_HEIGHT_WITHOUT_HEIGHT_EXTENSION + fdcontrol.METADATA_EXTENSION);
        }
      }
      // Updated on every call, including calls that did not match, so the next change is measured
      // from the current size.
      this.oldFindDataControlWidth = this.fdcontrol.Width;
      this.oldFindDataControlHeight = this.fdcontrol.Height;
      this.fdcontrol.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    }

    [DllImport("user32.dll")]
    public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, IntPtr dwExtraInfo);

    private void GetData_ResizeBegin(object sender, EventArgs e)
    {
      this.oldMinSize = this.MinimumSize;
      this.oldMaxSize = this.MaximumSize;


      // Is using windows resize
      if (fdcontrol != null && !fdcontrol.AllowUserResize())
      {
        // Check if between resize range
        if (Cursor.Position.X - this.Location.X > 5 && Cursor.Position.X - this.Location.X < this.Width - 5 && Cursor.Position.Y - this.Location.Y > 5 && Cursor.Position.Y - this.Location.Y < 32)
        {
          // Not actually a resize, ignore.
        }
        else
        {
          this.fdcontrol.StopFromSearchCriteriaQuestion();

          // Equal minimum and maximum sizes lock the size until ResizeEnd restores the saved
          // limits.
          this.MinimumSize = this.Size;
          this.MaximumSize = this.Size;

          //make the resize stop
          mouse_event(0x0006, Cursor.Position.X, Cursor.Position.Y, 0, IntPtr.Zero);
        }
      }
    }

    private void GetData_ResizeEnd(object sender, EventArgs e)
    {
      // Fire resize event for images
      if (this.Width > this.oldWidth || this.Height > this.oldHeight)
      {
        this.fdcontrol.RefreshMapImages();
      }
      this.oldWidth = this.Width;
      this.oldHeight = this.Height;

      this.MinimumSize = this.oldMinSize;
      this.MaximumSize = this.oldMaxSize;
    }


    private void acceptButton_Click(object sender, EventArgs e)
    {
      if (this.fdcontrol.SearchBoxIsFocused())
      {
        this.fdcontrol.DoSearch();
      }
    }

    private void CreateAcceptButton()
    {
      // The button is never added to Controls; it exists only as the form's AcceptButton, and its
      // handler searches only when the search box has focus.
      Button acceptButton = new Button();
      acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
      this.AcceptButton = acceptButton;
    }

    /// <summary>
    /// Subtracts at most one width extension, chosen by the current state. Example: Search state
    /// with advanced search showing, width 941 and extension 389 gives 552.
    /// </summary>
    public int GetCurrentWidthLessExtensions()
    {
      int width = this.Width;
      if ((fdcontrol.CurrentState.Equals(Ixritra.GX.Seeker.FindDataControl.States.Search)) && fdcontrol.AdvancedSearchShowing)
      {
        width -= fdcontrol.ADVANCED_SEARCH_EXTENSION;
      }
      else if ((fdcontrol.CurrentState.Equals(Ixritra.GX.Seeker.FindDataControl.States.View)) && fdcontrol.PreviewMapShowing)
      {
        width -= fdcontrol.PREVIEW_MAP_EXTENSION;
      }
      else if ((fdcontrol.CurrentState.Equals(Ixritra.GX.Seeker.FindDataControl.States.Get)) && fdcontrol.OptionsShowing)
      {
        width -= fdcontrol.OPTIONS_EXTENSION;
      }
      return width;
    }

    public int GetCurrentHeightLessExtensions()
    {
      int height = this.Height;
      if ((fdcontrol.CurrentState.Equals(Ixritra.GX.Seeker.FindDataControl.States.View)) && fdcontrol.MetadataShowing)
      {
        height -= fdcontrol.METADATA_EXTENSION;
      }
      return height;
    }

    private void GetData_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Tell GX we have a clean exit.
      CSYS.iClearErrAP();

      //  Save the current configuration.
      Configuration.Save(fdcontrol);


      // Sets the flag to 1 when it is missing or zero, so later runs in the same session find it
      // set.
      if (CSYS.iExistInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0 || CSYS.iGetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION") == 0)
        CSYS.SetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION", 1);
    }

    private void GetData_Load(object sender, EventArgs e)
    {
      this.fdcontrol = new Ixritra.GX.Seeker.FindDataControl();
      this.Controls.Add(this.fdcontrol);
      // Extensions are scaled from the form's starting size, before any configured size is
      // applied. Example: a 500 px wide form gives 441 for the preview map before the border
      // correction.
      this.fdcontrol.PREVIEW_MAP_EXTENSION = Convert.ToInt32(Convert.ToDouble(this.Width) * 0.882);
      // Adjusting for window border sizes in case the user has adjusted the size of the dialog.
      if (this.ClientSize.Width > this.fdcontrol.Width)
      {
        // Removes the the sizes of the window borders.
        this.fdcontrol.PREVIEW_MAP_EXTENSION -= this.ClientSize.Width - this.fdcontrol.Width;
      }
      this.fdcontrol.METADATA_EXTENSION = Convert.ToInt32(Convert.ToDouble(this.Height) * 0.654);
      // Adjusting for window border sizes in case the user has adjusted the size of the dialog.
      if (this.ClientSize.Height > this.fdcontrol.Height)
      {
        // Removes the the sizes of the window borders.
        this.fdcontrol.METADATA_EXTENSION -= this.ClientSize.Height - this.fdcontrol.Height;
      }
      this.fdcontrol.ADVANCED_SEARCH_EXTENSION = Convert.ToInt32(Convert.ToDouble(this.Width) * 0.778);
      // Adjusting for window border sizes in case the user has adjusted the size of the dialog.
      if (this.ClientSize.Width > this.fdcontrol.Width)
      {
        // Removes the the sizes of the window borders.
        this.fdcontrol.ADVANCED_SEARCH_EXTENSION -= this.ClientSize.Width - this.fdcontrol.Width;
      }
      this.fdcontrol.OPTIONS_EXTENSION = Convert.ToInt32(Convert.ToDouble(this.Width) * 1.171);
      // Adjusting for window border sizes in case the user has adjusted the size of the dialog.
      if (this.ClientSize.Width > this.fdcontrol.Width)
      {
        // Removes the the sizes of the window borders.
        this.fdcontrol.OPTIONS_EXTENSION -= this.ClientSize.Width - this.fdcontrol.Width;
      }
      // fdcontrol is widened only after all three width extensions have been corrected, because
      // each correction relies on the gap between ClientSize and the control's width.
      if (this.ClientSize.Width > this.fdcontrol.Width)
      {
        // Resizes outside panel dimension to avoid gap around main panel.
        this.fdcontrol.Width = this.ClientSize.Width;
      }
      if (this.ClientSize.Height > this.fdcontrol.Height)
      {
        // Resizes outside panel dimension to avoid gap around main panel.
        this.fdcontrol.Height = this.ClientSize.Height;
      }
      this.fdcontrol.PARENT_ORIGINAL_WIDTH = this.Width;
      this.fdcontrol.PARENT_ORIGINAL_HEIGHT = this.Height;
      // Recorded before the configured initial size is applied, so the minimum stays at the
      // starting size.
      this.FORM_WIDTH_WITHOUT_WIDTH_EXTENSION = this.Width;
      this.FORM_HEIGHT_WITHOUT_HEIGHT_EXTENSION = this.Height;
      this.MinimumSize = new System.Drawing.Size(FORM_WIDTH_WITHOUT_WIDTH_EXTENSION, FORM_HEIGHT_WITHOUT_HEIGHT_EXTENSION);
      fdcontrol.SetControlDistances();
      // Seeded before SizeChanged is subscribed so that the first event has a correct size to
      // compare against.
      this.oldFindDataControlWidth = this.fdcontrol.Width;
      this.oldFindDataControlHeight = this.fdcontrol.Height;
      fdcontrol.SizeChanged += new System.EventHandler(this.fdcontrol_SizeChanged);
      this.oldWidth = this.Width;
      this.oldHeight = this.Height;
      this.ResizeBegin += new System.EventHandler(this.GetData_ResizeBegin);
      this.ResizeEnd += new System.EventHandler(this.GetData_ResizeEnd);
      this.fdcontrol.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.SizeGripStyle = SizeGripStyle.Show;
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      this.HelpButton = true;
      this.CreateAcceptButton();
      // A configured size can only enlarge the dialog; smaller stored values are ignored.
      if (Configuration.HaveInitialDialogSize)
      {
        int initialWidth = Configuration.InitialDialogWidth;
        int initialHeight = Configuration.InitialDialogHeight;
        if (initialWidth > this.Width) this.Width = initialWidth;
        if (initialHeight > this.Height) this.Height = initialHeight;
      }
      // A search runs straight away only when saved criteria were loaded.
      if (this.fdcontrol.LoadSearchCriteriaFromSettings())
      {
        this.fdcontrol.RunNewSearch();
      }
      this.fdcontrol.HandleSearchStateButtonClick();
    }

    /// <summary>
    /// Rebuilds the text and replaces the first whitespace character at or after each multiple of
    /// maxLineLength with a line break. The multiples count from the start of the text, not from
    /// the last break. Example: "ab cd ef" with 3 becomes "ab cd", break, "ef". Text with no
    /// whitespace is never broken, and a maxLineLength of zero throws DivideByZeroException once i
    /// reaches 1.
    /// </summary>
    internal static void SetMultilineTextForControl(Control control, string text, int maxLineLength)
    {
      control.Text = string.Empty;
      bool addReturn = false;
      for (int i = 0; i < text.Length; i++)
      {
        if (!addReturn)
        {
          // Once set, the flag stays on until a whitespace character uses it up.
          addReturn = i > 0 && i % maxLineLength == 0;
        }
        if (string.IsNullOrEmpty(text[i].ToString().Trim()))
        {
          if (addReturn)
          {
            control.Text += Environment.NewLine;
            addReturn = false;
          }
          else
          {
            control.Text += text[i];
          }
        }
        else
        {
          control.Text += text[i];
        }
      }

    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetData));
      this.SuspendLayout();
      // 
      // GetData
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.HelpTopicID = "geogxnet.seeker_tool";
      this.Name = "GetData";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetData_FormClosing);
      this.Load += new System.EventHandler(this.GetData_Load);
      this.ResumeLayout(false);
    }
  }
}
