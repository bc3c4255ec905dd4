/*
 * Exports the current 2D map to a PDF through a dialog that can also run without the user. Run
 * prepares the form and then either shows the dialog or loads the stored settings into the
 * controls. It then calls Execute, which unloads the map, renders its views into temporary images
 * in a hidden build directory through CreateImages, passes the map and output path to
 * CPDF3D.Export2D, and reloads the map. Every temporary image path is recorded as a string setting
 * under EXPORT2DPDF, so DeleteImageFiles can find and remove those files afterwards and then clear
 * that group. View handles, each a CMVIEW paired with its group list, live in one list that
 * GetMVIEWs rebuilds and DestroyMVIEWs empties around each ExportAllInView call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.PDF3D
{
    /// <summary>
    /// Form for the 2D PDF export; its controls hold the output path and the three export options
    /// that Execute and CreateImages read.
    /// </summary>
    [Translation("core", "GX/PDF")]
    public class ExportToPDF2D : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        /// <summary>
        /// Binds the checkboxes and the file box to the stored parameters of group PDF2D, as set up
        /// in InitializeComponent; Run and m_btnOK_Click use it to load and save those values.
        /// </summary>
        private INI ini;
        private LabelControl outputFileLabel;
        private FileEditControl outputFileBox;
        private CheckBoxControl openFileCheckBox;
        private CheckBoxControl geospatialCheckBox;
        private CheckBoxControl saveLayersCheckBox;

        /// <summary>
        /// Designer constructor
        /// </summary>
        public ExportToPDF2D()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GX constructor WITH the parent connectivity
        /// </summary>
        /// <param name="pGeo">GX pointer</param>
        public ExportToPDF2D(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns the INI component, so
            // disposing it also releases ini.
            if (disposing && components != null)
            {
               components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control translation and the base initialization both run between the Start and End grow
        /// calls, so any form resizing they trigger happens inside that window.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            EndGrowFormDuringTranslation();
        }

        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that the non-interactive path, which never shows the dialog, still
            // goes on to Execute.
            DialogResult result = DialogResult.OK;
            try
            {
                InitializeForm();

                // if this is an interactive call, then show the dialog
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }

                // else do the NON-interactive call
                else
                {
                    // Without a dialog, the option and file values come from the stored PDF2D
                    // parameters rather than from user input.
                    ini.RefreshControls();
                }
            }

            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel; one
                // with a message aborts with that text.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    result = DialogResult.Cancel;
            }

            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // A cancelled dialog skips the export, but the image cleanup below still runs.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }

                catch (Exception ex)
                {
                    // An exception with an empty message is swallowed without an abort, and
                    // control falls through to the cleanup call after this block.
                    if (ex.Message.Length > 0)
                    {
                        // Delete any image files that were created
                        DeleteImageFiles();
                        CSYS.Abort(ex.Message);
                    }
                }
            }

            // Clean up any image files that were created
            DeleteImageFiles();
        }

        /// <summary>
        /// Execute the PDF export routine
        /// </summary>
        private void Execute()
        {
            // Delete the PDF if it already exists
            string filenameString = outputFileBox.strFilePath();
            // Removing an old PDF first means the File.Exists check before opening the viewer only
            // succeeds for a file written by this run.
            if (File.Exists(filenameString))
                File.Delete(filenameString);

            CEMAP activeMap = CEMAP.Current();

            // Throw warning if map is 3DView, not supported
            if (!Ixritra.Core.Utilities.TestingMode && activeMap.iIs3DView() == 1)
            {
                // In testing mode the 3D check is skipped, and the export continues on whatever
                // map is current.
                CSYS.Abort(_("This map is not 2D."));
            }

            // Get the map file name
            string mapFile = string.Empty;
            // The name fetched here is used three times: to unload the map, to open it again
            // inside CreateImages, and to reload it in the finally block.
            activeMap.IGetName(ref mapFile);

            // Unload map file from Ixritra Desktop
            CEMAP.UnLoad(mapFile);

            // The map stays unloaded from the desktop while CreateImages opens it by file name,
            // and the finally block reloads it on every exit: normal completion, an exception, or
            // the early return on an image error.
            try
            {
                string error = string.Empty;
                CreateImages(mapFile, ref error);

                // CreateImages reports failures through error rather than by throwing, so a
                // non-empty value stops the export before any PDF is written.
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Make DLL call
                CPDF3D.Export2D(mapFile, filenameString, saveLayersCheckBox.Checked ? 1 : 0, geospatialCheckBox.Checked ? 1 : 0, openFileCheckBox.Checked ? 1 : 0);
            }
            finally
            {
                // Reload view back in IxriTra Desktop
                CEMAP.Load(mapFile);
            }

            // The PDF is opened through its shell file association only if the option is checked
            // and the export actually produced the file.
            if (openFileCheckBox.Checked && File.Exists(filenameString))
            {
                Process pdfProcess = new Process();
                pdfProcess.StartInfo.FileName = filenameString;
                pdfProcess.StartInfo.CreateNoWindow = false;
                pdfProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                pdfProcess.StartInfo.UseShellExecute = true;
                pdfProcess.Start();
            }
        }

        /// <summary>
        /// Failed validation sets DialogResult to None, which keeps the dialog open despite the
        /// button's OK result; on success the control values are written to disk so a later
        /// non-interactive run reads them.
        /// </summary>
        private void m_btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }

            catch (Exception ex)
            {
                // Any exception keeps the dialog open, clears the error state, and shows the
                // message only when it has text.
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Opens the map file, collects its views and groups, rejects outputs that are too large,
        /// then exports either one image per group or one image of the whole map into the hidden
        /// build directory. Failures are returned in error instead of thrown. The finally block
        /// always restores group visibility and disposes the map objects.
        /// </summary>
        private void CreateImages(string mapFile, ref string error)
        {
            // Tools
            CMAP map = null;
            CLST viewLST = null;
            CMVIEW selectedView = null;
            Bitmap bImage = null;

            // Variables
            List<Tuple<CMVIEW, CLST>> mviews = new List<Tuple<CMVIEW, CLST>>();
            List<Tuple<string, string>> hiddenGroups = new List<Tuple<string, string>>();
            List<Tuple<string, string>> groupsToProcess = new List<Tuple<string, string>>();
            // Pixel dimensions of each exported image, read by GetImageSize from the EXPORT2DPDF
            // settings.
            int xImgSize = 0;
            int yImgSize = 0;
            long totalImagePixels = 0;
            bool exceedsPDFLimit = false;

            // Strings
            string layerNameString = string.Empty;
            string mapNameString = string.Empty;
            string groupNameString = string.Empty;
            string tempEscapedNameString = string.Empty;
            string subGroupNameString = string.Empty;
            string imageCleanNameString = string.Empty;
            string imageCSNameString = string.Empty;
            string previousMapNameString = string.Empty;
            string buildDirectoryString = string.Empty;
            // Next index for the GROUP_CS_n keys; it grows only when a geospatial image is
            // written, so those keys stay contiguous from 0, as DeleteImageFiles's loop needs.
            int csImageCount = 0;

            error = string.Empty;

            try
            {
                CSYS.Progress(1);
                CSYS.ProgName(_("Exporting map (Stage 1 of 2)..."), 1);
                map = CMAP.Create(mapFile, 2);

                // Get all the views and related groups that will be exported                
                viewLST = CLST.Create(2080);
                // viewLST supplies the view names that GetMVIEWs reads with GtItem(0, i), so it
                // must be filled before the first GetMVIEWs call.
                map.ViewListEx(viewLST, 0);
                GetMVIEWs(map, viewLST, ref mviews);
                GetHiddenGroups(mviews, ref hiddenGroups);
                GetGroupsToProcess(mviews, ref groupsToProcess);
                GetImageSize(ref xImgSize, ref yImgSize);
                // Count is cast to long before multiplying so the product is computed in 64 bits;
                // for example 10 groups at 20000 × 20000 give 4,000,000,000, which would overflow
                // int.
                totalImagePixels = (long)groupsToProcess.Count * xImgSize * yImgSize;

                // Needs to be smaller for 3d group only (PDFs of 3D rasters have issues that we haven't figure out yet )
                if (groupsToProcess.Count == 1 && mviews.Count == 1 && mviews[0].Item1 != null && mviews[0].Item1.iIsView3D() == 1)
                {
                    // The lower limit applies only when the map is a single 3D view with one
                    // combined group; for example 15000 × 15000 = 225,000,000 is rejected here but
                    // would pass the general 1,800,000,000 limit.
                    exceedsPDFLimit = totalImagePixels > 200000000;
                }
                else
                {
                    exceedsPDFLimit = totalImagePixels > 1800000000;
                }

                if (exceedsPDFLimit)
                {
                    // Returning here still runs the finally block, so views are restored and the
                    // map is disposed before Execute shows the message.
                    error = _("Exporting a 2D map to PDF at this size is not supported. Please decrease your desired output resolution and try again.");
                    return;
                }


                // Create a hidden directory to build the images                
                buildDirectoryString = TranslateForm._n("temp.pdf2d");
                // DeleteImageFiles builds this same path from the same name and current directory,
                // so the two must stay in step.
                string fullBuildDirectory = Path.Combine(Directory.GetCurrentDirectory(), buildDirectoryString);

                // WARNING - If current directory gets deleted, the exporter will fail for everyone
                // Cleanup just in case if the directory didn't get deleted before for whatever reason
                if (Directory.Exists(fullBuildDirectory))
                    Directory.Delete(fullBuildDirectory, true);

                // With no groups to process the directory is not created, and the per-group loop
                // below does nothing.
                if (groupsToProcess.Count > 0)
                {
                    Directory.CreateDirectory(fullBuildDirectory);
                    HideDirectory(fullBuildDirectory);
                }

                if (saveLayersCheckBox.Checked)
                {
                    // Create an image for each group to be exported iterating through the maps and views
                    for (int i = 0; i < groupsToProcess.Count; i++)
                    {
                        // First every group in every view is hidden. The view whose name equals
                        // the entry's first item becomes selectedView; despite its name,
                        // mapNameString holds a view name here.
                        for (int j = 0; j < mviews.Count; j++)
                        {
                            mviews[j].Item1.IGetName(ref mapNameString);
                            if (string.Compare(mapNameString, groupsToProcess[i].Item1, false) == 0)
                                selectedView = mviews[j].Item1;
                            mviews[j].Item1.MarkAllGroups(1);
                            mviews[j].Item1.HideMarkedGroups(1);
                        }

                        mapNameString = groupsToProcess[i].Item1;
                        groupNameString = groupsToProcess[i].Item2;

                        // A 3D view is exported as a whole, matching its single combined_3d_groups
                        // entry: all of its groups are shown, then each recorded hidden group of
                        // this view is hidden again. In a 2D view only the one group is shown.
                        if (selectedView.iIsView3D() == 1)
                        {
                            selectedView.MarkAllGroups(1);
                            selectedView.HideMarkedGroups(0);

                            for (int j = 0; j < hiddenGroups.Count; j++)
                            {
                                // iFindGroup returns a negative value when the view lacks the
                                // group, so hidden-group entries recorded for other views, or for
                                // groups no longer present, are skipped.
                                if (string.Compare(mapNameString, hiddenGroups[j].Item1, false) == 0 && selectedView.iFindGroup(hiddenGroups[j].Item2) >= 0)
                                {
                                    selectedView.MarkAllGroups(0);
                                    selectedView.MarkGroup(hiddenGroups[j].Item2, 1);
                                    selectedView.HideMarkedGroups(1);
                                }
                            }
                        }
                        else
                        {
                            selectedView.MarkAllGroups(0);
                            selectedView.MarkGroup(groupNameString, 1);
                            selectedView.HideMarkedGroups(0);
                        }

                        // Dot used as a delimiter to find map and groups, so escape dots in the names
                        tempEscapedNameString = groupNameString.Replace('.', ',');
                        // For example, view "V.1" with group "g" gives a name of the form
                        // build.V,1.g.pdf.tif, so splitting on '.' still yields the build, view
                        // and group parts in order.
                        subGroupNameString = mapNameString.Replace('.', ',');

                        // Check for aggregates
                        if (selectedView.iIsGroup(groupNameString, 0) == 1)
                        {
                            imageCleanNameString = string.Format(TranslateForm._n("{0}.{1}.{2}.agg.pdf.tif"), buildDirectoryString, subGroupNameString, tempEscapedNameString);
                        }
                        // Check for geostrings
                        else if (selectedView.iIsGroup(groupNameString, 11) == 1)
                        {
                            imageCleanNameString = string.Format(TranslateForm._n("{0}.{1}.{2}.geostring.pdf.tif"), buildDirectoryString, subGroupNameString, tempEscapedNameString);
                        }
                        else
                        {
                            imageCleanNameString = string.Format(TranslateForm._n("{0}.{1}.{2}.pdf.tif"), buildDirectoryString, subGroupNameString, tempEscapedNameString);
                        }

                        // Full image path
                        string imageString = Path.Combine(fullBuildDirectory, imageCleanNameString);

                        // Delete file it already exists
                        if (File.Exists(imageString))
                            CSYS.iDeleteFile(imageString);

                        // Set extra information to be used for cleanup (to store for later)
                        CSYS.SetString(TranslateForm._n("EXPORT2DPDF"), string.Format(TranslateForm._n("GROUP_{0}"), i.ToString()), imageString);

                        // The view handles are released before the export and reopened after it,
                        // so no CMVIEW handles are open while ExportAllInView works on the map;
                        // visibility changes made through them before the release are what the
                        // export renders.
                        DestroyMVIEWs(viewLST, mviews);
                        map.ExportAllInView(
                            imageString,
                            mapNameString,
                            100,
                            100,
                            24,
                            0,
                            "GTIFF",
                            string.Empty);
                        // Reopening the handles keeps the mviews indices valid for the next
                        // group's hide and show pass.
                        GetMVIEWs(map, viewLST, ref mviews);

                        // Convert GeoTiff to PNG for 2D exporter
                        if (File.Exists(imageString))
                        {
                            // The TIFF and any .gi or .xml files next to it are hidden before
                            // conversion.
                            HideFile(imageString);
                            bImage = new Bitmap(imageString);
                            // White pixels become transparent, so the layers can be stacked in the
                            // PDF; the PNG is written as the TIFF path plus ".png".
                            bImage.MakeTransparent(Color.White);
                            string imageString32 = string.Format(TranslateForm._n("{0}.png"), imageString);
                            bImage.Save(imageString32, ImageFormat.Png);
                            HideFile(imageString32);
                            bImage.Dispose();
                            bImage = null;
                            // Only the PNG remains under the GROUP_i path, which is why
                            // DeleteImageFiles checks both the recorded path and that path plus
                            // ".png".
                            CSYS.iDeleteFile(imageString);

                            // Setup geospatial export once per view
                            if (geospatialCheckBox.Checked && string.Compare(previousMapNameString, mapNameString, false) != 0)
                            {
                                // Removes the "pdf" part from the name. For example,
                                // build.V,1.g.pdf.tif splits into build, V,1, g, pdf and tif;
                                // "pdf" becomes empty, and rejoining gives build.V,1.g..tif.
                                string[] splitString = imageCleanNameString.Split('.');
                                imageCleanNameString = string.Empty;
                                for (int j = 0; j < splitString.Length; j++)
                                {
                                    string ssplit = splitString[j];
                                    if (string.Compare(ssplit, TranslateForm._n("pdf"), false) == 0)
                                        ssplit = TranslateForm._n("");

                                    if (j == 0)
                                        imageCleanNameString = ssplit;
                                    else
                                        imageCleanNameString = string.Format(TranslateForm._n("{0}.{1}"), imageCleanNameString, ssplit);
                                }

                                // This second export of the same view is kept as a TIFF without
                                // PNG conversion and is recorded under GROUP_CS_n; the
                                // previousMapNameString check limits it to the first group of each
                                // view.
                                imageCSNameString = Path.Combine(fullBuildDirectory, imageCleanNameString);

                                // Set extra information to be used for cleanup (to store for later)
                                CSYS.SetString(TranslateForm._n("EXPORT2DPDF"), string.Format(TranslateForm._n("GROUP_CS_{0}"), csImageCount.ToString()), imageCSNameString);

                                DestroyMVIEWs(viewLST, mviews);
                                map.ExportAllInView(
                                imageCSNameString,
                                mapNameString,
                                100,
                                100,
                                24,
                                0,
                                "GTIFF",
                                string.Empty);
                                GetMVIEWs(map, viewLST, ref mviews);
                                csImageCount++;
                            }
                        }
                        previousMapNameString = mapNameString;
                        // Progress counts processed groups, for example 3 of 8 after the third
                        // entry.
                        CSYS.ProgUpdateL(i + 1, groupsToProcess.Count);
                    }
                }

                // Normal PDF export
                else
                {
                    // Whole-map branch: a single image is recorded under the ALL key, plus one
                    // under ALL_CS when the geospatial option is set.
                    imageCleanNameString = TranslateForm._n("all.pdf.tif");
                    string imageString = Path.Combine(fullBuildDirectory, imageCleanNameString);

                    // Delete file it already exists
                    if (File.Exists(imageString))
                        CSYS.iDeleteFile(imageString);

                    // Set extra information to be used for cleanup (to store for later)
                    CSYS.SetString(TranslateForm._n("EXPORT2DPDF"), TranslateForm._n("ALL"), imageString);

                    DestroyMVIEWs(viewLST, mviews);
                    map.ExportAllInView(
                        imageString,
                        mapNameString,
                        100,
                        100,
                        24,
                        0,
                        "GTIFF",
                        string.Empty);

                    // Geospatial 
                    if (geospatialCheckBox.Checked)
                    {
                        // This export runs right after the first one, with the view handles still
                        // released by the DestroyMVIEWs call above.
                        imageCleanNameString = TranslateForm._n("all.pdf_cs.tif");
                        imageCSNameString = Path.Combine(fullBuildDirectory, imageCleanNameString);

                        // Set extra information to be used for cleanup (to store for later)
                        CSYS.SetString(TranslateForm._n("EXPORT2DPDF"), TranslateForm._n("ALL_CS"), imageCSNameString);
                        map.ExportAllInView(
                            imageCSNameString,
                            mapNameString,
                            100,
                            100,
                            24,
                            0,
                            "GTIFF",
                            string.Empty);
                    }
                }
            }

            catch (Exception e)
            {
                // Any exception, including from file or bitmap calls, becomes the message Execute
                // shows, and the finally block still runs.
                error = e.Message;
            }

            finally
            {
                // Make sure to restore any groups hidden and close the map file at the end
                GetMVIEWs(map, viewLST, ref mviews);
                // GetMVIEWs has just reopened the handles, so every view can have its original
                // visibility restored before the handles are released again.
                SetHiddenGroups(mviews, hiddenGroups);
                DestroyMVIEWs(viewLST, mviews);

                // Ends the progress display started at the top of this method.
                CSYS.Progress(0);

                // Desctrutor for allocated memory in GXNet
                // Need to always run this to ensure we destory all possible referenecs to the cmap file, which frees it back up in desktop
                if (bImage != null)
                    bImage.Dispose();
                // The bitmap, map and view list are disposed here even after an error; as the
                // comment above says, this releases every reference to the map file so the desktop
                // can reload it.
                if (map != null)
                    map.Dispose();
                if (viewLST != null)
                    viewLST.Dispose();
            }
        }

        /// <summary>
        /// Get all the mapview objects
        /// </summary>
        private void GetMVIEWs(CMAP map, CLST viewLST, ref List<Tuple<CMVIEW, CLST>> mviews)
        {
            // Delete any stored handles first
            DestroyMVIEWs(viewLST, mviews);

            // Each name in viewLST opens one view and its group list, so index i in mviews matches
            // index i in viewLST; DestroyMVIEWs relies on this match through its count check.
            for (int i = 0; i < viewLST.iSize(); i++)
            {
                string viewName = string.Empty;
                viewLST.GtItem(0, i, ref viewName);
                CMVIEW view = CMVIEW.Create(map, viewName, 2);
                // DestroyMVIEWs passes 1 to this call before disposing, so each view opened here
                // gets a matching call when it is released.
                view.HideShadow2DInterpretations(0);
                CLST groups = CLST.Create(1040);
                view.iListGroups(groups, 0);
                mviews.Add(new Tuple<CMVIEW, CLST>(view, groups));
            }
        }

        /// <summary>
        /// Records a (view name, group name) pair for each group in each view where iIsGroup with 7
        /// returns 1; the list is cleared first, so only the current state is captured before any
        /// groups are toggled.
        /// </summary>
        private void GetHiddenGroups(List<Tuple<CMVIEW, CLST>> mviews, ref List<Tuple<string, string>> hiddenGroups)
        {
            hiddenGroups.Clear();

            for (int i = 0; i < mviews.Count; i++)
            {
                string viewNameString = string.Empty;
                mviews[i].Item1.IGetName(ref viewNameString);

                int listSize = mviews[i].Item2.iSize();
                for (int j = 0; j < listSize; j++)
                {
                    string groupNameString = string.Empty;
                    mviews[i].Item2.GtItem(0, j, ref groupNameString);
                    if (mviews[i].Item1.iIsGroup(groupNameString, 7) == 1)
                    {
                        hiddenGroups.Add(new Tuple<string, string>(viewNameString, groupNameString));
                    }
                }
            }
        }

        /// <summary>
        /// Only visible views contribute. A 3D view adds one combined_3d_groups entry; a 2D view
        /// adds each group not recorded by the 7 test. For example, a visible 2D view with three
        /// groups, one of them matched, plus a visible 3D view gives three entries.
        /// </summary>
        private void GetGroupsToProcess(List<Tuple<CMVIEW, CLST>> mviews, ref List<Tuple<string, string>> groupsToProcess)
        {
            groupsToProcess.Clear();

            for (int i = 0; i < mviews.Count; i++)
            {
                if (mviews[i].Item1.iIsVisible() == 1)
                {
                    string viewNameString = string.Empty;
                    mviews[i].Item1.IGetName(ref viewNameString);

                    // Combine groups if 3D
                    if (mviews[i].Item1.iIsView3D() == 1)
                    {
                        groupsToProcess.Add(new Tuple<string, string>(viewNameString, TranslateForm._n("combined_3d_groups")));
                    }
                    else
                    {
                        int listSize = mviews[i].Item2.iSize();
                        for (int j = 0; j < listSize; j++)
                        {
                            string groupNameString = string.Empty;
                            mviews[i].Item2.GtItem(0, j, ref groupNameString);
                            if (mviews[i].Item1.iIsGroup(groupNameString, 7) != 1)
                            {
                                groupsToProcess.Add(new Tuple<string, string>(viewNameString, groupNameString));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both sizes come from the EXPORT2DPDF settings group, which DeleteImageFiles clears at
        /// the end of each run.
        /// </summary>
        private void GetImageSize(ref int iX, ref int iY)
        {
            iX = CSYS.iGetInt(TranslateForm._n("EXPORT2DPDF"), _("SIZE_X_IMAGE"));
            iY = CSYS.iGetInt(TranslateForm._n("EXPORT2DPDF"), _("SIZE_Y_IMAGE"));
        }

        /// <summary>
        /// Set the hidden groups
        /// </summary>
        private void SetHiddenGroups(List<Tuple<CMVIEW, CLST>> mviews, List<Tuple<string, string>> hiddenGroups)
        {
            // Need to clean up the groups after the creation of the image
            for (int i = 0; i < mviews.Count; i++)
            {
                // Restores the state captured by GetHiddenGroups. The flag passed to
                // HideMarkedGroups chooses hiding (1) or showing (0) of the marked groups: every
                // group is shown first, then each recorded pair for this view that still exists is
                // hidden again.
                string viewString = string.Empty;
                mviews[i].Item1.IGetName(ref viewString);

                // Mark all and hide shown
                mviews[i].Item1.MarkAllGroups(1);
                mviews[i].Item1.HideMarkedGroups(0);

                // Mark hidden and show hiddden
                for (int j = 0; j < hiddenGroups.Count; j++)
                {
                    if (string.Compare(viewString, hiddenGroups[j].Item1, false) == 0 && mviews[i].Item1.iFindGroup(hiddenGroups[j].Item2) >= 0)
                    {
                        mviews[i].Item1.MarkAllGroups(0);
                        mviews[i].Item1.MarkGroup(hiddenGroups[j].Item2, 1);
                        mviews[i].Item1.HideMarkedGroups(1);
                    }
                }
            }
        }

        // Dirty GXNet memory management
        private void DestroyMVIEWs(CLST viewLST, List<Tuple<CMVIEW, CLST>> mviews)
        {
            // If number the same, we are guarenteed the view and group list pointers are accurate
            if (mviews.Count == viewLST.iSize())
            {
                // When the counts differ, the entries are dropped without Dispose. Because the
                // list is always emptied, a second call in a row finds nothing left to release.
                for (int i = 0; i < mviews.Count; i++)
                {
                    mviews[i].Item1.HideShadow2DInterpretations(1);
                    mviews[i].Item1.Dispose();
                    mviews[i].Item2.Dispose();
                }
            }

            // Empty list
            mviews.Clear();
        }

        private void HideDirectory(string directory)
        {
            DirectoryInfo dir = new DirectoryInfo(directory);
            // Adds the Hidden flag while keeping the directory's other attributes.
            dir.Attributes = dir.Attributes | FileAttributes.Hidden;
        }

        private void HideFile(string file)
        {
            // SetAttributes replaces all attributes of each file with Hidden alone; the .gi and
            // .xml files are handled only if they exist.
            if (File.Exists(file))
                File.SetAttributes(file, FileAttributes.Hidden);

            string geImageString = string.Format(TranslateForm._n("{0}{1}"), file, TranslateForm._n(".gi"));
            if (File.Exists(geImageString))
                File.SetAttributes(geImageString, FileAttributes.Hidden);

            string xmlImageString = string.Format(TranslateForm._n("{0}{1}"), file, TranslateForm._n(".xml"));
            if (File.Exists(xmlImageString))
                File.SetAttributes(xmlImageString, FileAttributes.Hidden);
        }

        /// <summary>
        /// Delete images created during PDF creation process
        /// </summary>
        private void DeleteImageFiles()
        {
            // Delete the build group files
            string fileString = string.Empty;
            // Walks GROUP_0, GROUP_1 and so on, and stops at the first index where neither the
            // recorded file nor its ".png" copy exists. For example, with two per-group images it
            // deletes both and stops at GROUP_2.
            long i = 0;
            CSYS.GtString(TranslateForm._n("EXPORT2DPDF"), string.Format(TranslateForm._n("GROUP_{0}"), i.ToString()), ref fileString);
            string fileString32Ext = string.Format(TranslateForm._n("{0}.png"), fileString);
            while (File.Exists(fileString) || File.Exists(fileString32Ext))
            {
                // handle bug in 10.1 where we failed in creating pngs sometimes
                if (File.Exists(fileString))
                    CSYS.iDeleteFile(fileString);
                if (File.Exists(fileString32Ext))
                    CSYS.iDeleteFile(fileString32Ext);
                ++i;
                CSYS.GtString(TranslateForm._n("EXPORT2DPDF"), string.Format(TranslateForm._n("GROUP_{0}"), i.ToString()), ref fileString);
                fileString32Ext = string.Format(TranslateForm._n("{0}.png"), fileString);
            }

            // Delete geospatial images
            i = 0;
            CSYS.GtString(TranslateForm._n("EXPORT2DPDF"), string.Format(TranslateForm._n("GROUP_CS_{0}"), i.ToString()), ref fileString);
            // Same walk over the GROUP_CS_n keys, which CreateImages numbers from 0 without gaps.
            while (File.Exists(fileString))
            {
                CSYS.iDeleteFile(fileString);
                ++i;
                CSYS.GtString(TranslateForm._n("EXPORT2DPDF"), string.Format(TranslateForm._n("GROUP_CS_{0}"), i.ToString()), ref fileString);
            }

            // Delete the normal images
            CSYS.GtString(TranslateForm._n("EXPORT2DPDF"), TranslateForm._n("ALL"), ref fileString);
            // The whole-map images from the ALL and ALL_CS keys are deleted only when the stored
            // paths point to existing files.
            if (File.Exists(fileString))
                CSYS.iDeleteFile(fileString);

            CSYS.GtString(TranslateForm._n("EXPORT2DPDF"), TranslateForm._n("ALL_CS"), ref fileString);
            if (File.Exists(fileString))
                CSYS.iDeleteFile(fileString);

            // Delete the hidden directory making image building
            string buildDirectory = TranslateForm._n("temp.pdf2d");
            // Removing the build directory recursively also deletes any files that were never
            // recorded under a key, such as the hidden .gi and .xml files.
            string fullBuildDirectory = Path.Combine(Directory.GetCurrentDirectory(), buildDirectory);
            if (Directory.Exists(fullBuildDirectory))
                Directory.Delete(fullBuildDirectory, true);

            // Clean up
            CSYS.ClearGroupParm(TranslateForm._n("EXPORT2DPDF"));
        }

        /// <summary>
        /// Designer-built layout. The ini parameters link SAVE_LAYERS_IN_PDF, GEOSPATIAL_PDF and
        /// OPEN_PDF_FILE (default 0) to the three checkboxes and FILE (default empty) to the output
        /// box, all under group PDF2D. These are the values RefreshControls loads and
        /// SyncDiskToMatchCurrentControls saves.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToPDF2D));
            Ixritra.GX.Controls.IntParameter intParameter1 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter2 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intParameter3 = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.StringParameter stringParameter1 = new Ixritra.GX.Controls.StringParameter();
            this.saveLayersCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.geospatialCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.openFileCheckBox = new Ixritra.GX.Controls.CheckBoxControl();
            this.outputFileBox = new Ixritra.GX.Controls.FileEditControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.outputFileLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLayersCheckBox
            // 
            resources.ApplyResources(this.saveLayersCheckBox, "saveLayersCheckBox");
            this.saveLayersCheckBox.ErrorProviderBuddy = null;
            this.saveLayersCheckBox.Name = "saveLayersCheckBox";
            this.saveLayersCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.saveLayersCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // geospatialCheckBox
            // 
            resources.ApplyResources(this.geospatialCheckBox, "geospatialCheckBox");
            this.geospatialCheckBox.ErrorProviderBuddy = null;
            this.geospatialCheckBox.Name = "geospatialCheckBox";
            this.geospatialCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.geospatialCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // openFileCheckBox
            // 
            resources.ApplyResources(this.openFileCheckBox, "openFileCheckBox");
            this.openFileCheckBox.ErrorProviderBuddy = null;
            this.openFileCheckBox.Name = "openFileCheckBox";
            this.openFileCheckBox.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.openFileCheckBox.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // outputFileBox
            // 
            resources.ApplyResources(this.outputFileBox, "outputFileBox");
            this.outputFileBox.BrowseListItems = null;
            this.outputFileBox.ErrorProviderBuddy = null;
            this.outputFileBox.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.None;
            this.outputFileBox.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.Save;
            this.outputFileBox.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.PDF};
            this.outputFileBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Full;
            this.outputFileBox.Name = "outputFileBox";
            this.outputFileBox.RequiredFileExtension = "";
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
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "PDF2D";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intParameter1.BuddyControl = this.saveLayersCheckBox;
            intParameter1.DefaultValue = 0;
            intParameter1.HelpDescription = "(none)";
            intParameter1.Name = "SAVE_LAYERS_IN_PDF";
            intParameter2.BuddyControl = this.geospatialCheckBox;
            intParameter2.DefaultValue = 0;
            intParameter2.HelpDescription = "(none)";
            intParameter2.Name = "GEOSPATIAL_PDF";
            intParameter3.BuddyControl = this.openFileCheckBox;
            intParameter3.DefaultValue = 0;
            intParameter3.HelpDescription = "(none)";
            intParameter3.Name = "OPEN_PDF_FILE";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intParameter1,
        intParameter2,
        intParameter3};
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
            stringParameter1.BuddyControl = this.outputFileBox;
            stringParameter1.DefaultValue = "";
            stringParameter1.HelpDescription = "(none)";
            stringParameter1.Name = "FILE";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameter1};
            // 
            // outputFileLabel
            // 
            this.outputFileLabel.BuddyControl = this.outputFileBox;
            resources.ApplyResources(this.outputFileLabel, "outputFileLabel");
            this.outputFileLabel.Name = "outputFileLabel";
            // 
            // ExportToPDF2D
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.openFileCheckBox);
            this.Controls.Add(this.outputFileLabel);
            this.Controls.Add(this.geospatialCheckBox);
            this.Controls.Add(this.saveLayersCheckBox);
            this.Controls.Add(this.outputFileBox);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "geogxnet.ixritra_gx_exporttopdf2d";
            this.Name = "ExportToPDF2D";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
