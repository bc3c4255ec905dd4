/*
 * A modal dialog for choosing a colour zone file. Zone files are grouped into category directories
 * and can be filtered by file type, and each file shows in the grid as a colour-ramp bitmap with
 * its zone count. InitializeForm must run before the dialog is shown. It resolves the favourite
 * file, creates the shared list zoneFilesVV, then fills the category combo, the file-type combo
 * and the grid, in that order. Grid row i and entry i of zoneFilesVV name the same file, and the
 * selection helpers rely on that. The isConstructing flag silences the change and row-enter
 * handlers while code rebuilds controls, and ZoneFile ends up holding the full path taken from the
 * selected row.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using Ixritra.GX;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// 'Select Zone File' dialog.
    /// </summary>
    [Translation("core", "GX/Grid")]
    public class SelectZoneFile : BaseForm
    {
        /// <summary>
        /// Marker string, not a real path. GetColourFileDirectoryForCategory returns it for the
        /// Favourite category, and every comparison against it switches the dialog into single-file
        /// mode.
        /// </summary>
        private String favouriteDirectory = TranslateForm._n("** FAVOURITE **");
        /// <summary>
        /// Stays empty until InitializeForm resolves it through GetFavouriteZoneFile.
        /// </summary>
        private String favouriteZoneFile = String.Empty;
        /// <summary>
        /// Value of the last category item. Picking it opens a file browser instead of listing a
        /// directory.
        /// </summary>
        private String browseCategory = TranslateForm._n("Browse");
        /// <summary>
        /// Wildcard patterns. Their order sets both the order in which files are appended to the
        /// list and the order of the file-type combo items.
        /// </summary>
        private List<String> ValidFileTypes = new List<string> { TranslateForm._n("*.tbl"), TranslateForm._n("*.zon"), TranslateForm._n("*.itr"), TranslateForm._n("*.agg"), TranslateForm._n("*.lut") };
        /// <summary>
        /// Maps each pattern to its display label. It is filled in InitializeForm, so it must be
        /// populated before AddFileTypesInCategoryDirectory runs.
        /// </summary>
        private Dictionary<String, String> FileTypeDict = new Dictionary<String, String>();

        /// <summary>
        /// Files behind the current grid rows, in row order. Created in InitializeForm, read by
        /// validation and selection lookups, and disposed in Dispose.
        /// </summary>
        private CVV zoneFilesVV;
        /// <summary>
        /// Current category directory, or the favourite marker. Entries of zoneFilesVV are joined
        /// to it to build full paths.
        /// </summary>
        private String directory;
        /// <summary>
        /// True while code changes the combos or the grid. The SelectedValueChanged and RowEnter
        /// handlers return at once while it is set, so they neither re-enter a rebuild nor
        /// overwrite ZoneFile.
        /// </summary>
        private bool isConstructing;

        /// <summary>
        /// Gets the selected colour zone file.
        /// </summary>
        [System.ComponentModel.Category("GX_Parameters")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Gets the selected colour zone file.")]
        public String ZoneFile { get; set; }
        /// <summary>
        /// The initial category.
        /// </summary>
        [System.ComponentModel.Category("GX_Parameters")]
        [System.ComponentModel.Description("Get/Set the initial category.")]
        [System.ComponentModel.Browsable(false)]
        public String Category { get; set; }
        /// <summary>
        /// The initial file type.
        /// </summary>
        [System.ComponentModel.Category("GX_Parameters")]
        [System.ComponentModel.Description("Get/Set the type of file.")]
        [System.ComponentModel.Browsable(false)]
        public String FileType { get; set; }

        /// <summary>
        /// 'Select Zone File' form's constructor.
        /// </summary>
        public SelectZoneFile()
        {
            // Only builds the controls. No directory is read until InitializeForm.
            this.InitializeComponent();
        }

        /// <summary>
        /// 'Select Zone File' form's constructor that takes a Ixritra Geo pointer.
        /// </summary>
        /// <param name="pGeo"></param>
        public SelectZoneFile(IntPtr pGeo)
            : base(pGeo)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the disposing path, while zoneFilesVV is
            // released on both paths.
            if (disposing && this.components != null)
                this.components.Dispose();
            if (this.zoneFilesVV != null)
                this.zoneFilesVV.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This function sets controls to there values if they are empty.
        /// </summary>
        protected override void InitializeForm()
        {
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();

            base.InitializeForm();

            // Items added and values set below would otherwise raise the handlers before the lists
            // they read exist.
            this.isConstructing = true;

            // Must exist before InitializeColourFileCategoriesAndDataGrid, which fills it through
            // UpdateDataGrid.
            this.zoneFilesVV = CVV.Create(-1040, 0);
            this.favouriteZoneFile = this.GetFavouriteZoneFile();
            // A ZoneFile set by the caller, as DisplaySelectZoneFileDialog does, takes precedence.
            // Only an empty value falls back to the favourite.
            if (String.IsNullOrEmpty(this.ZoneFile))
                this.ZoneFile = this.favouriteZoneFile;

            // Keys must match ValidFileTypes entries exactly, because types missing here are never
            // offered. Dictionary.Add throws on a duplicate key, so InitializeForm can run only
            // once per instance.
            FileTypeDict.Add(TranslateForm._n("*.tbl"), _("Color Tables (*.tbl)"));
            FileTypeDict.Add(TranslateForm._n("*.zon"), _("Color Zones (*.zon)"));
            FileTypeDict.Add(TranslateForm._n("*.itr"), _("Transforms (*.itr)"));
            FileTypeDict.Add(TranslateForm._n("*.agg"), _("Aggregates (*.agg)"));
            FileTypeDict.Add(TranslateForm._n("*.lut"), _("ER Mapper LUT (*.lut)"));

            this.InitializeColourFileCategoriesAndDataGrid();
            // The flag is cleared before SelectCurrentZoneFileRow, so any RowEnter it raises is
            // handled and ZoneFile follows the highlighted row.
            this.isConstructing = false;

            this.SelectCurrentZoneFileRow();

            this.EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// This function populates the Category ComboBox and DataGridView.
        /// </summary>
        private void InitializeColourFileCategoriesAndDataGrid()
        {
            // Rebuilt on every call, including after a file-type change. GetZoneFiles applies the
            // current FileType, so which categories appear depends on that filter.
            this.category.Items.Clear();
            // Each call may mark its category current when the category directory equals the
            // directory of ZoneFile. The Favourite check and the explicit Category value below can
            // then override that choice.
            this.AddCategoryIfDirectoryExistsAndContainsZoneFiles(_("Geophysics"), TranslateForm._n("Geophysics"));
            this.AddCategoryIfDirectoryExistsAndContainsZoneFiles(_("Topography"), TranslateForm._n("Topography"));
            this.AddCategoryIfDirectoryExistsAndContainsZoneFiles(_("Monochromatic"), TranslateForm._n("Monochromatic"));
            this.AddCategoryIfDirectoryExistsAndContainsZoneFiles(_("Heat Map"), TranslateForm._n("Heat Map"));
            this.AddCategoryIfDirectoryExistsAndContainsZoneFiles(_("Miscellaneous"), TranslateForm._n("Miscellaneous"));
            this.AddCategoryIfDirectoryExistsAndContainsZoneFiles(_("Custom"), TranslateForm._n("Custom"));
            this.AddCategoryIfDirectoryExistsAndContainsZoneFiles(_("Current Directory"), TranslateForm._n("Current"));
            this.category.AddItem(_("Favourite"), TranslateForm._n("Favourite"));
            // Exact string comparison, so the same file reached through a differently spelled path
            // does not select Favourite.
            if (this.ZoneFile.Equals(this.favouriteZoneFile))
                this.category.SetCurrentValue(TranslateForm._n("Favourite"));
            this.category.AddItem(_("Browse..."), this.browseCategory);

            // A Category set by the caller, or stored by the previous pass, wins over the
            // directory-based match.
            if (!String.IsNullOrEmpty(this.Category))
                this.category.SetValue(this.Category);

            if (this.category.SelectedIndex == -1)
                this.FindCustomZoneFile();

            // Fallback order when nothing is selected: the Custom directory lookup, then
            // Geophysics, then the first item.
            if (this.category.SelectedIndex == -1)
                this.category.SetValue(TranslateForm._n("Geophysics"));
            if (this.category.SelectedIndex == -1)
                this.category.SelectedIndex = 0;
            // Stored back so a later rebuild, for example after a file-type change, keeps the same
            // category.
            this.Category = this.category.strGetValue();

            // Must precede UpdateDataGrid because it sets this.directory and this.FileType, which
            // the grid fill reads.
            this.AddFileTypesInCategoryDirectory();
            this.UpdateDataGrid();
        }

        /// <summary>
        /// This function populates the file type ComboBox.
        /// </summary>
        private void AddFileTypesInCategoryDirectory()
        {
            // In favourite mode the combo is disabled and FileType is left untouched, so the
            // earlier filter returns when another category is chosen.
            this.fileType.Items.Clear();
            this.directory = this.GetColourFileDirectoryForCategory(this.category.strGetValue());
            if (this.directory.Equals(this.favouriteDirectory))
            {
                this.fileType.Enabled = false;
                return;
            }
            this.fileType.Enabled = true;
            // The empty value means no filter. GetZoneFiles then appends every pattern.
            this.fileType.AddItem(_("All types"), "");
            // A type is offered only when searching the directory with its pattern leaves the
            // temporary list non-empty.
            using (CVV cvvArchives = CVV.Create(-1040, 0))
            {
                foreach (String fileType in this.ValidFileTypes)
                {
                    if (FileTypeDict.ContainsKey(fileType))
                    {
                        var filter = Path.Combine(this.directory, fileType);
                        CSYS.FindFilesVV(cvvArchives, filter);
                        if (cvvArchives.iLength() > 0)
                            this.fileType.AddItem(FileTypeDict[fileType], fileType);
                    }
                }
            }
            // Restores the previous type if it is still offered. For example, if *.lut was chosen
            // and the new directory has no .lut files, index 0 is taken and FileType becomes
            // empty, meaning all types.
            if (!String.IsNullOrEmpty(this.FileType))
                this.fileType.SetValue(this.FileType);
            if (this.fileType.SelectedIndex == -1)
                this.fileType.SelectedIndex = 0;
            this.FileType = this.fileType.strGetValue();
        }

        /// <summary>
        /// This function tries to select a custom zone file.
        /// </summary>
        private void FindCustomZoneFile()
        {
            // Only a bare file name is looked up. For example, "mine.tbl" becomes the tbl path in
            // the Custom directory if that file exists, and Custom is made current.
            String customCategory = TranslateForm._n("Custom");
            String customDirectory = this.GetColourFileDirectoryForCategory(customCategory);
            if (CSYS.iDirExist(customDirectory) == 0)
                return;

            // Path.GetDirectoryName returns an empty string for a bare name like "mine.tbl", so
            // any value with a directory part stops here.
            String zoneFileDirectory = Path.GetDirectoryName(this.ZoneFile);
            if (!String.IsNullOrEmpty(zoneFileDirectory))
                return;

            String filePath = Path.Combine(customDirectory, this.ZoneFile);
            if (File.Exists(filePath))
            {
                this.ZoneFile = filePath;
                this.category.SetCurrentValue(customCategory);
            }
        }

        /// <summary>
        /// This function tried to find the favourite zone file based on the current environment.
        /// Default file is 'colour.tbl'.
        /// </summary>
        /// <returns>return favourite zone file</returns>
        private String GetFavouriteZoneFile()
        {
            String defaultFile = String.Empty;
            // When the global lookup returns 1, the default name colour.tbl is used instead.
            if (CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref defaultFile) == 1)
                defaultFile = TranslateForm._n("colour.tbl");
            // Resolves the name in place, writing the found path back into the same variable. The
            // call's return value is not used.
            CSYS.iFindPathEx(defaultFile, 0, 5, ref defaultFile);
            return defaultFile;
        }

        /// <summary>
        /// This function highlights the row in the datagrid with the same filename as the current zone file.
        /// </summary>
        private void SelectCurrentZoneFileRow()
        {
            // Does nothing when ZoneFile is empty or the grid has no rows.
            if (String.IsNullOrEmpty(this.ZoneFile))
                return;
            if (this.dataGrid.Rows.Count == 0)
                return;

            // Matches on file name only. For example, a ZoneFile of "C:\x\colour.tbl" is compared
            // as "colour.tbl" against column 1, case-sensitively.
            String currentZoneFile = Path.GetFileName(this.ZoneFile);
            bool currentZoneFileExists = false;
            foreach (DataGridViewRow row in this.dataGrid.Rows)
            {
                DataGridViewRow dRow = row as DataGridViewRow;
                string fileName = dRow.Cells[1].Value as string;
                if (currentZoneFile.Equals(fileName))
                {
                    this.dataGrid.CurrentCell = dRow.Cells[1];
                    dRow.Selected = true;
                    currentZoneFileExists = true;
                    // Scrolls so the matched row is the first one visible.
                    this.dataGrid.FirstDisplayedScrollingRowIndex = dRow.Index;
                    break;
                }
            }
            // With no match, the first row becomes current and selected, so a row is always
            // highlighted.
            if (!currentZoneFileExists)
            {
                DataGridViewRow row = this.dataGrid.Rows[0];
                this.dataGrid.CurrentCell = row.Cells[1];
                row.Selected = true;
            }
        }

        /// <summary>
        /// Mono makes the grid's first row current when the dialog first shows (the grid's handle
        /// and binding are made then), which would take that row's zone file: the row selected
        /// above is kept and made current again.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            bool current = this.isConstructing;
            // Forced on while the form is shown, so a RowEnter raised during showing does not
            // replace ZoneFile. The finally block restores the earlier value even if showing
            // throws.
            this.isConstructing = true;
            try
            {
                base.SetVisibleCore(value);
            }
            finally
            {
                this.isConstructing = current;
            }
            // Reselects only on show, and only when the flag was not already set by a caller.
            if (value && !current)
                this.SelectCurrentZoneFileRow();
        }

        /// <summary>
        /// This function adds the menu item if the zone is populated.
        /// </summary>
        /// <param name="label">the menu item</param>
        /// <param name="value">folder value</param>
        private void AddCategoryIfDirectoryExistsAndContainsZoneFiles(String label, String value)
        {
            // Enumerates files with the current FileType filter, so an existing directory without
            // matching files gets no item.
            String dir = this.GetColourFileDirectoryForCategory(value);
            if (CSYS.iDirExist(dir) == 0)
                return;
            using (CVV vv = CVV.Create(-1040, 0))
            {
                this.GetZoneFiles(dir, vv);
                if (vv.iLength() == 0)
                    return;
                this.category.AddItem(label, value);
                if (!String.IsNullOrEmpty(this.ZoneFile))
                {
                    String zoneFileDirectory = Path.GetDirectoryName(this.ZoneFile);
                    // Category directories have their trailing separator stripped, so they compare
                    // equal to GetDirectoryName results. When several categories match, the later
                    // call sets the value last.
                    if (dir.Equals(zoneFileDirectory))
                        this.category.SetCurrentValue(value);
                }
            }
        }

        /// <summary>
        /// Adds a category error when the grid list is empty, but only if base validation passed.
        /// The message is appended to strINIError, and the error provider is set only when
        /// requested. In favourite mode the list always holds one entry.
        /// </summary>
        public override bool bValidateDialog(ref String strINIError, bool bUseErrorProvider)
        {
            bool bValidated = true;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                bValidated = false;
            }

            if (bValidated && this.zoneFilesVV.iLength() == 0)
            {
                bValidated = false;
                String errMsg = _("There are no zone files in the selected category. Select another.");
                if (bUseErrorProvider)
                {
                    ControlErrorProvider.SetError(this.category, errMsg);
                }
                strINIError = strINIError + this.category.FormatINIErrorString(errMsg);
            }

            return bValidated;
        }

        /// <summary>
        /// Method to run the dialog from GX native code.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK, so a non-interactive run goes straight to Execute without showing
            // anything.
            DialogResult result = DialogResult.OK;

            try
            {
                this.InitializeForm();

                // Only show the dialog if the app is Interactive (GUI)
                //
                if (CSYS.iInteractive() != 0)
                    result = this.ShowDialog();
            }
            catch (ApplicationException gx)
            {
                // An ApplicationException with an empty message counts as a cancel, while a
                // non-empty message aborts with that text.
                if (gx.Message.Length > 0)
                    CSYS.Abort(gx.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other exception aborts with a message built from the exception text.
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // okay then execute it
            //
            if (result == DialogResult.OK)
            {
                try
                {
                    // Runs only after an OK result, and validates the chosen state once more.
                    this.Execute();
                }
                catch (Exception gx)
                {
                    if (gx.Message.Length > 0)
                        CSYS.Abort(gx.Message);
                }
            }
        }

        private void Execute()
        {
            String strINIError = String.Empty;
            // Validates without the error provider and aborts with the collected INI error text.
            if (!this.bValidateDialog(ref strINIError, false))
            {
                CSYS.Abort(strINIError);
            }
        }

        /// <summary>
        /// This function returns a bitmap based on a zone file.
        /// </summary>
        /// <param name="fileName">The zone file</param>
        /// <param name="numZones">out the number of zones in the zone file.</param>
        /// <returns>return a bitmap</returns>
        private Bitmap GetBitmapFromZoneFile(String fileName, out int numZones)
        {
            Bitmap bmp = null;
            numZones = 0;
            using (CITR itr = CITR.CreateFile(fileName))
            {
                // numZones is assigned before any pixels are drawn. With zero zones the colors
                // array is empty, colors[0] throws, and UpdateDataGrid then drops that file.
                numZones = itr.iGetSize();
                Color[] colors = new Color[numZones];

                int color = 0, R = 0, G = 0, B = 0;
                for (int i = 0; i < numZones; i++)
                {
                    itr.GetZoneColor(i, ref color);
                    R = 0;
                    G = 0;
                    B = 0;
                    CMVIEW.Color2RGB(color, ref R, ref G, ref B);
                    colors[i] = Color.FromArgb(R, G, B);
                }
                // width is minimum 128
                int width = Math.Max(128, numZones);
                // height is always 10
                int height = 10;
                bmp = new Bitmap(width, height);
                // Each column maps to zone floor(ix × numZones / width). For 4 zones and width
                // 128, coef is 0.03125, so columns 0–31 show zone 0 and 32–63 show zone 1. For 200
                // zones, width is 200 and each column is one zone.
                double coef = (double)numZones / (double)width;

                for (int ix = 0; ix < width; ix++)
                {
                    // ix is below width, so ix × coef stays below numZones and the index is always
                    // in range.
                    int indexZone = (int)(ix * coef);
                    for (int iy = 0; iy < height; iy++)
                    {
                        bmp.SetPixel(ix, iy, colors[indexZone]);
                    }
                }

            }
            return bmp;
        }

        /// <summary>
        /// This function updates the rows of a DataGridView. 
        /// The function populates the data grid based on the file type, directory and category
        /// </summary>
        /// <returns>return true on success</returns>
        private bool UpdateDataGrid()
        {
            // remove rows
            this.dataGrid.Rows.Clear();

            // When clearing and re-preopulating the DataGridView, the current images of the first
            // column get splattered everywhere, so we'll temporarily unset the ImageLayout, just
            // while we clear & repopulate the DataGridView.
            //
            DataGridViewColumn _tempDataGridImageColumn = this.dataGrid.Columns[0];
            DataGridViewImageColumn dataGridImageColumn = _tempDataGridImageColumn as DataGridViewImageColumn;
            dataGridImageColumn.ImageLayout = DataGridViewImageCellLayout.NotSet;

            // Refills the shared list from this.directory under the current FileType, replacing
            // the previous contents.
            this.GetZoneFiles(this.directory, this.zoneFilesVV);
            try
            {
                int len = this.zoneFilesVV.iLength();
                for (int i = 0; i < len; i++)
                {
                    String zoneFile = String.Empty;
                    this.zoneFilesVV.IGetString(i, ref zoneFile);
                    // In favourite mode the single entry is already the favourite path, so it is
                    // not joined to the marker.
                    if (!this.directory.Equals(this.favouriteDirectory))
                        zoneFile = Path.Combine(this.directory, zoneFile);

                    Bitmap bmp = null;
                    int numZone = 0;
                    try
                    {
                        bmp = this.GetBitmapFromZoneFile(zoneFile, out numZone);
                    }
                    catch
                    {
                        // The zone file could not be read: mark the list entry as a dummy,
                        // it is removed after all rows have been added.
                        this.zoneFilesVV.SetString(i, "");
                        // No row is added for this entry, so the list is one longer than the grid
                        // until the blanked entries are removed.
                        continue;
                    }

                    DataGridViewRow row = new DataGridViewRow();

                    DataGridViewImageCell imgCell = new DataGridViewImageCell();
                    imgCell.Value = bmp;
                    row.Cells.Add(imgCell);

                    DataGridViewTextBoxCell textboxCell = new DataGridViewTextBoxCell();

                    //the file name only
                    textboxCell.Value = Path.GetFileName(zoneFile);
                    row.Cells.Add(textboxCell);

                    //add number of zones
                    textboxCell = new DataGridViewTextBoxCell();
                    textboxCell.Value = numZone.ToString();
                    row.Cells.Add(textboxCell);

                    this.dataGrid.Rows.Add(row);
                }

                // Restore the ImageLayout after the DataGridView has been re-populated.
                dataGridImageColumn.ImageLayout = DataGridViewImageCellLayout.Stretch;

                this.dataGrid.Refresh();

                // Removes the blanked entries, because GetCurrentlySelectedItemInDataGrid and
                // SelectedZoneFileInDataGrid index the list by row.
                CVVU.RemoveDummy(this.zoneFilesVV);

                // The first row is the current and selected one until a row of the zone file is
                // found, so that a row is always selected here (a grid without its window has none).
                if (this.dataGrid.Rows.Count > 0)
                {
                    this.dataGrid.CurrentCell = this.dataGrid.Rows[0].Cells[1];
                    this.dataGrid.Rows[0].Selected = true;
                }
                // Moves the selection to the row whose full path equals ZoneFile, if one exists.
                if (!String.IsNullOrEmpty(this.ZoneFile))
                    this.SelectedZoneFileInDataGrid();

                // Take the zone file from the selected row.
                //
                if (this.dataGrid.Rows.Count > 0)
                    this.ZoneFile = this.GetCurrentlySelectedItemInDataGrid();

                // Always returns true. Failures inside the loop only drop rows.
                return true;
            }
            finally
            {
                // Clears pending errors on every exit, including exceptions.
                CSYS.iClearErrAP();
            }
        }

        /// <summary>
        /// This function select a row within the datagrid if it contains 
        /// the same name file as the current zone file.
        /// </summary>
        private void SelectedZoneFileInDataGrid()
        {
            //save status
            bool current = this.isConstructing;
            try
            {
                // Set so that changing CurrentCell here does not raise a RowEnter that would
                // change ZoneFile.
                this.isConstructing = true;
                int size = this.zoneFilesVV.iLength();
                String temp = String.Empty;
                for (int i = 0; i < size; i++)
                {
                    this.zoneFilesVV.IGetString(i, ref temp);
                    // Compares full paths exactly. The return inside the loop still runs the
                    // finally block and restores the flag.
                    String fullpath = Path.Combine(this.directory, temp);
                    if (fullpath.Equals(this.ZoneFile))
                    {
                        this.dataGrid.CurrentCell = this.dataGrid.Rows[i].Cells[1];
                        this.dataGrid.Rows[i].Selected = true;
                        return;
                    }
                }
            }
            finally
            {
                //restore status
                this.isConstructing = current;
            }
        }

        /// <summary>
        /// This function returns the current selected item in a datagrid.
        /// </summary>
        private String GetCurrentlySelectedItemInDataGrid()
        {
            // Requires at least one selected row. UpdateDataGrid ensures this by selecting row 0
            // first.
            DataGridViewRow row = this.dataGrid.SelectedRows[0];
            String zoneFile = String.Empty;
            
            this.zoneFilesVV.IGetString(row.Index, ref zoneFile);
            // Row index equals list index only after the blanked entries have been removed.
            return Path.Combine(this.directory, zoneFile);

        }

        /// <summary>
        /// This function appends the zone files to the vv based on the direcotry and extension.
        /// </summary>
        /// <param name="vvFiles">append zone files to this one</param>
        /// <param name="directory">directory</param>
        /// <param name="extension">file extension</param>
        private void AppendZoneFiles(CVV vvFiles, String directory, String extension)
        {
            // Uses a fresh list per pattern, so matches for one pattern follow all matches for
            // earlier patterns.
            using (CVV file = CVV.Create(-1040, 0))
            {
                String filter = Path.Combine(directory, extension);
                CSYS.FindFilesVV(file, filter);

                if (file.iLength() > 0)
                {
                    vvFiles.Append(file);
                }
            }
        }

        /// <summary>
        /// This function returns the zone files based on the directory and file type.
        /// </summary>
        /// <param name="dir">directory</param>
        /// <param name="vv">file list</param>
        private void GetZoneFiles(String dir, CVV vv)
        {
            // The favourite marker yields exactly one entry, the favourite path, regardless of
            // FileType.
            if (dir.Equals(this.favouriteDirectory))
            {
                vv.SetLen(1);
                vv.SetString(0, this.favouriteZoneFile);
                return;
            }
            // Clears the list before appending so repeated calls do not accumulate entries.
            vv.SetLen(0);
            foreach (String extension in this.ValidFileTypes)
            {
                if (String.IsNullOrEmpty(this.FileType) || extension.Equals(this.FileType))
                    this.AppendZoneFiles(vv, dir, extension);
            }
            // Move the default file to the front of the list if it's in this directory
            // so it's easier to find and select (TSR).
            //
            String category = this.category.strGetValue();
            // Reads the category combo's current value, not the dir argument. During the category
            // scan, the reordering therefore follows whatever the combo currently shows.
            if (category.Equals(TranslateForm._n("Geophysics")))
                this.MoveFileToTopIfPresent(vv, "colour.tbl");
            else if (category.Equals(TranslateForm._n("Topography")))
                this.MoveFileToTopIfPresent(vv, "elevation.tbl");
            else if (category.Equals(TranslateForm._n("Heat Map")))
                this.MoveFileToTopIfPresent(vv, "heatmap-cool-warm.tbl");
        }

        /// <summary>
        ///  Move the default file to the front of the zone list to make it easier to find and select (TSR)
        ///  This function tries to move a file to top of the list if it is in this directory
        /// </summary>
        /// <param name="vv">the file list</param>
        /// <param name="defaultFile">the file need to move to the top</param>
        private void MoveFileToTopIfPresent(CVV vv, String defaultFile)
        {
            // Swaps rather than shifts. For example, [a, b, colour.tbl] becomes [colour.tbl, b,
            // a]. Only the first match moves, and a match already at index 0 is left alone.
            int len = vv.iLength();
            for (int i = 0; i < len; i++)
            {
                String file = String.Empty;
                vv.IGetString(i, ref file);
                // Move the file to top of list
                if (file.Equals(defaultFile) && i != 0)
                {
                    String topOfList = String.Empty;
                    vv.IGetString(0, ref topOfList);
                    vv.SetString(0, file);
                    vv.SetString(i, topOfList);
                    return;
                }
            }
        }

        /// <summary>
        /// The OK button carries DialogResult.OK. Resetting it to None keeps the dialog open when
        /// validation fails or throws.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception gx)
            {
                if (gx.Message.Length > 0)
                    MessageBox.Show(gx.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        private void fileType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            isConstructing = true;
            // The category list depends on the type filter, so both combos and the grid are
            // rebuilt with the handlers silenced.
            this.FileType = this.fileType.strGetValue();

            this.InitializeColourFileCategoriesAndDataGrid();
            this.isConstructing = false;
        }

        private void dataGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Select the entered row and take its zone file.
            if (isConstructing)
                return;
            // In favourite mode any entered row yields the favourite file itself.
            if (this.directory.Equals(this.favouriteDirectory))
            {
                this.ZoneFile = this.favouriteZoneFile;
                this.dataGrid.Rows[e.RowIndex].Selected = true;
                return;
            }
            String zoneFile = String.Empty;

            // For an out-of-range index zoneFile stays empty, and Path.Combine then sets ZoneFile
            // to the directory itself.
            if (e.RowIndex >= 0 && e.RowIndex < this.dataGrid.Rows.Count)
            {
                zoneFile = Convert.ToString(this.dataGrid.Rows[e.RowIndex].Cells[1].Value);
                this.dataGrid.Rows[e.RowIndex].Selected = true;
            }
            this.ZoneFile = Path.Combine(this.directory, zoneFile);
        }

        /// <summary>
        /// This funciton handles when category value changed. 
        /// The function will try to restore a category if user changed to "Browse"category.
        /// </summary>
        /// <param name="sender">category</param>
        /// <param name="e">event</param>
        private void category_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isConstructing)
                return;

            String cat = this.category.strGetValue();
            // Browsing either closes the dialog with a picked file or restores the previous
            // category.
            if (cat.Equals(browseCategory))
                this.BrowseForFile();

            // Read again because BrowseForFile may have put the previous category back.
            this.Category = this.category.strGetValue();

            isConstructing = true;
            String dir = this.GetColourFileDirectoryForCategory(cat);
            // cat still holds the value read before browsing. The grid is rebuilt only when its
            // directory is the favourite marker or exists on disk.
            if (dir.Equals(favouriteDirectory) || CSYS.iDirExist(dir) == 1)
            {
                this.directory = dir;
                this.AddFileTypesInCategoryDirectory();
                this.UpdateDataGrid();
            }
            this.isConstructing = false;
        }

        /// <summary>
        /// This function opens a browse file dialog and updates the data grid to contain the file selected.
        /// </summary>
        private void BrowseForFile()
        {
            // Browse for a file
            //
            String strTitle = _("Browse for colour ramp file");
            FileFilters[] ffFilters = new FileFilters[] { FileFilters.TBL, FileFilters.ZON, FileFilters.ITR, FileFilters.AGG, FileFilters.LUT };
            // The browser opens on the last selected file. The chosen path is written back into
            // the same variable.
            String strDefault = this.ZoneFile;    // always start in the directory of the last selected file
            if (PathUI.bFileOpen(this, strTitle, ffFilters, strDefault, ref strDefault))
            {
                this.ZoneFile = strDefault;
                // Setting DialogResult on the modal form closes it with OK, so the browsed path is
                // returned as ZoneFile.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // On cancel, the category that was current before Browse is put back.
                this.category.SetValue(this.Category);
            }
        }

        /// <summary>
        /// This function returns the directory path of the specified category.
        /// </summary>
        /// <param name="cat">category</param>
        /// <returns>directory path</returns>
        private String GetColourFileDirectoryForCategory(String cat)
        {
            String szTisaDir = String.Empty;
            String dir = String.Empty;

            // Favourite has no directory and gets the marker string.
            if (cat.Equals(TranslateForm._n("Favourite")))
                return this.favouriteDirectory;

            // Get the directory of the zone file according to the category.
            //
            if (cat.Equals(TranslateForm._n("Current")))
            {
                // "Current"
                //
                CSYS.IGetDirectory(0, ref dir);
            }
            else if (cat.Equals(TranslateForm._n("Custom")))
            {
                // "Custom"
                //
                CSYS.IGetDirectory(2, ref szTisaDir);
                dir = Path.Combine(szTisaDir, TranslateForm._n("tbl"));
            }
            else
            {
                // Ordinary categories are subdirectories named after the category value. For
                // example, "Heat Map" becomes that name joined to the directory returned here.
                CSYS.IGetDirectory(121, ref szTisaDir);
                dir = Path.Combine(szTisaDir, cat);
            }

            // Remove a trailing separator.
            //
            if (dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // Only one trailing separator is removed, so category paths compare equal to
                // Path.GetDirectoryName results, which have no trailing separator.
                dir = dir.Remove(dir.LastIndexOf(Path.DirectorySeparatorChar));
            }

            return dir;
        }

		/// <summary>
		/// Only the Zones column, index 2, is sorted numerically, so "9" comes before "12". Other
		/// columns keep the default sort.
		/// </summary>
		private void dataGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if (e.Column.Index == 2)
			{
				int value1 = int.Parse(e.CellValue1.ToString());
				int value2 = int.Parse(e.CellValue2.ToString());

				if (value1 < value2)
				{
					e.SortResult = -1;
				}
				else if (value1 > value2)
				{
					e.SortResult = 1;
				}
				else
				{
					e.SortResult = 0;
				}
				// This column is named Zones, so ties always fall back to a culture-sensitive
				// comparison of the file names in column 1.
				if (e.SortResult == 0 && e.Column.Name != "ID")
				{
					e.SortResult = System.String.Compare(dataGrid.Rows[e.RowIndex1].Cells[1].Value.ToString(),
						dataGrid.Rows[e.RowIndex2].Cells[1].Value.ToString());
				}
				e.Handled = true;
			}
		}

        /// <summary>
        /// Shows the dialog and returns the selected zone file, or an empty string if cancelled.
        /// </summary>
        public static string DisplaySelectZoneFileDialog(IntPtr pGeo, String zoneFile)
        {
            // ZoneFile is set before InitializeForm so it takes precedence over the favourite. An
            // empty string comes back when the result is not OK.
            using (SelectZoneFile dialog = new SelectZoneFile(pGeo))
            {
                if (!String.IsNullOrEmpty(zoneFile))
                    dialog.ZoneFile = zoneFile;
                dialog.InitializeForm();
                if(dialog.ShowDialog() == DialogResult.OK)
                    return dialog.ZoneFile;
                return String.Empty;
            }
        }

        /// <summary>
        /// Designer layout. The column order ColourRamp, FileName, Zones gives the cell indices 0,
        /// 1 and 2 used throughout, and the event wiring here connects the combo, row-enter, sort
        /// and OK handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectZoneFile));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.category = new ComboBoxControl();
            this.m_panelButtons = new PanelControl();
            this.m_btnOK = new ButtonControl();
            this.m_btnCancel = new ButtonControl();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.labelControl1 = new LabelControl();
            this.fileType = new ComboBoxControl();
            this.fileTypeLabel = new LabelControl();
            this.ColourRamp = new System.Windows.Forms.DataGridViewImageColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // category
            // 
            resources.ApplyResources(this.category, "category");
            this.category.DataSource = null;
            this.category.DefaultValue = "";
            this.category.ErrorProviderBuddy = null;
            this.category.Force = true;
            this.category.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.MoveAndGrow;
            this.category.Name = "category";
            this.category.NameOrAlias = ListItemEnum.Alias;
            this.category.Required = true;
            this.category.SelectedValueChanged += new System.EventHandler(this.category_SelectedValueChanged);
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeColumns = false;
            this.dataGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGrid, "dataGrid");
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColourRamp,
            this.FileName,
            this.Zones});
            this.dataGrid.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_RowEnter);
            this.dataGrid.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGrid_SortCompare);
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.category;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // fileType
            // 
            resources.ApplyResources(this.fileType, "fileType");
            this.fileType.DataSource = null;
            this.fileType.DefaultValue = "";
            this.fileType.ErrorProviderBuddy = null;
            this.fileType.Force = true;
            this.fileType.GrowthAnchorFamilyBehaviour = GrowParentAnchorFamilyBehaviour.MoveAndGrow;
            this.fileType.Name = "fileType";
            this.fileType.NameOrAlias = ListItemEnum.Alias;
            this.fileType.Required = true;
            this.fileType.SelectedValueChanged += new System.EventHandler(this.fileType_SelectedValueChanged);
            // 
            // fileTypeLabel
            // 
            this.fileTypeLabel.BuddyControl = this.fileType;
            resources.ApplyResources(this.fileTypeLabel, "fileTypeLabel");
            this.fileTypeLabel.Name = "fileTypeLabel";
            // 
            // ColourRamp
            // 
            this.ColourRamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColourRamp.DividerWidth = 2;
            resources.ApplyResources(this.ColourRamp, "ColourRamp");
            this.ColourRamp.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.ColourRamp.Name = "ColourRamp";
            this.ColourRamp.ReadOnly = true;
            this.ColourRamp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.FileName.DefaultCellStyle = dataGridViewCellStyle3;
            this.FileName.DividerWidth = 2;
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Zones
            // 
            this.Zones.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Zones.DividerWidth = 2;
            resources.ApplyResources(this.Zones, "Zones");
            this.Zones.Name = "Zones";
            this.Zones.ReadOnly = true;
            // 
            // SelectZoneFile
            // 
            this.AcceptButton = ((System.Windows.Forms.IButtonControl)(this.m_btnOK));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = ((System.Windows.Forms.IButtonControl)(this.m_btnCancel));
            this.Controls.Add(this.fileType);
            this.Controls.Add(this.fileTypeLabel);
            this.Controls.Add(this.category);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.Ixritra_GX_SelectZoneFile";
            this.Name = "SelectZoneFile";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.m_panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region Windows Form Designer fields

        /// <summary>
        /// May stay null, which Dispose checks for.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Full-row, single-selection grid, so SelectedRows[0] is the one chosen row.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGrid;
        private LabelControl labelControl1;
        /// <summary>
        /// Item values are the category keys passed to GetColourFileDirectoryForCategory.
        /// </summary>
        private ComboBoxControl category;
        /// <summary>
        /// Item values are the wildcard patterns, or empty for all types.
        /// </summary>
        private ComboBoxControl fileType;
        private LabelControl fileTypeLabel;
        private DataGridViewImageColumn ColourRamp;
        private DataGridViewTextBoxColumn FileName;
        private DataGridViewTextBoxColumn Zones;
        #endregion
    }
}
