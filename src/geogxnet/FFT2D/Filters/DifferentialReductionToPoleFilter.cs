/*
 * Provides the settings panel and the processing step for a differential reduction-to-pole filter,
 * and builds or reuses an inclination grid and a declination grid that match an input grid. The
 * magnetic inclination, declination, field strength and IGRF date are kept on the parent
 * FFT2DControlFile, and the properties here only pass them through. A caller constructs the panel,
 * may apply saved Parameters, calls FinalizeSetup, validates with bValidateFilter and then calls
 * Process. Process either reuses existing grids whose geometry and stored IGRF date still match,
 * or rebuilds them. To rebuild, it converts the input grid to a worker database, projects each
 * point, computes IGRF inclination and declination, grids the results with Rangrid.gx and stores
 * the centre values and date in the new grids. The flag RecalculateIncDecGrids carries that
 * decision across the calls: the constructor and FinalizeSetup set it, while validation and
 * Process can only switch it on.
 */
using System;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT2D.Filters
{
    /// <summary>
    /// FFT_Filters control file for differential reduction to the magnetic pole depth filter.
    /// </summary>
    [Translation("core", "GX/FFT")]
    public partial class DifferentialReductionToPoleFilter : FFT2DFilterUserControl
    {
        /// <summary>
        /// Passed as the image type to every CIMG.CreateFile call in this class.
        /// </summary>
        private const int DefaultImageType = -32767;

        /// <summary>
        /// Holds all the magnetic field values and the IGRF date that this panel shows and updates.
        /// It is assigned once, in the constructor.
        /// </summary>
        readonly FFT2DControlFile parent;
        /// <summary>
        /// Path of the declination grid. It is set from Parameters[2] or by Process after a
        /// rebuild. When it is empty, Process derives the name "_Dec_" plus the input grid name
        /// with a .grd extension.
        /// </summary>
        string DeclinationGridFile;
        /// <summary>
        /// Path of the inclination grid, filled the same way from Parameters[1] or by Process. The
        /// default name is "_Inc_" plus the input grid name.
        /// </summary>
        string InclinationGridFile;
        /// <summary>
        /// When true, Process builds new grids instead of reusing InclinationGridFile and
        /// DeclinationGridFile. The constructor and FinalizeSetup also copy it to
        /// dateControl.Required.
        /// </summary>
        bool RecalculateIncDecGrids;
        /// <summary>
        /// When true, the input grid comes from parent.GridFile and the user cannot choose the
        /// file.
        /// </summary>
        bool UsePrespecifiedInputGrid { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DifferentialReductionToPoleFilter(FFT2DControlFile parent, FFT2DControlFile.DRTP filterType, bool usePrespecifiedInputGrid)
        {
            // The designer controls must exist before they are translated and laid out.
            InitializeComponent();

            // Translation can make labels longer. The Start/End pair around TranslateControls lets
            // the form grow to fit them.
            this.StartGrowFormDuringTranslation();
            this.TranslateControls();
            this.EndGrowFormDuringTranslation();

            // Must be assigned before the IGRFDate read below, because that getter dereferences
            // parent.
            this.parent = parent;

            // The parent's date is copied into the date field only when one is set, so an empty
            // parent date leaves the field at its default.
            if (!string.IsNullOrEmpty(IGRFDate))
            {
                dateControl.SetValue(IGRFDate);
            }

            UsePrespecifiedInputGrid = usePrespecifiedInputGrid;

            // Hides the file selector, shifts the remaining controls up and shows the parent's
            // grid path in it so that Parameters still returns that path.
            if (UsePrespecifiedInputGrid)
            {
                DisableInputGridControl();
                inputGridFileControl.SetFilePath(parent.GridFile);
            }

            // Only the Sensor_Height filter type starts out reusing grids; every other type starts
            // out recalculating. Because a date is needed only to recalculate, the date field is
            // required only in that case.
            this.RecalculateIncDecGrids = (filterType == FFT2DControlFile.DRTP.Sensor_Height) ? false : true;
            this.dateControl.Required = this.RecalculateIncDecGrids;
        }

        /// <summary>
        /// Reads and writes go straight to the parent, so every panel that shares the parent sees
        /// the same date.
        /// </summary>
        public string IGRFDate
        {
            get { return this.parent.IGRFDate; }
            set { this.parent.IGRFDate = value; }
        }

        public double Inclination
        {
            get { return this.parent.MagneticInclination; }
            set { parent.MagneticInclination = value; }
        }

        public double Declination
        {
            get { return this.parent.MagneticDeclination; }
            set { parent.MagneticDeclination = value; }
        }

        public double FieldStrength
        {
            get { return this.parent.MagneticFieldStrength; }
            set { parent.MagneticFieldStrength = value; }
        }

        /// <inheritdoc />
        public override string FilterCode
        {
            // The filter code is marked with _n() rather than _(), so unlike FilterName it is not
            // translated.
            get { return "DRTP"._n(); }
        }

        /// <inheritdoc />
        public override string FilterName
        {
            get { return this._(" Differential reduction to pole"); }
        }

        /// <inheritdoc />
        public override string[] Parameters
        {
            get
            {
                // Fixed slot order: 0 is the amplitude inclination text, 1 the inclination grid
                // path, 2 the declination grid path and 3 the input grid path. The setter below
                // reads the same slots.
                return new[]
                    {
                        amplitudeInclinationControl.Text, 
                        InclinationGridFile, 
                        DeclinationGridFile, 
                        inputGridFileControl.strFilePath()
                    };
            }

            set
            {
                // Slot 0 is always applied. Slots 1 to 3 are read only when the array has at least
                // four entries, so a shorter array changes only the amplitude inclination.
                SetControlValue(value, 0, (BaseEditControl) amplitudeInclinationControl);
                if (value.Length > 3)
                {
                    // An entry equal to "*" leaves the current value in place instead of replacing
                    // it.
                    if (value.Length > 1 && !value[1].Equals("*"._n()))
                    {
                        InclinationGridFile = value[1];
                    }
                    if (value.Length > 2 && !value[2].Equals("*"._n()))
                    {
                        DeclinationGridFile = value[2];
                    }
                    if (value.Length > 3 && !value[3].Equals("*"._n()))
                    {
                        inputGridFileControl.SetFilePath(value[3]);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the user-entered inputs for this filter. 
        /// </summary>
        public override bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            // The outputs start empty so that a true result always comes with no control and no
            // message.
            control = null;
            errorMessage = string.Empty;

            // The date is checked only when text has been entered. Whether an empty date is
            // accepted is left to the Required flag on the control.
            if (!string.IsNullOrEmpty(dateControl.Text))
            {
                if (!isValidDate(dateControl.Text))
                {
                    control = dateControl;
                    errorMessage = this._("Invalid date - a date is required");
                    return false;
                }
            }

            // Existing grids are compared only when they would be reused. A geometry mismatch does
            // not fail validation; it switches the filter to rebuilding.
            if (!RecalculateIncDecGrids)
            {
                if (haveIncDecGrids())
                {
                    // Check that parameters for existing grids match input grid
                    string inclinationGridPath = InclinationGridFile;
                    string declinationGridPath = DeclinationGridFile;
                    string inputGridPath = inputGridFileControl.strFilePath();
                    // Every grid statistic starts as a dummy value before GridStat fills it
                    // through ref.
                    int inputType = iDUMMY;
                    int inputNX = iDUMMY; 
                    int inputNY = iDUMMY; 
                    double inputRX = rDUMMY; 
                    double inputRY = rDUMMY; 
                    int inputRot = iDUMMY; 
                    double inputX0 = rDUMMY; 
                    double inputY0 = rDUMMY; 
                    double inputDX = rDUMMY; 
                    double inputDY = rDUMMY; 
                    double inputDummy = rDUMMY;

                    int type = iDUMMY;
                    int nx = iDUMMY; 
                    int ny = iDUMMY; 
                    double rx = rDUMMY; 
                    double ry = rDUMMY; 
                    int rot = iDUMMY; 
                    double x0 = rDUMMY; 
                    double y0 = rDUMMY; 
                    double dx = rDUMMY; 
                    double dy = rDUMMY; 
                    double dummy = rDUMMY;

                    // read input grid parameters
                    CIMU.GridStat(inputGridPath, ref inputType, ref inputNX, ref inputNY,
                                            ref inputRX, ref inputRY, ref inputRot, ref inputX0, ref inputY0, ref inputDX, ref inputDY, ref inputDummy);
                    // read Inclination Grid parameters
                    CIMU.GridStat(inclinationGridPath, ref type, ref nx, ref ny,
                                            ref rx, ref ry, ref rot, ref x0, ref y0, ref dx, ref dy, ref dummy);
                    // A grid whose x and y cell sizes differ is rejected here with an error,
                    // before any comparison is made.
                    if (inputRX != inputRY)
                    {
                        control = inputGridFileControl;
                        errorMessage = this._("Cannot process grid with unequal x and y cell size.");
                        return false;
                    }
                    // Grids match only if the cell counts are equal, the cell sizes agree within a
                    // relative 1e-6 and the origins agree within 1e-6 of a cell. For example, with
                    // a cell size of 25 an origin shift of 0.5 gives 0.02 cells, which forces a
                    // rebuild.
                    if (nx != inputNX || ny != inputNY || 
                        valuesAreDifferent(inputRX, rx) || valuesAreDifferent(inputRY, ry) ||
                        offsetsAreDifferent(inputX0, x0, rx) || offsetsAreDifferent(inputY0, y0, ry))
                    {
                        RecalculateIncDecGrids = true;
                    }

                    // read Declination Grid parameters
                    CIMU.GridStat(declinationGridPath, ref type, ref nx, ref ny,
                                            ref rx, ref ry, ref rot, ref x0, ref y0, ref dx, ref dy, ref dummy);
                    if (nx != inputNX || ny != inputNY ||
                        valuesAreDifferent(inputRX, rx) || valuesAreDifferent(inputRY, ry) ||
                        offsetsAreDifferent(inputX0, x0, rx) || offsetsAreDifferent(inputY0, y0, ry))
                    {
                        RecalculateIncDecGrids = true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when both paths are non-empty and both files exist. A missing path or
        /// file makes every caller treat the grids as absent.
        /// </summary>
        private bool haveIncDecGrids()
        {
            if (string.IsNullOrEmpty(InclinationGridFile) 
                || string.IsNullOrEmpty(DeclinationGridFile))
            {
                return false;
            }
            if (!System.IO.File.Exists(InclinationGridFile) 
                || !System.IO.File.Exists(DeclinationGridFile))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs after any saved Parameters have been applied. If the amplitude inclination is still
        /// the dummy value, it is set to 20.
        /// </summary>
        public override void FinalizeSetup()
        {
            if (amplitudeInclinationControl.dGetValue() == rDUMMY)
            {
                amplitudeInclinationControl.SetValue(20);
            }
            // Overrides the choice the constructor made from the filter type: grids are rebuilt
            // exactly when the two files are not both present.
            RecalculateIncDecGrids = !this.haveIncDecGrids();
            this.dateControl.Required = this.RecalculateIncDecGrids;
        }

        /// <summary>
        /// Relative difference measured against a. For example, with a = 10, b = 10.000005 gives
        /// 5e-7 (equal), while b = 10.0001 gives 1e-5 (different).
        /// </summary>
        public bool valuesAreDifferent(double a, double b)
        {
            return Math.Abs(a - b) / a > 0.000001;
        }

        /// <summary>
        /// The offset is measured in cells rather than in ground units, so the same tolerance works
        /// for any cell size. For example, with a cell size of 50, a gap of 0.01 gives 2e-4 cells,
        /// which counts as different.
        /// </summary>
        public bool offsetsAreDifferent(double a, double b, double cellSize)
        {
            return (Math.Abs(a - b) / cellSize) > 0.000001;
        }

        /// <summary>
        /// First returns the IGRF_VALUE that SetGridIGRFValues stored in the grid, if one is
        /// present. Otherwise it samples the grid at its centre and rounds the value to two
        /// decimals. It returns rDUMMY when the centre holds no value.
        /// </summary>
        public double GetGridCenterValue(string grid)
        {
            double date, value = rDUMMY;
            this.GetGridIGRFValues(grid, out date, out value);
            // A cached value is returned without rounding or sampling.
            if (value != rDUMMY)
            {
                return value;
            }
            CIMG image = null;
            try
            {
                // Read the image 
                image = CIMG.CreateFile(DefaultImageType, grid, (int)CIMG.FileMode.READ);
                // Centre in cell indices. For example, nx = 101 gives cX = 50, and an even nx =
                // 100 gives 49.5, which falls between cells.
                double cX = 0.5*(image.iNX() - 1);
                double cY = 0.5*(image.iNY() - 1);

                double rx = 0;
                double ry = 0;
                double x0 = 0;
                double y0 = 0;
                double angle = 0;
                image.GetInfo(ref rx, ref ry, ref x0, ref y0, ref angle);

                // center x,y 
                double sinAngle = Math.Sin(angle * Math.PI / 180.0);
                double cosAngle = Math.Cos(angle * Math.PI / 180.0);
                // Converts the index offsets to ground distances. For example, cX = 50 with a cell
                // size of 25 gives 1250.
                rx *= cX;
                ry *= cY;
                // Rotates the offset by the grid angle in degrees around the origin (x0, y0). At
                // angle 0 this reduces to x0 + 1250 and y0 + ry.
                double centerX = x0 + rx * cosAngle - ry * sinAngle;
                double centerY = y0 + rx * sinAngle + ry *cosAngle;

                value = image.rGetZ(centerX, centerY);
                // The dummy value is passed back unrounded so that callers can still recognise it
                // exactly.
                if (value != rDUMMY)
                {
                    value = Math.Round(value, 2);
                }
            }
            finally
            {
                // The image is released even when the open or a read throws.
                if (image != null)
                    image.Dispose();
            }
            return value;
        }

        /// <summary>
        /// Caches the IGRF date and the centre value as parameters in the grid file, which is
        /// opened for editing. GetGridIGRFValues reads them back, so the two parameter keys must
        /// match in both methods.
        /// </summary>
        void SetGridIGRFValues(string grid, double date, double value)
        {
            CIMG image = null;
            try
            {
                // Read the image 
                image = CIMG.CreateFile(DefaultImageType, grid, (int)CIMG.FileMode.EDIT);
                image.SetRealParameter(this._("IGRF_DATE"), date);
                image.SetRealParameter(this._("IGRF_VALUE"), value);
            }
            finally
            {
                if (image != null)
                    image.Dispose();
            }
        }

        /// <summary>
        /// Reads the cached IGRF date and value from the grid's parameters. GetGridCenterValue
        /// treats a value of rDUMMY as meaning nothing is cached.
        /// </summary>
        void GetGridIGRFValues(string grid, out double date, out double value)
        {
            // Both outputs start as rDUMMY before the grid is opened.
            date = value = rDUMMY;
            CIMG image = null;
            try
            {
                // Read the image 
                image = CIMG.CreateFile(DefaultImageType, grid, (int)CIMG.FileMode.READ);
                date = image.rGetRealParameter(this._("IGRF_DATE"));
                value = image.rGetRealParameter(this._("IGRF_VALUE"));
            }
            finally
            {
                if (image != null)
                    image.Dispose();
            }
        }

        /// <summary>
        /// Main processing;
        /// </summary>
        public override void Process()
        {
            // Reuse path: existing grids are kept only if the flag is off, both files exist, a
            // newly entered date matches their stored date and both centre values can be read.
            if (!RecalculateIncDecGrids)
            {
                if (haveIncDecGrids())
                {
                    // An empty date never forces a rebuild here.
                    if (!string.IsNullOrEmpty(dateControl.strCurrentValue()))
                    {
                        if (IGRFDatesDontMatch())
                        {
                            // IGRF date changed
                            RecalculateIncDecGrids = true;
                        }
                    }

                    // Either date grid check above may have switched on rebuilding; this re-check
                    // skips the centre reads in that case.
                    if (!RecalculateIncDecGrids)
                    {
                        double inclination = GetGridCenterValue(InclinationGridFile);
                        double declination = GetGridCenterValue(DeclinationGridFile);
                        // An unreadable centre on either grid falls through to a full rebuild.
                        if (inclination == rDUMMY || declination == rDUMMY)
                        {
                            RecalculateIncDecGrids = true;
                        }
                        else
                        {
                            // still have valid Inclination/Declination grids - use them as is
                            Inclination = inclination;
                            Declination = declination;
                            // An early return skips the whole rebuild, so the finally block below
                            // does not run.
                            return;
                        }
                    }
                }
            }

            // Inclination and Declination Grids need to be computed.
            string gridPath = inputGridFileControl.strFilePath();

            // Every handle starts as null so that the finally block disposes only the handles that
            // were actually created. image, sbf and bf are never assigned in this method.
            CIMG image = null;
            CIPJ ipj = null;
            CSBF sbf = null;
            CBF bf = null;
            CIGRF calc = null;
            CPJ cpj = null;
            CVV x = null, y = null;
            CVV x0 = null, y0 = null;
            CVV dip = null, dec = null;
            CDB db = null;

            int savedInteractive = CSYS.iInteractive();
            try
            {
                // Use field survey date - if there is one
                double date = GetDate(this.dateControl.Text);
                // Abort stops processing when the date text does not parse, so no worker files are
                // created.
                if (date == rDUMMY)
                {
                    CSYS.Abort(this._("Invalid date"));
                }

                // Get the ipj
                ipj = CIPJ.Create();
                // A false result cancels processing; otherwise ipj holds the grid's projected
                // coordinate system for the projection step.
                if (!parent.EnsureAndReturnProjectedCoordinateSystem(gridPath, ref ipj))
                {
                    CSYS.Cancel();
                }

                // Calculate the I and D
                string dataDB = string.Empty;
                string szTmp = string.Empty;

                // Interactive mode is switched off for the GX runs that follow, which take their
                // settings from the CSYS values set below.
                CSYS.SetInteractive(0);
                CSYS.ProgName("GridGdb"._n(), (int)CSYS.ERR_OUTPUT_TYPE.GXERRORLOG);

                // Create worker GDB name:  "_" + grid file name with .GDB extension in current folder
                CSTR.IStrcpy(ref dataDB, "_"._n());
                CSTR.IFileNamePart(gridPath, ref szTmp, (int)CSTR.FILE_PART.FILE_PART_NAME);
                CSTR.IStrcat(ref dataDB, szTmp);
                CSTR.IFileExt(dataDB, "gdb"._n(), ref dataDB, (int)CSTR.FILE_EXT.FILEEXT_FORCE);

                // Settings for gridgdb.gx: every cell is taken (decimation 1 in x and y), dummies
                // are trimmed and the grid values go into the Z channel.
                CSYS.SetString("GRIDGDB"._n(), "GRD"._n(), gridPath);
                CSYS.SetString("GRIDGDB"._n(), "GDB"._n(), dataDB);
                CSYS.SetString("GRIDGDB"._n(), "XDEC"._n(), "1"._n());
                CSYS.SetString("GRIDGDB"._n(), "YDEC"._n(), "1"._n());
                CSYS.SetString("GRIDGDB"._n(), "TRIMDUM"._n(), "Trim all dummies"._n());
                CSYS.SetString("GRIDGDB"._n(), "INDEXCH"._n(), "No"._n());
                CSYS.SetString("GRIDGDB"._n(), "DATACH"._n(), "Z"._n());
                CSYS.SetString("GRIDGDB"._n(), "LOAD_EXTERNAL_GDB"._n(), "0"._n());

                // Convert the grid to the worker database
                if (CSYS.iRunGX("gridgdb.gx") != 0)
                {
                    // Any non-zero result from the conversion cancels processing.
                    CSYS.Cancel();
                }

                // Reset grid to database parameters
                CSYS.SetString("GRIDGDB"._n(), "XDEC"._n(), "");
                CSYS.SetString("GRIDGDB"._n(), "YDEC"._n(), "");
                CSYS.SetString("GRIDGDB"._n(), "TRIMDUM"._n(), "");
                CSYS.SetString("GRIDGDB"._n(), "INDEXCH"._n(), "");

                // Sets up the IGRF model for the survey date from igrf.dat.
                calc = CIGRF.Create(date, iDUMMY, "igrf.dat"._n());
                // cpj is built from the grid's coordinate system and is applied to each line's
                // coordinates by CVV.Project.
                cpj = CPJ.CreateIPJ(ipj, (CIPJ)null);

                // Each vector starts with one element and is resized to each line's length inside
                // the loop.
                x = CVV.Create(1, (int)CVV.STORAGE_TYPE.REAL);
                y = CVV.Create(1, (int)CVV.STORAGE_TYPE.REAL);
                x0 = CVV.Create(1, (int)CVV.STORAGE_TYPE.REAL);
                y0 = CVV.Create(1, (int)CVV.STORAGE_TYPE.REAL);
                dip = CVV.Create(1, (int)CVV.STORAGE_TYPE.REAL);
                dec = CVV.Create(1, (int)CVV.STORAGE_TYPE.REAL);

                // The worker database is removed from the project's open documents before it is
                // opened with the SUPER account.
                CPROJ.iRemoveDocument(dataDB);
                db = CDB.Open(dataDB, "SUPER"._n(), "");

                // Look up channels
                int lats = db.GetXYZChanSymb(0);
                int lons = db.GetXYZChanSymb(1);

                // create new channel names
                string longChannel = string.Empty;
                string latChannel = string.Empty;
                string incChannel = string.Empty;
                string decChannel = string.Empty;

                CSTR.IStrcpy(ref longChannel, "_Long"._n());
                CSTR.IStrcpy(ref latChannel, "_Lat"._n());
                CSTR.IStrcpy(ref incChannel, "_Inc"._n());
                CSTR.IStrcpy(ref decChannel, "_Dec"._n());

                // Four new real calculated channels hold the projected coordinates and the
                // computed inclination and declination.
                int lonc = db.CreateSymb(longChannel, (int)CDB.DataType.DB_DATA_TYPE_REAL, 0, (int)CDB.ChannelType.DB_CHAN_TYPE_CALC);
                int latc = db.CreateSymb(latChannel, (int)CDB.DataType.DB_DATA_TYPE_REAL, 0, (int)CDB.ChannelType.DB_CHAN_TYPE_CALC);
                int incc = db.CreateSymb(incChannel, (int)CDB.DataType.DB_DATA_TYPE_REAL, 0, (int)CDB.ChannelType.DB_CHAN_TYPE_CALC);
                int decc = db.CreateSymb(decChannel, (int)CDB.DataType.DB_DATA_TYPE_REAL, 0, (int)CDB.ChannelType.DB_CHAN_TYPE_CALC);

                // lock these channels
                db.LockSymb(lats, (int)CDB.LockType.LOCK_PERMANENT, -1);
                db.LockSymb(lons, (int)CDB.LockType.LOCK_PERMANENT, -1);
                db.LockSymb(lonc, (int)CDB.LockType.LOCK_PERMANENT, -1);
                db.LockSymb(latc, (int)CDB.LockType.LOCK_PERMANENT, -1);
                db.LockSymb(incc, (int)CDB.LockType.LOCK_PERMANENT, -1);
                db.LockSymb(decc, (int)CDB.LockType.LOCK_PERMANENT, -1);

                db.SetChanWidth(lonc, 10);
                db.SetChanWidth(latc, 10);
                db.SetChanWidth(incc, 10);
                db.SetChanWidth(decc, 10);
                db.SetChanDecimal(lonc, 5);
                db.SetChanDecimal(latc, 5);
                db.SetChanDecimal(incc, 5);
                db.SetChanDecimal(decc, 5);

                // Visits every selected line in turn. A result of -1 ends the loop.
                int lineSym = db.FirstSelLine();
                while (lineSym != -1)
                {
                    int x_;

                    // The line is locked only while its channels are read and written, then
                    // unlocked before moving on to the next line.
                    db.LockSymb(lineSym, (int)CDB.LockType.LOCK_PERMANENT, -1);       // lock the line name

                    // Get the longitude and latitude for all the fids in this line and calculate magnetic field parameters
                    db.GetChanVV(lineSym, lats, x);
                    db.GetChanVV(lineSym, lons, y);

                    // The projection overwrites x and y in place. The projected values are what go
                    // into _Long and _Lat.
                    CVV.Project(cpj, x, y);

                    // Write this data to the database
                    db.PutChanVV(lineSym, lonc, x);
                    db.PutChanVV(lineSym, latc, y);

                    // The output vectors take the point count of the current line so that they
                    // line up one-to-one with x and y.
                    x_ = x.iLength();
                    x0.SetLen(x_);
                    y0.SetLen(x_);
                    dip.SetLen(x_);
                    dec.SetLen(x_);

                    // Clear the altitude buffer
                    x0.FillReal(0);

                    // Calculate the magnetic field parameters (inc dec)
                    calc.CalcVV(x0, x, y, y0, dip, dec);

                    // Write mag info to the database
                    db.PutChanVV(lineSym, incc, dip);
                    // dip goes into the _Inc channel and dec into the _Dec channel, point for
                    // point.
                    db.PutChanVV(lineSym, decc, dec);

                    db.UnLockSymb(lineSym);
                    lineSym = db.NextSelLine(lineSym);
                }

                // The database is closed here, before Rangrid.gx is run against it below.
                db.UnLockAllSymb();

                db.Dispose();

                calc.Dispose();

                ipj.Dispose();
                cpj.Dispose();
                x.Dispose();
                y.Dispose();
                x0.Dispose();
                y0.Dispose();
                dip.Dispose();
                dec.Dispose();

                // Rangrid the data base channels to the original grids
                CSYS.ProgName("Rangrid"._n(), (int)CSYS.ERR_OUTPUT_TYPE.GXERRORLOG);
                // The input grid is read again so that the output grids are laid out to match its
                // geometry.
                int imageClass = iDUMMY;
                int imageNX = iDUMMY;
                int imageNY = iDUMMY;
                double imageRX = rDUMMY;
                double imageRY = rDUMMY;
                int imageROT = iDUMMY;
                double imageX0 = rDUMMY;
                double imageY0 = rDUMMY;
                double imageDX = rDUMMY;
                double imageDY = rDUMMY;
                double imageDUMMY = rDUMMY;
                string imageCS = string.Empty;

                // Get the image dimensions for these grids
                CIMU.GridStat(gridPath, ref imageClass, ref imageNX, ref imageNY, ref imageRX, ref imageRY, ref imageROT, ref imageX0, ref imageY0, ref imageDX, ref imageDY, ref imageDUMMY);

                // Must be a rectangle we cannot grid a square
                if (imageRX != imageRY)
                {
                    CSYS.Abort(this._("Abort: cannot process grid with unequal x and y cell size"));
                }

                // Copy the image cell size, not calling the CS because it is erased by the databases
                CSTR.IFormatR(imageRX, ref imageCS, 20, 15);

                // Create the XY parameter
                string xyString = string.Empty;
                // Builds "x0,y0,xmax,ymax" for Rangrid, where each maximum is the origin plus the
                // cell size times (count - 1). For example, x0 = 1000, a cell size of 50 and nx =
                // 101 give xmax = 6000. The grid angle is not included.
                CSTR.IFormatR(imageX0, ref szTmp, 20, 15);
                CSTR.IStrcpy(ref xyString, szTmp);
                CSTR.IFormatR(imageY0, ref szTmp, 20, 15);
                CSTR.IStrcat(ref xyString, ",");
                CSTR.IStrcat(ref xyString, szTmp);
                CSTR.IFormatR(imageX0 + imageRX * (imageNX - 1), ref szTmp, 20, 15);
                CSTR.IStrcat(ref xyString, ",");
                CSTR.IStrcat(ref xyString, szTmp);
                CSTR.IFormatR(imageY0 + imageRY * (imageNY - 1), ref szTmp, 20, 15);
                CSTR.IStrcat(ref xyString, ",");
                CSTR.IStrcat(ref xyString, szTmp);

                string incdecGridName = string.Empty;
                // An existing inclination path is overwritten. Without one, the name "_Inc_" plus
                // the grid name with .grd is used, for example "_Inc_mag.grd".
                if (!string.IsNullOrEmpty(InclinationGridFile))
                {
                    incdecGridName = InclinationGridFile;
                }
                else
                {
                    CSTR.IFileNamePart(gridPath, ref szTmp, (int)CSTR.FILE_PART.FILE_PART_NAME);
                    CSTR.IStrcpy(ref incdecGridName, "_Inc_"._n());
                    CSTR.IStrcat(ref incdecGridName, szTmp);
                    CSTR.IFileExt(incdecGridName, "grd"._n(), ref incdecGridName, (int)CSTR.FILE_EXT.FILEEXT_FORCE);
                }

                // Rangrid grids the _Inc channel from the worker database, using the input grid's
                // cell size and extent.
                CSYS.SetString("RANGRID"._n(), "CHAN"._n(), incChannel);
                CSYS.SetString("RANGRID"._n(), "GRID"._n(), incdecGridName);
                CSYS.SetString("RANGRID"._n(), "CS"._n(), imageCS);
                CSYS.SetString("RANGRID"._n(), "XY"._n(), xyString);
                CSYS.SetString("RANGRID"._n(), ""._n(), "0"._n());
                CSYS.SetInt("RANGRID"._n(), "LOCKED"._n(), 2);
                CSYS.SetString("RANGRID"._n(), "DATABASE"._n(), dataDB);
                // Any non-zero result cancels processing before the declination grid is made.
                if (CSYS.iRunGX("Rangrid.gx"._n()) != 0)
                {
                    CSYS.Cancel();
                }

                string declinationGridName = string.Empty;
                // The declination grid follows the same naming rule, for example "_Dec_mag.grd".
                if (!string.IsNullOrEmpty(DeclinationGridFile))
                {
                    declinationGridName = DeclinationGridFile;
                }
                else
                {
                    CSTR.IFileNamePart(gridPath, ref szTmp, (int)CSTR.FILE_PART.FILE_PART_NAME);
                    CSTR.IStrcpy(ref declinationGridName, "_Dec_"._n());
                    CSTR.IStrcat(ref declinationGridName, szTmp);
                    CSTR.IFileExt(declinationGridName, "grd"._n(), ref declinationGridName, (int)CSTR.FILE_EXT.FILEEXT_FORCE);
                }

                // Only the channel and output name change from the inclination run; the empty-key
                // setting from that run is not written again.
                CSYS.SetString("RANGRID"._n(), "CHAN"._n(), decChannel);
                CSYS.SetString("RANGRID"._n(), "GRID"._n(), declinationGridName);
                CSYS.SetString("RANGRID"._n(), "CS"._n(), imageCS);
                CSYS.SetString("RANGRID"._n(), "XY"._n(), xyString);
                CSYS.SetInt("RANGRID"._n(), "LOCKED"._n(), 2);
                CSYS.SetString("RANGRID"._n(), "DATABASE"._n(), dataDB);
                if (CSYS.iRunGX("Rangrid.gx"._n()) != 0)
                {
                    CSYS.Cancel();
                }

                // reset 'Rangrid' parameters
                CSYS.SetString("RANGRID"._n(), "CHAN"._n(), "");
                CSYS.SetString("RANGRID"._n(), "GRID"._n(), "");
                CSYS.SetString("RANGRID"._n(), "CS"._n(), "");
                CSYS.SetString("RANGRID"._n(), "XY"._n(), "");
                CSYS.SetString("RANGRID"._n(), ""._n(), "");
                CSYS.iDeleteFile(dataDB);

                // save values
                InclinationGridFile = incdecGridName;
                DeclinationGridFile = declinationGridName;

                // GetGridCenterValue checks each grid for a cached IGRF_VALUE first, then samples
                // its centre.
                double inclination = GetGridCenterValue(InclinationGridFile);
                double declination = GetGridCenterValue(DeclinationGridFile);
                // The parent's values and the grid caches are updated only when both centres are
                // valid. Otherwise the new grids stay on disk without a stored date and value.
                if (inclination != rDUMMY && declination != rDUMMY)
                {
                    Inclination = inclination;
                    Declination = declination;
                    SetGridIGRFValues(InclinationGridFile, date, Inclination);
                    SetGridIGRFValues(DeclinationGridFile, date, Declination);
                }
            }
            finally
            {
                // Interactive mode is restored on every exit, including Abort and Cancel.
                CSYS.SetInteractive(savedInteractive);

                if (image != null)
                    image.Dispose();
                if (ipj != null)
                    ipj.Dispose();
                if (sbf != null)
                    sbf.Dispose();
                if (bf != null)
                    bf.Dispose();
                if (cpj != null)
                    cpj.Dispose();
                if (x != null)
                    x.Dispose();
                if (y != null)
                    y.Dispose();
                if (x0 != null)
                    x0.Dispose();
                if (y0 != null)
                    y0.Dispose();
                if (dip != null)
                    dip.Dispose();
                if (dec != null)
                    dec.Dispose();
                if (db != null)
                    db.Dispose();
                if (calc != null)
                    calc.Dispose();
            }
        }

        /// <summary>
        /// Returns true when the grids are missing or when either grid's stored IGRF_DATE differs
        /// exactly from the entered date. It returns false for a date that does not parse, so bad
        /// text never forces a rebuild here.
        /// </summary>
        bool IGRFDatesDontMatch()
        {
            if (!haveIncDecGrids())
            {
                return true;
            }
            double date = GetDate(dateControl.Text);
            if (date == rDUMMY)
            {
                return false;
            }
            double inclinationGridDate, dummy;
            GetGridIGRFValues(InclinationGridFile, out inclinationGridDate, out dummy);
            if (inclinationGridDate != date)
            {
                return true;
            }
            GetGridIGRFValues(DeclinationGridFile, out inclinationGridDate, out dummy);
            if (inclinationGridDate != date)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The enabled check makes the method run only once, so the controls are not shifted twice.
        /// </summary>
        private void DisableInputGridControl()
        {
            if (!inputGridFileControl.Enabled)
            {
                return;
            }
            inputGridFileControl.Enabled = false;
            inputGridFileControl.Visible = false;
            inputGridFileControl.Required = false;
            inputGridFileLabelControl.Visible = false;

            // Moves the date and amplitude controls up by the gap between the date field and the
            // hidden file field, and shrinks the group and the panel by the same amount. For
            // example, tops of 20 and 50 give a gap of 30.
            int dy = dateControl.Top - inputGridFileControl.Top;
            dateControl.Top -= dy;
            surveyDateLabel.Top -= dy;
            amplitudeInclinationControl.Top -= dy;
            amplitudeInclinationLabel.Top -= dy;
            DifferentialReductionToPoleGroup.Size = new System.Drawing.Size(DifferentialReductionToPoleGroup.Width, DifferentialReductionToPoleGroup.Height - dy);
            this.Size = new System.Drawing.Size(this.Width, this.Height - dy);
        }

        /// <summary>
        /// Asks the parent to compute IGRF parameters at the input grid's centre for the current
        /// date text. If it returns false, nothing changes; otherwise inclination, declination and
        /// field strength are all written to the parent.
        /// </summary>
        private void surveyDateControl_BtnClick(object sender, EventArgs e)
        {
            string date = dateControl.strCurrentValue();
            double inclination;
            double declination;
            double fieldStrength;
            if (!parent.CalculateIGRFParametersAtGridCenter(inputGridFileControl.strFilePath(),
                                                date, out inclination, out declination, out fieldStrength))
            {
                return;
            }
            Inclination = inclination;
            Declination = declination;
            FieldStrength = fieldStrength;
        }
    }
}
