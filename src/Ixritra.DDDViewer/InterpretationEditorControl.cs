/*
 * A WinForms side panel that edits interpretation shapes in a 3D view. A click in the view sets
 * CurrentInterpretation, which makes that shape the view's active edit shape and calls
 * UpdateControls. The density buttons ask the view to add or remove nodes on the active shape and
 * then refresh. Save and Discard commit or roll back every pending edit in the view.
 * UpdateControls is the one place that turns the view's dirty flag and node count into button
 * states, and IsDirty reads those button states back. The static DisplayStringFile loads a string
 * file into the view through a GP command.
 */
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.Engine.Map.SWIG;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Core;
using System.Drawing;
using Ixritra.GX.Controls.Helpers;
using System.IO;

namespace Ixritra.DDDViewer
{
    [Translation("core", "GX/3DViewer")]
	public class InterpretationEditorControl : TranslateUserControl, I3DViewInteracter
	{
		private DDDViewControl m_view;
		private string m_stringFile = string.Empty;
		private interpretation_geometry m_interpretation;

        private static System.Windows.Forms.Cursor m_deleteVertexCursor;

        /// <summary>
        /// Node count last shown in the label, or -1 when nothing is shown; UpdateControls compares
        /// each new count against it to spot a density step that left the count unchanged.
        /// </summary>
        private int m_displayedNumberOfNodes = -1;

        private System.ComponentModel.IContainer components;
        private Panel c_editingInterpretationsPanel;
        private Label label1;
        private Label label2;
        private ButtonControl m_saveButton;
        private ButtonControl m_discardButton;
        private ButtonControl m_increaseDensityButton;
        private ButtonControl m_decreaseDensityButton;
        private LabelControl m_numberOfNodesLabel;
        private LabelControl densityLabel;
        private Panel densityButtonsPanel;

        public InterpretationEditorControl(DDDViewControl view)
        {
            InitializeComponent();
            m_view = view;
            using (MemoryStream cursorStream =
                new MemoryStream(Ixritra.DDDViewer.Properties.Resources.delete_vertex))
            {
                m_deleteVertexCursor = new Cursor(cursorStream);
            }
            // UpdateControls reads m_view.DDDView, so it must run after m_view is assigned.
            UpdateControls();
        }


        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        public string FileName
        {
            get { return m_stringFile; }

            set
            {
                // Pending edits for the old file are discarded before the name changes; IsDirty is
                // false while the old name is empty, so the first assignment discards nothing.
                DiscardChanges();
                m_stringFile = value;
            }
        }

	    public interpretation_geometry CurrentInterpretation
	    {
            get { return m_interpretation; }
            set
            {
                m_interpretation = value;
                m_view.DDDView.SetActiveEditInterpretation(Guid.Empty);
                m_view.DDDView.SetActiveEditInterpretation(m_interpretation == null ? Guid.Empty : m_interpretation.shapeGUID);
                // Resetting to -1 stops UpdateControls from comparing the new shape's node count
                // with the previous shape's count, which could otherwise raise the densification
                // warning.
                m_displayedNumberOfNodes = -1;
                UpdateControls();
                m_view.Redraw();
            }
		}

        public bool IsDirty
        {
            // Derived from the Save and Discard buttons, so it reflects the view's dirty state as
            // of the last UpdateControls call, and it is always false while no file name is set.
            get { return !String.IsNullOrEmpty(m_stringFile) && m_saveButton.Enabled && m_discardButton.Enabled; }
        }
		
		public void SelectOn3DView(int x, int y, Keys modifierKeys)
		{
            interpretation_geometry interpretation = m_view.DDDView.GetEditInterpretationAt(x, y);

		    // A null result goes through the setter's Guid.Empty path and clears the selection.
		    CurrentInterpretation = interpretation;
        }

