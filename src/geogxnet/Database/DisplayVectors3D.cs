/*
 * Gathers positions and three vector component channels from the selected lines of the current
 * database and draws them as 3D vectors in a 3D map view. Run checks that a 3D viewer is open in
 * interactive mode, then calls InitializeForm, which fills the channel lists and restores saved
 * settings. It then shows the dialog, or reloads the saved settings when not interactive, and
 * calls Execute on OK. GetVectorData fills the shared VV fields with positions, components and
 * amplitudes, and GetStats summarises the amplitudes. Validation, the two calculate buttons and
 * Execute all read these fields. The database locked in InitializeForm is unlocked in Dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixritra.Core;
using Ixritra.Desktop;
using GeoEngine.Core;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System.IO;
using Ixritra.Desktop.GXNet;
using static Ixritra.Core.Data;


namespace Ixritra.GX.Database
{
    [Translation("core", @"GX/Voxel")]
    public partial class DisplayVectors3D : BaseForm
    {

        #region Class private variables

        /// <summary>
        /// Passed to every CLST.Create call in this class.
        /// </summary>
        private const int SYMB_LENGTH = 80;
        /// <summary>
        /// Passed as the wait argument to every LockSymb call in GetVectorData.
        /// </summary>
        private const int LOCK_WAIT_INFINITE = -1;
        /// <summary>
        /// Value of iGetZoneModelType that makes SetupITR build a linear colour model from the
        /// amplitude range.
        /// </summary>
        private const int ITR_NO_ZONE_MODEL = -1;

        /// <summary>
        /// Set from CEDB.Current in InitializeForm; Dispose unlocks it only when it is still
        /// locked.
        /// </summary>
        private CEDB edb; // must be one for the life of the GX

        /// <summary>
        /// Locked database from edb.Lock, used for every channel lookup and read until Dispose.
        /// </summary>
        private GeoEngine.Core.GXNet.CDB db;
        /// <summary>
        /// Statistics of VVa, built by GetStats and reset when a component selection changes; its
        /// NUM, MAX3D, RANGE and AMAX3D values drive validation, defaults and scaling.
        /// </summary>
        private GeoEngine.Core.GXNet.CST stats;
        /// <summary>
        /// Position and component VVs for all selected lines, created on the first GetVectorData
        /// call and emptied and refilled on each later one; entries at the same index in all six
        /// describe one vector.
        /// </summary>
        private GeoEngine.Core.GXNet.CVV VVx;
        private GeoEngine.Core.GXNet.CVV VVy;
        private GeoEngine.Core.GXNet.CVV VVz;
        private GeoEngine.Core.GXNet.CVV VVvx;
        private GeoEngine.Core.GXNet.CVV VVvy;
        private GeoEngine.Core.GXNet.CVV VVvz;
        /// <summary>
        /// Amplitude of each vector, computed from the three component VVs; the cut-off, the colour
        /// range and the stats all work on it.
        /// </summary>
        private GeoEngine.Core.GXNet.CVV VVa;

        /// <summary>
        /// Symbols of the database's current X, Y and Z channels, found in InitializeForm and read
        /// as the vector positions.
        /// </summary>
        private int curX;
        private int curY;
        private int curZ;

        /// <summary>
        /// Running totals added to by SumSeparations and reset at the start of each GetVectorData;
        /// their ratio is the default largest vector length.
        /// </summary>
        private double sumWeightedSeparation;
        private double sumWeights;

        /// <summary>
        /// True while code fills or changes controls, so the selection handlers return early and do
        /// not cascade.
        /// </summary>
        private bool isConstructing;

        #endregion

        #region Methods

        public DisplayVectors3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the native pointer to the base form; loading data waits until InitializeForm.
        /// </summary>
        public DisplayVectors3D(IntPtr pGeo)
            :
            base(pGeo)
        {
            InitializeComponent();
        }

        #region InitializeForm function

        /// <summary>
        /// Setups and applies internationalizations to the form and all of the controls contained within. Note that if you want this form to grow when it is translated you need to call the StartGrowFormDuringTranslation method
        /// before the TranslateControls and to call the EndGrowFormDuringTranslation method after the TranslateControls method.  Refer to the examples using these and reference the Growth help topic.
        /// </summary>
        protected override void InitializeForm()
        {
            // Growth has to start before translation and end after it, which is why
            // EndGrowFormDuringTranslation comes near the end of this method.
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // One channel list with the current X, Y and Z removed feeds all four channel combos;
            // it is disposed when this block ends, after the combos are filled.
            using (var lstExceptCurrentXYZ = GeoEngine.Core.GXNet.CLST.Create(SYMB_LENGTH))
            {
                // Keeps the selection handlers quiet while the combos are filled and their saved
                // values restored.
                isConstructing = true;

                // The lock taken here is held for the dialog's whole life and released in Dispose.
                edb = CEDB.Current();
                db = edb.Lock();
                db.ChanLST(lstExceptCurrentXYZ);

                // Each call aborts when that axis has no current channel, and it stores the symbol
                // for later use as vector positions.
                RemoveCurrentXYZChannel(db, lstExceptCurrentXYZ, GeoEngine.Core.GXNet.CDB.Axes.x, out curX);
                RemoveCurrentXYZChannel(db, lstExceptCurrentXYZ, GeoEngine.Core.GXNet.CDB.Axes.y, out curY);
                RemoveCurrentXYZChannel(db, lstExceptCurrentXYZ, GeoEngine.Core.GXNet.CDB.Axes.z, out curZ);

                // A blank first item lets each component start unselected, which
                // xComponent_SelectedValueChanged checks before it fills Y and Z itself.
                xComponent.AddItem("");
                xComponent.Init(lstExceptCurrentXYZ, (int)ListItemEnum.Name);

                yComponent.AddItem("");
                yComponent.Init(lstExceptCurrentXYZ, (int)ListItemEnum.Name);

                zComponent.AddItem("");
                zComponent.Init(lstExceptCurrentXYZ, (int)ListItemEnum.Name);

                // The none entry is inserted only after the X, Y and Z combos are filled, so only
                // the mask list offers it.
                lstExceptCurrentXYZ.InsertItem(0, BaseComboBoxControl.sNONE_PRETTY, BaseComboBoxControl.sNONE_PRETTY);
                maskChannel.Init(lstExceptCurrentXYZ, (int)ListItemEnum.Name);

                //
                // HISTORY is disk serialization/deserialization of controls
                //
                ini.RefreshControl(xComponent);
                ini.RefreshControl(yComponent);
                ini.RefreshControl(zComponent);
                ini.RefreshControl(maskChannel);
            }

            #region InitializeSurfaceColorManager
            //
            // HISTORY is disk serialization/deserialization of controls
            //
            comboBox_ColourMethod.AddItem(_("Histogram equalization"), "3");
            comboBox_ColourMethod.AddItem(_("Normal distribution"), "2");
            comboBox_ColourMethod.AddItem(_("Linear"), "1");
            comboBox_ColourMethod.AddItem(_("Log-Linear"), "5");
            // Restoring after the items exist lets the saved COLOURMETHOD value, Linear by
            // default, select one of them.
            ini.RefreshControl(comboBox_ColourMethod);


            // Loads the saved or default colour table into the colours control.
            SetColorTableControlDefault();
            #endregion

            // call to control the buttons for calculating the cutoff and size of largest vector based on the 
            // currently selected x,y and z components
            ShowOrHideCalculateButtons();

            EndGrowFormDuringTranslation();
            isConstructing = false;
        }

        /// <summary>
        /// Finds the symbol of the current channel for one axis, aborting when none is set, and
        /// deletes that channel from lst so it can't be chosen as a component. Example: if the
        /// current X channel has symbol 12, the item whose symbol column reads "12" is removed.
        /// </summary>
        private void RemoveCurrentXYZChannel(GeoEngine.Core.GXNet.CDB db, GeoEngine.Core.GXNet.CLST lst, GeoEngine.Core.GXNet.CDB.Axes curXYZ, out int curCh)
        {
            // determine current chanel
            curCh = db.GetXYZChanSymb((int)curXYZ);

            if (curCh == -1)
            {
                CSYS.Abort(_("Current X, Y and Z channels must be defined in the current database."));
            }

            // remove the current x, y and z channels from the available list
            var nextChIndex = lst.iFindItem((int)GeoEngine.Core.GXNet.CLST.COLUMN.SYMB, curCh.ToString());
            lst.DelItem(nextChIndex);
        }

        /// <summary>
        /// Reads the saved COLOURTABLE setting, passes it through GetDefaultColorTableFileName and
        /// puts the result in the colours control.
        /// </summary>
        private void SetColorTableControlDefault()
        {
            // set default values
            string sColor = "";
            CSYS.GtString("DISPLAYVECTORS3D", "COLOURTABLE", ref sColor);
            sColor = GetDefaultColorTableFileName(sColor);
            colours.ZoneFile = sColor;
        }

        /// <summary>
        /// A non-empty strColor is returned unchanged. When it is empty, MONTAJ.DEFAULT_COLOUR is
        /// read into it, and if IiGlobal returns 1 the name becomes colour.tbl instead.
        /// </summary>
        private static string GetDefaultColorTableFileName(string strColor)
        {
            if (strColor.Length == 0 && CSYS.IiGlobal("MONTAJ.DEFAULT_COLOUR", ref strColor) == 1)
                strColor = TranslateForm._n("colour.tbl");
            return strColor;
        }

        #endregion

        //-----------------------------------------------------------------------------------
        // have to override the base validate because there are multi-target controls on the form
        //-----------------------------------------------------------------------------------

        /// <summary>
        /// Validates the values input by the user
        /// </summary>
        /// <param name="strINIError">The error string</param>
        /// <param name="bUseErrorProvider">Whether or not to use an error provider</param>
        /// <returns>True if there are no errors</returns>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool bRet = base.bValidateDialog(ref strINIError, bUseErrorProvider);

            if (bRet)
            {
                // Re-reads all data, so the checks below use the current selections and a full,
                // uncut amplitude set.
                GetVectorData();

                // validate cutoff cannot be greater than largest vector
                double dummy = 0.0, rMax = 0.0;
                // Only the maximum amplitude is used; the minimum is written to dummy and ignored.
                VVa.RangeDouble(ref dummy, ref rMax);
                double rValue = editReal_MinCutoff.dGetValue();

                // A dummy cut-off or a dummy maximum skips this check. Example: with a maximum
                // amplitude of 8, a cut-off of 8 or more fails and the error is shown on the
                // cut-off field.
                if (rValue != DoubleDummy && rMax != DoubleDummy)
                    if (rMax <= rValue)
                    {
                        var errMsg = string.Format(_("The cutoff value must be less than the maximum vector amplitude of {0}."), rMax.LimitSignificantDigits(4));
                        ControlErrorProvider.SetError(editReal_MinCutoff, errMsg);
                        return false;
                    }

                // Now check that there are vector to display after any cutoff
                RemoveDataBelowCutOff(editReal_MinCutoff.dGetValue());
                // Stats are taken after the cut-off, so NUM counts only the vectors left to draw;
                // Execute later reads MAX3D from these same stats.
                GetStats();

                // validate that something is left after the cut-off
                if (stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.NUM) == 0.0)
                {
                    // The message depends on whether a positive cut-off was set, because without
                    // one the empty result can't be due to the cut-off.
                    if (editReal_MinCutoff.dGetValue() > 0 && editReal_MinCutoff.dGetValue() != DoubleDummy)
                        strINIError = _("There are no vectors with amplitudes above the cut-off to plot.");
                    else
                        strINIError = _("There are no vectors with non-zero amplitudes to plot.");
                    return false;
                }
                else
                {
                    // warn if there is a large number of vectors to be plotted and running interactively
                    int iStats = (int)stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.NUM);
                    // The prompt appears only in interactive mode; above 10000 vectors, a No
                    // answer makes validation fail.
                    if (iStats > 10000 && CSYS.iInteractive() == 1)
                    {
                        var strMessage = string.Format(_("There are {0} vectors to plot.\r\nAbove 10,000 vectors performance may be severely degraded.\r\n\r\nDo you wish to continue?"), iStats);
                        if (MessageBox.Show(strMessage, _("Display Vectors in 3D"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                            return false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Entry point to show the dialog via XML Desktop
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            // Starts as OK so that a non-interactive run, which never shows the dialog, goes on to
            // Execute.
            DialogResult result = DialogResult.OK;

            try
            {

                // Interactive mode needs a current map showing a 3D view; if either check fails, a
                // message is shown and the method returns before the form is set up.
                if (CSYS.iInteractive() != 0)
                {
                    if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() != 0)
                    {
                        Ixritra.Desktop.GXNet.CEMAP eMap = Ixritra.Desktop.GXNet.CEMAP.Current();
                        if (eMap.iIs3DView() == 0)
                        {
                            CSYS.DisplayMessage(this.Text, _("This GX only works from within the 3D viewer")); return;
                        }
                    }
                    else
                    {
                        CSYS.DisplayMessage(this.Text, _("This GX only works from within the 3D viewer"));
                        return;
                    }
                }

                InitializeForm();
                if (CSYS.iInteractive() != 0)
                {
                    result = ShowDialog();
                }
                else
                {
                    // Without a dialog, control values come only from the saved settings.
                    ini.RefreshControls();
                }
            }
            catch (ApplicationException appEx)
            {
                // An ApplicationException with an empty message counts as a cancel; a non-empty
                // message, and any other exception, aborts.
                if (appEx.Message.Length > 0)
                    CSYS.Abort(appEx.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (Exception Ex)
            {
                CSYS.Abort(CreateGXFailureMessage(Ex.Message));
            }


            // Execute runs after OK from the dialog, and in non-interactive mode unless the
            // empty-message case set Cancel.
            if (result == DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception Ex)
                {
                    if (Ex.Message.Length > 0)
                        CSYS.Abort(Ex.Message);
                }
            }
        }

        /// <summary>
        /// Main body of the code once the dialog has returned
        /// </summary>
        private void Execute()
        {
            // In non-interactive mode the dialog's validation never ran, so it runs here. The VV
            // and stats fields used below are filled only by GetVectorData and GetStats, which
            // validation and the calculate buttons call.
            if (CSYS.iInteractive() != 1)
            {
                string strError = string.Empty;
                if (!bValidateDialog(ref strError, false))
                    CSYS.Abort(strError);
            }

            // Declared outside the try so the finally block can release whichever of them were
            // created.
            Ixritra.Desktop.GXNet.CEMAP cMap = null;
            CMAP gMap = null;
            CMVIEW mView = null;
            CITR itr = null;

            try
            {
                CSYS.Progress(1);

                // Get the current map
                var mapFileName = string.Empty;
                // With no current map, the map file named by the saved MAP setting is loaded.
                if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() == 0)
                {
                    mapFileName = string.Empty;
                    CSYS.GtString("DISPLAYVECTORS3D", "MAP", ref mapFileName);
                    cMap = Ixritra.Desktop.GXNet.CEMAP.Load(mapFileName);
                }
                else
                    cMap = Ixritra.Desktop.GXNet.CEMAP.Current();

                // Get the current 3D view
                var sView = string.Empty;
                // Interactive runs save the current 3D view name. Other runs read the saved name
                // and fall back to the map's 3D view when it is empty.
                if (CSYS.iInteractive() != 0)
                {
                    cMap.IGet3DViewName(ref sView);
                    CSYS.SetString("DISPLAYVECTORS3D", "VIEW", sView);
                }
                else
                {
                    CSYS.GtString("DISPLAYVECTORS3D", "VIEW", ref sView);
                    if (sView.Length == 0)
                        cMap.IGet3DViewName(ref sView);
                }

                gMap = cMap.Lock();
                mView = GeoEngine.Core.GXNet.CMVIEW.Create(gMap, sView, (int)GeoEngine.Core.GXNet.CGX.CREATE.APPEND);

                if (mView.iIsView3D() == 0)
                {
                    CSYS.Abort(string.Format(_("The current map view '{0}' is not a 3D view."), sView));
                }

                // A colour table that can't be found, or that doesn't exist on disk, falls back to
                // colour.tbl.
                string strColourTablePath = Sys.FindColorFile(colours.ZoneFile);
                if (string.IsNullOrEmpty(strColourTablePath) || !File.Exists(strColourTablePath))
                    strColourTablePath = TranslateForm._n("colour.tbl");
                itr = GeoEngine.Core.GXNet.CITR.CreateFile(strColourTablePath);
                
                // validates color table zone model type
                SetupITR(itr);

                // A dummy length is replaced by GetDefaultMaxVectorLength; below, a dummy
                // height-to-base ratio falls back to 4, the same value as the HEIGHTBASERATIO
                // default.
                double dmaxVectorLenght = largestVectorLength.dGetValue();
                if (dmaxVectorLenght == DoubleDummy)
                    dmaxVectorLenght = GetDefaultMaxVectorLength();

                double dheightBaseRatio = editReal_HeightBaseRatio.dGetValue();

                if (dheightBaseRatio == DoubleDummy)
                    dheightBaseRatio = 4.0; //default

                // Unlike the two values above, the base size gets no default here.
                double dmaxTubeWidth = maxBaseSizeControl.dGetValue();

                var strDatabaseName = string.Empty;
                db.IGetName(0, ref strDatabaseName);
                // The name is built from the database file name, without extension and
                // lower-cased, placed into the VECTOR_{0} pattern. Example: a database named
                // Mag.gdb gives VECTOR_mag.
                var voxelName = string.Format(TranslateForm._n("VECTOR_{0}"), Path.GetFileNameWithoutExtension(strDatabaseName).ToLower());

                // The scale maps the largest amplitude statistic to the chosen display length.
                // Example: a length of 50 and a MAX3D of 200 give a scale of 0.25.
                double vectorScale = dmaxVectorLenght / stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.MAX3D);

                mView.DrawVectors3D(voxelName, VVx, VVy, VVz, VVvx, VVvy, VVvz, itr, vectorScale, dheightBaseRatio,dmaxTubeWidth);

                CSYS.Progress(0);
            }
            finally
            {
                // The map is unlocked before the locked map object is disposed.
                if (itr != null) itr.Dispose();
                if (mView != null) mView.Dispose();
                if (cMap != null && cMap.iIsLocked() == 1) cMap.UnLock();
                if (gMap != null) gMap.Dispose();
            }
        }

        /// <summary>
        /// Returns the separation-weighted average from the totals filled by SumSeparations, or the
        /// MAX3D statistic when no separations were summed, rounded to three significant digits.
        /// Example: totals of 120 and 40 give 3.
        /// </summary>
        private double GetDefaultMaxVectorLength()
        {
            double dmaxLength;
            // set default using the weighted average method
            if (sumWeights > 0)
                dmaxLength = sumWeightedSeparation / sumWeights;
            else
                dmaxLength = stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.MAX3D); // not enough information so we just default to the largest vector

            return dmaxLength.LimitSignificantDigits(3);
        }

        /// <summary>
        /// Removes the data below the cut-off value
        /// </summary>
        /// <param name="cutOff">Cut-off value</param>
        private void RemoveDataBelowCutOff(double cutOff)
        {
            double dummy = 0.0, rMax = 0.0;

            // a zero cut off value is effectively no removal therefore send back wth zero change.
            if (cutOff == DoubleDummy || cutOff == 0)
                return;

            // VVa is clipped at the cut-off first, and the other six VVs are then pruned against
            // it so that all seven keep matching indexes.
            Ixritra.Desktop.GXNet.CVVU.Clip(VVa, cutOff, -1E32, 0);
            VVa.RangeDouble(ref dummy, ref rMax);

            // validate that something is left after the cut-off
            if (dummy == -1E32)
            {
                CSYS.Abort(_("There are no vectors above the cut-off amplitude."));
            }

            // VVa still holds its markers while the six are pruned; removing its dummies first
            // would leave nothing to prune by and would misalign the indexes.
            Ixritra.Desktop.GXNet.CVVU.Prune(VVx, VVa, 0);
            Ixritra.Desktop.GXNet.CVVU.Prune(VVy, VVa, 0);
            Ixritra.Desktop.GXNet.CVVU.Prune(VVz, VVa, 0);
            Ixritra.Desktop.GXNet.CVVU.Prune(VVvx, VVa, 0);
            Ixritra.Desktop.GXNet.CVVU.Prune(VVvy, VVa, 0);
            Ixritra.Desktop.GXNet.CVVU.Prune(VVvz, VVa, 0);

            // remove any remaining dummies 
            Ixritra.Desktop.GXNet.CVVU.RemoveDummy(VVa); // dummy dominates
        }

        /// <summary>
        /// Gives the colour table a linear model over the amplitude range only when it has no zone
        /// model of its own; a table that has a model is left as loaded. Example: when every
        /// amplitude is 5, the range becomes 5 to 10.
        /// </summary>
        private void SetupITR(GeoEngine.Core.GXNet.CITR itr)
        {
            double rMin = 0.0; double rMax = 0.0;
            int iType = itr.iGetZoneModelType();
            VVa.RangeDouble(ref rMin, ref rMax);

            if (iType == ITR_NO_ZONE_MODEL)
            {
                if (rMin == rMax)
                    rMax = 2.0 * rMin; // work around for geoEngine legacy defect in CITR.Linear (Internally in Core fails to add callback functionness to the itr)
                itr.Linear(rMin, rMax, -1E32);
            }
        }

        /// <summary>
        /// Rebuilds the shared VVs from scratch. For each selected line it reads positions and
        /// components, aligns them to the X position fiducials, drops masked samples, adds that
        /// line's separations to the running totals and appends the rest to the combined VVs;
        /// amplitudes are computed once, at the end.
        /// </summary>
        private void GetVectorData()
        {

            int chanX, chanY, chanZ, chanMask = 0;
            // read the input data
            GeoEngine.Core.GXNet.CVV VVmask = null,
                VVxt = null, VVyt = null, VVzt = null, VVvxt = null, VVvyt = null, VVvzt = null;
            GeoEngine.Core.GXNet.CLST lst = null;

            try
            {
                CSYS.Progress(1);

                lst = GeoEngine.Core.GXNet.CLST.Create(SYMB_LENGTH);
                db.SelectedLineLST(lst);
                // The seven shared VVs are created once and then reused, and every call empties
                // them so data from earlier calls is not kept.
                if (VVx == null)
                {
                    VVx = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                    VVy = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                    VVz = GeoEngine.Core.GXNet.CVV.Create(1, 0);

                    VVvx = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                    VVvy = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                    VVvz = GeoEngine.Core.GXNet.CVV.Create(1, 0);

                    VVa = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                }
                VVx.SetLen(0);
                VVy.SetLen(0);
                VVz.SetLen(0);
                VVvx.SetLen(0);
                VVvy.SetLen(0);
                VVvz.SetLen(0);
                VVa.SetLen(0);

                // allocate temp vectors
                VVxt = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                VVyt = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                VVzt = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                VVvxt = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                VVvyt = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                VVvzt = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                VVmask = GeoEngine.Core.GXNet.CVV.Create(0, 0);

                chanX = db.FindChan(xComponent.strGetName());
                chanY = db.FindChan(yComponent.strGetName());
                chanZ = db.FindChan(zComponent.strGetName());

                // Every channel is locked before reading, and UnLockAllSymb in finally releases
                // them even when a read fails.
                db.LockSymb(curX, (int)GeoEngine.Core.GXNet.CGS.AUTOCLOSE.NO, LOCK_WAIT_INFINITE);
                db.LockSymb(curY, (int)GeoEngine.Core.GXNet.CGS.AUTOCLOSE.NO, LOCK_WAIT_INFINITE);
                db.LockSymb(curZ, (int)GeoEngine.Core.GXNet.CGS.AUTOCLOSE.NO, LOCK_WAIT_INFINITE);
                db.LockSymb(chanX, (int)GeoEngine.Core.GXNet.CGS.AUTOCLOSE.NO, LOCK_WAIT_INFINITE);
                db.LockSymb(chanY, (int)GeoEngine.Core.GXNet.CGS.AUTOCLOSE.NO, LOCK_WAIT_INFINITE);
                db.LockSymb(chanZ, (int)GeoEngine.Core.GXNet.CGS.AUTOCLOSE.NO, LOCK_WAIT_INFINITE);

                // if a mask component selected validate and lock the mask
                var maskName = maskChannel.strGetName();
                if (!string.IsNullOrEmpty(maskName))
                {
                    chanMask = db.FindChan(maskName);
                    db.LockSymb(chanMask, (int)GeoEngine.Core.GXNet.CGS.AUTOCLOSE.NO, LOCK_WAIT_INFINITE);
                }

                sumWeightedSeparation = 0.0;
                sumWeights = 0.0;
                for (int i = 0; i < lst.iSize(); i++)
                {
                    // l is the line symbol; all six reads below use it, so every VV holds data
                    // from the same line.
                    int l = lst.iGetInt((int)GeoEngine.Core.GXNet.CLST.COLUMN.SYMB, i);
                    db.GetChanVV(l, curX, VVxt);
                    db.GetChanVV(l, curY, VVyt);
                    db.GetChanVV(l, curZ, VVzt);
                    db.GetChanVV(l, chanX, VVvxt);
                    db.GetChanVV(l, chanY, VVvyt);
                    db.GetChanVV(l, chanZ, VVvzt);

                    // ensure all vectors have the same FID as the X; VV's
                    VVyt.ReFidVV(VVxt);
                    VVzt.ReFidVV(VVxt);
                    VVvxt.ReFidVV(VVxt);
                    VVvyt.ReFidVV(VVxt);
                    VVvzt.ReFidVV(VVxt);

                    // chanMask stays 0 when no mask is chosen, which skips masking.
                    if (chanMask != 0)
                    {
                        // read the mask VV, make it agree with the fid
                        db.GetChanVV(l, chanMask, VVmask);
                        VVmask.ReFidVV(VVxt);
                        // and remove any masked data from all vectors
                        Ixritra.Desktop.GXNet.CVVU.Prune(VVxt, VVmask, 0); // zero or not dummy
                        Ixritra.Desktop.GXNet.CVVU.Prune(VVyt, VVmask, 0); // zero or not dummy
                        Ixritra.Desktop.GXNet.CVVU.Prune(VVzt, VVmask, 0); // zero or not dummy
                        Ixritra.Desktop.GXNet.CVVU.Prune(VVvxt, VVmask, 0); // zero or not dummy
                        Ixritra.Desktop.GXNet.CVVU.Prune(VVvyt, VVmask, 0); // zero or not dummy
                        Ixritra.Desktop.GXNet.CVVU.Prune(VVvzt, VVmask, 0); // zero or not dummy
                    }

                    // Separations are summed after masking and use only the positions.
                    SumSeparations(VVxt, VVyt, VVzt);

                    VVx.Append(VVxt);
                    VVy.Append(VVyt);
                    VVz.Append(VVzt);
                    VVvx.Append(VVvxt);
                    VVvy.Append(VVvyt);
                    VVvz.Append(VVvzt);
                }
                VVa.Amplitude3D(VVvx, VVvy, VVvz);
            }
            finally
            {
                db.UnLockAllSymb();
                if (VVxt != null) VVxt.Dispose();
                if (VVyt != null) VVyt.Dispose();
                if (VVzt != null) VVzt.Dispose();
                if (VVvxt != null) VVvxt.Dispose();
                if (VVvyt != null) VVvyt.Dispose();
                if (VVvzt != null) VVvzt.Dispose();
                if (VVmask != null) VVmask.Dispose();
                if (lst != null) lst.Dispose();
            }
        }

        /// <summary>
        /// Adds one line's point separations to the running totals and does nothing when the line
        /// has fewer than two points. With ten or more separations it sorts them and skips the
        /// smallest tenth. Example: for 25 values, whole is 2 and remaining is 23, so the values
        /// from index 2 onward are copied to the front.
        /// </summary>
        private void SumSeparations(GeoEngine.Core.GXNet.CVV VVxt, GeoEngine.Core.GXNet.CVV VVyt, GeoEngine.Core.GXNet.CVV VVzt)
        {
            // calculate the separations between the nodes of the vectors
            // containined in the current line and decimate the results
            // order them and remove the smallest 10%
            int l = VVxt.iLength();
            // no separation to be found check for steps less than 1
            if (l <= 1) return;
            GeoEngine.Core.GXNet.CVV VVsep = null;
            GeoEngine.Core.GXNet.CST statsSep = null;
            try
            {
                VVsep = GeoEngine.Core.GXNet.CVV.Create(1, 0);
                Ixritra.Desktop.GXNet.CVVU.Distance3D(VVxt, VVyt, VVzt, 0.0, VVsep);
                VVsep.Diff(1); // so the lread end vvalue  does not dominate

                // Sort and remove the smallest 10% from the vector so the weighted average is not skewed 
                if (VVsep.iLength() >= 10)
                {
                    VVsep.Sort((int)GeoEngine.Core.GXNet.CVV.SortType.ASCENDING);
                    var whole = VVsep.iLength() / 10;
                    var remaining = VVsep.iLength() - whole;
                    VVsep.Copy2(0, VVsep, whole, remaining);
                }
                statsSep = GeoEngine.Core.GXNet.CST.Create();
                statsSep.DataVV(VVsep);
                // SUMW and NUM are added across all lines, so GetDefaultMaxVectorLength divides
                // grand totals instead of averaging per-line averages.
                sumWeightedSeparation += statsSep.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.SUMW);
                sumWeights += statsSep.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.NUM);
            }
            finally
            {
                if (VVsep != null) VVsep.Dispose();
                if (statsSep != null) statsSep.Dispose();
            }
        }

        /// <summary>
        /// Reuses the one stats object, resetting it first, so each call describes only the current
        /// VVa.
        /// </summary>
        private void GetStats()
        {
            // get the statistics of the vector data
            if (stats == null)
                stats = GeoEngine.Core.GXNet.CST.Create();
            else
                stats.Reset();
            stats.DataVV(VVa);
        }

        #endregion

        #region Custom eventsevent

        #region Dialog events

        // The dialog has closed
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bValidateDialog())
                {
                    // None keeps the dialog open after a failed check.
                    DialogResult = DialogResult.None;
                    return;
                }
                // capture and save UI state
                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CSYS.iClearErrAP();
                // None keeps the dialog open after an exception as well.
                DialogResult = DialogResult.None;
            }
        }

        #region Vector component

        /// <summary>
        /// Runs when the X selection changes. When Y and Z are both unselected, it tries to fill
        /// them from the X name, first with lowercase letters and then with uppercase, with
        /// isConstructing set so their handlers stay quiet. Every change also clears the stats.
        /// </summary>
        private void xComponent_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (isConstructing) return;
            // if the X-selection is a component (ie x,y or z - as in "foo.x" and not "myvector") then
            // automatically select the y and z to match
            if (yComponent.SelectedIndex == -1 && zComponent.SelectedIndex == -1)
            {
                try
                {
                    isConstructing = true;
                    if (!SelectYZBasedOnX('x', 'y', 'z'))
                        SelectYZBasedOnX('X', 'Y', 'Z');
                }
                finally
                {
                    isConstructing = false;
                }
            }

            ShowOrHideCalculateButtons();
            ResetStats();
        }
        /// <summary>
        /// The calculate buttons on the cut-off and largest-length fields appear only when all
        /// three components are chosen, since both buttons read all three channels.
        /// </summary>
        private void ShowOrHideCalculateButtons()
        {
            var show = xComponent.SelectedIndex != -1 && yComponent.SelectedIndex != -1 && zComponent.SelectedIndex != -1;
            editReal_MinCutoff.BitmapButton = show;
            largestVectorLength.BitmapButton = show;
        }

        /// <summary>
        /// Replaces every x in the X name with y and with z, then selects those names. Example:
        /// mag.x gives mag.y and mag.z, but max.x gives may.y and maz.z, since Replace changes each
        /// occurrence. If either name matches no item, both selections are cleared and false is
        /// returned.
        /// </summary>
        private bool SelectYZBasedOnX(char x, char y, char z)
        {
            // replace x with y and x with z - so that a 'left/right' logic compare will give the same result on the y and z strings
            string componentName = xComponent.strGetName();
            if (componentName.Contains(x))
            {
                yComponent.SetName(componentName.Replace(x, y));
                zComponent.SetName(componentName.Replace(x, z));

                // did it get a match?
                if (string.IsNullOrEmpty(yComponent.strGetName()) ||
                    string.IsNullOrEmpty(zComponent.strGetName()))
                {
                    yComponent.SelectedIndex = -1;
                    zComponent.SelectedIndex = -1;
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as the X handler but without the automatic fill.
        /// </summary>
        private void yComponent_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (isConstructing) return;

            ShowOrHideCalculateButtons();
            ResetStats();
        }

        private void zComponent_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (isConstructing) return;

            ShowOrHideCalculateButtons();
            ResetStats();
        }

        /// <summary>
        /// Clears old stats so they can't describe data from earlier components; GetStats fills
        /// them again when next needed.
        /// </summary>
        private void ResetStats()
        {
            if (stats != null)
                stats.Reset();
        }

        #endregion

        #region Cutoff
        /// <summary>
        /// Reads the data and suggests a cut-off equal to the AMAX3D statistic minus the RANGE
        /// statistic, rounded to four significant digits and never below 0. Example: AMAX3D 10 and
        /// RANGE 7 give 3. With no vectors, or a RANGE of 0, it shows a warning and leaves the
        /// field unchanged.
        /// </summary>
        private void editReal_MinCutoff_BtnClick(object sender, EventArgs e)
        {
            GetVectorData();
            GetStats();

            //check that there are vectors to calculate
            int num = (int)stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.NUM);
            if (num == 0)
            {
                MessageBox.Show(_("Unable to calculate cutoff value - there are no vectors"),
                    _("Calculate default cutoff value"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            var dummy = stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.RANGE);
            double max = stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.AMAX3D);

            if (dummy == 0)
            {
                var message = string.Format(_("Unable to calculate cutoff value. All vectors have a value of {0}."), max.LimitSignificantDigits(4));

                MessageBox.Show(message,
                _("Calculate default cutoff value"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
                return;
            }

            editReal_MinCutoff.SetValue(Math.Max((max - dummy).LimitSignificantDigits(4), 0));
        }

        /// <summary>
        /// Reads the data and fills the field from GetDefaultMaxVectorLength, which uses the
        /// separation totals that GetVectorData has just rebuilt; with no vectors it shows a
        /// warning and changes nothing.
        /// </summary>
        private void largestVectorLength_BtnClick(object sender, EventArgs e)
        {
            GetVectorData();
            GetStats();

            //check that there are vectors to calculate
            int num = (int)stats.rGetInfo((int)GeoEngine.Core.GXNet.CST.STATISTICS.NUM);
            if (num == 0)
            {
                MessageBox.Show(_("Unable to calculate default maximum vector length - there are no vectors"),
                    _("Calculate default cutoff value"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            largestVectorLength.SetValue(GetDefaultMaxVectorLength());
        }

        #endregion

        #endregion

        #endregion
    }
}
