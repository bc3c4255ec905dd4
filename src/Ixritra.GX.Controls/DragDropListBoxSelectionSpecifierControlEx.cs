/*
 * A five-button strip moves items between two list boxes that the host assigns to InputListBox and
 * OutputListBox, which must both be set before any button is clicked. Every move goes through
 * DragDropListBoxSelectionSpecifierControl.SimulateDragDropOfSelectedItemsFromSourceToDestination,
 * so "all" actions first select every item in the source list and then call it. Each click handler
 * moves items first and then refreshes which buttons are enabled. UpdateButtons is called only
 * after a click, so the enabled state at startup is whatever the designer left.
 */
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.Controls
{
    /// <summary>
    /// The Ixritra GX Drag Drop List Box Selection Specifier Control.
    /// </summary>
    [Translation("core", "GX/Controls")]
    // ReSharper disable once InconsistentNaming
    public class DragDropListBoxSelectionSpecifierControlEx : Helpers.TranslateUserControl
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        private ButtonControl buttonControlAddAll;
        private ButtonControl buttonControlAddSelected;
        private ButtonControl buttonControlRemoveSlected;
        private ButtonControl buttonControlRemoveAll;
        private ButtonControl buttonControlReverse;

        /// <summary>
        /// Gets or sets the input list box.
        /// </summary>
        /// <value>
        /// The input list box.
        /// </value>
        public DragDropListBox InputListBox { get; set; }

        /// <summary>
        /// Gets or sets the output list box.
        /// </summary>
        /// <value>
        /// The output list box.
        /// </value>
        public DragDropListBox OutputListBox { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DragDropListBoxSelectionSpecifierControlEx"/> class.
        /// </summary>
        public DragDropListBoxSelectionSpecifierControlEx()
        {
            InitializeComponent();
        }

        private void buttonControlAddAll_Click(object sender, System.EventArgs e)
        {
            AddAllToOutput();
            UpdateButtons();
        }

        private void buttonControlAddSelected_Click(object sender, System.EventArgs e)
        {
            AddSelectedItemToOutput();
            UpdateButtons();
        }

        private void buttonControlRemoveSlected_Click(object sender, System.EventArgs e)
        {
            RemoveSelectedItemsFromOutput();
            UpdateButtons();
        }

        private void buttonControlRemoveAll_Click(object sender, System.EventArgs e)
        {
            // The output list's selection mode is saved here and put back at the end, so the
            // caller's setting survives this temporary select-all.
            var cache = OutputListBox.SelectionMode;

            // MultiSimple lets each SetSelected call add to the selection; in One mode every call
            // would replace the previous selection, and in None mode SetSelected throws.
            OutputListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;

            for (var i = 0; i < OutputListBox.Items.Count; i++)
                OutputListBox.SetSelected(i, true);

            RemoveSelectedItemsFromOutput();
            UpdateButtons();

            OutputListBox.SelectionMode = cache;
        }

        private void buttonControlReverse_Click(object sender, System.EventArgs e)
        {
            // The output items are copied out before Clear, because the helper then fills
            // OutputListBox from the input list.
            var add = new object[OutputListBox.Items.Count];
            OutputListBox.Items.CopyTo(add, 0);
            OutputListBox.Items.Clear();
            AddAllToOutput();

            // The old output items are appended to the input list after the input items have gone
            // through the helper, so with input [A, B] and output [C], input ends up holding C
            // after the helper has handled A and B.
            InputListBox.Items.AddRange(add);

            UpdateButtons();
        }

        private void AddAllToOutput()
        {
            var cache = InputListBox.SelectionMode;

            // The same save, MultiSimple and restore pattern as Remove All is used here, so every
            // input item can be selected at once.
            InputListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;

            for (var i = 0; i < InputListBox.Items.Count; i++)
                InputListBox.SetSelected(i, true);

            AddSelectedItemToOutput();

            InputListBox.SelectionMode = cache;
        }

        private void AddSelectedItemToOutput()
        {
            DragDropListBoxSelectionSpecifierControl.SimulateDragDropOfSelectedItemsFromSourceToDestination(InputListBox, OutputListBox);
        }

        private void RemoveSelectedItemsFromOutput()
        {
            DragDropListBoxSelectionSpecifierControl.SimulateDragDropOfSelectedItemsFromSourceToDestination(OutputListBox, InputListBox);
        }

        private void UpdateButtons()
        {
            bool isBufferVisible = true;
            bool isExtractVisible = true;

            // An empty list turns off the buttons that take items from it. With an input of 0
            // items and an output of 3, only Remove and Remove All stay enabled. The Reverse
            // button is never changed here.
            if (OutputListBox.Items.Count == 0)
                isExtractVisible = false;
            if (InputListBox.Items.Count == 0)
                isBufferVisible = false;

            buttonControlRemoveAll.Enabled = isExtractVisible;
            buttonControlRemoveSlected.Enabled = isExtractVisible;

            buttonControlAddAll.Enabled = isBufferVisible;
            buttonControlAddSelected.Enabled = isBufferVisible;
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it was created. The base
            // class then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.buttonControlAddAll = new Ixritra.GX.Controls.ButtonControl();
            this.buttonControlAddSelected = new Ixritra.GX.Controls.ButtonControl();
            this.buttonControlRemoveSlected = new Ixritra.GX.Controls.ButtonControl();
            this.buttonControlRemoveAll = new Ixritra.GX.Controls.ButtonControl();
            this.buttonControlReverse = new Ixritra.GX.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // buttonControlAddAll
            // 
            this.buttonControlAddAll.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlAddAll.Location = new System.Drawing.Point(2, 10);
            this.buttonControlAddAll.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.buttonControlAddAll.MaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlAddAll.MinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlAddAll.Name = "buttonControlAddAll";
            this.buttonControlAddAll.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlAddAll.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlAddAll.Size = new System.Drawing.Size(63, 23);
            this.buttonControlAddAll.TabIndex = 0;
            this.buttonControlAddAll.Text = ">>";
            this.buttonControlAddAll.UseVisualStyleBackColor = true;
            this.buttonControlAddAll.Click += new System.EventHandler(this.buttonControlAddAll_Click);
            // 
            // buttonControlAddSelected
            // 
            this.buttonControlAddSelected.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlAddSelected.Location = new System.Drawing.Point(2, 48);
            this.buttonControlAddSelected.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.buttonControlAddSelected.MaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlAddSelected.MinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlAddSelected.Name = "buttonControlAddSelected";
            this.buttonControlAddSelected.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlAddSelected.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlAddSelected.Size = new System.Drawing.Size(63, 23);
            this.buttonControlAddSelected.TabIndex = 1;
            this.buttonControlAddSelected.Text = ">";
            this.buttonControlAddSelected.UseVisualStyleBackColor = true;
            this.buttonControlAddSelected.Click += new System.EventHandler(this.buttonControlAddSelected_Click);
            // 
            // buttonControlRemoveSlected
            // 
            this.buttonControlRemoveSlected.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlRemoveSlected.Location = new System.Drawing.Point(2, 86);
            this.buttonControlRemoveSlected.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.buttonControlRemoveSlected.MaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlRemoveSlected.MinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlRemoveSlected.Name = "buttonControlRemoveSlected";
            this.buttonControlRemoveSlected.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlRemoveSlected.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlRemoveSlected.Size = new System.Drawing.Size(63, 23);
            this.buttonControlRemoveSlected.TabIndex = 2;
            this.buttonControlRemoveSlected.Text = "<";
            this.buttonControlRemoveSlected.UseVisualStyleBackColor = true;
            this.buttonControlRemoveSlected.Click += new System.EventHandler(this.buttonControlRemoveSlected_Click);
            // 
            // buttonControlRemoveAll
            // 
            this.buttonControlRemoveAll.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlRemoveAll.Location = new System.Drawing.Point(2, 124);
            this.buttonControlRemoveAll.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.buttonControlRemoveAll.MaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlRemoveAll.MinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlRemoveAll.Name = "buttonControlRemoveAll";
            this.buttonControlRemoveAll.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlRemoveAll.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlRemoveAll.Size = new System.Drawing.Size(63, 23);
            this.buttonControlRemoveAll.TabIndex = 3;
            this.buttonControlRemoveAll.Text = "<<";
            this.buttonControlRemoveAll.UseVisualStyleBackColor = true;
            this.buttonControlRemoveAll.Click += new System.EventHandler(this.buttonControlRemoveAll_Click);
            // 
            // buttonControlReverse
            // 
            this.buttonControlReverse.BackColor = System.Drawing.SystemColors.Control;
            this.buttonControlReverse.Location = new System.Drawing.Point(2, 162);
            this.buttonControlReverse.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.buttonControlReverse.MaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlReverse.MinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlReverse.Name = "buttonControlReverse";
            this.buttonControlReverse.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.buttonControlReverse.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.buttonControlReverse.Size = new System.Drawing.Size(63, 23);
            this.buttonControlReverse.TabIndex = 4;
            this.buttonControlReverse.Text = "<->";
            this.buttonControlReverse.UseVisualStyleBackColor = true;
            this.buttonControlReverse.Click += new System.EventHandler(this.buttonControlReverse_Click);
            // 
            // DragDropListBoxSelectionSpecifierControlEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonControlReverse);
            this.Controls.Add(this.buttonControlRemoveAll);
            this.Controls.Add(this.buttonControlRemoveSlected);
            this.Controls.Add(this.buttonControlAddSelected);
            this.Controls.Add(this.buttonControlAddAll);
            this.Name = "DragDropListBoxSelectionSpecifierControlEx";
            this.Size = new System.Drawing.Size(64, 203);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
