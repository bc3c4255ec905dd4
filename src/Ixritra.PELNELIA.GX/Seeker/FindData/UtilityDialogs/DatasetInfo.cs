/*
 * Borderless, topmost popup showing a dataset title and thumbnail, with a loading image until the
 * thumbnail arrives. A caller positions it with SetTopLeft and opens it with DetailsShow, which
 * clears any earlier thumbnail and shows the loading image. It then fills the popup through
 * SetTitle and SetThumbnail; SetThumbnail also hides the loading image. The form is only ever
 * hidden, never closed: by the close button, by DetailsHide when the cursor is away from its
 * bounds, and by CloseMeMaybe, which its HidePanel calls on mouse leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityDialogs
{
    [Translation("core", "GX/Seeker")]
    public class DatasetInfo : TranslateForm
    {
        /// <summary>
        /// Exposes the thumbnail box size so a caller can build a thumbnail that fits before
        /// passing it to SetThumbnail.
        /// </summary>
        public int ThumbnailWidth
        {
            get
            {
               return datasetInfoThumbnailPictureBox.Width;
            }
        }
        public int ThumbnailHeight
        {
            get
            {
                return datasetInfoThumbnailPictureBox.Height;
            }
        }
        public DatasetInfo()
        {
            InitializeComponent();
            TranslateControls();
        }

        public void SetTopLeft(int left, int top)
        {
            // Unlike DetailsShow and DetailsHide, which touch controls directly, the setters route
            // their work through SafeInvoke.
            this.SafeInvoke(() =>
            {
                this.Top = top;
                this.Left = left;
            }, true);
        }

        public void SetTitle(string title)
        {
            this.SafeInvoke(() =>
            {
                datasetInfoTitleLabel.Text = title;
            }, true);
        }

        public void SetThumbnail(Image thumbnail)
        {
            this.SafeInvoke(() =>
            {
                datasetInfoThumbnailPictureBox.BackgroundImage = thumbnail;
                datasetInfoLoadingPictureBox.Visible = false;
            }, true);
        }

        /// <summary>
        /// The thumbnail reset happens on every call, even when the form is already visible; only
        /// the Show and the refocus are skipped then.
        /// </summary>
        public void DetailsShow(Control parent)
        {
            datasetInfoThumbnailPictureBox.BackgroundImage = null;
            datasetInfoLoadingPictureBox.Visible = true;
            if (!this.Visible)
            {
                this.Show();
                // Show activates the popup, so focusing the parent afterwards hands input focus
                // back to it.
                parent.Focus();
            }
        }
        
        // Somehow, this gets closed when the mouse moves but we don't have leave events, 
        //  so we need to hack our own leave event, hoping for the best (v6.3.5)
        public void DetailsHide()
        {
            // Builds a 10 by 10 rectangle around the cursor, so the form stays up while the cursor
            // is within about 5 pixels of its bounds; for example, a cursor at (100, 200) gives
            // the rectangle from (95, 195) to (105, 205).
            var mousePoint = Cursor.Position;
            var mouseRect = new Rectangle(mousePoint.X - 5, Cursor.Position.Y - 5, 10, 10);
            if (!Bounds.IntersectsWith(mouseRect))
            {
                this.Hide();
            }
        }

        private void datasetInfoCloseButton_Click(object sender, EventArgs e)
        {
            Hide();
        }

        public void CloseMeMaybe()
        {
            // Works in client coordinates with no margin, unlike DetailsHide: the form hides as
            // soon as the cursor is outside its client area.
            if (ClientRectangle.Contains(PointToClient(Control.MousePosition)))
            {
                return;
            }

            Hide();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The close button is a local, not a field, so it is reachable only through the panel's
        /// Controls and its Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DatasetInfo));
            this.datasetInfoPanel = new HidePanel();
            this.datasetInfoLoadingPictureBox = new System.Windows.Forms.PictureBox();
            this.datasetInfoThumbnailPictureBox = new System.Windows.Forms.PictureBox();
            this.datasetInfoTitleLabel = new System.Windows.Forms.Label();
            var datasetInfoCloseButton = new System.Windows.Forms.Button();
            this.datasetInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datasetInfoLoadingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetInfoThumbnailPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // datasetInfoPanel
            // 
            this.datasetInfoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(147)))));
            this.datasetInfoPanel.Controls.Add(this.datasetInfoLoadingPictureBox);
            this.datasetInfoPanel.Controls.Add(this.datasetInfoThumbnailPictureBox);
            this.datasetInfoPanel.Controls.Add(datasetInfoCloseButton);
            this.datasetInfoPanel.Controls.Add(this.datasetInfoTitleLabel);
            resources.ApplyResources(this.datasetInfoPanel, "datasetInfoPanel");
            this.datasetInfoPanel.Name = "datasetInfoPanel";
            // 
            // datasetInfoLoadingPictureBox
            // 
            this.datasetInfoLoadingPictureBox.BackColor = System.Drawing.Color.White;
            this.datasetInfoLoadingPictureBox.Image = global::Ixritra.PELNELIA.GX.Seeker.FindData.Properties.Resources.loading;
            resources.ApplyResources(this.datasetInfoLoadingPictureBox, "datasetInfoLoadingPictureBox");
            this.datasetInfoLoadingPictureBox.Name = "datasetInfoLoadingPictureBox";
            this.datasetInfoLoadingPictureBox.TabStop = false;
            // 
            // datasetInfoThumbnailPictureBox
            // 
            this.datasetInfoThumbnailPictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.datasetInfoThumbnailPictureBox, "datasetInfoThumbnailPictureBox");
            this.datasetInfoThumbnailPictureBox.Name = "datasetInfoThumbnailPictureBox";
            this.datasetInfoThumbnailPictureBox.TabStop = false;
            // 
            // datasetInfoCloseButton
            // 
            datasetInfoCloseButton.BackColor = System.Drawing.Color.Transparent;
            datasetInfoCloseButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(datasetInfoCloseButton, "datasetInfoCloseButton");
            datasetInfoCloseButton.Image = global::Ixritra.PELNELIA.GX.Properties.Resources.thumbnail_close_button;
            datasetInfoCloseButton.Name = "datasetInfoCloseButton";
            datasetInfoCloseButton.TabStop = false;
            datasetInfoCloseButton.UseVisualStyleBackColor = false;
            datasetInfoCloseButton.Click += new System.EventHandler(this.datasetInfoCloseButton_Click);
            // 
            // datasetInfoTitleLabel
            // 
            resources.ApplyResources(this.datasetInfoTitleLabel, "datasetInfoTitleLabel");
            this.datasetInfoTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(147)))));
            this.datasetInfoTitleLabel.ForeColor = System.Drawing.Color.White;
            this.datasetInfoTitleLabel.Name = "datasetInfoTitleLabel";
            // 
            // DatasetInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.datasetInfoPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DatasetInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.datasetInfoPanel.ResumeLayout(false);
            this.datasetInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datasetInfoLoadingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetInfoThumbnailPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #region Local Variables

        private HidePanel datasetInfoPanel;
        private Label datasetInfoTitleLabel;
        /// <summary>
        /// Shown from DetailsShow until SetThumbnail supplies an image.
        /// </summary>
        private PictureBox datasetInfoLoadingPictureBox;
        private PictureBox datasetInfoThumbnailPictureBox;
        private IContainer components;

        #endregion
        #endregion
    }
}
