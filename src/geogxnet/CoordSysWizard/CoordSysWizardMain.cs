/*
 * Runs a dialog for editing an IPJ coordinate system. The user chooses geographic, projected or
 * unknown type, then the datum, local datum transform, projection method and length units, and the
 * result is copied back to the caller on OK. Every entry point (GetIPJForImportOfFormatsWithoutCS,
 * bRun, bRunGrid) ends in bRunLicensed. It copies the caller's IPJ into m_hIPJ, opens the ldatum,
 * units, datum and transform tables, fills the combo lists, and loads the current system before
 * InitializeForm and ShowDialog. Control handlers edit the shared m_str* fields and m_iProjType,
 * then run a fixed cycle: ResetIPJ rebuilds m_hIPJ from those fields, LoadCoordinateSystem reads
 * them back, and ReloadControls refreshes the widgets. The m_bSuspendCoordSysLoad flag stops
 * control changes made by code from re-entering that cycle, and earlier GCS, PCS and NONE choices
 * are kept in separate IPJs and written to the IPJSET settings group on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using TWS = GeoEngine.Core.GXNet;

namespace Ixritra.GX.CoordSysWizard
{
    /// <summary>
    /// State is shared through fields rather than parameters. m_iProjType holds an IPJ_SOURCE
    /// value, or -1 before a type is resolved, and it decides the branches of ResetIPJ,
    /// LoadCoordinateSystem and the Reload methods. Several handlers switch it to GXF just long
    /// enough for ResetIPJ to build from datum plus method, then set it back to PCS. The cached
    /// m_str* fields are what the group boxes display, so they must be refreshed by
    /// LoadCoordinateSystem after every change to m_hIPJ.
    /// </summary>
    [Translation("core", "GX/CoordinateSystem")]
    public class CoordSysWizardMain : Ixritra.GX.Controls.BaseForm
    {
        #region Class Specific Variables

        /// <summary>
        /// IPJ handle
        /// </summary>
        protected TWS.CIPJ m_hIPJ = null;

        /// <summary>
        /// Target IPJ handle
        /// </summary>
        protected TWS.CIPJ m_hTarget_IPJ = null;

        /// <summary>
        /// Last PCS IPJ handle
        /// </summary>
        protected TWS.CIPJ m_hLastPCS_IPJ = null;

        /// <summary>
        /// Last GCS IPJ handle
        /// </summary>
        protected TWS.CIPJ m_hLastGCS_IPJ = null;

        /// <summary>
        /// Last NONE IPJ handle
        /// </summary>
        protected TWS.CIPJ m_hLastUnknown_IPJ = null;

        /// <summary>
        /// Input custom projection IPJ handle
        /// </summary>
        protected TWS.CIPJ m_hCustomInputProjection_IPJ = null;

        /// <summary>
        /// Input custom projection name
        /// </summary>
        protected string m_strCustomInputProjection;

        /// <summary>
        /// True, if last GCS is defined
        /// </summary>
        protected bool m_bLastGCS;

        /// <summary>
        /// True, if last PCS is defined
        /// </summary>
        protected bool m_bLastPCS;

        /// <summary>
        /// True, if last NONE is defined
        /// </summary>
        protected bool m_bLastUnknown;
	
        /// <summary>
        /// Current mode Geographic, Projected, All
        /// </summary>
        protected int m_iMode;

        /// <summary>
        /// Length unit conversion factor
        /// </summary>
        protected double m_dFactor;

        /// <summary>
        /// Current Unit state.  Used so that units errors do not get reported on an un-edited dialog
        /// </summary>
        protected bool m_bUnitsChanged;

        /// <summary>
        /// Datum transformation LTB file
        /// </summary>
        protected TWS.CLTB m_hLDT;

        /// <summary>
        /// Length unit file
        /// </summary>
        protected TWS.CLTB m_hUNI;

        /// <summary>
        /// Geographic coordinate system file
        /// </summary>
        protected TWS.CLTB m_hGCS;

        /// <summary>
        /// Projection file
        /// </summary>
        protected TWS.CLTB m_hTRF;

        /// <summary>
        /// Base transform file 
        /// </summary>
        protected TWS.CLTB m_hBaseTRF;

        /// <summary>
        /// USGS reprojection
        /// </summary>
        protected bool m_bUSGS = false;

        /// <summary>
        /// True, if the ipj is warped.
        /// </summary>
        protected bool m_bWarped = false;

        // Lists for various combo boxes
        /// <summary>
        /// Length unit list
        /// </summary>
        protected TWS.CLST m_hUnitsLST;

        /// <summary>
        /// Datum Name list
        /// </summary>
        protected TWS.CLST m_hDatumLST;

        /// <summary>
        /// Local Datum list
        /// </summary>
        protected TWS.CLST m_hLocalDatumLST;

        /// <summary>
        /// Projection list
        /// </summary>
        protected TWS.CLST m_hProjLST;

        /// <summary>
        /// Suspends loading of coordinate systems during initialization
        /// </summary>
        protected bool m_bSuspendCoordSysLoad;

        /// <summary>
        /// Forces reloading of projection
        /// </summary>
        protected bool m_bForceProjectionReload;

        /// <summary>
        /// Forces no LoadCoordinateSystem calling
        /// </summary>
        protected bool m_bInitializingForm = false;

        /// <summary>
        /// If true, then we're using the grid as a reference. Hide orientation if not default.
        /// </summary>
        protected bool m_bGrid;

        /// <summary>
        /// Grid Nx.
        /// </summary>
        protected Int32 m_GridNx;

        /// <summary>
        /// Grid Ny.
        /// </summary>
        protected Int32 m_GridNy;

        /// <summary>
        /// Grid X0. 
        /// </summary>
        protected Double m_InitialGridX0;

        /// <summary>
        /// Grid Y0. 
        /// </summary>
        protected Double m_InitialGridY0;

        /// <summary>
        /// Grid DX. 
        /// </summary>
        protected Double m_InitialGridDX;

        /// <summary>
        /// Grid DY. 
        /// </summary>
        protected Double m_InitialGridDY;

        /// <summary>
        /// Grid Rot. 
        /// </summary>
        protected Double m_InitialGridRot;

        /// <summary>
        /// Grid X0. 
        /// </summary>
        protected Double m_NewGridX0;

        /// <summary>
        /// Grid Y0. 
        /// </summary>
        protected Double m_NewGridY0;

        /// <summary>
        /// Grid DX. 
        /// </summary>
        protected Double m_NewGridDX;

        /// <summary>
        /// Grid DY. 
        /// </summary>
        protected Double m_NewGridDY;

        /// <summary>
        /// Grid Rot. 
        /// </summary>
        protected Double m_NewGridRot;

        /// <summary>
        /// By making this visible to the composite control, all of the editable controls or no controls
        /// can be displayed and enabled by simply setting this control's GXEditable property.
        /// </summary>
        protected bool m_bEditable = true;

        /// <summary>
        /// Preferred Local Datum Transform's Translated Area of Use
        /// </summary>
        protected string  m_strArea = string.Empty;

        /// <summary>
        /// Preferred Local Datum Transform's Datum, used when Datum changes
        /// </summary>
        protected string  m_strDatum = string.Empty;

        /// <summary>
        /// Projected Coordinate System Name
        /// </summary>
        protected string  m_strPCS = string.Empty;

        /// <summary>
        /// Preferred Local Datum Transform's Datum Transform
        /// </summary>
        protected string  m_strDatumTrf = string.Empty;

        /// <summary>
        /// Projection Method Name
        /// </summary>
        protected string  m_strProjMethod = string.Empty;

        /// <summary>
        /// Projection Method (Family) Name 
        /// </summary>
        protected string  m_strType = string.Empty;

        /// <summary>
        /// Method Transformation Type
        /// </summary>
        protected string  m_strMethodType = string.Empty;

        /// <summary>
        /// Delimited String of Method Field Labels
        /// </summary>
        protected string  m_strMethodLabels = string.Empty;

        /// <summary>
        /// Delimited String of Datum Parameters
        /// </summary>
        protected string  m_strDatumParms = string.Empty;

        /// <summary>
        /// Delimited String of Local Datum Parameters
        /// </summary>
        protected string  m_strLocalDatumParms = string.Empty;

        /// <summary>
        /// Ellipsoid Name
        /// </summary>
        protected string  m_strEllipsoid = string.Empty;

        /// <summary>
        /// Delimited String of Method Parameters
        /// </summary>
        protected string  m_strMethodParms = string.Empty;

        /// <summary>
        /// Length Units
        /// </summary>
        protected string  m_strUnits = string.Empty;

        /// <summary>
        /// Length Units Description
        /// </summary>
        protected string  m_strUnitsDesc = string.Empty;

        /// <summary>
        /// Datum .LL2 Name
        /// </summary>
        protected string  m_strLLDatum = string.Empty;

        /// <summary>
        /// Current Projection Type
        /// </summary>
        protected int m_iProjType = -1;

        /// <summary>
        /// Datum List Field Number
        /// </summary>
        protected int  m_iDatumFldLDT = -1;

        /// <summary>
        /// Datum Transform List Field Number
        /// </summary>
        protected int  m_iDatumTrfFldLDT = -1;

        /// <summary>
        /// Area of Use List Field Number
        /// </summary>
        protected int  m_iAreaOfUseFldLDT = -1;

        /// <summary>
        /// Transform Name List Field Number
        /// </summary>
        protected int  m_iTransformFldTRF = -1;

        /// <summary>
        /// Method Projection Type List Field Number
        /// </summary>
        protected int  m_iMethodFldTRF = -1;

        /// <summary>
        /// Unit Length List Field Number 
        /// </summary>
        protected int  m_iUnitFldTRF = -1;

        /// <summary>
        /// Unit Description List Field Number
        /// </summary>
        protected int  m_iDescriptionFldUNI = -1;

        /// <summary>
        /// Unit Factor (*meters) List Field Number
        /// </summary>
        protected int  m_iFactorFldUNI = -1;

        /// <summary>
        /// Unit Length List Field Number
        /// </summary>
        protected int  m_iLengthFldUNI = -1;

        /// <summary>
        /// Geographic Coordinate System Datum Transform List Field Number
        /// </summary>
        protected int  m_iDatumTrfFldGCS = -1;

        /// <summary>
        /// Geographic Coordinate System Datum List Field Number
        /// </summary>
        protected int  m_iDatumFldGCS = -1;

        /// <summary>
        /// Custom Input Projection record
        /// </summary>
        protected int  m_iCustomInputProjectionRec = -1;

        /// <summary>
        /// Distance between the bottom of window and the groupbox.
        /// </summary>
        protected int m_iBottomDifference = 38;

        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor; GetIPJForImportOfFormatsWithoutCS uses this one. It only
        /// builds the designer controls. No IPJ, table or list exists until bRunLicensed runs, and
        /// that is why Dispose checks each handle for null.
        /// </summary>
        public CoordSysWizardMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// This constructor satisfies CSharp's need to pass the geo so that 
        /// Ixritra.GX.Controls.Helpers.TranslateForm.TranslateControls(this, pWnd.Handle) can be called.
        /// </summary>
        /// <param name="pGeo"></param>
        public CoordSysWizardMain(System.IntPtr pGeo) : base(pGeo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Disposal

        /// <summary>
        /// Releases the IPJ handles created by bRunLicensed and bRunGrid. This happens whatever the
        /// disposing flag is; only the designer container waits for disposing to be true. Each
        /// handle stays null until its creating call runs, so a form that is constructed and
        /// disposed without being run releases nothing here. The tables and lists opened in
        /// bRunLicensed are not released by this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m_hIPJ != null)
                this.m_hIPJ.Dispose();

            if (this.m_hTarget_IPJ != null)
                this.m_hTarget_IPJ.Dispose();

            if (this.m_hLastPCS_IPJ != null)
                this.m_hLastPCS_IPJ.Dispose();

            if (this.m_hLastGCS_IPJ != null)
                this.m_hLastGCS_IPJ.Dispose();

            if (m_hLastUnknown_IPJ != null)
                m_hLastUnknown_IPJ.Dispose();

            if (m_hCustomInputProjection_IPJ != null)
                m_hCustomInputProjection_IPJ.Dispose();

            // The designer container is released only on an explicit Dispose, then the base form
            // gets its turn.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Base Class Override Parameters
        /// <summary>
        /// Every dialog that uses the Ixritra.GX.Controls.BaseForm has to have an InitializeForm() method.
        /// Ixritra.GX.Controls.BaseForm's equivalent method is Initialize().
        /// </summary>
        protected override void InitializeForm()
        {
            // TranslateControls runs between the StartGrow and EndGrow calls, so any growth of the
            // form during translation is bracketed by this pair.
            StartGrowFormDuringTranslation();

            TranslateControls();
            
            // The base call must come after TranslateControls and before the state below is pushed
            // into the controls, because it reads the INI values the controls rely on.
            base.InitializeForm(); // Required to read the INIs.

            // Force component's to load from the variables.
            // Ixritra.GX.Controls.Helpers.TranslateForm class does this for BaseForm automatically.

            m_bInitializingForm = true;
            m_bSuspendCoordSysLoad = true;  // Don't call LoadCoordinateSystem yet, we're just initializing the form.
            // SetRadioButtons must run before the reloads. For a fixed mode it can force
            // m_iProjType (PROJ mode forces PCS, GEOG forces GCS), and every Reload method
            // branches on that value. While m_bInitializingForm is true, ReloadProjectionControls
            // skips its forced ChangeProjection, so the first display shows the IPJ's own method
            // parameters instead of rebuilding them from the transform table.
            SetRadioButtons();
            SetEditableState();
            SetWarpState();
            // ReloadControls sets m_bSuspendCoordSysLoad back to false on its way out, so the
            // suspension set just above lasts only until this call returns.
            ReloadControls();
            m_bSuspendCoordSysLoad = false;

            m_bInitializingForm = false;  // Call LoadCoordinateSystem in ReloadControls now.

            EndGrowFormDuringTranslation();
        }
        #endregion
        #region Main Control Methods

        /// <summary>
        /// Run the UI for GetIPJ for data reading only (if .so).
        /// </summary>
        /// <param name="gxINIGroupName"></param>
        /// <param name="labelText"></param>
        /// <param name="importFile"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        public static TWS.CIPJ GetIPJForImportOfFormatsWithoutCS(string gxINIGroupName, string labelText, string importFile)
        {
            // Is this a licensed product?
            if (TWS.CSYS.iCheckIntrinsic(100, "OasisMontaj") != 1) // iCheckIntrinsic::MI_CHECK_DESKTOP_BASE
            {
                // Without a successful licence check (iCheckIntrinsic must return exactly 1), no
                // IPJ is built and the caller gets null, as it does for a cancelled dialog.
                return null;
            }

            // These five strings are the GXF description of an IPJ. They are stored under the
            // caller's INI group as IPJ_NAME, IPJ_DATUM, IPJ_METHOD, IPJ_UNITS and IPJ_LOCALDATUM,
            // so the previous import choice is offered again.
            string name = string.Empty;
            string datum = string.Empty;
            string method = string.Empty;
            string units = string.Empty;
            string localDatum = string.Empty;

            // On success this IPJ is returned and the caller owns it.
            TWS.CIPJ ipj = TWS.CIPJ.Create();
            
            TWS.CSYS.GtString(gxINIGroupName, "IPJ_NAME", ref name);  // Saved GXF Name
            // An empty saved name is taken to mean nothing was stored. The remaining keys are then
            // not read, and the IPJ stays as created.
            if (name.Length > 0)
            {
                TWS.CSYS.GtString(gxINIGroupName, "IPJ_DATUM", ref datum);  // GXF Datum
                TWS.CSYS.GtString(gxINIGroupName, "IPJ_METHOD", ref method);  // GXF Method
                TWS.CSYS.GtString(gxINIGroupName, "IPJ_UNITS", ref units);  // GXF Units
                TWS.CSYS.GtString(gxINIGroupName, "IPJ_LOCALDATUM", ref localDatum);  // GXF Local Datum Transform
                ipj.iSetGXF(name, datum, method, units, localDatum);
            }

            bool bRun;

            // In a non-interactive session no dialog is shown. The restored IPJ (or the freshly
            // created one, if nothing was saved) is returned unchanged, and the INI is not
            // rewritten.
            if (TWS.CSYS.iInteractive() == 0)
            {
                bRun = true;
            }
            else
            {
                // The using block disposes the form after the run. The form works on its own copy
                // of ipj and copies back into ipj only on OK, so ipj remains valid after disposal.
                using (CoordSysWizardMain form = new CoordSysWizardMain())
                {
                    // The run is editable, mode 0, and shows only the file name part of
                    // importFile. bRunLicensed special-cases only modes 1, 2 and 3, so with mode 0
                    // the coordinate-system type comes from the IPJ itself.
                    bRun = form.bRun(ipj, true, 0, labelText, Path.GetFileName(importFile));
                    if (bRun)
                    {
                        // When bRun returns true, Execute has already copied the edited
                        // coordinates into ipj. Reading its GXF strings here therefore stores the
                        // user's final choice for the next import.
                        ipj.IGetGXF(ref name, ref datum, ref method, ref units, ref localDatum); // Get current GXF Info
                        TWS.CSYS.SetString(gxINIGroupName, "IPJ_NAME", name);
                        TWS.CSYS.SetString(gxINIGroupName, "IPJ_DATUM", datum);
                        TWS.CSYS.SetString(gxINIGroupName, "IPJ_METHOD", method);
                        TWS.CSYS.SetString(gxINIGroupName, "IPJ_UNITS", units);
                        TWS.CSYS.SetString(gxINIGroupName, "IPJ_LOCALDATUM", localDatum);
                    }
                    else
                    {
                        // Cancel: null is returned and the saved INI values stay as they were.
                        return null;
                    }
                }
            }

            return ipj;
        }

        /// <summary>
        /// Wrapper for bRun. Verifies that the user is licensed.
        /// </summary>
        /// <param name="hIPJ"></param>
        /// <param name="bEditable"></param>
        /// <param name="iMode"></param>
        /// <param name="strSourceLabel"></param>
        /// <param name="strSource"></param>
        /// <returns></returns>
        [TWS.CGXAttribute("")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        public bool bRun(TWS.CIPJ hIPJ, bool bEditable, int iMode, String strSourceLabel, String strSource)
        {
            // Is this a licensed product?
            if (TWS.CSYS.iCheckIntrinsic(100, "OasisMontaj") != 1)
            {
                // An unlicensed user still gets the dialog, in read-only mode. SetEditableState
                // then hides every editing control, and Execute writes nothing back.
                bEditable = false; // Runs in read-only mode
            }

            // bRunLicensed does the real work. This wrapper only decides whether editing is
            // allowed.
            return bRunLicensed(hIPJ, bEditable, iMode, strSourceLabel, strSource);
        }

            /// <summary>
            /// Wrapper for bRun. Verifies that the user is licensed.
            /// </summary>
            /// <param name="hIPJ"></param>
            /// <param name="bEditable"></param>
            /// <param name="iMode"></param>
            /// <param name="strSourceLabel"></param>
            /// <param name="strSource"></param>
            /// <returns></returns>
        [TWS.CGXAttribute("")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        public bool bRunGrid(TWS.CIPJ hIPJ, TWS.CIPJ hTargetIPJ, bool bEditable, int iMode, String strSourceLabel, String strSource, Int32 nX, Int32 nY, ref Double x0, ref Double y0, ref Double dX, ref Double dY, ref Double rot)
        {
            // Is this a licensed product?
            if (TWS.CSYS.iCheckIntrinsic(100, "OasisMontaj") != 1)
            {
                // Same licence downgrade as bRun: the grid variant still runs, but read-only.
                bEditable = false; // Runs in read-only mode
            }

            // Grid mode. The initial values are kept so every reprojection starts from the
            // caller's grid. The m_NewGrid* values start equal to them, so if no reprojection
            // happens the ref outputs return unchanged. For example, with x0=1000 and an
            // orientation of NONE, x0 comes back as 1000.
            m_bGrid = true;
            m_GridNx = nX;
            m_GridNy = nY;
            m_InitialGridX0 = x0;
            m_InitialGridY0 = y0;
            m_InitialGridDX = dX;
            m_InitialGridDY = dY;
            m_InitialGridRot = rot;
            m_NewGridX0 = x0;
            m_NewGridY0 = y0;
            m_NewGridDX = dX;
            m_NewGridDY = dY;
            m_NewGridRot = rot;

            // The form keeps its own copy of the target IPJ, so the caller's hTargetIPJ is never
            // altered. A non-null m_hTarget_IPJ is also what makes ShowOrientationInfo compare
            // orientations, and only this method sets it.
            m_hTarget_IPJ = TWS.CIPJ.Create();
            hTargetIPJ.Copy(m_hTarget_IPJ);
            
            bool br = bRunLicensed(hIPJ, bEditable, iMode, strSourceLabel, strSource);
            // The ref grid values are written back only on OK. After a cancel the caller's x0, y0,
            // dX, dY and rot keep their input values, even if the dialog showed reprojected ones.
            if (br)
            {
                x0 = m_NewGridX0;
                y0 = m_NewGridY0;
                dX = m_NewGridDX;
                dY = m_NewGridDY;
                rot = m_NewGridRot;
            }
            return br;
        }

        /// <summary>
        /// Main Run method
        /// </summary>
        /// <param name="hIPJ"></param>
        /// <param name="bEditable"></param>
        /// <param name="iMode"></param>
        /// <param name="strSourceLabel"></param>
        /// <param name="strSource"></param>
        /// <returns></returns>
        [TWS.CGXAttribute("")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        public bool bRunLicensed(TWS.CIPJ hIPJ, bool bEditable, int iMode, String strSourceLabel, String strSource)
        {
            // Starting at OK matters for non-interactive sessions. There ShowDialog is skipped, so
            // unless an exception changes it, Execute still runs and the IPJ is written back.
            DialogResult rslt = DialogResult.OK;

            try
            {
                // Create all lists
                m_hUnitsLST = TWS.CLST.Create(64); // Only the human readable name
                m_hDatumLST = TWS.CLST.Create(128);  // Only the human readable datum
                m_hLocalDatumLST = TWS.CLST.Create(4000); // lots of stuff
                m_hProjLST = TWS.CLST.Create(128); // human readable name again

                // The source caption always ends in a colon; for example "Grid" becomes "Grid:"
                // and "Grid:" is left as is.
                if (!strSourceLabel.EndsWith(":"))
                {
                    strSourceLabel = string.Format("{0}:", strSourceLabel);
                }
                m_labelSourceLabel.Text = strSourceLabel;
                this.m_labelProjectionSource.Text = strSource;
                // Must run after the source text is set, because it measures that text and may
                // replace it with a shortened head...tail form.
                AdjustSourceLabelLength();

                // Save the current IPJ
                m_hIPJ = TWS.CIPJ.Create();
                // All edits happen on m_hIPJ. The caller's hIPJ is touched only in Execute, after
                // OK, so a cancel leaves it untouched.
                hIPJ.Copy(m_hIPJ);

                // Make a place for the last values
                m_hLastGCS_IPJ = TWS.CIPJ.Create();
                // The slots are created even when nothing is saved, because SaveCurrentIPJ copies
                // into them later whenever the user leaves a type.
                m_hLastPCS_IPJ = TWS.CIPJ.Create();
                m_hLastUnknown_IPJ = TWS.CIPJ.Create();
                m_hCustomInputProjection_IPJ = TWS.CIPJ.Create();

                // Read the last options if they exist
                m_bLastGCS = bGetIPJFromINI(m_hLastGCS_IPJ, "GCS");
                // Each flag is true only when at least one IPJSET key for that tag is non-empty
                // and iSetGXF accepts the strings. A false flag means the matching radio button
                // falls back to defaults instead of the saved IPJ.
                m_bLastPCS = bGetIPJFromINI(m_hLastPCS_IPJ, "PCS");
                m_bLastUnknown = bGetIPJFromINI(m_hLastUnknown_IPJ, "NONE");
                m_bEditable = bEditable;
                m_iMode = iMode;
                
                // Each required column is looked up once, and its index is cached in an m_i*Fld*
                // field that every later iSearch and IGetString uses. A missing column goes to
                // Abort with a message naming the file and field.
                m_hLDT = TWS.CLTB.Create("ldatum", 0, 1, "");
                m_iDatumFldLDT = m_hLDT.iFindField("DATUM");
                if (m_iDatumFldLDT == -1)
                    TWS.CSYS.Abort(_("ldatum.csv does not have a \"DATUM\" field."));

                m_iDatumTrfFldLDT = m_hLDT.iFindField("DATUM_TRF");
                if (m_iDatumTrfFldLDT == -1)
                    TWS.CSYS.Abort(_("ldatum.csv does not have a \"DATUM_TRF\" field."));

                m_iAreaOfUseFldLDT = m_hLDT.iFindField("AREA_OF_USE");
                if (m_iAreaOfUseFldLDT == -1)
                    TWS.CSYS.Abort(_("ldatum.csv does not have a \"AREA_OF_USE\" field."));

                // In the units table, Description is what the combo shows, Unit_Length is the
                // short code stored in the IPJ, and Factor is the multiplier passed to SetUnits.
                m_hUNI = TWS.CLTB.Create("units", 0, 1, "");

                m_iDescriptionFldUNI = m_hUNI.iFindField("Description");
                if (m_iDescriptionFldUNI == -1)
                    TWS.CSYS.Abort(_("units.csv does not have a \"Description\" field."));

                m_iFactorFldUNI = m_hUNI.iFindField("Factor");
                if (m_iFactorFldUNI == -1)
                    TWS.CSYS.Abort(_("units.csv does not have a \"Factor\" field."));

                m_iLengthFldUNI = m_hUNI.iFindField("Unit_Length");
                if (m_iLengthFldUNI == -1)
                    TWS.CSYS.Abort(_("units.csv does not have a \"Unit_Length\" field."));

                // The datum table supplies the datum combo list and, through Datum_trf, the
                // default local transform for a datum in GetPreferredLocalDatumTransform.
                m_hGCS = TWS.CLTB.Create("datum", 0, 1, "");

                m_iDatumFldGCS = m_hGCS.iFindField("Datum");
                if (m_iDatumFldGCS == -1)
                    TWS.CSYS.Abort(_("datum.csv does not have a \"Datum\" field."));

                m_iDatumTrfFldGCS = m_hGCS.iFindField("Datum_trf");
                if (m_iDatumTrfFldGCS == -1)
                    TWS.CSYS.Abort(_("datum.csv does not have a \"Datum_trf\" field."));

                // The transform table maps a projection method name (Transform) to its method
                // family (Method) and its default length unit (Unit_length).
                m_hTRF = TWS.CLTB.Create("transform", 0, 1, "");

                m_iTransformFldTRF = m_hTRF.iFindField("Transform");
                if (m_iTransformFldTRF == -1)
                    TWS.CSYS.Abort(_("transform.csv does not have a \"Transform\" field."));

                m_iMethodFldTRF = m_hTRF.iFindField("Method");
                if (m_iMethodFldTRF == -1)
                    TWS.CSYS.Abort(_("transform.csv does not have a \"Method\" field."));

                m_iUnitFldTRF = m_hTRF.iFindField("Unit_length");
                if (m_iUnitFldTRF == -1)
                    TWS.CSYS.Abort(_("transform.csv does not have a \"Unit\" field."));

                // Get the base transform
                string strDir = string.Empty;
                // m_hBaseTRF is opened from the transform.csv under the directory returned by
                // IGetPath and is kept apart from m_hTRF. ChangeProjection offers deletion only
                // for methods that are absent from this base table.
                TWS.CSYS.IGetPath(102, ref strDir);
                strDir = string.Format("{0}transform.csv", strDir);
                m_hBaseTRF = TWS.CLTB.Create(strDir, 0, 1, "");

                // Fill the Units combo list
                m_hUnitsLST.Clear();
                // Column 1 of the units list holds the unit code. Removing "deg" and "dega" by
                // that column keeps angular units out of the length-unit combo; each is removed
                // only if present.
                m_hUNI.GetLST2(m_iDescriptionFldUNI, m_iLengthFldUNI, m_hUnitsLST);
                int iFindItem = m_hUnitsLST.iFindItem(1, "deg");
                if (iFindItem != -1)
                    m_hUnitsLST.DelItem(iFindItem);
                iFindItem = m_hUnitsLST.iFindItem(1, "dega");
                if (iFindItem != -1)
                    m_hUnitsLST.DelItem(iFindItem);

                // Fill the projection list
                m_hProjLST.Clear();
                // The projection list takes column 0 of the transform table.
                // TestForCustomProjection may later append one extra entry for an input method
                // that the table does not contain.
                m_hTRF.GetLST(0, m_hProjLST);

                // Fill the datum list
                m_hDatumLST.Clear();
                // Datum list built from the datum table's Datum and Datum_trf columns.
                m_hGCS.GetLST2(m_iDatumFldGCS, m_iDatumTrfFldGCS, m_hDatumLST);

                // Mode picks the initial type. Modes 1 and 2 fix it outright. Mode 3 keeps the
                // IPJ's own type when it is GCS or PCS; otherwise it forces PCS. Any other mode
                // leaves -1, and LoadCoordinateSystem then adopts the IPJ's source type.
                if (m_iMode == 1) // Geography
                {
                    m_iProjType = 2; // TWS.IPJ_SOURCE.IPJ_SOURCE_GCS
                }
                else if (m_iMode == 2) // Projected
                {
                    m_iProjType = 1; // TWS.IPJ_SOURCE.IPJ_SOURCE_PCS
                }
                else if (m_iMode == 3) // Geography/Projected
                {
                    int iKind = m_hIPJ.iSourceType();
                    if (iKind != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS && iKind != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                    {
                        m_iProjType = 1;  // TWS.IPJ_SOURCE.IPJ_SOURCE_PCS
                    }

                }

                // Must run before LoadCoordinateSystem and the reloads. It adds the IPJ's own
                // method name to m_hProjLST when the transform table lacks it, and records its
                // index in m_iCustomInputProjectionRec, so the combo can select it.
                TestForCustomProjection();

                // Get units
                GetUnitsFromIPJ();

                // Load the current coordinate system
                LoadCoordinateSystem();

                // Runs only in grid mode. It reprojects the caller's grid into the loaded system
                // so that the orientation panel shows values that match it.
                if (m_bGrid) { // Modify the initial grid information based on current projection, and show it.
                    ModifyInitialOrientationBasedOnCurrentProjection();
                }
                ShowOrientationInfo();

                // Readies the UI 
                InitializeForm();

                // Only an interactive session shows the dialog; otherwise rslt keeps its OK
                // default.
                if (TWS.CSYS.iInteractive() != 0)
                    rslt = ShowDialog();
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException with an empty message is treated as a silent cancel. One
                // with text is passed to Abort.
                if (ex.Message.Length > 0)
                    TWS.CSYS.Abort(ex.Message);
                else
                    rslt = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped by CreateGXFailureMessage before Abort.
                TWS.CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            // So OK or Cancel doesn't affect Lineage.
            TWS.CSYS.RemoveLineageParameter("IPJSET::S1GCS");
            // These fifteen names are the IPJSET keys that SaveIPJToINI writes: S1 to S5 for each
            // of the GCS, NONE and PCS tags. Removing them whichever way the dialog closed keeps
            // those settings writes out of the lineage, while Execute adds only
            // IPJSET::PROJECTION.
            TWS.CSYS.RemoveLineageParameter("IPJSET::S1NONE");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S1PCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S2GCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S2NONE");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S2PCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S3GCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S3NONE");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S3PCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S4GCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S4NONE");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S4PCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S5GCS");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S5NONE");
            TWS.CSYS.RemoveLineageParameter("IPJSET::S5PCS");

            // Execute runs only for OK. It does nothing for a read-only run, so hIPJ is changed
            // only when the dialog was editable and accepted.
            if (rslt == DialogResult.OK)
            {
                try
                {
                    Execute(hIPJ);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Length > 0)
                        TWS.CSYS.Abort(ex.Message);
                }
            }
            return rslt == DialogResult.OK;
        }

        /// <summary>
        /// Validates the dialog before it is closed with OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // btnOK carries DialogResult.OK. Setting None keeps the dialog open when
                // validation fails, so the user can correct the fields.
                if (!bValidateDialog())
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception ex)
            {
                // A throwing validation is reported in a message box and its error is cleared with
                // iClearErrAP. The dialog stays open, as it does for a plain validation failure.
                if (ex.Message.Length > 0)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TWS.CSYS.iClearErrAP();
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Main Execute method
        /// </summary>
        /// <param name="hIPJ"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void Execute(TWS.CIPJ hIPJ)
        {
            // Read-only runs skip the whole write-back, so neither INI snapshots nor the caller's
            // IPJ change.
            if (m_bEditable)
            {
                string errorMessage = string.Empty;
                // Validates again without the dialog, because in a non-interactive run the OK
                // button handler never fired. Failure goes to Abort with the collected message.
                if (!bValidateDialog(ref errorMessage, false))
                {
                    TWS.CSYS.Abort(errorMessage);
                }

                // Remembers the chosen area of use per datum in the global LOCAL_DATUM.<datum>
                // key, for example LOCAL_DATUM.WGS 84. bIsDefaultLocalDatumTransform and
                // GetPreferredLocalDatumTransform read that key next time. Nothing is stored for
                // an unknown or unresolved type, or when datum or area is empty.
                if (m_iProjType != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN && 
                    m_iProjType != -1 && 
                    m_strDatum.Length > 0 && 
                    m_strArea.Length > 0)
                {
                    // Save this setting for a project wide environment
                    string strTag = string.Format("LOCAL_DATUM.{0}", m_strDatum);
                    TWS.CSYS.GlobalSet(strTag, m_strArea);
                    TWS.CSYS.GlobalWrite("");
                }
                // Must come before the copy-back. For an UNKNOWN system, SaveIPJsToINI may replace
                // m_hIPJ with the last PCS snapshot, clear its coordinate system and reapply
                // units, and that altered IPJ is what the caller then receives.
                SaveIPJsToINI();
                if (this.m_bEditable)
                {
                    // Copy goes source to destination, so the edited m_hIPJ overwrites the
                    // caller's hIPJ. Its XML form is then recorded in the lineage as
                    // IPJSET::PROJECTION.
                    m_hIPJ.Copy(hIPJ);
                    String strIPJ = "";
                    hIPJ.IGetXML(ref strIPJ);
                    TWS.CSYS.AddLineageParameter("IPJSET::PROJECTION", strIPJ);
                }
            }
        }

        /// <summary>
        /// Creates an IPJ from existing information
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void ResetIPJ()
        {
            // While suspended, m_hIPJ is not rebuilt. This keeps the change events that SetName
            // and Init raise during a reload from rewriting the IPJ with half-updated fields.
            if (this.m_bSuspendCoordSysLoad)
                return;

            // The current units are read before Read replaces the coordinate system, and are put
            // back at the end. Otherwise changing datum or method would reset the length unit the
            // user had picked.
            double dFactor = 1;
            string strName = string.Empty;
            m_hIPJ.IGetUnits(ref dFactor, ref strName);

            // An unresolved type (-1) is built as GXF, from datum, transform and method.
            if (m_iProjType == -1)
            {
                m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF;
            }

            // PCS is rebuilt from the system name in m_strPCS. That is why the datum and
            // local-datum handlers switch to GXF first: a named PCS would not take a new datum.
            if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
            {
                m_hIPJ.Read(m_iProjType, m_strPCS, m_strDatumTrf, "");
            }
            else if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
            {
                m_hIPJ.Read(m_iProjType, m_strDatum, m_strDatumTrf, "");
            }
            else if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF)
            {
                // For the custom input method, only the datum is read, and then the saved custom
                // projection is copied back onto m_hIPJ. That method is not in the transform
                // table, so Read could not rebuild it by name.
                int i = 0;
                i = m_hProjLST.iFindItem(0, m_strProjMethod);
                if (i != -1 && i == m_iCustomInputProjectionRec) // Custom
                {
                    m_hIPJ.Read(m_iProjType, m_strDatum, m_strDatumTrf, "");
                    m_hCustomInputProjection_IPJ.CopyProjection(m_hIPJ);
                }
                else
                {
                    // A non-empty datum transform that ldatum does not contain makes the Read be
                    // skipped, and m_hIPJ keeps its previous coordinate system. An empty
                    // transform, or one found in the table, is read with the method.
                    i = m_hLDT.iSearch(0, m_iDatumTrfFldLDT, m_strDatumTrf);
                    if (!(i == -1 && !string.IsNullOrEmpty(m_strDatumTrf)))
                    {
                        m_hIPJ.Read(m_iProjType, m_strDatum, m_strDatumTrf, m_strProjMethod);
                    }
                }
            }
            else
            {
                // Any other type, including UNKNOWN, strips the coordinate system and keeps the
                // rest of the IPJ; the units are set again below.
                m_hIPJ.ClearCoordinateSystem();
            }

            // When m_bUSGS is set, method parameters 3 and 4 are overwritten with the IPJSET
            // USGS_LAT and USGS_LON reals after every rebuild.
            if (m_bUSGS) {
                m_hIPJ.SetMethodParm(3, TWS.CSYS.rGetReal("IPJSET", "USGS_LAT"));
                m_hIPJ.SetMethodParm(4, TWS.CSYS.rGetReal("IPJSET", "USGS_LON"));
            }

            // A GCS keeps the angular units that Read gave it; every other type gets back the
            // length units captured at the start.
            if (m_iProjType != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
            {
                m_hIPJ.SetUnits(dFactor, strName);
            }
        }

        /// <summary>
        /// Sets all of the data on the dialog box
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void LoadCoordinateSystem()
        {
            // Same suspension guard as ResetIPJ. While it is set, the cached fields are not
            // refreshed from m_hIPJ.
            if (this.m_bSuspendCoordSysLoad)
                return;

            // The warp flag is recomputed on every load and is true only when iWarped returns
            // exactly 1.
            m_bWarped = false;
            if (m_hIPJ.iWarped() == 1)  // 1 is true
            {
                m_bWarped = true;
            }

            int iKind = m_hIPJ.iSourceType();

            // The first load with an unresolved type adopts whatever source type the IPJ reports.
            // After that, m_iProjType is driven by the radio buttons and handlers.
            if (m_iProjType == -1)
            {
                m_iProjType = iKind;
            }

            // Units are forced to match the type. A GCS always shows "dega". A blank or "unknown"
            // unit falls back to the default length unit. A non-GCS unit containing "deg" also
            // falls back, so after switching from geographic to projected, "dega" (which contains
            // "deg") becomes the default, for example "m".
            if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
            {
                m_strUnits = _n("dega");
                m_strUnitsDesc = _n("degree (POSC)");
            }
            else if (m_strUnits.Length == 0 || m_strUnits.Equals(_("unknown")))
            {
                GetDefaultLengthUnits();
            }
            else if (m_iProjType != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS && m_strUnits.Contains(_n("deg")))
            {
                GetDefaultLengthUnits();
            }

            // No datums attached to NONE
            if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN) 
            {
                // No datum or method names are read for UNKNOWN. The cached datum, transform and
                // method fields keep their previous values, and the group box methods then show
                // N/A or nothing.
                return;
            }

            // The area is cleared here and derived again below from the datum transform, so a
            // stale area from an earlier datum cannot survive.
            m_strArea = string.Empty;

            // Each IGetName index fills one cached field. The group boxes, validation and INI code
            // read these fields rather than querying m_hIPJ, so they are only correct after this
            // method has run.
            m_hIPJ.IGetName(0, ref m_strPCS);

            m_hIPJ.IGetName(1, ref m_strProjMethod);

            m_hIPJ.IGetName(3, ref m_strDatum);

            m_hIPJ.IGetName(5, ref m_strDatumTrf);

            m_hIPJ.IGetName(8, ref m_strType);

            m_hIPJ.IGetName(2, ref m_strMethodType);

            m_hIPJ.IGetName(16, ref m_strMethodParms);

            m_hIPJ.IGetName(11, ref m_strMethodLabels);

            m_hIPJ.IGetName(12, ref m_strDatumParms);

            m_hIPJ.IGetName(13, ref m_strLocalDatumParms);

            m_hIPJ.IGetName(4, ref m_strEllipsoid);

            m_hIPJ.IGetName(9, ref m_strLLDatum);

            // Find the Local datum associated with the transform for the Area.
            if (m_strDatumTrf.Length > 0)
            {
                // The area shown is found from the transform's ldatum row. It is normally that
                // row's DATUM column; when that equals the datum itself, column 0 is used instead.
                // A transform missing from ldatum is shown under its own name, so it still appears
                // in the combo.
                int h = m_hLDT.iSearch(0, m_iDatumTrfFldLDT, m_strDatumTrf);
                if (h >= 0)
                {
                    m_hLDT.IGetString(h, m_iDatumFldLDT, ref m_strArea);

                    if (m_strArea.Equals(m_strDatum))
                        m_hLDT.IGetString(h, 0, ref m_strArea);
                }
                else
                {
                    m_strArea = m_strDatumTrf;
                }
            }

            // Fill the Local Datum list based on the Datum
            m_hLocalDatumLST.Clear();

            // The local-datum list holds only ldatum rows whose DATUM matches the lower-cased
            // datum. GetConLST leaves each row's record number in column 1, and the loop swaps it
            // for that record's DATUM_TRF name.
            if (m_strDatum.Length > 0)
            {
                m_hLDT.GetConLST(m_iDatumFldLDT, m_strDatum.ToLower(), 0, m_hLocalDatumLST);

                // Replace the LTB Number with the Datum Transform
                int iSize = m_hLocalDatumLST.iSize();
                string strDesc = string.Empty;
                for (int i = 0; i < iSize; i++)
                {
                    int iRec = m_hLocalDatumLST.iGetInt(1, i);
                    m_hLDT.IGetString(iRec, m_iDatumTrfFldLDT, ref strDesc);
                    m_hLocalDatumLST.SetItem(1, i, strDesc);
                }
            }

            // When the datum has matching rows, a stored preference is applied only if no
            // transform is set yet. The "<List all options>" item is appended last, and the
            // local-datum handler recognises it to expand the list.
            if (m_hLocalDatumLST.iSize() > 0)
            {
                if (bIsDefaultLocalDatumTransform(m_strDatum) && m_strDatumTrf.Length == 0)
                {
                    // Get the default local datum transform (from the INI)
                    GetPreferredLocalDatumTransform(m_strDatum, ref m_strDatumTrf, ref m_strArea);
                }
                m_hLocalDatumLST.AddItem(_("<List all options>"), "");
            }
            else
            {
                // With no matching rows, every ldatum entry is offered, so a transform can still
                // be picked. A stored preference fills the area only if none was found.
                m_hLDT.GetLST(0, m_hLocalDatumLST);  // fills the string column
                if (bIsDefaultLocalDatumTransform(m_strDatum) && m_strArea.Length == 0)
                {
                    // Get the default (from the INI)
                    GetPreferredLocalDatumTransform(m_strDatum, ref m_strDatumTrf, ref m_strArea);
                }
            }
        }

        /// <summary>
        /// Changes the Length Units
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_comboBoxControlUnits_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo's value is the unit code and its name is the description. The factor is
            // looked up by description, so a description not found in the units table updates the
            // fields but applies no factor to m_hIPJ.
            m_strUnits = this.m_comboBoxControlUnits.strGetValue();

            m_strUnitsDesc = this.m_comboBoxControlUnits.strGetName();

            int ibRec = m_hUNI.iSearch(0, m_iDescriptionFldUNI, m_strUnitsDesc);
            if (ibRec != -1)
            {
                m_dFactor = m_hUNI.rGetReal(ibRec, m_iFactorFldUNI);
                m_hIPJ.SetUnits(m_dFactor, m_strUnits);
                // Marks that the user picked a unit since the last reload. SaveIPJsToINI reapplies
                // m_dFactor and m_strUnits for an UNKNOWN system only when this is set.
                m_bUnitsChanged = true;

                // In grid mode a unit change alters the grid spacing in the new system, so the
                // grid is reprojected from its initial values before the orientation panel is
                // redrawn.
                if (m_bGrid) { // Modify the initial grid information based on current projection, and show it.
                    ModifyInitialOrientationBasedOnCurrentProjection();
                }
                ShowOrientationInfo();
            }
        }

        /// <summary>
        /// Updates the unit controls depending on the coordinate system
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void ReloadUnitsControls()
        {
            // Geographic systems, and read-only runs, show the unit as fixed text. Only an
            // editable projected or unknown system gets the combo.
            if (this.m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS || !this.m_bEditable)
            {
                this.m_comboBoxControlUnits.Enabled = false;
                this.m_comboBoxControlUnits.Hide();
                this.m_labelUnits.Show();
                this.m_labelUnits.Text = m_strUnitsDesc;
            }
            else
            {
                this.m_labelUnits.Hide();
                this.m_comboBoxControlUnits.Enabled = true;
                // The combo is re-initialised from the units list on column 1 (the codes) before
                // SetValue, so the current code is selected even if the list was rebuilt.
                this.m_comboBoxControlUnits.Init(m_hUnitsLST, 1);
                this.m_comboBoxControlUnits.SetValue(m_strUnits);
                this.m_comboBoxControlUnits.Show();
            }

            // Reloading resets the change flag, so only a unit the user picks after this point
            // counts as changed.
            m_bUnitsChanged = false;
        }

        /// <summary>
        /// Changes the datum when a geographic coordinate system is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_comboBoxControlDatum_SelectedValueChanged(object sender, EventArgs e)
        {
            // Reacts only to a real change of datum name. The SetName calls made during reloads
            // raise this event with the current name, so they fall through without rebuilding.
            string strDatumOld = m_strDatum;
            m_strDatum = m_comboBoxControlDatum.strGetName();

            if (!m_strDatum.Equals(strDatumOld)) // Values have been changed
            {
                // The old transform belongs to the old datum, so both fields are cleared before
                // the stored preference for the new datum, if any, is looked up.
                m_strArea = string.Empty;
                m_strDatumTrf = string.Empty;

                // Get the default (from the INI)
                GetPreferredLocalDatumTransform(m_strDatum, ref m_strDatumTrf, ref m_strArea);
                // A PCS is rebuilt as GXF for this one ResetIPJ so that the new datum is combined
                // with the current method. Rebuilding from the PCS name would ignore the datum.
                // The PCS type is restored straight afterwards.
                bool bSetBack = false;

                // Reset the IPJ with the new information (PCS becomes Custom)
                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                {
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF;
                    bSetBack = true;
                }

                ResetIPJ();

                if (bSetBack)
                {
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                }

                // Process what changed
                LoadCoordinateSystem();
                // LoadCoordinateSystem refreshes the cached fields from the rebuilt IPJ, and
                // ReloadControls then redraws the combos from them; the reverse order would
                // display stale names.
                ReloadControls();
            }
        }

        /// <summary>
        /// Changes the group box datum properties when the coordinate system changes
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void LoadGroupBoxDatum()
        {
            // UNKNOWN has no datum, so every property shows N/A.
            if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
            {
                m_labelEllipsoid.Text = _("N/A");
                m_labelMajorAxisRadius.Text = _("N/A");
                m_labelEccentricity.Text = _("N/A");
                m_labelPrimeMeridian.Text = _("N/A");
            }
            else
            {
                m_labelEllipsoid.Text = m_strEllipsoid;
                // Datum parameters are comma-separated. Field 0 is shown as the major axis, field
                // 1 is parsed as eccentricity, and field 2 is shown as the prime meridian.
                string[] strDatumParms = m_strDatumParms.Split(',');
                m_labelMajorAxisRadius.Text = strDatumParms[0];
                double eccent;
                // The field is parsed with the invariant culture, so a comma decimal separator is
                // not accepted. An unparsable value shows "*".
                if (double.TryParse(strDatumParms[1], NumberStyles.Any, CultureInfo.InvariantCulture, out eccent) == false)
                {
                    m_labelEccentricity.Text = "*";
                }
                else
                {
                    // An eccentricity of zero is labelled as a sphere. This also avoids dividing
                    // by zero in the formula below.
                    if (eccent == 0)
                    {
                        m_labelEccentricity.Text = _("sphere");
                    }
                    else
                    {
                        // Shows 1/(1 - sqrt(1 - e²)), which is the inverse flattening of an
                        // ellipsoid with eccentricity e. For e = 0.6: sqrt(1 - 0.36) = 0.8, 1 -
                        // 0.8 = 0.2, and 1 / 0.2 gives 5. The result is rounded to 8 decimals.
                        double ecc = 1.0 / (1.0 - Math.Sqrt(1.0 - eccent * eccent));
                        ecc = TWS.CMATH.rRound(ecc, 8);
                        m_labelEccentricity.Text = ecc.ToString(CultureInfo.InvariantCulture);
                    }
                }
                m_labelPrimeMeridian.Text = strDatumParms[2];
            }
        }

        /// <summary>
        /// Changes the Local Datum when the user selects a new value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Globalization.CultureInfo.InvariantCulture")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_comboBoxControlLocalDatumTransform_SelectedValueChanged(object sender, EventArgs e)
        {
            // The new area comes from the combo's display name, and the old value is kept so that
            // the selection can be rolled back.
            string strAreaOld = m_strArea;
            m_strArea = m_comboBoxControlLocalDatumTransform.strGetName();

            // The sentinel item is not a real area. The previous area is restored, the list is
            // replaced by every ldatum entry, the old selection is shown again, and the list is
            // dropped open so the user can choose from the full set.
            if (m_strArea.Equals(_("<List all options>")))
            {
                m_strArea = strAreaOld;

                m_hLocalDatumLST.Clear();
                m_hLDT.GetLST(0, m_hLocalDatumLST);  // fills the string column

                m_comboBoxControlLocalDatumTransform.Init(this.m_hLocalDatumLST, 0);
                // The flag is raised around SetName. Any change event SetName raises then finds
                // ResetIPJ and LoadCoordinateSystem suspended, and because m_strArea already
                // equals the old value, this handler sees no change.
                this.m_bSuspendCoordSysLoad = true;
                m_comboBoxControlLocalDatumTransform.SetName(strAreaOld);
                this.m_bSuspendCoordSysLoad = false;
                m_comboBoxControlLocalDatumTransform.DropDown(m_strArea);
            }
            else if (!m_strArea.Equals(strAreaOld)) // Values have been changed
            {
                // Same GXF switch as the datum handler. ResetIPJ must combine the new transform
                // with the current method rather than reload the named PCS.
                bool bSetBack = false;
                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                {
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF;
                    bSetBack = true;
                }
                // False means the user refused to change datum for this transform. The PCS type
                // and old area are restored, and the unchanged IPJ is re-read so that the combos
                // show the previous choice again.
                if (!bLoadLocalDatumTransform())
                {
                    // we don't want to continue, restore the original area and restore the ipj.
                    if (bSetBack)
                    {
                        m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                    }
                    m_strArea = strAreaOld;
                    LoadCoordinateSystem(); // restore the original iprojtype and area.
                    ReloadControls(); // reload the controls
                }
                else
                {
                    // Accepted: m_hIPJ is rebuilt with the transform set by
                    // bLoadLocalDatumTransform, which may also carry a new datum.
                    ResetIPJ();

                    if (bSetBack)
                    {
                        m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                    }

                    // Process what changed
                    LoadCoordinateSystem();
                    ReloadControls();
                }
            }
        }

        /// <summary>
        /// Changes the Local Datum transformation in use
        /// </summary>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private bool bLoadLocalDatumTransform()
        {
            // Looks up the chosen area in ldatum's AREA_OF_USE column. An unknown area clears the
            // transform and still counts as accepted, so the IPJ is rebuilt without a local
            // transform.
            int iRec = m_hLDT.iSearch(0, m_iAreaOfUseFldLDT, m_strArea);
            if (iRec == -1)
            {
                m_strDatumTrf = "";
                return true;
            }

            m_hLDT.IGetString(iRec, m_iDatumTrfFldLDT, ref m_strDatumTrf);

            string strDatum = string.Empty;
            m_hLDT.IGetString(iRec, m_iDatumFldLDT, ref strDatum);
            // The datum names are compared ignoring case, so "WGS 84" and "wgs 84" count as the
            // same datum and no question is asked.
            if (!strDatum.Equals(m_strDatum, StringComparison.InvariantCultureIgnoreCase))
            {
                // The two Robinson sphere datums take no local transform. The user is told, the
                // transform is cleared and the change is accepted, while the datum is kept.
                if (m_strDatum.Equals(_n("*Robinson Sphere"), StringComparison.InvariantCultureIgnoreCase) ||
                    m_strDatum.Equals(_n("*Robinson Sphere (90 West)"), StringComparison.InvariantCultureIgnoreCase))
                {
                    TWS.CSYS.DisplayMessage(_("Robinson Datum"), _("Robinson Projection does not use Local datum transform"));
                    m_strDatumTrf = "";
                    return true;
                }
                // A transform for another datum needs confirmation (a return of 1). On
                // confirmation, a PCS is downgraded to GXF, renamed "Custom", and takes the
                // transform's datum; the caller's later set-back can still restore the PCS type.
                if (TWS.CSYS.iDisplayQuestion(_("Different Datum!"), _("Please confirm that you want to change datums.")) == 1)
                {
                    if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                    {
                        m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF;
                    }
                    m_strPCS = _n("Custom");
                    m_strDatum = strDatum;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Changes the Local Datum properties groupbox
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void LoadGroupBoxLocalDatum()
        {
            // The transform details are hidden, with "None applied" shown in the rotation label's
            // place, when there is no area, no parameter string, or an UNKNOWN system.
            if (this.m_strArea.Length == 0 || this.m_strLocalDatumParms.Length == 0 || m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
            {
                m_labelTranslationLabel.Hide();
                m_labelRotationLabel.Text = _("None applied");
                m_labelRotationLabel.Show();
                m_labelScaleLabel.Hide();

                m_labelTranslation.Hide();
                m_labelRotation.Hide();
                m_labelScale.Hide();
            }
            else
            {
                if (m_iProjType != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
                {
                    // The local-datum parameters are seven comma fields, shown as translation (0
                    // to 2), rotation (3 to 5) and scale (6). The zero tests compare text with
                    // "0", so a field written as "0.0" counts as non-zero.
                    string[] strLocal = m_strLocalDatumParms.Split(',');
                    if (strLocal[3].Equals("0") && 
                        strLocal[4].Equals("0") && 
                        strLocal[5].Equals("0") && 
                        strLocal[6].Equals("0")) // Local datum transform is sans rotation transformation
                    {
                        // All seven fields zero means no Helmert-style parameters, so the
                        // transform is shown as grid-based. The KKJ name gets a fixed label, any
                        // other name from index 9 is shown as "<name>.ll2", and an empty name
                        // falls back to "None applied".
                        if (strLocal[0].Equals("0") && 
                            strLocal[1].Equals("0") && 
                            strLocal[2].Equals("0")) // local datum transform is sans datum translation transformation, must be a grid-based datum transform
                        {
                            m_labelTranslationLabel.Hide();

                            if (m_strLLDatum.Equals("KKJ")) {
                                m_labelRotationLabel.Text = string.Format(_n("{0}: {1}"), _("Grid-based transform"), _("Finland Uniform Coordinate System"));
                            } else if (m_strLLDatum.Length > 0) {
                                m_labelRotationLabel.Text = string.Format(_n("{0}: {1}.ll2"), _("Grid-based transform"), m_strLLDatum);
                            } else {
                                m_labelRotationLabel.Text = _("None applied");
                            }

                            m_labelRotationLabel.Show();
                            m_labelScaleLabel.Hide();

                            m_labelTranslation.Hide();
                            m_labelRotation.Hide();
                            m_labelScale.Hide();
                        }
                        else
                        {
                            // Rotation is not applied
                            m_labelTranslationLabel.Text = _("Translation (dX, dY, dZ):");
                            m_labelTranslationLabel.Show();
                            m_labelRotationLabel.Hide();
                            m_labelScaleLabel.Hide();

                            // Translation
                            m_labelTranslation.Text = string.Format(_n("{0}, {1}, {2}"), strLocal[0], strLocal[1], strLocal[2]);
                            m_labelTranslation.Show();
                            m_labelRotation.Hide();
                            m_labelScale.Hide();
                        }
                    }
                    else // Apply Rotation transformation
                    {
                        // Translation
                        m_labelTranslationLabel.Text = _("Translation (dX, dY, dZ):");
                        m_labelTranslationLabel.Show();

                        // Rotation
                        m_labelRotationLabel.Text = _("Rotation (Rx, Ry, Rz):");
                        m_labelRotationLabel.Show();

                        // Scale
                        m_labelScaleLabel.Text = _("Scale:");
                        m_labelScaleLabel.Show();

                        // Translation
                        m_labelTranslation.Text = string.Format("{0}, {1}, {2}", strLocal[0], strLocal[1], strLocal[2]);
                        m_labelTranslation.Show();

                        // Rotation
                        m_labelRotation.Text = string.Format("{0}, {1}, {2}", strLocal[3], strLocal[4], strLocal[5]);
                        m_labelRotation.Show();

                        // Scale
                        m_labelScale.Text = strLocal[6];
                        m_labelScale.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the dialog box controls depending on the datum selected
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void ReloadDatumControls()
        {
            // Read-only runs leave the combos as SetEditableState hid them. The datum and
            // local-datum group boxes below are refreshed in both cases.
            if (m_bEditable)
            {
                // Only GCS and PCS get datum choices. A transient GXF or an UNKNOWN system
                // disables both combos and clears their items, so no stale datum can be picked.
                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS ||
                    m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                {
                    m_comboBoxControlDatum.Enabled = true;
                    m_comboBoxControlDatum.Init(m_hDatumLST, 0);
                    m_comboBoxControlDatum.SetName(m_strDatum);
                    m_collapsePanelButtonControlDatum.Enabled = true;
                    m_collapsePanelControlDatum.Enabled = true;

                    m_comboBoxControlLocalDatumTransform.Enabled = true;
                    m_comboBoxControlLocalDatumTransform.Init(m_hLocalDatumLST, 0);
                    m_comboBoxControlLocalDatumTransform.SetName(m_strArea);
                    m_collapsePanelButtonControlLocalDatumTransform.Enabled = true;
                    m_collapsePanelControlLocalDatumTransform.Enabled = true;
                }
                else
                {
                    m_comboBoxControlDatum.Enabled = false;
                    m_comboBoxControlDatum.Items.Clear();
                    m_collapsePanelButtonControlDatum.Enabled = false;
                    m_collapsePanelControlDatum.Enabled = false;

                    m_comboBoxControlLocalDatumTransform.Enabled = false;
                    m_comboBoxControlLocalDatumTransform.Items.Clear();
                    m_collapsePanelButtonControlLocalDatumTransform.Enabled = false;
                    m_collapsePanelControlLocalDatumTransform.Enabled = false;
                }
            }

            LoadGroupBoxDatum();
            LoadGroupBoxLocalDatum();
        }

        /// <summary>
        /// Change the Projections
        /// </summary>
        /// <param name="strProjectionMethod"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void ChangeProjection(string strProjectionMethod)
        {
            // The old name is kept so that a re-selection of the same method (compared ignoring
            // case) does nothing unless m_bForceProjectionReload asks for a rebuild.
            string strProjMethodOld = m_strProjMethod;

            m_strProjMethod = strProjectionMethod;

            if (!m_strProjMethod.Equals(strProjMethodOld, StringComparison.InvariantCultureIgnoreCase) || m_bForceProjectionReload)
            {
                // The IPJ is rebuilt as GXF from datum plus the chosen method. The custom input
                // method is not in the transform table, so its saved projection is copied onto
                // m_hIPJ instead.
                m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF;
                int i = 0;
                i = m_hProjLST.iFindItem(0, strProjectionMethod);
                if (i != -1 && i == m_iCustomInputProjectionRec) // Custom
                {
                    m_hCustomInputProjection_IPJ.CopyProjection(m_hIPJ);
                }
                else
                {
                    ResetIPJ();
                }

                // Process what changed
                LoadCoordinateSystem();

                // LoadCoordinateSystem has read the rebuilt fields under GXF. The type is then set
                // to PCS whatever it was before the call, and the force flag is consumed so the
                // next call needs a real change.
                m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                m_bForceProjectionReload = false;

                // Looking the transform, set the metric unit to the correct value. 
                int iRec = m_hTRF.iSearch(0, m_iTransformFldTRF, strProjectionMethod);
                if (iRec != -1)
                {
                    string strDescription = string.Empty;
                    m_hTRF.IGetString(iRec, m_iUnitFldTRF, ref strDescription);
                    m_comboBoxControlUnits.SetValue(strDescription);
                    i = m_hUNI.iSearch(0, m_iLengthFldUNI, strDescription);
                    if (i != -1)
                    {
                        double dFactor = m_hUNI.rGetReal(i, m_iFactorFldUNI);
                        m_hIPJ.SetUnits(dFactor, m_strUnits);
                    }
                }

                // A new method changes the target system, so the grid is reprojected from its
                // initial values again before it is shown.
                if (m_bGrid) { // Modify the initial grid information based on current projection, and show it.
                    ModifyInitialOrientationBasedOnCurrentProjection();
                    ShowOrientationInfo();
                }

                LoadGroupBoxProjection();

                // The delete button is shown only for methods absent from the base transform
                // table, and only while i differs from the custom input record.
                int costBaseTransformIndex = this.m_hBaseTRF.iSearch(0, this.m_iTransformFldTRF, this.m_strProjMethod);
                bool deletionEnabled = i != this.m_iCustomInputProjectionRec && costBaseTransformIndex == -1;
                m_buttonControlDeleteUserProjection.Enabled = deletionEnabled;
                m_buttonControlDeleteUserProjection.Visible = deletionEnabled;
            }
        }

        /// <summary>
        /// If the Grid coordinate system is different from the target IPJ, ModifyInitialOrientationBasedOnCurrentProjection that grid. This does not change the grid's vol_ipj.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void ModifyInitialOrientationBasedOnCurrentProjection()
        {
            // Every call starts again from the caller's initial grid values, so repeated changes
            // of method or unit do not compound earlier reprojections. A target with no
            // orientation keeps those values as they are.
            int i = m_hTarget_IPJ.iGetOrientation();
            m_NewGridX0 = m_InitialGridX0;
            m_NewGridY0 = m_InitialGridY0;
            m_NewGridDX = m_InitialGridDX;
            m_NewGridDY = m_InitialGridDY;
            m_NewGridRot = m_InitialGridRot;
            if (i == (int)TWS.IPJ_ORIENTATION.IPJ_ORIENTATION_NONE) {
                return;
            }
            // m_hIPJ is the current ipj from the GUI.
            m_hTarget_IPJ.ReprojectSectionGrid(m_hIPJ, ref m_NewGridX0, ref m_NewGridY0, ref m_NewGridDX, ref m_NewGridDY, ref m_NewGridRot);
            return;
        }

        /// <summary>
        /// Changes the projection when the user has selected a their value from the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_comboBoxControlProjectionMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            // Must be computed before ChangeProjection, which reloads these fields from the IPJ.
            // It is true only when datum, transform and area are all empty, for example after
            // leaving an UNKNOWN system that had no saved PCS.
            bool bNoPreviousSettings = string.IsNullOrEmpty(m_strDatum) && string.IsNullOrEmpty(m_strDatumTrf) && string.IsNullOrEmpty(m_strArea);

            // Change the Project method
            ChangeProjection(m_comboBoxControlProjectionMethod.strGetName());

            if (!string.IsNullOrEmpty(m_strProjMethod))
            {
                if (bNoPreviousSettings)
                {
                    // With no earlier datum, the method alone would give an IPJ without a datum.
                    // WGS 84 and its stored preferred transform are filled in, and the IPJ is read
                    // as GXF with the chosen method.
                    GetDefaultDatum();
                    GetPreferredLocalDatumTransform(m_strDatum, ref m_strDatumTrf, ref m_strArea);
                    m_hIPJ.Read((int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF, m_strDatum, m_strDatumTrf, m_strProjMethod);

                    // Process the changes
                    LoadCoordinateSystem();
                    ReloadControls();
                }
            }
        }
        #endregion

        #region Toggle Projection Type Methods

        /// <summary>
        /// Changes the coordinate system from GCS to PCS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_radioButtonProjected_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as for the one being set.
            // The Checked test runs the switch once, for the new selection, and the suspension
            // test ignores changes made by SetRadioButtons.
            if (m_radioButtonProjected.Checked && !m_bSuspendCoordSysLoad)
            {
                // Save current
                SaveCurrentIPJ(m_iProjType);

                if (m_bLastPCS)
                {
                    // A saved PCS is restored whole, and its unit code is read back into
                    // m_strUnits so the units combo shows it.
                    GetSavedIPJ((int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS);
                    double dFactor = 1;
                    m_hIPJ.IGetUnits(ref dFactor, ref m_strUnits); 
                }
                else
                {
                    // Coming from UNKNOWN there is no datum, so WGS 84 is filled in. GetDefaultPCS
                    // then clears the method and sets default length units, and ResetIPJ builds
                    // the IPJ as GXF.
                    if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
                    {
                        GetDefaultDatum();
                    }

                    GetDefaultPCS();
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GXF;
                    ResetIPJ();
                }
                // Whichever path was taken, the form ends in PCS before the reload.
                m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                LoadCoordinateSystem();
                ReloadControls();
            }
        }

        /// <summary>
        /// Updates the Projection when the projection control has been changed
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void ReloadProjectionControls()
        {
            if (m_bEditable)
            {
                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                {
                    m_comboBoxControlProjectionMethod.Enabled = true;
                    m_comboBoxControlProjectionMethod.Required = true;
                    m_comboBoxControlProjectionMethod.Init(m_hProjLST, 0);
                    m_comboBoxControlProjectionMethod.SetName(m_strProjMethod);
                    m_collapsePanelControlProjection.Enabled = true;
                    m_collapsePanelButtonControlProjection.Enabled = true;

                    // Outside form initialisation, a PCS whose method is a listed entry not
                    // starting with "*" is rebuilt through ChangeProjection, so the displayed
                    // parameters come from the transform definition. The forced reload works even
                    // when the name is unchanged.
                    if (!m_bInitializingForm)
                    {
                        int iPos = m_hProjLST.iFindItem(0, m_strProjMethod);
                        if (iPos != -1 && !m_strProjMethod.StartsWith("*"))
                        {
                            m_bForceProjectionReload = true;
                            // ReloadControls holds the suspension flag, which would make ResetIPJ
                            // and LoadCoordinateSystem return early inside ChangeProjection. It is
                            // lifted for this call only and then restored.
                            bool b = m_bSuspendCoordSysLoad;
                            m_bSuspendCoordSysLoad = false;
                            ChangeProjection(m_strProjMethod);
                            m_bSuspendCoordSysLoad = b;
                        }
                    }
                }
                else
                {
                    m_comboBoxControlProjectionMethod.Enabled = false;
                    m_comboBoxControlProjectionMethod.Required = false;
                    m_comboBoxControlProjectionMethod.Items.Clear();
                    m_collapsePanelControlProjection.Enabled = false;
                    m_collapsePanelButtonControlProjection.Enabled = false;
                }
            }
            // The projection group box is refreshed for every type. For a non-PCS type it is just
            // cleared.
            LoadGroupBoxProjection();
        }

        /// <summary>
        /// Return string from array of strings if index is defined and the value is not dummy
        /// </summary>
        /// <param name="sVA"></param>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private string strV(string[] sVA, int iIndex)
        {
            // Compare with DUMMY value
            double dValue = -1e32;

            // Value if defined
            if (iIndex < sVA.Length)
            {
                // A missing index keeps -1e32, so an array shorter than iIndex + 1 gives
                // "Undefined" rather than an exception. rScanR's result is compared with that same
                // sentinel, so a parsed value equal to it also gives "Undefined".
                dValue = TWS.CSTR.rScanR(sVA[iIndex]);
            }

            // Undefined if value is dummy
            if (dValue == -1e32)
            {
                // Otherwise the original text is returned unformatted, for example "500000" stays
                // "500000".
                return _("Undefined");
            }

            // Else return value string
            return sVA[iIndex];
        }

        /// <summary>
        /// Return string from array of strings if index is defined and the value is not dummy
        /// </summary>
        /// <param name="sVA"></param>
        /// <param name="iIndex"></param>
        /// <param name="iDec"></param>
        /// <returns></returns>
        private string strV(string[] sVA, int iIndex, int iDec)
        {
            // Compare with DUMMY value
            double dValue = -1e32;

            // Value if defined
            if (iIndex < sVA.Length)
            {
                dValue = TWS.CSTR.rScanR(sVA[iIndex]);
            }

            // Same sentinel rule as the two-argument overload, but a defined value is reformatted
            // through IFormatReal with iDec decimals and then trimmed of the padding spaces.
            string sValue = "";

            // Undefined if value is dummy
            if (dValue == -1e32)
            {
                return _("Undefined");
            }

            // Format value to string with significant decimals
            TWS.CSTR.IFormatReal(dValue, ref sValue, 5, 12, iDec);

            // Return formatted string stripped from spaces
            return sValue.Trim();
        }

        /// <summary>
        /// Updates the groupbox properties of the selected projection method
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void LoadGroupBoxProjection()
        {
            // All fourteen label texts are blanked first, so a method with fewer parameters does
            // not leave stale values from the previous method in the lower rows.
            m_labelProjLabel1.Text = string.Empty;
            m_labelProjParm1.Text = string.Empty;
            m_labelProjLabel2.Text = string.Empty;
            m_labelProjParm2.Text = string.Empty;
            m_labelProjLabel3.Text = string.Empty;
            m_labelProjParm3.Text = string.Empty;
            m_labelProjLabel4.Text = string.Empty;
            m_labelProjParm4.Text = string.Empty;
            m_labelProjLabel5.Text = string.Empty;
            m_labelProjParm5.Text = string.Empty;
            m_labelProjLabel6.Text = string.Empty;
            m_labelProjParm6.Text = string.Empty;
            m_labelProjLabel7.Text = string.Empty;
            m_labelProjParm7.Text = string.Empty;

            // Only PCS has projection parameters; other types stop here with an empty group box.
            if (m_iProjType != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
            {
                return;
            }

            if (m_bEditable)
            {
                // In an editable run the combo's current name overrides the cached method, because
                // this can run after the user picked a method but before the cache was updated.
                m_strProjMethod = m_comboBoxControlProjectionMethod.strGetName();
            }

            // The method parameter string is refreshed straight from m_hIPJ, which may have
            // changed since the last LoadCoordinateSystem.
            m_hIPJ.IGetName(16, ref m_strMethodParms);

            if (m_strProjMethod.Length == 0)
            {
                m_labelProjLabel1.Text = _("Type:");
                m_labelProjParm1.Text = _("None selected");
            }
            else
            {
                // Find the method in the transform 
                string strTransform = string.Empty;
                // The method family is looked up in the transform table by method name. A method
                // absent from the table uses the family the IPJ reports.
                int iRec = m_hTRF.iSearch(0, m_iTransformFldTRF, m_strProjMethod);
                if (iRec != -1)
                {
                    m_hTRF.IGetString(iRec, m_iMethodFldTRF, ref strTransform);
                }
                else
                {
                    strTransform = m_strMethodType;
                }

                // If we find the projection method type there's 7 standard parms that will be displayed otherwise custom names are used

                char[] parmSeparator = { ',' };
                // The string is split into at most eight pieces, so strParms has at most eight
                // entries. The eighth keeps the rest of the string, commas included.
                string[] strParms = m_strMethodParms.Split(parmSeparator, 8, StringSplitOptions.None);

                m_labelProjLabel1.Text = _("Type:");
                m_labelProjParm1.Text = strTransform;

                // An "*unknown" parameter string is shown as it is, with no per-field labels.
                if (m_strMethodParms.Equals(_("*unknown")))
                {
                    m_labelProjLabel2.Text = _("Method parameters:");
                    m_labelProjParm2.Text = m_strMethodParms;
                }
                else if (strTransform.Equals(_n("Hotine Oblique Mercator")))
                {
                    // The families below map fields to labels in their own order, not 1:1. For
                    // Hotine Oblique Mercator, fields 0 and 1 form the centre, field 2 the
                    // azimuth, field 4 the scale and field 3 the skew angle, so rows 4 and 5 swap
                    // fields 3 and 4.
                    m_labelProjLabel2.Text = ProjectionDescriptions.ProjectionCentre;
                    m_labelProjParm2.Text = string.Format("{0}, {1}", strV(strParms, 0, 8), strV(strParms, 1, 8));
                    m_labelProjLabel3.Text = ProjectionDescriptions.AzimuthOfInitialLine;
                    m_labelProjParm3.Text = strV(strParms, 2);
                    m_labelProjLabel4.Text = ProjectionDescriptions.ScaleFactorOnInitialLine;
                    m_labelProjParm4.Text = strV(strParms, 4);
                    m_labelProjLabel5.Text = ProjectionDescriptions.AngleFromRectifiedToSkewGrid;
                    m_labelProjParm5.Text = strV(strParms, 3);
                    m_labelProjLabel6.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm6.Text = strV(strParms, 5);
                    m_labelProjLabel7.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm7.Text = strV(strParms, 6);
                }
                else if (strTransform.Equals(_n("Krovak (North Orientated)")) || strTransform.Equals(_n("Krovak Modified (North Orientated)")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.ProjectionCentre;
                    // The centre coordinates use 8 decimals through the formatting overload; the
                    // other fields are shown as stored.
                    m_labelProjParm2.Text = string.Format("{0}, {1}", strV(strParms, 0, 8), strV(strParms, 1, 8));
                    m_labelProjLabel3.Text = ProjectionDescriptions.AzimuthOfInitialLine;
                    m_labelProjParm3.Text = strV(strParms, 2);
                    m_labelProjLabel4.Text = ProjectionDescriptions.LatitudeOfPseudoSP;
                    m_labelProjParm4.Text = strV(strParms, 3);
                    m_labelProjLabel5.Text = ProjectionDescriptions.ScaleFactorOnPseudoSP;
                    m_labelProjParm5.Text = strV(strParms, 4);
                    m_labelProjLabel6.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm6.Text = strV(strParms, 5);
                    m_labelProjLabel7.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm7.Text = strV(strParms, 6);
                }
                else if (strTransform.Equals(_n("Oblique Mercator")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.ProjectionCentre;
                    m_labelProjParm2.Text = string.Format("{0}, {1}", strV(strParms, 0, 8), strV(strParms, 1, 8));
                    m_labelProjLabel3.Text = ProjectionDescriptions.AzimuthOfInitialLine;
                    m_labelProjParm3.Text = strV(strParms, 2);
                    m_labelProjLabel4.Text = ProjectionDescriptions.ScaleFactorOnInitialLine;
                    m_labelProjParm4.Text = strV(strParms, 4);
                    m_labelProjLabel5.Text = ProjectionDescriptions.AngleFromRectifiedToSkewGrid;
                    m_labelProjParm5.Text = strV(strParms, 3);
                    m_labelProjLabel6.Text = ProjectionDescriptions.EastingAtProjectionCentre;
                    m_labelProjParm6.Text = strV(strParms, 5);
                    m_labelProjLabel7.Text = ProjectionDescriptions.NorthingAtProjectionCentre;
                    m_labelProjParm7.Text = strV(strParms, 6);
                }
                else if (strTransform.Equals(_n("*Albers Equal-Area Conic")) || 
                    strTransform.Equals(_n("Lambert Conic Conformal (2SP)")) || 
                    strTransform.Equals(_n("Lambert Conic Conformal (2SP Belgium)")) || 
                    strTransform.Equals(_n("*Equidistant Conic")))
                {
                    // For the two-parallel conic families the false origin is fields 2 and 3,
                    // while the standard parallels are fields 0 and 1. For example, the parameters
                    // "30,60,45,-100,0,0" show origin 45/-100 and parallels 30/60.
                    m_labelProjLabel2.Text = ProjectionDescriptions.LatitudeOfFalseOrigin;
                    m_labelProjParm2.Text = strV(strParms, 2);
                    m_labelProjLabel3.Text = ProjectionDescriptions.LongitudeOfFalseOrigin;
                    m_labelProjParm3.Text = strV(strParms, 3);
                    m_labelProjLabel4.Text = ProjectionDescriptions.LatitudeOf1stStandardParallel;
                    m_labelProjParm4.Text = strV(strParms, 0);
                    m_labelProjLabel5.Text = ProjectionDescriptions.LatitudeOf2ndStandardParallel;
                    m_labelProjParm5.Text = strV(strParms, 1);
                    m_labelProjLabel6.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm6.Text = strV(strParms, 4);
                    m_labelProjLabel7.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm7.Text = strV(strParms, 5);
                }
                else if (strTransform.Equals(_n("*Polyconic")) || 
                    strTransform.Equals(_n("Lambert Azimuthal Equal-Area")) || 
                    strTransform.Equals(_n("Cassini-Soldner")) || 
                    strTransform.Equals(_n("New Zealand Map Grid")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.LatitudeOfNaturalOrigin;
                    m_labelProjParm2.Text = strV(strParms, 0);
                    m_labelProjLabel3.Text = ProjectionDescriptions.LongitudeOfNaturalOrigin;
                    m_labelProjParm3.Text = strV(strParms, 1);
                    m_labelProjLabel4.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm4.Text = strV(strParms, 2);
                    m_labelProjLabel5.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm5.Text = strV(strParms, 3);
                }
                else if (strTransform.Equals(_n("Mercator (2SP)")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.LatitudeOf1stStandardParallel;
                    m_labelProjParm2.Text = strV(strParms, 0);
                    m_labelProjLabel3.Text = ProjectionDescriptions.LongitudeOfNaturalOrigin;
                    m_labelProjParm3.Text = strV(strParms, 1);
                    m_labelProjLabel4.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm4.Text = strV(strParms, 2);
                    m_labelProjLabel5.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm5.Text = strV(strParms, 3);
                }
                else if (strTransform.Equals(_n("Lambert Conic Conformal (1SP)")) || 
                    strTransform.Equals(_n("Mercator (1SP)")) || 
                    strTransform.Equals(_n("Polar Stereographic")) || 
                    strTransform.Equals(_n("Transverse Mercator")) || 
                    strTransform.Equals(_n("*Transverse Mercator (Spherical)")) || 
                    strTransform.Equals(_n("Transverse Mercator (South Oriented)")))
                {
                    // One-parallel and transverse families show fields 0 to 4 in order: origin
                    // latitude, origin longitude, scale, false easting and false northing.
                    m_labelProjLabel2.Text = ProjectionDescriptions.LatitudeOfNaturalOrigin;
                    m_labelProjParm2.Text = strV(strParms, 0);
                    m_labelProjLabel3.Text = ProjectionDescriptions.LongitudeOfNaturalOrigin;
                    m_labelProjParm3.Text = strV(strParms, 1);
                    m_labelProjLabel4.Text = ProjectionDescriptions.ScaleFactorAtNaturalOrigin;
                    m_labelProjParm4.Text = strV(strParms, 2);
                    m_labelProjLabel5.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm5.Text = strV(strParms, 3);
                    m_labelProjLabel6.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm6.Text = strV(strParms, 4);
                }
                else if (strTransform.Equals(_n("Oblique Stereographic")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.LatitudeOfProjectionCentre;
                    m_labelProjParm2.Text = strV(strParms, 0);
                    m_labelProjLabel3.Text = ProjectionDescriptions.LongitudeOfProjectionCentre;
                    m_labelProjParm3.Text = strV(strParms, 1);
                    m_labelProjLabel4.Text = ProjectionDescriptions.ScaleFactorAtCentre;
                    m_labelProjParm4.Text = strV(strParms, 2);
                    m_labelProjLabel5.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm5.Text = strV(strParms, 3);
                    m_labelProjLabel6.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm6.Text = strV(strParms, 4);
                }
                else if (strTransform.Equals(_n("*Hotine Oblique Mercator (2PT)")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.Point1;
                    m_labelProjParm2.Text = string.Format("{0}, {1}", strV(strParms, 0), strV(strParms, 1));
                    m_labelProjLabel3.Text = ProjectionDescriptions.Point2;
                    m_labelProjParm3.Text = string.Format("{0}, {1}", strV(strParms, 2), strV(strParms, 3));
                    m_labelProjLabel4.Text = ProjectionDescriptions.LatitudeOfProjectionCentre;
                    // Field 7 is the last split piece, so if the string has more than eight fields
                    // the latitude row shows everything from the eighth field onward.
                    m_labelProjParm4.Text = strV(strParms, 7);
                    m_labelProjLabel5.Text = ProjectionDescriptions.ScaleFactorOnInitialLine;
                    m_labelProjParm5.Text = strV(strParms, 4);
                    m_labelProjLabel6.Text = ProjectionDescriptions.FalseEasting;
                    // False easting and northing are shown with 2 decimals here, unlike the other
                    // families.
                    m_labelProjParm6.Text = strV(strParms, 5, 2);
                    m_labelProjLabel7.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm7.Text = strV(strParms, 6, 2);
                }
                else if (strTransform.Equals(_n("*Robinson")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.LongitudeOfNaturalOrigin;
                    m_labelProjParm2.Text = strV(strParms, 0);
                    m_labelProjLabel3.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm3.Text = strV(strParms, 1);
                    m_labelProjLabel4.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm4.Text = strV(strParms, 2);
                }
                else if (strTransform.Equals(_n("Laborde Oblique Mercator")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.ProjectionCentre;
                    m_labelProjParm2.Text = string.Format("{0}, {1}", strV(strParms, 0, 8), strV(strParms, 1, 8));
                    m_labelProjLabel3.Text = ProjectionDescriptions.AzimuthOfInitialLine;
                    m_labelProjParm3.Text = strV(strParms, 2);
                    m_labelProjLabel4.Text = ProjectionDescriptions.ScaleFactorAtCentre;
                    m_labelProjParm4.Text = strV(strParms, 3);
                    m_labelProjLabel5.Text = ProjectionDescriptions.FalseEasting;
                    m_labelProjParm5.Text = strV(strParms, 5);
                    m_labelProjLabel6.Text = ProjectionDescriptions.FalseNorthing;
                    m_labelProjParm6.Text = strV(strParms, 6);
                }
                else if (strTransform.Equals(_n("Longitude rotation")))
                {
                    m_labelProjLabel2.Text = ProjectionDescriptions.LongitudeRotation;
                    m_labelProjParm2.Text = strV(strParms, 0);
                }
                else
                {
                    // Families without a mapping show the raw fields as numbered parameters,
                    // skipping any empty field. Fields 5, 6 and 7 are joined into one row,
                    // labelled "6+" when more than one is present.
                    if (strParms[0].Length > 0)
                    {
                        m_labelProjLabel2.Text = _("Parameter 1:");
                        m_labelProjParm2.Text = strParms[0];
                    }

                    if (strParms[1].Length > 0)
                    {
                        m_labelProjLabel3.Text = _("Parameter 2:");
                        m_labelProjParm3.Text = strParms[1];
                    }

                    if (strParms[2].Length > 0)
                    {
                        m_labelProjLabel4.Text = _("Parameter 3:");
                        m_labelProjParm4.Text = strParms[2];
                    }

                    if (strParms[3].Length > 0)
                    {
                        m_labelProjLabel5.Text = _("Parameter 4:");
                        m_labelProjParm5.Text = strParms[3];
                    }

                    if (strParms[4].Length > 0)
                    {
                        m_labelProjLabel6.Text = _("Parameter 5:");
                        m_labelProjParm6.Text = strParms[4];
                    }

                    if (strParms[5].Length > 0)
                    {
                        string strParm = strParms[5];

                        if (strParms[6].Length > 0)
                        {
                            strParm = string.Format("{0}, {1}", strParm, strParms[6]);

                            if (strParms[7].Length > 0)
                            {
                                strParm = string.Format("{0}, {1}", strParm, strParms[7]);
                            }

                            m_labelProjLabel7.Text = _("Parameters 6+:");
                        }
                        else
                        {
                            m_labelProjLabel7.Text = _("Parameter 6:");
                        }

                        m_labelProjParm7.Text = strParm;
                    }
                }
            }
        }

        /// <summary>
        /// Brings up a form that allows the user to create a new projection method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_buttonControlNewProjection_Click(object sender, EventArgs e)
        {
            // NewPCS starts from the current IPJ. When a custom input method exists, it is offered
            // as the starting method.
            NewPCS newPCS = new NewPCS(m_hIPJ);
            if (m_iCustomInputProjectionRec != -1)
            {
                newPCS.SetMethod(m_strCustomInputProjection);
            }
            DialogResult rslt;

            // The form is run again for as long as it returns Retry, which its own comment gives
            // as the duplicate-entry case, so only OK or another result leaves the loop.
            do
            {
                newPCS.Run();

                rslt = newPCS.DialogResult;
            }
            while (rslt == DialogResult.Retry); // Retry if duplicate entry exists

            // The transform table is reopened so that the newly saved method appears. The field
            // indices are looked up again because they belong to the replaced table object.
            if (rslt == DialogResult.OK)  // Save new transform
            {
                // Re-load transform
                m_hTRF.Dispose();
                m_hTRF = TWS.CLTB.Create("transform", 0, 1, "");
                m_iTransformFldTRF = m_hTRF.iFindField("Transform");
                if (m_iTransformFldTRF == -1)
                    TWS.CSYS.Abort(_("transform.csv does not have a \"Transform\" field."));

                m_iMethodFldTRF = m_hTRF.iFindField("Method");
                if (m_iMethodFldTRF == -1)
                    TWS.CSYS.Abort(_("transform.csv does not have a \"Method\" field."));

                m_iUnitFldTRF = m_hTRF.iFindField("Unit_length");
                if (m_iUnitFldTRF == -1)
                    TWS.CSYS.Abort(_("transform.csv does not have a \"Unit\" field."));

                m_hProjLST.Clear();
                m_hTRF.GetLST(0, m_hProjLST);

                // Rebuilding the list drops the appended custom entry. If the new method took the
                // custom name, it is now a real table entry and the custom marker is cleared;
                // otherwise the custom name is appended again and its index recorded.
                if (m_iCustomInputProjectionRec != -1)
                {
                    if (m_strCustomInputProjection.Equals(newPCS.m_strNewMethod))
                    {
                        m_iCustomInputProjectionRec = -1;
                    }
                    else
                    {
                        m_hProjLST.AddItem(m_strCustomInputProjection, "");
                        m_iCustomInputProjectionRec = m_hProjLST.iFindItem(0, m_strCustomInputProjection);
                    }
                }

                // Looking the transform, set the metric unit to the correct value
                int iRec = m_hTRF.iSearch(0, m_iTransformFldTRF, newPCS.m_strNewMethod);
                // The new method's default unit is selected in the units combo, as
                // ChangeProjection does.
                if (iRec != -1)
                {
                    string strDescription = string.Empty;
                    m_hTRF.IGetString(iRec, m_iUnitFldTRF, ref strDescription);
                    m_comboBoxControlUnits.SetValue(strDescription);
                }

                m_comboBoxControlProjectionMethod.Init(m_hProjLST, 0);
                // The force flag makes ChangeProjection rebuild the IPJ even when the selected
                // name equals the current method, which happens when a method was redefined under
                // the same name.
                m_bForceProjectionReload = true;
                m_comboBoxControlProjectionMethod.SetName(newPCS.m_strNewMethod);
            }
        }

        /// <summary>
        /// Deletes the selected user defined projection method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_buttonControlDeleteUserProjection_Click(object sender, EventArgs e)
        {
            // Only methods present in the loaded transform table can be deleted. The custom
            // entry's name is read first, because rebuilding the list drops it.
            int iRec = m_hTRF.iSearch(0, m_iTransformFldTRF, m_strProjMethod);
            if (iRec != -1)
            {
                string strCustom = string.Empty;
                if (m_iCustomInputProjectionRec != -1)
                {
                    m_hProjLST.GtItem(0, m_iCustomInputProjectionRec, ref strCustom);
                }

                // The record is removed and the table saved before the list is rebuilt from it, so
                // the combo and the file agree.
                m_hTRF.DeleteRecord(iRec);  // Remove the transform
                m_hTRF.Save("");
                m_hProjLST.Clear();
                m_hTRF.GetLST(0, m_hProjLST);

                if (m_iCustomInputProjectionRec != -1)
                {
                    m_hProjLST.AddItem(strCustom, "");
                    m_iCustomInputProjectionRec = m_hProjLST.iFindItem(0, strCustom);
                }

                m_comboBoxControlProjectionMethod.Init(m_hProjLST, 0);
                string strMethod = string.Empty;
                // The list entry just before the deleted record is selected; for example, deleting
                // record 5 selects item 4.
                iRec--;
                m_hProjLST.GtItem(0, iRec, ref strMethod);
                m_comboBoxControlProjectionMethod.SetName(strMethod);
            }
        }

        /// <summary>
        /// Changes the coordinate system from PCS to GCS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_radioButtonGeographic_CheckedChanged(object sender, EventArgs e)
        {
            // Same checked and suspended filter as the projected button.
            if (m_radioButtonGeographic.Checked && !m_bSuspendCoordSysLoad)
            {
                // Save current
                SaveCurrentIPJ(m_iProjType);

                // A geographic system has no projection method, so the cached method is cleared
                // before the IPJ is restored or rebuilt.
                m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS;
                m_strProjMethod = string.Empty;
                if (m_bLastGCS)
                {
                    GetSavedIPJ((int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS);
                }
                else
                {
                    // The default WGS 84 datum is applied only when no datum is cached. A datum
                    // kept from a projected system is reused, so the GCS matches it.
                    if (m_strDatum.Length == 0)
                    {
                        GetDefaultDatum();
                    }
                    ResetIPJ();
                }
                LoadCoordinateSystem();
                ReloadControls();
            }
        }

        /// <summary>
        /// Changes the coordinate system to Unknown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_radioButtonUnknown_CheckedChanged(object sender, EventArgs e)
        {
            if (m_radioButtonUnknown.Checked && !m_bSuspendCoordSysLoad)
            {
                // Save current
                SaveCurrentIPJ(m_iProjType);

                // A saved unknown IPJ is restored with its unit code. Otherwise datum, area and
                // method are cleared and ResetIPJ strips the coordinate system, keeping the
                // current units.
                m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN;

                if (m_bLastUnknown)
                {
                    GetSavedIPJ((int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN);
                    double dFactor = 1;
                    m_hIPJ.IGetUnits(ref dFactor, ref m_strUnits); 
                }
                else
                {
                    m_strDatum = string.Empty;
                    m_strArea = string.Empty;
                    m_strProjMethod = string.Empty;
                    ResetIPJ();
                }

                LoadCoordinateSystem();
                ReloadControls();
            }
        }

        /// <summary>
        /// Sets the radio buttons and the coordinate system label based on the coordinate system mode
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void SetRadioButtons()
        {
            // The incoming suspension state is saved and raised, so the Checked assignments below
            // do not run the radio handlers; it is put back exactly as it was at the end.
            bool bSuspended = m_bSuspendCoordSysLoad;
            m_bSuspendCoordSysLoad = true;
            m_radioButtonProjected.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
            // In a fixed projected-only or geographic-only mode, no radio button is shown. A text
            // label takes the projected button's place, 2 pixels lower, and m_iProjType is forced
            // to match the mode.
            if (m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_PROJ || m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_GEOG)
            {
                m_radioButtonGeographic.Enabled = false;
                m_radioButtonGeographic.Hide();
                m_radioButtonUnknown.Enabled = false;
                m_radioButtonUnknown.Hide();
                m_radioButtonProjected.Enabled = false;
                m_radioButtonProjected.Hide();

                m_labelCoordSystem.Location = m_radioButtonProjected.Location + new Size(0, 2);
                m_labelCoordSystem.Show();

                if (m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_PROJ)
                {
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                    m_labelCoordSystem.Text = _("Projected (x,y)");
                }
                else
                {
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS;
                    m_labelCoordSystem.Text = _("Geographic (long, lat)");
                }
            }
            else if (m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_PROJ_GEOG)
            {
                m_radioButtonUnknown.Enabled = false;
                m_radioButtonUnknown.Hide();

                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
                {
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                }

                m_radioButtonGeographic.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS;
                m_radioButtonProjected.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
            }
            else if (m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_PROJ_UNKNOWN)
            {
                m_radioButtonGeographic.Enabled = false;
                m_radioButtonGeographic.Hide();

                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
                {
                    m_iProjType = (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                }

                m_radioButtonProjected.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
                m_radioButtonUnknown.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN;
            }
            else
            {
                // Any other mode shows all three buttons and checks the one matching m_iProjType.
                // A -1 type checks none of them.
                m_radioButtonUnknown.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN;
                m_radioButtonGeographic.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS;
                m_radioButtonProjected.Checked = m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS;
            }

            m_bSuspendCoordSysLoad = bSuspended;
        }
        #endregion

        #region Editable/Transform Methods 

        /// <summary>
        /// Enables/disables and shows/hides all the controls depending on the editable state
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void SetEditableState()
        {
            // A read-only run hides every editing control and shows the current choices as text
            // labels instead.
            if (!m_bEditable)
            {
                // Transformation button
                m_buttonControlClearTransformation.Enabled = false;
                m_buttonControlClearTransformation.Hide();

                // Copy button
                m_buttonControlCopyFrom.Enabled = false;
                m_buttonControlCopyFrom.Hide();

                // New Projection button
                m_buttonControlNewProjection.Enabled = false;
                m_buttonControlNewProjection.Hide();

                // Coordinate system radio buttons
                m_radioButtonGeographic.Enabled = false;
                m_radioButtonProjected.Enabled = false;
                m_radioButtonUnknown.Enabled = false;
                m_radioButtonGeographic.Hide();
                m_radioButtonProjected.Hide();
                m_radioButtonUnknown.Hide();

                // As in SetRadioButtons, the type label takes the projected button's position, 2
                // pixels lower.
                m_labelCoordSystem.Location = m_radioButtonProjected.Location + new Size(0, 2);

                // Datum Combo box
                m_comboBoxControlDatum.Enabled = false;
                m_comboBoxControlDatum.Hide();

                // Local Datum Transformation combo box
                m_comboBoxControlLocalDatumTransform.Enabled = false;
                m_comboBoxControlLocalDatumTransform.Hide();

                // Project method combo box
                m_comboBoxControlProjectionMethod.Enabled = false;
                m_comboBoxControlProjectionMethod.Required = false;
                m_comboBoxControlProjectionMethod.Hide();

                // Length Units combo box
                m_comboBoxControlUnits.Enabled = false;
                m_comboBoxControlUnits.Hide();

                // Project method combo box
                m_comboBoxControlProjectionMethod.Required = false;

                // Labels
                m_labelCoordSystem.Show();
                m_labelUnits.Show();
                m_labelDatum.Show();
                m_labelLocalDatumTransform.Show();
                m_labelProjectionMethod.Show();

                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
                {
                    m_labelCoordSystem.Text = _("Geographic (long, lat)");
                }
                else if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                {
                    m_labelCoordSystem.Text = _("Projected (x,y)");
                }
                else
                {
                    m_labelCoordSystem.Text = _("Unknown");
                }

                // Empty values show as "none". The collapse buttons below are disabled for those
                // rows, so a folded panel shows no text.
                m_labelDatum.Text = (m_strDatum.Length == 0) ? _("none") : m_strDatum;

                m_labelLocalDatumTransform.Text = (m_strArea.Length == 0) ? _("none") : m_strArea;

                m_labelProjectionMethod.Text = (m_strProjMethod.Length == 0) ? _("none") : m_strProjMethod;

                // Disable panel buttons if "nothing", so no text is shown when folded.
                if (m_labelDatum.Text.Equals(_("none")))
                {
                    m_collapsePanelButtonControlDatum.Enabled = false;
                }
                if (m_labelLocalDatumTransform.Text.Equals(_("none")))
                {
                    m_collapsePanelButtonControlLocalDatumTransform.Enabled = false;
                }
                if (m_labelProjectionMethod.Text.Equals(_("none")))
                {
                    m_collapsePanelButtonControlProjection.Enabled = false;
                }
            }
            else
            {
                // In an editable run the combos and buttons carry the values, so the text-only
                // labels are hidden.
                m_labelCoordSystem.Hide();
                m_labelUnits.Hide();
                m_labelDatum.Hide();
                m_labelLocalDatumTransform.Hide();
                m_labelProjectionMethod.Hide();
            }
        }

        /// <summary>
        /// Changes the warping label and the clear button based on the warping type
        /// </summary>
        private void SetWarpState()
        {
            // The warp type picks the text: none, "multipoint" for point warps, and "affine" for
            // any other non-none type. The clear button is shown only when a warp exists and the
            // run is editable.
            int iWarpType = m_hIPJ.iWarpType();
            if (iWarpType == (int)TWS.IPJ_WARP.IPJ_WARP_NONE)
            {
                m_labelTransformation.Text = _("none");
                m_buttonControlClearTransformation.Enabled = false;
                m_buttonControlClearTransformation.Hide();
            }
            else
            {
                if (this.m_bEditable)
                {
                    m_buttonControlClearTransformation.Enabled = true;
                    m_buttonControlClearTransformation.Show();
                }
                else
                {
                    m_buttonControlClearTransformation.Enabled = false;
                    m_buttonControlClearTransformation.Hide();
                }

                m_labelTransformation.Text = (iWarpType == (int)TWS.IPJ_WARP.IPJ_WARP_POINTS) ? _("multipoint") : _("affine");
            }
        }

        /// <summary>
        /// Clears the current warping
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonControlClearTransformation_Click(object sender, EventArgs e)
        {
            // Clears the warp on the working IPJ only; the caller's IPJ changes only through
            // Execute after OK.
            m_hIPJ.ClearWarp();
            SetWarpState();
        }

        /// <summary>
        /// Brings up the form to copy an ipj from a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void m_buttonControlCopyFrom_Click(object sender, EventArgs e)
        {
            // The current state is snapshotted first, so the user can get it back through the
            // radio buttons if the copied system is rejected or replaced.
            SaveCurrentIPJ(m_iProjType);

            // CopyFrom receives the mode, and its result is checked against the mode again below.
            CopyFrom copyIPJ = new CopyFrom(m_iMode);

            copyIPJ.Run();
            if (copyIPJ.DialogResult == DialogResult.OK)
            {
                TWS.CIPJ sourceCopyIPJ = TWS.CIPJ.Create();
                copyIPJ.GetIPJ(sourceCopyIPJ);

                int iKind = sourceCopyIPJ.iSourceType();
                // A copied system whose type the mode does not allow is refused with a message,
                // and m_hIPJ is left unchanged.
                if (m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_GEOG && iKind != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
                {
                    TWS.CSYS.DisplayMessage(_("Copy coordinate system from source"), _("Only geographic coordinate systems are allowed."));
                    return;

                }
                if (m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_PROJ && iKind != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                {
                    TWS.CSYS.DisplayMessage(_("Copy coordinate system from source"), _("Only projected coordinate systems are allowed."));
                    return;
                }

                if (m_iMode == (int)TWS.IPJ_MODE.IPJ_MODE_PROJ_GEOG && iKind != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS && iKind != (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
                {
                    TWS.CSYS.DisplayMessage(_("Copy coordinate system from source"), _("Only geographic or projected coordinate systems are allowed."));
                    return;
                }

                // The copied IPJ replaces m_hIPJ. Units and the custom-method check must run
                // before the type is set and reloaded, so that the units combo and projection list
                // can show the copied values.
                sourceCopyIPJ.Copy(m_hIPJ);
                GetUnitsFromIPJ();
                TestForCustomProjection();
                m_iProjType = iKind;

                // Update the controls
                LoadCoordinateSystem();
                // m_bInitializingForm is held during the reload. This keeps
                // ReloadProjectionControls from rebuilding the copied method's parameters from the
                // transform table, which would overwrite what was copied.
                m_bInitializingForm = true;
                ReloadControls();
                m_bInitializingForm = false;
                ShowOrientationInfo();
            }
        }

        /// <summary>
        /// Stores the last IPJ type
        /// </summary>
        /// <param name="iProjType"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void SaveCurrentIPJ(int iProjType)
        {   // Save the current projection type
            // The displayed unit is first written into m_hIPJ, looked up by description, so the
            // snapshot carries the unit the user sees.
            if (m_strUnits.Length > 0 && m_strUnitsDesc.Length > 0)
            {
                // Save the current units
                int ibRec = m_hUNI.iSearch(0, m_iDescriptionFldUNI, m_strUnitsDesc);
                if (ibRec != -1)
                {
                    double dFactor = m_hUNI.rGetReal(ibRec, m_iFactorFldUNI);
                    m_hIPJ.SetUnits(dFactor, m_strUnits);
                }
            }

            // A PCS is snapshotted only when its method is in the transform table and is not the
            // custom input record. The custom input method could not be rebuilt from a saved
            // snapshot.
            if (iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
            {
                string buffer = string.Empty;
                m_hIPJ.IGetName(1, ref buffer);
                int iRec = m_hTRF.iSearch(0, m_iTransformFldTRF, m_strProjMethod);
                if (iRec != -1)
                {
                    if (iRec != m_iCustomInputProjectionRec) // Don't save the custom input projection
                    {
                        m_hIPJ.Copy(m_hLastPCS_IPJ);
                        m_bLastPCS = true;
                    }
                }
            }
            else if (iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
            {
                // GCS and UNKNOWN states are always snapshotted, and the flag makes them available
                // to GetSavedIPJ and SaveIPJsToINI.
                m_hIPJ.Copy(m_hLastGCS_IPJ);
                m_bLastGCS = true;
            }
            else if (iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
            {
                m_hIPJ.Copy(m_hLastUnknown_IPJ);
                m_bLastUnknown = true;
            }
        }

        /// <summary>
        /// Gets the IPJ for the last stored values
        /// </summary>
        /// <param name="iProjType"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void GetSavedIPJ(int iProjType)
        {
            // Get the last IPJ
            if (iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS && m_bLastPCS)
            {
                // Copies the snapshot into the working IPJ. A type without a snapshot leaves
                // m_hIPJ unchanged.
                m_hLastPCS_IPJ.Copy(m_hIPJ);
            }
            else if (iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS && m_bLastGCS)
            {
                m_hLastGCS_IPJ.Copy(m_hIPJ);
            }
            else if (iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN && m_bLastUnknown)
            {
                m_hLastUnknown_IPJ.Copy(m_hIPJ);
            }
        }

        /// <summary>
        /// ReloadControls consolidates the reload calls below
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void ReloadControls()
        {
            // Suspension covers the whole refresh, so the events raised by Init, SetName and
            // SetValue do not rebuild the IPJ halfway through. It is left false on exit, whatever
            // it was on entry.
            m_bSuspendCoordSysLoad = true;
            if (m_bEditable)
            {
                // Radio buttons are reset only in editable runs; read-only runs keep the labels
                // set up by SetEditableState.
                SetRadioButtons();
            }
            // Order: units, then datum (with its group boxes), then projection (which may rebuild
            // through ChangeProjection), and the warp state last.
            ReloadUnitsControls();
            ReloadDatumControls();
            ReloadProjectionControls();
            SetWarpState();
            m_bSuspendCoordSysLoad = false;
        }

        /// <summary>
        /// Sets the default datum
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void GetDefaultDatum()
        {
            // Also clears the area, so the next preferred-transform lookup starts from this datum.
            m_strDatum = _n("WGS 84");
            m_strArea = "";
        }

        /// <summary>
        /// Sets the default PCS
        /// </summary>
        private void GetDefaultPCS()
        {
            // Clears the method and resets the units to the default length unit; the datum is left
            // as it is.
            m_strProjMethod = "";
            GetDefaultLengthUnits();
        }

        /// <summary>
        /// Loads the units from the IPJ
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void GetUnitsFromIPJ()
        {
            // Index 6 fills the unit code and index 7 its description, the same pair the units
            // combo uses.
            m_hIPJ.IGetName(6, ref m_strUnits);
            m_hIPJ.IGetName(7, ref m_strUnitsDesc);
            // A blank or "unknown" unit is replaced according to the type: length default for PCS
            // and UNKNOWN, "dega" for GCS. When the type is still -1 the fields stay blank, and
            // the first LoadCoordinateSystem resolves them once the type is known.
            if (m_strUnits.Length == 0 || m_strUnits.Equals(_("unknown")))
            {
                if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS || m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
                {
                    GetDefaultLengthUnits();
                }
                else if (m_iProjType == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
                {
                    m_strUnits = _n("dega");
                    m_strUnitsDesc = _n("degree (POSC)");
                }
            }
        }

        /// <summary>
        /// Sets the default length units
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void GetDefaultLengthUnits()
        {
            // The default length unit can be set by the global "MONTAJ.DEFAULT_UNIT", otherwise metres are used.
            if (TWS.CSYS.IiGlobal("MONTAJ.DEFAULT_UNIT", ref m_strUnits) != 0)
                m_strUnits = _n("m");

            // Find the description that's associated with the default length unit
            int i = m_hUNI.iSearch(0, m_iLengthFldUNI, m_strUnits);
            // If the unit code is not in the units table, the description keeps its previous
            // value.
            if (i >= 0)
                m_hUNI.IGetString(i, m_iDescriptionFldUNI, ref m_strUnitsDesc);
        }

        /// <summary>
        /// Determines if the local datum transform for the strDatum is the default.
        /// </summary>
        /// <param name="strDatum"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        static private bool bIsDefaultLocalDatumTransform(string strDatum)
        {
            string strTag = String.Format(_n("LOCAL_DATUM.{0}"), strDatum);
            bool bRetVal = false;
            string strArea = string.Empty;
            
            // True only when IiGlobal returns 0 and the stored area is non-empty. This is the same
            // LOCAL_DATUM.<datum> key that Execute writes.
            if (TWS.CSYS.IiGlobal(strTag, ref strArea) == 0 && strArea.Length != 0)
            {
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Gets the current preferred local datum transformation for the datum
        /// </summary>
        /// <param name="strDatum"></param>
        /// <param name="strDatumTrf"></param>
        /// <param name="strArea"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void GetPreferredLocalDatumTransform(string strDatum, ref string strDatumTrf, ref string strArea)
        {
            string strTag = String.Format(_n("LOCAL_DATUM.{0}"), strDatum);
            // A return of 1 means no stored preference. The datum table's Datum_trf then decides:
            // a named transform gets its area from ldatum; an empty one takes the first ldatum row
            // for that datum, with both its transform and its area.
            if (TWS.CSYS.IiGlobal(strTag, ref strArea) == 1)
            {
                int iRecGCS = m_hGCS.iFindKey(strDatum);
                if (iRecGCS != -1)
                {
                    m_hGCS.IGetString(iRecGCS, m_iDatumTrfFldGCS, ref strDatumTrf);
                    if (strDatumTrf.Length > 0)
                    {
                        // Find the Area of Use from LTB
                        int iRecLTB = m_hLDT.iSearch(0, m_iDatumTrfFldLDT, strDatumTrf);
                        if (iRecLTB != -1)
                        {
                            m_hLDT.IGetString(iRecLTB, m_iAreaOfUseFldLDT, ref strArea);
                        }
                    }
                    else
                    {
                        // Find the Area of Use from LTB
                        int iRecLTB = m_hLDT.iSearch(0, m_iDatumFldLDT, strDatum);
                        if (iRecLTB != -1)
                        {
                            m_hLDT.IGetString(iRecLTB, m_iDatumTrfFldLDT, ref strDatumTrf);
                            m_hLDT.IGetString(iRecLTB, m_iAreaOfUseFldLDT, ref strArea);
                        }
                    }
                }
            }
            else // We want the Area.
            {
                int iRec = m_hLDT.iSearch(0, m_iAreaOfUseFldLDT, strArea);
                if (iRec != -1)
                {
                    m_hLDT.IGetString(iRec, m_iDatumTrfFldLDT, ref strDatumTrf);
                }
                else
                {
                    // An area that is no longer in ldatum clears m_strArea. Every caller passes
                    // m_strArea as strArea, so the returned area is cleared as well.
                    this.m_strArea = "";
                }
            }
        }

        /// <summary>
        /// Saves the passed IPJ to the ini
        /// </summary>
        /// <param name="hIPJ"></param>
        /// <param name="strTag"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        static private void SaveIPJToINI(TWS.CIPJ hIPJ, string strTag)
        {
            string strName = string.Empty;
            string strDatum = string.Empty;
            string strMethod = string.Empty;
            string strUnits = string.Empty;
            string strLocal = string.Empty;

            // The IPJ is stored as its five GXF strings under IPJSET, with keys S1 to S5 plus the
            // tag. For example, the tag "PCS" writes S1PCS to S5PCS, and bGetIPJFromINI reads the
            // same keys.
            hIPJ.IGetGXF(ref strName, ref strDatum, ref strMethod, ref strUnits, ref strLocal);

            TWS.CSYS.SetString("IPJSET", String.Format("S1{0}", strTag), strName);
            TWS.CSYS.SetString("IPJSET", String.Format("S2{0}", strTag), strDatum);
            TWS.CSYS.SetString("IPJSET", String.Format("S3{0}", strTag), strMethod);
            TWS.CSYS.SetString("IPJSET", String.Format("S4{0}", strTag), strUnits);
            TWS.CSYS.SetString("IPJSET", String.Format("S5{0}", strTag), strLocal);
        }

        /// <summary>
        /// Saves the IPJ information to the INI 
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void SaveIPJsToINI()
        {
            // The current IPJ is saved under its own tag, and the snapshots of the other types are
            // saved beside it, so each radio button's last state survives to the next run.
            int iKind = m_hIPJ.iSourceType();
            if (iKind == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_GCS)
            {
                SaveIPJToINI(m_hIPJ, "GCS");

                if (m_bLastPCS)
                {
                    SaveIPJToINI(m_hLastPCS_IPJ, "PCS");
                }

                if (m_bLastUnknown)
                {
                    SaveIPJToINI(m_hLastUnknown_IPJ, "NONE");
                }
            }
            else if (iKind == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
            {
                if (m_bLastGCS)
                {
                    SaveIPJToINI(m_hLastGCS_IPJ, "GCS");
                }

                string buffer = string.Empty;
                m_hIPJ.IGetName(1, ref buffer);   
                // A PCS is written only when its method is in the projection list and is not the
                // custom input entry, matching the rule in SaveCurrentIPJ.
                int iRec = m_hProjLST.iFindItem(0, buffer);

                if (iRec != -1 && iRec != m_iCustomInputProjectionRec) // Don't save the custom input projection
                {
                    SaveIPJToINI(m_hIPJ, "PCS");
                }

                if (m_bLastUnknown)
                {
                    SaveIPJToINI(m_hLastUnknown_IPJ, "NONE");
                }

            }
            else if (iKind == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_UNKNOWN)
            {
                // Set all the last captured IPJs into the INI file.
                if (m_bLastPCS)
                {
                    // For UNKNOWN, the last PCS is saved and then copied into m_hIPJ, which then
                    // has its coordinate system cleared. The units the user picked are applied
                    // again if they changed since the last reload. Execute copies this altered
                    // m_hIPJ to the caller.
                    SaveIPJToINI(m_hLastPCS_IPJ, "PCS"); 
                    m_hLastPCS_IPJ.Copy(m_hIPJ);
                    m_hIPJ.ClearCoordinateSystem();
                    if (m_bUnitsChanged)
                    {
                        m_hIPJ.SetUnits(m_dFactor, m_strUnits);
                    }
                }

                if (m_bLastGCS)
                {
                    SaveIPJToINI(m_hLastGCS_IPJ, "GCS");
                }

                // Save the unknown coordinate system
                SaveIPJToINI(m_hIPJ, "NONE");
            }
            else
            {
                // Set all the last captured IPJs into the INI file.
                if (m_bLastPCS)
                {
                    // A GXF or unresolved type is not saved itself; only the existing snapshots
                    // are written.
                    SaveIPJToINI(m_hLastPCS_IPJ, "PCS");
                }

                if (m_bLastGCS)
                {
                    SaveIPJToINI(m_hLastGCS_IPJ, "GCS");
                }

                if (m_bLastUnknown)
                {
                    SaveIPJToINI(m_hLastUnknown_IPJ, "NONE");
                }
            }
        }

        /// <summary>
        /// Does the ipj exist in the ini?
        /// </summary>
        /// <param name="hIPJ"></param>
        /// <param name="strTag"></param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        static private bool bGetIPJFromINI(TWS.CIPJ hIPJ, string strTag)
        {
            string strName = string.Empty;
            string strDatum = string.Empty;
            string strMethod = string.Empty;
            string strUnits = string.Empty;
            string strLocal = string.Empty;

            TWS.CSYS.GtString("IPJSET", String.Format("S1{0}", strTag), ref strName);
            TWS.CSYS.GtString("IPJSET", String.Format("S2{0}", strTag), ref strDatum);
            TWS.CSYS.GtString("IPJSET", String.Format("S3{0}", strTag), ref strMethod);
            TWS.CSYS.GtString("IPJSET", String.Format("S4{0}", strTag), ref strUnits);
            TWS.CSYS.GtString("IPJSET", String.Format("S5{0}", strTag), ref strLocal);

            // When all five keys are empty, false is returned and hIPJ is left as created.
            // Otherwise the result depends on iSetGXF accepting the strings (a return of 1).
            if (strName.Length == 0 && 
                strDatum.Length == 0 && 
                strMethod.Length == 0 && 
                strUnits.Length == 0 &&
                strLocal.Length == 0)
            {
                return false;
            }

            if (hIPJ.iSetGXF(strName, strDatum, strMethod, strUnits, strLocal) == 1)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Source Label Resize

        /// <summary>
        /// Adjusts the Source label length so that it doesn't overlap with any other controls
        /// </summary>
        private void AdjustSourceLabelLength()
        {
            string lblText = m_labelProjectionSource.Text;
            int len = lblText.Length;
            int originalLength = len;
            

            // While the text is too wide, it is rebuilt as the first len/2 characters, "...", and
            // the last len/2 characters, and len shrinks by one. For "abcdefghij": len 10 gives
            // "abcde...fghij", then len 9 gives "abcd...ghij".
            using (Graphics g = m_labelProjectionSource.CreateGraphics())
            {
                SizeF size1 = g.MeasureString(lblText, m_labelProjectionSource.Font);

                while ((int)size1.Width > m_labelProjectionSource.ClientRectangle.Width && len >= 0)
                {
                    lblText = String.Format("{0}...{1}", m_labelProjectionSource.Text.Substring(0, len / 2), m_labelProjectionSource.Text.Substring(originalLength - (len / 2), len / 2));
                    size1 = g.MeasureString(lblText, m_labelProjectionSource.Font);
                    len--;
                }
            }

            // The label text is replaced only if shortening happened, so text that already fits is
            // left as set.
            if (len != originalLength)
            {
                m_labelProjectionSource.Text = lblText;
            }
        }
        #endregion

        #region Vol Orientation

        /// <summary>
        /// Shows the orientation of the coordinate system
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability",
                             "CA1502:AvoidExcessiveComplexity",
                             Justification = "Order of case string is not important.")]
        private void ShowOrientationInfo()
        {
            // All orientation labels are reset first. The collapse button stays disabled unless a
            // named orientation is found at the end.
            m_labelOrientation.Text = _("none");
            m_labelOrientation1.Text = string.Empty;
            m_labelOrientation2.Text = string.Empty;
            m_labelOrientation3.Text = string.Empty;
            m_labelOrientationValue1.Text = string.Empty;
            m_labelOrientationValue2.Text = string.Empty;
            m_labelOrientationValue3.Text = string.Empty;

            m_collapsePanelButtonControlOrientation.Enabled = false;
            
            // The IPJ's oriented parameters are read through a core coordinate-system object built
            // from the same handle. The using block releases that object when the method ends.
            using (Ixritra.Core.ICoordinateSystem csys = Ixritra.Core.CoordinateSystem.Create(TWS.InternalUtils.pGetInternalGXXPointer(TWS.CGXNETCore.GetGeoGXHandle(), m_hIPJ.Handle), false)) {
                Ixritra.Core.OrientedCoordinateSystem orientSys = csys.GetOrientedCoordinateSystem();
                // Origins are rounded to 6 decimals, and rotations and scales to 4. The default
                // case compares their text with "0" and "1", so rounding makes near-zero or
                // near-one values count as exact. The strings use the current culture.
                orientSys.dXo = TWS.CMATH.rRound(orientSys.dXo, 6);
                orientSys.dYo = TWS.CMATH.rRound(orientSys.dYo, 6);
                orientSys.dZo = TWS.CMATH.rRound(orientSys.dZo, 6);
                orientSys.dXr = TWS.CMATH.rRound(orientSys.dXr, 4);
                orientSys.dYr = TWS.CMATH.rRound(orientSys.dYr, 4);
                orientSys.dZr = TWS.CMATH.rRound(orientSys.dZr, 4);
                orientSys.dXs = TWS.CMATH.rRound(orientSys.dXs, 4);
                orientSys.dYs = TWS.CMATH.rRound(orientSys.dYs, 4);
                orientSys.dZs = TWS.CMATH.rRound(orientSys.dZs, 4);
                string dXo = orientSys.dXo.ToString();
                string dYo = orientSys.dYo.ToString();
                string dZo = orientSys.dZo.ToString();
                string dXr = orientSys.dXr.ToString();
                string dYr = orientSys.dYr.ToString();
                string dZr = orientSys.dZr.ToString();
                string dXs = orientSys.dXs.ToString();
                string dYs = orientSys.dYs.ToString();
                string dZs = orientSys.dZs.ToString();

                int o = m_hIPJ.iGetOrientation();
                string ostr = string.Empty;

                switch (o)
                {
                    // A level plan shows the origin and only the Z rotation.
                    case (int)TWS.IPJ_ORIENTATION.IPJ_ORIENTATION_VOLIPJ_LEVEL:
                        ostr = _("Level Plan");
                        this.m_labelOrientation1.Text = _("Origin (X,Y,Z):");
                        this.m_labelOrientation2.Text = _("Rotation (X,Y,Z):");
                        this.m_labelOrientationValue1.Text = string.Format(_n("{0},{1},{2}"), dXo, dYo, dZo);
                        this.m_labelOrientationValue2.Text = dZr.ToString();
                        break;
                    // Both section variants show the Z rotation as azimuth and the Y rotation as
                    // swing.
                    case (int)TWS.IPJ_ORIENTATION.IPJ_ORIENTATION_VOLIPJ_SECTION:
                    case (int)TWS.IPJ_ORIENTATION.IPJ_ORIENTATION_VOLIPJ_SECTION_INVERTED:
                        ostr = _("Section");
                        this.m_labelOrientation1.Text = _("Origin (X,Y,Z):");
                        this.m_labelOrientation2.Text = _("Azimuth:");
                        this.m_labelOrientation3.Text = _("Swing:");
                        this.m_labelOrientationValue1.Text = string.Format(_n("{0},{1},{2}"), dXo, dYo, dZo);
                        this.m_labelOrientationValue2.Text = dZr.ToString();
                        this.m_labelOrientationValue3.Text = dYr.ToString();
                        break;
                    case (int)TWS.IPJ_ORIENTATION.IPJ_ORIENTATION_VOLIPJ_DEPTH:
                        ostr = _("Depth Section");
                        this.m_labelOrientation1.Text = _("Depth:");
                        this.m_labelOrientationValue1.Text = dZo.ToString();
                        break;
                    case (int)TWS.IPJ_ORIENTATION.IPJ_ORIENTATION_VOLIPJ_CROOKEDSECTION:
                        ostr = _("Line-based (curving) Vertical Section");
                        using (TWS.CVV vvX = TWS.CVV.Create(1, 0))  // Real VV
                        using (TWS.CVV vvY = TWS.CVV.Create(1, 0))  // Real VV
                        using (TWS.CVV vvZ = TWS.CVV.Create(1, 0))  // Real VV
                        {
                            int pIsUserDefined = 0;
                            m_hIPJ.GetCrookedSectionViewVVs(vvZ, vvX, vvY, ref pIsUserDefined);
                            this.m_labelOrientation1.Text = _("Origin (X,Y):");
                            this.m_labelOrientation2.Text = _("End (X,Y):");
                            this.m_labelOrientation3.Text = _("Start, End, Length:");

                            // len is the index of the last vertex, so the rows show the first and
                            // last XY points and the Z values at both ends with their difference.
                            // For example, Z from 100 to 250 shows "100.0, 250.0, 150.0".
                            int len = vvX.iLength() - 1;
                            this.m_labelOrientationValue1.Text = string.Format(_n("{0:F1}, {1:F1}"), vvX.rGetReal(0), vvY.rGetReal(0));
                            this.m_labelOrientationValue2.Text = string.Format(_n("{0:F1}, {1:F1}"), vvX.rGetReal(len), vvY.rGetReal(len));
                            double zStart = vvZ.rGetReal(0);
                            double zEnd = vvZ.rGetReal(len);
                            this.m_labelOrientationValue3.Text = string.Format(_n("{0:F1}, {1:F1}, {2:F1}"), zStart, zEnd, zEnd - zStart);
                        }
                        break;
                    case (int)TWS.IPJ_ORIENTATION.IPJ_ORIENTATION_VOLIPJ_SPACELINE:
                        double rRollInDegree = 0.0;
                        double rPitchInDegree = 0.0;
                        double rYawInDegree = 0.0;
                        double rPerspective = 0.0;
                        double dxChannelON = 0.0;
                        double dyChannelON = 0.0;

                        double dxGeoreferencedJPEG = 1.0;
                        double dyGeoreferencedJPEG = 1.0;
                        double dzGeoreferencedJPEG = 1.0;

                        int nFlagInvertedZ = 0;
                        int iOrderingType = 0;

                        // Only the ordering type from this call is used. It picks the label: 1
                        // inverted, 2 inverted Z, 4 ordered, anything else plain 3D. The rows show
                        // the rounded origin, rotation and scale.
                        m_hIPJ.Get3DViewEx(ref rRollInDegree,   // Roll   (X) in degree
                                                ref rPitchInDegree,  // Pitch (Y) in degree
                                                ref rYawInDegree,    // Yaw     (Z) in degree
                                                ref rPerspective,    // Perspective
                                                ref dxChannelON,
                                                ref dyChannelON,
                                                ref dxGeoreferencedJPEG,
                                                ref dyGeoreferencedJPEG,
                                                ref dzGeoreferencedJPEG,
                                                ref nFlagInvertedZ,
                                                ref iOrderingType);

                        if (1 == iOrderingType) {
                            ostr = _("3D (Inverted)");
                        } else if (2 == iOrderingType) {
                            ostr = _("3D (Inverted Z)");
                        } else if (4 == iOrderingType) {
                            ostr = _("3D (Ordered)");
                        } else {
                            ostr = _("3D");
                        }

                        this.m_labelOrientation1.Text = _("Origin (X,Y,Z):");
                        this.m_labelOrientation2.Text = _("Rotation (X,Y,Z / Roll,Pitch,Yaw):");
                        this.m_labelOrientation3.Text = _("Scale (X,Y,Z):");
                        this.m_labelOrientationValue1.Text = string.Format(_n("{0},{1},{2}"), dXo, dYo, dZo);
                        this.m_labelOrientationValue2.Text = string.Format(_n("{0},{1},{2}"), dXr, dYr, dZr);
                        this.m_labelOrientationValue3.Text = string.Format(_n("{0},{1},{2}"), dXs, dYs, dZs);
                        break;
                    default:
                        // An identity orientation (zero origin and rotation, unit scale) reads
                        // "none". Otherwise a .grd source, or a source label mentioning channels,
                        // is "Level" when the Y rotation is "0" and "3D" when it is not, and any
                        // other source is "3D".
                        if (_n("0") == dXo && _n("0") == dYo && _n("0") == dZo && _n("0") == dXr && _n("0") == dYr && _n("0") == dZr && _n("1") == dXs && _n("1") == dYs && _n("1") == dZs)
                        {
                            ostr = _("none");
                        }
                        else 
                        {
                            if (m_labelProjectionSource.Text.ToLower().Contains(_n(".grd")) ||
                                m_labelSourceLabel.Text.ToLower().Contains(_("channels"))) {
                                if (_n("0") == dYr)
                                    ostr = _("Level");
                                else
                                    ostr = _("3D");
                            } else {
                                ostr = _("3D");
                            }
                        }
                        
                        this.m_labelOrientation1.Text = _("Origin (X,Y,Z):");

                        // Voxel sources label the rotation row with roll, pitch and yaw; other
                        // sources show only X, Y, Z.
                        if (m_labelProjectionSource.Text.ToLower().Contains(_n(".ixritra_voxel")))
                        {
                            this.m_labelOrientation2.Text = _("Rotation (X,Y,Z / Roll,Pitch,Yaw):");
                        }
                        else
                        {
                            this.m_labelOrientation2.Text = _("Rotation (X,Y,Z):");
                        }

                        this.m_labelOrientation3.Text = _("Scale (X,Y,Z):");
                        this.m_labelOrientationValue1.Text = string.Format(_n("{0},{1},{2}"), dXo, dYo, dZo);
                        this.m_labelOrientationValue2.Text = string.Format(_n("{0},{1},{2}"), dXr, dYr, dZr);
                        this.m_labelOrientationValue3.Text = string.Format(_n("{0},{1},{2}"), dXs, dYs, dZs);
                        break;
                }

                // Can't do this test until after the standard button has been set (because order is different for grid).
                if (null != m_hTarget_IPJ && m_hTarget_IPJ.iOrientationsAreTheSameWithinASmallTolerance(m_hIPJ) != (int)TWS.ITF.ITF_YES) {
                    ostr = string.Format(_("{0} - Modified to match original source"), ostr);
                }
                m_labelOrientation.Text = ostr;
                // The orientation panel can be expanded only when something other than "none" is
                // shown.
                m_collapsePanelButtonControlOrientation.Enabled = ((!(string.IsNullOrEmpty(ostr))) && _("none") != ostr);
            }
        }

        #endregion // Vol Orientation
         
        #region Resize
        /// <summary>
        /// Resize re-enforce the minimum size, and also move the bottom panel with controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void this_SizeChanged(object sender, EventArgs e) {
            // Keeps the form at least m_iBottomDifference pixels taller than the bottom panel's
            // lower edge. For example, with the panel ending at 400 and the default 38, any height
            // below 438 is raised to 438.
            Size s = this.Size;
            if (s.Height < m_panelBottom.Bottom + m_iBottomDifference) {
                this.Size = new Size(this.Size.Width, m_panelBottom.Bottom + m_iBottomDifference);
            }
        }
        #endregion

        #region Custom Projection
        /// <summary>
        /// Tests for Custom Input projections
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0002:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0003:UnmanagedResourceLeakedException")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.GX", "GX0001:HandleLeaksDetected")]
        private void TestForCustomProjection()
        {
            // Check for custom projection input
            string buffer = string.Empty;
            // Only PCS inputs are checked. A method name that is empty, or not in the projection
            // list, is treated as custom; an empty name is listed as "{Custom}".
            m_hIPJ.IGetName(1, ref buffer); // Projection method name - index 1
            if (m_hIPJ.iSourceType() == (int)TWS.IPJ_SOURCE.IPJ_SOURCE_PCS)
            {
                int i = -1;
                if (buffer.Length == 0)
                {
                    buffer = _("{Custom}");
                }
                else
                {
                    i = m_hProjLST.iFindItem(0, buffer);
                }

                if (i == -1)
                {
                    // The input IPJ is saved whole, so ResetIPJ and ChangeProjection can later
                    // restore this projection, which the transform table cannot rebuild.
                    m_hIPJ.Copy(m_hCustomInputProjection_IPJ);

                    // The first time, the name is appended and its list index becomes
                    // m_iCustomInputProjectionRec. Later calls overwrite that same entry, so the
                    // list never holds more than one custom input item.
                    if (m_iCustomInputProjectionRec == -1)
                    {
                        m_hProjLST.AddItem(buffer, "");
                        m_iCustomInputProjectionRec = m_hProjLST.iFindItem(0, buffer);
                    }
                    else
                    {
                        m_hProjLST.SetItem(0, m_iCustomInputProjectionRec, buffer); // Already exists
                    }
                    m_strCustomInputProjection = buffer;
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls. InitializeComponent builds them and attaches the event
        /// handlers above, including SizeChanged and the three CheckedChanged handlers that the
        /// suspension flag filters.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixritra.GX.Controls.LabelControl m_labelSourceLabel;
        private Ixritra.GX.Controls.ButtonControl btnOK;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlUnits;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlDatum;
        private Ixritra.GX.Controls.LabelControl m_labelPrimeMeridian;
        private Ixritra.GX.Controls.LabelControl m_labelEccentricity;
        private Ixritra.GX.Controls.LabelControl m_labelMajorAxisRadius;
        private Ixritra.GX.Controls.LabelControl m_labelEllipsoid;
        private Ixritra.GX.Controls.LabelControl label9;
        private Ixritra.GX.Controls.LabelControl label8;
        private Ixritra.GX.Controls.LabelControl label7;
        private Ixritra.GX.Controls.LabelControl label6;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlDatumProperties;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlLocalDatumTransform;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlProjectionMethod;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlProjection;
        private Ixritra.GX.Controls.LabelControl m_labelProjParm4;
        private Ixritra.GX.Controls.LabelControl m_labelProjParm3;
        private Ixritra.GX.Controls.LabelControl m_labelProjParm2;
        private Ixritra.GX.Controls.LabelControl m_labelProjParm1;
        private Ixritra.GX.Controls.LabelControl m_labelProjLabel4;
        private Ixritra.GX.Controls.LabelControl m_labelProjLabel3;
        private Ixritra.GX.Controls.LabelControl m_labelProjLabel2;
        private Ixritra.GX.Controls.LabelControl m_labelProjLabel1;
        private Ixritra.GX.Controls.ButtonControl m_buttonControlNewProjection;
        private Ixritra.GX.Controls.PanelControl m_panelBottom;
        private Ixritra.GX.Controls.CollapsePanelButtonControl m_collapsePanelButtonControlLocalDatumTransform;
        private Ixritra.GX.Controls.CollapsePanelControl m_collapsePanelControlLocalDatumTransform;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlLocalDatumTransform;
        private Ixritra.GX.Controls.ButtonControl btnCancel;
        private Ixritra.GX.Controls.CollapsePanelButtonControl m_collapsePanelButtonControlProjection;
        private Ixritra.GX.Controls.CollapsePanelControl m_collapsePanelControlProjection;
        private Ixritra.GX.Controls.LabelControl m_labelProjectionSource;
        private Ixritra.GX.Controls.LabelControl m_labelProjParm5;
        private Ixritra.GX.Controls.LabelControl m_labelProjLabel5;
        private Ixritra.GX.Controls.LabelControl m_labelLocalDatumTransform;
        private Ixritra.GX.Controls.LabelControl m_labelProjectionMethod;
        private Ixritra.GX.Controls.CollapsePanelControl m_collapsePanelControlDatum;
        private Ixritra.GX.Controls.LabelControl m_labelControlLocalDatumTransform;
        private Ixritra.GX.Controls.LabelControl m_labelControlProjectionMethod;
        private Ixritra.GX.Controls.LabelControl m_labelScale;
        private Ixritra.GX.Controls.LabelControl m_labelRotation;
        private Ixritra.GX.Controls.LabelControl m_labelTranslation;
        private Ixritra.GX.Controls.LabelControl m_labelScaleLabel;
        private Ixritra.GX.Controls.LabelControl m_labelRotationLabel;
        private Ixritra.GX.Controls.LabelControl m_labelTranslationLabel;
        private Ixritra.GX.Controls.LabelControl m_labelProjParm6;
        private Ixritra.GX.Controls.LabelControl m_labelProjLabel6;
        private Ixritra.GX.Controls.LabelControl m_labelProjParm7;
        private Ixritra.GX.Controls.LabelControl m_labelProjLabel7;
        private Ixritra.GX.Controls.LabelControl m_labelCoordSystem;
        private Ixritra.GX.Controls.ButtonControl m_buttonControlCopyFrom;
        private Ixritra.GX.Controls.RadioButtonControl m_radioButtonGeographic;
        private Ixritra.GX.Controls.RadioButtonControl m_radioButtonUnknown;
        private Ixritra.GX.Controls.RadioButtonControl m_radioButtonProjected;
        private Ixritra.GX.Controls.LabelControl label2;
        private Ixritra.GX.Controls.LabelControl m_labelUnits;
        private Ixritra.GX.Controls.ButtonControl m_buttonControlClearTransformation;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlUnits;
        private Ixritra.GX.Controls.LabelControl m_labelTransformation;
        private Ixritra.GX.Controls.LabelControl m_labelTransformationLabel;
        private Ixritra.GX.Controls.LabelControl m_labelControlLengthUnits;
        private Ixritra.GX.Controls.LabelControl m_labelControlDatum;
        private Ixritra.GX.Controls.LabelControl m_labelDatum;
        private Ixritra.GX.Controls.ComboBoxControl m_comboBoxControlDatum;
        private Ixritra.GX.Controls.CollapsePanelButtonControl m_collapsePanelButtonControlDatum;
        private Ixritra.GX.Controls.ButtonControl m_buttonControlDeleteUserProjection;
        private Ixritra.GX.Controls.LabelControl m_labelOrientation;
        private Ixritra.GX.Controls.GroupBoxControl unitsGroupBoxControl;
        private Ixritra.GX.Controls.CollapsePanelControl m_collapsePanelControlOrientation;
        private Ixritra.GX.Controls.GroupBoxControl m_groupBoxControlOrientation;
        private Ixritra.GX.Controls.LabelControl m_labelOrientationValue3;
        private Ixritra.GX.Controls.LabelControl m_labelOrientationValue2;
        private Ixritra.GX.Controls.LabelControl m_labelOrientationValue1;
        private Ixritra.GX.Controls.LabelControl m_labelOrientation3;
        private Ixritra.GX.Controls.LabelControl m_labelOrientation2;
        private Ixritra.GX.Controls.LabelControl m_labelOrientation1;
        private Ixritra.GX.Controls.CollapsePanelButtonControl m_collapsePanelButtonControlOrientation;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Ixritra.GX.Controls.LabelControl labelOrientation;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordSysWizardMain));
            this.m_buttonControlDeleteUserProjection = new Ixritra.GX.Controls.ButtonControl();
            this.m_collapsePanelControlDatum = new Ixritra.GX.Controls.CollapsePanelControl();
            this.m_groupBoxControlDatumProperties = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_labelPrimeMeridian = new Ixritra.GX.Controls.LabelControl();
            this.m_labelEccentricity = new Ixritra.GX.Controls.LabelControl();
            this.m_labelMajorAxisRadius = new Ixritra.GX.Controls.LabelControl();
            this.m_labelEllipsoid = new Ixritra.GX.Controls.LabelControl();
            this.label9 = new Ixritra.GX.Controls.LabelControl();
            this.label8 = new Ixritra.GX.Controls.LabelControl();
            this.label7 = new Ixritra.GX.Controls.LabelControl();
            this.label6 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjectionSource = new Ixritra.GX.Controls.LabelControl();
            this.m_collapsePanelControlProjection = new Ixritra.GX.Controls.CollapsePanelControl();
            this.m_groupBoxControlProjection = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_labelProjParm7 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjLabel7 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjParm6 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjLabel6 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjParm5 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjLabel5 = new Ixritra.GX.Controls.LabelControl();
            this.m_buttonControlNewProjection = new Ixritra.GX.Controls.ButtonControl();
            this.m_labelProjParm4 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjParm3 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjParm2 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjParm1 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjLabel4 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjLabel3 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjLabel2 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelProjLabel1 = new Ixritra.GX.Controls.LabelControl();
            this.m_collapsePanelButtonControlProjection = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.m_panelBottom = new Ixritra.GX.Controls.PanelControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_labelSourceLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_groupBoxControlUnits = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_groupBoxControlDatum = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_comboBoxControlLocalDatumTransform = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_collapsePanelButtonControlLocalDatumTransform = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.m_collapsePanelControlLocalDatumTransform = new Ixritra.GX.Controls.CollapsePanelControl();
            this.m_groupBoxControlLocalDatumTransform = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_labelScale = new Ixritra.GX.Controls.LabelControl();
            this.m_labelRotation = new Ixritra.GX.Controls.LabelControl();
            this.m_labelTranslation = new Ixritra.GX.Controls.LabelControl();
            this.m_labelScaleLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_labelRotationLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_labelTranslationLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_labelLocalDatumTransform = new Ixritra.GX.Controls.LabelControl();
            this.m_comboBoxControlProjectionMethod = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_labelProjectionMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlLocalDatumTransform = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlProjectionMethod = new Ixritra.GX.Controls.LabelControl();
            this.m_labelCoordSystem = new Ixritra.GX.Controls.LabelControl();
            this.m_buttonControlCopyFrom = new Ixritra.GX.Controls.ButtonControl();
            this.m_radioButtonGeographic = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_radioButtonUnknown = new Ixritra.GX.Controls.RadioButtonControl();
            this.m_radioButtonProjected = new Ixritra.GX.Controls.RadioButtonControl();
            this.label2 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelUnits = new Ixritra.GX.Controls.LabelControl();
            this.m_buttonControlClearTransformation = new Ixritra.GX.Controls.ButtonControl();
            this.m_comboBoxControlUnits = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_labelTransformation = new Ixritra.GX.Controls.LabelControl();
            this.m_labelTransformationLabel = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlLengthUnits = new Ixritra.GX.Controls.LabelControl();
            this.m_labelControlDatum = new Ixritra.GX.Controls.LabelControl();
            this.m_comboBoxControlDatum = new Ixritra.GX.Controls.ComboBoxControl();
            this.m_collapsePanelButtonControlDatum = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            this.m_labelDatum = new Ixritra.GX.Controls.LabelControl();
            this.m_labelOrientation = new Ixritra.GX.Controls.LabelControl();
            this.unitsGroupBoxControl = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_collapsePanelControlOrientation = new Ixritra.GX.Controls.CollapsePanelControl();
            this.m_groupBoxControlOrientation = new Ixritra.GX.Controls.GroupBoxControl();
            this.m_labelOrientationValue3 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelOrientationValue2 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelOrientationValue1 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelOrientation3 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelOrientation2 = new Ixritra.GX.Controls.LabelControl();
            this.m_labelOrientation1 = new Ixritra.GX.Controls.LabelControl();
            this.m_collapsePanelButtonControlOrientation = new Ixritra.GX.Controls.CollapsePanelButtonControl();
            labelOrientation = new Ixritra.GX.Controls.LabelControl();
            this.m_collapsePanelControlDatum.SuspendLayout();
            this.m_groupBoxControlDatumProperties.SuspendLayout();
            this.m_collapsePanelControlProjection.SuspendLayout();
            this.m_groupBoxControlProjection.SuspendLayout();
            this.m_panelBottom.SuspendLayout();
            this.m_collapsePanelControlLocalDatumTransform.SuspendLayout();
            this.m_groupBoxControlLocalDatumTransform.SuspendLayout();
            this.m_collapsePanelControlOrientation.SuspendLayout();
            this.m_groupBoxControlOrientation.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOrientation
            // 
            resources.ApplyResources(labelOrientation, "labelOrientation");
            labelOrientation.Name = "labelOrientation";
            // 
            // m_buttonControlDeleteUserProjection
            // 
            resources.ApplyResources(this.m_buttonControlDeleteUserProjection, "m_buttonControlDeleteUserProjection");
            this.m_buttonControlDeleteUserProjection.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonControlDeleteUserProjection.Name = "m_buttonControlDeleteUserProjection";
            this.m_buttonControlDeleteUserProjection.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_buttonControlDeleteUserProjection.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_buttonControlDeleteUserProjection.UseVisualStyleBackColor = true;
            this.m_buttonControlDeleteUserProjection.Click += new System.EventHandler(this.m_buttonControlDeleteUserProjection_Click);
            // 
            // m_collapsePanelControlDatum
            // 
            resources.ApplyResources(this.m_collapsePanelControlDatum, "m_collapsePanelControlDatum");
            this.m_collapsePanelControlDatum.Controls.Add(this.m_groupBoxControlDatumProperties);
            this.m_collapsePanelControlDatum.Name = "m_collapsePanelControlDatum";
            // 
            // m_groupBoxControlDatumProperties
            // 
            resources.ApplyResources(this.m_groupBoxControlDatumProperties, "m_groupBoxControlDatumProperties");
            this.m_groupBoxControlDatumProperties.Controls.Add(this.m_labelPrimeMeridian);
            this.m_groupBoxControlDatumProperties.Controls.Add(this.m_labelEccentricity);
            this.m_groupBoxControlDatumProperties.Controls.Add(this.m_labelMajorAxisRadius);
            this.m_groupBoxControlDatumProperties.Controls.Add(this.m_labelEllipsoid);
            this.m_groupBoxControlDatumProperties.Controls.Add(this.label9);
            this.m_groupBoxControlDatumProperties.Controls.Add(this.label8);
            this.m_groupBoxControlDatumProperties.Controls.Add(this.label7);
            this.m_groupBoxControlDatumProperties.Controls.Add(this.label6);
            this.m_groupBoxControlDatumProperties.Name = "m_groupBoxControlDatumProperties";
            this.m_groupBoxControlDatumProperties.TabStop = false;
            // 
            // m_labelPrimeMeridian
            // 
            resources.ApplyResources(this.m_labelPrimeMeridian, "m_labelPrimeMeridian");
            this.m_labelPrimeMeridian.Name = "m_labelPrimeMeridian";
            // 
            // m_labelEccentricity
            // 
            resources.ApplyResources(this.m_labelEccentricity, "m_labelEccentricity");
            this.m_labelEccentricity.Name = "m_labelEccentricity";
            // 
            // m_labelMajorAxisRadius
            // 
            resources.ApplyResources(this.m_labelMajorAxisRadius, "m_labelMajorAxisRadius");
            this.m_labelMajorAxisRadius.Name = "m_labelMajorAxisRadius";
            // 
            // m_labelEllipsoid
            // 
            resources.ApplyResources(this.m_labelEllipsoid, "m_labelEllipsoid");
            this.m_labelEllipsoid.Name = "m_labelEllipsoid";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_labelProjectionSource
            // 
            resources.ApplyResources(this.m_labelProjectionSource, "m_labelProjectionSource");
            this.m_labelProjectionSource.Name = "m_labelProjectionSource";
            // 
            // m_collapsePanelControlProjection
            // 
            resources.ApplyResources(this.m_collapsePanelControlProjection, "m_collapsePanelControlProjection");
            this.m_collapsePanelControlProjection.Controls.Add(this.m_groupBoxControlProjection);
            this.m_collapsePanelControlProjection.Name = "m_collapsePanelControlProjection";
            // 
            // m_groupBoxControlProjection
            // 
            resources.ApplyResources(this.m_groupBoxControlProjection, "m_groupBoxControlProjection");
            this.m_groupBoxControlProjection.Controls.Add(this.m_buttonControlDeleteUserProjection);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjParm7);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjLabel7);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjParm6);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjLabel6);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjParm5);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjLabel5);
            this.m_groupBoxControlProjection.Controls.Add(this.m_buttonControlNewProjection);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjParm4);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjParm3);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjParm2);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjParm1);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjLabel4);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjLabel3);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjLabel2);
            this.m_groupBoxControlProjection.Controls.Add(this.m_labelProjLabel1);
            this.m_groupBoxControlProjection.Name = "m_groupBoxControlProjection";
            this.m_groupBoxControlProjection.TabStop = false;
            // 
            // m_labelProjParm7
            // 
            resources.ApplyResources(this.m_labelProjParm7, "m_labelProjParm7");
            this.m_labelProjParm7.Name = "m_labelProjParm7";
            // 
            // m_labelProjLabel7
            // 
            resources.ApplyResources(this.m_labelProjLabel7, "m_labelProjLabel7");
            this.m_labelProjLabel7.Name = "m_labelProjLabel7";
            // 
            // m_labelProjParm6
            // 
            resources.ApplyResources(this.m_labelProjParm6, "m_labelProjParm6");
            this.m_labelProjParm6.Name = "m_labelProjParm6";
            // 
            // m_labelProjLabel6
            // 
            resources.ApplyResources(this.m_labelProjLabel6, "m_labelProjLabel6");
            this.m_labelProjLabel6.Name = "m_labelProjLabel6";
            // 
            // m_labelProjParm5
            // 
            resources.ApplyResources(this.m_labelProjParm5, "m_labelProjParm5");
            this.m_labelProjParm5.Name = "m_labelProjParm5";
            // 
            // m_labelProjLabel5
            // 
            resources.ApplyResources(this.m_labelProjLabel5, "m_labelProjLabel5");
            this.m_labelProjLabel5.Name = "m_labelProjLabel5";
            // 
            // m_buttonControlNewProjection
            // 
            resources.ApplyResources(this.m_buttonControlNewProjection, "m_buttonControlNewProjection");
            this.m_buttonControlNewProjection.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonControlNewProjection.Name = "m_buttonControlNewProjection";
            this.m_buttonControlNewProjection.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_buttonControlNewProjection.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_buttonControlNewProjection.UseVisualStyleBackColor = true;
            this.m_buttonControlNewProjection.Click += new System.EventHandler(this.m_buttonControlNewProjection_Click);
            // 
            // m_labelProjParm4
            // 
            resources.ApplyResources(this.m_labelProjParm4, "m_labelProjParm4");
            this.m_labelProjParm4.Name = "m_labelProjParm4";
            // 
            // m_labelProjParm3
            // 
            resources.ApplyResources(this.m_labelProjParm3, "m_labelProjParm3");
            this.m_labelProjParm3.Name = "m_labelProjParm3";
            // 
            // m_labelProjParm2
            // 
            resources.ApplyResources(this.m_labelProjParm2, "m_labelProjParm2");
            this.m_labelProjParm2.Name = "m_labelProjParm2";
            // 
            // m_labelProjParm1
            // 
            resources.ApplyResources(this.m_labelProjParm1, "m_labelProjParm1");
            this.m_labelProjParm1.Name = "m_labelProjParm1";
            // 
            // m_labelProjLabel4
            // 
            resources.ApplyResources(this.m_labelProjLabel4, "m_labelProjLabel4");
            this.m_labelProjLabel4.Name = "m_labelProjLabel4";
            // 
            // m_labelProjLabel3
            // 
            resources.ApplyResources(this.m_labelProjLabel3, "m_labelProjLabel3");
            this.m_labelProjLabel3.Name = "m_labelProjLabel3";
            // 
            // m_labelProjLabel2
            // 
            resources.ApplyResources(this.m_labelProjLabel2, "m_labelProjLabel2");
            this.m_labelProjLabel2.Name = "m_labelProjLabel2";
            // 
            // m_labelProjLabel1
            // 
            resources.ApplyResources(this.m_labelProjLabel1, "m_labelProjLabel1");
            this.m_labelProjLabel1.Name = "m_labelProjLabel1";
            // 
            // m_collapsePanelButtonControlProjection
            // 
            resources.ApplyResources(this.m_collapsePanelButtonControlProjection, "m_collapsePanelButtonControlProjection");
            this.m_collapsePanelButtonControlProjection.CollapsePanel = this.m_collapsePanelControlProjection;
            this.m_collapsePanelButtonControlProjection.Name = "m_collapsePanelButtonControlProjection";
            // 
            // m_panelBottom
            // 
            resources.ApplyResources(this.m_panelBottom, "m_panelBottom");
            this.m_panelBottom.Controls.Add(this.btnOK);
            this.m_panelBottom.Controls.Add(this.btnCancel);
            this.m_panelBottom.Name = "m_panelBottom";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelSourceLabel
            // 
            resources.ApplyResources(this.m_labelSourceLabel, "m_labelSourceLabel");
            this.m_labelSourceLabel.Name = "m_labelSourceLabel";
            // 
            // m_groupBoxControlUnits
            // 
            resources.ApplyResources(this.m_groupBoxControlUnits, "m_groupBoxControlUnits");
            this.m_groupBoxControlUnits.Name = "m_groupBoxControlUnits";
            this.m_groupBoxControlUnits.SeparatorLook = true;
            this.m_groupBoxControlUnits.TabStop = false;
            // 
            // m_groupBoxControlDatum
            // 
            resources.ApplyResources(this.m_groupBoxControlDatum, "m_groupBoxControlDatum");
            this.m_groupBoxControlDatum.Name = "m_groupBoxControlDatum";
            this.m_groupBoxControlDatum.SeparatorLook = true;
            this.m_groupBoxControlDatum.TabStop = false;
            // 
            // m_comboBoxControlLocalDatumTransform
            // 
            resources.ApplyResources(this.m_comboBoxControlLocalDatumTransform, "m_comboBoxControlLocalDatumTransform");
            this.m_comboBoxControlLocalDatumTransform.DataSource = null;
            this.m_comboBoxControlLocalDatumTransform.DefaultValue = "";
            this.m_comboBoxControlLocalDatumTransform.ErrorProviderBuddy = this.m_collapsePanelButtonControlLocalDatumTransform;
            this.m_comboBoxControlLocalDatumTransform.Force = true;
            this.m_comboBoxControlLocalDatumTransform.INIComponent = null;
            this.m_comboBoxControlLocalDatumTransform.Name = "m_comboBoxControlLocalDatumTransform";
            this.m_comboBoxControlLocalDatumTransform.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.List;
            this.m_comboBoxControlLocalDatumTransform.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControlLocalDatumTransform_SelectedValueChanged);
            // 
            // m_collapsePanelButtonControlLocalDatumTransform
            // 
            resources.ApplyResources(this.m_collapsePanelButtonControlLocalDatumTransform, "m_collapsePanelButtonControlLocalDatumTransform");
            this.m_collapsePanelButtonControlLocalDatumTransform.CollapsePanel = this.m_collapsePanelControlLocalDatumTransform;
            this.m_collapsePanelButtonControlLocalDatumTransform.Name = "m_collapsePanelButtonControlLocalDatumTransform";
            // 
            // m_collapsePanelControlLocalDatumTransform
            // 
            resources.ApplyResources(this.m_collapsePanelControlLocalDatumTransform, "m_collapsePanelControlLocalDatumTransform");
            this.m_collapsePanelControlLocalDatumTransform.Controls.Add(this.m_groupBoxControlLocalDatumTransform);
            this.m_collapsePanelControlLocalDatumTransform.Name = "m_collapsePanelControlLocalDatumTransform";
            // 
            // m_groupBoxControlLocalDatumTransform
            // 
            resources.ApplyResources(this.m_groupBoxControlLocalDatumTransform, "m_groupBoxControlLocalDatumTransform");
            this.m_groupBoxControlLocalDatumTransform.Controls.Add(this.m_labelScale);
            this.m_groupBoxControlLocalDatumTransform.Controls.Add(this.m_labelRotation);
            this.m_groupBoxControlLocalDatumTransform.Controls.Add(this.m_labelTranslation);
            this.m_groupBoxControlLocalDatumTransform.Controls.Add(this.m_labelScaleLabel);
            this.m_groupBoxControlLocalDatumTransform.Controls.Add(this.m_labelRotationLabel);
            this.m_groupBoxControlLocalDatumTransform.Controls.Add(this.m_labelTranslationLabel);
            this.m_groupBoxControlLocalDatumTransform.Name = "m_groupBoxControlLocalDatumTransform";
            this.m_groupBoxControlLocalDatumTransform.TabStop = false;
            // 
            // m_labelScale
            // 
            resources.ApplyResources(this.m_labelScale, "m_labelScale");
            this.m_labelScale.Name = "m_labelScale";
            // 
            // m_labelRotation
            // 
            resources.ApplyResources(this.m_labelRotation, "m_labelRotation");
            this.m_labelRotation.Name = "m_labelRotation";
            // 
            // m_labelTranslation
            // 
            resources.ApplyResources(this.m_labelTranslation, "m_labelTranslation");
            this.m_labelTranslation.Name = "m_labelTranslation";
            // 
            // m_labelScaleLabel
            // 
            resources.ApplyResources(this.m_labelScaleLabel, "m_labelScaleLabel");
            this.m_labelScaleLabel.Name = "m_labelScaleLabel";
            // 
            // m_labelRotationLabel
            // 
            resources.ApplyResources(this.m_labelRotationLabel, "m_labelRotationLabel");
            this.m_labelRotationLabel.Name = "m_labelRotationLabel";
            // 
            // m_labelTranslationLabel
            // 
            resources.ApplyResources(this.m_labelTranslationLabel, "m_labelTranslationLabel");
            this.m_labelTranslationLabel.Name = "m_labelTranslationLabel";
            // 
            // m_labelLocalDatumTransform
            // 
            resources.ApplyResources(this.m_labelLocalDatumTransform, "m_labelLocalDatumTransform");
            this.m_labelLocalDatumTransform.Name = "m_labelLocalDatumTransform";
            // 
            // m_comboBoxControlProjectionMethod
            // 
            resources.ApplyResources(this.m_comboBoxControlProjectionMethod, "m_comboBoxControlProjectionMethod");
            this.m_comboBoxControlProjectionMethod.DataSource = null;
            this.m_comboBoxControlProjectionMethod.DefaultValue = "";
            this.m_comboBoxControlProjectionMethod.ErrorProviderBuddy = this.m_collapsePanelButtonControlProjection;
            this.m_comboBoxControlProjectionMethod.Force = true;
            this.m_comboBoxControlProjectionMethod.INIComponent = null;
            this.m_comboBoxControlProjectionMethod.Name = "m_comboBoxControlProjectionMethod";
            this.m_comboBoxControlProjectionMethod.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.List;
            this.m_comboBoxControlProjectionMethod.Required = true;
            this.m_comboBoxControlProjectionMethod.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControlProjectionMethod_SelectedValueChanged);
            // 
            // m_labelProjectionMethod
            // 
            resources.ApplyResources(this.m_labelProjectionMethod, "m_labelProjectionMethod");
            this.m_labelProjectionMethod.Name = "m_labelProjectionMethod";
            // 
            // m_labelControlLocalDatumTransform
            // 
            resources.ApplyResources(this.m_labelControlLocalDatumTransform, "m_labelControlLocalDatumTransform");
            this.m_labelControlLocalDatumTransform.Name = "m_labelControlLocalDatumTransform";
            // 
            // m_labelControlProjectionMethod
            // 
            resources.ApplyResources(this.m_labelControlProjectionMethod, "m_labelControlProjectionMethod");
            this.m_labelControlProjectionMethod.BuddyControl = this.m_comboBoxControlProjectionMethod;
            this.m_labelControlProjectionMethod.Name = "m_labelControlProjectionMethod";
            // 
            // m_labelCoordSystem
            // 
            resources.ApplyResources(this.m_labelCoordSystem, "m_labelCoordSystem");
            this.m_labelCoordSystem.Name = "m_labelCoordSystem";
            // 
            // m_buttonControlCopyFrom
            // 
            resources.ApplyResources(this.m_buttonControlCopyFrom, "m_buttonControlCopyFrom");
            this.m_buttonControlCopyFrom.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonControlCopyFrom.Name = "m_buttonControlCopyFrom";
            this.m_buttonControlCopyFrom.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_buttonControlCopyFrom.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_buttonControlCopyFrom.UseVisualStyleBackColor = true;
            this.m_buttonControlCopyFrom.Click += new System.EventHandler(this.m_buttonControlCopyFrom_Click);
            // 
            // m_radioButtonGeographic
            // 
            resources.ApplyResources(this.m_radioButtonGeographic, "m_radioButtonGeographic");
            this.m_radioButtonGeographic.EnumValue = -2147483647;
            this.m_radioButtonGeographic.ErrorProviderBuddy = null;
            this.m_radioButtonGeographic.INIComponent = null;
            this.m_radioButtonGeographic.Name = "m_radioButtonGeographic";
            this.m_radioButtonGeographic.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_radioButtonGeographic.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.m_radioButtonGeographic.CheckedChanged += new System.EventHandler(this.m_radioButtonGeographic_CheckedChanged);
            // 
            // m_radioButtonUnknown
            // 
            resources.ApplyResources(this.m_radioButtonUnknown, "m_radioButtonUnknown");
            this.m_radioButtonUnknown.EnumValue = -2147483647;
            this.m_radioButtonUnknown.ErrorProviderBuddy = null;
            this.m_radioButtonUnknown.INIComponent = null;
            this.m_radioButtonUnknown.Name = "m_radioButtonUnknown";
            this.m_radioButtonUnknown.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_radioButtonUnknown.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.m_radioButtonUnknown.CheckedChanged += new System.EventHandler(this.m_radioButtonUnknown_CheckedChanged);
            // 
            // m_radioButtonProjected
            // 
            resources.ApplyResources(this.m_radioButtonProjected, "m_radioButtonProjected");
            this.m_radioButtonProjected.EnumValue = -2147483647;
            this.m_radioButtonProjected.ErrorProviderBuddy = null;
            this.m_radioButtonProjected.INIComponent = null;
            this.m_radioButtonProjected.Name = "m_radioButtonProjected";
            this.m_radioButtonProjected.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.m_radioButtonProjected.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.m_radioButtonProjected.CheckedChanged += new System.EventHandler(this.m_radioButtonProjected_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_labelUnits
            // 
            resources.ApplyResources(this.m_labelUnits, "m_labelUnits");
            this.m_labelUnits.Name = "m_labelUnits";
            // 
            // m_buttonControlClearTransformation
            // 
            resources.ApplyResources(this.m_buttonControlClearTransformation, "m_buttonControlClearTransformation");
            this.m_buttonControlClearTransformation.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonControlClearTransformation.Name = "m_buttonControlClearTransformation";
            this.m_buttonControlClearTransformation.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.m_buttonControlClearTransformation.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_buttonControlClearTransformation.UseVisualStyleBackColor = true;
            this.m_buttonControlClearTransformation.Click += new System.EventHandler(this.m_buttonControlClearTransformation_Click);
            // 
            // m_comboBoxControlUnits
            // 
            resources.ApplyResources(this.m_comboBoxControlUnits, "m_comboBoxControlUnits");
            this.m_comboBoxControlUnits.DataSource = null;
            this.m_comboBoxControlUnits.DefaultValue = "";
            this.m_comboBoxControlUnits.ErrorProviderBuddy = null;
            this.m_comboBoxControlUnits.Force = true;
            this.m_comboBoxControlUnits.INIComponent = null;
            this.m_comboBoxControlUnits.Name = "m_comboBoxControlUnits";
            this.m_comboBoxControlUnits.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.List;
            this.m_comboBoxControlUnits.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControlUnits_SelectedValueChanged);
            // 
            // m_labelTransformation
            // 
            resources.ApplyResources(this.m_labelTransformation, "m_labelTransformation");
            this.m_labelTransformation.Name = "m_labelTransformation";
            // 
            // m_labelTransformationLabel
            // 
            resources.ApplyResources(this.m_labelTransformationLabel, "m_labelTransformationLabel");
            this.m_labelTransformationLabel.Name = "m_labelTransformationLabel";
            // 
            // m_labelControlLengthUnits
            // 
            resources.ApplyResources(this.m_labelControlLengthUnits, "m_labelControlLengthUnits");
            this.m_labelControlLengthUnits.Name = "m_labelControlLengthUnits";
            // 
            // m_labelControlDatum
            // 
            resources.ApplyResources(this.m_labelControlDatum, "m_labelControlDatum");
            this.m_labelControlDatum.Name = "m_labelControlDatum";
            // 
            // m_comboBoxControlDatum
            // 
            resources.ApplyResources(this.m_comboBoxControlDatum, "m_comboBoxControlDatum");
            this.m_comboBoxControlDatum.DataSource = null;
            this.m_comboBoxControlDatum.DefaultValue = "";
            this.m_comboBoxControlDatum.ErrorProviderBuddy = this.m_collapsePanelButtonControlDatum;
            this.m_comboBoxControlDatum.Force = true;
            this.m_comboBoxControlDatum.INIComponent = null;
            this.m_comboBoxControlDatum.Name = "m_comboBoxControlDatum";
            this.m_comboBoxControlDatum.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.List;
            this.m_comboBoxControlDatum.SelectedValueChanged += new System.EventHandler(this.m_comboBoxControlDatum_SelectedValueChanged);
            // 
            // m_collapsePanelButtonControlDatum
            // 
            resources.ApplyResources(this.m_collapsePanelButtonControlDatum, "m_collapsePanelButtonControlDatum");
            this.m_collapsePanelButtonControlDatum.CollapsePanel = this.m_collapsePanelControlDatum;
            this.m_collapsePanelButtonControlDatum.Name = "m_collapsePanelButtonControlDatum";
            // 
            // m_labelDatum
            // 
            resources.ApplyResources(this.m_labelDatum, "m_labelDatum");
            this.m_labelDatum.Name = "m_labelDatum";
            // 
            // m_labelOrientation
            // 
            resources.ApplyResources(this.m_labelOrientation, "m_labelOrientation");
            this.m_labelOrientation.Name = "m_labelOrientation";
            // 
            // unitsGroupBoxControl
            // 
            resources.ApplyResources(this.unitsGroupBoxControl, "unitsGroupBoxControl");
            this.unitsGroupBoxControl.Name = "unitsGroupBoxControl";
            this.unitsGroupBoxControl.SeparatorLook = true;
            this.unitsGroupBoxControl.TabStop = false;
            // 
            // m_collapsePanelControlOrientation
            // 
            resources.ApplyResources(this.m_collapsePanelControlOrientation, "m_collapsePanelControlOrientation");
            this.m_collapsePanelControlOrientation.Controls.Add(this.m_groupBoxControlOrientation);
            this.m_collapsePanelControlOrientation.Name = "m_collapsePanelControlOrientation";
            // 
            // m_groupBoxControlOrientation
            // 
            resources.ApplyResources(this.m_groupBoxControlOrientation, "m_groupBoxControlOrientation");
            this.m_groupBoxControlOrientation.Controls.Add(this.m_labelOrientationValue3);
            this.m_groupBoxControlOrientation.Controls.Add(this.m_labelOrientationValue2);
            this.m_groupBoxControlOrientation.Controls.Add(this.m_labelOrientationValue1);
            this.m_groupBoxControlOrientation.Controls.Add(this.m_labelOrientation3);
            this.m_groupBoxControlOrientation.Controls.Add(this.m_labelOrientation2);
            this.m_groupBoxControlOrientation.Controls.Add(this.m_labelOrientation1);
            this.m_groupBoxControlOrientation.Name = "m_groupBoxControlOrientation";
            this.m_groupBoxControlOrientation.TabStop = false;
            // 
            // m_labelOrientationValue3
            // 
            resources.ApplyResources(this.m_labelOrientationValue3, "m_labelOrientationValue3");
            this.m_labelOrientationValue3.Name = "m_labelOrientationValue3";
            // 
            // m_labelOrientationValue2
            // 
            resources.ApplyResources(this.m_labelOrientationValue2, "m_labelOrientationValue2");
            this.m_labelOrientationValue2.Name = "m_labelOrientationValue2";
            // 
            // m_labelOrientationValue1
            // 
            resources.ApplyResources(this.m_labelOrientationValue1, "m_labelOrientationValue1");
            this.m_labelOrientationValue1.Name = "m_labelOrientationValue1";
            // 
            // m_labelOrientation3
            // 
            resources.ApplyResources(this.m_labelOrientation3, "m_labelOrientation3");
            this.m_labelOrientation3.Name = "m_labelOrientation3";
            // 
            // m_labelOrientation2
            // 
            resources.ApplyResources(this.m_labelOrientation2, "m_labelOrientation2");
            this.m_labelOrientation2.Name = "m_labelOrientation2";
            // 
            // m_labelOrientation1
            // 
            resources.ApplyResources(this.m_labelOrientation1, "m_labelOrientation1");
            this.m_labelOrientation1.Name = "m_labelOrientation1";
            // 
            // m_collapsePanelButtonControlOrientation
            // 
            resources.ApplyResources(this.m_collapsePanelButtonControlOrientation, "m_collapsePanelButtonControlOrientation");
            this.m_collapsePanelButtonControlOrientation.CollapsePanel = this.m_collapsePanelControlOrientation;
            this.m_collapsePanelButtonControlOrientation.Name = "m_collapsePanelButtonControlOrientation";
            // 
            // CoordSysWizardMain
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_collapsePanelButtonControlOrientation);
            this.Controls.Add(this.m_collapsePanelControlOrientation);
            this.Controls.Add(this.unitsGroupBoxControl);
            this.Controls.Add(this.m_groupBoxControlDatum);
            this.Controls.Add(this.m_groupBoxControlUnits);
            this.Controls.Add(this.m_collapsePanelButtonControlProjection);
            this.Controls.Add(this.m_labelControlProjectionMethod);
            this.Controls.Add(this.m_collapsePanelButtonControlLocalDatumTransform);
            this.Controls.Add(this.m_labelControlDatum);
            this.Controls.Add(this.m_collapsePanelButtonControlDatum);
            this.Controls.Add(this.m_comboBoxControlDatum);
            this.Controls.Add(this.m_labelOrientation);
            this.Controls.Add(labelOrientation);
            this.Controls.Add(this.m_labelDatum);
            this.Controls.Add(this.m_labelControlLengthUnits);
            this.Controls.Add(this.m_buttonControlClearTransformation);
            this.Controls.Add(this.m_comboBoxControlUnits);
            this.Controls.Add(this.m_labelTransformation);
            this.Controls.Add(this.m_labelCoordSystem);
            this.Controls.Add(this.m_labelTransformationLabel);
            this.Controls.Add(this.m_buttonControlCopyFrom);
            this.Controls.Add(this.m_radioButtonGeographic);
            this.Controls.Add(this.m_radioButtonUnknown);
            this.Controls.Add(this.m_radioButtonProjected);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_panelBottom);
            this.Controls.Add(this.m_labelProjectionSource);
            this.Controls.Add(this.m_labelSourceLabel);
            this.Controls.Add(this.m_comboBoxControlProjectionMethod);
            this.Controls.Add(this.m_comboBoxControlLocalDatumTransform);
            this.Controls.Add(this.m_collapsePanelControlDatum);
            this.Controls.Add(this.m_collapsePanelControlProjection);
            this.Controls.Add(this.m_collapsePanelControlLocalDatumTransform);
            this.Controls.Add(this.m_labelControlLocalDatumTransform);
            this.Controls.Add(this.m_labelLocalDatumTransform);
            this.Controls.Add(this.m_labelUnits);
            this.Controls.Add(this.m_labelProjectionMethod);
            this.HelpTopicID = "geogxnet.Ixritra_GX_CoordSysWizard_CoordSysWizardMain";
            this.Name = "CoordSysWizardMain";
            this.ShowIcon = false;
            this.SizeChanged += new System.EventHandler(this.this_SizeChanged);
            this.m_collapsePanelControlDatum.ResumeLayout(false);
            this.m_groupBoxControlDatumProperties.ResumeLayout(false);
            this.m_groupBoxControlDatumProperties.PerformLayout();
            this.m_collapsePanelControlProjection.ResumeLayout(false);
            this.m_groupBoxControlProjection.ResumeLayout(false);
            this.m_groupBoxControlProjection.PerformLayout();
            this.m_panelBottom.ResumeLayout(false);
            this.m_collapsePanelControlLocalDatumTransform.ResumeLayout(false);
            this.m_groupBoxControlLocalDatumTransform.ResumeLayout(false);
            this.m_groupBoxControlLocalDatumTransform.PerformLayout();
            this.m_collapsePanelControlOrientation.ResumeLayout(false);
            this.m_groupBoxControlOrientation.ResumeLayout(false);
            this.m_groupBoxControlOrientation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
