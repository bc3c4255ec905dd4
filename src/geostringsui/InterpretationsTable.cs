/*
 * Lists the sections stored in a geostring file in a grid, one row per section, and lets the user
 * delete a section or find and open the map that holds it. The constructor opens the file through
 * m_model and m_utils, then walks the section names, builds a SectionRowInfo for each section and
 * stores it in the row's Tag, which the event handlers read back later. Building a row loads or
 * locks the section's map file to check whether one of its views matches the section, and adds one
 * count column per feature. Delete, find and double-click all act on the single selected row and
 * refresh or remove it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;
using Ixritra.Map;
using Ixritra.Core;

using Ixritra.GX.Controls.Helpers;
using SECTION_ORIENTATION = Ixritra.Engine.Core.SWIG.SECTION_ORIENTATION;

namespace GeostringsUI
{
    public partial class InterpretationsTable : BaseForm
    {
        /// <summary>
        /// Length of a GUID written with braces, e.g. "{00000000-0000-0000-0000-000000000000}" is
        /// 38 characters. Names and container names whose first 38 characters parse as a GUID are
        /// handled specially throughout this class.
        /// </summary>
        const int GUID_LENGTH = 38;
        #region Private Data Members
        private string m_stringFGDB = String.Empty;
        /// <summary>
        /// Opened read-write in the constructor and disposed in Dispose. Every table operation
        /// reads from it or writes to it.
        /// </summary>
        private IGeoString m_model;
        /// <summary>
        /// Created from m_model, so Dispose releases it before the model.
        /// </summary>
        private IGeoStringUtilities m_utils;
        #endregion

        #region Private Subclasses
        /// <summary>
        /// Per-row state kept in DataGridViewRow.Tag. FileFound and SectionFound drive the row
        /// colour and the find controls; NumberOfShapes and HasWireframeHistory are filled by
        /// GetShapesForSectionByFeature.
        /// </summary>
        private class SectionRowInfo
        {
            public System.Guid SectionGuid;
            public GeoStringSectionProperties Properties;
            public bool FileFound;
            public bool SectionFound;
            public uint NumberOfShapes;
            public bool HasWireframeHistory;
        }
        #endregion

        #region Form Creation
        public InterpretationsTable(String stringFile)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it translates already exist.
            TranslateControls();

            // Title the form with the name of the file
            Text = String.Format(_("Geostring Table for {0}"), Path.GetFileName(stringFile));

            m_stringFGDB = stringFile;

            // Create the model
            m_model = GeoString.OpenReadWrite(stringFile);
            // The model must be open before the rows are built, because every row reads its
            // section properties and shape counts from it.
            m_utils = GeoStringUtilities.Create(m_model);

            // Add the sections to the table
            AddMapsToSectionTable();

            // Runs last because it searches rows that AddMapsToSectionTable has just added.
            SelectCurrentlyLoadedMapInSectionTable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Utilities are released before the model they were created from. Each field is
                // set to null so that a second Dispose call skips it.
                if (m_utils != null)
                {
                    m_utils.Dispose();
                    m_utils = null;
                }
                if (m_model != null)
                {
                    m_model.Dispose();
                    m_model = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Sections Table-related Methods
        private void AddMapsToSectionTable()
        {
            try
            {
                // Shows a progress indicator for the load. The finally block always turns it off
                // again, even after an exception or an early stop.
                CSYS.Progress(1);
                CSYS.ProgName(_("Loading..."), 1);

                List<string> sectionNames = m_model.GetSectionNames();

                int sectionIndex = 0;
                foreach (string sectionName in sectionNames)
                {
                    CSYS.ProgUpdateL(sectionIndex++, sectionNames.Count);
                    // If the user stops the load, the loop ends and the table keeps only the rows
                    // added so far.
                    if (CSYS.iCheckStop() == 1)
                        break;
                    var sectionGuid = m_model.GetSectionGuidOrNullIfNotExists(sectionName);
                    // Names that no longer resolve to a GUID get no row.
                    if (sectionGuid != Guid.Empty)
                    {
                        AddRowToSectionTable(sectionGuid);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while building rows is shown to the user and ends the load, so the
                // table may be left partly filled.
                ExceptionMethods.DisplayMessageException(Handle, _("Unable to retrieve section information"), _("Retrieve section information"), e);
            }
            finally
            {
                CSYS.Progress(0);
            }
        }

        private void AddRowToSectionTable(Guid sectionGuid)
        {
            SectionRowInfo rowInfo = GetRowInfoForSection(sectionGuid);

            // Add the row to the table
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(sectionTable);
            // Rows.Add() appends a fresh empty row, and that new row is the one filled in. The row
            // created just above does not take part.
            int rowIndex = sectionTable.Rows.Add();

            // Update the values in the row
            UpdateRowFromInfo(rowInfo, sectionTable.Rows[rowIndex]);
        }

        private void UpdateRowFromInfo(SectionRowInfo rowInfo, DataGridViewRow row)
        {
            string orientation = string.Empty;
            string azimuth = string.Empty;
            string swing = string.Empty;
            string location = string.Empty;

            // Store the information in the row
            row.Tag = rowInfo;

            // Both the name and the container name are shown with any leading GUID removed; see
            // GetSectionName.
            row.Cells["nameColumn"].Value = GetSectionName(rowInfo.Properties);

            row.Cells["mapColumn"].Value = GetSectionContainerName(rowInfo.Properties);

            // Text that does not apply to the orientation stays empty. For example, a crooked
            // section leaves every cell except the orientation name blank.
            GetOrientationDisplayInformation(ref orientation, ref location, ref azimuth, ref swing, rowInfo.Properties);
            row.Cells["orientationColumn"].Value = orientation;
            row.Cells["referenceColumn"].Value = location;
            row.Cells["azimuthColumn"].Value = azimuth;
            row.Cells["swingColumn"].Value = swing;

            Guid sectionGuid = Guid.Empty;
            // A container name that starts with a GUID is not a map file, so such rows always get
            // normal colours.
            if (rowInfo.Properties.ContainerName.Length > GUID_LENGTH)
                Guid.TryParse(rowInfo.Properties.ContainerName.Substring(0, GUID_LENGTH), out sectionGuid);

            if (sectionGuid == Guid.Empty)
            {
                // Rows whose map file or matching view is missing are highlighted pink, and red
                // while selected.
                if (!rowInfo.FileFound || !rowInfo.SectionFound)
                {
                    row.DefaultCellStyle.BackColor = Color.LightPink;
                    row.DefaultCellStyle.SelectionBackColor = Color.Red;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = SystemColors.Window;
                    row.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                }
            }
            else
            {
                row.DefaultCellStyle.BackColor = SystemColors.Window;
                row.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            }
            // Called last because it also fills NumberOfShapes and HasWireframeHistory in rowInfo,
            // which replaces the Tag set above.
            GetShapesForSectionByFeature(rowInfo, row);
        }

        private SectionRowInfo GetRowInfoForSection(Guid sectionGuid)
        {
            SectionRowInfo rowInfo = new SectionRowInfo();
            rowInfo.SectionGuid = sectionGuid;
            rowInfo.Properties = m_model.GetSectionProperties(sectionGuid);

            // The resolved name overwrites the stored one, so every later user of
            // Properties.ContainerName (the colour check, MakeMapCurrent, LocateSection) sees the
            // resolved path.
            rowInfo.Properties.ContainerName = TryGetResolvedFile(rowInfo.Properties.ContainerName);

            // When the file does not exist, SectionFound stays false and no map is opened.
            rowInfo.FileFound = File.Exists(rowInfo.Properties.ContainerName);
            rowInfo.SectionFound = false;
            if (rowInfo.FileFound)
            {
                CEMAP lockedMap = null;
                CMAP map = null;

                try
                {
                    // A map that is already loaded is locked through its loaded instance;
                    // otherwise the file is opened directly. In both cases the finally block
                    // releases the lock and disposes the handle, even when the view search throws.
                    if (CEMAP.iLoaded(rowInfo.Properties.ContainerName) != 0)
                    {
                        lockedMap = CEMAP.LoadNoActivate(rowInfo.Properties.ContainerName);
                        map = lockedMap.Lock();
                    }
                    else
                        map = CMAP.Create(rowInfo.Properties.ContainerName, 0x02);

                    string foundView;

                    rowInfo.SectionFound = DoesCMAPContainSection(sectionGuid, map, out foundView);
                }
                finally
                {
                    if (lockedMap != null && lockedMap.iIsLocked() == 1)
                        lockedMap.UnLock();
                    if (map != null)
                        map.Dispose();
                }
            }
            return rowInfo;
        }

        /// <summary>
        /// Looks through the map's views for one that m_utils matches to this exact section GUID.
        /// It stops at the first match and returns its view name in foundView. When no view
        /// matches, or the view list is empty, it returns false with foundView set to "".
        /// </summary>
        private bool DoesCMAPContainSection(Guid sectionGuid, CMAP map, out string foundView)
        {
            bool sectionFound = false;
            foundView = "";

            using (CLST viewList = CLST.Create(1040))
            {
                map.ViewListEx(viewList, 2);

                for (int viewIndex = 0; viewIndex < viewList.iSize(); viewIndex++)
                {
                    string viewName = "";
                    viewList.GtItem(0, viewIndex, ref viewName);
                    using (CMVIEW mapView = CMVIEW.Create(map, viewName, 0x00))  // 0x00 open for reading
                    {
                        using (var view = Helpers.CreateMapViewFromCMVIEW(CGXNETCore.GetGeoGXHandle(), mapView.Handle))
                        {
                            Guid viewSectionGuid;
                            // A view that matches a different section does not count; its GUID
                            // must equal sectionGuid.
                            if (m_utils.DoesMVIEWMatchExistingSectionWithRefresh(view, out viewSectionGuid) && viewSectionGuid == sectionGuid)
                            {
                                foundView = viewName;
                                sectionFound = true;
                                break;
                            }
                        }
                    }
                }
            }
            return sectionFound;
        }

        /// <summary>
        /// Turns a stored container name into a usable path. Names that start with a GUID are
        /// returned unchanged. Other names go through GetRelativePath. If that path does not exist
        /// but its bare file name does (relative to the current directory), the bare name is used.
        /// For example, a missing "old\dir\a.map" becomes "a.map" when "a.map" exists there.
        /// </summary>
        private string TryGetResolvedFile(string containerName)
        {
            Guid sectionGuid = Guid.Empty;
            if (containerName.Length > GUID_LENGTH)
                Guid.TryParse(containerName.Substring(0, GUID_LENGTH), out sectionGuid);

            if (sectionGuid != Guid.Empty)
                return containerName;

            string resolvedName = GetRelativePath(containerName);
            if (!File.Exists(resolvedName) && File.Exists(Path.GetFileName(resolvedName)))
                resolvedName = Path.GetFileName(resolvedName);

            return resolvedName;
        }

        /// <summary>
        /// Adds one column per feature, keyed by the feature GUID string and headed by the feature
        /// name, and fills this row's cell with the feature's shape count for the section.
        /// </summary>
        private void GetShapesForSectionByFeature(SectionRowInfo rowInfo, DataGridViewRow row)
        {
            rowInfo.NumberOfShapes = 0;
            rowInfo.HasWireframeHistory = false;

            List<string> featureNames = m_model.GetFeatureNames();
            foreach (var featureName in featureNames)
            {
                Guid featureGuid = m_model.GetFeatureGuidOrNullIfNotExists(featureName);
                string featureGuidColumn = featureGuid.ToString();
                // Columns are added only once, by the first row built after a feature appears.
                // Later rows reuse them.
                if (!sectionTable.Columns.Contains(featureGuid.ToString()))
                {
                    sectionTable.Columns.Add(featureGuidColumn, featureName);
                    sectionTable.Columns[featureGuidColumn].Resizable = DataGridViewTriState.False;
                    sectionTable.Columns[featureGuidColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }

                uint numberOfShapes = m_model.GetNumberOfShapesForFeatureAndSection(featureGuid, rowInfo.SectionGuid);
                // The total across all features goes into NumberOfShapes. For example, counts 3, 0
                // and 2 give 5, and the cells show "3", "" and "2".
                rowInfo.NumberOfShapes += numberOfShapes;
                if (numberOfShapes > 0)
                {
                    row.Cells[featureGuidColumn].Value = numberOfShapes.ToString();
                    // Wireframe history is checked only for features that have shapes in this
                    // section, and no more checks are made once one returns true. DeleteSectionRow
                    // uses the result to choose its warning text.
                    if (!rowInfo.HasWireframeHistory)
                        rowInfo.HasWireframeHistory = m_model.HasWireframeHistory(featureGuid);
                }
                else row.Cells[featureGuidColumn].Value = string.Empty;
            }
        }

        /// <summary>
        /// Returns the zero-based index of the row that is bound to the MAP with the 
        /// specified file path.
        /// </summary>
        /// <param name="mapFile"></param>
        /// <returns></returns>
        private int GetRowIndexInSectionTable(string mapFile)
        {
            DataGridViewRowCollection rows = sectionTable.Rows;
            int index = 0;
            for (index = 0; index < rows.Count; index++)
            {
                // Both sides go through GetRelativePath and are compared ignoring case, so the
                // same file written in different forms can still match.
                if (GetMapFileFromRow(index).Equals(GetRelativePath(mapFile), StringComparison.InvariantCultureIgnoreCase))
                    break;
            }
            // When the loop finishes without a match, index equals Rows.Count, which is turned
            // into -1.
            if (index >= rows.Count)
                index = -1; // Not found
            return index;
        }

        private string GetMapFileFromRow(int index)
        {
            SectionRowInfo rowInfo = (SectionRowInfo)sectionTable.Rows[index].Tag;

            return GetRelativePath(GetSectionContainerName(rowInfo.Properties));
        }

        private static string GetRelativePath(string fileName)
        {
            // The same variable is passed as input and as the ref output, so the converted name
            // replaces the one passed in.
            CSYS.IRelativeFileName(fileName, ref fileName);
            return fileName;
        }

        private Guid GetSectionGuidFromRow(int index)
        {
            SectionRowInfo rowInfo = (SectionRowInfo)sectionTable.Rows[index].Tag;
            return rowInfo.SectionGuid;
        }

        /// <summary>
        /// Fills the display strings from the section's orientation. Plan sections get azimuth and
        /// location. Straight sections get azimuth, swing and location. Crooked, GMSYS and unknown
        /// orientations get only a name.
        /// </summary>
        private void GetOrientationDisplayInformation(ref string orientationName, ref string location, ref string azimuth, ref string swing, GeoStringSectionProperties properties)
        {
            bool angled = false;
            bool angledOrCrooked = false;
            bool locatable = false;

            if (properties.Orientation == SECTION_ORIENTATION.PLAN)
            {
                orientationName = _("Plan");
                angled = true;
                locatable = true;
            }
            else if (properties.Orientation == SECTION_ORIENTATION.CROOKED)
                orientationName = _("Crooked");
            else if (properties.Orientation == SECTION_ORIENTATION.GMSYS_2D)
                orientationName = "GMSYS";
            else if (properties.Orientation == SECTION_ORIENTATION.STRAIGHT)
            {
                // The absolute value is used and compared exactly. For example, -90 gives "E-W",
                // 180 gives "N-S" and 45 gives "Angled".
                double phi = Math.Abs(properties.Azimuth);
                if (phi == 90.0 || phi == 270.0)
                    orientationName = _("E-W");
                else if (phi == 0.0 || phi == 180.0)
                    orientationName = _("N-S");
                else
                    orientationName = _("Angled");

                angled = true;
                angledOrCrooked = true;
                locatable = true;
            }
            else
                orientationName = _("Unknown");

            if (angled)
                CSTR.IFormatReal(properties.Azimuth, ref azimuth, 5, 16, 7);

            if (angledOrCrooked)
                CSTR.IFormatReal(properties.Swing, ref swing, 5, 16, 7);

            if (locatable)
            {
                string easting = "";
                CSTR.IFormatReal(properties.Easting, ref easting, 5, 16, 7);
                string northing = "";
                CSTR.IFormatReal(properties.Northing, ref northing, 5, 16, 7);
                string elevation = "";
                CSTR.IFormatReal(properties.Elevation, ref elevation, 5, 16, 7);

                // Location is shown as "(easting,northing,elevation)" using the same numeric
                // formatting as azimuth and swing.
                location = String.Format("({0},{1},{2})", easting, northing, elevation);
            }
        }

        /// <summary>
        /// Returns the name of the first data view in the MAP which is not
        /// the "Base" view.
        /// </summary>
        /// <param name="map">Map to search for a data view.</param>
        /// <returns>Name of the first non-base data view; otherwise <seealso cref="String.Empty"/>.</returns>
        private string GetFirstNon3DDataViewForMap(CMAP map)
        {
            string viewName = String.Empty;

            using (CLST viewList = CLST.Create(128))
            {
                // Get just the data views
                map.ViewListEx(viewList, 2);

                // Find the name which is not "Base"
                string baseViewName = String.Empty;
                // Looks up the name of the "Base" view so that it can be skipped below.
                map.IGetClassName("Base", ref baseViewName);

                int numItems = viewList.iSize();
                // The list is scanned from its end, so the view returned is the last non-base
                // entry in list order. If the base name comes back empty, the last view of any
                // kind is returned; an empty list returns String.Empty.
                for (int itemIndex = numItems - 1; itemIndex >= 0; itemIndex--)
                {
                    string candidateViewName = String.Empty;
                    viewList.GtItem(0, itemIndex, ref candidateViewName);

                    if (String.IsNullOrEmpty(baseViewName) ||
                        !candidateViewName.Equals(baseViewName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        viewName = candidateViewName;
                        break;
                    }
                }
            }

            return viewName;
        }

        private void SelectCurrentlyLoadedMapInSectionTable()
        {
            // An empty result, meaning no current map or an error, leaves the selection unchanged.
            string curMap = GetCurrentlyLoadedMapFile();

            if (!String.IsNullOrEmpty(curMap))
            {
                int index = GetRowIndexInSectionTable(curMap);
                if (index > 0)
                {
                    sectionTable.CurrentCell = sectionTable.Rows[index].Cells[0];
                }
            }
        }

        private string GetCurrentlyLoadedMapFile()
        {
            string curMapName = String.Empty;

            CEMAP locked_map = null;
            CMAP map = null;

            try
            {
                // Returns String.Empty when there is no current map. Any lock taken to read the
                // file name is released in finally, even when an error is shown.
                if (CEMAP.iHaveCurrent() > 0)
                {
                    locked_map = CEMAP.Current();
                    if (locked_map != null)
                    {
                        map = locked_map.Lock();
                        map.IGetFileName(ref curMapName);
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Unable to get the currently loaded map filename."), _("Get the currently loaded map filename"), e);
            }
            finally
            {
                if (locked_map != null && locked_map.iIsLocked() == 1)
                    locked_map.UnLock();
                if (map != null)
                    map.Dispose();
            }

            return curMapName;
        }

        private void MakeMapCurrent(string mapFile)
        {
            try
            {
                CEMAP map = CEMAP.Load(mapFile);
                // A map that is already locked is not made current.
                if (map != null && map.iIsLocked() == 0)
                    map.MakeCurrent();
            }
            catch (Exception e)
            {
                ExceptionMethods.DisplayMessageException(Handle, String.Format(_("Unable to make map '{0}' current"), mapFile), _("Make map current"), e);
            }
        }

        /// <param name="row">Row whose section to locate in the MAP.</param>
        private void LocateSection(DataGridViewRow row)
        {
            SectionRowInfo rowInfo = (SectionRowInfo)row.Tag;

            CEMAP locked_map = null;
            CMAP map = null;

            try
            {
                string mapFileName = string.Empty;

                // Loads the map named by the row's resolved container name and checks it for a
                // view that matches the section.
                locked_map = CEMAP.Load(rowInfo.Properties.ContainerName);

                map = locked_map.Lock();
                map.IGetFileName(ref mapFileName);

                // Now, activate the view
                string viewName;
                if (DoesCMAPContainSection(rowInfo.SectionGuid, map, out viewName))
                {
                    // The lock and the map handle are released before the refresh, because
                    // RefreshSectionRow goes through GetRowInfoForSection, which opens and locks
                    // the same file again. Setting both to null keeps the finally block from
                    // releasing them a second time.
                    locked_map.UnLock();
                    locked_map = null;
                    
                    map.Dispose();
                    map = null;
                    
                    RefreshSectionRow(row);
                }
                else
                {
                    // The message shows the file name read from the loaded map, which can differ
                    // from the stored container name.
                    MessageBox.Show(String.Format(_("The map '{0}' does not contain a view matching the information for '{1}'."), mapFileName, rowInfo.Properties.Name),
                        Text,
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                }
            }
            catch (CERROR err)
            {
                // An error with an empty message is ignored; only a non-empty one is passed to
                // CSYS.Abort.
                if (err.Message.Length > 0)
                    CSYS.Abort(err.Message);
            }
            catch (Exception e)
            {
                ExceptionMethods.DisplayMessageException(Handle, String.Format(_("Unable to locate '{0}'"), rowInfo.Properties.Name), _("Locate"), e);
            }
            finally
            {
                if (locked_map != null && locked_map.iIsLocked() == 1)
                    locked_map.UnLock();
                if (map != null)
                    map.Dispose();
            }
        }

        private void RefreshSectionRow(DataGridViewRow row)
        {
            SectionRowInfo rowInfo = (SectionRowInfo)row.Tag;
            // Builds fresh info from the model and the map file, replacing the row's Tag, cells
            // and colours in place.
            SectionRowInfo rowInfo2 = GetRowInfoForSection(rowInfo.SectionGuid);

            UpdateRowFromInfo(rowInfo2, row);
        }

        private void DeleteSectionRow(DataGridViewRow row)
        {
            SectionRowInfo rowInfo = (SectionRowInfo)row.Tag;
            string warningText = String.Format(_("This will delete all interpretations associated with '{0}' section. Do you want to continue?"), GetSectionName(rowInfo.Properties));
            // The stronger warning is used when any feature with shapes in this section has
            // wireframe history.
            if (rowInfo.HasWireframeHistory)
                warningText = String.Format(_("This will delete all interpretations and wireframes associated with '{0}' section. Do you want to continue?"), GetSectionName(rowInfo.Properties));

            if (DialogResult.Yes == MessageBox.Show(warningText, _("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // The section is removed from the model before its row is removed from the grid.
                // If RemoveSection throws, the row stays.
                RemoveSection(rowInfo.SectionGuid);
                sectionTable.Rows.Remove(row);
            }
        }

        private void RemoveSection(Guid sectionGUID)
        {
            GeoStringSectionProperties properties = m_model.GetSectionProperties(sectionGUID);

            // Properties come straight from the model, so the container name is resolved the same
            // way as for the table rows. When that file does not exist, the section is removed
            // without locking any map.
            string containerName = TryGetResolvedFile(properties.ContainerName);
            if (File.Exists(containerName))
            {
                CEMAP locked_map = null;
                CMAP map = null;

                try
                {
                    // If the MAP is already loaded, lock it while the section is removed
                    if (CEMAP.iLoaded(containerName) != 0)
                    {
                        locked_map = CEMAP.LoadNoActivate(containerName);
                        map = locked_map.Lock();
                    }

                    m_model.RemoveSection(sectionGUID);
                }
                finally
                {
                    if (locked_map != null && locked_map.iIsLocked() == 1)
                        locked_map.UnLock();
                    if (map != null)
                        map.Dispose();
                }
            }
            else
                m_model.RemoveSection(sectionGUID);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets the state of the buttons depending on if a row is selected.
        /// </summary>
        private void UpdateControlsFromSectionTableSelection()
        {
            // MultiSelect is off, so at most one row is selected and SelectedRows[0] is that row.
            bool enable = sectionTable.SelectedRows.Count > 0;
            deleteButton.Enabled = enable;
            deleteToolStripMenuItem.Enabled = enable;

            // The find controls start disabled and visible; the code below then enables or hides
            // them for the selected row.
            findButton.Enabled = false;
            findToolStripMenuItem.Enabled = false;
            findButton.Visible = true;
            findToolStripMenuItem.Visible = true;

            if (enable)
            {
                DataGridViewRow row = sectionTable.SelectedRows[0];
                SectionRowInfo rowInfo = (SectionRowInfo)row.Tag;

                Guid sectionGuid = Guid.Empty;
                if (rowInfo.Properties.ContainerName.Length > GUID_LENGTH)
                    Guid.TryParse(rowInfo.Properties.ContainerName.Substring(0, GUID_LENGTH), out sectionGuid);

                if (sectionGuid == Guid.Empty)
                {
                    // Find is offered only for map-file rows whose file or matching view is
                    // missing.
                    bool locatesection = !rowInfo.FileFound || !rowInfo.SectionFound;

                    findButton.Enabled = locatesection;
                    findToolStripMenuItem.Enabled = locatesection;
                }
                else
                {
                    // Rows whose container name starts with a GUID have no map file to locate, so
                    // the find controls are hidden.
                    findButton.Visible = false;
                    findToolStripMenuItem.Visible = false;
                }
            }
        }

        /// <summary>
        /// Extracts the actual name of the section from the full section name.
        /// </summary>
        /// <param name="sectionProperties">Section for which to retrieve name.</param>
        /// <returns>Name of the section.</returns>
        private String GetSectionName(GeoStringSectionProperties sectionProperties)
        {
            string result = sectionProperties.Name;
            string sectionName = result;
            Guid guid = Guid.Empty;
            if (sectionName.Length > GUID_LENGTH && Guid.TryParse(sectionName.Substring(0, GUID_LENGTH), out guid))
                result = sectionName.Substring(GUID_LENGTH);

            return result;
        }

        /// <summary>
        /// Extracts the actual name of the section from the full section container name.
        /// </summary>
        /// <param name="sectionProperties">Section for which to retrieve name.</param>
        /// <returns>Name of the section.</returns>
        private String GetSectionContainerName(GeoStringSectionProperties sectionProperties)
        {
            string result = sectionProperties.ContainerName;
            string sectionContainerName = result;
            Guid guid = Guid.Empty;
            // Uses the same GUID-prefix rule as GetSectionName, applied to the container name.
            if (sectionContainerName.Length > GUID_LENGTH && Guid.TryParse(sectionContainerName.Substring(0, GUID_LENGTH), out guid))
                result = sectionContainerName.Substring(GUID_LENGTH);

            return result;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the changing of selections in the section table.
        /// We must enable or disable buttons accordingly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sectionTable_SelectionChanged(object sender, EventArgs e)
        {
            // This keeps the delete and find controls in step with whatever row is selected.
            UpdateControlsFromSectionTableSelection();
        }

        /// <summary>
        /// Handles the double-clicking of a row in the section table.
        /// If we can find the given section in a loaded map, we make the
        /// map current. Otherwise we try to locate the section.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sectionTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (sectionTable.SelectedRows.Count > 0)
            {
                DataGridViewRow row = sectionTable.SelectedRows[0];
                SectionRowInfo rowInfo = (SectionRowInfo)row.Tag;

                // findButton.Visible was set by UpdateControlsFromSectionTableSelection for the
                // selected row, so rows with a GUID container name are never located here.
                if (rowInfo.FileFound && rowInfo.SectionFound)
                    MakeMapCurrent(rowInfo.Properties.ContainerName);
                else if (findButton.Visible)
                {
                    LocateSection(row);
                }
            }
        }

        /// <summary>
        /// The button and the context-menu item run the same delete path.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (sectionTable.SelectedRows.Count > 0)
            {
                DataGridViewRow row = sectionTable.SelectedRows[0];
                DeleteSectionRow(row);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sectionTable.SelectedRows.Count > 0)
            {
                DataGridViewRow row = sectionTable.SelectedRows[0];
                DeleteSectionRow(row);
            }
        }

        private void findButton_Click(object sender, EventArgs e)
        {
            if (sectionTable.SelectedRows.Count > 0)
            {
                LocateSection(sectionTable.SelectedRows[0]);
                // The row may have been refreshed by LocateSection, so the controls are reset from
                // its new info.
                UpdateControlsFromSectionTableSelection();
            }
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sectionTable.SelectedRows.Count > 0)
            {
                // Locates the selected row the same way as findButton_Click, but does not reset
                // the controls afterwards.
                LocateSection(sectionTable.SelectedRows[0]);
            }
        }
        #endregion
    }
}
