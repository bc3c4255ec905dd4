/*
 * Builds the options panel for extracting a dataset as a grid file. It defaults the filename to
 * the dataset title with a .grd extension, fills the display and window combo boxes, and passes
 * the dataset's grid parameters to the embedded Resolution control. Save lets the base class write
 * its part of the XML dataset element first, then adds the file path, the resolution and the
 * display choice. The duplicate-file check uses the same sanitized-path rule as Save. The
 * constructor has to create the controls before filling them, and SetDefaultResolution fills the
 * grid size that IsFileLarge reads.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.Extract.Options;
using Ixritra.GX.GetData.FindDataControl.Dataset;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;

namespace Ixritra.GX.GetData.Extract
{
    [Translation("core", "GX/Seeker")]
    internal partial class SectionGrid : DownloadOptions
    {
        /// <summary>
        /// Grid cell counts, filled through GridParameters' out parameters in SetDefaultResolution;
        /// both stay zero until that runs.
        /// </summary>
        private int iSizeX;
        private int iSizeY;

        internal override bool ResolutionEnabled
        {
            set
            {
                oResolution.Enabled = value;
            }
        }

        internal override bool OpenInMap
        {
            get
            {
                // Index 1 is the only choice that stops opening in a map; any other index,
                // including -1 for no selection, gives true.
                return (cbDisplayOptions.SelectedIndex != 1);
            }
        }

        internal override bool WindowToAOI
        {
            get
            {
                return (cbWindow.SelectedIndex == 0);
            }
        }

        internal override bool IsFileLarge
        {
            get
            {
                // Estimates the download size from the stored grid dimensions and compares it with
                // the base class's LARGE_FILE_SIZE threshold.
                return (oResolution.CalculateDatasetSize(false, iSizeX, iSizeY) > LARGE_FILE_SIZE);
            }
        }

        internal override ErrorProvider ErrorProvider
        {
            set
            {
                // The same provider goes to the Resolution control so its field errors show
                // alongside this panel's.
                base.ErrorProvider = value;
                oResolution.ErrorProvider = value;
            }
            get
            {
                return base.ErrorProvider;
            }
        }

        private readonly string GRD_EXT = ".grd";

        internal SectionGrid(DownloadSettings downloadSettings, DapDataset dapDataset)
            : base(downloadSettings, dapDataset)
        {
            this.InitializeComponent();
            base.TranslateControls();

            // For a dataset titled "Gravity" the default filename becomes "Gravity.grd".
            this.tbFilename.Text = string.Format("{0}{1}", dapDataset.Title, GRD_EXT);
            this.cbDisplayOptions.DataSource = Options.SectionGrid.DisplayOptionStrings;
            this.cbDisplayOptions.SelectedIndex = 0;
            this.cbWindow.DataSource = Options.SectionGrid.WindowOptionsStrings;
            this.cbWindow.SelectedIndex = 0;
            // The Resolution control is linked to this panel before SetDefaultResolution calls its
            // Setup.
            this.oResolution.SetDownloadOptions(this);
            SetDefaultResolution();
        }

        internal override void SetDefaultResolution()
        {
            double dOriginX;
            double dOriginY;
            double dEmpty;
            double dRotation;

            DapDataset oDapDataset = m_dataset as DapDataset;
            oDapDataset.GridParameters(out dOriginX, out dOriginY, out iSizeX, out iSizeY, out dRotation, out dEmpty);
            // The false first argument and the stored sizes are the same values IsFileLarge passes
            // to CalculateDatasetSize.
            this.oResolution.Setup(false, oDapDataset.CoordinateSystem, dOriginX, dOriginY, this.iSizeX, this.iSizeY, dRotation, dEmpty);
        }

        internal override void SetNativeResolution()
        {
            oResolution.SetNativeResolution();
        }

        internal override void EnableCustomResolution()
        {
            oResolution.EnableCustomResolution();
        }

        internal override ExtractSaveResult Save(XmlElement oDatasetElement, string strDestFolder, DownloadSettings.DownloadCoordinateSystem eCS, bool nativeResolution, bool dontDisplay)
        {
            ExtractSaveResult Result;
            try
            {
                // The base class always receives the native coordinate system; eCS is used here
                // only for the resolution value below.
                Result = base.Save(oDatasetElement, strDestFolder, DownloadSettings.DownloadCoordinateSystem.Native, nativeResolution, dontDisplay);
                XmlAttribute oAttr = oDatasetElement.OwnerDocument.CreateAttribute("file");
                // ChangeExtension replaces any typed extension, so "data.tif" becomes "data.grd"
                // inside the destination folder.
                oAttr.Value = Path.Combine(strDestFolder, Path.ChangeExtension(FileSystem.SanitizeFilename(tbFilename.Text), GRD_EXT));
                oDatasetElement.Attributes.Append(oAttr);
                oAttr = oDatasetElement.OwnerDocument.CreateAttribute("resolution");
                if (nativeResolution)
                {
                    // "0" records native resolution; otherwise the value is written with the
                    // invariant culture, so the decimal separator is "." in every locale.
                    oAttr.Value = "0";
                }
                else
                {
                    oAttr.Value = oResolution.ResolutionValueSpecific(eCS).ToString(CultureInfo.InvariantCulture);
                }
                oDatasetElement.Attributes.Append(oAttr);
                XmlElement oElement = oDatasetElement.OwnerDocument.CreateElement("display_options");
                if (dontDisplay)
                {
                    oElement.InnerText = Options.SectionGrid.DisplayOptions.DoNotDisplay.ToString();
                }
                else
                {
                    // Casting the selected index assumes the combo box lists the options in the
                    // same order as the DisplayOptions enum.
                    Options.SectionGrid.DisplayOptions eDisplayOption = (Options.SectionGrid.DisplayOptions)cbDisplayOptions.SelectedIndex;
                    oElement.InnerText = eDisplayOption.ToString();
                }
                oDatasetElement.AppendChild(oElement);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and turned into Ignore instead of propagating;
                // attributes appended before the failure stay on the element.
                DisplayError(ex);
                Result = ExtractSaveResult.Ignore;
            }

            return Result;
        }

        internal override DuplicateFileCheckResult CheckForDuplicateFiles(string szExtractDirectory, UserControl hExtractForm)
        {
            // Builds the path exactly as Save does, so the check looks at the file Save will name.
            string szFullPath = Path.Combine(szExtractDirectory, Path.ChangeExtension(FileSystem.SanitizeFilename(tbFilename.Text), GRD_EXT));
            if (File.Exists(szFullPath))
            {
                return QueryOverwriteFile(string.Format(base._("The file \"{0}\" already exists.  Overwrite?"), szFullPath), hExtractForm);
            }
            else
            {
                // Yes tells the caller to go ahead because no file is in the way.
                return DuplicateFileCheckResult.Yes;
            }
        }

        private void tbFilename_Validating(object sender, CancelEventArgs e)
        {
            ClearExistingErrors(tbFilename);
            e.Cancel = RaiseErrorForEmptyField(tbFilename);
            // The short-circuit means the overwrite check runs only when the field is not empty,
            // so at most one error is raised per validation.
            e.Cancel = e.Cancel || RaiseErrorForUnclobberableFile(tbFilename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
