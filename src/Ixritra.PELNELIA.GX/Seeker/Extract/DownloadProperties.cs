/*
 * Provides a Windows Forms panel that collects per-dataset download settings for a set of selected
 * datasets and raises DownloadRequested when the user asks to download. AddDataset, RemoveDataset
 * and ClearDatasets maintain selectedDatasets and set whether the download button is enabled.
 * LoadDataset binds one dataset by pointing currentOptions at its stored options object and then
 * calling the Setup methods, which set the controls from either currentOptions or globalOptions.
 * The control change handlers write the user's choices back into currentOptions, or into
 * globalOptions and every selected dataset while the matching apply-to-all checkbox is checked.
 * The constructor builds and translates the controls, the Load handler aligns them to the
 * translated text widths, and Initialize resets the destination folder and returns the panel to
 * its empty state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.PELNELIA.GX.Classes;

namespace Ixritra.PELNELIA.GX.Seeker.Extract
{
    using Dataset = Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
    /// <summary>
    /// Panel for editing download options of the datasets picked for download. Each selected
    /// dataset keeps its own DatasetOptions. Each "apply to all" checkbox makes its setting come
    /// from globalOptions and pushes it to every selected dataset.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    public class DownloadProperties : TranslateUserControl
    {
        #region Event
 
        /// <summary>
        /// Raised only by the download button, with the button as sender. The handler reads the
        /// options from SelectedDatasets.
        /// </summary>
        public event EventHandler<EventArgs> DownloadRequested;

        #endregion

        #region Fields

        /// <summary>
        /// Holds the values shared by all datasets while an "apply to all" checkbox is checked.
        /// AddDataset copies them into newly added datasets.
        /// </summary>
        private DatasetOptions globalOptions = new DatasetOptions(string.Empty, Configuration.BaseDirectory);
        /// <summary>
        /// The dataset last passed to LoadDataset, which may be null, offline or not selected. The
        /// Setup methods read its Type, and textBoxDatasetName_Leave uses its Title.
        /// </summary>
        private Dataset.Dataset currentDataset = null;
        /// <summary>
        /// Null whenever LoadDataset shows the offline or empty state. Otherwise it is the same
        /// object stored as Item3 in selectedDatasets, so writes through it change the stored
        /// options.
        /// </summary>
        private DatasetOptions currentOptions = null;
        /// <summary>
        /// Keyed by dataset name, so two datasets with the same name cannot both be selected. Item3
        /// is the options object that the handlers below edit in place.
        /// </summary>
        private SortedList<string, Tuple<Dataset.Dataset, Server, DatasetOptions>> selectedDatasets =
            new SortedList<string, Tuple<Dataset.Dataset, Server, DatasetOptions>>();

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it are seen by this panel.
        /// </summary>
        internal SortedList<string, Tuple<Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset, Server, DatasetOptions>> SelectedDatasets
        {
            get { return selectedDatasets; }
        }

        /// <summary>
        /// Container for the non-control components created in InitializeComponent, here the
        /// ErrorProvider. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label labelDownloadProperties;
        private Panel panel1;
        private Label labelDatasetType;
        private Label labelDatasetName;
        private Label labelDestinationFolder;
        private Panel panelResolution;
        private RadioButton radioButtonResulotionRecommended;
        private RadioButton radioButtonResolutionOriginal;
        private CheckBox checkBoxResolution;
        private Label labelResolution;
        private Panel panelCS;
        private RadioButton radioButtonCoordinateSystemReprojected;
        private RadioButton radioButtonCoordinateSystemOriginal;
        private CheckBox checkBoxCS;
        private Label labelCS;
        private Panel panelWindowing;
        private RadioButton radioButtonWindowNot;
        private RadioButton radioButtonWindowAOI;
        private CheckBox checkBoxWindowing;
        private Label labelWindowing;
        private Panel panelDisplay;
        private RadioButton radioButtonDownloadOnly;
        private RadioButton radioButtonDownloadOpen;
        private CheckBox checkBoxDisplayAll;
        private Label labelDisplay;
        private ComboBox comboBoxDatasetTypes;
        private TextBox textBoxDatasetName;
        /// <summary>
        /// Destination folder shared by all selected datasets. Its value is copied into the
        /// Directory of every selected dataset's options whenever its text changes.
        /// </summary>
        private Ixritra.GX.Controls.FolderEditControl folderEditControlDestinationFolder;
        private Label labelRecommendedResolutionValue;
        private Label labelEstimatedFileSize;
        private Panel panelType;
        private Panel panelFolderName;
        /// <summary>
        /// Text box for a typed resolution. It is enabled only in recommended mode, and each text
        /// change runs validation through editRealResolution_InputCompleted.
        /// </summary>
        private TextBox editRealResolution;
        private Panel panelName;
        private Label labelEstimatedFileSizeValue;
        /// <summary>
        /// Shows resolution validation errors next to editRealResolution. Blinking is turned off in
        /// InitializeComponent.
        /// </summary>
        private ErrorProvider errorProvider;
        private Label coordSysLabel;
        private Panel originalPanel;
        private CheckBox checkBoxOriginal;
        private Label originalLabel;
        private Label labelResolutionRangeValue;
        /// <summary>
        /// Shows a hint when no editable dataset is loaded. LoadDataset picks its text for the
        /// empty or offline case.
        /// </summary>
        private Label labelTipToSelectDataset;
        /// <summary>
        /// Enabled only while at least one selected dataset is online. Clicking it raises
        /// DownloadRequested.
        /// </summary>
        private Button buttonDownload;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DownloadProperties()
        {
            // Creates the controls, applies the resource layout and wires the change handlers used
            // below.
            InitializeComponent();
            // Runs after InitializeComponent because it needs the controls to exist.
            TranslateControls();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize download panel on show
        /// </summary>
        public void Initialize()
        {
            string baseDirectory = Configuration.BaseDirectory;
            // A null base directory becomes an empty string, so the folder control never receives
            // null.
            if (string.IsNullOrEmpty(baseDirectory))
            {
                folderEditControlDestinationFolder.Value = string.Empty;
            }
            else
            {
                folderEditControlDestinationFolder.Value = baseDirectory;
            }

            // Puts the panel into the "no dataset selected" state.
            LoadDataset(null);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// The new options take the destination folder shown now. Later folder edits reach them
        /// through folderEditControlDestinationFolder_TextChanged.
        /// </summary>
        internal void AddDataset(Server server, Dataset.Dataset dataset, Ixritra.PELNELIA.GX.Classes.BoundingBox area)
        {
            // The options object is created before the Add, so the instance stored in the list is
            // the same one that the assignments below change.
            DatasetOptions op = new DatasetOptions(dataset, area, folderEditControlDestinationFolder.Value);
            // SortedList.Add throws if a dataset with this name is already selected.
            selectedDatasets.Add(dataset.Name, Tuple.Create(dataset, server, op));
            // Only settings whose "apply to all" box is checked override the defaults built from
            // the dataset.
            if (checkBoxDisplayAll.Checked)
            {
                op.DownloadOnly = globalOptions.DownloadOnly;
            }

            // Only the original/recommended flag is copied. The dataset's own
            // DatasetDownloadResolution values are left as built for it.
            if (checkBoxResolution.Checked)
            {
                op.OriginalResolution = globalOptions.OriginalResolution;
            }

            // Datasets that cannot be reprojected never take the shared reprojection choice.
            if (checkBoxCS.Checked && CanBeReprojected(dataset))
            {
                op.Reproject = globalOptions.Reproject;
            }

            if (checkBoxWindowing.Checked)
            {
                op.Window = globalOptions.Window;
            }

            // The original-file choice is never shared and always starts unchecked for a new
            // dataset.
            op.AsDocument = false;
            // Downloading needs at least one online dataset, so offline-only selections leave the
            // button disabled.
            buttonDownload.Enabled = selectedDatasets.Any(x => !x.Value.Item1.IsOffline);
        }

        /// <summary>
        /// Drops the dataset by name and recomputes the download button state. currentDataset and
        /// currentOptions are left as they are, so the panel keeps showing the removed dataset
        /// until LoadDataset is called again.
        /// </summary>
        internal void RemoveDataset(Dataset.Dataset dataset)
        {
            // Removing a name that is not in the list leaves the list unchanged.
            selectedDatasets.Remove(dataset.Name);
            // Example: with one offline and one online dataset selected the button stays enabled,
            // and removing the online one disables it.
            buttonDownload.Enabled = selectedDatasets.Any(x => !x.Value.Item1.IsOffline);
        }

        /// <summary>
        /// Empties the selection without touching currentDataset or currentOptions or the panels
        /// shown.
        /// </summary>
        internal void ClearDatasets()
        {
            selectedDatasets.Clear();
            // An empty list has no online dataset, so the button is disabled directly instead of
            // running the Any check.
            buttonDownload.Enabled = false;
        }

        /// <summary>
        /// Shows one of three states: an editable online selected dataset, a selected offline
        /// dataset, or nothing to edit (null or not selected).
        /// </summary>
        public void LoadDataset(Dataset.Dataset dataset)
        {
            // Stored even when null or offline, so later handlers see the last dataset the caller
            // asked for.
            currentDataset = dataset;

            // The ContainsKey check matches by name, the same key that AddDataset used.
            if (dataset != null && !dataset.IsOffline && selectedDatasets.ContainsKey(dataset.Name))
            {
                // A reprojection target is offered only when map extents are in use and the client
                // is not ArcMAP.
                if (Configuration.UsingMapExtents && Options.Client.Type != Options.Client.ClientType.ArcMAP)
                {
                    string csName = string.Empty;
                    // The same 1024 capacity is given to the buffer and to sGenDisplayText. Change
                    // both together.
                    UTF8RefString csNameRef = new UTF8RefString(csName, 1024);
                    // The call writes the display text into csNameRef, whose m_strRef is read on
                    // the next line and shown as the reprojection target.
                    Configuration.OpenMapCoordinateSystem.sGenDisplayText(ref csNameRef, 1024);

                    coordSysLabel.Text = csNameRef.m_strRef;
                    radioButtonCoordinateSystemReprojected.Enabled = true;
                    coordSysLabel.Show();
                }
                else
                {
                    // The Reprojected choice is only disabled here. Its checked state is still set
                    // from the stored or shared options by SetupCoordinateSystemPanel.
                    radioButtonCoordinateSystemReprojected.Enabled = false;
                    coordSysLabel.Hide();
                }

                // The indexer cannot throw KeyNotFoundException here, because the branch condition
                // already checked ContainsKey.
                var options = selectedDatasets[dataset.Name];
                // This is the stored options object, so handler edits write straight into
                // selectedDatasets.
                currentOptions = options.Item3;

                panelName.Visible = true;
                // Only the file-name part of the stored name is shown.
                textBoxDatasetName.Text = Path.GetFileName(options.Item3.Name);
                // Removes an error left from a previously shown dataset before the resolution
                // panel validates again.
                errorProvider.Clear();

                // currentOptions must be set before these calls. Setting radio buttons and the
                // combo box fires the change handlers, which write back into currentOptions, or
                // into every dataset while an "apply to all" box is checked.
                SetupTypePanel();
                SetupDisplayPanel();
                SetupWindowPanel();
                SetupCoordinateSystemPanel();
                SetupResolutionPanel();
                // Setting checkBoxOriginal here can run checkBoxOriginal_CheckedChanged, which
                // enables or disables the type, windowing, coordinate system and resolution panels
                // set up just above.
                SetupOriginalPanel();

                labelTipToSelectDataset.Visible = false;
                // The button is shown for every editable dataset. Whether it is enabled is set
                // only by AddDataset, RemoveDataset and ClearDatasets.
                buttonDownload.Visible = true;
            }
            else
            {
                // Reached for null, for an unselected dataset, or for a selected offline one. Only
                // the last gets the offline message.
                if (dataset != null && selectedDatasets.ContainsKey(dataset.Name))
                {
                    // With currentOptions null, editRealResolution_InputCompleted,
                    // SetupResolutionPanel and textBoxDatasetName_Leave skip their writes.
                    currentOptions = null;
                    // Setting Text does not raise Leave, so clearing the box writes no name into
                    // any options.
                    textBoxDatasetName.Text = null;
                    panelName.Visible = false;
                    panelType.Visible = false;
                    panelDisplay.Visible = false;
                    panelWindowing.Visible = false;
                    panelCS.Visible = false;
                    panelResolution.Visible = false;
                    originalPanel.Visible = false;
                    labelTipToSelectDataset.Text = _("This is an offline dataset and cannot be downloaded");
                    // The tip and the button follow the folder panel's visibility, because the
                    // per-dataset panels are now hidden.
                    labelTipToSelectDataset.Visible = panelFolderName.Visible;
                    buttonDownload.Visible = panelFolderName.Visible;
                }
                else
                {
                    // Same reset as the offline case, but with the general hint instead.
                    currentOptions = null;
                    textBoxDatasetName.Text = null;
                    panelName.Visible = false;
                    panelType.Visible = false;
                    panelDisplay.Visible = false;
                    panelWindowing.Visible = false;
                    panelCS.Visible = false;
                    panelResolution.Visible = false;
                    originalPanel.Visible = false;
                    labelTipToSelectDataset.Text = _("Select a dataset to modify the Download Properties");
                    labelTipToSelectDataset.Visible = panelFolderName.Visible;
                    buttonDownload.Visible = panelFolderName.Visible;
                }
            }
        }

        /// <summary>
        /// Sets the download-and-open choice for currentDataset. Setting Checked on either radio
        /// button runs displayAll_CheckedChanged, which stores the shown value into currentOptions,
        /// or into every dataset while the apply-to-all box is checked.
        /// </summary>
        private void SetupDisplayPanel()
        {
            panelDisplay.Visible = true;
            // With MapInfo, only the listed types can be opened after download. Others are forced
            // to download only. With "apply to all" checked, this change propagates through
            // displayAll_CheckedChanged to every selected dataset.
            if (Options.Client.Type == Options.Client.ClientType.MapInfo &&
                currentDataset.Type != Dataset.Dataset.DatasetType.Map &&
                currentDataset.Type != Dataset.Dataset.DatasetType.Picture &&
                currentDataset.Type != Dataset.Dataset.DatasetType.PictureSection &&
                currentDataset.Type != Dataset.Dataset.DatasetType.Grid &&
                currentDataset.Type != Dataset.Dataset.DatasetType.GridSection &&
                currentDataset.Type != Dataset.Dataset.DatasetType.SPF)
            {
                radioButtonDownloadOnly.Checked = true;
                radioButtonDownloadOpen.Checked = false;
                // Disabling Open keeps the user from choosing it for this type. The else branch
                // enables it again for other datasets.
                radioButtonDownloadOpen.Enabled = false;
            }
            else
            {
                radioButtonDownloadOpen.Enabled = true;
                // With apply-to-all checked the shared value takes precedence over the dataset's
                // own, so every dataset shows the same choice.
                if (checkBoxDisplayAll.Checked)
                {
                    radioButtonDownloadOnly.Checked = globalOptions.DownloadOnly;
                    radioButtonDownloadOpen.Checked = !globalOptions.DownloadOnly;
                }
                else
                {
                    radioButtonDownloadOnly.Checked = currentOptions.DownloadOnly;
                    radioButtonDownloadOpen.Checked = !currentOptions.DownloadOnly;
                }
            }
        }

        /// <summary>
        /// Only the listed raster and voxel types show resolution controls. All values shown come
        /// from currentOptions.DatasetDownloadResolution.
        /// </summary>
        private void SetupResolutionPanel()
        {
            // Nothing to show until a selected online dataset is loaded.
            if (currentDataset == null || currentOptions == null)
            {
                return;
            }

            switch (currentDataset.Type)
            {
                case Dataset.Dataset.DatasetType.Grid:
                case Dataset.Dataset.DatasetType.GridSection:
                case Dataset.Dataset.DatasetType.Map:
                case Dataset.Dataset.DatasetType.Picture:
                case Dataset.Dataset.DatasetType.PictureSection:
                case Dataset.Dataset.DatasetType.Voxel:
                    panelResolution.Visible = true;
                    // Unlike the range, this value is not rounded. For example, a minimal
                    // resolution of 12.3456 with unit m shows "12.3456 m" in an English culture.
                    labelRecommendedResolutionValue.Text = string.Format("{0} {1}",
                        currentOptions.DatasetDownloadResolution.MinimalResolution.ToString(CultureInfo.CurrentCulture),
                        currentOptions.DatasetDownloadResolution.Unit);
                    // The range is rounded to two decimals, e.g. 12.3456 to 87.654 shows "(12.35 -
                    // 87.65)".
                    labelResolutionRangeValue.Text = string.Format("({0} - {1})",
                        Math.Round(currentOptions.DatasetDownloadResolution.MinimalResolution, 2).ToString(CultureInfo.CurrentCulture),
                        Math.Round(currentOptions.DatasetDownloadResolution.MaximalResolution, 2).ToString(CultureInfo.CurrentCulture));
                    // This is shown before validation. CheckResolutionControl replaces it with a
                    // new estimate if the value is accepted.
                    labelEstimatedFileSizeValue.Text = currentOptions.DatasetDownloadResolution.EstimatedFileSizeLabel;
                    // Written in the current culture so double.TryParse in CheckResolutionControl
                    // reads it back. Setting the text also fires TextChanged, which validates it.
                    editRealResolution.Text = currentOptions.DatasetDownloadResolution.RecommendedResolution.ToString(CultureInfo.CurrentCulture);

                    // Changing these radio buttons runs resolution_CheckedChanged, which resets
                    // the text to the recommended value, picks the size label for the chosen mode
                    // and clears errors.
                    if (checkBoxResolution.Checked)
                    {
                        radioButtonResolutionOriginal.Checked = globalOptions.OriginalResolution;
                        radioButtonResulotionRecommended.Checked = !globalOptions.OriginalResolution;
                        // The text box stays editable only while recommended mode is shown.
                        editRealResolution.Enabled = !globalOptions.OriginalResolution;
                    }
                    else
                    {
                        radioButtonResolutionOriginal.Checked = currentOptions.OriginalResolution;
                        radioButtonResulotionRecommended.Checked = !currentOptions.OriginalResolution;
                        editRealResolution.Enabled = !currentOptions.OriginalResolution;
                    }

                    // Validates explicitly, because TextChanged does not fire when the text is
                    // unchanged.
                    CheckResolutionControl();
                    break;
                default:
                    panelResolution.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Shows the reprojection choice only for types in the CanBeReprojected list, and never for
        /// the ArcMAP client.
        /// </summary>
        private void SetupCoordinateSystemPanel()
        {
            // ArcMAP never shows the coordinate system panel, matching the disabled reprojection
            // target in LoadDataset.
            if (Options.Client.Type == Options.Client.ClientType.ArcMAP)
            {
                panelCS.Visible = false;
                return;
            }

            // This type list must stay the same as in CanBeReprojected.
            switch (currentDataset.Type)
            {
                case Dataset.Dataset.DatasetType.ArcGIS:
                case Dataset.Dataset.DatasetType.Grid:
                case Dataset.Dataset.DatasetType.ImageServer:
                case Dataset.Dataset.DatasetType.Picture:
                case Dataset.Dataset.DatasetType.Voxel:
                case Dataset.Dataset.DatasetType.Point:
                case Dataset.Dataset.DatasetType.SPF:
                case Dataset.Dataset.DatasetType.WMS:
                    panelCS.Visible = true;
                    if (checkBoxCS.Checked)
                    {
                        // Setting these runs coordinateSystem_CheckedChanged, so the shown value
                        // is written back into the options.
                        radioButtonCoordinateSystemReprojected.Checked = globalOptions.Reproject;
                        radioButtonCoordinateSystemOriginal.Checked = !globalOptions.Reproject;
                    }
                    else
                    {
                        radioButtonCoordinateSystemReprojected.Checked = currentOptions.Reproject;
                        radioButtonCoordinateSystemOriginal.Checked = !currentOptions.Reproject;
                    }
                    break;
                default:
                    // Types without the panel keep their stored Reproject value, which is not
                    // shown or changed here.
                    panelCS.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Area-of-interest windowing is offered for the listed types. Other types hide the panel
        /// and keep their stored Window value unchanged.
        /// </summary>
        private void SetupWindowPanel()
        {
            switch (currentDataset.Type)
            {
                case Dataset.Dataset.DatasetType.ArcGIS:
                case Dataset.Dataset.DatasetType.Database:
                case Dataset.Dataset.DatasetType.Drillhole:
                case Dataset.Dataset.DatasetType.Grid:
                case Dataset.Dataset.DatasetType.GridSection:
                case Dataset.Dataset.DatasetType.ImageServer:
                case Dataset.Dataset.DatasetType.Map:
                case Dataset.Dataset.DatasetType.Picture:
                case Dataset.Dataset.DatasetType.PictureSection:
                case Dataset.Dataset.DatasetType.Point:
                case Dataset.Dataset.DatasetType.SPF:
                case Dataset.Dataset.DatasetType.Voxel:
                case Dataset.Dataset.DatasetType.WMS:
                    panelWindowing.Visible = true;
                    if (checkBoxWindowing.Checked)
                    {
                        // Setting these runs windowing_CheckedChanged, which writes the shown
                        // choice back into the options.
                        radioButtonWindowAOI.Checked = globalOptions.Window;
                        radioButtonWindowNot.Checked = !globalOptions.Window;
                    }
                    else
                    {
                        radioButtonWindowAOI.Checked = currentOptions.Window;
                        radioButtonWindowNot.Checked = !currentOptions.Window;
                    }
                    break;
                default:
                    panelWindowing.Visible = false;
                    break;
            }
        }

        private void SetupTypePanel()
        {
            // Read before DataSource is assigned. Binding a new list selects its first item and
            // runs comboBoxDatasetTypes_SelectedIndexChanged, which would overwrite
            // currentOptions.TypeIndex.
            int typeIndex = currentOptions.TypeIndex;
            switch (currentDataset.Type)
            {
                case Dataset.Dataset.DatasetType.Grid:
                case Dataset.Dataset.DatasetType.GridSection:
                    panelType.Visible = true;
                    comboBoxDatasetTypes.DataSource = Options.Grid.TypeOptionStrings;
                    // The stored index must lie within the bound list. An index past its end makes
                    // the SelectedIndex setter throw ArgumentOutOfRangeException.
                    comboBoxDatasetTypes.SelectedIndex = typeIndex;
                    break;
                case Dataset.Dataset.DatasetType.Picture:
                case Dataset.Dataset.DatasetType.PictureSection:
                    panelType.Visible = true;
                    comboBoxDatasetTypes.DataSource = Options.Picture.TypeOptionStrings;
                    comboBoxDatasetTypes.SelectedIndex = typeIndex;
                    break;
                case Dataset.Dataset.DatasetType.SPF:
                    panelType.Visible = true;
                    // SPF format lists depend on the client: MapInfo, ArcMAP, or the OM list for
                    // any other client.
                    if (Options.Client.Type == Options.Client.ClientType.MapInfo)
                    {
                        comboBoxDatasetTypes.DataSource = Options.GIS.MITypeOptionStrings;
                    }
                    else if (Options.Client.Type == Options.Client.ClientType.ArcMAP)
                    {
                        comboBoxDatasetTypes.DataSource = Options.GIS.ArcTypeOptionStrings;
                    }
                    else
                    {
                        comboBoxDatasetTypes.DataSource = Options.GIS.OMTypeOptionStrings;
                    }
                    comboBoxDatasetTypes.SelectedIndex = typeIndex;
                    break;
                default:
                    // Other types keep their stored TypeIndex, which is neither shown nor changed.
                    panelType.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Shows the original-file checkbox only for Grid and Picture datasets that report an
        /// original. In the other cases the box is cleared, which can write AsDocument = false
        /// through checkBoxOriginal_CheckedChanged.
        /// </summary>
        private void SetupOriginalPanel()
        {
            switch (currentDataset.Type)
            {
                case Dataset.Dataset.DatasetType.Grid:
                case Dataset.Dataset.DatasetType.Picture:
                    // Grid and Picture datasets must be DapDataset here. Otherwise the cast yields
                    // null and this line throws.
                    if ((currentDataset as DapDataset).HasOriginal)
                    {
                        originalPanel.Visible = true;
                        // Restores this dataset's own choice. AsDocument has no apply-to-all box
                        // and is never shared.
                        checkBoxOriginal.Checked = currentOptions.AsDocument;
                    }
                    else
                    {
                        checkBoxOriginal.Checked = false;
                        originalPanel.Visible = false;
                    }
                    break;
                default:
                    checkBoxOriginal.Checked = false;
                    originalPanel.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Wired to both radio buttons and the checkbox, so one radio switch runs it twice. Both
        /// runs write the same value, because each reads radioButtonDownloadOnly. Checking the box
        /// pushes the current choice to every selected dataset. The else branch needs
        /// currentOptions, which is set whenever the panel is visible.
        /// </summary>
        private void displayAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDisplayAll.Checked)
            {
                // globalOptions keeps the choice, so datasets added later by AddDataset take it
                // too.
                globalOptions.DownloadOnly = radioButtonDownloadOnly.Checked;
                // Covers every selected dataset, offline ones included.
                foreach (var items in selectedDatasets.Values)
                {
                    items.Item3.DownloadOnly = radioButtonDownloadOnly.Checked;
                }
            }
            else
            {
                // Without apply-to-all, only the dataset shown is changed.
                currentOptions.DownloadOnly = radioButtonDownloadOnly.Checked;
            }
        }

        /// <summary>
        /// Same pattern as displayAll_CheckedChanged, for the area-of-interest choice. It runs once
        /// per radio button and once for the checkbox.
        /// </summary>
        private void windowing_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWindowing.Checked)
            {
                // Kept in globalOptions so AddDataset can copy it into datasets added later.
                globalOptions.Window = radioButtonWindowAOI.Checked;
                foreach (var item in selectedDatasets.Values)
                {
                    item.Item3.Window = radioButtonWindowAOI.Checked;
                }
            }
            else
            {
                // Without apply-to-all, only the dataset shown is changed.
                currentOptions.Window = radioButtonWindowAOI.Checked;
            }
        }

        /// <summary>
        /// Same pattern as displayAll_CheckedChanged for the reprojection choice, but the shared
        /// value is filtered by type.
        /// </summary>
        private void coordinateSystem_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCS.Checked)
            {
                // globalOptions keeps the choice even when the shown dataset cannot be
                // reprojected, so later reprojectable datasets still take it.
                globalOptions.Reproject = radioButtonCoordinateSystemReprojected.Checked;
                foreach (var item in selectedDatasets.Values)
                {
                    // Same rule as AddDataset: only reprojectable datasets take the shared choice.
                    if (CanBeReprojected(item.Item1))
                    {
                        item.Item3.Reproject = radioButtonCoordinateSystemReprojected.Checked;
                    }
                }
            }
            else
            {
                // Without apply-to-all, only the dataset shown is changed.
                currentOptions.Reproject = radioButtonCoordinateSystemReprojected.Checked;
            }
        }

        /// <summary>
        /// Keep in step with the type list in SetupCoordinateSystemPanel.
        /// </summary>
        private bool CanBeReprojected(Dataset.Dataset dataset)
        {
            // Decides by type alone. GridSection and PictureSection are not in the list, so they
            // never take the shared reprojection choice.
            switch (dataset.Type)
            {
                case Dataset.Dataset.DatasetType.ArcGIS:
                case Dataset.Dataset.DatasetType.Grid:
                case Dataset.Dataset.DatasetType.ImageServer:
                case Dataset.Dataset.DatasetType.Picture:
                case Dataset.Dataset.DatasetType.Voxel:
                case Dataset.Dataset.DatasetType.Point:
                case Dataset.Dataset.DatasetType.SPF:
                case Dataset.Dataset.DatasetType.WMS:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Shares the two-calls-per-switch pattern of displayAll_CheckedChanged. Relies on
        /// currentOptions being set, which holds while the resolution panel is visible.
        /// </summary>
        private void resolution_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxResolution.Checked)
            {
                // Kept in globalOptions so AddDataset can copy it into datasets added later.
                globalOptions.OriginalResolution = radioButtonResolutionOriginal.Checked;
                foreach (var item in selectedDatasets.Values)
                {
                    item.Item3.OriginalResolution = radioButtonResolutionOriginal.Checked;
                }
            }
            else
            {
                currentOptions.OriginalResolution = radioButtonResolutionOriginal.Checked;
            }

            // Only the recommended mode lets the user type a resolution. The text goes back to the
            // recommended value, and that assignment re-runs validation through TextChanged.
            editRealResolution.Enabled = radioButtonResulotionRecommended.Checked;
            editRealResolution.Text = currentOptions.DatasetDownloadResolution.RecommendedResolution.ToString(CultureInfo.CurrentCulture);

            // Original resolution shows the size of the original file. Otherwise the estimated
            // size at the chosen resolution is shown.
            if (radioButtonResolutionOriginal.Checked)
            {
                // For example, switching to Original shows EstimatedOriginalFileSizeLabel in place
                // of the estimate that the validation triggered by the text reset just set.
                labelEstimatedFileSizeValue.Text = currentOptions.DatasetDownloadResolution.EstimatedOriginalFileSizeLabel;
            }
            else
            {
                labelEstimatedFileSizeValue.Text = currentOptions.DatasetDownloadResolution.EstimatedFileSizeLabel;
            }

            // Clears any error left by the validation that the text reset above triggered.
            errorProvider.Clear();
        }

        /// <summary>
        /// Wired to TextChanged, so it runs on each keystroke as well as on each text change made
        /// in code.
        /// </summary>
        private void editRealResolution_InputCompleted(object sender, EventArgs e)
        {
            // TextChanged also fires while no dataset is loaded, e.g. during designer setup.
            if (currentDataset == null || currentOptions == null)
            {
                return;
            }

            // Runs after every edit, so a half-typed value shows an error until it becomes a valid
            // number.
            CheckResolutionControl();
        }

        /// <summary>
        /// Parses in the current culture, as the text was written. A parse failure and a value the
        /// resolution object rejects each set an error without changing the stored resolution. Only
        /// an accepted value refreshes the size label.
        /// </summary>
        private void CheckResolutionControl()
        {
            // Receives the reason from TrySetRecommendedResolution when the value is rejected.
            string error = string.Empty;
            var text = editRealResolution.Text;
            double res = 0;

            // Parses in the current culture. For example, "abc" or an empty box fails here and
            // shows the invalid-input error.
            if (!double.TryParse(text, out res))
            {
                errorProvider.SetError(editRealResolution, _("Input is invalid."));
            }
            else if (!currentOptions.DatasetDownloadResolution.TrySetRecommendedResolution(res, out error))
            {
                // The message from TrySetRecommendedResolution is shown unchanged.
                errorProvider.SetError(editRealResolution, error);
            }
            else
            {
                // ErrorProvider.Clear removes errors from every control it tracks, not only this
                // box.
                errorProvider.Clear();
                // The estimate is read after TrySetRecommendedResolution has taken the new value,
                // so it reflects the typed resolution.
                labelEstimatedFileSizeValue.Text = currentOptions.DatasetDownloadResolution.EstimatedFileSizeLabel;
            }
        }

        /// <summary>
        /// Changes only the dataset shown. No apply-to-all box exists for the original-file choice.
        /// </summary>
        private void checkBoxOriginal_CheckedChanged(object sender, EventArgs e)
        {
            currentOptions.AsDocument = checkBoxOriginal.Checked;
            // Fetching the original file makes format, windowing, reprojection and resolution
            // meaningless, so those panels are disabled while it is checked.
            panelType.Enabled = panelWindowing.Enabled = panelCS.Enabled = panelResolution.Enabled = !checkBoxOriginal.Checked;
        }

        /// <summary>
        /// The folder applies to every selected dataset, not just the one shown.
        /// </summary>
        private void folderEditControlDestinationFolder_TextChanged(object sender, EventArgs e)
        {
            // Covers every selected dataset, so a folder change also reaches datasets that are not
            // shown. Datasets added later take the folder in AddDataset.
            foreach (var item in selectedDatasets)
            {
                item.Value.Item3.Directory = folderEditControlDestinationFolder.Value;
            }
        }

        /// <summary>
        /// The name is saved only when focus leaves the box, so typing alone does not change the
        /// options.
        /// </summary>
        private void textBoxDatasetName_Leave(object sender, EventArgs e)
        {
            // An emptied name falls back to the dataset title, so options never keep an empty name
            // while a dataset is loaded.
            if (string.IsNullOrEmpty(textBoxDatasetName.Text) && currentDataset != null)
            {
                textBoxDatasetName.Text = currentDataset.Title;
            }
            if (currentOptions != null)
            {
                // The text replaces the stored name entirely, while LoadDataset showed only its
                // file-name part.
                currentOptions.Name = textBoxDatasetName.Text;
            }
        }

        private void comboBoxDatasetTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires only after SetupTypePanel sets a data source, which happens with
            // currentOptions already set.
            currentOptions.TypeIndex = comboBoxDatasetTypes.SelectedIndex;
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            // Null when no handler is subscribed, and then the click does nothing.
            if (DownloadRequested != null)
            {
                DownloadRequested(sender, e);
            }
        }

        /// <summary>
        /// Lines up the edit controls after the longest translated label. Example: labels ending at
        /// 90, 120 and 100 give offset 125. In a 400-wide panel, the editors are 275 wide, but
        /// never less than 40. The radio column starts 14 past the widest option label or checkbox.
        /// Indented labels sit 16 further in.
        /// </summary>
        private void adjustControlSizeAfterTranslation()
        {
            int offset = 0;
            int minWidth = 40;

            // Left offset
            offset = Math.Max(offset, (labelDestinationFolder.Left + labelDestinationFolder.Width));
            offset = Math.Max(offset, (labelDatasetName.Left + labelDatasetName.Width));
            offset = Math.Max(offset, (labelDatasetType.Left + labelDatasetType.Width));
            // Five pixels of gap between the longest label and the editors.
            offset += 5;

            // Align Destination Folder
            folderEditControlDestinationFolder.Left = offset;
            // Fills the remaining width of its own panel, but not less than minWidth.
            folderEditControlDestinationFolder.Width = Math.Max(minWidth, (panelFolderName.Width - folderEditControlDestinationFolder.Left));

            // Align Dataset name
            textBoxDatasetName.Left = offset;
            textBoxDatasetName.Width = Math.Max(minWidth, (panelName.Width - textBoxDatasetName.Left));

            // Align Dataset Type
            comboBoxDatasetTypes.Left = offset;
            comboBoxDatasetTypes.Width = Math.Max(minWidth, (panelType.Width - comboBoxDatasetTypes.Left));

            // A second column is measured for the option rows, from their labels and apply-to-all
            // checkboxes.
            offset = 0;
            offset = Math.Max(offset, (labelDisplay.Left + labelDisplay.Width));
            offset = Math.Max(offset, checkBoxDisplayAll.Left + checkBoxDisplayAll.Width);
            offset = Math.Max(offset, (labelWindowing.Left + labelWindowing.Width));
            offset = Math.Max(offset, checkBoxWindowing.Left + checkBoxWindowing.Width);
            offset = Math.Max(offset, (labelCS.Left + labelCS.Width));
            offset = Math.Max(offset, checkBoxCS.Left + checkBoxCS.Width);
            offset = Math.Max(offset, (labelResolution.Left + labelResolution.Width));
            offset = Math.Max(offset, checkBoxResolution.Left + checkBoxResolution.Width);
            offset = Math.Max(offset, originalLabel.Left + originalLabel.Width);
            // Fourteen pixels of gap between that widest item and the radio column.
            offset += 14;

            // Align radio buttons
            radioButtonDownloadOpen.Left = offset;
            radioButtonDownloadOnly.Left = offset;
            radioButtonWindowAOI.Left = offset;
            radioButtonWindowNot.Left = offset;
            radioButtonCoordinateSystemOriginal.Left = offset;
            radioButtonCoordinateSystemReprojected.Left = offset;
            coordSysLabel.Left = offset + 16;
            radioButtonResolutionOriginal.Left = offset;
            radioButtonResulotionRecommended.Left = offset;
            labelEstimatedFileSize.Left = offset + 16;
            checkBoxOriginal.Left = offset;

            // The resolution value column follows the wider of the two resolution radio buttons,
            // plus 14.
            offset = Math.Max(0, radioButtonResolutionOriginal.Left + radioButtonResolutionOriginal.Width);
            offset = Math.Max(offset, (radioButtonResulotionRecommended.Left + radioButtonResulotionRecommended.Width));
            offset += 14;

            labelRecommendedResolutionValue.Left = offset;
            editRealResolution.Left = offset;
            // The range label sits 16 pixels right of the text box's right edge.
            labelResolutionRangeValue.Left = editRealResolution.Left + editRealResolution.Width + 16;
            // The size value follows its caption with a one-pixel gap.
            labelEstimatedFileSizeValue.Left = labelEstimatedFileSize.Left + labelEstimatedFileSize.Width + 1;
        }

        /// <summary>
        /// Runs at Load, after TranslateControls in the constructor, so the measured widths are
        /// those of the translated texts.
        /// </summary>
        private void DownloadProperties_Load(object sender, EventArgs e)
        {
            // The measured widths come from the translated texts, because TranslateControls
            // already ran in the constructor.
            adjustControlSizeAfterTranslation();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Releases components, which holds the ErrorProvider. The base call disposes the child
        /// controls.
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
        /// Creates and lays out the controls from resources and sets the starting radio choices:
        /// Open after download, window to the area of interest, original coordinate system and
        /// recommended resolution. Each control's initial Checked value is set before its handler
        /// is attached.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadProperties));
            labelDownloadProperties = new Label();
            panel1 = new Panel();
            originalPanel = new Panel();
            checkBoxOriginal = new CheckBox();
            originalLabel = new Label();
            panelResolution = new Panel();
            labelResolutionRangeValue = new Label();
            labelEstimatedFileSizeValue = new Label();
            editRealResolution = new TextBox();
            labelRecommendedResolutionValue = new Label();
            labelEstimatedFileSize = new Label();
            radioButtonResulotionRecommended = new RadioButton();
            radioButtonResolutionOriginal = new RadioButton();
            checkBoxResolution = new CheckBox();
            labelResolution = new Label();
            panelCS = new Panel();
            coordSysLabel = new Label();
            radioButtonCoordinateSystemReprojected = new RadioButton();
            radioButtonCoordinateSystemOriginal = new RadioButton();
            checkBoxCS = new CheckBox();
            labelCS = new Label();
            panelWindowing = new Panel();
            radioButtonWindowNot = new RadioButton();
            radioButtonWindowAOI = new RadioButton();
            checkBoxWindowing = new CheckBox();
            labelWindowing = new Label();
            panelDisplay = new Panel();
            radioButtonDownloadOnly = new RadioButton();
            radioButtonDownloadOpen = new RadioButton();
            checkBoxDisplayAll = new CheckBox();
            labelDisplay = new Label();
            panelType = new Panel();
            labelDatasetType = new Label();
            comboBoxDatasetTypes = new ComboBox();
            panelName = new Panel();
            textBoxDatasetName = new TextBox();
            labelDatasetName = new Label();
            panelFolderName = new Panel();
            labelDestinationFolder = new Label();
            folderEditControlDestinationFolder = new Ixritra.GX.Controls.FolderEditControl();
            labelTipToSelectDataset = new Label();
            errorProvider = new ErrorProvider(components);
            buttonDownload = new Button();
            panel1.SuspendLayout();
            originalPanel.SuspendLayout();
            panelResolution.SuspendLayout();
            panelCS.SuspendLayout();
            panelWindowing.SuspendLayout();
            panelDisplay.SuspendLayout();
            panelType.SuspendLayout();
            panelName.SuspendLayout();
            panelFolderName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // labelDownloadProperties
            // 
            resources.ApplyResources(labelDownloadProperties, "labelDownloadProperties");
            labelDownloadProperties.ForeColor = System.Drawing.Color.FromArgb(0, 103, 172);
            labelDownloadProperties.Name = "labelDownloadProperties";
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(originalPanel);
            panel1.Controls.Add(panelResolution);
            panel1.Controls.Add(panelCS);
            panel1.Controls.Add(panelWindowing);
            panel1.Controls.Add(panelDisplay);
            panel1.Controls.Add(panelType);
            panel1.Controls.Add(panelName);
            panel1.Controls.Add(panelFolderName);
            panel1.Controls.Add(labelTipToSelectDataset);
            panel1.MinimumSize = new System.Drawing.Size(480, 384);
            panel1.Name = "panel1";
            // 
            // originalPanel
            // 
            originalPanel.Controls.Add(checkBoxOriginal);
            originalPanel.Controls.Add(originalLabel);
            resources.ApplyResources(originalPanel, "originalPanel");
            originalPanel.Name = "originalPanel";
            // 
            // checkBoxOriginal
            // 
            resources.ApplyResources(checkBoxOriginal, "checkBoxOriginal");
            checkBoxOriginal.Name = "checkBoxOriginal";
            checkBoxOriginal.UseVisualStyleBackColor = true;
            checkBoxOriginal.CheckedChanged += new EventHandler(checkBoxOriginal_CheckedChanged);
            // 
            // originalLabel
            // 
            resources.ApplyResources(originalLabel, "originalLabel");
            originalLabel.Name = "originalLabel";
            // 
            // panelResolution
            // 
            resources.ApplyResources(panelResolution, "panelResolution");
            panelResolution.Controls.Add(labelResolutionRangeValue);
            panelResolution.Controls.Add(labelEstimatedFileSizeValue);
            panelResolution.Controls.Add(editRealResolution);
            panelResolution.Controls.Add(labelRecommendedResolutionValue);
            panelResolution.Controls.Add(labelEstimatedFileSize);
            panelResolution.Controls.Add(radioButtonResulotionRecommended);
            panelResolution.Controls.Add(radioButtonResolutionOriginal);
            panelResolution.Controls.Add(checkBoxResolution);
            panelResolution.Controls.Add(labelResolution);
            panelResolution.Name = "panelResolution";
            // 
            // labelResolutionRangeValue
            // 
            resources.ApplyResources(labelResolutionRangeValue, "labelResolutionRangeValue");
            labelResolutionRangeValue.Name = "labelResolutionRangeValue";
            // 
            // labelEstimatedFileSizeValue
            // 
            resources.ApplyResources(labelEstimatedFileSizeValue, "labelEstimatedFileSizeValue");
            labelEstimatedFileSizeValue.ForeColor = System.Drawing.SystemColors.GrayText;
            labelEstimatedFileSizeValue.Name = "labelEstimatedFileSizeValue";
            // 
            // editRealResolution
            // 
            resources.ApplyResources(editRealResolution, "editRealResolution");
            editRealResolution.Name = "editRealResolution";
            editRealResolution.TextChanged += new EventHandler(editRealResolution_InputCompleted);
            // 
            // labelRecommendedResolutionValue
            // 
            resources.ApplyResources(labelRecommendedResolutionValue, "labelRecommendedResolutionValue");
            labelRecommendedResolutionValue.Name = "labelRecommendedResolutionValue";
            // 
            // labelEstimatedFileSize
            // 
            resources.ApplyResources(labelEstimatedFileSize, "labelEstimatedFileSize");
            labelEstimatedFileSize.ForeColor = System.Drawing.SystemColors.GrayText;
            labelEstimatedFileSize.Name = "labelEstimatedFileSize";
            // 
            // radioButtonResulotionRecommended
            // 
            resources.ApplyResources(radioButtonResulotionRecommended, "radioButtonResulotionRecommended");
            radioButtonResulotionRecommended.Checked = true;
            radioButtonResulotionRecommended.Name = "radioButtonResulotionRecommended";
            radioButtonResulotionRecommended.TabStop = true;
            radioButtonResulotionRecommended.UseVisualStyleBackColor = true;
            radioButtonResulotionRecommended.CheckedChanged += new EventHandler(resolution_CheckedChanged);
            // 
            // radioButtonResolutionOriginal
            // 
            resources.ApplyResources(radioButtonResolutionOriginal, "radioButtonResolutionOriginal");
            radioButtonResolutionOriginal.Name = "radioButtonResolutionOriginal";
            radioButtonResolutionOriginal.UseVisualStyleBackColor = true;
            radioButtonResolutionOriginal.CheckedChanged += new EventHandler(resolution_CheckedChanged);
            // 
            // checkBoxResolution
            // 
            resources.ApplyResources(checkBoxResolution, "checkBoxResolution");
            checkBoxResolution.Name = "checkBoxResolution";
            checkBoxResolution.UseVisualStyleBackColor = true;
            checkBoxResolution.CheckedChanged += new EventHandler(resolution_CheckedChanged);
            // 
            // labelResolution
            // 
            resources.ApplyResources(labelResolution, "labelResolution");
            labelResolution.Name = "labelResolution";
            // 
            // panelCS
            // 
            panelCS.Controls.Add(coordSysLabel);
            panelCS.Controls.Add(radioButtonCoordinateSystemReprojected);
            panelCS.Controls.Add(radioButtonCoordinateSystemOriginal);
            panelCS.Controls.Add(checkBoxCS);
            panelCS.Controls.Add(labelCS);
            resources.ApplyResources(panelCS, "panelCS");
            panelCS.Name = "panelCS";
            // 
            // coordSysLabel
            // 
            resources.ApplyResources(coordSysLabel, "coordSysLabel");
            coordSysLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            coordSysLabel.Name = "coordSysLabel";
            // 
            // radioButtonCoordinateSystemReprojected
            // 
            resources.ApplyResources(radioButtonCoordinateSystemReprojected, "radioButtonCoordinateSystemReprojected");
            radioButtonCoordinateSystemReprojected.Name = "radioButtonCoordinateSystemReprojected";
            radioButtonCoordinateSystemReprojected.UseVisualStyleBackColor = true;
            radioButtonCoordinateSystemReprojected.CheckedChanged += new EventHandler(coordinateSystem_CheckedChanged);
            // 
            // radioButtonCoordinateSystemOriginal
            // 
            resources.ApplyResources(radioButtonCoordinateSystemOriginal, "radioButtonCoordinateSystemOriginal");
            radioButtonCoordinateSystemOriginal.Checked = true;
            radioButtonCoordinateSystemOriginal.Name = "radioButtonCoordinateSystemOriginal";
            radioButtonCoordinateSystemOriginal.TabStop = true;
            radioButtonCoordinateSystemOriginal.UseVisualStyleBackColor = true;
            radioButtonCoordinateSystemOriginal.CheckedChanged += new EventHandler(coordinateSystem_CheckedChanged);
            // 
            // checkBoxCS
            // 
            resources.ApplyResources(checkBoxCS, "checkBoxCS");
            checkBoxCS.Name = "checkBoxCS";
            checkBoxCS.UseVisualStyleBackColor = true;
            checkBoxCS.CheckedChanged += new EventHandler(coordinateSystem_CheckedChanged);
            // 
            // labelCS
            // 
            resources.ApplyResources(labelCS, "labelCS");
            labelCS.Name = "labelCS";
            // 
            // panelWindowing
            // 
            panelWindowing.Controls.Add(radioButtonWindowNot);
            panelWindowing.Controls.Add(radioButtonWindowAOI);
            panelWindowing.Controls.Add(checkBoxWindowing);
            panelWindowing.Controls.Add(labelWindowing);
            resources.ApplyResources(panelWindowing, "panelWindowing");
            panelWindowing.Name = "panelWindowing";
            // 
            // radioButtonWindowNot
            // 
            resources.ApplyResources(radioButtonWindowNot, "radioButtonWindowNot");
            radioButtonWindowNot.Name = "radioButtonWindowNot";
            radioButtonWindowNot.UseVisualStyleBackColor = true;
            radioButtonWindowNot.CheckedChanged += new EventHandler(windowing_CheckedChanged);
            // 
            // radioButtonWindowAOI
            // 
            resources.ApplyResources(radioButtonWindowAOI, "radioButtonWindowAOI");
            radioButtonWindowAOI.Checked = true;
            radioButtonWindowAOI.Name = "radioButtonWindowAOI";
            radioButtonWindowAOI.TabStop = true;
            radioButtonWindowAOI.UseVisualStyleBackColor = true;
            radioButtonWindowAOI.CheckedChanged += new EventHandler(windowing_CheckedChanged);
            // 
            // checkBoxWindowing
            // 
            resources.ApplyResources(checkBoxWindowing, "checkBoxWindowing");
            checkBoxWindowing.Name = "checkBoxWindowing";
            checkBoxWindowing.UseVisualStyleBackColor = true;
            checkBoxWindowing.CheckedChanged += new EventHandler(windowing_CheckedChanged);
            // 
            // labelWindowing
            // 
            resources.ApplyResources(labelWindowing, "labelWindowing");
            labelWindowing.Name = "labelWindowing";
            // 
            // panelDisplay
            // 
            panelDisplay.Controls.Add(radioButtonDownloadOnly);
            panelDisplay.Controls.Add(radioButtonDownloadOpen);
            panelDisplay.Controls.Add(checkBoxDisplayAll);
            panelDisplay.Controls.Add(labelDisplay);
            resources.ApplyResources(panelDisplay, "panelDisplay");
            panelDisplay.Name = "panelDisplay";
            // 
            // radioButtonDownloadOnly
            // 
            resources.ApplyResources(radioButtonDownloadOnly, "radioButtonDownloadOnly");
            radioButtonDownloadOnly.Name = "radioButtonDownloadOnly";
            radioButtonDownloadOnly.UseVisualStyleBackColor = true;
            radioButtonDownloadOnly.CheckedChanged += new EventHandler(displayAll_CheckedChanged);
            // 
            // radioButtonDownloadOpen
            // 
            resources.ApplyResources(radioButtonDownloadOpen, "radioButtonDownloadOpen");
            radioButtonDownloadOpen.Checked = true;
            radioButtonDownloadOpen.Name = "radioButtonDownloadOpen";
            radioButtonDownloadOpen.TabStop = true;
            radioButtonDownloadOpen.UseVisualStyleBackColor = true;
            radioButtonDownloadOpen.CheckedChanged += new EventHandler(displayAll_CheckedChanged);
            // 
            // checkBoxDisplayAll
            // 
            resources.ApplyResources(checkBoxDisplayAll, "checkBoxDisplayAll");
            checkBoxDisplayAll.Name = "checkBoxDisplayAll";
            checkBoxDisplayAll.UseVisualStyleBackColor = true;
            checkBoxDisplayAll.CheckedChanged += new EventHandler(displayAll_CheckedChanged);
            // 
            // labelDisplay
            // 
            resources.ApplyResources(labelDisplay, "labelDisplay");
            labelDisplay.Name = "labelDisplay";
            // 
            // panelType
            // 
            panelType.Controls.Add(labelDatasetType);
            panelType.Controls.Add(comboBoxDatasetTypes);
            resources.ApplyResources(panelType, "panelType");
            panelType.Name = "panelType";
            // 
            // labelDatasetType
            // 
            resources.ApplyResources(labelDatasetType, "labelDatasetType");
            labelDatasetType.Name = "labelDatasetType";
            // 
            // comboBoxDatasetTypes
            // 
            resources.ApplyResources(comboBoxDatasetTypes, "comboBoxDatasetTypes");
            comboBoxDatasetTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDatasetTypes.FormattingEnabled = true;
            comboBoxDatasetTypes.Name = "comboBoxDatasetTypes";
            comboBoxDatasetTypes.SelectedIndexChanged += new EventHandler(comboBoxDatasetTypes_SelectedIndexChanged);
            // 
            // panelName
            // 
            panelName.Controls.Add(textBoxDatasetName);
            panelName.Controls.Add(labelDatasetName);
            resources.ApplyResources(panelName, "panelName");
            panelName.Name = "panelName";
            // 
            // textBoxDatasetName
            // 
            resources.ApplyResources(textBoxDatasetName, "textBoxDatasetName");
            textBoxDatasetName.Name = "textBoxDatasetName";
            textBoxDatasetName.Leave += new EventHandler(textBoxDatasetName_Leave);
            // 
            // labelDatasetName
            // 
            resources.ApplyResources(labelDatasetName, "labelDatasetName");
            labelDatasetName.Name = "labelDatasetName";
            // 
            // panelFolderName
            // 
            panelFolderName.Controls.Add(labelDestinationFolder);
            panelFolderName.Controls.Add(folderEditControlDestinationFolder);
            resources.ApplyResources(panelFolderName, "panelFolderName");
            panelFolderName.Name = "panelFolderName";
            // 
            // labelDestinationFolder
            // 
            resources.ApplyResources(labelDestinationFolder, "labelDestinationFolder");
            labelDestinationFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            labelDestinationFolder.Name = "labelDestinationFolder";
            // 
            // folderEditControlDestinationFolder
            // 
            resources.ApplyResources(folderEditControlDestinationFolder, "folderEditControlDestinationFolder");
            folderEditControlDestinationFolder.ErrorProviderBuddy = null;
            folderEditControlDestinationFolder.Name = "folderEditControlDestinationFolder";
            folderEditControlDestinationFolder.Value = "";
            folderEditControlDestinationFolder.TextChanged += new EventHandler(folderEditControlDestinationFolder_TextChanged);
            // 
            // labelTipToSelectDataset
            // 
            resources.ApplyResources(labelTipToSelectDataset, "labelTipToSelectDataset");
            labelTipToSelectDataset.Name = "labelTipToSelectDataset";
            // 
            // errorProvider
            // 
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider.ContainerControl = this;
            // 
            // buttonDownload
            // 
            resources.ApplyResources(buttonDownload, "buttonDownload");
            buttonDownload.Name = "buttonDownload";
            buttonDownload.UseVisualStyleBackColor = true;
            buttonDownload.Click += new EventHandler(buttonDownload_Click);
            // 
            // DownloadProperties
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buttonDownload);
            Controls.Add(panel1);
            Controls.Add(labelDownloadProperties);
            Name = "DownloadProperties";
            Load += new EventHandler(DownloadProperties_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            originalPanel.ResumeLayout(false);
            originalPanel.PerformLayout();
            panelResolution.ResumeLayout(false);
            panelResolution.PerformLayout();
            panelCS.ResumeLayout(false);
            panelCS.PerformLayout();
            panelWindowing.ResumeLayout(false);
            panelWindowing.PerformLayout();
            panelDisplay.ResumeLayout(false);
            panelDisplay.PerformLayout();
            panelType.ResumeLayout(false);
            panelType.PerformLayout();
            panelName.ResumeLayout(false);
            panelName.PerformLayout();
            panelFolderName.ResumeLayout(false);
            panelFolderName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
