/*
 * Shows a dialog, or runs headless from saved settings, to import one or more DXF drawings into
 * the data view of either the current map or a new map sized from the first drawing's header
 * extents. Settings live in the "DXFNEW2" parameter group: InitializeForm reads them into the
 * controls, OK syncs the controls to disk, and Execute with SaveParameters writes the choices back
 * after each file. Run calls InitializeForm and shows the form only when interactive. Execute then
 * walks the "|"-separated file list: it creates the new map once, locks the data view once, and
 * feeds each drawing to DXF2ViewEx. The projection held in m_hIPJ is shared by the
 * coordinate-system button, map creation, view setup and the saved IPJ_ keys. The scale button
 * fits the combined extents onto a page, using margins loaded when the form initializes.
 */
using System;
using System.Windows.Forms;

using GeoEngine.Core.GXNet;

using Ixritra.GX.Controls;
using Ixritra.GX.CoordSysWizard;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Core;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.Map
{
    /// <summary>
    /// Form whose controls are bound to the DXFNEW2 parameter group through gxIni. Both
    /// constructors only build the controls; loading of saved values waits for InitializeForm,
    /// which Run calls.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class ImportDXF2D : BaseForm
    {
        /// <summary>
        /// Owned by the form. It is replaced and disposed by the coordinate-system button and
        /// disposed in Dispose, and it is built from the saved IPJ_ keys only if it is still null
        /// when the form initializes.
        /// </summary>
        CIPJ m_hIPJ; // The map projection to use
        /// <summary>
        /// Page margins from the "landscape letter" row. The value -1E32 marks "not loaded", which
        /// makes ComputeDefaultScale fall back to 1.
        /// </summary>
        double m_dMinXMargin;
        double m_dMaxXMargin;
        double m_dMinYMargin;
        double m_dMaxYMargin;
        /// <summary>
        /// Inside margin, using the same -1E32 "not loaded" marker as the other margins.
        /// </summary>
        double m_dInsideMargin;
        /// <summary>
        /// Page size as "X,Y" text from the media table; null or empty means not loaded.
        /// </summary>
        string m_strSize;
        /// <summary>
        /// Set when the DXF path text changes or a browse completes. UpdateMapName rewrites the map
        /// name only while this is set, so leaving the box without editing keeps a name the user
        /// typed.
        /// </summary>
        bool m_isFileNameDirty;

        private System.ComponentModel.IContainer components;
        private LabelControl labelDxfFile;
        private FileEditControl fileEditControlDxf;
        private PanelControl m_panelButtons;
        private ButtonControl m_btnOK;
        private ButtonControl m_btnCancel;
        private Ixritra.GX.Controls.INI gxIni;
        private LabelControl layerGroupingLabel;
        private LabelControl labelColourlabel;
        private GroupBoxControl gbMapDetailsNewMap;
        private RadioButtonControl rbViewSectionNS;
        private RadioButtonControl rbViewSectionEW;
        private RadioButtonControl rbViewPlan;
        private LabelControl label_MapScale;
        private EditRealControl editRealMapScale;
        private LabelControl labelControl1;
        private LabelControl label_MapName;
        private FileEditControl fileEditMapName;
        private ButtonControl coordinateSystemButton;
        private EditStringControl coordinateSystemDisplayBox;
        private LabelControl coordinateSystemLabel;
        private ColorEditControl colourButton;
        private DualChoiceRadioControl dualRadioColorOptions;
        private DualChoiceRadioControl dualRadioMapOptions;
        private DualChoiceRadioControl dualRadioGroupOptions;
        private LabelControl labelControl2;
        private System.Windows.Forms.Panel mapTypePanel;
        private ButtonControl scaleButton;

        public ImportDXF2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the handle on to BaseForm; as with the parameterless constructor, saved values
        /// are read later by InitializeForm.
        /// </summary>
        public ImportDXF2D(IntPtr pGeo)
            : base(pGeo)
        {
            InitializeComponent();
        }

#region Initialization
        /// <summary>
        /// Loads saved settings into the controls in a fixed order. Translation comes first, inside
        /// the grow calls so the form can widen to fit longer text. Then come the base setup, the
        /// projection, map mode, layer grouping, colour and orientation, and last the page data
        /// used by the scale button.
        /// </summary>
        protected override void InitializeForm()
        {
            StartGrowFormDuringTranslation();
            TranslateControls();

            base.InitializeForm();

            // Get the last map projection used with this GX

            if (null == m_hIPJ)
            {
                // Only built when no projection has been chosen yet, so a second call keeps the
                // one set by the coordinate-system button. With no IPJ_NAME saved, the projection
                // is left as CIPJ.Create makes it.
                m_hIPJ = CIPJ.Create();
                string sGXF = string.Empty;

                CSYS.GtString(gxIni.GroupName, "IPJ_NAME", ref sGXF);
                if (!string.IsNullOrEmpty(sGXF))
                {
                    string sDatum = string.Empty, sMethod = string.Empty, sUnits = string.Empty, sLDatum = string.Empty;
                    CSYS.GtString(gxIni.GroupName, "IPJ_DATUM", ref sDatum);
                    CSYS.GtString(gxIni.GroupName, "IPJ_METHOD", ref sMethod);
                    CSYS.GtString(gxIni.GroupName, "IPJ_UNITS", ref sUnits);
                    CSYS.GtString(gxIni.GroupName, "IPJ_LOCALDATUM", ref sLDatum);
                    m_hIPJ.SetGXF(sGXF, sDatum, sMethod, sUnits, sLDatum);
                }

                // The display box needs the projection's name, which is read through a Core
                // coordinate-system wrapper around the same native object. The wrapper is disposed
                // at once, and m_hIPJ stays the owner.
                IntPtr p = InternalUtils.pGetInternalGXXPointer(CGXNETCore.GetGeoGXHandle(), m_hIPJ.Handle);
                using (ICoordinateSystem cs = Ixritra.Core.CoordinateSystem.Create(p, false))
                {
                    this.coordinateSystemDisplayBox.SetValue(cs.ProjectionName);
                }
            }

            // Only when interactive. With no current map open, the choice is forced to 1 (new map)
            // and locked; otherwise it is set to 0 (current map). Headless runs keep whatever
            // value the NEW parameter gave the control.
            if (CSYS.iInteractive() != 0)
            {
                if (CEMAP.iHaveCurrent() == 0)
                {
                    dualRadioMapOptions.SetCurrentValue(1);
                    dualRadioMapOptions.ReadOnly = true;
                }
                else
                {
                    dualRadioMapOptions.SetCurrentValue(0);
                    dualRadioMapOptions.ReadOnly = false;
                }
            }

            // The new-map group box (name, scale, orientation) is usable only when the map choice
            // is nonzero, which is the same test Execute uses for newMap.
            gbMapDetailsNewMap.Enabled = dualRadioMapOptions.CurrentValue() != 0;

            //  Layer Grouping
            string strGroup = string.Empty;
            // SaveParameters writes LAYERSTO as "O" or "N". Any value starting with o or O selects
            // one layer per file; anything else leaves the control unchanged.
            CSYS.GtString(gxIni.GroupName, "LAYERSTO", ref strGroup);
            if (strGroup.StartsWith("o", StringComparison.InvariantCultureIgnoreCase))
            {
                dualRadioGroupOptions.SetCurrentValue(1); //  One Layer for each file
            }

            //  Color
            string sTemp = string.Empty;
            // COLOUR holds "X" when recolouring is off, and a colour description when it is on. A
            // description turns recolouring on and is converted to RGB for the picker; a value
            // equal to the "retain colours" text is treated as off.
            CSYS.GtString(gxIni.GroupName, "COLOUR", ref sTemp); //  Check the language
            if (!string.IsNullOrEmpty(sTemp) && !sTemp.Equals(TranslateForm._n("retain colours"), StringComparison.InvariantCultureIgnoreCase) && !sTemp.Equals(TranslateForm._n("X"), StringComparison.InvariantCultureIgnoreCase))
            {
                dualRadioColorOptions.SetCurrentValue(1);
                
                int iRed = 0, iGreen = 0, iBlue = 0;
                int iIcolour = CMVIEW.iColor(sTemp);
                CMVIEW.Color2RGB(iIcolour, ref iRed, ref iGreen, ref iBlue);
                colourButton.SetCurrentValue(System.Drawing.Color.FromArgb(iRed, iGreen, iBlue));
            }
            else
            {
                dualRadioColorOptions.SetCurrentValue(0);
            }

            // An empty or "X" value sets the picker to magenta, so switching recolouring on later
            // shows a colour. A "retain colours" value leaves the picker's colour untouched.
            if (string.IsNullOrEmpty(sTemp) || sTemp.Equals(TranslateForm._n("X"), StringComparison.InvariantCultureIgnoreCase))
            {
                colourButton.SetCurrentValue(System.Drawing.Color.Magenta);
            }

            // The picker is visible only while recolouring is on;
            // dualRadioColorOptions_CheckedChanged keeps this in step afterwards.
            colourButton.Visible = dualRadioColorOptions.CurrentValue() != 0;

            // Orientation -- also requires some of the results from a generic processing of the DXF file
            int iOrient = CSYS.iGetInt(gxIni.GroupName, "ORIENT");
            // ORIENT 1 selects the east-west section, 2 the north-south section, and any other
            // value plan view, matching the EnumValue of each button.
            if (iOrient == 1)
            {
                this.rbViewSectionEW.Checked = true;
            }
            else if (iOrient == 2)
            {
                this.rbViewSectionNS.Checked = true;
            }
            else
            {
                this.rbViewPlan.Checked = true;
            }

            // The margins and size loaded here are read only later, when the scale button is
            // pressed.
            LoadLTBInfoForScaleComputation();
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// The result is the base class's verdict. The final false is reached only when the base
        /// check fails.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            if (base.bValidateDialog(ref strINIError, bUseErrorProvider))
                return true;

            // Feel free to put any custom check HERE.

            return false;

        }
#endregion
#region Execute
        /// <summary>
        /// Entry point. When interactive, the dialog is shown and its result decides whether to
        /// import. When headless, the controls are refreshed through gxIni instead and the result
        /// stays OK.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.OK;

            InitializeForm();

            try
            {
                if (CSYS.iInteractive() != 0)
                {
                    dialogResult = ShowDialog();
                } else
                {
                    this.gxIni.RefreshControls();
                }
            }
            catch (ApplicationException gxe)
            {
                // An ApplicationException with an empty message counts as a cancel, while one with
                // text goes to CSYS.Abort. Any other exception has its message wrapped by
                // CreateGXFailureMessage.
                if (gxe.Message.Length > 0)
                {
                    CSYS.Abort(gxe.Message);
                }
                else
                {
                    dialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception e)
            {
                CSYS.Abort(CreateGXFailureMessage(e.Message));
            }

            // The import runs only on OK. An exception with a message goes to CSYS.Abort; one with
            // an empty message is dropped.
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (Exception gxe)
                {
                    if (gxe.Message.Length > 0)
                    {
                        CSYS.Abort(gxe.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Imports every listed file in turn. The map, view and view-projection handles are opened
        /// on the first pass and kept for the rest, and the finally block releases them and clears
        /// the progress bar whether the loop ends or throws.
        /// </summary>
        private void Execute()
        {
            string mapFile=string.Empty;
            string sColour=null, sMap=null;
            string sError = string.Empty;

            // Validate.
            if (!this.bValidateDialog(ref sError, false))
                CSYS.Abort(sError);

            // iColour and sColour carry over between files and are set only when recolouring is
            // on. With it off, DXF2ViewEx gets 0 and SaveParameters gets null, which is saved as
            // "X".
            int iColour=0;
            CEMAP hMap = null;
            CMAP gxmap = null;
            // Becomes true after the first file lands in a new map, so CreateNewMap and the
            // full-map command each run once per batch.
            bool new_map_setup = false;
            CMVIEW mview = null;
            CIPJ ipj = null;
            try
            {
                CSYS.Progress(1);               // activate third status bar
                CSYS.ProgName(_("Import AutoCAD DXF File"), 1);
                int iPens = CSYS.iGetInt(gxIni.GroupName, "PENS");

                // Interactive runs reset VIEW to 0. A headless run with VIEW 1 hands over to the
                // 3D import GX and then calls CSYS.Exit.
                if (CSYS.iInteractive() != 0)
                {
                    CSYS.SetInt(gxIni.GroupName, "VIEW", 0);
                }
                else if (CSYS.iGetInt(gxIni.GroupName, "VIEW") == 1)
                {
                    CSYS.iRunGX("selrivan.dll(Ixritra.GX.Map.ImportDXF3D;Run)");
                    CSYS.Exit();
                }

                // strFilePath holds the names joined by "|", and empty entries are dropped. With
                // no names the method returns before touching any map, though the finally block
                // still resets progress.
                string[] inputFileNames = this.fileEditControlDxf.strFilePath().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);  // All file names concatenated by "|"
                if (inputFileNames.Length < 1)
                    return;

                // Only the first entry is used as given; each later entry is joined to this folder
                // when opened and shown as-is in the progress text.
                string inputFolder = System.IO.Path.GetDirectoryName(inputFileNames[0]);

                for (int i = 0; i < inputFileNames.Length; i++)
                {
                    string fileName = inputFileNames[i].Trim();
                    CSYS.ProgName(string.Format(TranslateForm._n("Importing from {0}"), i == 0 ? System.IO.Path.GetFileName(fileName) : fileName), 0);
                    // Progress is the share of files started, counting this one: with 4 files it
                    // reads 25, 50, 75, 100.
                    CSYS.ProgUpdate((int)((i + 1) * 100f / inputFileNames.Length));

                    // If creating separate layers, overwrite always
                    if (this.dualRadioGroupOptions.CurrentValue() == 1)
                    {
                        // With one layer per file, the layer name is "DXF_" plus the file's base
                        // name, so pit.dxf gives DXF_pit. Otherwise mapFile stays empty.
                        mapFile = "DXF_" + System.IO.Path.GetFileNameWithoutExtension(fileName);
                    }

                    // Recolour option - pick up colour from user if interactive
                    if (this.dualRadioColorOptions.CurrentValue() == 1)
                    {
                        // Interactive runs take the picker's colour and turn it into a description
                        // for saving. Headless runs read the saved COLOUR description and convert
                        // it to a colour number.
                        if (CSYS.iInteractive() != 0)
                        {
                            iColour = this.colourButton.iGetColor();
                            CMVIEW.ColorDescr(iColour, ref sColour);
                        }
                        else
                        {
                            CSYS.GtString(gxIni.GroupName, "COLOUR", ref sColour);
                            iColour = CMVIEW.iColor(sColour);
                        }
                    }


                    // File to process
                    CDXFI hDXFI = CDXFI.Create(i == 0 ? fileName : System.IO.Path.Combine(inputFolder, fileName));

                    // Re-read on every pass; it decides both the map setup and which projection is
                    // applied to the view below.
                    bool newMap = this.dualRadioMapOptions.CurrentValue() != 0;

                    // Setup map view.
                    if (newMap)
                    {
                        // The new map is built once, from the first file's header extents, and
                        // named by the saved MAP value; later files go into that same map.
                        if (!new_map_setup)
                        {
                            CSYS.GtString(gxIni.GroupName, "MAP", ref sMap);
                            CreateNewMap(hDXFI, m_hIPJ, sMap);     // With new map, always use the same map file
                        }
                    }
                    else
                    {
                        // Importing into the current map needs one to be open; the check repeats
                        // for each file.
                        if (CEMAP.iHaveCurrent() == 0)
                        {
                            string sMessage = _("You do not have a \"current\" map open in your workspace.");
                            CSYS.Abort(sMessage);
                        }
                    }
                    // Get data view, lock maps, get ipj.
                    if (gxmap == null)
                    {
                        // The current map here is either the user's map or the one defmap just
                        // made. The map lock and the "*Data" view are taken once and held across
                        // files, and ipj receives that view's projection.
                        hMap = CEMAP.Current();
                        if (CSYS.iInteractive() == 1)
                        {
                            // The 3D-viewer check applies only when iInteractive returns exactly
                            // 1.
                            if (hMap.iIs3DView() == 1)
                            {
                                CSYS.Abort(_("This GX can not be run from within the 3D viewer."));
                            }
                        }
                        gxmap = hMap.Lock();
                        mview = CMVIEW.Create(gxmap, "*Data", 2);
                        mview.IGetName(ref sMap);       // Get view name
                        ipj = CIPJ.Create();
                        mview.GetIPJ(ipj);
                    }

                    // setup the internal ipj for new map
                    if (newMap && CSYS.iGetInt(gxIni.GroupName, "ORIENT") != 0)
                    {
                        // reset the internal IPJ with the section, if plan view then no problem
                        mview.SetIPJ(m_hIPJ);
                        // In this case, we need to create the working ipj which strips off the section or plan attributes
                        using (CIPJ hWorkingIPJ = CIPJ.Create())
                        {
                            // Copying and then calling SetPlanView with all zeros is how the plain
                            // working projection is made. The copy is disposed at the end of the
                            // using block, after SetUserIPJ has been given it.
                            m_hIPJ.Copy(hWorkingIPJ);
                            hWorkingIPJ.SetPlanView(0, 0, 0, 0);
                            mview.SetUserIPJ(hWorkingIPJ);
                        }
                    }

                    // Setup the orientation information for the drawing view
                    // METAL maps are assumed to be in plan
                    double rRotation=0, rTilt=0, rScale=0, rExag=0, rZScale=0;
                    // Reads the existing view's rotation, tilt, scale, exaggeration and Z scale,
                    // so they can be copied onto m_hIPJ when importing into an existing map.
                    ipj.GetOrientationInfo(ref rRotation, ref rTilt, ref rScale, ref rExag, ref rZScale);

                    if (newMap)
                    {
                        // In a new map, the view always takes m_hIPJ as its working projection.
                        mview.SetWorkingIPJ(m_hIPJ);
                    }
                    else if (m_hIPJ.iSourceType() != 4)  // Nothing needs be set from default IPJ, all should be defined
                    {
                        // We need to set the new IPJ orientation,  new setup won't need this because the orientation is already set in new ipj
                        if (ipj.iGetOrientation() == 1)
                        {
                            // View orientation 1 copies the plan settings and 2 the section
                            // settings; other values leave m_hIPJ as it is. m_hIPJ is changed in
                            // place, so the change carries to later files.
                            m_hIPJ.SetPlanView(rRotation, rTilt, rScale, rExag);
                        }
                        else if (ipj.iGetOrientation() == 2)
                        {
                            m_hIPJ.SetSectionView(rRotation, rTilt, rScale, rExag, rZScale);
                        }

                        // During a 3D look up, the coordinate systems may not always match up perfectly (even if they are
                        // approximately the same).  In which case, the warp should be used instead of the translate to
                        // map the extents back to their correct location -- see CR 9141.  Note that based on how 3D look up names
                        // data, there is a ten point tolerance within which the points contianed in the grid must exist to be
                        // properly matched up.
                        if (m_hIPJ.iCoordinateSystemsAreTheSameWithinASmallTolerance(ipj) == 0)
                        {
                            // The working projection is set here only when the two systems are not
                            // the same within the tolerance; when they match, nothing is set.
                            mview.SetWorkingIPJ(m_hIPJ);
                        }
                    }

                    // Draws the file into the view using the PENS setting, the layer grouping
                    // choice, the layer name, the recolour flag and the colour gathered above.
                    hDXFI.DXF2ViewEx(mview, iPens, this.dualRadioGroupOptions.CurrentValue(), mapFile,
                        this.dualRadioColorOptions.CurrentValue(), iColour);

                    // The full-map command runs once, after the first file is drawn into a new
                    // map.
                    if (newMap && !new_map_setup)
                    {
                        new_map_setup = true;
                        CSYS.DoCommand(TranslateForm._n("[ID] ID_MEDIT_FULLMAP"));
                    }
                    // Each file's reader is released before the next file is opened.
                    hDXFI.Dispose();

                    // Settings are written after every file, so the choices are already saved if a
                    // later file stops the run.
                    SaveParameters(sColour);
                }
            }
            finally
            {
                // Releases in this order: progress, view, map lock, then view projection. UnLock
                // is called on hMap, because gxmap is non-null only after hMap.Lock has returned.
                CSYS.Progress(0);               // deactivate third status bar
                if (mview != null) mview.Dispose();
                if (gxmap != null) hMap.UnLock();
                if (ipj != null) ipj.Dispose();
            }
        }

        /// <summary>
        /// Writes the choices back so the next run, dialog or headless, starts from them. The keys
        /// match what InitializeForm reads: LAYERSTO, COLOUR, NEW, and the projection's five GXF
        /// parts under the IPJ_ keys.
        /// </summary>
        private void SaveParameters(string sColour)
        {
            if (this.dualRadioGroupOptions.CurrentValue() == 1)
                CSYS.SetString(gxIni.GroupName, "LAYERSTO", "O");
            else
                CSYS.SetString(gxIni.GroupName, "LAYERSTO", "N");

            // "X" is stored when recolouring is off or no description was gathered; InitializeForm
            // reads it back as off. Otherwise the picker is also set to the saved colour.
            if (this.dualRadioColorOptions.CurrentValue() == 0 || string.IsNullOrEmpty(sColour))
            {
                CSYS.SetString(gxIni.GroupName, "COLOUR", "X");
            }
            else 
            {
                CSYS.SetString(gxIni.GroupName, "COLOUR", sColour);
                this.colourButton.SetColor(sColour);
            }


            CSYS.SetString(gxIni.GroupName, "NEW", this.dualRadioMapOptions.CurrentValue().ToString());

            string s1 = string.Empty, s2 = string.Empty, s3 = string.Empty, s4 = string.Empty, s5 = string.Empty;
            m_hIPJ.IGetGXF(ref s1, ref s2, ref s3, ref s4, ref s5);

            CSYS.SetString(gxIni.GroupName, "IPJ_NAME", s1);
            CSYS.SetString(gxIni.GroupName, "IPJ_DATUM", s2);
            CSYS.SetString(gxIni.GroupName, "IPJ_METHOD", s3);
            CSYS.SetString(gxIni.GroupName, "IPJ_UNITS", s4);
            CSYS.SetString(gxIni.GroupName, "IPJ_LOCALDATUM", s5);
        }

        /// <summary>
        /// Builds a new map to hold the drawings. Extents come from the DXF header and are remapped
        /// by ORIENT, then stored in the XYRANGE group and a serialized "_xyrange.ipj", and the
        /// defmap GX is run with MAP and SCALE. It returns without doing anything if either handle
        /// is null.
        /// </summary>
        private void CreateNewMap(CDXFI hDXFI, CIPJ hIPJ, string sMap)
        {
            if (hDXFI == null || hIPJ == null)
            {
                return;
            }

            double dMinX = Ixritra.Core.Data.DoubleDummy, dMaxX = Ixritra.Core.Data.DoubleDummy, dMinY = Ixritra.Core.Data.DoubleDummy,
                dMaxY = Ixritra.Core.Data.DoubleDummy, dMinZ = Ixritra.Core.Data.DoubleDummy, dMaxZ = Ixritra.Core.Data.DoubleDummy;

            // Values stay dummy when the header lacks extents.
            hDXFI.GetRange(ref dMinX, ref dMaxX, ref dMinY, ref dMaxY, ref dMinZ, ref dMaxZ);

            if (Ixritra.Core.Data.IsDummy(dMinX) || Ixritra.Core.Data.IsDummy(dMaxX) || Ixritra.Core.Data.IsDummy(dMinY) || Ixritra.Core.Data.IsDummy(dMaxY))
            {
                CSYS.Abort(_("X and Y extents are not defined in the Header section of the DXF file, or there is no Header section. Extents are required to import to a new map."));
            }

            // A zero-width or zero-height X/Y range is rejected as well.
            if (dMinX.Equals(dMaxX) || dMinY.Equals(dMaxY))
            {
                CSYS.Abort(_("X and Y extents defined in the Header section of the DXF file are incorrect."));
            }

            // A missing Z range falls back to the Y range, so Y 100..500 with no Z gives Z
            // 100..500.
            if (Ixritra.Core.Data.IsDummy(dMinZ))
            {
                dMinZ = dMinY;
            }

            if (Ixritra.Core.Data.IsDummy(dMaxZ))
            {
                dMaxZ = dMaxY;
            }

            // Get the XY orientation to make sure its OK
            int iOrient = CSYS.iGetInt(gxIni.GroupName, "ORIENT");
            // An out-of-range ORIENT is treated as plan and written back as 0.
            if (iOrient < 0 || iOrient > 2) iOrient = 0;

            // North-south section: the section goes at the mid X, the map's horizontal axis takes
            // the Y range and its vertical axis the Z range. For example, X 0..200, Y 1000..1400,
            // Z 50..250 gives a section at X 100, map X 1000..1400 and map Y 50..250.
            if (iOrient == 2)
            {
                hIPJ.SetSectionView(0.5f * (dMaxX + dMinX), 0, 0, 0, 0);
                dMinX = dMinY;
                dMaxX = dMaxY;
                dMinY = dMinZ;
                dMaxY = dMaxZ;
            }

            else if (iOrient == 1)
            {
                // East-west section: the mid Y goes in as the second argument and 90 as the
                // fourth. X is kept and Z replaces Y, so Y 1000..1400 puts the section at 1200.
                hIPJ.SetSectionView(0, 0.5f * (dMaxY + dMinY), 0, 90.0, 0);
                dMinY = dMinZ;
                dMaxY = dMaxZ;
            }

            // ORIENT is saved back first, so a clamped value persists alongside the range written
            // next.
            CSYS.SetInt(gxIni.GroupName, "ORIENT", iOrient);

            //  Set XYRANGE

            CSYS.SetReal("XYRANGE", "MIN_X", dMinX);
            CSYS.SetReal("XYRANGE", "MIN_Y", dMinY);
            CSYS.SetReal("XYRANGE", "MAX_X", dMaxX);
            CSYS.SetReal("XYRANGE", "MAX_Y", dMaxY);

            // Save IPJ
            using (CSBF hSys = CSBF.hGetSYS())
            {
                // The projection, already carrying any section settings, is serialized through the
                // system storage handle into "_xyrange.ipj".
                using (CBF hBF = CBF.CreateSBF(hSys, "_xyrange.ipj", 1))
                {
                    hIPJ.Serial(hBF);
                }
            }

            // Run defmap
            double scale = CSYS.rGetReal(gxIni.GroupName, "SCALE");     // Get scale, might be dummy
            CSYS.SetString("DEFMAP", "MAP", sMap);                      // seth up defmap inputs
            CSYS.SetReal("DEFMAP", "MAPSCALE", scale);

            if (CEMAP.iLoaded(sMap) != 0)                               // Unload map if it's loaded
                CEMAP.UnLoad(sMap);
            // Any existing file with the map's name is deleted before defmap runs.
            CSYS.iDeleteFile(sMap);



            // Interactive mode is switched on for defmap even in a headless run. A nonzero return
            // from defmap calls CSYS.Cancel, and interactive mode is then set to 0.
            if (CSYS.iInteractive() == 0)                              
                    CSYS.SetInteractive(1);
            if (CSYS.iRunGX("defmap.gx") != 0)                        
                CSYS.Cancel();
            CSYS.SetInteractive(0);

            // Clears the MAP entry in the DEFMAP group once defmap has used it.
            CSYS.SetString("DEFMAP", "MAP", string.Empty);
        }
#endregion
        /// <summary>
        /// Asks the coordinate-system wizard for a projection; when it returns null, nothing
        /// changes. A returned projection replaces and disposes the old one, so the form holds only
        /// one at a time.
        /// </summary>
        private void coordinateSystemButton_Click(object sender, EventArgs e)
        {
            // Get the map project and use it
            CIPJ hIPJ = CoordSysWizardMain.GetIPJForImportOfFormatsWithoutCS(gxIni.GroupName, "DXF", "DXF");

            if (hIPJ != null)
            {
                IntPtr p = InternalUtils.pGetInternalGXXPointer(CGXNETCore.GetGeoGXHandle(), hIPJ.Handle);
                using (ICoordinateSystem cs = Ixritra.Core.CoordinateSystem.Create(p, false))
                {
                    this.coordinateSystemDisplayBox.SetValue(cs.ProjectionName);
                }

                if (m_hIPJ != null) m_hIPJ.Dispose();
                m_hIPJ = hIPJ;
            }
        }

        /// <summary>
        /// Each orientation button writes ORIENT as soon as it is checked. CreateNewMap and
        /// ComputeDefaultScale read the choice from the parameter group, not from the buttons.
        /// </summary>
        private void rbViewPlan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbViewPlan.Checked)
                CSYS.SetInt(gxIni.GroupName, "ORIENT", 0);
        }

        private void rbViewSectionEW_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbViewSectionEW.Checked)
                CSYS.SetInt(gxIni.GroupName, "ORIENT", 1);
        }

        private void rbViewSectionNS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbViewSectionNS.Checked)
                CSYS.SetInt(gxIni.GroupName, "ORIENT", 2);
        }

        /// <summary>
        /// Same rule as InitializeForm: the new-map group is enabled only for a nonzero map choice.
        /// </summary>
        private void dualRadioMapOptions_CheckedChanged(object sender, EventArgs e)
        {
            gbMapDetailsNewMap.Enabled = this.dualRadioMapOptions.CurrentValue() != 0;
        }

        /// <summary>
        /// Validates, then syncs the controls to disk. A failed check or any exception sets
        /// DialogResult to None, which keeps the dialog open; an exception also shows its message
        /// and calls CSYS.iClearErrAP.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.bValidateDialog())
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                // Persist UI control changes which may or may not be necessary depending
                // on what you did in your own validation.
                gxIni.SyncDiskToMatchCurrentControls();
            }
            catch (Exception gxe)
            {
                if (gxe.Message.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(gxe.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                CSYS.iClearErrAP();
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void dualRadioColorOptions_CheckedChanged(object sender, EventArgs e)
        {
            this.colourButton.Visible = this.dualRadioColorOptions.CurrentValue() != 0;
        }

        /// <summary>
        /// Suggests a map name beside the first DXF file, so C:\data\pit.dxf gives C:\data\pit.map.
        /// Path errors are swallowed. The scale button is enabled only when at least one file is
        /// listed, and the dirty flag is cleared either way.
        /// </summary>
        private void UpdateMapName()
        {
            if (!m_isFileNameDirty)
            {
                return;
            }

            string[] inputFileNames = this.fileEditControlDxf.strFullFilePath().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);  // All file names concatenated by "|"
            if (inputFileNames.Length > 0)
            {
                try
                {
                    string path = System.IO.Path.GetDirectoryName(inputFileNames[0]);
                    if (!string.IsNullOrEmpty(path))
                    {
                        this.fileEditMapName.SetCurrentValue(System.IO.Path.Combine(path, System.IO.Path.GetFileNameWithoutExtension(inputFileNames[0]) + @".map"));

                    }
                }
                catch
                { }
            }
            this.scaleButton.Enabled = (inputFileNames.Length > 0);
            m_isFileNameDirty = false;
        }

        private void fileEditControlDxf_TextLeave(object sender, EventArgs e)
        {
            UpdateMapName();
        }

        private void fileEditControlDxf_Browsed(object sender, EventArgs e)
        {
            m_isFileNameDirty = true;
            UpdateMapName();
        }

        /// <summary>
        /// Typing only marks the name dirty; the suggestion is made when focus leaves the box,
        /// while a browse suggests it at once.
        /// </summary>
        private void fileEditControlDxf_TextChanged(object sender, EventArgs e)
        {
            m_isFileNameDirty = true;
        }

        /// <summary>
        /// Puts the suggested scale into the scale box, replacing whatever was there.
        /// </summary>
        private void scaleButton_Click(object sender, EventArgs e)
        {
            double dDefaultScale = ComputeDefaultScale();
            this.editRealMapScale.SetValue(dDefaultScale);
        }

        /// <summary>
        /// Returns 1 unless the page margins and size were loaded. Otherwise it takes the union of
        /// the X/Y extents of every existing, readable listed file, remaps the axes by ORIENT as
        /// CreateNewMap does, and asks CMVU.iMapsetTest for a scale that fits the page.
        /// </summary>
        private double ComputeDefaultScale()
        {
            double dScale = 1.0;
            if ((-1E32 != m_dMinXMargin) && (-1E32 != m_dMaxXMargin) && 
                (-1E32 != m_dMinYMargin) && (-1E32 != m_dMaxYMargin) && 
                (-1E32 != m_dInsideMargin) && !string.IsNullOrEmpty(m_strSize))
            {
                // Projection units default to 1 and come from m_hIPJ when there is one; they are
                // passed to the scale test.
                double dUnits = 1;
                if (m_hIPJ != null)
                {
                    string Local;
                    Local = string.Empty;

                    m_hIPJ.IGetUnits(ref dUnits, ref Local);
                }

                string[] inputFileNames = this.fileEditControlDxf.strFilePath().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);  // All file names concatenated by "|"/
                if (inputFileNames.Length > 0)
                {
                    bool bRanges = false;
                    double dMinX = Ixritra.Core.Data.DoubleDummy, dMinY = Ixritra.Core.Data.DoubleDummy, dMaxX = Ixritra.Core.Data.DoubleDummy, dMaxY = Ixritra.Core.Data.DoubleDummy;
                    string inputFolder = System.IO.Path.GetDirectoryName(inputFileNames[0]);

                    for (int i = 0; i < inputFileNames.Length; i++)
                    {
                        // This function is the same as import polylines from DXF, it just tries to suggest the scale you should use
                        string fileName = (i == 0 ? inputFileNames[i] : System.IO.Path.Combine(inputFolder, inputFileNames[i])).Trim();

                        // Missing files, and files without usable header extents, are skipped
                        // instead of stopping the estimate.
                        if (System.IO.File.Exists(fileName))
                        {
                            CDXFI hDXFI = null;
                            try
                            {
                                hDXFI = CDXFI.Create(fileName);
                                if (null != hDXFI)
                                {
                                    double Minx = Ixritra.Core.Data.DoubleDummy, Maxx = Ixritra.Core.Data.DoubleDummy, Miny = Ixritra.Core.Data.DoubleDummy,
                                        Maxy = Ixritra.Core.Data.DoubleDummy, Minz = Ixritra.Core.Data.DoubleDummy, Maxz = Ixritra.Core.Data.DoubleDummy;
                                    hDXFI.GetRange(ref Minx, ref Maxx, ref Miny, ref Maxy, ref Minz, ref Maxz);

                                    if (!Ixritra.Core.Data.IsDummy(Minx) && !Ixritra.Core.Data.IsDummy(Maxx) && 
                                        !Ixritra.Core.Data.IsDummy(Miny) && !Ixritra.Core.Data.IsDummy(Maxy) &&
                                        Maxx != Minx && Maxy != Miny)
                                    {
                                        if (Ixritra.Core.Data.IsDummy(Minz)) Minz = Miny;
                                        if (Ixritra.Core.Data.IsDummy(Maxz)) Maxz = Maxy;

                                        // Get the XY orientation to make sure its OK
                                        int iOrient = CSYS.iGetInt(gxIni.GroupName, TranslateForm._n("ORIENT"));
                                        if (2 == iOrient)
                                        {
                                            Minx = Miny; Maxx = Maxy;
                                            Miny = Minz; Maxy = Maxz;
                                        }
                                        else if (1 == iOrient)
                                        {
                                            Miny = Minz; Maxy = Maxz;
                                        }

                                        // Compute
                                        if ((Minx < dMinX) || Ixritra.Core.Data.DoubleDummy == dMinX)
                                        {
                                            dMinX = Minx;
                                        }
                                        if ((Miny <= dMinY) || Ixritra.Core.Data.DoubleDummy == dMinY)
                                        {
                                            dMinY = Miny;
                                        }
                                        if ((Maxx > dMaxX) || Ixritra.Core.Data.DoubleDummy == dMaxX)
                                        {
                                            dMaxX = Maxx;
                                        }
                                        if ((Maxy > dMaxY) || Ixritra.Core.Data.DoubleDummy == dMaxY)
                                        {
                                            dMaxY = Maxy;
                                        }

                                        bRanges = true;
                                    }
                                }
                            }
                            finally
                            {
                                if (hDXFI != null) hDXFI.Dispose();
                            }
                        }
                    }

                    //  Get possible scale
                    if (bRanges)
                    {
                        double dTempToScale = Ixritra.Core.Data.DoubleDummy;
                        CMVU.iMapsetTest(dMinX, dMaxX, dMinY, dMaxY, m_strSize, 0, 1, ref dTempToScale, dUnits, m_dMinXMargin, m_dMaxXMargin, m_dMinYMargin, m_dMaxYMargin, m_dInsideMargin);
                        // A suggested scale below 1 is discarded, and 1 is returned instead.
                        if (dTempToScale >= 1)
                            dScale = dTempToScale;
                    }
                }
            }

            return dScale;
        }

        /// <summary>
        /// Runs only when interactive. It looks up the "landscape letter" row of the first table
        /// for its margins and media name, then that media's row in the media table for the page
        /// size. Any missing table, field or key leaves the -1E32 markers and an empty size, so the
        /// scale button yields 1.
        /// </summary>
        private void LoadLTBInfoForScaleComputation()
        {
            if (CSYS.iInteractive() == 1)
            {
                m_dMinXMargin = -1E32;
                m_dMaxXMargin = -1E32;
                m_dMinYMargin = -1E32;
                m_dMaxYMargin = -1E32;
                m_dInsideMargin = -1E32;
                m_strSize = string.Empty;

                CLTB hMinLTB = null;
                CLTB hMediaLTB = null;
                hMinLTB = CLTB.Create(TranslateForm._n(""), 0, 1, "");
                hMediaLTB = CLTB.Create(TranslateForm._n("media"), 0, 1, "");
                if (hMinLTB != null && hMediaLTB != null)
                {
                    // Find the correct fields
                    int iInside = hMinLTB.iFindField(TranslateForm._n("Margin_Inside"));
                    int iBottom = hMinLTB.iFindField(TranslateForm._n("Margin_Bottom"));
                    int iRight = hMinLTB.iFindField(TranslateForm._n("Margin_Right"));
                    int iTop = hMinLTB.iFindField(TranslateForm._n("Margin_Top"));
                    int iLeft = hMinLTB.iFindField(TranslateForm._n("Margin_Left"));
                    int iMedia = hMinLTB.iFindField(TranslateForm._n("Media"));
                    int iSizeX = hMediaLTB.iFindField(TranslateForm._n("Size_X"));
                    int iSizeY = hMediaLTB.iFindField(TranslateForm._n("Size_Y"));
                    if ((-1 != iInside) && (-1 != iBottom) && (-1 != iRight) && (-1 != iTop) &&
                        (-1 != iLeft) && (-1 != iMedia) && (-1 != iSizeX) && (-1 != iSizeY))
                    {
                        int iKey = hMinLTB.iFindKey(TranslateForm._n("landscape letter"));
                        if (-1 != iKey)
                        {
                            string strMedia = string.Empty;
                            hMinLTB.IGetString(iKey, iMedia, ref strMedia);
                            int iMediaKey = hMediaLTB.iFindKey(strMedia);
                            if (-1 != iMediaKey)
                            {
                                // Read information
                                m_dMinXMargin = hMinLTB.rGetReal(iKey, iLeft);
                                m_dMaxXMargin = hMinLTB.rGetReal(iKey, iRight);
                                m_dMinYMargin = hMinLTB.rGetReal(iKey, iBottom);
                                m_dMaxYMargin = hMinLTB.rGetReal(iKey, iTop);
                                m_dInsideMargin = hMinLTB.rGetReal(iKey, iInside);

                                string strX = string.Empty, strY = string.Empty;
                                hMediaLTB.IGetString(iMediaKey, iSizeX, ref strX);
                                hMediaLTB.IGetString(iMediaKey, iSizeY, ref strY);

                                // Stored as "X,Y", the size form passed to iMapsetTest; for
                                // example, sizes "27.9" and "21.6" give "27.9,21.6".
                                m_strSize = string.Format(TranslateForm._n("{0},{1}"), strX, strY);
                            }
                        }
                    }
                }
            }
        }

        /// <summary> Clean up any resources being used. </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, this releases the owned projection and sets it to
            // null, so a second Dispose does not release it again.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (null != m_hIPJ)
            {
                m_hIPJ.Dispose();
                m_hIPJ = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and binds parameters in the DXFNEW2 group. NEW (default 1) goes to
        /// the map choice, SCALE (default 1) to the scale box, and DXF and MAP to the file boxes.
        /// VIEW (0), LAYERSTO ("N"), COLOUR ("X") and IPJ_NAME have no control and are read and
        /// written through CSYS. The scale box starts at -1E+32 and accepts only values above 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDXF2D));
            Ixritra.GX.Controls.IntParameter intDXFNEW = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.IntParameter intDXFVIEW = new Ixritra.GX.Controls.IntParameter();
            Ixritra.GX.Controls.RealParameter realSCALE = new Ixritra.GX.Controls.RealParameter();
            Ixritra.GX.Controls.StringParameter strDXF = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strMAP = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strLAYERSTO = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strCOLOUR = new Ixritra.GX.Controls.StringParameter();
            Ixritra.GX.Controls.StringParameter strIPJNAME = new Ixritra.GX.Controls.StringParameter();
            this.dualRadioMapOptions = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.editRealMapScale = new Ixritra.GX.Controls.EditRealControl();
            this.fileEditControlDxf = new Ixritra.GX.Controls.FileEditControl();
            this.fileEditMapName = new Ixritra.GX.Controls.FileEditControl();
            this.dualRadioGroupOptions = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.dualRadioColorOptions = new Ixritra.GX.Controls.DualChoiceRadioControl();
            this.colourButton = new Ixritra.GX.Controls.ColorEditControl();
            this.labelDxfFile = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
            this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.gxIni = new Ixritra.GX.Controls.INI(this.components);
            this.layerGroupingLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelColourlabel = new Ixritra.GX.Controls.LabelControl();
            this.gbMapDetailsNewMap = new Ixritra.GX.Controls.GroupBoxControl();
            this.scaleButton = new Ixritra.GX.Controls.ButtonControl();
            this.mapTypePanel = new System.Windows.Forms.Panel();
            this.rbViewPlan = new Ixritra.GX.Controls.RadioButtonControl();
            this.rbViewSectionNS = new Ixritra.GX.Controls.RadioButtonControl();
            this.rbViewSectionEW = new Ixritra.GX.Controls.RadioButtonControl();
            this.label_MapScale = new Ixritra.GX.Controls.LabelControl();
            this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
            this.label_MapName = new Ixritra.GX.Controls.LabelControl();
            this.coordinateSystemButton = new Ixritra.GX.Controls.ButtonControl();
            this.coordinateSystemDisplayBox = new Ixritra.GX.Controls.EditStringControl();
            this.coordinateSystemLabel = new Ixritra.GX.Controls.LabelControl();
            this.labelControl2 = new Ixritra.GX.Controls.LabelControl();
            this.m_panelButtons.SuspendLayout();
            this.gbMapDetailsNewMap.SuspendLayout();
            this.mapTypePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dualRadioMapOptions
            // 
            resources.ApplyResources(this.dualRadioMapOptions, "dualRadioMapOptions");
            this.dualRadioMapOptions.EqualColumnWidths = true;
            this.dualRadioMapOptions.ErrorProviderBuddy = null;
            this.dualRadioMapOptions.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.dualRadioMapOptions.Name = "dualRadioMapOptions";
            this.dualRadioMapOptions.ReadOnly = false;
            this.dualRadioMapOptions.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualRadioMapOptions.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.dualRadioMapOptions.CheckedChanged += new System.EventHandler(this.dualRadioMapOptions_CheckedChanged);
            // 
            // editRealMapScale
            // 
            resources.ApplyResources(this.editRealMapScale, "editRealMapScale");
            this.editRealMapScale.ErrorProviderBuddy = null;
            this.editRealMapScale.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.editRealMapScale.MaximumLength = 32767;
            this.editRealMapScale.MinimumValue = 0;
            this.editRealMapScale.MinimumValueInclusive = false;
            this.editRealMapScale.Name = "editRealMapScale";
            this.editRealMapScale.Required = false;
            this.editRealMapScale.Value = -1E+32;
            // 
            // fileEditControlDxf
            // 
            resources.ApplyResources(this.fileEditControlDxf, "fileEditControlDxf");
            this.fileEditControlDxf.ErrorProviderBuddy = null;
            this.fileEditControlDxf.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.True;
            this.fileEditControlDxf.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.DXF};
            this.fileEditControlDxf.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.fileEditControlDxf.MultipleFiles = true;
            this.fileEditControlDxf.Name = "fileEditControlDxf";
            this.fileEditControlDxf.TextBoxLeave += new System.EventHandler(this.fileEditControlDxf_TextLeave);
            this.fileEditControlDxf.TextChanged += new System.EventHandler(this.fileEditControlDxf_TextChanged);
            this.fileEditControlDxf.Browsed += new System.EventHandler(this.fileEditControlDxf_Browsed);
            // 
            // fileEditMapName
            // 
            resources.ApplyResources(this.fileEditMapName, "fileEditMapName");
            this.fileEditMapName.ErrorProviderBuddy = null;
            this.fileEditMapName.FileMustExist = Ixritra.GX.Controls.FileMustExistEnum.False;
            this.fileEditMapName.FileOpenSave = Ixritra.GX.Controls.FileOpenSaveEnum.SaveDlg;
            this.fileEditMapName.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[] {
        Ixritra.GX.Controls.Helpers.FileFilters.Map};
            this.fileEditMapName.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.fileEditMapName.Name = "fileEditMapName";
            // 
            // dualRadioGroupOptions
            // 
            resources.ApplyResources(this.dualRadioGroupOptions, "dualRadioGroupOptions");
            this.dualRadioGroupOptions.EqualColumnWidths = true;
            this.dualRadioGroupOptions.ErrorProviderBuddy = null;
            this.dualRadioGroupOptions.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.dualRadioGroupOptions.Name = "dualRadioGroupOptions";
            this.dualRadioGroupOptions.ReadOnly = false;
            this.dualRadioGroupOptions.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualRadioGroupOptions.RealMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // dualRadioColorOptions
            // 
            resources.ApplyResources(this.dualRadioColorOptions, "dualRadioColorOptions");
            this.dualRadioColorOptions.EqualColumnWidths = true;
            this.dualRadioColorOptions.ErrorProviderBuddy = null;
            this.dualRadioColorOptions.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.dualRadioColorOptions.Name = "dualRadioColorOptions";
            this.dualRadioColorOptions.ReadOnly = false;
            this.dualRadioColorOptions.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.dualRadioColorOptions.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.dualRadioColorOptions.CheckedChanged += new System.EventHandler(this.dualRadioColorOptions_CheckedChanged);
            // 
            // colourButton
            // 
            this.colourButton.DefaultValue = System.Drawing.SystemColors.Control;
            this.colourButton.ErrorProviderBuddy = null;
            resources.ApplyResources(this.colourButton, "colourButton");
            this.colourButton.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Both;
            this.colourButton.Name = "colourButton";
            // 
            // labelDxfFile
            // 
            this.labelDxfFile.BuddyControl = this.fileEditControlDxf;
            resources.ApplyResources(this.labelDxfFile, "labelDxfFile");
            this.labelDxfFile.Name = "labelDxfFile";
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
            // gxIni
            // 
            this.gxIni.ContainerControl = this;
            this.gxIni.GroupName = "DXFNEW2";
            this.gxIni.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
            intDXFNEW.BuddyControl = this.dualRadioMapOptions;
            intDXFNEW.DefaultValue = 1;
            intDXFNEW.HelpDescription = "(none)";
            intDXFNEW.Name = "NEW";
            intDXFVIEW.BuddyControl = null;
            intDXFVIEW.DefaultValue = 0;
            intDXFVIEW.HelpDescription = "(none)";
            intDXFVIEW.Name = "VIEW";
            this.gxIni.IntParameters = new Ixritra.GX.Controls.IntParameter[] {
        intDXFNEW,
        intDXFVIEW};
            realSCALE.BuddyControl = this.editRealMapScale;
            realSCALE.DefaultValue = 1;
            realSCALE.HelpDescription = "(none)";
            realSCALE.Name = "SCALE";
            this.gxIni.RealParameters = new Ixritra.GX.Controls.RealParameter[] {
        realSCALE};
            strDXF.BuddyControl = this.fileEditControlDxf;
            strDXF.DefaultValue = "";
            strDXF.HelpDescription = "(none)";
            strDXF.Name = "DXF";
            strMAP.BuddyControl = this.fileEditMapName;
            strMAP.DefaultValue = "";
            strMAP.HelpDescription = "(none)";
            strMAP.Name = "MAP";
            strLAYERSTO.BuddyControl = null;
            strLAYERSTO.DefaultValue = "N";
            strLAYERSTO.HelpDescription = "(none)";
            strLAYERSTO.Name = "LAYERSTO";
            strCOLOUR.BuddyControl = null;
            strCOLOUR.DefaultValue = "X";
            strCOLOUR.HelpDescription = "(none)";
            strCOLOUR.Name = "COLOUR";
            strIPJNAME.BuddyControl = null;
            strIPJNAME.DefaultValue = "";
            strIPJNAME.HelpDescription = "(none)";
            strIPJNAME.Name = "IPJ_NAME";
            this.gxIni.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        strDXF,
        strMAP,
        strLAYERSTO,
        strCOLOUR,
        strIPJNAME};
            // 
            // layerGroupingLabel
            // 
            this.layerGroupingLabel.BuddyControl = this.dualRadioGroupOptions;
            resources.ApplyResources(this.layerGroupingLabel, "layerGroupingLabel");
            this.layerGroupingLabel.Name = "layerGroupingLabel";
            // 
            // labelColourlabel
            // 
            this.labelColourlabel.BuddyControl = this.dualRadioColorOptions;
            resources.ApplyResources(this.labelColourlabel, "labelColourlabel");
            this.labelColourlabel.Name = "labelColourlabel";
            // 
            // gbMapDetailsNewMap
            // 
            resources.ApplyResources(this.gbMapDetailsNewMap, "gbMapDetailsNewMap");
            this.gbMapDetailsNewMap.Controls.Add(this.scaleButton);
            this.gbMapDetailsNewMap.Controls.Add(this.mapTypePanel);
            this.gbMapDetailsNewMap.Controls.Add(this.label_MapScale);
            this.gbMapDetailsNewMap.Controls.Add(this.editRealMapScale);
            this.gbMapDetailsNewMap.Controls.Add(this.labelControl1);
            this.gbMapDetailsNewMap.Controls.Add(this.label_MapName);
            this.gbMapDetailsNewMap.Controls.Add(this.fileEditMapName);
            this.gbMapDetailsNewMap.Name = "gbMapDetailsNewMap";
            this.gbMapDetailsNewMap.TabStop = false;
            // 
            // scaleButton
            // 
            resources.ApplyResources(this.scaleButton, "scaleButton");
            this.scaleButton.BackColor = System.Drawing.SystemColors.Control;
            this.scaleButton.Name = "scaleButton";
            this.scaleButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.scaleButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.scaleButton.UseVisualStyleBackColor = true;
            this.scaleButton.Click += new System.EventHandler(this.scaleButton_Click);
            // 
            // mapTypePanel
            // 
            this.mapTypePanel.Controls.Add(this.rbViewPlan);
            this.mapTypePanel.Controls.Add(this.rbViewSectionNS);
            this.mapTypePanel.Controls.Add(this.rbViewSectionEW);
            resources.ApplyResources(this.mapTypePanel, "mapTypePanel");
            this.mapTypePanel.Name = "mapTypePanel";
            // 
            // rbViewPlan
            // 
            resources.ApplyResources(this.rbViewPlan, "rbViewPlan");
            this.rbViewPlan.Checked = true;
            this.rbViewPlan.EnumValue = 0;
            this.rbViewPlan.ErrorProviderBuddy = null;
            this.rbViewPlan.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FullGroup;
            this.rbViewPlan.Name = "rbViewPlan";
            this.rbViewPlan.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.rbViewPlan.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.rbViewPlan.CheckedChanged += new System.EventHandler(this.rbViewPlan_CheckedChanged);
            // 
            // rbViewSectionNS
            // 
            resources.ApplyResources(this.rbViewSectionNS, "rbViewSectionNS");
            this.rbViewSectionNS.EnumValue = 2;
            this.rbViewSectionNS.ErrorProviderBuddy = null;
            this.rbViewSectionNS.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FullGroup;
            this.rbViewSectionNS.Name = "rbViewSectionNS";
            this.rbViewSectionNS.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.rbViewSectionNS.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.rbViewSectionNS.CheckedChanged += new System.EventHandler(this.rbViewSectionNS_CheckedChanged);
            // 
            // rbViewSectionEW
            // 
            resources.ApplyResources(this.rbViewSectionEW, "rbViewSectionEW");
            this.rbViewSectionEW.EnumValue = 1;
            this.rbViewSectionEW.ErrorProviderBuddy = null;
            this.rbViewSectionEW.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.FullGroup;
            this.rbViewSectionEW.Name = "rbViewSectionEW";
            this.rbViewSectionEW.RealMaximumSize = new System.Drawing.Size(0, 0);
            this.rbViewSectionEW.RealMinimumSize = new System.Drawing.Size(0, 0);
            this.rbViewSectionEW.CheckedChanged += new System.EventHandler(this.rbViewSectionEW_CheckedChanged);
            // 
            // label_MapScale
            // 
            this.label_MapScale.BuddyControl = this.editRealMapScale;
            resources.ApplyResources(this.label_MapScale, "label_MapScale");
            this.label_MapScale.Name = "label_MapScale";
            // 
            // labelControl1
            // 
            this.labelControl1.BuddyControl = this.mapTypePanel;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // label_MapName
            // 
            this.label_MapName.BuddyControl = this.fileEditMapName;
            resources.ApplyResources(this.label_MapName, "label_MapName");
            this.label_MapName.Name = "label_MapName";
            // 
            // coordinateSystemButton
            // 
            resources.ApplyResources(this.coordinateSystemButton, "coordinateSystemButton");
            this.coordinateSystemButton.BackColor = System.Drawing.SystemColors.Control;
            this.coordinateSystemButton.Name = "coordinateSystemButton";
            this.coordinateSystemButton.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.coordinateSystemButton.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.coordinateSystemButton.UseVisualStyleBackColor = true;
            this.coordinateSystemButton.Click += new System.EventHandler(this.coordinateSystemButton_Click);
            // 
            // coordinateSystemDisplayBox
            // 
            resources.ApplyResources(this.coordinateSystemDisplayBox, "coordinateSystemDisplayBox");
            this.coordinateSystemDisplayBox.DefaultValue = "";
            this.coordinateSystemDisplayBox.ErrorProviderBuddy = null;
            this.coordinateSystemDisplayBox.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.coordinateSystemDisplayBox.Name = "coordinateSystemDisplayBox";
            this.coordinateSystemDisplayBox.ReadOnly = true;
            this.coordinateSystemDisplayBox.TabStop = false;
            this.coordinateSystemDisplayBox.UsePasswordChars = false;
            // 
            // coordinateSystemLabel
            // 
            this.coordinateSystemLabel.BuddyControl = this.coordinateSystemDisplayBox;
            resources.ApplyResources(this.coordinateSystemLabel, "coordinateSystemLabel");
            this.coordinateSystemLabel.Name = "coordinateSystemLabel";
            // 
            // labelControl2
            // 
            this.labelControl2.BuddyControl = this.dualRadioMapOptions;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ImportDXF2D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colourButton);
            this.Controls.Add(this.dualRadioColorOptions);
            this.Controls.Add(this.dualRadioGroupOptions);
            this.Controls.Add(this.dualRadioMapOptions);
            this.Controls.Add(this.coordinateSystemButton);
            this.Controls.Add(this.coordinateSystemDisplayBox);
            this.Controls.Add(this.coordinateSystemLabel);
            this.Controls.Add(this.gbMapDetailsNewMap);
            this.Controls.Add(this.labelColourlabel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.layerGroupingLabel);
            this.Controls.Add(this.labelDxfFile);
            this.Controls.Add(this.fileEditControlDxf);
            this.Controls.Add(this.m_panelButtons);
            this.HelpTopicID = "selrivan.Ixritra_GX_Map_ImportDXF2D";
            this.Name = "ImportDXF2D";
            this.m_panelButtons.ResumeLayout(false);
            this.gbMapDetailsNewMap.ResumeLayout(false);
            this.gbMapDetailsNewMap.PerformLayout();
            this.mapTypePanel.ResumeLayout(false);
            this.mapTypePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
