using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using System;

namespace Ixritra.GX.DrillHole
{
    /// <summary>
    /// A dialog box for choosing one of a list of planned drillholes from a list.
    /// </summary>
    public partial class ChoosePlannedDrillHole : Form
    {
        private IContainer components;
        private ButtonControl okButton;
        private ButtonControl cancelButton;
        private ListBox holesBox;

        /// <summary>
        /// Constructor for ChoosePlannedDrillHole.
        /// </summary>
        /// <param name="title">Title to display on the dialog box</param>
        /// <param name="okButtonText">Text to appear on the OK button.  Usually "OK".</param>
        /// <param name="cancelButtonText">Text to appear on the Cancel button.  Usually "Cancel".</param>
        /// <param name="plannedHoles">List of planned hole names.</param>
        public ChoosePlannedDrillHole(string title, string okButtonText, string cancelButtonText, List<string> plannedHoles)
        {
            InitializeComponent();

            Text = title;
            okButton.Text = okButtonText;
            cancelButton.Text = cancelButtonText;

            // This must come before the preselection below, or it would wipe the name the handler
            // sets.
            ChosenHoleName = string.Empty;

            holesBox.Items.Clear();
            // With no holes nothing is selected and ChosenHoleName stays empty.
            if (plannedHoles.Count > 0)
            {
                foreach (var plannedHole in plannedHoles)
                {
                    holesBox.Items.Add(plannedHole);
                }

                // Setting the index raises SelectedIndexChanged, which fills ChosenHoleName, so
                // pressing OK without clicking returns the first hole.
                holesBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// This keeps the last selection even after Cancel, so check DialogResult first.
        /// </summary>
        public string ChosenHoleName { get; set; }

        private void holesBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChosenHoleName = holesBox.SelectedItem.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
