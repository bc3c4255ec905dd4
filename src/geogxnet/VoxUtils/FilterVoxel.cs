/*
 * Shows and runs a dialog that filters a voxel into a new voxel file, using a chosen filter code,
 * an optional filter file, a pass count and a dummy-handling choice. Run prepares the controls and
 * shows the dialog only in an interactive session, then calls Execute, which validates again,
 * calls CVOX.Filter and logs a memory estimate through LogMemoryUsage.
 * SetupControlsBasedOnSelectedFilter runs at start-up and on every filter change, limiting the
 * pass count and enabling the filter-file box to suit the filter. The filterFilePath field is the
 * only state kept across those calls.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// FilterVoxel dialog class.
    /// </summary>
    [TranslationAttribute("core", "GX/Voxel")]
    public partial class FilterVoxel : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// Holds the last non-blank filter-file path while a non-file filter is selected, so
        /// choosing "From file" again puts it back. Execute declares a local of the same name, so
        /// this field is not what reaches the filter call.
        /// </summary>
        private string filterFilePath = String.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FilterVoxel()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used when the dialog is invoked from an Oasis montaj task.
        /// </summary>
        /// <param name="pGeo"></param>
        public FilterVoxel(IntPtr pGeo)
            : base(pGeo)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The ini component is created with this container in the designer code, so disposing
            // components also disposes it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the form prior to running the dialog
        /// </summary>
        protected override void InitializeForm()
        {
            // Translation and the filling of both combo boxes happen between the start and end
            // grow calls, so the form can size itself to the translated text.
            StartGrowFormDuringTranslation();
            TranslateControls();
            base.InitializeForm();

            // Each item's value is the filter code as a string; Execute parses it with int.Parse
            // and passes it to CVOX.Filter, and LogMemoryUsage uses it as an array index.
            comboBoxControlFilters.AddItem(_("Smoothing"), 1.ToString());
            comboBoxControlFilters.AddItem(_("Laplace"), 2.ToString());
            comboBoxControlFilters.AddItem(_("Total gradient"), 6.ToString());
            comboBoxControlFilters.AddItem(_("From file"), 0.ToString());
            // The X, Y and Z gradients (codes 3, 4, 5) are added only when the session is not
            // interactive, so only a scripted run can choose them.
            if (CSYS.iInteractive() == 0)
            {
                comboBoxControlFilters.AddItem(_("X gradient"), 3.ToString());
                comboBoxControlFilters.AddItem(_("Y gradient"), 4.ToString());
                comboBoxControlFilters.AddItem(_("Z gradient"), 5.ToString());
            }

            // Called only once the list holds its items, after they are added.
            ini.RefreshControl(comboBoxControlFilters);

            // The values "0" and "1" are parsed as the dummy-handling code in Execute; the
            // designer's default for this parameter is "1", the Interpolate item.
            comboBoxControlDummyHandling.AddItem(_("Dummy"), TranslateForm._n("0"));
            comboBoxControlDummyHandling.AddItem(_("Interpolate"), TranslateForm._n("1"));

            ini.RefreshControl(comboBoxControlDummyHandling);

            EndGrowFormDuringTranslation();

            // Runs last so the pass limit and the filter-file box match whichever filter was
            // restored above.
            SetupControlsBasedOnSelectedFilter();
        }

        /// <summary>
        /// Validate the entire dialog.
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            // Accumulates failures; no later step sets it back to true.
            bool bValid = true;

            // do the control validation first
            if (!(base.bValidateDialog(ref strINIError, bUseErrorProvider)))
            {
                bValid = false;
            }

            if (bValid)
            {
                // The input voxel is opened only when base validation passed, so CVOX.Create never
                // receives a path the control checks have rejected.
                string inputVoxelFilePath = fileEditControlInputVoxel.strFilePath();

                using (CVOX inputVox = CVOX.Create(inputVoxelFilePath))
                {
                    // Both checks run even if the first fails, so both messages can be reported
                    // together.
                    ValidateThatVoxelIsNotThematic(ref bValid, inputVox, ref strINIError, bUseErrorProvider);
                    ValidateThatVoxelIsNotAVectorVoxel(ref bValid, inputVox, ref strINIError, bUseErrorProvider);
                }
            }

            return bValid;
        }

        /// <summary>
        /// Only clears bValid and appends to strINIError, never resets them, so it can be chained
        /// with other checks.
        /// </summary>
        private void ValidateThatVoxelIsNotThematic(ref bool bValid, CVOX vox, ref string strINIError, bool bUseErrorProvider)
        {
            if (vox.iIsThematic() == 1)
            {
                bValid = false;

                string errorStr = _("The input voxel cannot be a lithology voxel.");

                // use errorprovider to communicate with user
                if (bUseErrorProvider) ControlErrorProvider.SetError(fileEditControlInputVoxel, errorStr);

                // Use ini to communicate with OASIS
                strINIError += fileEditControlInputVoxel.FormatINIErrorString(errorStr);
            }
        }

        private void ValidateThatVoxelIsNotAVectorVoxel(ref bool bValid, CVOX vox, ref string strINIError, bool bUseErrorProvider)
        {
            // Same pattern as the thematic check, keyed on iIsVectorVoxel returning 1.
            if (vox.iIsVectorVoxel() == 1)
            {
                bValid = false;

                string errorStr = _("The input voxel cannot be a vector voxel.");

                // use errorprovider to communicate with user
                if (bUseErrorProvider) ControlErrorProvider.SetError(fileEditControlInputVoxel, errorStr);

                // Use ini to communicate with OASIS
                strINIError += fileEditControlInputVoxel.FormatINIErrorString(errorStr);
            }
        }

        /// <summary>
        /// Run method that is called by Ixritra.GXNet.AppGX
        /// Used to initialize and invoke the WinForm dialog.
        /// Inputs and return values are passed as parameters on the GX line.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which never shows the dialog, still goes
            // on to Execute.
            DialogResult dialogResult = DialogResult.OK;

            try
            {
                // initialize all the winform controls
                InitializeForm();

                // conditionally invoke winform dialog if OASIS is being run
                // interactively from a menu/taskbar
                if (CSYS.iInteractive() != 0)
                {
                    dialogResult = this.ShowDialog();
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException with an empty message is treated as a quiet cancel; one
                // with text aborts with that text.
                if (e.Message.Length > 0)
                {
                    CSYS.Abort(e.Message);
                }
                else
                {
                    dialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // oasis has invoked this or it has been invoked from DialogForm/DialogResult OK
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception e)
                {
                    // Exceptions from Execute that carry no message are dropped without an abort.
                    if (e.Message.Length > 0)
                    {
                        CSYS.Abort(e.Message);
                    }
                }
            }
        }

        private void Execute()
        {
            // Validation is repeated here with the error provider off because a scripted run never
            // went through the OK button; errors arrive as one string for CSYS.Abort.
            string strError = String.Empty;
            if (!(bValidateDialog(ref strError, false)))
            {
                CSYS.Abort(strError);
            }

            string inputVoxelFilePath = fileEditControlInputVoxel.strFilePath();
            string outputVoxelFilePath = fileEditControlOutputVoxel.strFilePath();
            int filterOption = int.Parse(comboBoxControlFilters.strGetValue());

            // Saved so the progress setting can be put back after the new voxel is displayed.
            int saveProgressState = CSYS.iProgState();

            // prevent many updates to progress dialog
            CSYS.Progress(1);
            CSYS.ProgName(_("Filtering voxel"), 2);

            Stopwatch stopwatch = null;
            bool success = false;
            try
            {
                // Locking pairs with the unlock in the finally block, which runs whether or not
                // filtering throws.
                Utils.LockLoadedMaps();
                Utils.UnLoadVoxel(outputVoxelFilePath);

                using (CVOX vox = CVOX.Create(inputVoxelFilePath))
                using (CITR.Create())
                {
                    // Stays empty unless the "From file" code 0 is selected.
                    string filterFilePath = string.Empty;

                    if (filterOption == 0)
                    {
                        filterFilePath = fileEditControlFilterFile.strFilePath();
                    }

                    int numberOfPasses = editIntControlNumberOfPasses.CurrentValue();
                    int dummyHandling = int.Parse(comboBoxControlDummyHandling.strGetValue());

                    // Times only the Filter call; if anything throws earlier, stopwatch is still
                    // null when passed to LogMemoryUsage.
                    stopwatch = Stopwatch.StartNew();
                    vox.Filter(filterOption, filterFilePath, numberOfPasses, dummyHandling, outputVoxelFilePath);
                    stopwatch.Stop();
                    success = true;
                }
            }
            finally
            {
                Utils.UnLockLoadedMaps();

                string voxelUsedForMemoryComputation;
                // Sizes come from the output voxel only when filtering succeeded and the file
                // exists; otherwise the input voxel is measured.
                if (File.Exists(outputVoxelFilePath) && success != false)
                {
                    voxelUsedForMemoryComputation = outputVoxelFilePath;
                }
                else
                {
                    voxelUsedForMemoryComputation = inputVoxelFilePath;
                }

                LogMemoryUsage(voxelUsedForMemoryComputation, filterOption, stopwatch, success);
            }

            Utils.DisplayNewVoxel(outputVoxelFilePath);

            // restore original progress state after processing is complete
            CSYS.Progress(saveProgressState);
        }

        private void LogMemoryUsage(string voxel, int filter, Stopwatch stopwatch, bool success)
        {
            long lineNumberOfCubesInX, lineNumberOfCubesInY, lineNumberOfCubesInZ;
            long voxelType, voxelInfo, typeByteSize, bufferSize;
            long estimatedMemoryInKB = 0L, estimatedPeakInKB = 0L;

            Utils.GetVoxelSizeInfo(voxel, out lineNumberOfCubesInX, out lineNumberOfCubesInY, out lineNumberOfCubesInZ, out voxelType, out voxelInfo, out typeByteSize, out bufferSize);

            // Every voxel type other than 5 is sized as 4 bytes per cell.
            if (voxelType != 5)
                typeByteSize = 4;

            // Base count of full-size arrays: one more for multiple enabled passes, two more for
            // total gradient (code 6); smoothing with 3 passes gives 5.
            int nBaseArrayCount = 4;

            long numberOfPasses = editIntControlNumberOfPasses.iGetValue();
            // -2147483647 is the control's designer default, read here as a single pass.
            if (numberOfPasses == -2147483647L)
                numberOfPasses = 1;

            if (editIntControlNumberOfPasses.Enabled && numberOfPasses > 1)
                nBaseArrayCount++;

            if (filter == 6)
                nBaseArrayCount += 2;

            // Evaluates as (bufferSize + (n*t*X*Y*Z)/1024)/1024 in integer arithmetic; n=4, t=4,
            // 100×100×100 cells and bufferSize 0 give 16000000/1024 = 15625, then 15625/1024 = 15.
            estimatedMemoryInKB = (bufferSize + nBaseArrayCount * typeByteSize * lineNumberOfCubesInX * lineNumberOfCubesInY * lineNumberOfCubesInZ / 1024L) / 1024L;

            if (filter == 3 || filter == 4 || filter == 5)
            {
                long[] lineNumberOfCubesInUYZ = new long[3] { lineNumberOfCubesInX, lineNumberOfCubesInY, lineNumberOfCubesInZ };

                // Codes 3, 4, 5 pick the X, Y and Z size, then round up to a multiple of 16: a
                // size of 100 becomes 112, so with t=4 the peak is 256*112*4/1024 = 112.
                long alignment = lineNumberOfCubesInUYZ[filter - 3];
                alignment = 16L * (long)Math.Ceiling((double)alignment / 16d);
                estimatedPeakInKB = 256L * alignment * typeByteSize / 1024L;
            }
            else if (filter == 6)
            {
                estimatedPeakInKB = Utils.MaxColumnOfCubesKilobytesInXYZ(lineNumberOfCubesInX, lineNumberOfCubesInY, lineNumberOfCubesInZ, typeByteSize);
            }
            else
            {
                // Used for codes 0, 1 and 2. Each pencil is padded by two cells per pass, and Z is
                // capped at 16. With X=Y=100, Z=50, one pass, t=4 and n=4: pencils 102, 102, 18
                // give 888, plus 640000, plus 40000, plus block 749088, plus 4*749088, which
                // totals 4426328 and is 4322 after dividing by 1024.
                long pencilSizeInX = lineNumberOfCubesInX + 2 * numberOfPasses;
                long pencilSizeInY = lineNumberOfCubesInY + 2 * numberOfPasses;
                long pencilSizeInZ = Math.Min(lineNumberOfCubesInZ, 16L) + 2 * numberOfPasses;

                estimatedPeakInKB = (pencilSizeInX + pencilSizeInY + pencilSizeInZ) * typeByteSize; // working data caching pencil data
                estimatedPeakInKB += 16L * lineNumberOfCubesInX * lineNumberOfCubesInY * typeByteSize; // Z pencil data in for upward for loop
                estimatedPeakInKB += numberOfPasses * lineNumberOfCubesInX * lineNumberOfCubesInY * typeByteSize; // Z pencil data for downward passes
                long blockSize = pencilSizeInX * pencilSizeInY * pencilSizeInZ * typeByteSize;
                estimatedPeakInKB += blockSize; // extra packed block created for processing
                estimatedPeakInKB += nBaseArrayCount * blockSize;

                estimatedPeakInKB /= 1024L;
            }

            Dictionary<string, string> parameters = Utils.GetPerformanceParameters(stopwatch, success, voxelType, lineNumberOfCubesInX, lineNumberOfCubesInY, lineNumberOfCubesInZ, estimatedMemoryInKB, estimatedPeakInKB);
            // Indexed by filter code, so the order must match codes 0 to 6; a code outside that
            // range throws.
            string[] strFilter = new string[7] { TranslateForm._n("File"), TranslateForm._n("Smoothing"), TranslateForm._n("Laplace"), TranslateForm._n("X Gradient"), TranslateForm._n("Y Gradient"), TranslateForm._n("Z Gradient"), TranslateForm._n("Total Gradient") };
            parameters.Add("FilterType", strFilter[filter]);

            Utils.LogPerformance(TranslateForm._n("FilterVoxel"), estimatedMemoryInKB, parameters);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting None keeps the dialog open; the button's own DialogResult of OK would
                // otherwise close it.
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                // Settings are written to disk only after the whole dialog has passed validation.
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception exception)
            {
                // Only show exceptions that are meaningful to the user
                if (exception.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                CSYS.iClearErrAP(); // Clear all errors as we're already showing the error to the user
                DialogResult = DialogResult.None;
            }
        }

        private void comboBoxControlFilters_SelectedValueChanged(object sender, EventArgs e)
        {
            SetupControlsBasedOnSelectedFilter();
        }

        /// <summary>
        /// Pass limits by code: 1 allows 10, 2 allows 3, 3 to 5 allow 2, and 6 allows 1 with the
        /// box disabled. Code 0 and any unmatched value keep 10 and leave the box enabled.
        /// </summary>
        private void SetupControlsBasedOnSelectedFilter()
        {
            string selectedFilter = comboBoxControlFilters.strGetValue();
            int numberOfPassesMaximum = 10;
            bool numberOfPassesEnabled = true;

            bool filterFromFile = false;
            if (selectedFilter == 0.ToString())
            {
                filterFromFile = true;

                // A blank stored path leaves the control's current value as it is.
                if (!string.IsNullOrWhiteSpace(filterFilePath))
                {
                    fileEditControlFilterFile.SetCurrentValue(filterFilePath);
                }
            }
            else if (selectedFilter == 1.ToString())
            {
                numberOfPassesMaximum = 10;
            }
            else if ((selectedFilter == 3.ToString()) ||
                (selectedFilter == 4.ToString()) ||
                (selectedFilter == 5.ToString()))
            {
                numberOfPassesMaximum = 2;
            }
            else if (selectedFilter == 6.ToString())
            {
                numberOfPassesMaximum = 1;
                numberOfPassesEnabled = false;
            }
            else if (selectedFilter == 2.ToString())
            {
                numberOfPassesMaximum = 3;
                numberOfPassesEnabled = true;
            }

            // When leaving file mode, a non-blank path is stored before the box is cleared, so a
            // blank box never overwrites a remembered path.
            if (!filterFromFile)
            {
                if (!string.IsNullOrWhiteSpace(fileEditControlFilterFile.CurrentValue()))
                {
                    filterFilePath = fileEditControlFilterFile.CurrentValue();
                }
                fileEditControlFilterFile.SetCurrentValue(String.Empty);
            }

            fileEditControlFilterFile.Enabled = filterFromFile;
            fileEditControlFilterFile.Required = filterFromFile;

            // The current value is lowered before the maximum shrinks; for example, 5 passes
            // becomes 3 when switching to Laplace.
            editIntControlNumberOfPasses.SetValue(Math.Min(editIntControlNumberOfPasses.iGetValue(), numberOfPassesMaximum));
            editIntControlNumberOfPasses.MaximumValue = numberOfPassesMaximum;
            editIntControlNumberOfPasses.Enabled = numberOfPassesEnabled;
            editIntControlNumberOfPasses.Required = numberOfPassesEnabled;
        }
    }
}
