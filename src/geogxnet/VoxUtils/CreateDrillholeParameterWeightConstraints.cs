/*
 * Builds two voxels from one channel of a drillhole database: a reference voxel (the channel
 * kriged onto a grid, minus a background value) and a weight voxel (gridded from a temporary
 * weights database on the same grid). Run calls InitializeForm, which reads one-shot INI values
 * (dialog title, AOI polygon, Z limits) and fills the channel list. Run then shows the dialog when
 * interactive and calls Execute. Execute makes the reference voxel first, because the weight step
 * copies that voxel's origin, cell counts and cell sizes. The aoiPolygonFile, minZ, maxZ and
 * overwrite-prompt fields carry state between these steps. Each method that opens the database
 * locks it through CEDB when it is already loaded and opens it with CDB.Open otherwise, then
 * releases it the same way in a finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.MathExpressionBuilder;
using Ixritra.Desk;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using GeoEngine.UTF8.Interop;
using Ixritra.Core;
using INI = Ixritra.GX.Controls.INI;
using LockTypeEnum = Ixritra.GX.Database.Symbol.LockType;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Dialog and processor in one class; every numeric control uses -1E32 to mean the field was
    /// left blank, and the code tests for that value before it uses any of them.
    /// </summary>
    [TranslationAttribute("core", "GX/Voxel")]
    public class CreateDrillholeParameterWeightConstraints : BaseForm
    {
        #region Private Fields

        /// <summary>
        /// Polygon file path taken from the AOI key; when it is empty or the file does not exist,
        /// no X/Y limits are passed to the reference kriging.
        /// </summary>
        private string aoiPolygonFile;
        /// <summary>
        /// -1E32 means no limit; only a limit that differs from it is passed on as MIN_Z or MAX_Z.
        /// </summary>
        private double minZ = -1E32; 
        private double maxZ = -1E32;

        /// <summary>
        /// Cleared once the user answers Yes, so the second validation pass that Execute runs does
        /// not ask about overwriting again.
        /// </summary>
        private bool askToOverwriteExistingOutputVoxels = true;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Create instance.
        /// </summary>
        /// <remarks>This method is for internal use only.</remarks>
        public CreateDrillholeParameterWeightConstraints()
        {
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();        
        }

        /// <summary>
        /// Register Ixritra Desktop Application Development Environment in managed code (internal development use)
        /// </summary>
        /// <remarks>
        /// <para>Ixritra use only.</para>
        /// </remarks>
        /// <param name="pGeo">ABI context pointer - do not use.</param>
        public CreateDrillholeParameterWeightConstraints(IntPtr pGeo)
            : base(pGeo)
        {
            //
            // Required for Win Form Designer support
            //
            this.InitializeComponent();
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and every component it holds only on an explicit
            // Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize form defaults.
        /// </summary>
        /// <remarks>
        /// <para>You would use this method to initialize the form.  Normally you would
        /// load up defauls from your INI file and set the appropriate variables.</para> 
        /// <para>This specialised version first tests to see if the super-INI file has a
        /// DIALOG_TITLE entry and, if so, overrides the title of the window.</para>
        /// </remarks>

        protected override void InitializeForm()
        {
            // Paired with EndGrowFormDuringTranslation at the end, so the form can resize while
            // translated text is applied.
            this.StartGrowFormDuringTranslation();

            this.TranslateControls();
            base.InitializeForm();

            string dialogTitle;

            // The title override is one-shot: it is read, then cleared, so a later run that does
            // not set it keeps the default title.
            if (CSYS.iExistString(ini.GroupName, _n("DIALOG_TITLE")) == 1)
            { 
                // replace if we find one
                 dialogTitle = string.Empty;
                 CSYS.GtString(ini.GroupName, _n("DIALOG_TITLE"), ref dialogTitle);
                 CSYS.SetString(ini.GroupName, _n("DIALOG_TITLE"), "");
                 Text = dialogTitle;
            }

            // AOI and the Z limits are cleared right after they are read, so they apply only to
            // the run whose caller set them.
            CSYS.GtString(ini.GroupName, _n("AOI"), ref aoiPolygonFile);
            CSYS.SetString(ini.GroupName, _n("AOI"), "");

            minZ = CSYS.rGetReal(ini.GroupName, _n("MINZ"));
            maxZ = CSYS.rGetReal(ini.GroupName, _n("MAXZ"));
            CSYS.SetString(ini.GroupName, _n("MINZ"), "");
            CSYS.SetString(ini.GroupName, _n("MAXZ"), "");


            // The channel list is filled before the controls take their values from the INI group.
            LoadChannels();
            // Sets the backgroundRemoval button from the cell size present when the form opens; it
            // is not called again later.
            EnableDisableRadiusButton();

            ini.RefreshControls();

            this.EndGrowFormDuringTranslation();
        }

        private void EnableDisableRadiusButton()
        {
            double size = cellSize.dGetValue();

            // The button shows only when a cell size is set; with cellSize at -1E32 it is hidden.
            backgroundRemoval.BitmapButton = (size != -1E32);
        }

        /// <summary>
        /// Fills propertyChannel with every channel of the input database except the current X, Y
        /// and Z channels; with a blank or missing path the list is just left empty.
        /// </summary>
        private void LoadChannels()
        {
            propertyChannel.Items.Clear();
            string dbName = inputDatabase.strFilePath();

            if (string.IsNullOrEmpty(dbName) || !File.Exists(dbName))
            {
                return;
            }

            CEDB edb = null;
            CDB data = null;

            try
            {
                // A database already loaded in the desktop is locked through CEDB; otherwise it is
                // opened directly, and the finally block releases it to match.
                if (CEDB.iLoaded(dbName) == 1)
                {
                    edb = CEDB.Load(dbName);
                    data = edb.Lock();
                }
                else
                {
                    data = CDB.Open(inputDatabase.strFilePath(), _n("SUPER"), "");
                }

                using (CLST lstChan = CLST.Create(128))
                {
                    data.ChanLST(lstChan);

                    // Each call returns -1 when the database has no current channel for that axis,
                    // and then nothing is removed.
                    int xChanSymb = data.GetXYZChanSymb(0);
                    int yChanSymb = data.GetXYZChanSymb(1);
                    int zChanSymb = data.GetXYZChanSymb(2);

                    if (xChanSymb != -1)
                    {
                        // List items are matched on their value column, which holds the channel
                        // symbol as text, and the matching row is removed.
                        int index = lstChan.iFindItem(1, xChanSymb.ToString());
                        lstChan.DelItem(index);
                    }

                    if (yChanSymb != -1)
                    {
                        int index = lstChan.iFindItem(1, yChanSymb.ToString());
                        lstChan.DelItem(index);
                    }

                    if (zChanSymb != -1)
                    {
                        int index = lstChan.iFindItem(1, zChanSymb.ToString());
                        lstChan.DelItem(index);
                    }

                    // The combo stores the channel symbol as each item's value, which
                    // GetAverageBackgroundValue later parses back with int.Parse.
                    propertyChannel.Init(lstChan, (int)ListItemEnum.SYMB);
                }
            }
            finally
            {
                // A lock taken through CEDB is released with UnLock; a database opened here
                // directly is disposed instead.
                if (edb != null)
                {
                    edb.UnLock();
                }
                else if (data != null)
                {
                    data.Dispose();
                }
            }
        }

        /// <summary>
        /// Validates that the input from the Win Form dialog is valid.
        /// </summary>
        /// <param name="strINIError">A string specifying which ini parameter triggered
        /// the validation failure.  This may be NULL if no ini is in use, or the validation
        /// failure is not a result of the ini file parameters.</param>
        /// <param name="bUseErrorProvider">If TRUE the error provider will be used to enhance the
        /// visual display of the validation error.  If FALSE then the error provider will
        /// only be used if a control's internal validation detects an issue.</param>
        /// <returns>A boolean indicating whether or not the contents of the dialog controls are
        /// valid.  Return true for valid and false for invalid.</returns>
        /// <remarks>
        /// <para>You may set the errorprovider to display validation warnings either during
        /// validation, or when the user tries to close the dialog using the OK button.</para>
        /// </remarks>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            bool validated = true;

            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
            {
                validated = false;
                return validated;
            }

            string inputDataBaseName = Path.GetFileName(inputDatabase.strFilePath());

            // Rejects a file whose name starts with the prefix Execute gives its generated
            // database, for example ModelWeights_holes.gdb.
            if (inputDataBaseName.StartsWith(_n("ModelWeights_")))
            {
                ControlErrorProvider.SetError(inputDatabase, _("The input database cannot be an existing contraints weight database"));
                validated = false;
                return validated;
            }

            CEDB edb = null;
            CDB data = null;

            try
            {
                string dbName = inputDatabase.strFilePath();

                if (CEDB.iLoaded(dbName) == 1)
                {
                    edb = CEDB.Load(dbName);
                    data = edb.Lock();
                }
                else
                {
                    data = CDB.Open(dbName, _n("SUPER"), "");
                }

                using (CIPJ ipj = CIPJ.Create())
                {
                    using (Polygon.Create(aoiPolygonFile))
                    {
                        int xChanSymb = data.GetXYZChanSymb(0);
                        int yChanSymb = data.GetXYZChanSymb(1);
                        int zChanSymb = data.GetXYZChanSymb(2);

                        // The X channel's projection is read below, so all three current channels
                        // must exist before any lock is taken.
                        if (xChanSymb == -1 || yChanSymb == -1 || zChanSymb == -1)
                        {
                            ControlErrorProvider.SetError(inputDatabase, _("The input database must contain current X, Y and Z channels."));
                            validated = false;
                            return validated;
                        }

                        // The X channel is locked for reading only long enough to copy its
                        // projection into ipj.
                        data.LockSymb(xChanSymb, (int)LockTypeEnum.READ, -1);
                        data.GetIPJ(xChanSymb, ipj);
                        data.UnLockSymb(xChanSymb);

                        // Only a projected coordinate system is accepted, because cell sizes and
                        // the radius are compared as linear distances.
                        if (ipj.iSourceType() != IPJ_TYPE.PCS)
                        {
                            ControlErrorProvider.SetError(inputDatabase, _("The input database must contain a projected coordinate system."));
                            validated = false;
                            return validated;
                        }
                    }
                }
            }
            finally
            {
                // Early returns inside the try still pass through here, so the database is always
                // released before the method leaves.
                if (edb != null)
                {
                    edb.UnLock();
                }
                else if (data != null)
                {
                    data.Dispose();
                }
            }

            double rad = radius.dGetValue();
            double inc = cellSize.dGetValue();

            // A blank radius skips this check, because Execute later replaces it with four cells;
            // for a cell size of 5 an entered radius must lie between 5 and 50.
            if (rad != -1E32)
            {
                if (rad < inc)
                {
                    ControlErrorProvider.SetError(radius, _("The radius must be larger than or equal to the cell size."));
                    validated = false;
                    return validated;
                }
                else if (rad > 10*inc)
                {
                    ControlErrorProvider.SetError(radius, _("The radius must be no larger than 10 times the cell size."));
                    validated = false;
                    return validated;
                }
            }

            // Asked only while the flag is set; Yes clears it and No fails validation, which keeps
            // the dialog open or aborts Execute.
            if (askToOverwriteExistingOutputVoxels)
            {
                string wgtVoxel;
                string refVoxel;

                GetConstraintVoxelNames(out wgtVoxel, out refVoxel);

                if (File.Exists(wgtVoxel) || File.Exists(refVoxel))
                {
                    string msg = _("One or both of the output constraint voxels already exists.\n\r\n\rDo you wish to overwrite?");
                    if (MessageBox.Show(msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        askToOverwriteExistingOutputVoxels = false;
                    }
                    else
                    {
                        validated = false;
                        return validated;
                    }
                }
            }

            return validated;
        }

        /// <summary>
        /// The main entry point for Ixritra desktop applications.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;
            // ReturnValue starts at -1 and becomes 0 only when Execute finishes and returns true.
            CSYS.SetInt(ini.GroupName, "ReturnValue", -1);

            try
            {
                InitializeForm();

                // In non-interactive mode the dialog is not shown and Execute runs directly on the
                // INI values loaded into the controls.
                if (CSYS.iInteractive() != 0)
                {
                    // Note, if Cancel was pressed then execute will not be called in the following step
                    result = ShowDialog();
                }
            }
            catch (System.ApplicationException ex)
            {
                // An ApplicationException with an empty message is a silent cancel; one with a
                // message aborts the GX with that text.
                if (ex.Message.Length > 0)
                {
                    CSYS.Abort(ex.Message);
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (result == DialogResult.OK)
            {
                try
                {
                    if (Execute())
                    {
                        CSYS.SetInt(ini.GroupName, "ReturnValue", 0);
                    }
                }
                catch (Exception ex)
                {
                    // An exception with an empty message is dropped here, which leaves ReturnValue
                    // at -1.
                    if (ex.Message.Length > 0)
                    {
                        CSYS.Abort(ex.Message);
                    }
                }
            }
        }
        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Executes the actions for creating the parameter estimation model.
        /// </summary>
        /// <returns>True on completion or false on cancel.</returns>
        private bool Execute()
        {
            // Validate the dialog.  This will catch the user typing a value into the combobox
            // that was not drawn from the list.
            string errorMessage = string.Empty;
            // This is the only validation on the non-interactive path, where the OK handler never
            // runs.
            if (!bValidateDialog(ref errorMessage, false))
                CSYS.Abort(errorMessage);

            CSYS.Progress(1);
            // Progress is turned on and the progress name is set silently before the long steps
            // start.
            CSYS.ProgName(_("Creating constraint voxels"), (int)VisibilityEnum.SILENT);

            string dataBase = inputDatabase.strFilePath();

            // Creating a new "Model Weight" database to be used for parameter estimation
            string modelWeightsDatabase = string.Format(_n("ModelWeights_{0}.gdb"), Path.GetFileNameWithoutExtension(dataBase));

            // If the database exists remove it first
            if (File.Exists(modelWeightsDatabase))
            {
                // The name holds only a file name, for example ModelWeights_holes.gdb for
                // C:\d\holes.gdb, so it resolves against the current directory; an old copy there
                // is taken out of the project and deleted before the new one is written.
                CPROJ.iRemoveDocument(modelWeightsDatabase);
                File.Delete(modelWeightsDatabase);
            }

            string wgtVoxel;
            string refVoxel;

            GetConstraintVoxelNames(out wgtVoxel, out refVoxel);

            // Both outputs are taken out of the project before they are rewritten, and they are
            // added back once both have been built.
            CPROJ.iRemoveDocument(refVoxel);
            CPROJ.iRemoveDocument(wgtVoxel);

            // The order matters: the weight step reads the grid of the reference voxel and writes
            // the weights database created here.
            CreateParameterReferenceConstraintVoxel(modelWeightsDatabase, refVoxel);
            CreateWeightConstraintVoxel(modelWeightsDatabase, wgtVoxel, refVoxel);            

            // Must run after both voxels exist, because the weight step still reads this database.
            SetFinalDispositionOfTheWeightConstraintsDatabase(modelWeightsDatabase);

            CPROJ.iAddDocument(refVoxel, "Voxel", 0);
            CPROJ.iAddDocument(wgtVoxel, "Voxel", 0);

            // Publishes both output paths under the form's group so a calling GX can read them.
            CSYS.SetString(_n("CreateDrillholeParameterWeightConstraints"), _n("PARAMETER_REFERENCE_MODEL"), refVoxel);
            CSYS.SetString(_n("CreateDrillholeParameterWeightConstraints"), _n("PARAMETER_WEIGHT_MODEL"), wgtVoxel);

            return true;
        }

        private void GetConstraintVoxelNames(out string wgtVoxel, out string refVoxel)
        {
            // GetFullPath resolves a relative base name against the current directory before the
            // two output names are derived from it.
            string fullBaseName = Path.GetFullPath(outputVoxelBaseName.strFilePath());
            string wgtBsseName = string.Format(_n("{0}_Wgt"), Path.GetFileNameWithoutExtension(fullBaseName));
            string refBsseName = string.Format(_n("{0}_Ref"), Path.GetFileNameWithoutExtension(fullBaseName));

            // Outputs sit next to the chosen base name. Example: C:\m\run.ixritra_voxel gives
            // run_Wgt and run_Ref .ixritra_voxel in C:\m.
            wgtVoxel = Path.ChangeExtension(Path.Combine(Path.GetDirectoryName(fullBaseName), wgtBsseName), _n("ixritra_voxel"));
            refVoxel = Path.ChangeExtension(Path.Combine(Path.GetDirectoryName(fullBaseName), refBsseName), _n("ixritra_voxel"));
        }

        /// <summary>
        /// Creates the weights database from the chosen channel, kriges that channel into a
        /// temporary voxel, subtracts a background value, and writes the result to refVoxel through
        /// voxel math.
        /// </summary>
        private void CreateParameterReferenceConstraintVoxel(string modelWeightsDatabase, string refVoxel)
        {
            string dataBase = inputDatabase.strFilePath();

            CEDB edb = null;
            CDB data = null;

            try
            {
                if (CEDB.iLoaded(dataBase) == 1)
                {
                    edb = CEDB.Load(dataBase);
                    data = edb.Lock();
                }
                else
                {
                    data = CDB.Open(dataBase, _n("SUPER"), "");
                }

                using (CIPJ ipj = CIPJ.Create())
                using (CREG reg = CREG.Create(32))
                {
                    // The projection comes from the X channel; it reprojects the AOI polygon and
                    // is passed to the kriging.
                    int xChanSymb = data.GetXYZChanSymb(0);
                    data.LockSymb(xChanSymb, (int)LockTypeEnum.READ, -1);
                    data.GetIPJ(xChanSymb, ipj);
                    data.UnLockSymb(xChanSymb);

                    // Looked up by channel name here, while LoadChannels and the background
                    // routine work with the symbol.
                    int chanSymb = data.FindChan(propertyChannel.strGetName());
                    data.LockSymb(chanSymb, (int)LockTypeEnum.READ, -1);

                    double rad = radius.dGetValue();

                    // A blank radius falls back to four cells, for example 20 for a cell size of
                    // 5.
                    if (rad == -1E32)
                    {
                        rad = GetDefaultRadius();
                    }

                    // INCREMENT is half the cell size, for example 5 for a 10-unit cell.
                    reg.SetReal("INCREMENT", 0.5 * cellSize.dGetValue());
                    reg.SetReal("RADIUS", rad);

                    // POWER comes from the attenuation factor (0.1 to 10, default 1) and MINIMUM
                    // from the weight threshold (0 up to but not including 1, default 0.0001).
                    reg.SetReal("POWER", attenuationFactor.dGetValue());
                    reg.SetReal("MINIMUM", weightThreshold.dGetValue());

                    CDU.CreateDrillholeParameterWeightConstraintDatabase(data, chanSymb, reg, modelWeightsDatabase);

                    data.UnLockSymb(chanSymb);

                    double minX = -1E32;
                    double maxX = -1E32;
                    double minY = -1E32;
                    double maxY = -1E32;

                    // The polygon is moved into the database projection before its extent is
                    // taken, so the X/Y limits match the drillhole coordinates.
                    if (!string.IsNullOrEmpty(aoiPolygonFile) && CSYS.iFileExist(aoiPolygonFile) == 1)
                    { 
                        using(CPLY polygon = CPLY.Create())
                        {
                            polygon.LoadTable(aoiPolygonFile);
                            polygon.ChangeIPJ(ipj);
                            polygon.Extent(ref minX, ref minY, ref maxX, ref maxY);
                        }
                    }

                    // The same REG is reused for kriging, so it is cleared to stop the
                    // weights-database keys from carrying over.
                    reg.Clear();

                    // Each limit is passed only when it was set; missing keys leave that side of
                    // the kriging extent open.
                    if (minX != -1E32)
                    {
                        reg.SetReal(_n("MIN_X"), minX);
                    }
                    if (maxX != -1E32)
                    {
                        reg.SetReal(_n("MAX_X"), maxX);
                    }
                    if (minY != -1E32)
                    {
                        reg.SetReal(_n("MIN_Y"), minY);
                    }
                    if (maxY != -1E32)
                    {
                        reg.SetReal(_n("MAX_Y"), maxY);
                    }
                    if (minZ != -1E32)
                    {
                        reg.SetReal(_n("MIN_Z"), minZ);
                    }
                    if (maxZ != -1E32)
                    {
                        reg.SetReal(_n("MAX_Z"), maxZ);
                    }
                    // Radius expressed in cells. When the user left radius blank, this divides the
                    // default radius used above.
                    reg.SetReal(_n("RADIUS_MIN"), rad / cellSize.dGetValue());

                    // Create the reference model
                    string refKrigVoxel = string.Empty;

                    try
                    {
                        CSYS.ITempFileExt(_n("ixritra_voxel"), ref refKrigVoxel);
                        // Kriges with the full cell size as increment, using the limits and
                        // RADIUS_MIN set above.
                        KrigReferenceVoxel(data, refKrigVoxel, ipj, reg, cellSize.dGetValue());

                        // Determine the average background if the user did not specify a value.
                        double average = backgroundRemoval.dGetValue();

                        // A blank background value is replaced by the channel mean over the
                        // selected lines, computed on the database that is already open.
                        if (average == -1E32)
                        {
                            average = GetAverageBackgroundValue(data);
                        }

                        // Determine which cells are inside the extents of the reference model
                        double xMin;
                        // Bounds are pulled 0.1 cell inside the first centre and 1.1 cells short
                        // of the last; x0 1000, cell 10 and 50 cells give 1001 to 1489, which
                        // drops the first and last columns.
                        double xMax;
                        double yMin;
                        double yMax;
                        double zMin;

                        using (CVOX outputVoxel = CVOX.Create(refKrigVoxel))
                        using (CVV vvX = CVV.Create(1, 0))
                        using (CVV vvY = CVV.Create(1, 0))
                        using (CVV vvZ = CVV.Create(1, 0))
                        {
                            double x0 = -1E32;
                            double y0 = -1E32;
                            double z0 = -1E32;

                            // Only the first cell size of each axis is used, and Z gets a lower
                            // bound only, so just the bottom layer is excluded.
                            outputVoxel.GetLocation(ref x0, ref y0, ref z0, vvX, vvY, vvZ);
                            xMin = x0 + 0.1 * vvX.rGetReal(0);
                            yMin = y0 + 0.1 * vvY.rGetReal(0);
                            xMax = x0 + (vvX.iLength() - 1.1)  * vvX.rGetReal(0);
                            yMax = y0 + (vvY.iLength() - 1.1)  * vvY.rGetReal(0);
                            zMin = z0 + 0.1 * vvZ.rGetReal(0);
                        }

                        // Dummy cells and cells outside the bounds become 0; the rest become value
                        // minus background, for example 3.2 minus 1.2 gives 2.0. InvariantCulture
                        // keeps a '.' decimal point in the expression.
                        string expression = string.Format(CultureInfo.InvariantCulture, _n("V0 = (V1 == DUMMY || X < {0} || X > {1} || Y < {2} || Y > {3} || Z < {4}) ? 0.0 : V1 - {5}"),
                            xMin, xMax, yMin, yMax, zMin, average);

                        DoVoxelMathToProduceOutputVoxel(refVoxel, refKrigVoxel, expression);
                    }
                    finally
                    {
                        // The temporary voxel and its .xml companion are deleted even when kriging
                        // or the voxel math throws.
                        if (File.Exists(refKrigVoxel))
                        {
                            File.Delete(refKrigVoxel);
                        }
                        if (File.Exists(refKrigVoxel + _n(".xml")))
                        {
                            File.Delete(refKrigVoxel + _n(".xml"));
                        }
                    }
                }
            }
            finally
            {
                if (data != null)
                {
                    // ensure we unlock all symbols, since SUPER does explicit locking in CDU.Stat
                    data.UnLockAllSymb();
                    // Released only after UnLockAllSymb, which also clears the locks taken in
                    // KrigReferenceVoxel.
                    if (edb != null)
                    {
                        edb.UnLock();
                    }
                    else
                    {
                        data.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Grids the Weight channel of the weights database onto the reference voxel's exact grid
        /// by running the direct-gridding GX, then fills dummy and edge cells with the weight
        /// threshold.
        /// </summary>
        private void CreateWeightConstraintVoxel(string modelWeightsDatabase, string wgtVoxel, string refVoxel)
        {
            string predictionVoxel = string.Empty;
            string settingsFile = string.Empty;
            string voxelChannel = string.Empty;

            try
            {
                CSYS.ITempFileExt(_n("ixritra_voxel"), ref predictionVoxel);
                // The settings file holds a snapshot of the user's 3D_DIRECT_GRIDDING group so
                // that it can be restored in the finally block.
                CSYS.ITempFileExt(_n("settings"), ref settingsFile);

                // Create the grid
                using (CVOX referenceVoxel = CVOX.Create(refVoxel))
                using (CVV vvX = CVV.Create(1, 0))
                using (CVV vvY = CVV.Create(1, 0))
                using (CVV vvZ = CVV.Create(1, 0))
                {
                    double x = -1E32;
                    double y = -1E32;
                    double z = -1E32;

                    referenceVoxel.GetLocation(ref x, ref y, ref z, vvX, vvY, vvZ);

                    // Saved before any key is overwritten; the VOXEL value is also kept separately
                    // and is set again after the group is reloaded.
                    CSYS.SaveParm(settingsFile, 0, _n("3D_DIRECT_GRIDDING"));
                    CSYS.GtString("3D_DIRECT_GRIDDING", "VOXEL", ref voxelChannel);

                    // Copying origin, counts and cell sizes makes the weight voxel line up cell
                    // for cell with the reference voxel.
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "USE_PREDEFINED_VOXEL_GEOMETRY", 1);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "XMIN", x);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "YMIN", y);
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "ZMIN", z);
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "NX", vvX.iLength());
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "NY", vvY.iLength());
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "NZ", vvZ.iLength());
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "XCELLSIZE", vvX.rGetReal(0));
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "YCELLSIZE", vvY.rGetReal(0));
                    CSYS.SetReal("3D_DIRECT_GRIDDING", "ZCELLSIZE", vvZ.rGetReal(0));
                    CSYS.SetString("3D_DIRECT_GRIDDING", "VOXEL", predictionVoxel);
                    // Grids the channel named Weight from the database given in
                    // SPECIFIED_DATABASE.
                    CSYS.SetString("3D_DIRECT_GRIDDING", "CHANNEL", _n("Weight"));
                    CSYS.SetString("3D_DIRECT_GRIDDING", "VALUE", ((int)VoxelValueType.Gaussian).ToString());
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "DUMMY_ZEROS", 0);
                    CSYS.SetInt("3D_DIRECT_GRIDDING", "USE_SPECIFIED_DATABASE", 1);
                    CSYS.SetString("3D_DIRECT_GRIDDING", "SPECIFIED_DATABASE", modelWeightsDatabase);

                    // The GX runs with interactive mode off so it shows no dialog; a nonzero
                    // result restores the mode and then cancels.
                    int interactive = CSYS.iInteractive();
                    CSYS.SetInteractive(0);
                    if (CSYS.iRunGX(_n("selrivan.dll(Ixritra.GX.VoxUtils.VoxelDirectGridding;Run)")) != 0)
                    {
                        CSYS.SetInteractive(interactive);
                        CSYS.Cancel();
                    }

                    CSYS.SetInteractive(interactive);

                    // Remove the temporary voxel from the project
                    CPROJ.iRemoveDocument(predictionVoxel);

                    // Do the math on the voxel to make the weight
                    double xMin = x + 0.1 * vvX.rGetReal(0);
                    double yMin = y + 0.1 * vvY.rGetReal(0);
                    double xMax = x + (vvX.iLength() - 1.1) * vvX.rGetReal(0);
                    double yMax = y + (vvY.iLength() - 1.1) * vvY.rGetReal(0);
                    double zMin = z + 0.1 * vvZ.rGetReal(0);

                    // Uses the same trimmed bounds as the reference step, but outside cells get
                    // the weight threshold instead of 0, for example 0.0001 by default.
                    string expression = string.Format(CultureInfo.InvariantCulture, _n("V0 = (V1 == DUMMY || X < {0} || X > {1} || Y < {2} || Y > {3} || Z < {4}) ? {5} : V1"),
                        xMin, xMax, yMin, yMax, zMin, weightThreshold.dGetValue());

                    DoVoxelMathToProduceOutputVoxel(wgtVoxel, predictionVoxel, expression);
                }
            }
            finally
            {
                // Restores the user's gridding settings only when the snapshot file was created,
                // then deletes it.
                if (!string.IsNullOrEmpty(settingsFile) && File.Exists(settingsFile))
                {
                    CSYS.LoadParm(settingsFile, _n("3D_DIRECT_GRIDDING"));
                    File.Delete(settingsFile);

                    CSYS.SetString(_n("3D_DIRECT_GRIDDING"), _n("VOXEL"), voxelChannel);
                }

                // The temporary prediction voxel and its .xml file are deleted whatever happened
                // above.
                if (File.Exists(predictionVoxel))
                {
                    File.Delete(predictionVoxel);
                }
                if (File.Exists(predictionVoxel + _n(".xml")))
                {
                    File.Delete(predictionVoxel + _n(".xml"));
                }
            }
        }

        private void SetFinalDispositionOfTheWeightConstraintsDatabase(string modelWeightsDatabase)
        {
            // Does nothing when the database was never created.
            if (string.IsNullOrEmpty(modelWeightsDatabase) || !File.Exists(modelWeightsDatabase))
            {
                return;
            }

            // A checked box keeps the database and adds it to the project; otherwise it is removed
            // from the project and deleted.
            if (saveModelWeights.Checked)
            {
                // Add external document to the project
                CPROJ.iAddDocument(modelWeightsDatabase, "Database", 1);
            }
            else
            {
                // Remove the database
                CPROJ.iRemoveDocument(modelWeightsDatabase);
                File.Delete(modelWeightsDatabase);
            }
        }


        private static void DoVoxelMathToProduceOutputVoxel(string outputVoxel, string inputVoxel, string expression)
        {
            // The current voxel-math parameters are saved here and put back after the run, so the
            // user's own expression settings survive.
            string[] priorSettings = Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder.GetVoxelMathParameters();

            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELINPUTBOX"), expression);
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELEXPRESSIONFILE"), string.Empty);
            // V0 names the output and V1 the input, matching the variables in the expressions
            // built by both callers; VOXELNUMSTORED is 2 for these two entries.
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELSTOREDID0"), _n("V0"));
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELSTOREDVALUE0"), outputVoxel);
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELSTOREDID1"), _n("V1"));
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELSTOREDVALUE1"), inputVoxel);
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELNUMSTORED"), _n("2"));
            CSYS.SetString(_n("MATHEXPRESSIONBUILDER"), _n("VOXELTRIGUNITS"), _n("Radians")); 

            int interactive = CSYS.iInteractive();
            // Runs the voxel math with interactive mode off, then restores the previous mode.
            CSYS.SetInteractive(0);
            CSYS.iRunGX(_n("selrivan.dll(Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder;RunVoxel)"));
            CSYS.SetInteractive(interactive);

            Ixritra.GX.MathExpressionBuilder.MathExpressionBuilder.SetVoxelMathParameters(priorSettings);
        }

        private void KrigReferenceVoxel(CDB data, string outputVoxel, CIPJ ipj, CREG reg, double increment)
        {
            // Collects X, Y, Z and channel values from every selected line into running totals,
            // then kriges them into outputVoxel.
            using (CVV vvVx = CVV.Create(1, 0))
            using (CVV vvVy = CVV.Create(1, 0))
            using (CVV vvVz = CVV.Create(1, 0))
            using (CVV vvVm = CVV.Create(1, 0))
            using (CVV vvX = CVV.Create(1, 0))
            using (CVV vvY = CVV.Create(1, 0))
            using (CVV vvZ = CVV.Create(1, 0))
            using (CVV vvM = CVV.Create(1, 0))
            using (CLST lstLines = CLST.Create(84))         
            {
                int xChanSymb = data.GetXYZChanSymb(0);
                int yChanSymb = data.GetXYZChanSymb(1);
                int zChanSymb = data.GetXYZChanSymb(2);
                int chanSymb = data.FindChan(propertyChannel.strGetName());
                // These read locks are not released here; the caller's UnLockAllSymb clears them.
                data.LockSymb(xChanSymb, (int)LockTypeEnum.READ, -1);
                data.LockSymb(yChanSymb, (int)LockTypeEnum.READ, -1);
                data.LockSymb(zChanSymb, (int)LockTypeEnum.READ, -1);
                data.LockSymb(chanSymb, (int)LockTypeEnum.READ, -1);

                // Loop over the selected lines and load up the points for the gridding
                data.SelectedLineLST(lstLines);

                for (int i = 0, size = lstLines.iSize(); i < size; i++)
                {
                    // Column 1 of the selected-line list holds each line's symbol as an integer.
                    int lineSymb = lstLines.iGetInt(1, i);
                    data.GetChanVV(lineSymb, xChanSymb, vvX);
                    data.GetChanVV(lineSymb, yChanSymb, vvY);
                    data.GetChanVV(lineSymb, zChanSymb, vvZ);
                    data.GetChanVV(lineSymb, chanSymb, vvM);

                    // Resamples X, Y and Z onto the channel's fiducial so that the four arrays
                    // line up point for point before they are appended.
                    vvX.ReFidVV(vvM);
                    vvY.ReFidVV(vvM);
                    vvZ.ReFidVV(vvM);

                    vvVx.Append(vvX);
                    vvVy.Append(vvY);
                    vvVz.Append(vvZ);
                    vvVm.Append(vvM);
                }

                // The voxel is written at outputVoxel; the empty block only disposes the returned
                // handle.
                using (CVOX krigVoxel = CVOX.Krig(outputVoxel, increment, (int)VoxelValueType.IDS, vvVx, vvVy, vvVz, vvVm, ipj, reg))
                {
                }
            }
        }

        /// <summary>
        /// Validates, then writes the controls to the INI file; any failure sets DialogResult to
        /// None so the dialog stays open.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // validates passed controls
                if (!bValidateDialog())
                {
                    DialogResult = DialogResult.None;
                    return;
                }

                ini.SyncDiskToMatchCurrentControls();
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // Clears the pending GX error after the message has been shown, so it is not
                // reported again later.
                CSYS.iClearErrAP();

                // cancel the dialog close 
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Returns four cell sizes, for example 10 for a 2.5 cell, or -1E32 when no cell size is
        /// set.
        /// </summary>
        private double GetDefaultRadius()
        {
            double inc = cellSize.dGetValue();

            if (inc != -1E32)
            {
                return 4 * inc;
            }

            return -1E32;
        }

        /// <summary>
        /// Passing null makes GetAverageBackgroundValue open and release the database on its own.
        /// </summary>
        private void backgroundRemoval_BtnClick(object sender, EventArgs e)
        {
            // background treatment not available until channel selected.
            if (string.IsNullOrWhiteSpace(propertyChannel.strGetValue()))
            {
                return;
            }

            backgroundRemoval.SetValue(GetAverageBackgroundValue(null));
        }

        private double GetAverageBackgroundValue(CDB data)
        {
            string inputDatabaseName = inputDatabase.strFilePath();
            CEDB edb = null;
            // A database passed in by the caller is left open; only one opened here is released.
            bool disposeData = (data == null);
            double value = -1E32;

            int chanSymb = -1;

            try
            {
                // Load and lock the database
                if (data == null)
                {
                    if (CEDB.iLoaded(inputDatabaseName) == 1)
                    {
                        edb = CEDB.Load(inputDatabaseName);
                        data = edb.Lock();
                    }
                    else
                    {
                        data = CDB.Open(inputDatabase.strFilePath(), _n("SUPER"), "");
                    }
                }

                // The combo value is the channel symbol, as set up in LoadChannels.
                chanSymb = int.Parse(propertyChannel.strGetValue());
                data.LockSymb(chanSymb, (int)LockTypeEnum.READ, -1);

                using (CST stChan = CST.Create())
                { 
                    // Recalculate
                    for (int selectedLine = data.FirstSelLine(); selectedLine != -1; selectedLine = data.NextSelLine(selectedLine))
                    {
                        CDU.Stat(data, selectedLine, chanSymb, stChan);
                    }

                    value = stChan.rGetInfo((int)ST_INFO.ST_MEAN);
                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.DisplayMessageException(Handle, _("Error getting channel stats."), _("Calculate average value"), ex);
            }
            finally
            {
                // Unlocks only once a symbol has been parsed; the database itself is released only
                // when it was opened here.
                if (chanSymb != -1)
                {
                    data.UnLockSymb(chanSymb);
                }
                if (disposeData)
                {
                    if (edb != null)
                    {
                        edb.UnLock();
                    }
                    else if (data != null)
                    {
                        data.Dispose();
                    }
                }
            }

            // -1E32 remains when no mean was obtained; the user is told, and the sentinel is
            // returned unrounded.
            if (value == -1E32)
            {
                string msg = _("Unable to calculate average value. There is no valid data in selected lines");
                System.Windows.Forms.MessageBox.Show(msg);
                return value;
            }

            // The mean is rounded with CMATH.rRound to 3 before it is returned.
            return CMATH.rRound(value, 3);
        }

        private void radius_BtnClick(object sender, EventArgs e)
        {
            // Fills in the default radius, or -1E32 when no cell size is set.
            radius.SetValue(GetDefaultRadius());
        }

        private void inputDatabase_FileTextChanged(object sender, EventArgs e)
        {
            string dbName = inputDatabase.strFilePath();

            // An empty path leaves the current channel list as it is.
            if (string.IsNullOrEmpty(dbName))
            {
                return;
            }

            LoadChannels();
        }

        /// <summary>
        /// Attaches to Help
        /// </summary>
        protected override void ShowHelp()
        {
            // Opens the help topic for this dialog.
            Ixritra.Desk.Help.Show("VoxiEarth\\Help.mcwebhelp::CREATE_DRILLHOLE_PARAM_WEIGHT_MODELS");
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDrillholeParameterWeightConstraints));
            Ixritra.GX.Controls.IntParameter saveModelWeightsIntParameter = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter backgroundRealParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter radiusRealParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter attenuationFactorRealParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter weightThresholdRealParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.RealParameter cellSizeRealParameter = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter inputDatabaseStringParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter outputVoxelBaseNameStringParameter = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter propertyChannelStringParameter = new Ixritra.GX.Controls.StringParameter();
            this.saveModelWeights = new Ixritra.GX.Controls.CheckBoxControl();
            this.backgroundRemoval = new Ixritra.GX.Controls.EditRealControl();
            this.radius = new Ixritra.GX.Controls.EditRealControl();
            this.attenuationFactor = new Ixritra.GX.Controls.EditRealControl();
            this.weightThreshold = new Ixritra.GX.Controls.EditRealControl();
            this.cellSize = new Ixritra.GX.Controls.EditRealControl();
            this.inputDatabase = new Ixritra.GX.Controls.FileEditControl();
            this.outputVoxelBaseName = new Ixritra.GX.Controls.FileEditControl();
            this.propertyChannel = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.advancedButtonControl1 = new Ixritra.GX.Controls.AdvancedButtonControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl5 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl6 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl7 = new Ixritra.GX.Controls.LabelControl();
            this.ini = new Ixritra.GX.Controls.INI(this.components);
            this.labelControl3 = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.cellSizeLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveModelWeights
            // 
            resources.ApplyResources(this.saveModelWeights, "saveModelWeights");
            this.saveModelWeights.ErrorProviderBuddy = null;
            this.saveModelWeights.Name = "saveModelWeights";
            this.saveModelWeights.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.saveModelWeights.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // backgroundRemoval
            // 
            this.backgroundRemoval.BitmapButton = true;
            this.backgroundRemoval.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.backgroundRemoval.ErrorProviderBuddy = null;
            resources.ApplyResources(this.backgroundRemoval, "backgroundRemoval");
            this.backgroundRemoval.MaximumLength = 32767;
            this.backgroundRemoval.Name = "backgroundRemoval";
            this.backgroundRemoval.Required = false;
            this.backgroundRemoval.Value = -1E+32;
            this.backgroundRemoval.BtnClick += new System.EventHandler(this.backgroundRemoval_BtnClick);
            // 
            // radius
            // 
            this.radius.BitmapButton = true;
            this.radius.ButtonImage = global::Ixritra.GX.Properties.Resources.calculator2;
            this.radius.ErrorProviderBuddy = null;
            resources.ApplyResources(this.radius, "radius");
            this.radius.MaximumLength = 32767;
            this.radius.MinimumValue = 0D;
            this.radius.MinimumValueInclusive = false;
            this.radius.Name = "radius";
            this.radius.Required = false;
            this.radius.Value = -1E+32;
            this.radius.BtnClick += new System.EventHandler(this.radius_BtnClick);
            // 
            // attenuationFactor
            // 
            this.attenuationFactor.ErrorProviderBuddy = null;
            resources.ApplyResources(this.attenuationFactor, "attenuationFactor");
            this.attenuationFactor.MaximumLength = 32767;
            this.attenuationFactor.MaximumValue = 10D;
            this.attenuationFactor.MinimumValue = 0.1D;
            this.attenuationFactor.Name = "attenuationFactor";
            this.attenuationFactor.Value = -1E+32;
            // 
            // weightThreshold
            // 
            this.weightThreshold.ErrorProviderBuddy = null;
            resources.ApplyResources(this.weightThreshold, "weightThreshold");
            this.weightThreshold.MaximumLength = 32767;
            this.weightThreshold.MaximumValue = 1D;
            this.weightThreshold.MaximumValueInclusive = false;
            this.weightThreshold.MinimumValue = 0D;
            this.weightThreshold.Name = "weightThreshold";
            this.weightThreshold.Value = -1E+32;
            // 
            // cellSize
            // 
            this.cellSize.ErrorProviderBuddy = null;
            resources.ApplyResources(this.cellSize, "cellSize");
            this.cellSize.MaximumLength = 32767;
            this.cellSize.MinimumValue = 0D;
            this.cellSize.MinimumValueInclusive = false;
            this.cellSize.Name = "cellSize";
            this.cellSize.Value = -1E+32;
            // 
            // inputDatabase
            // 
            resources.ApplyResources(this.inputDatabase, "inputDatabase");
            this.inputDatabase.ErrorProviderBuddy = null;
            this.inputDatabase.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1] {
        Ixritra.GX.Controls.Helpers.FileFilters.GDB};
            this.inputDatabase.Name = "inputDatabase";
            this.inputDatabase.FileTextChanged += new System.EventHandler(this.inputDatabase_FileTextChanged);
            // 
            // outputVoxelBaseName
            // 
            resources.ApplyResources(this.outputVoxelBaseName, "outputVoxelBaseName");
            this.outputVoxelBaseName.DisplayOverwritePromptgDuringValidation = Ixritra.GX.Controls.DisplayOverwritePromptDuringValidationEnum.TRUE;
            this.outputVoxelBaseName.ErrorProviderBuddy = null;
            this.outputVoxelBaseName.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.FALSE;
            this.outputVoxelBaseName.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SAVE;
            this.outputVoxelBaseName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1] {
        Ixritra.GX.Controls.Helpers.FileFilters.VOXEL};
            this.outputVoxelBaseName.Name = "outputVoxelBaseName";
            // 
            // propertyChannel
            // 
            this.propertyChannel.DataSource = null;
            this.propertyChannel.DefaultValue = "";
            this.propertyChannel.ErrorProviderBuddy = null;
            resources.ApplyResources(this.propertyChannel, "propertyChannel");
            this.propertyChannel.Force = true;
            this.propertyChannel.Name = "propertyChannel";
            this.propertyChannel.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.SYMB;
            this.propertyChannel.Required = true;
            // 
            // m_panelButtons
            // 
            resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
            this.m_panelButtons.Controls.Add(this.advancedButtonControl1);
            this.m_panelButtons.Controls.Add(this.m_btnOK);
            this.m_panelButtons.Controls.Add(this.m_btnCancel);
            this.m_panelButtons.Name = "m_panelButtons";
            // 
            // advancedButtonControl1
            // 
            resources.ApplyResources(this.advancedButtonControl1, "advancedButtonControl1");
            this.advancedButtonControl1.Name = "advancedButtonControl1";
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
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.outputVoxelBaseName;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            this.labelControl4.BuddyControl = this.backgroundRemoval;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.BuddyControl = this.radius;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.BuddyControl = this.attenuationFactor;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.BuddyControl = this.weightThreshold;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // ini
            // 
            this.ini.ContainerControl = this;
            this.ini.GroupName = "CreateDrillholeParameterWeightConstraints";
            this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            saveModelWeightsIntParameter.BuddyControl = this.saveModelWeights;
            saveModelWeightsIntParameter.DefaultValue = 0;
            saveModelWeightsIntParameter.HelpDescription = "(none)";
            saveModelWeightsIntParameter.Name = "SAVE_WEIGHTS";
            this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[1] {
        saveModelWeightsIntParameter};
            backgroundRealParameter.BuddyControl = this.backgroundRemoval;
            backgroundRealParameter.DefaultValue = -1E+32;
            backgroundRealParameter.HelpDescription = "(none)";
            backgroundRealParameter.Name = "BACKGROUND";
            radiusRealParameter.BuddyControl = this.radius;
            radiusRealParameter.DefaultValue = -1E+32;
            radiusRealParameter.HelpDescription = "(none)";
            radiusRealParameter.Name = "RADIUS";
            attenuationFactorRealParameter.BuddyControl = this.attenuationFactor;
            attenuationFactorRealParameter.DefaultValue = 1D;
            attenuationFactorRealParameter.HelpDescription = "(none)";
            attenuationFactorRealParameter.Name = "ATTENUATION";
            weightThresholdRealParameter.BuddyControl = this.weightThreshold;
            weightThresholdRealParameter.DefaultValue = 0.0001D;
            weightThresholdRealParameter.HelpDescription = "(none)";
            weightThresholdRealParameter.Name = "WEIGHT_THRESHOLD";
            cellSizeRealParameter.BuddyControl = this.cellSize;
            cellSizeRealParameter.DefaultValue = -1E+32;
            cellSizeRealParameter.HelpDescription = "(none)";
            cellSizeRealParameter.Name = "CELLSIZE";
            this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[5] {
        backgroundRealParameter,
        radiusRealParameter,
        attenuationFactorRealParameter,
        weightThresholdRealParameter,
        cellSizeRealParameter};
            inputDatabaseStringParameter.BuddyControl = this.inputDatabase;
            inputDatabaseStringParameter.DefaultValue = "";
            inputDatabaseStringParameter.HelpDescription = "(none)";
            inputDatabaseStringParameter.Name = "DATABASE";
            outputVoxelBaseNameStringParameter.BuddyControl = this.outputVoxelBaseName;
            outputVoxelBaseNameStringParameter.DefaultValue = "";
            outputVoxelBaseNameStringParameter.HelpDescription = "(none)";
            outputVoxelBaseNameStringParameter.Name = "OUTPUT_BASE_NAME";
            propertyChannelStringParameter.BuddyControl = this.propertyChannel;
            propertyChannelStringParameter.DefaultValue = "";
            propertyChannelStringParameter.HelpDescription = "(none)";
            propertyChannelStringParameter.Name = "CHANNEL";
            this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[3] {
        inputDatabaseStringParameter,
        outputVoxelBaseNameStringParameter,
        propertyChannelStringParameter};
            // 
            // labelControl3
            // 
            this.labelControl3.BuddyControl = this.propertyChannel;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cellSizeLabel
            // 
            this.cellSizeLabel.BuddyControl = this.cellSize;
            resources.ApplyResources(this.cellSizeLabel, "cellSizeLabel");
            this.cellSizeLabel.Name = "cellSizeLabel";
            // 
            // CreateDrillholeParameterWeightConstraints
            // 
            this.AcceptButton = this.m_btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.cellSize);
            this.Controls.Add(this.cellSizeLabel);
            this.Controls.Add(this.inputDatabase);
            this.Controls.Add(this.saveModelWeights);
            this.Controls.Add(this.propertyChannel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.weightThreshold);
            this.Controls.Add(this.attenuationFactor);
            this.Controls.Add(this.radius);
            this.Controls.Add(this.backgroundRemoval);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.outputVoxelBaseName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_panelButtons);
            this.Name = "CreateDrillholeParameterWeightConstraints";
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Private Methods

        #region Private Fields

        private IContainer components;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private AdvancedButtonControl advancedButtonControl1;
        private FileEditControl outputVoxelBaseName;
        /// <summary>
        /// Bound to the CELLSIZE key; must be greater than 0 and sets the kriging increment, radius
        /// defaults and both grids.
        /// </summary>
        private EditRealControl cellSize;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private EditRealControl backgroundRemoval;
        private LabelControl labelControl5;
        private EditRealControl radius;
        private LabelControl labelControl6;
        private EditRealControl attenuationFactor;
        private LabelControl labelControl7;
        private EditRealControl weightThreshold;
        /// <summary>
        /// Binds each control to a key in the CreateDrillholeParameterWeightConstraints group;
        /// InitializeForm and Run also read and write that group directly.
        /// </summary>
        private INI ini;
        /// <summary>
        /// Bound to the CHANNEL key; its item values are channel symbols and its names are channel
        /// names.
        /// </summary>
        private ComboBoxControl propertyChannel;
        private LabelControl labelControl3;
        private FileEditControl inputDatabase;
        private LabelControl cellSizeLabel;
        private LabelControl labelControl2;
        /// <summary>
        /// Bound to SAVE_WEIGHTS, default 0; it decides whether the weights database is kept after
        /// Execute.
        /// </summary>
        private CheckBoxControl saveModelWeights;

        #endregion Private Fields
    }

}
