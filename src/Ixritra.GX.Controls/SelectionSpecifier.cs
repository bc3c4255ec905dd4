/*
 * Shows five image buttons in a flow panel and passes each button's click out as its own public
 * event, with the clicked button as sender. Callers switch the buttons on or off one at a time or
 * all together. The control keeps no state beyond each button's Enabled flag.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
  [Translation("core", "GX/Controls")]
  public class SelectionSpecifier : TranslateUserControl
  {
    private System.ComponentModel.IContainer components;
    private ButtonControl selectAll;
    private ButtonControl selectOne;
    private ButtonControl deSelectOne;
    private ButtonControl deSelectAll;
    private ButtonControl resetSelections;
    private FlowLayoutPanel flowLayoutPanel1;
    private ToolTip toolTip1;
    #region Constructors

    public SelectionSpecifier()
    {
      InitializeComponent();
    }
    #endregion

    #region Interface
    /// <summary>
    /// Turns on all five buttons through the single-button methods; DisableAllSelectionButtons
    /// mirrors this.
    /// </summary>
    public void EnableAllSelectionButtons()
    {
      EnableSelectAllButton();
      EnableSelectOneButton();
      EnableDeSelectOneButton();
      EnableDeSelectAllButton();
      EnableResetButton();
    }
    

    public void EnableResetButton()
    {
      this.resetSelections.Enabled = true;
    }

    public void EnableDeSelectAllButton()
    {
      this.deSelectAll.Enabled = true;
    }

    public void EnableDeSelectOneButton()
    {
      this.deSelectOne.Enabled = true;
    }

    public void EnableSelectOneButton()
    {
      this.selectOne.Enabled = true;
    }

    public void EnableSelectAllButton()
    {
      this.selectAll.Enabled = true;
    }

    public void DisableAllSelectionButtons()
    {
      DisableSelectAllButton();
      DisableSelectOneButton();
      DisableDeSelectOneButton();
      DisableDeSelectAllButton();
      DisableResetButton();
    }

    public void DisableResetButton()
    {
      this.resetSelections.Enabled = false;
    }

    public void DisableDeSelectAllButton()
    {
      this.deSelectAll.Enabled = false;
    }

    public void DisableDeSelectOneButton()
    {
      this.deSelectOne.Enabled = false;
    }

    public void DisableSelectOneButton()
    {
      this.selectOne.Enabled = false;
    }

    public void DisableSelectAllButton()
    {
      this.selectAll.Enabled = false;
    }
    #endregion

    #region Form Events
    /// <summary>
    /// Each click handler forwards to its event only when there is a subscriber; with none, the
    /// click does nothing.
    /// </summary>
    private void selectAll_Click(object sender, EventArgs e)
    {
      if (SelectAllButtonPressed != null)
      {
        SelectAllButtonPressed(sender, e);
      }
    }

    private void selectOne_Click(object sender, System.EventArgs e)
    {
      if (SelectOneButtonPressed != null)
      {
        SelectOneButtonPressed(sender, e);
      }
    }

    private void deSelectOne_Click(object sender, System.EventArgs e)
    {
      if (DeselectOneButtonPressed != null)
      {
        DeselectOneButtonPressed(sender, e);
      }
    }

    private void deSelectAll_Click(object sender, EventArgs e)
    {
      if (DeselectAllButtonPressed != null)
      {
        DeselectAllButtonPressed(sender, e);
      }
    }

    private void resetSelections_Click(object sender, EventArgs e)
    {
      if (this.ResetSelectionButtonPressed != null)
      {
        this.ResetSelectionButtonPressed(sender, e);
      }
    }
    #endregion

    #region Event Handlers
    /// <summary>
    /// Raised from the matching button's Click, with that button rather than this control as
    /// sender.
    /// </summary>
    public event EventHandler SelectAllButtonPressed;

    public event EventHandler DeselectAllButtonPressed;

    public event EventHandler SelectOneButtonPressed;
    
    public event EventHandler DeselectOneButtonPressed;

    public event EventHandler ResetSelectionButtonPressed;

    #endregion

    #region Designer

    /// <summary>
    /// Disposes the container that holds the tooltip component.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The buttons are added to the panel as select all, select one, deselect one, deselect all,
    /// reset, and that order sets their order in the flow. Each is fixed at 23 pixels high and 20
    /// to 10000 wide. Each takes its other settings and its tooltip text from the resources.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionSpecifier));
      this.flowLayoutPanel1 = new FlowLayoutPanel();
      this.selectAll = new ButtonControl();
      this.selectOne = new ButtonControl();
      this.deSelectOne = new ButtonControl();
      this.deSelectAll = new ButtonControl();
      this.resetSelections = new ButtonControl();
      this.toolTip1 = new ToolTip(this.components);
      this.flowLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.selectAll);
      this.flowLayoutPanel1.Controls.Add(this.selectOne);
      this.flowLayoutPanel1.Controls.Add(this.deSelectOne);
      this.flowLayoutPanel1.Controls.Add(this.deSelectAll);
      this.flowLayoutPanel1.Controls.Add(this.resetSelections);
      resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      // 
      // selectAll
      // 
      resources.ApplyResources(this.selectAll, "selectAll");
      this.selectAll.BackColor = System.Drawing.SystemColors.Control;
      this.selectAll.BackgroundImage = Ixritra.GX.Controls.Properties.Resources.moveall_right;
      this.selectAll.MaximumSize = new System.Drawing.Size(10000, 23);
      this.selectAll.MinimumSize = new System.Drawing.Size(20, 23);
      this.selectAll.Name = "selectAll";
      this.selectAll.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.selectAll.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.toolTip1.SetToolTip(this.selectAll, resources.GetString("selectAll.ToolTip"));
      this.selectAll.UseVisualStyleBackColor = true;
      this.selectAll.Click += new EventHandler(this.selectAll_Click);
      // 
      // selectOne
      // 
      resources.ApplyResources(this.selectOne, "selectOne");
      this.selectOne.BackColor = System.Drawing.SystemColors.Control;
      this.selectOne.BackgroundImage = Ixritra.GX.Controls.Properties.Resources.move_left;
      this.selectOne.MaximumSize = new System.Drawing.Size(10000, 23);
      this.selectOne.MinimumSize = new System.Drawing.Size(20, 23);
      this.selectOne.Name = "selectOne";
      this.selectOne.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.selectOne.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.toolTip1.SetToolTip(this.selectOne, resources.GetString("selectOne.ToolTip"));
      this.selectOne.UseVisualStyleBackColor = true;
      this.selectOne.Click += new EventHandler(this.selectOne_Click);
      // 
      // deSelectOne
      // 
      resources.ApplyResources(this.deSelectOne, "deSelectOne");
      this.deSelectOne.BackColor = System.Drawing.SystemColors.Control;
      this.deSelectOne.BackgroundImage = Ixritra.GX.Controls.Properties.Resources.move_right;
      this.deSelectOne.MaximumSize = new System.Drawing.Size(10000, 23);
      this.deSelectOne.MinimumSize = new System.Drawing.Size(20, 23);
      this.deSelectOne.Name = "deSelectOne";
      this.deSelectOne.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.deSelectOne.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.toolTip1.SetToolTip(this.deSelectOne, resources.GetString("deSelectOne.ToolTip"));
      this.deSelectOne.UseVisualStyleBackColor = true;
      this.deSelectOne.Click += new EventHandler(this.deSelectOne_Click);
      // 
      // deSelectAll
      // 
      this.deSelectAll.BackColor = System.Drawing.SystemColors.Control;
      this.deSelectAll.BackgroundImage = Ixritra.GX.Controls.Properties.Resources.moveall_left;
      resources.ApplyResources(this.deSelectAll, "deSelectAll");
      this.deSelectAll.MaximumSize = new System.Drawing.Size(10000, 23);
      this.deSelectAll.MinimumSize = new System.Drawing.Size(20, 23);
      this.deSelectAll.Name = "deSelectAll";
      this.deSelectAll.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.deSelectAll.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.toolTip1.SetToolTip(this.deSelectAll, resources.GetString("deSelectAll.ToolTip"));
      this.deSelectAll.UseVisualStyleBackColor = true;
      this.deSelectAll.Click += new EventHandler(this.deSelectAll_Click);
      // 
      // resetSelections
      // 
      this.resetSelections.BackColor = System.Drawing.SystemColors.Control;
      this.resetSelections.BackgroundImage = Ixritra.GX.Controls.Properties.Resources.refresh;
      resources.ApplyResources(this.resetSelections, "resetSelections");
      this.resetSelections.MaximumSize = new System.Drawing.Size(10000, 23);
      this.resetSelections.MinimumSize = new System.Drawing.Size(20, 23);
      this.resetSelections.Name = "resetSelections";
      this.resetSelections.RealMaximumSize = new System.Drawing.Size(10000, 23);
      this.resetSelections.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.toolTip1.SetToolTip(this.resetSelections, resources.GetString("resetSelections.ToolTip"));
      this.resetSelections.UseVisualStyleBackColor = true;
      this.resetSelections.Click += new EventHandler(this.resetSelections_Click);
      // 
      // SelectionSpecifier
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.flowLayoutPanel1);
      this.Name = "SelectionSpecifier";
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
