/*
 * Animates a busy indicator by showing the images added through AddImage one after another, one
 * every 250 ms on a timer. The timer starts when the control becomes visible with at least one
 * image, and stops when it is hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker
{
	[Translation("core", "GX/Seeker")]
	public class WorkingIndicator : TranslateUserControl
	{
		private int imageIndex;

		private IContainer components;

		private PictureBox pictureBoxWorkingIndicator;

		private Timer timer;

		private ImageList imageList;

		public WorkingIndicator()
		{
			InitializeComponent();
			imageIndex = 0;
		}

		/// <summary>
		/// The picture box grows to the largest size added, while the ImageList keeps each image at
		/// its 16×16 ImageSize. Adding an image while the control is already visible does not start
		/// the timer.
		/// </summary>
		public void AddImage(Image image)
		{
			imageList.Images.Add(image);
			if (image.Width > pictureBoxWorkingIndicator.Width)
			{
				pictureBoxWorkingIndicator.Width = image.Width;
			}
			if (image.Height > pictureBoxWorkingIndicator.Height)
			{
				pictureBoxWorkingIndicator.Height = image.Height;
			}
		}

		private void timeToRefresh(object sender, EventArgs e)
		{
			// Guards against an empty list. With three images the index runs 0, 1, 2, 0 and so on.
			if (imageIndex < imageList.Images.Count)
			{
				pictureBoxWorkingIndicator.Image = imageList.Images[imageIndex];
			}
			imageIndex++;
			if (imageIndex >= imageList.Images.Count)
			{
				imageIndex = 0;
			}
		}

		private void WorkingIndicator_VisibleChanged(object sender, EventArgs e)
		{
			// Each time the control is shown, the animation restarts from the first image.
			if (Visible)
			{
				if (imageList.Images.Count > 0)
				{
					imageIndex = 0;
					timer.Start();
					return;
				}
			}
			else
			{
				timer.Stop();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			pictureBoxWorkingIndicator = new PictureBox();
			timer = new Timer(components);
			imageList = new ImageList(components);
			((ISupportInitialize)pictureBoxWorkingIndicator).BeginInit();
			SuspendLayout();
			pictureBoxWorkingIndicator.BackColor = Color.Transparent;
			pictureBoxWorkingIndicator.Location = new Point(0, 0);
			pictureBoxWorkingIndicator.Margin = new Padding(0);
			pictureBoxWorkingIndicator.Name = "pictureBoxWorkingIndicator";
			pictureBoxWorkingIndicator.Size = new Size(16, 16);
			pictureBoxWorkingIndicator.TabIndex = 0;
			pictureBoxWorkingIndicator.TabStop = false;
			timer.Interval = 250;
			timer.Tick += timeToRefresh;
			imageList.ColorDepth = ColorDepth.Depth8Bit;
			imageList.ImageSize = new Size(16, 16);
			imageList.TransparentColor = Color.Transparent;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(pictureBoxWorkingIndicator);
			base.Name = "WorkingIndicator";
			base.Size = new Size(16, 16);
			VisibleChanged += WorkingIndicator_VisibleChanged;
			((ISupportInitialize)pictureBoxWorkingIndicator).EndInit();
			ResumeLayout(false);
		}
	}
}
