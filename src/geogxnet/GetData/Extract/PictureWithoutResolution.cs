/*
 * Provides a Windows Forms options panel that saves one image dataset as a .tif file, where the
 * user picks a resolution instead of typing pixel dimensions. The constructor fills the display
 * and window combo boxes and derives a default file name from the dataset title. It then links the
 * embedded Resolution control and calls SetDefaultResolution. That method stores the ground
 * extent, which IsFileLarge reads, and gives the control a table of candidate resolutions. Save
 * writes type, file, pixel size, display and service attributes onto the dataset XML element, and
 * removes existing output files first. CheckForDuplicateFiles builds the same sanitized .tif path
 * that Save writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Ixritra.GX.GetData.FindDataControl.Dataset;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.Extract.Options;

namespace Ixritra.GX.GetData.Extract
{
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
    internal class PictureWithoutResolution : DownloadOptions
    {
        /// <summary>
        /// Ground extent of the whole dataset, set by SetDefaultResolution; IsFileLarge truncates
        /// these to int before estimating size.
        /// </summary>
        private double imageWidthInGroundCoordinates;
        private double imageHeightInGroundCoordinates;
        private readonly string TIF_EXT = ".tif";
        /// <summary>
        /// Candidate pixel lengths for the longer image side, in ascending order; each one becomes
        /// one entry in the table built by CalculateResolutions.
        /// </summary>
        private int[] validImageSizes = new int[] { 400, 800, 1200, 1600, 2000, 2400, 2800, 3200 };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lFileName;
        private System.Windows.Forms.TextBox tbFilename;
        private System.Windows.Forms.Label lDisplayOptions;
        private System.Windows.Forms.ComboBox cbDisplayOptions;
        private Resolution oResolution;
        private System.Windows.Forms.ComboBox cbWindow;
        private System.Windows.Forms.Label lWindow;

        internal override bool OpenInMap
        {
            get
            {
                // Every display choice except the second entry opens the result in a map.
                return (cbDisplayOptions.SelectedIndex != 1);
            }
        }

        internal override bool WindowToAOI
        {
            get
            {
                // Only the first window entry maps the window to the area of interest.
                return (cbWindow.SelectedIndex == 0);
            }
        }

        internal override bool IsFileLarge
        {
            get
            {
                // The extent is truncated to whole ground units before the Resolution control
                // estimates the size, which is then compared with the base class LARGE_FILE_SIZE.
                return (oResolution.CalculateDatasetSize(true, (int)imageWidthInGroundCoordinates, (int)imageHeightInGroundCoordinates) > LARGE_FILE_SIZE);
            }
        }

        internal override ErrorProvider ErrorProvider
        {
            set
            {
                // The value is forwarded to the child control so that its validation errors show
                // through the same provider as this panel's errors.
                base.ErrorProvider = value;
                this.oResolution.ErrorProvider = value;
            }
            get
            {
                return base.ErrorProvider;
            }
        }

        internal PictureWithoutResolution(DownloadSettings downloadSettings, Dataset dataset)
            : base(downloadSettings, dataset)
        {
            InitializeComponent();
            this.TranslateControls();
            // Setup display options combobox
            cbDisplayOptions.DataSource = Picture.DisplayOptionStrings;
            // Setting SelectedIndex only works after DataSource has filled the items.
            cbDisplayOptions.SelectedIndex = 0;
            // Setup window combo box
            cbWindow.DataSource = Picture.WindowOptionsStrings;
            cbWindow.SelectedIndex = 0;
            // Setup file name
            string defaultFilename = dataset.Title + TIF_EXT;
            // remove illegal filename characters
            defaultFilename = FileSystem.SanitizeFilename(defaultFilename);
            tbFilename.Text = defaultFilename;
            // The Resolution control is linked to this panel before SetDefaultResolution calls its
            // Setup.
            oResolution.SetDownloadOptions(this);
            SetDefaultResolution();
        }

        internal override void SetDefaultResolution()
        {
            imageWidthInGroundCoordinates = m_dataset.MaxX - m_dataset.MinX;
            imageHeightInGroundCoordinates = m_dataset.MaxY - m_dataset.MinY;
            double scale = 1.0;
            // scale is the shorter side divided by the longer side; for a 1000 x 500 extent it is
            // 0.5, and for a square extent the else branch gives 1.
            if (imageWidthInGroundCoordinates > imageHeightInGroundCoordinates)
                scale = imageHeightInGroundCoordinates / imageWidthInGroundCoordinates;
            else
                scale = imageWidthInGroundCoordinates / imageHeightInGroundCoordinates;

            // Only the longer side is passed, so each resolution means ground units per pixel
            // along that side.
            SortedList<double, int> resolutions = CalculateResolutions(Math.Max(imageWidthInGroundCoordinates, imageHeightInGroundCoordinates), scale);
            GeoEngine.Core.GXNet.CIPJ cipj;
            // Any dataset that is not a DapDataset is cast to GeorefImageDataset, and the cast
            // throws for any other type.
            if (m_dataset is DapDataset)
                cipj = ((DapDataset)m_dataset).CoordinateSystem;
            else
                cipj = ((GeorefImageDataset)m_dataset).CoordinateSystem;
            oResolution.Setup(cipj, m_dataset.MinX, m_dataset.MinY, m_dataset.MaxX, m_dataset.MaxY, resolutions);
        }

        /// <summary>
        /// Builds a table keyed by ground units per pixel, with an estimated byte count as the
        /// value. The estimate is area * 4 / 2 / 8, which is one quarter of a byte per pixel. For
        /// example, with a longer side of 8000, scale 0.5 and size 400, the other axis is 200
        /// pixels and the area is 80000. That gives 20000 bytes under the key 20. The SortedList
        /// orders keys ascending, so the finest resolution comes first.
        /// </summary>
        private SortedList<double, int> CalculateResolutions(double imageSizeInGroundCoordinates, double scale)
        {

            SortedList<double, int> resolutions = new SortedList<double, int>();

            // This will give me a list of resolution options based on the image size.  We need to list
            // sizes that are not larger than needed (which is how ArcIMS default does it).
            foreach (int size in validImageSizes)
            {
                // calculate the second side of the image
                double sizeInOtherAxis = size * scale;
                // calculate the image area
                double imageArea = size * sizeInOtherAxis;
                // calculate the number of bytes
                int numBytes = Convert.ToInt32(imageArea * 4.0 / 2.0 / 8.0);
                // calculate the number of ground coords per pixel
                resolutions.Add((imageSizeInGroundCoordinates / size), numBytes);
            }
            return resolutions;
        }

        internal override void SetNativeResolution()
        {
            // Delegates to the Resolution control; this panel keeps no resolution state of its
            // own.
            oResolution.SetNativeResolution();
        }

        internal override void EnableCustomResolution()
        {
            oResolution.EnableCustomResolution();
        }

        /// <summary>
        /// The type attribute is appended before base.Save and the file, size and display entries
        /// after it. An unknown dataset type cancels before the XML element is touched.
        /// </summary>
        internal override DownloadOptions.ExtractSaveResult Save(XmlElement oDatasetElement, string strDestFolder, DownloadSettings.DownloadCoordinateSystem eCS, bool nativeResolution, bool dontDisplay)
        {
            string strType;
            if (this.m_dataset is DapDataset)
            {
                strType = ((DapDataset)this.m_dataset).Type;
            }
            else if (this.m_dataset is GeorefImageDataset)
            {
                strType = ((GeorefImageDataset)this.m_dataset).Type;
                // Georeferenced images are always written in their native coordinate system,
                // whatever the caller asked for, and this overridden value is what base.Save
                // receives.
                eCS = DownloadSettings.DownloadCoordinateSystem.Native;
            }
            else
            {
                MessageBox.Show(_("Unknown image type"), _("Extraction error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ExtractSaveResult.Cancel;
            }

            try
            {
                // name for the type attribute in the dataset tag
                XmlAttribute nameAttribute = oDatasetElement.OwnerDocument.CreateAttribute("type");
                nameAttribute.Value = strType;
                oDatasetElement.Attributes.Append(nameAttribute);
                // This result is returned at the end unless a later step cancels or throws.
                ExtractSaveResult result = base.Save(oDatasetElement, strDestFolder, eCS, nativeResolution, dontDisplay);

                // name for the File attribute in the dataset tag
                XmlAttribute fileAttribute = oDatasetElement.OwnerDocument.CreateAttribute("file");
                // The name is sanitized and its extension forced to .tif, so the path written to
                // the request can differ from the text the user typed. CheckForDuplicateFiles
                // checks the same path.
                fileAttribute.Value = Path.Combine(strDestFolder, Path.ChangeExtension(FileSystem.SanitizeFilename(tbFilename.Text), TIF_EXT));
                oDatasetElement.Attributes.Append(fileAttribute);

                // remove any destination files that already exist
                try
                {
                    // remove the file seeker is generating
                    if (File.Exists(fileAttribute.Value))
                        File.Delete(fileAttribute.Value);
                    // remove the ipj file seeker is generating
                    if (File.Exists(Path.ChangeExtension(fileAttribute.Value, ".ipj")))
                        File.Delete(Path.ChangeExtension(fileAttribute.Value, ".ipj"));
                    if (File.Exists(Path.ChangeExtension(fileAttribute.Value, ".gi")))
                        File.Delete(Path.ChangeExtension(fileAttribute.Value, ".gi"));
                    // ChangeExtension replaces the .tif extension, so for out.tif the file removed
                    // is out.tif.xml.
                    if (File.Exists(Path.ChangeExtension(fileAttribute.Value, ".tif.xml")))
                        File.Delete(Path.ChangeExtension(fileAttribute.Value, ".tif.xml"));
                }
                catch (IOException)
                {
                    // Only IOException is caught here; other failures, such as a denied access,
                    // reach the outer catch and return Ignore instead of Cancel.
                    MessageBox.Show(string.Format(_("Could not save file {0}, please choose a different filename."), fileAttribute.Value), _("Extraction error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return ExtractSaveResult.Cancel;
                }
                // The resolution is read in the native coordinate system, because the dataset
                // bounds it divides are native. An extent of 1000 x 500 at 2.5 units per pixel
                // gives 400 x 200; Convert.ToInt32 rounds halves to even.
                double resolutionVal = oResolution.ResolutionValueSpecific(DownloadSettings.DownloadCoordinateSystem.Native);
                int dataImageWidth = System.Convert.ToInt32((m_dataset.MaxX - m_dataset.MinX) / resolutionVal);
                int dataImageHeight = System.Convert.ToInt32((m_dataset.MaxY - m_dataset.MinY) / resolutionVal);
                
                // name for the imageWidth attribute in the dataset tag
                XmlAttribute imageWidthAttribute = oDatasetElement.OwnerDocument.CreateAttribute("imageWidth");
                imageWidthAttribute.Value = dataImageWidth.ToString();
                oDatasetElement.Attributes.Append(imageWidthAttribute);

                // name for the imageHeight attribute in the dataset tag
                XmlAttribute imageHeightAttribute = oDatasetElement.OwnerDocument.CreateAttribute("imageHeight");
                imageHeightAttribute.Value = dataImageHeight.ToString();
                oDatasetElement.Attributes.Append(imageHeightAttribute);

                // get display options
                XmlElement displayOptions = oDatasetElement.OwnerDocument.CreateElement("display_options");
                // dontDisplay overrides whatever the user chose in the combo box.
                if (dontDisplay)
                {
                    displayOptions.InnerText = Picture.DisplayOptions.DoNotDisplay.ToString();
                }
                else
                {
                    // This cast relies on the combo box items, which come from
                    // Picture.DisplayOptionStrings, being in the same order as the
                    // Picture.DisplayOptions values.
                    Picture.DisplayOptions dispOpt = (Picture.DisplayOptions)cbDisplayOptions.SelectedIndex;
                    displayOptions.InnerText = dispOpt.ToString();
                }
                oDatasetElement.AppendChild(displayOptions);

                // Need to preserve drape parameters for arcims services so we can recreate the
                // image in the future
                if (this.m_dataset is GeorefImageDataset)
                {
                    if (((GeorefImageDataset)this.m_dataset).IsArcIMS)
                    {
                        XmlAttribute minScaleAttribute = oDatasetElement.OwnerDocument.CreateAttribute("minScale");
                        // The invariant culture keeps the decimal separator a period whatever the
                        // user's locale.
                        minScaleAttribute.Value = ((GeorefImageDataset)this.m_dataset).MinScale.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        oDatasetElement.Attributes.Append(minScaleAttribute);

                        XmlAttribute maxScaleAttribute = oDatasetElement.OwnerDocument.CreateAttribute("maxScale");
                        maxScaleAttribute.Value = ((GeorefImageDataset)this.m_dataset).MaxScale.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        oDatasetElement.Attributes.Append(maxScaleAttribute);

                        XmlAttribute serviceNameAttribute = oDatasetElement.OwnerDocument.CreateAttribute("serviceName");
                        serviceNameAttribute.Value = ((GeorefImageDataset)this.m_dataset).ServiceName;
                        oDatasetElement.Attributes.Append(serviceNameAttribute);
                    }
                    else
                    {
                        // Georeferenced images that are not ArcIMS record version, tokens and map
                        // format instead; DapDataset gets none of these attributes.
                        XmlAttribute versionAttribute = oDatasetElement.OwnerDocument.CreateAttribute("version");
                        versionAttribute.Value = ((GeorefImageDataset)this.m_dataset).Version;
                        oDatasetElement.Attributes.Append(versionAttribute);

                        XmlAttribute tokensAttribute = oDatasetElement.OwnerDocument.CreateAttribute("tokens");
                        tokensAttribute.Value = ((GeorefImageDataset)this.m_dataset).Tokens;
                        oDatasetElement.Attributes.Append(tokensAttribute);

                        XmlAttribute mapFormatAttribute = oDatasetElement.OwnerDocument.CreateAttribute("mapFormat");
                        mapFormatAttribute.Value = ((GeorefImageDataset)this.m_dataset).MapFormat;
                        oDatasetElement.Attributes.Append(mapFormatAttribute);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Attributes appended before the failure stay on the element, and the caller gets
                // Ignore rather than Cancel.
                DisplayError(ex);
                return ExtractSaveResult.Ignore;
            }
        }

        internal override DownloadOptions.DuplicateFileCheckResult CheckForDuplicateFiles(string szExtractDirectory, UserControl hExtractForm)
        {
            // The name is sanitized as in Save, so the path checked is the one Save writes.
            string szFullFilename = Path.Combine(szExtractDirectory, Path.ChangeExtension(FileSystem.SanitizeFilename(tbFilename.Text), TIF_EXT));
            // Only the .tif itself is checked; side files such as .ipj are removed by Save without
            // asking.
            if (File.Exists(szFullFilename))
                return DownloadOptions.QueryOverwriteFile(string.Format(_("The file \"{0}\" already exists.  Overwrite?"), szFullFilename), hExtractForm);
            // No existing file means writing can go ahead, so Yes is returned without asking the
            // user.
            return DuplicateFileCheckResult.Yes;
        }

        private void tbFilename_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Old errors are cleared first so that a fixed field does not keep its earlier error.
            ClearExistingErrors(tbFilename);
            // The || short-circuits, so the overwrite check runs only on a non-empty name; setting
            // Cancel keeps focus in the text box.
            e.Cancel = RaiseErrorForEmptyField(tbFilename) || RaiseErrorForUnclobberableFile(tbFilename);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when designer-created components were registered;
            // managed cleanup happens only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureWithoutResolution));
            this.lFileName = new System.Windows.Forms.Label();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.lDisplayOptions = new System.Windows.Forms.Label();
            this.cbDisplayOptions = new System.Windows.Forms.ComboBox();
            this.cbWindow = new System.Windows.Forms.ComboBox();
            this.lWindow = new System.Windows.Forms.Label();
            this.oResolution = new Ixritra.GX.GetData.Extract.Resolution();
            this.SuspendLayout();
            // 
            // lFileName
            // 
            resources.ApplyResources(this.lFileName, "lFileName");
            this.lFileName.Name = "lFileName";
            // 
            // tbFilename
            // 
            resources.ApplyResources(this.tbFilename, "tbFilename");
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.Validating += new System.ComponentModel.CancelEventHandler(this.tbFilename_Validating);
            // 
            // lDisplayOptions
            // 
            resources.ApplyResources(this.lDisplayOptions, "lDisplayOptions");
            this.lDisplayOptions.Name = "lDisplayOptions";
            // 
            // cbDisplayOptions
            // 
            resources.ApplyResources(this.cbDisplayOptions, "cbDisplayOptions");
            this.cbDisplayOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDisplayOptions.FormattingEnabled = true;
            this.cbDisplayOptions.Name = "cbDisplayOptions";
            // 
            // cbWindow
            // 
            resources.ApplyResources(this.cbWindow, "cbWindow");
            this.cbWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWindow.FormattingEnabled = true;
            this.cbWindow.Name = "cbWindow";
            // 
            // lWindow
            // 
            resources.ApplyResources(this.lWindow, "lWindow");
            this.lWindow.Name = "lWindow";
            // 
            // oResolution
            // 
            resources.ApplyResources(this.oResolution, "oResolution");
            this.oResolution.Name = "oResolution";
            // 
            // PictureWithoutResolution
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbWindow);
            this.Controls.Add(this.lWindow);
            this.Controls.Add(this.oResolution);
            this.Controls.Add(this.cbDisplayOptions);
            this.Controls.Add(this.lDisplayOptions);
            this.Controls.Add(this.tbFilename);
            this.Controls.Add(this.lFileName);
            this.Name = "PictureWithoutResolution";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