        public static void DisplayStringFile(string stringFile, DDDViewControl view)
		{
			// Directories are accepted as well as files; a path that is neither does nothing.
			if (File.Exists(stringFile) || Directory.Exists(stringFile))
			{
				Ixritra.Engine.Core.SWIG.IINI options = null;
				try
				{
					options = Ixritra.Engine.Core.SWIG.IINI.ipCreate();
					string urlString = String.Empty;
					// Case-insensitive match, so "data.GDB" also takes the RunForFGDB command,
					// with the path stored under an empty key instead of FILENAME.
					if (String.Compare(Path.GetExtension(stringFile), _n(".gdb"), true) == 0)
					{
						options.sSetString("GEOSTRINGS_ADDTO3D", "", stringFile);
						urlString = _n("[DOTNET] geostringsui.dll(GeostringsUI.Geostrings3D;RunForFGDB)");
					}
					else
					{
						options.sSetString("GEOSTRINGS_ADDTO3D", "FILENAME", stringFile);
						urlString = _n("[DOTNET] geostringsui.dll(GeostringsUI.Geostrings3D;Run)");
					}
					options.sSetLong("GEOSTRINGS_ADDTO3D", "DISPLAY_DIRECT", 1);

					int iLength = 0;
					// A nonzero return raises UnmanagedException; the finally block still destroys
					// the options.
					if (0 != view.GP.sExecuteCommand2_GP(urlString, options, IntPtr.Zero, ref iLength))
						throw new UnmanagedException("IOBJ_GP.sExecuteCommand2_GP");
				}
				finally 
				{
					if (options != null)
					{
						options.Destroy();
						options.Dispose();
					}
				}
			}
		}

	    public bool IsSaving { get; private set; }

        public bool WasSaved { get; set; }

		public void SaveChanges()
		{
            // IsSaving is true only while this body runs.
            IsSaving = true;
            if (IsDirty)
            {
                // Clearing the selection first deactivates the edited shape in the view and
                // refreshes the controls before the save.
                CurrentInterpretation = null;
                m_view.DDDView.SaveChangesForEditInterpretations();

                // The 2D reload is skipped for .gdb paths, using the same extension test as
                // DisplayStringFile.
                if (String.Compare(Path.GetExtension(m_stringFile), _n(".gdb"), true) != 0)
                {
                    m_view.DDDView.sReloadGeostringIn2D();
                }
                UpdateControls();
                m_view.StartEditingInterpretations();
                // Nothing here sets WasSaved back to false; its setter is public for that.
                WasSaved = true;
            }
            IsSaving = false;
        }

		private void DiscardChanges()
		{
			// Does nothing when there are no pending edits or no file name.
			if (IsDirty)
            {
                CurrentInterpretation = null;
                m_view.DDDView.DiscardChangesForEditInterpretations();
                UpdateControls();
			}
		}

