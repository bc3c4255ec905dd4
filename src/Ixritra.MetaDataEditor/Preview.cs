/*
 * Shows a fixed dialog with a preview image of a dataset, scaled so its longer side is 400 pixels,
 * and four corner labels holding the dataset's extents. The constructor builds the image with
 * bPreviewDataPackage and then shrinks the picture box and the form to fit it. For an FTP path, a
 * folder is first downloaded into the temp directory, and its path is kept so OnClosing can delete
 * it. SetExtents runs while the dataset connector is still open and fills the labels, leaving them
 * blank on any failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;

using Ixritra.PELNELIA.Client.Library.FileMapping;
using Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector;
using Ixritra.Engine.Core.SWIG;
using FTPUtil;

namespace Ixritra.MetaDataEditor
{
    public class Preview : Form
    {
        private IContainer components = null;
        private PictureBox pbPreviewImage;
        private readonly int IMAGE_SIZE = 400;
        /// <summary>
        /// Stays empty for local paths, so OnClosing deletes nothing for them.
        /// </summary>
        private string strTempFolderToDeleteWhenClosed = "";
        private Label lMaxY;
        private Label lMinY;
        private Label lMinX;
        private Label lMaxX;

        public Preview(string imagePath)
        {
            InitializeComponent();
            pbPreviewImage.Image = bPreviewDataPackage(imagePath);
            pbPreviewImage.Width = pbPreviewImage.Image.Width;
            pbPreviewImage.Height = pbPreviewImage.Image.Height;
            // The form shrinks by as much as the picture box shrank from its designer size of
            // 400x400; a 400x300 image makes the form 100 pixels shorter.
            Width -= IMAGE_SIZE - pbPreviewImage.Width;
            Height -= IMAGE_SIZE - pbPreviewImage.Height;
        }

        private Image bPreviewDataPackage(string path)
        {
            Bitmap bp = new Bitmap(1, 1, PixelFormat.Format32bppArgb);

            string newPath = "";
            if (FTP.PathIsFTP(path)) //if the path is a ftp, create a local version
            {
                String remotePath = "";
                String ftpPath = "";
                String remoteFile = "";
                FTP.GetFTPAndLastDirectory(path, ref remotePath, ref remoteFile);
                // The second call splits the first call's remotePath again and overwrites
                // remoteFile, so the value from the second call names both the folder that
                // DownloadFolder fetches and the local temp folder.
                FTP.GetFTPAndLastDirectory(remotePath, ref ftpPath, ref remoteFile);

                FTP f = new FTP(ftpPath, FTPLogin.Username, FTPLogin.Password);
                strTempFolderToDeleteWhenClosed = Path.Combine(Path.GetTempPath(), remoteFile);
                f.DownloadFolder(remoteFile, strTempFolderToDeleteWhenClosed);
                // The file is expected inside the downloaded folder under its original file name.
                newPath = Path.Combine(strTempFolderToDeleteWhenClosed, Path.GetFileName(path));

            }
            else
            {
                newPath = path;
            }
            Extension extension = FileMappings.Instance.GetMapping(newPath);

            using (IDatasetConnector connector = FileMappings.Instance.OpenDatasetConnector(extension, newPath))
            {
                using (BitmapBuffer bitmapBuffer = DatasetImage.CreateImage(newPath, connector))
                {
                    // This is called before the null check, so the extents can still be shown when
                    // no image can be made.
                    SetExtents(connector);

                    if (bitmapBuffer == null)
                    {
                       using (Graphics g = Graphics.FromImage(bp))
                       {
                            g.Clear(Color.Transparent);
                            return bp;
                        } 
                    }

                    int height = bitmapBuffer.Bitmap.Height;
                    int width = bitmapBuffer.Bitmap.Width;

                    int newHeight = IMAGE_SIZE;
                    int newWidth = IMAGE_SIZE;

                    // The longer side becomes IMAGE_SIZE and the other side keeps the aspect ratio
                    // with integer division: 800x600 gives 400x300, and a square image takes the
                    // else branch and gives 400x400.
                    if (height > width) //Maximize
                    {
                        newWidth = newHeight * width / height;
                    }
                    else
                    {
                        newHeight = newWidth * height / width;
                    }

                    bp = new Bitmap(newWidth, newHeight, PixelFormat.Format32bppArgb);

                    using (Graphics g = Graphics.FromImage(bp))
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.DrawImage(bitmapBuffer.Bitmap, 0, 0, newWidth, newHeight);
                    }
                    return bp;
                }
            }
        }

        /// <summary>
        /// Each early return leaves the labels as they were, and the catch swallows any exception,
        /// so a failure only leaves the extents unshown. The finally block destroys whichever
        /// native projection objects were created, on every path.
        /// </summary>
        private void SetExtents(IDatasetConnector connector)
        {
            IPJ_ projection = null;
            IIPJ wgsProjection = null;
            GS_D2AREA myBounds = null;
            try
            {
                myBounds = connector.oExtents(string.Empty);
                wgsProjection = IIPJ.ipCreate();
                if (wgsProjection == null)
                {
                    return;
                }
                wgsProjection.MakeWGS84();
                projection = IPJ_.ipCreate(connector.oCoordinateSystem(string.Empty), wgsProjection);
                if (projection == null)
                {
                    return;
                }
                // A nonzero result counts as failure. On success the labels are read from myBounds
                // after this call.
                if (projection.sProjBoundingRect(myBounds) != 0)
                {
                    return;
                }
                lMaxX.Text = string.Format("{0:0.00}", myBounds.dMaxX);
                lMaxY.Text = string.Format("{0:0.00}", myBounds.dMaxY);
                lMinX.Text = string.Format("{0:0.00}", myBounds.dMinX);
                lMinY.Text = string.Format("{0:0.00}", myBounds.dMinY);
            }
            catch
            {
                //ignore this error because it is not very important. Just not setting the extents is fine.
            }
            finally
            {
                if (projection != null)
                {
                    projection.Destroy();
                }
                if (wgsProjection != null)
                {
                    wgsProjection.Destroy();
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Deletes the downloaded temp folder recursively before the base close handling, and
            // ignores any error from the delete.
            if (!string.IsNullOrEmpty(strTempFolderToDeleteWhenClosed))
            {
                try
                {
                    Directory.Delete(strTempFolderToDeleteWhenClosed, true);
                }
                catch { }
            }
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbPreviewImage = new System.Windows.Forms.PictureBox();
            this.lMaxY = new System.Windows.Forms.Label();
            this.lMinY = new System.Windows.Forms.Label();
            this.lMinX = new System.Windows.Forms.Label();
            this.lMaxX = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviewImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPreviewImage
            // 
            this.pbPreviewImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPreviewImage.Location = new System.Drawing.Point(12, 12);
            this.pbPreviewImage.Name = "pbPreviewImage";
            this.pbPreviewImage.Size = new System.Drawing.Size(400, 400);
            this.pbPreviewImage.TabIndex = 1;
            this.pbPreviewImage.TabStop = false;
            // 
            // lMaxY
            // 
            this.lMaxY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lMaxY.AutoSize = true;
            this.lMaxY.Location = new System.Drawing.Point(419, 13);
            this.lMaxY.Name = "lMaxY";
            this.lMaxY.Size = new System.Drawing.Size(0, 13);
            this.lMaxY.TabIndex = 2;
            // 
            // lMinY
            // 
            this.lMinY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lMinY.AutoSize = true;
            this.lMinY.Location = new System.Drawing.Point(419, 399);
            this.lMinY.Name = "lMinY";
            this.lMinY.Size = new System.Drawing.Size(0, 13);
            this.lMinY.TabIndex = 3;
            // 
            // lMinX
            // 
            this.lMinX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lMinX.AutoSize = true;
            this.lMinX.Location = new System.Drawing.Point(12, 417);
            this.lMinX.Name = "lMinX";
            this.lMinX.Size = new System.Drawing.Size(0, 13);
            this.lMinX.TabIndex = 4;
            // 
            // lMaxX
            // 
            this.lMaxX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lMaxX.AutoSize = true;
            this.lMaxX.Location = new System.Drawing.Point(377, 417);
            this.lMaxX.Name = "lMaxX";
            this.lMaxX.Size = new System.Drawing.Size(0, 13);
            this.lMaxX.TabIndex = 5;
            // 
            // Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 439);
            this.Controls.Add(this.lMaxX);
            this.Controls.Add(this.lMinX);
            this.Controls.Add(this.lMinY);
            this.Controls.Add(this.lMaxY);
            this.Controls.Add(this.pbPreviewImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preview";
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviewImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