		private void UpdateControls()
		{
            bool isDirty = false;
            // Only the dirty query is guarded; the branch below still calls DDDView whenever a
            // shape is selected.
            if (m_view.DDDView != null)
            {
                isDirty = m_view.DDDView.AreEditInterpretationsDirty();
            }

            if (m_interpretation != null && Guid.Empty != m_interpretation.shapeGUID)
            {
                int numberOfNodes = 0;
                bool isPolygon = false;
                // A shape under edit reports its edited node count; any other shape reports its
                // stored count.
                if (m_view.DDDView.IsInterpretationEditing(m_interpretation.shapeGUID))
                {
                    m_view.DDDView.sGetEditInterpretationDensityInfo(m_interpretation.shapeGUID, ref numberOfNodes, ref isPolygon);
                }
                else
                {
                    m_view.DDDView.sGetInterpretationDensityInfo(m_interpretation.shapeGUID, ref numberOfNodes, ref isPolygon);
                }

                if (-1 != m_displayedNumberOfNodes)
                {
                    // Warns when a density step succeeded but the count did not move. Example: the
                    // label shows 5, the view is dirty, a step returns 0 and the count is still 5,
                    // so the message appears.
                    if (isDirty && (numberOfNodes == m_displayedNumberOfNodes))
                    {
                        string geomString = isPolygon ? _("polygon") : _("polyline");

                        MessageBox.Show(
                            string.Format(
                                _(
                                    "The next density level creates an invalid {0}, so this action is not allowed."),
                                geomString), _("Automatic Densification"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // Decrease stays possible only above the minimum shape: a polygon with 4 nodes can
                // drop to 3, but one with 3 cannot; a polyline needs more than 2 nodes.
                m_decreaseDensityButton.Enabled = isPolygon ? (numberOfNodes > 3) : (numberOfNodes > 2);
                // Inclusive limit: at 200 nodes one more increase is allowed, and at 201 it is
                // disabled.
                m_increaseDensityButton.Enabled = numberOfNodes <= 200;
                m_numberOfNodesLabel.Text = String.Format("{0} nodes", numberOfNodes.ToString());
                m_displayedNumberOfNodes = numberOfNodes;
            }
            else
            {
                m_decreaseDensityButton.Enabled = false;
                m_increaseDensityButton.Enabled = false;
                m_numberOfNodesLabel.Text = string.Empty;
                m_displayedNumberOfNodes = -1;
            }

            // Images are swapped to match the Enabled state set above.
            m_increaseDensityButton.Image = m_increaseDensityButton.Enabled ? Ixritra.DDDViewer.Properties.Resources.increase_density : Ixritra.DDDViewer.Properties.Resources.increase_density_disabled;
            m_decreaseDensityButton.Image = m_decreaseDensityButton.Enabled ? Ixritra.DDDViewer.Properties.Resources.decrease_density : Ixritra.DDDViewer.Properties.Resources.decrease_density_disabled;

            // IsDirty reads these two Enabled flags back, so it follows whatever is set here.
            m_saveButton.Enabled = isDirty;
            m_discardButton.Enabled = isDirty;
        }

        /// <summary>
        /// reverse=true removes nodes and false adds them. m_interpretation must be non-null; the
        /// density buttons are disabled whenever no shape is selected.
        /// </summary>
        private void IncrementDensity(bool reverse)
        {
            int result;
            if (reverse)
            {
                result = m_view.DDDView.sDecreaseDensityOnActiveEditInterpretation(m_interpretation.shapeGUID);                
            }
            else
            {
                result = m_view.DDDView.sIncreaseDensityOnActiveEditInterpretation(m_interpretation.shapeGUID);                
            }

            // On a nonzero result the controls and view are not refreshed, so the label keeps its
            // previous count.
            if (result == 0)
            {
                UpdateControls();
                m_view.Redraw();
                // Focus returns to the view after the button click.
                m_view.Focus();
            }
        }

        private void decreaseDensityButton_Click(object sender, EventArgs e)
        {
            IncrementDensity(true);

        }

        private void increaseDensityButton_Click(object sender, EventArgs e)
        {
            IncrementDensity(false);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            SaveChanges();
        }

        private void discardButton_Click(object sender, EventArgs e)
        {
            DiscardChanges();
        }

        #region 3D View selection mode

        /// <summary>
        /// Always true, so view clicks are always routed to SelectOn3DView while this control is
        /// the active interacter.
        /// </summary>
        public bool IsSelectOn3DViewActive
        {
            get
            {
                return true;
            }
        }

        public bool ProcessCmdKey(Keys keyData)
        {
            // Never handles keys; every key is left to the caller.
            return false;
        }

        public System.Windows.Forms.Cursor SelectOn3DViewCursor
        {
            get
            {
                return System.Windows.Forms.Cursors.Arrow;
            }
        }

        public event EventHandler SelectOn3DViewChanged;
                
        void OnSelectOn3DViewChanged()
        {
            // Raises the event with null EventArgs when there are subscribers.
            if (SelectOn3DViewChanged != null)
            {
                SelectOn3DViewChanged(this, null);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the density buttons share a small panel beside their label, and Save
        /// and Discard are anchored bottom-right so they stay in the corner when the control is
        /// resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.c_editingInterpretationsPanel = new Panel();
            this.m_numberOfNodesLabel = new LabelControl();
            this.densityLabel = new LabelControl();
            this.densityButtonsPanel = new Panel();
            this.m_decreaseDensityButton = new ButtonControl();
            this.m_increaseDensityButton = new ButtonControl();
            this.m_discardButton = new ButtonControl();
            this.m_saveButton = new ButtonControl();
            this.label1 = new Label();
            this.label2 = new Label();
            this.c_editingInterpretationsPanel.SuspendLayout();
            this.densityButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_editingInterpretationsPanel
            // 
            this.c_editingInterpretationsPanel.BackColor = Color.White;
            this.c_editingInterpretationsPanel.Controls.Add(this.m_numberOfNodesLabel);
            this.c_editingInterpretationsPanel.Controls.Add(this.densityLabel);
            this.c_editingInterpretationsPanel.Controls.Add(this.densityButtonsPanel);
            this.c_editingInterpretationsPanel.Controls.Add(this.m_discardButton);
            this.c_editingInterpretationsPanel.Controls.Add(this.m_saveButton);
            this.c_editingInterpretationsPanel.Controls.Add(this.label1);
            this.c_editingInterpretationsPanel.Controls.Add(this.label2);
            this.c_editingInterpretationsPanel.Dock = DockStyle.Fill;
            this.c_editingInterpretationsPanel.Location = new Point(0, 0);
            this.c_editingInterpretationsPanel.Name = "c_editingInterpretationsPanel";
            this.c_editingInterpretationsPanel.Size = new Size(243, 545);
            this.c_editingInterpretationsPanel.TabIndex = 5;
            // 
            // m_numberOfNodesLabel
            // 
            this.m_numberOfNodesLabel.Location = new Point(156, 111);
            this.m_numberOfNodesLabel.Margin = new Padding(0, 0, 3, 0);
            this.m_numberOfNodesLabel.Name = "numberOfNodesLabel";
            this.m_numberOfNodesLabel.Size = new Size(45, 13);
            this.m_numberOfNodesLabel.TabIndex = 17;
            this.m_numberOfNodesLabel.Text = "0 nodes";
            // 
            // densityLabel
            // 
            this.densityLabel.BuddyControl = this.densityButtonsPanel;
            this.densityLabel.Location = new Point(16, 106);
            this.densityLabel.Margin = new Padding(0, 0, 3, 0);
            this.densityLabel.Name = "densityLabel";
            this.densityLabel.Size = new Size(72, 13);
            this.densityLabel.TabIndex = 0;
            this.densityLabel.Text = "Node density:";
            // 
            // densityButtonsPanel
            // 
            this.densityButtonsPanel.Controls.Add(this.m_decreaseDensityButton);
            this.densityButtonsPanel.Controls.Add(this.m_increaseDensityButton);
            this.densityButtonsPanel.Location = new Point(93, 101);
            this.densityButtonsPanel.Name = "densityButtonsPanel";
            this.densityButtonsPanel.Size = new Size(60, 23);
            this.densityButtonsPanel.TabIndex = 15;
            // 
            // m_decreaseDensityButton
            // 
            this.m_decreaseDensityButton.BackColor = SystemColors.Control;
            this.m_decreaseDensityButton.Image = Ixritra.DDDViewer.Properties.Resources.decrease_density;
            this.m_decreaseDensityButton.Location = new Point(0, 0);
            this.m_decreaseDensityButton.Margin = new Padding(2, 10, 2, 5);
            this.m_decreaseDensityButton.MaximumSize = new Size(10000, 23);
            this.m_decreaseDensityButton.MinimumSize = new Size(20, 23);
            this.m_decreaseDensityButton.Name = "decreaseDensityButton";
            this.m_decreaseDensityButton.RealMaximumSize = new Size(10000, 23);
            this.m_decreaseDensityButton.RealMinimumSize = new Size(20, 23);
            this.m_decreaseDensityButton.Size = new Size(28, 23);
            this.m_decreaseDensityButton.TabIndex = 13;
            this.m_decreaseDensityButton.UseVisualStyleBackColor = true;
            this.m_decreaseDensityButton.Click += new EventHandler(this.decreaseDensityButton_Click);
            // 
            // m_increaseDensityButton
            // 
            this.m_increaseDensityButton.BackColor = SystemColors.Control;
            this.m_increaseDensityButton.Image = Ixritra.DDDViewer.Properties.Resources.increase_density;
            this.m_increaseDensityButton.Location = new Point(32, 0);
            this.m_increaseDensityButton.Margin = new Padding(2, 10, 2, 5);
            this.m_increaseDensityButton.MaximumSize = new Size(10000, 23);
            this.m_increaseDensityButton.MinimumSize = new Size(20, 23);
            this.m_increaseDensityButton.Name = "increaseDensityButton";
            this.m_increaseDensityButton.RealMaximumSize = new Size(10000, 23);
            this.m_increaseDensityButton.RealMinimumSize = new Size(20, 23);
            this.m_increaseDensityButton.Size = new Size(28, 23);
            this.m_increaseDensityButton.TabIndex = 14;
            this.m_increaseDensityButton.UseVisualStyleBackColor = true;
            this.m_increaseDensityButton.Click += new EventHandler(this.increaseDensityButton_Click);
            // 
            // m_discardButton
            // 
            this.m_discardButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_discardButton.BackColor = SystemColors.Control;
            this.m_discardButton.Location = new Point(164, 513);
            this.m_discardButton.Margin = new Padding(2, 10, 2, 5);
            this.m_discardButton.MaximumSize = new Size(10000, 23);
            this.m_discardButton.MinimumSize = new Size(20, 23);
            this.m_discardButton.Name = "discardButton";
            this.m_discardButton.RealMaximumSize = new Size(10000, 23);
            this.m_discardButton.RealMinimumSize = new Size(20, 23);
            this.m_discardButton.Size = new Size(70, 23);
            this.m_discardButton.TabIndex = 9;
            this.m_discardButton.Text = "Discard";
            this.m_discardButton.UseVisualStyleBackColor = true;
            this.m_discardButton.Click += new EventHandler(this.discardButton_Click);
            // 
            // m_saveButton
            // 
            this.m_saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_saveButton.BackColor = SystemColors.Control;
            this.m_saveButton.Location = new Point(90, 513);
            this.m_saveButton.Margin = new Padding(2, 10, 2, 5);
            this.m_saveButton.MaximumSize = new Size(10000, 23);
            this.m_saveButton.MinimumSize = new Size(20, 23);
            this.m_saveButton.Name = "saveButton";
            this.m_saveButton.RealMaximumSize = new Size(10000, 23);
            this.m_saveButton.RealMinimumSize = new Size(20, 23);
            this.m_saveButton.Size = new Size(70, 23);
            this.m_saveButton.TabIndex = 8;
            this.m_saveButton.Text = "Save";
            this.m_saveButton.UseVisualStyleBackColor = true;
            this.m_saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(221, 27);
            this.label1.TabIndex = 4;
            this.label1.Text = "You are in Interpretations Editing mode.";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new Point(16, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(218, 56);
            this.label2.TabIndex = 3;
            this.label2.Text = "Click an interpretation in the view to select it. Then use the buttons to adjust its node density.";
            // 
            // InterpretationEditorControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.c_editingInterpretationsPanel);
            this.Name = "InterpretationEditorControl";
            this.Size = new Size(243, 545);
            this.c_editingInterpretationsPanel.ResumeLayout(false);
            this.c_editingInterpretationsPanel.PerformLayout();
            this.densityButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
